/*
 * A wait form whose progress panel shows the caption and description: each override passes the new
 * text to the base form and also writes it onto ProgressPanel, and the constructor sets the
 * starting text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;


namespace ValteVio.WaitForm
{
    public class wfMain : DemoWaitForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Writing to ProgressPanel as well as calling base makes the panel show the new caption;
        /// SetDescription does the same for the description.
        /// </summary>
        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.ProgressPanel.Caption = caption;
        }
        public override void SetDescription(string Description)
        {
            base.SetDescription(Description);
            this.ProgressPanel.Description = Description;
        }
        public wfMain()
        {
            this.InitializeComponent();
            this.ProgressPanel.Caption = "Loading....";
            this.ProgressPanel.Description = "wait please...";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // wfMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(287, 67);
            this.Name = "wfMain";
            this.Text = "wfMain";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
