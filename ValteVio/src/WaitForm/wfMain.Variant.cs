/*
 * Wait form with a progress panel that starts with a loading caption and a wait description.
 */
namespace ValteVio.WaitForm
{
    using DevExpress.XtraWaitForm;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class wfMain : DemoWaitForm
    {
        private IContainer components = null;

        public wfMain()
        {
            this.InitializeComponent();
            base.ProgressPanel.Caption = "Loading....";
            base.ProgressPanel.Description = "wait please...";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x11f, 0x43);
            base.Name = "wfMain";
            this.Text = "wfMain";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Passes the caption to the base class and also writes it directly into the progress
        /// panel; SetDescription does the same for the description.
        /// </summary>
        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            base.ProgressPanel.Caption = caption;
        }

        public override void SetDescription(string Description)
        {
            base.SetDescription(Description);
            base.ProgressPanel.Description = Description;
        }
    }
}
