using System;
using System.Windows.Forms;

namespace ValteVio
{
    /// <summary>
    /// Splash window shown while the main window finds the devices and builds its panels.
    /// </summary>
    public class StartForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbMessage;
        private ProgressBar pbStep;

        public StartForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message and moves the bar to step (of 12). The window is repainted at once,
        /// because the start work keeps the message loop busy.
        /// </summary>
        public void ShowMessage(string strMessage, int step)
        {
            // Calls that come after the splash has been closed and disposed are dropped rather
            // than touching its controls.
            if (IsDisposed) return;
            lbMessage.Text = strMessage;
            // ProgressBar.Value throws outside Minimum..Maximum, so step is clamped first: 15
            // shows as 12, and -1 as 0.
            pbStep.Value = Math.Max(pbStep.Minimum, Math.Min(step, pbStep.Maximum));
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [ Windows 폼 디자이너에서 생성한 코드 ]
        private void InitializeComponent()
        {
            this.lbMessage = new System.Windows.Forms.Label();
            this.pbStep = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(12, 20);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(396, 20);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "ValteVio";
            // 
            // pbStep
            // 
            this.pbStep.Location = new System.Drawing.Point(12, 52);
            this.pbStep.Maximum = 12;
            this.pbStep.Name = "pbStep";
            this.pbStep.Size = new System.Drawing.Size(396, 18);
            this.pbStep.TabIndex = 1;
            // 
            // StartForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.Controls.Add(this.pbStep);
            this.Controls.Add(this.lbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "StartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ValteVio";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
