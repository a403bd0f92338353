using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// One test per kind of device, on the device stand-ins: the explorer lists it, its data
    /// window reads what the stand-in computes, and the accessories follow the positions set
    /// from the program.
    /// </summary>
    [Collection("Program")]
    public class DeviceTests
    {
        private readonly ProgramFixture app;
        public DeviceTests(ProgramFixture app) { this.app = app; }

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        private static string Libraries => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries");

        private static Node TreeNode(string text)
        {
            return StartTests.All(MDIMainFrm.m_SpectrometerExplorer.SPDeviceTree.Nodes).FirstOrDefault(n => n.Text.Contains(text));
        }

        /// <summary>The integration time of the selected device in the property grid.</summary>
        private PropertyDescriptor IntegrationTime(out object item)
        {
            item = Gui.Get<PropertyGrid>(MDIMainFrm.m_PropertiesWindow, "DevProperties_bb").SelectedObject;
            return TypeDescriptor.GetProperties(item)["Intergration_Time"];
        }

        private void SetIntegrationTime(double value)
        {
            app.Ui(() => { object item; IntegrationTime(out item).SetValue(item, value); });
            app.Wait(1000);
        }

        /// <summary>Runs the window, returns the counts its graph shows, then stops it.</summary>
        private double[] Measure(Data data, int ms = 3000)
        {
            app.Ui(() => Gui.Press(data, "bRun"));
            app.Wait(ms);
            double[] counts = app.Ui(() => data.RealPlot.GetYData());
            app.Ui(() => Gui.Press(data, "bPause"));
            app.Wait(10000, () => data.pDataProcessing.ThreadData == null || !data.pDataProcessing.ThreadData.IsBusy);
            return counts;
        }

        /// <summary>Light above the dark level: the highest line over the lowest pixel.</summary>
        private static double Signal(double[] counts) => counts.Max() - counts.Min();

        /// <summary>
        /// Measures the device at two integration times entered in the property grid; returns the
        /// ratio of the light the window shows, then puts the time back.
        /// </summary>
        private double SignalRatio(Data data, double t1, double t2)
        {
            double before = app.Ui(() => { object item; return (double)IntegrationTime(out item).GetValue(item); });
            try
            {
                SetIntegrationTime(t1);
                double s1 = Signal(Measure(data));
                SetIntegrationTime(t2);
                double s2 = Signal(Measure(data));
                return s2 / s1;
            }
            finally
            {
                SetIntegrationTime(before);
                app.Ui(() => data.Hide());
            }
        }

        [Fact]
        public void UsbWindowCountsFollowIntegrationTime()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            Assert.InRange(SignalRatio(data, 10, 20), 1.8, 2.2);
        }

        [Fact]
        public void NirUsbWindowCountsFollowIntegrationTime()
        {
            Data data = DataWindowTests.Activate(app, "N30100421", 30);
            Assert.Equal(256, app.Ui(() => data.RealPlot.GetXData().Length));
            // The NIR array's time is entered in us and kept as a step count: 100 and 200 us give
            // 96.825 and 199.225 us.
            Assert.InRange(SignalRatio(data, 100, 200), 1.8, 2.3);
        }

        [Fact]
        public void ScientificCcdWindowCountsFollowIntegrationTime()
        {
            Data data = DataWindowTests.Activate(app, "MODEL : SM1501", 10);
            // Its calibration points put the stand-in's strongest line at 576.96 nm.
            double[] counts = Measure(data);
            Assert.InRange(app.Ui(() => data.RealPlot.GetXData())[Array.IndexOf(counts, counts.Max())], 576, 578);
            Assert.InRange(SignalRatio(data, 5, 10), 1.8, 2.2);
        }

        [Fact]
        public void EthernetDeviceGoesOnlineWindowCountsFollowIntegrationTimeThenOffline()
        {
            // The stand-in server of TCPDev.config's device, on SocketComm's port 23.
            Process server = Process.Start(new ProcessStartInfo(Path.Combine(Libraries, "EthernetSpectrometer"), "-q") { UseShellExecute = false, RedirectStandardError = true });
            bool own;
            try
            {
                // The explorer's 5 s timer reconnects the window made at start and shows it online.
                app.Wait(60000, () => TreeNode("Connection : Online") != null);
                Assert.True(app.Ui(() => TreeNode("Connection : Online") != null), "not online; " + (server.HasExited ? server.StandardError.ReadToEnd() : "server running"));
                Data data = DataWindowTests.Activate(app, "E24002077", 20);
                Assert.InRange(SignalRatio(data, 10, 20), 1.8, 2.2);
                // The wavelength table the device sends (pixel 1 of devices.conf's polynomial).
                Assert.InRange(app.Ui(() => data.RealPlot.GetXData())[0], 200, 201);
                // It has ended at once when another server holds the port.
                own = !server.HasExited;
            }
            finally
            {
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
            }
            if (own)
            {
                app.Wait(30000, () => TreeNode("Connection : Offline") != null);
                Assert.NotNull(app.Ui(() => TreeNode("Connection : Offline")));
            }
        }

        [Fact]
        public void FilterWheelFollowsTreeAndDimsUsbSpectrum()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            ComboBox position = app.Ui(() => TreeNode("Filter No. :").HostedControl.Controls.OfType<ComboBox>().Single());
            try
            {
                double open = Signal(Measure(data));
                app.Ui(() => position.SelectedIndex = 3);
                short[] query = new short[8];
                new KSPLIB_AB300USB().ab300Query(query);
                Assert.Equal(4, query[1]);
                // Filter 4 of devices.conf passes a tenth of the light.
                Assert.InRange(Signal(Measure(data)) / open, 0.08, 0.12);
            }
            finally
            {
                app.Ui(() => position.SelectedIndex = 0);
                app.Ui(() => data.Hide());
            }
        }

        [Fact]
        public void FiberSwitchFoundOnSerialPortFollowsTree()
        {
            SpectrometerExplorer explorer = MDIMainFrm.m_SpectrometerExplorer;
            // The stand-in links its pseudo-terminal as /dev/ttyUSB0 and says so once it has.
            Process fiberSwitch = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Libraries, "fiberswitch.py") + "\" -q") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.Contains("/dev/ttyUSB0", fiberSwitch.StandardOutput.ReadLine());
                // The port scan of the program's start, then the explorer's refresh: the switch
                // takes the filter wheel's place.
                Assert.Equal(0, app.Ui(() => MDIMainFrm.m_FiberSwitchControl.fsOpen()));
                app.Ui(() => explorer.SPDeviceListCreate(false, false));
                Assert.NotNull(app.Ui(() => TreeNode("MODEL : ABmol 1x8")));
                ComboBox fiber = app.Ui(() => TreeNode("Fiber No. :").HostedControl.Controls.OfType<ComboBox>().Single());
                app.Ui(() => fiber.SelectedIndex = 4);
                int pos = 0;
                Assert.Equal(0, app.Ui(() => MDIMainFrm.m_FiberSwitchControl.fsGetPosition(ref pos, 1000)));
                Assert.Equal(5, pos);
            }
            finally
            {
                // SIGTERM, on which it removes its link.
                kill(fiberSwitch.Id, 15);
                fiberSwitch.WaitForExit(5000);
                app.Ui(() =>
                {
                    MDIMainFrm.m_FiberSwitchControl.fsClose();
                    MDIMainFrm.m_FiberSwitchControl.bCheckConnect = false;
                    explorer.SPDeviceListCreate(false, false);
                });
            }
        }

        [Fact]
        public void DetectorListedAtStartAndScanShowsMercuryLine()
        {
            // DETDev.config lists MONO-1 with detector D0000112 behind monochromator M1100315.
            Assert.NotNull(app.Ui(() => TreeNode("MODEL : MONO-1")));
            Data data = DataWindowTests.Activate(app, "MODEL : MONO-1", 25);
            try
            {
                double[] counts = Measure(data);
                double[] wl = app.Ui(() => data.RealPlot.GetXData());
                // Scan from 300 to 400 nm: the strongest mercury line there is at 365.02 nm.
                Assert.Equal(101, counts.Length);
                Assert.InRange(wl[Array.IndexOf(counts, counts.Max())], 364, 366);
            }
            finally
            {
                app.Ui(() => data.Hide());
            }
        }
    }
}
