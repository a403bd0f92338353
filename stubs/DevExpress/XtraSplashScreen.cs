// Stand-in for DevExpress WinForms (DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm):
// written from how ValteVio uses it. The wait form is shown modeless on the calling UI thread and
// repainted at once whenever its caption or description changes, so it stays current while the
// caller keeps the thread busy.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    /// <summary>Panel with a running indicator, a bold caption and a description line.</summary>
    public class ProgressPanel : Panel
    {
        private readonly ProgressBar indicator = new ProgressBar();
        private readonly Label caption = new Label();
        private readonly Label description = new Label();

        public ProgressPanel()
        {
            indicator.Style = ProgressBarStyle.Marquee;
            indicator.Dock = DockStyle.Bottom;
            indicator.Height = 12;
            caption.Dock = DockStyle.Top;
            caption.Height = 24;
            caption.Font = new Font(Font, FontStyle.Bold);
            caption.TextAlign = ContentAlignment.MiddleLeft;
            description.Dock = DockStyle.Fill;
            description.TextAlign = ContentAlignment.TopLeft;
            Controls.Add(description);
            Controls.Add(caption);
            Controls.Add(indicator);
            Padding = new Padding(8);
        }

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public string Description
        {
            get { return description.Text; }
            set { description.Text = value; }
        }
    }

    /// <summary>Wait form that shows its caption and description on a ProgressPanel.</summary>
    public class DemoWaitForm : XtraForm
    {
        private readonly ProgressPanel progressPanel = new ProgressPanel();

        public DemoWaitForm()
        {
            progressPanel.Dock = DockStyle.Fill;
            Controls.Add(progressPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected ProgressPanel ProgressPanel { get { return progressPanel; } }

        public virtual void SetCaption(string caption)
        {
            progressPanel.Caption = caption;
        }

        public virtual void SetDescription(string description)
        {
            progressPanel.Description = description;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        private readonly Form waitForm;

        private SplashScreenManager(Form waitForm)
        {
            this.waitForm = waitForm;
        }

        /// <summary>The manager of the wait form being shown, or null when none is shown.</summary>
        public static SplashScreenManager Default { get; private set; }

        public static void ShowForm(Type type)
        {
            ShowForm(Form.ActiveForm, type);
        }

        /// <summary>
        /// Unlike the real manager, which runs the wait form on a separate thread, this one shows
        /// it on the calling thread.
        /// </summary>
        public static void ShowForm(Form parentForm, Type type)
        {
            if (Default != null)
            {
                CloseForm();
            }
            Form form = (Form)Activator.CreateInstance(type);
            if (parentForm != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(
                    parentForm.Left + (parentForm.Width - form.Width) / 2,
                    parentForm.Top + (parentForm.Height - form.Height) / 2);
                form.Show(parentForm);
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            form.Refresh();
            Default = new SplashScreenManager(form);
        }

        public static void CloseForm()
        {
            CloseForm(false, 0, null);
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parentForm)
        {
            SplashScreenManager manager = Default;
            if (manager == null)
            {
                if (throwExceptionIfAlreadyClosed)
                {
                    throw new InvalidOperationException("Splash Form has already been closed");
                }
                return;
            }
            Default = null;
            if (closingDelay > 0)
            {
                System.Threading.Thread.Sleep(closingDelay);
            }
            manager.OnForm(f => f.Close());
            parentForm?.Activate();
        }

        public void SetWaitFormCaption(string caption)
        {
            // Only a DemoWaitForm gets the caption here; the real manager passes it to any form
            // derived from WaitForm.
            OnForm(f => (f as DemoWaitForm)?.SetCaption(caption));
        }

        public void SetWaitFormDescription(string description)
        {
            OnForm(f => (f as DemoWaitForm)?.SetDescription(description));
        }

        private void OnForm(Action<Form> action)
        {
            if (waitForm.IsDisposed)
            {
                return;
            }
            MethodInvoker run = () =>
            {
                action(waitForm);
                if (!waitForm.IsDisposed)
                {
                    waitForm.Refresh();
                }
            };
            if (waitForm.InvokeRequired)
            {
                waitForm.Invoke(run);
            }
            else
            {
                run();
            }
        }
    }
}
