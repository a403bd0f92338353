using System.Collections.Generic;
using System.Linq;
using DevComponents.AdvTree;
using Xunit;

namespace ValteVio.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture app;
        public StartTests(ProgramFixture app) { this.app = app; }

        internal static IEnumerable<Node> All(NodeCollection nodes)
        {
            foreach (Node n in nodes)
            {
                yield return n;
                foreach (Node c in All(n.Nodes)) yield return c;
            }
        }

        [Fact]
        public void MainWindowShowsPanelsAndDeviceTreeFromSettings()
        {
            app.Ui(() =>
            {
                Assert.True(app.Frame.IsMdiContainer);
                Assert.True(MDIMainFrm.m_AnalExplorer.Visible && MDIMainFrm.m_PropertiesWindow.Visible);
                Assert.True(MDIMainFrm.m_AnalList.Visible && MDIMainFrm.m_ResultWin.Visible);
                var texts = All(MDIMainFrm.m_SpectrometerExplorer.SPDeviceTree.Nodes).Select(n => n.Text).ToList();
                // the Ethernet device of the shipped TCPDev.config, and the USB device the driver reports
                Assert.Contains(texts, t => t.Contains("E24002077"));
                Assert.Contains(texts, t => t.Contains("U24017031"));
                Assert.Equal("127.0.0.1", MDIMainFrm.m_properties[20].IPADDR.ToString());
            });
        }
    }
}
