/*
 * Shows a fixed-size modal dialog whose title is chosen by the constructor's mode. In SIMLOAD
 * mode, a worker thread started in the constructor polls the simulation loader's read count and
 * total. It passes bar and count updates to the dialog's thread with Invoke, and sets DialogResult
 * to OK once loading has ended and the dialog is visible. In every other mode only the title is
 * set; the public controls are left for other code to drive.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValteVio.WaitForm
{
    /// <summary>
    /// Modal progress dialog whose title depends on PROCMODE. Only SIMLOAD moves the bar itself;
    /// the other modes just set the title text.
    /// </summary>
    public class ProgressWf : XtraForm
    {
        /// <summary>
        /// Assigned only in SIMLOAD mode and null otherwise. IsBackground is never set, so this is
        /// a foreground thread that keeps running until its loop exits.
        /// </summary>
        private Thread ThreadSimProgress;
        public ProgressBarControl progressBar;
        public LabelControl label;
        public BackgroundWorker backgroundWorker1;
        public LabelControl strDataCount;
        private IContainer components = null;
        public enum PROCMODE
        {
            SIMLOAD,
            SAVETREND,
            IMPORT,
            EXPORT,
            BURSTDATA
        }
        public ProgressWf(ProgressWf.PROCMODE mode)
        {
            // Must run before the mode switch, because label and the other controls exist only
            // after it.
            this.InitializeComponent();

            if (mode == PROCMODE.SIMLOAD)
            {
                this.label.Text = "Load Simulation Data";
                // The polling thread starts inside the constructor, before the form is shown. That
                // is why SimLoding skips updates until Visible is true.
                ThreadSimProgress = new Thread(SimLoding);
                ThreadSimProgress.Start();
            }
            else if (mode == PROCMODE.IMPORT)
            {
                this.label.Text = "Data Import";
            }
            else if (mode == PROCMODE.EXPORT)
            {
                this.label.Text = "Data Export";
            }
            else if (mode == PROCMODE.SAVETREND)
            {
                this.label.Text = "Save Trend Data";
            }
            else if (mode == PROCMODE.BURSTDATA)
            {
                this.label.Text = "Get Burst Data";
            }
        }
        /// <summary>
        /// Polls the simulation loader until bSimLoad turns false and the dialog shows, then sets
        /// DialogResult to OK, which closes it (ShowDialog resets a result set before it).
        /// </summary>
        public void SimLoding()
        {
            while(true)
            {
                // The dialog's own thread pumps its window queue; this thread only polls.
                Thread.Sleep(10);
                if (this.Visible)
                {
                    if (InvokeRequired)
                    {
                        // Multiplying before dividing keeps integer precision: 37 read of 250
                        // gives 3700 / 250 = 14 percent, whereas 37 / 250 * 100 is 0.
                        // loadSimDataCnt must be nonzero here.
                        this.Invoke(new MethodInvoker(delegate {progressBar.Position = ((100 * MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot) / MDIMainFrm.loadSimDataCnt);}));
                        // Uses the same two values as the bar, so the text for the earlier example
                        // reads "37 / 250".
                        this.Invoke(new MethodInvoker(delegate { strDataCount.Text = MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot.ToString() + " / " + MDIMainFrm.loadSimDataCnt.ToString();}));
                    }
                    else
                    {
                        // Reached only when the method runs on the dialog's own thread; only the
                        // bar changes, and the count label keeps its last text.
                        progressBar.Position = ((100 * MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot) / MDIMainFrm.loadSimDataCnt);
                    }
                    
                }
                // Both conditions are required. Without the Visible check, the loop could end
                // before ShowDialog, and the OK result would be cleared rather than close the
                // dialog.
                if (MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoad == false && this.Visible)
                {
                    break;
                }
            }
            // On the dialog's thread, where its modal loop sees the result.
            this.Invoke(new MethodInvoker(delegate { this.DialogResult = DialogResult.OK; }));
        }
        /// <summary>
        /// InitializeComponent never assigns components, so here only the base disposal does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The bar starts at 50 and the count label at "1/100" until the first poll of a visible
        /// SIMLOAD dialog replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ProgressWf));
            this.progressBar = new ProgressBarControl();
            this.label = new LabelControl();
            this.backgroundWorker1 = new BackgroundWorker();
            this.strDataCount = new LabelControl();
            this.progressBar.Properties.BeginInit();
            base.SuspendLayout();
            this.progressBar.EditValue = 50;
            this.progressBar.Location = new Point(32, 39);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.progressBar.Properties.ShowTitle = true;
            this.progressBar.Properties.Step = 1;
            this.progressBar.Properties.Tag = "";
            this.progressBar.ShowProgressInTaskBar = true;
            this.progressBar.Size = new Size(318, 37);
            this.progressBar.TabIndex = 0;
            this.label.Appearance.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label.Appearance.ForeColor = Color.Gray;
            this.label.Location = new Point(32, 12);
            this.label.Name = "label";
            this.label.Size = new Size(123, 21);
            this.label.TabIndex = 1;
            this.label.Text = "Save trend data";
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.strDataCount.Appearance.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.strDataCount.Appearance.ForeColor = Color.Black;
            this.strDataCount.Location = new Point(32, 82);
            this.strDataCount.Name = "strDataCount";
            this.strDataCount.Size = new Size(33, 15);
            this.strDataCount.TabIndex = 1;
            this.strDataCount.Text = "1/100";
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(389, 112);
            base.ControlBox = false;
            base.Controls.Add(this.strDataCount);
            base.Controls.Add(this.label);
            base.Controls.Add(this.progressBar);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProgressWf";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SMPro MX";
            this.progressBar.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
