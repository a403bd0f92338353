/*
 * Shows a fixed progress dialog whose label is chosen by the PROCMODE passed in. Only SIMLOAD
 * starts work here: a thread polls MDIMainFrm's simulation-load counters, updates the bar and the
 * count label, and sets DialogResult to OK once loading has ended, which closes a dialog shown
 * modally. The other modes only set the label, and their progress comes from code that uses the
 * public controls.
 */
namespace ValteVio.WaitForm
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class ProgressWf : XtraForm
    {
        private Thread ThreadSimProgress;

        public BackgroundWorker backgroundWorker1;
        public LabelControl label;
        private IContainer components = null;
        public LabelControl strDataCount;
        public ProgressBarControl progressBar;
        public enum PROCMODE
        {
            SIMLOAD = 0,
            SAVETREND = 1,
            IMPORT = 2,
            EXPORT = 3,
            BURSTDATA = 4,
        }
        public ProgressWf(ProgressWf.PROCMODE mode)
        {
            this.InitializeComponent();
            if (mode == ProgressWf.PROCMODE.SIMLOAD)
            {
                this.label.Text = "Load Simulation Data";
                // The thread starts inside the constructor, before the form is shown; SimLoding
                // does nothing to the controls until Visible is true.
                this.ThreadSimProgress = new Thread(new ThreadStart(this.SimLoding));
                this.ThreadSimProgress.Start();
            }
            else if (mode == ProgressWf.PROCMODE.IMPORT)
            {
                this.label.Text = "Data Import";
            }
            else if (mode == ProgressWf.PROCMODE.EXPORT)
            {
                this.label.Text = "Data Export";
            }
            else if (mode == ProgressWf.PROCMODE.SAVETREND)
            {
                this.label.Text = "Save Trend Data";
            }
            else if (mode == ProgressWf.PROCMODE.BURSTDATA)
            {
                this.label.Text = "Get Burst Data";
            }
        }

        /// <summary>
        /// The bar position is 100 times the read count divided by the total, using integer
        /// division: 37 of 200 gives 18. The loop ends only when the form is visible and bSimLoad
        /// is false.
        /// </summary>
        public void SimLoding()
        {
            while (true)
            {
                Application.DoEvents();
                if (this.Visible)
                {
                    // From the worker thread, both the bar and the count label are updated through
                    // Invoke; the else branch updates only the bar.
                    if (this.InvokeRequired)
                    {
                        base.Invoke((Delegate)new MethodInvoker(() =>
                        {
                            progressBar.Position = (100 * MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot) / MDIMainFrm.loadSimDataCnt;
                        }));

                        base.Invoke((Delegate)new MethodInvoker(() =>
                        {
                            strDataCount.Text = (MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot).ToString() + " / " + (MDIMainFrm.loadSimDataCnt).ToString();
                        }));
                    }
                    else
                    {
                        this.progressBar.Position = (100 * MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot) / MDIMainFrm.loadSimDataCnt;
                    }
                }
                if (this.Visible && !MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoad)
                {
                    break;
                }
            }
            base.DialogResult = DialogResult.OK;
        }
    }
}
