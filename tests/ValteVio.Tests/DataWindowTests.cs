using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValteVio.Tests
{
    [Collection("Program")]
    public class DataWindowTests
    {
        private readonly ProgramFixture app;
        public DataWindowTests(ProgramFixture app) { this.app = app; }

        /// <summary>Opens the data window of a device node through the explorer's menu.</summary>
        internal static Data Activate(ProgramFixture app, string serial, int slot)
        {
            app.Ui(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                var node = StartTests.All(explorer.SPDeviceTree.Nodes).First(n => n.Text.Contains(serial));
                Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node, MouseButtons.Right);
                Gui.Click(explorer, "activateToolStripMenuItem_Click");
            });
            return app.Ui(() => MDIMainFrm.m_SpectraData[slot]);
        }

        [Fact]
        public void RunShowsChangingSpectrumAndStopStops()
        {
            Data data = Activate(app, "U24017031", 0);
            Assert.True(app.Ui(() => data.Visible));
            app.Ui(() => Gui.Press(data, "bRun"));
            app.Wait(3000);
            double[] first = app.Ui(() => data.RealPlot.GetYData());
            app.Wait(1500);
            double[] second = app.Ui(() => data.RealPlot.GetYData());
            Assert.Equal(2048, first.Length);
            Assert.True(first.Max() > first.Min());
            Assert.NotEqual(first, second);
            app.Ui(() => Gui.Press(data, "bPause"));
            app.Wait(1000);
            double[] stopped = app.Ui(() => data.RealPlot.GetYData());
            app.Wait(1000);
            Assert.Equal(stopped, app.Ui(() => data.RealPlot.GetYData()));
        }
    }
}
