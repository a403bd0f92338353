using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// Starts the program once, as its entry point does, on a UI thread of its own, in a fresh
    /// copy of its folder; tests run their steps on that thread through Ui().
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public string Folder { get; }
        public MDIMainFrm Frame { get; private set; }
        private readonly Thread uiThread;

        public ProgramFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Folder = Path.Combine(Path.GetTempPath(), "ValteVio.Tests." + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                string rel = file.Substring(bin.Length).TrimStart('/');
                if (rel.EndsWith(".dll") || rel.EndsWith(".pdb") || rel.EndsWith(".exe")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Folder, rel)));
                File.Copy(file, Path.Combine(Folder, rel));
            }
            MDIMainFrm.startupPath = Folder;

            Exception startError = null;
            uiThread = new Thread(() =>
            {
                try { typeof(MDIMainFrm).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception e) { startError = e.InnerException ?? e; }
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            for (int i = 0; i < 600 && Frame == null && startError == null; i++)
            {
                Thread.Sleep(100);
                Frame = Application.OpenForms.OfType<MDIMainFrm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
            }
            if (startError != null) throw new Exception("The program did not start", startError);
            Assert.NotNull(Frame);
            // Xvfb has no window manager to maximize the frame as its designer asks; do what one would.
            Ui(() => Frame.Bounds = Screen.PrimaryScreen.Bounds);
        }

        public void Ui(Action action)
        {
            Exception error = null;
            Frame.Invoke((MethodInvoker)delegate { try { action(); } catch (Exception e) { error = e; } });
            if (error != null) throw new Exception(error.ToString(), error);
        }

        public T Ui<T>(Func<T> func)
        {
            T result = default(T);
            Ui(() => { result = func(); });
            return result;
        }

        /// <summary>
        /// Starts a step on the UI thread without waiting for it, for steps that open a modal
        /// dialog; the modal loop keeps running later Ui() calls, so the test can then fill the
        /// dialog found with WaitForm and press its buttons. The step returned is complete once the
        /// action has returned: its dialog closed and the code after the dialog run.
        /// </summary>
        public IAsyncResult Post(Action action)
        {
            return Frame.BeginInvoke((MethodInvoker)delegate { action(); });
        }

        /// <summary>Waits until a form of type T is shown and returns it.</summary>
        public T WaitForm<T>(int ms = 10000) where T : Form
        {
            T form = null;
            Wait(ms, () => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            Assert.NotNull(form);
            return form;
        }

        /// <summary>Answers the message box on screen (Mono shows it as a form) with its default button.</summary>
        public string AnswerMessageBox(int ms = 10000)
        {
            Form box = null;
            Wait(ms, () => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
            Assert.NotNull(box);
            // On the box's own thread: a scan shows its box from the scan thread.
            return (string)box.Invoke((Func<string>)(() => { string text = box.Text + ": " + box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box); (box.AcceptButton as IButtonControl)?.PerformClick(); if (box.Visible) box.Close(); return text; }));
        }

        /// <summary>Lets the program's threads and timers run while the UI thread keeps pumping.</summary>
        public void Wait(int ms, Func<bool> until = null)
        {
            for (int t = 0; t < ms; t += 50)
            {
                if (until != null && Ui(until)) return;
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            try { Ui(() => Frame.Close()); } catch { }
            uiThread.Join(5000);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
