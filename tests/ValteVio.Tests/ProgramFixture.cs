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
