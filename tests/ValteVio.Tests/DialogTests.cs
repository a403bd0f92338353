/*
 * Drives the running program through its own handlers and checks where each result lands: entries
 * in the device config files, explorer tree nodes, the numbered device slots of the main frame,
 * trend plots, axis ranges and library ranks. Control and Gui helper calls go through app.Ui, and
 * each test opens a dialog from a context menu or window button, fills its controls and presses
 * its buttons. Menu handlers that show a modal dialog are started with app.Post, so the test can
 * find the form with WaitForm while the handler is still inside it. Every test shares one program
 * and its static MDIMainFrm state, so each test restores in finally whatever it changed: files,
 * visibility, analysis choice, scale and mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using NationalInstruments.UI;
using ValteVio.popup;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// The explorer's device dialogs and the data window's dialogs, each opened from its place
    /// and checked where its result lands.
    /// </summary>
    [Collection("Program")]
    public class DialogTests
    {
        /// <summary>
        /// One program instance is shared by every test of the "Program" collection, so anything
        /// one test leaves behind is seen by the next.
        /// </summary>
        private readonly ProgramFixture app;
        public DialogTests(ProgramFixture app) { this.app = app; }

        private static SpectrometerExplorer Explorer { get { return MDIMainFrm.m_SpectrometerExplorer; } }

        /// <summary>
        /// Searches the whole tree through StartTests.All and returns the first node whose text
        /// contains the given piece, or null. Because it matches a substring, a serial such as
        /// "E24002077" finds whichever node carries it first in tree order.
        /// </summary>
        private static Node NodeOf(string text)
        {
            return StartTests.All(Explorer.SPDeviceTree.Nodes).FirstOrDefault(n => n.Text.Contains(text));
        }

        /// <summary>
        /// Calls the tree's MouseDown handler directly with the right button and the node. The menu
        /// handlers the tests click next act on the node picked this way.
        /// </summary>
        private static void RightClick(Node node)
        {
            Gui.MouseDown(Explorer, "SPDeviceTree_MouseDown", Explorer.SPDeviceTree, node, MouseButtons.Right);
        }

        /// <summary>
        /// Only the direct children's texts: grandchildren are not included.
        /// </summary>
        private static List<string> Children(Node node)
        {
            return node.Nodes.Cast<Node>().Select(n => n.Text).ToList();
        }

        /// <summary>
        /// Runs the Ethernet spectrometer stand-in of the test output (port 23: root) while the
        /// test needs it; a server already on the port is used as it is.
        /// </summary>
        private sealed class EthernetServer : IDisposable
        {
            /// <summary>
            /// The field initializer starts the process before the constructor body runs. Its
            /// output and error are redirected but never read here.
            /// </summary>
            private readonly Process server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries", "EthernetSpectrometer"), "-q") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });

            /// <summary>
            /// Probes port 23 up to 100 times, 100 ms apart: about 10 s in all. It returns on the
            /// first successful connection and does not throw if none succeeds, so a server that
            /// never comes up shows only as a later failed assertion.
            /// </summary>
            public EthernetServer()
            {
                for (int i = 0; i < 100; i++)
                {
                    // The probe client is disposed as soon as it connects; the return inside the
                    // using still disposes it.
                    try { using (new TcpClient("127.0.0.1", 23)) return; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
            }

            public void Dispose()
            {
                // Waits for the exit, so a test that starts the next server does not meet this one
                // still running.
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
            }
        }

        /// <summary>Right-clicks a node and starts a menu handler that opens a modal dialog.</summary>
        private T OpenFromMenu<T>(Node node, string handler, out IAsyncResult step) where T : Form
        {
            // The right-click runs to completion first, so the node is picked before the handler
            // starts.
            app.Ui(() => RightClick(node));
            // Posted rather than run, because the handler blocks in the modal dialog. step
            // completes only when the handler returns, after the dialog closes, and callers wait
            // on it after pressing OK.
            step = app.Post(() => Gui.Click(Explorer, handler));
            return app.WaitForm<T>();
        }

        [Fact]
        public void EthernetDeviceDeletedAndCreatedAgainIsKeptInTCPDevConfig()
        {
            string config = Path.Combine(app.Folder, "TCPDev.config");
            // A second device listed after it (nothing serves its address) moves up to its place.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<TCPDevNum>1<", "<TCPDevNum>2<").Replace("</Dev1>", "</Dev1><Dev2><TCPModel>SM240</TCPModel><DetectorType>SM240</DetectorType><TCPSerial>E24009999</TCPSerial><TCPIP>127.0.0.4</TCPIP></Dev2>"));
            // As a start lists them; the start also takes each one's kind from its model.
            app.Ui(() => { DeviceInit.m_xmlProperty.TCPDevLoad(); MDIMainFrm.m_properties[21].eAPPType = MDIMainFrm.APPType.SP_SPECTROMETER; Explorer.SPDeviceListCreate(false, false); });
            // The server must run while devices are deleted and while btnCheck reads the serial
            // back from 127.0.0.1.
            using (new EthernetServer())
            {
                app.Ui(() => { RightClick(NodeOf("E24002077")); Gui.Click(Explorer, "delDev_Click"); });
                Assert.Null(app.Ui(() => NodeOf("E24002077")));
                // After the first device is deleted, the second one's node index drops to 0: it
                // has taken the deleted device's place.
                Assert.Equal(0, app.Ui(() => MDIMainFrm.m_properties[21].iNodeIndex));
                // Activating the one that moved up shows its own slot in the properties window.
                app.Ui(() => { RightClick(NodeOf("E24009999")); Gui.Click(Explorer, "activateToolStripMenuItem_Click"); });
                // Activation selects slot 21, the second device's own slot, not slot 20 of the
                // device that was deleted.
                Assert.Equal(21, app.Ui(() => MDIMainFrm.SelDevIndex));
                app.Ui(() => { RightClick(NodeOf("E24009999")); Gui.Click(Explorer, "delDev_Click"); });
                // Deleting the second device clears window slot 20.
                Assert.Null(app.Ui(() => MDIMainFrm.m_SpectraData[20]));
                Assert.DoesNotContain("E24002077", File.ReadAllText(config));

                TCPCreate dlg = OpenFromMenu<TCPCreate>(SpectrometerExplorer.node_TCP, "CreatMenuTsm_Click", out IAsyncResult step);
                // btnCheck asks the server at that address, and the serial label shows what it
                // answers; the next line expects E24002077.
                app.Ui(() => { Gui.Get<TextBox>(dlg, "strIPAddress").Text = "127.0.0.1"; Gui.Press(dlg, "btnCheck"); });
                Assert.Equal("E24002077", app.Ui(() => Gui.Get<Label>(dlg, "lbSerial").Text));
                app.Ui(() => Gui.Press(dlg, "btnOK"));
                // OK closes the modal dialog; the posted handler then finishes creating the device
                // before step completes.
                app.Wait(10000, () => step.IsCompleted);

                Assert.NotNull(app.Ui(() => NodeOf("E24002077")));
                Assert.True(app.Ui(() => MDIMainFrm.m_SpectraData[20].pDataProcessing.TCPToolBoxDev.SocketConnected));
                // The connection ends with the device's wavelength table on the new window's axis;
                // the server stays up until then.
                app.Wait(10000, () => MDIMainFrm.m_SpectraData[20].RealPlot.GetXData().FirstOrDefault() > 200);
                // Once the wavelength table has arrived, the first axis value lies between 200 and
                // 201.
                Assert.InRange(app.Ui(() => MDIMainFrm.m_SpectraData[20].RealPlot.GetXData())[0], 200, 201);
                Assert.Contains("<TCPSerial>E24002077</TCPSerial>", File.ReadAllText(config));

                // What a restart does with the file: the program's loader, then the tree built from it.
                app.Ui(() => { DeviceInit.m_xmlProperty.TCPDevLoad(); Explorer.SPDeviceListCreate(false, false); });
                // Reloading the file and rebuilding the tree shows the saved address as a child
                // line of the new node.
                Assert.Contains("IPADDR : 127.0.0.1", app.Ui(() => Children(NodeOf("E24002077"))));
            }
        }

        [Fact]
        public void PciDeviceCreatedIsKeptInPCIDevConfigAndDeletedAgain()
        {
            // Slot 15 holds the first PCI device created here, and slot 16 the second, as the loop
            // below relies on.
            string config = Path.Combine(app.Folder, "PCIDev.config");
            // The program keeps the PCI category hidden (SPDeviceListCreate); it is shown here so
            // its menu can be used.
            app.Ui(() => SpectrometerExplorer.node_PCI.Visible = true);
            try
            {
                // Unlike OpenFromMenu, the handler runs inside app.Ui, which returns before
                // WaitForm, so this create handler does not block in the dialog.
                app.Ui(() => { RightClick(SpectrometerExplorer.node_PCI); Gui.Click(Explorer, "CreatMenuTsm_Click"); });
                PCICreat dlg = app.WaitForm<PCICreat>();
                app.Ui(() =>
                {
                    Gui.Get<ComboBox>(dlg, "cbPCICard").SelectedIndex = 0;
                    Gui.Get<ComboBox>(dlg, "cbModel").SelectedItem = "SM303";
                    Gui.Get<TextBox>(dlg, "strSerial").Text = "P30300001";
                    Gui.Press(dlg, "btnCreate");
                });
                Assert.NotNull(app.Ui(() => NodeOf("P30300001")));
                Assert.Contains("<PCISerial>P30300001</PCISerial>", File.ReadAllText(config));

                // A restart starts from empty settings and reads the file back.
                app.Ui(() =>
                {
                    // Clear empties the same StringBuilders the program holds, so the values seen
                    // next come only from PCIDevLoad reading the file.
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[15];
                    foreach (StringBuilder s in new[] { p.strModel, p.strSerial, p.strPCICardType, p.strPCICardName }) s.Clear();
                    DeviceInit.m_xmlProperty.PCIDevLoad();
                    Explorer.SPDeviceListCreate(false, false);
                });
                // The card name is read back from the file after the clear.
                Assert.Equal("DAQ0", app.Ui(() => MDIMainFrm.m_properties[15].strPCICardName.ToString()));
                Assert.Contains("MODEL : SM303", app.Ui(() => NodeOf("P30300001").Text));

                // A device whose card is not found is not listed, whether it comes after or before one that is.
                app.Ui(() => { RightClick(SpectrometerExplorer.node_PCI); Gui.Click(Explorer, "CreatMenuTsm_Click"); });
                dlg = app.WaitForm<PCICreat>();
                app.Ui(() => { Gui.Get<ComboBox>(dlg, "cbPCICard").SelectedIndex = 0; Gui.Get<ComboBox>(dlg, "cbModel").SelectedItem = "SM303"; Gui.Get<TextBox>(dlg, "strSerial").Text = "P30300002"; Gui.Press(dlg, "btnCreate"); });
                // Slot 16 is the device listed after the one whose card is found, and slot 15 the
                // one listed before it. Each pass renames one card in place from DAQ0 to DAQ9,
                // rebuilds, expects exactly one PCI node and no node for that serial, then renames
                // it back.
                foreach (int missing in new[] { 16, 15 })
                {
                    // StringBuilder.Replace edits the slot's builder in place; no new string is
                    // assigned.
                    app.Ui(() => { MDIMainFrm.m_properties[missing].strPCICardName.Replace("DAQ0", "DAQ9"); Explorer.SPDeviceListCreate(false, false); });
                    Assert.Single(app.Ui(() => SpectrometerExplorer.node_PCI.Nodes.Cast<Node>().ToList()));
                    Assert.Null(app.Ui(() => NodeOf(MDIMainFrm.m_properties[missing].strSerial.ToString())));
                    app.Ui(() => { MDIMainFrm.m_properties[missing].strPCICardName.Replace("DAQ9", "DAQ0"); Explorer.SPDeviceListCreate(false, false); });
                }
                app.Ui(() => { RightClick(NodeOf("P30300002")); Gui.Click(Explorer, "delDev_Click"); });

                app.Ui(() => { RightClick(NodeOf("P30300001")); Gui.Click(Explorer, "delDev_Click"); });
                Assert.Null(app.Ui(() => NodeOf("P30300001")));
                // With both devices deleted, the saved count is 0 and the first serial is gone.
                Assert.Contains("<PCIDevNum>0</PCIDevNum>", File.ReadAllText(config));
                Assert.DoesNotContain("P30300001", File.ReadAllText(config));
            }
            finally
            {
                // Put back in finally, because later tests build the tree with the category
                // hidden.
                app.Ui(() => SpectrometerExplorer.node_PCI.Visible = false);
            }
        }

        [Fact]
        public void DetectorCreatedWhenNoneIsConfiguredIsKeptInDETDevConfig()
        {
            string config = Path.Combine(app.Folder, "DETDev.config");
            // The file's content is kept so finally can write it back, even if the test fails.
            string shipped = File.ReadAllText(config);
            try
            {
                // Started without a detector: Create is offered only then.
                File.WriteAllText(config, "<DETDev><DETDevNum>0</DETDevNum></DETDev>");
                // An empty list (count 0) is loaded so the detector category has no children,
                // which is when Create is offered.
                app.Ui(() => { DeviceInit.m_xmlProperty.DETDevLoad(); Explorer.SPDeviceListCreate(false, false); });
                Assert.Empty(app.Ui(() => Explorer.node_Detector.Nodes.Cast<Node>().ToList()));

                DetectorCreate dlg = OpenFromMenu<DetectorCreate>(Explorer.node_Detector, "CreatMenuTsm_Click", out IAsyncResult step);
                app.Ui(() =>
                {
                    Gui.Get<TextBox>(dlg, "strModel").Text = "MONO-1";
                    Gui.Get<TextBox>(dlg, "strDetector").Text = "D0000112";
                    Gui.Get<TextBox>(dlg, "strMonochromator").Text = "M1100315";
                    // COM port 1; the tree shows it later as "Monochromator : COM1".
                    Gui.Get<NumericUpDown>(dlg, "numCOM").Value = 1;
                    Gui.Press(dlg, "btnOK");
                });
                app.Wait(10000, () => step.IsCompleted);

                // The new node's text joins the detector and monochromator serials with a hyphen.
                Assert.NotNull(app.Ui(() => NodeOf("D0000112-M1100315")));
                // The new detector's window lands in slot 25.
                Assert.NotNull(app.Ui(() => MDIMainFrm.m_SpectraData[25]));
                string saved = File.ReadAllText(config);
                Assert.Contains("<DETDevNum>1</DETDevNum>", saved);
                Assert.Contains("<MonoChrom>M1100315</MonoChrom>", saved);

                app.Ui(() => { DeviceInit.m_xmlProperty.DETDevLoad(); Explorer.SPDeviceListCreate(false, false); });
                // After reloading, slot 25's serial is the joined string, not the detector serial
                // alone.
                Assert.Equal("D0000112-M1100315", app.Ui(() => MDIMainFrm.m_properties[25].strSerial.ToString()));
                Assert.Contains("Monochromator : COM1", app.Ui(() => Children(NodeOf("D0000112-M1100315"))));
            }
            finally
            {
                File.WriteAllText(config, shipped);
                // The null-conditional covers a failure before slot 25's window was made.
                app.Ui(() => { DeviceInit.m_xmlProperty.DETDevLoad(); Explorer.SPDeviceListCreate(false, false); MDIMainFrm.m_SpectraData[25]?.Hide(); });
            }
        }

        [Fact]
        public void DeviceInformationIsOfferedForEthernetDevicesAndOpensTheirPage()
        {
            app.Ui(() => RightClick(NodeOf("U24017031")));
            // The item stays hidden for a USB device.
            Assert.False(app.Ui(() => Gui.Get<ToolStripMenuItem>(Explorer, "tsmDeviceInfo").Visible));

            DevDiscriptionBrowser page = OpenFromMenu<DevDiscriptionBrowser>(NodeOf("E24002077"), "tsmDeviceInfo_Click", out IAsyncResult step);
            Assert.True(app.Ui(() => Gui.Get<ToolStripMenuItem>(Explorer, "tsmDeviceInfo").Visible));
            // Opening the page also selects slot 20, the Ethernet device.
            Assert.Equal(20, app.Ui(() => MDIMainFrm.SelDevIndex));
            // Mono's WebBrowser has no engine here: it is created and shown but loads nothing,
            // so the address can't be read back from it.
            Assert.True(app.Ui(() => page.webBrowser1.Visible));
            app.Ui(() => page.Close());
            // Closing the page lets the posted handler return.
            app.Wait(5000, () => step.IsCompleted);
        }

        /// <summary>
        /// Writes an analysis configuration with the program's own writer: one wavelength item
        /// at the 546.07 nm mercury line and one general equation, then refreshes the analysis
        /// explorer as its Refresh button does.
        /// </summary>
        private void WriteAnalysis(string name, string formula)
        {
            app.Ui(() =>
            {
                // Columns of the wavelength item: name, color as an ARGB integer string, label and
                // wavelength; the equation item carries its name, color, "formula" and the formula
                // text.
                ListView wl = new ListView(), eq = new ListView();
                wl.Items.Add(new ListViewItem(new[] { "WL546", Color.Red.ToArgb().ToString(), "Hg", "546.07", "0" }) { Checked = true });
                eq.Items.Add(new ListViewItem(new[] { "Eq1", Color.Blue.ToArgb().ToString(), "formula", "1", formula }) { Checked = true });
                // The other categories are written as empty lists. The file goes to AnalCFG as
                // name.spv, which is the path RemoveAnalysis deletes.
                DeviceInit.m_xmlProperty.CfgSave(name, wl, new ListView(), eq, new ListView(), new ListView(), new ListView(), 0, 1);
                // The analysis explorer is refreshed so the new file can be offered by the
                // selection dialog.
                Gui.Press(MDIMainFrm.m_AnalExplorer, "TsRefresh");
            });
        }

        private void ChooseAnalysis(string serial, string file)
        {
            SelAnalCfg dlg = OpenFromMenu<SelAnalCfg>(app.Ui(() => NodeOf(serial)), "TsmSelectAnalCfg_Click", out IAsyncResult step);
            app.Ui(() => { dlg.cbAnalCfgfile.SelectedItem = file; Gui.Press(dlg, "btnOK"); });
            app.Wait(5000, () => step.IsCompleted);
        }

        private void RemoveAnalysis(string serial, string name)
        {
            // The device is first set back to "Not use", then the file is deleted and the list
            // refreshed.
            ChooseAnalysis(serial, "Not use");
            File.Delete(Path.Combine(app.Folder, "AnalCFG", name + ".spv"));
            app.Ui(() => Gui.Press(MDIMainFrm.m_AnalExplorer, "TsRefresh"));
        }

        /// <summary>Runs the window until until() holds, then stops it.</summary>
        private void RunUntil(Data data, Func<bool> until)
        {
            app.Ui(() => Gui.Press(data, "bRun"));
            // The wait ends on until() or after 20 s; a timeout does not fail here, so callers
            // assert afterwards.
            app.Wait(20000, until);
            app.Ui(() => Gui.Press(data, "bPause"));
            // Pausing ends the processing thread; the window counts as stopped once ThreadData is
            // null.
            app.Wait(10000, () => data.pDataProcessing.ThreadData == null);
        }

        [Fact]
        public void AnalysisConfigurationChosenForADeviceGivesItsWindowTheTrends()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            WriteAnalysis("DlgChoose", "WL546*2");
            try
            {
                ChooseAnalysis("U24017031", "DlgChoose.spv");
                Assert.Equal("DlgChoose.spv", app.Ui(() => MDIMainFrm.m_properties[0].SelAnalFile));
                // A wavelength item's plot is tagged with its name and wavelength,
                // "WL546(546.07)"; an equation's plot is tagged with its name alone.
                List<string> tags = app.Ui(() => data.TrendGraph.Plots.Cast<ScatterPlot>().Select(p => p.Tag as string).ToList());
                Assert.Contains("WL546(546.07)", tags);
                Assert.Contains("Eq1", tags);

                ChooseAnalysis("U24017031", "Not use");
                // Choosing "Not use" removes the equation's trend again.
                Assert.DoesNotContain("Eq1", app.Ui(() => data.TrendGraph.Plots.Cast<ScatterPlot>().Select(p => p.Tag as string).ToList()));
            }
            finally
            {
                RemoveAnalysis("U24017031", "DlgChoose");
                app.Ui(() => data.Hide());
            }
        }

        [Fact]
        public void GeneralEquationTrendFollowsItsFormula()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            WriteAnalysis("DlgFormula", "1 + WL546*2");
            try
            {
                ChooseAnalysis("U24017031", "DlgFormula.spv");
                // Index 0 is the wavelength item's trend and index 1 the equation's.
                ScatterPlot[] plots = app.Ui(() => data.pDataProcessing.pAnalParam.TimeTrendPlot);
                RunUntil(data, () => plots[1].GetYData().Length >= 3);
                double[] wl = app.Ui(() => plots[0].GetYData());
                double[] eq = app.Ui(() => plots[1].GetYData());
                Assert.True(eq.Length >= 3);
                // The check against 1000 keeps the test from passing on a dark spectrum, where
                // every point would be 1 + 2 × 0.
                Assert.True(wl.Max() > 1000);
                // Each point must equal the formula at the same index, to 6 decimal places: a
                // WL546 value of 1500 gives 3001.
                for (int i = 0; i < eq.Length; i++) Assert.Equal(1 + 2 * wl[i], eq[i], 6);
            }
            finally
            {
                RemoveAnalysis("U24017031", "DlgFormula");
                app.Ui(() => data.Hide());
            }
        }

        /// <summary>An equation that names no parameter stays empty, and the other trends go on.</summary>
        [Fact]
        public void EquationThatCannotBeComputedLeavesTheOtherTrendsRunning()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            WriteAnalysis("DlgNoParam", "1 + NoSuchParam*2");
            try
            {
                ChooseAnalysis("U24017031", "DlgNoParam.spv");
                ScatterPlot[] plots = app.Ui(() => data.pDataProcessing.pAnalParam.TimeTrendPlot);
                // The wait is on the wavelength trend, because the equation's trend never grows.
                RunUntil(data, () => plots[0].GetYData().Length >= 3);
                Assert.True(app.Ui(() => plots[0].GetYData().Length) >= 3);
                Assert.Empty(app.Ui(() => plots[1].GetYData()));
            }
            finally
            {
                RemoveAnalysis("U24017031", "DlgNoParam");
                app.Ui(() => data.Hide());
            }
        }

        [Fact]
        public void ThreeDViewOpenedFromTheWindowGetsItsSpectra()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            app.Ui(() => Gui.Press(data, "b3DView"));
            View3D view = app.WaitForm<View3D>();
            try
            {
                // A spectrum is drawn as the window shows it when its turn comes, so two queued
                // together may be the same; the view gets new ones as they come.
                Func<List<double[]>> held = () => Gui.Get<List<double[]>>(view, "m_Spectra");
                // Waits for at least 3 spectra, at least one of them differing from the first, and
                // at least two distinct times. The view's private lists are read through Gui.Get.
                RunUntil(data, () => held().Count >= 3 && held().Any(y => !y.SequenceEqual(held()[0])) && Gui.Get<List<double>>(view, "m_Times").Distinct().Count() >= 2);
                List<double[]> spectra = app.Ui(held);
                List<double> times = app.Ui(() => Gui.Get<List<double>>(view, "m_Times"));
                Assert.True(spectra.Count >= 3);
                // Each spectrum keeps all 2048 pixels of the window's graph.
                Assert.All(spectra, y => Assert.Equal(2048, y.Length));
                Assert.Contains(spectra, y => !y.SequenceEqual(spectra[0]));
                // each spectrum carries the trend time it was taken at (Run restarts it, so a frame
                // queued before may carry the time of the run before)
                Assert.True(times.Max() > times.Min());
                // The 3D graph holds a single plot, however many spectra arrive.
                Assert.Equal(1, app.Ui(() => (int)view.axCWGraph3D1.Plots.Count));
            }
            finally
            {
                app.Ui(() => { view.Close(); data.Hide(); });
            }
        }

        /// <summary>Right-clicks the spectrum graph at a wavelength, which places the cursor there.</summary>
        private static void RightClickSpectrum(Data data, double wavelength)
        {
            Rectangle a = data.SpectraGraph.PlotAreaBounds;
            Range r = data.xAxis1.Range;
            // Maps the wavelength linearly across the plot area: with a range of 200 to 1000, a
            // width of 800 and a left edge of 50, 546 nm gives 50 + round(346 / 800 × 800) = 396.
            // The y value is the middle of the area.
            int x = a.Left + (int)Math.Round((wavelength - r.Minimum) / (r.Maximum - r.Minimum) * a.Width);
            Gui.Call(data, "scatterGraph1_PlotAreaMouseDown", data.SpectraGraph, new MouseEventArgs(MouseButtons.Right, 1, x, a.Top + a.Height / 2, 0));
        }

        [Fact]
        public void MaterialDialogListsTheLinesNearestTheCursor()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            app.Ui(() => RightClickSpectrum(data, 546.0));
            MATDlg dlg = null;
            try
            {
                Assert.True(app.Ui(() => data.xyCursor1.Visible));
                app.Ui(() => Gui.Press(data, "bMAT"));
                dlg = app.WaitForm<MATDlg>();
                // The second column of each row holds the line's wavelength.
                List<string> listed = app.Ui(() => Gui.Get<ListView>(dlg, "listMat").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList());
                // The lines of MaterialList.txt nearest 546 nm: Hg, Ne, O.
                Assert.Equal(new[] { "546.07", "540.06", "557.73" }, listed.Take(3));
            }
            finally
            {
                app.Ui(() =>
                {
                    // The null-conditional covers the case where the dialog never appeared.
                    dlg?.Close();
                    if (data.xyCursor1.Visible) RightClickSpectrum(data, 546.0);
                    data.Hide();
                });
            }
        }

        [Fact]
        public void OnboardMemoryOfTheEthernetDeviceRecordsAndReadsSpectra()
        {
            using (new EthernetServer())
            {
                Data data = DataWindowTests.Activate(app, "E24002077", 20);
                // The explorer's 5 s timer connects the window again once the device answers.
                app.Wait(30000, () => data.pDataProcessing.TCPToolBoxDev.SocketConnected);
                RunUntil(data, () => data.RealPlot.GetYData().Length > 0);
                double[] live = app.Ui(() => data.RealPlot.GetYData());
                // Posted, because the dialog blocks the button handler; the dialog is closed in
                // finally.
                app.Post(() => Gui.Press(data, "btnRamCtl"));
                ViewBurstData dlg = app.WaitForm<ViewBurstData>();
                try
                {
                    app.Ui(() =>
                    {
                        Gui.Get<NumericUpDown>(dlg, "numCount").Value = 4;
                        Gui.Press(dlg, "btnStart");
                        // The recording is started and then read back in one UI step.
                        Gui.Press(dlg, "btnRead");
                    });
                    // Recording 4 spectra makes 4 the highest index that can be picked.
                    Assert.Equal(4, app.Ui(() => (int)Gui.Get<NumericUpDown>(dlg, "numIndex").Maximum));
                    double[] x = app.Ui(() => Gui.Get<ScatterPlot>(dlg, "BurstPlot").GetXData());
                    double[] y = app.Ui(() => Gui.Get<ScatterPlot>(dlg, "BurstPlot").GetYData());
                    Assert.Equal(2048, y.Length);
                    // The burst plot's x axis starts at slot 20's wavelength table.
                    Assert.Equal(app.Ui(() => DeviceInit.m_CurrentData[20].WLTable[0]), x[0]);
                    // The device's header words are not pixels: the burst spectrum lines up with the live one.
                    Assert.InRange(Array.IndexOf(y, y.Max()) - Array.IndexOf(live, live.Max()), -1, 1);
                }
                finally
                {
                    app.Ui(() => { dlg.Close(); data.Hide(); });
                }
            }
        }

        [Fact]
        public void ManualScaleHoldsUntilReset()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            IAsyncResult step = app.Post(() => Gui.Press(data, "tsbtnSetScale"));
            SetScale dlg = app.WaitForm<SetScale>();
            try
            {
                app.Ui(() =>
                {
                    Gui.Get<NumericUpDown>(dlg, "numXMin").Value = 400;
                    Gui.Get<NumericUpDown>(dlg, "numXMax").Value = 700;
                    Gui.Get<NumericUpDown>(dlg, "numYMin").Value = 100;
                    Gui.Get<NumericUpDown>(dlg, "numYMax").Value = 20000;
                    Gui.Press(dlg, "btnOK");
                });
                app.Wait(5000, () => step.IsCompleted);
                // ScaleReset leaves the manual ranges in place.
                app.Ui(() => data.ScaleReset());
                Assert.Equal(new Range(400, 700), app.Ui(() => data.xAxis1.Range));
                Assert.Equal(new Range(100, 20000), app.Ui(() => data.yAxis1.Range));
            }
            finally
            {
                // The Reset button ends the manual scale.
                app.Ui(() => { Gui.Press(data, "Reset"); data.Hide(); });
            }
            // After Reset, the axis starts at the wavelength table again, to 3 decimal places.
            Assert.Equal(app.Ui(() => DeviceInit.m_CurrentData[0].WLTable[0]), app.Ui(() => data.xAxis1.Range.Minimum), 3);
        }

        private static void WriteRamanLib(string file, double[] x, double[] y)
        {
            // A "##NAMES=" header with the file name, then one "x, y" line per point. Round-trip
            // "R" formatting with the invariant culture keeps the full values and uses '.' as the
            // decimal separator.
            StringBuilder sb = new StringBuilder("##NAMES=" + Path.GetFileName(file) + "\n");
            for (int i = 0; i < x.Length; i++)
                sb.Append(x[i].ToString("R", CultureInfo.InvariantCulture) + ", " + y[i].ToString("R", CultureInfo.InvariantCulture) + "\n");
            File.WriteAllText(file, sb.ToString());
        }

        [Fact]
        public void RamanLibraryRanksTheMatchingReferenceFirst()
        {
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            string lib = Path.Combine(app.Folder, "RamanLib");
            try
            {
                // Waits for a spectrum with a non-zero point, so the first reference is not flat.
                RunUntil(data, () => data.RealPlot.GetYData().Max() > 0);
                // Switches the window to Raman mode; finally switches it back.
                app.Ui(() => Gui.Press(data, "btRaman"));
                // One reference is the measured spectrum itself, the other has its only band
                // beyond the measured shifts.
                Directory.CreateDirectory(lib);
                app.Ui(() =>
                {
                    int n = data.pDataProcessing.RpixelNum;
                    double[] x = data.pDataProcessing.RamanWLArray.Take(n).ToArray();
                    WriteRamanLib(Path.Combine(lib, "Sample__R000001__Raman__532__test.txt"), x, data.pDataProcessing.plotYArray.Take(n).ToArray());
                    // 200 points start 1000 past the largest measured shift. With a largest shift
                    // of 3000, the points run from 4000 to 4199 and the Gaussian band peaks at
                    // 4100.
                    double far = x.Max() + 1000;
                    double[] fx = Enumerable.Range(0, 200).Select(i => far + i).ToArray();
                    WriteRamanLib(Path.Combine(lib, "Other__R000002__Raman__532__test.txt"), fx, fx.Select(v => Math.Exp(-Math.Pow(v - far - 100, 2) / 50)).ToArray());
                });

                app.Ui(() => Gui.Get<TabControl>(data, "tabControl1").SelectedTab = Gui.Get<TabPage>(data, "tabLibRaman"));
                app.Ui(() => Gui.Press(data, "btn_OpenRamanLib"));
                app.Ui(() => Gui.Press(data, "btnRamanmatching"));
                // Rows are keyed by the RRUFF column, which the asserts expect to hold the second
                // "__" field of each file name.
                var rows = app.Ui(() => Gui.Get<System.Data.DataTable>(data, "dtRamanLib").Rows.Cast<System.Data.DataRow>()
                    .ToDictionary(r => (string)r["RRUFF"], r => r["Rank"].ToString()));
                // The reference identical to the measured spectrum ranks 10; the one whose band
                // lies outside the measured shifts ranks 0.
                Assert.Equal("10", rows["R000001"]);
                Assert.Equal("0", rows["R000002"]);
            }
            finally
            {
                // Pressed again only when the mode is still Raman, so the press returns the window
                // to its earlier mode.
                app.Ui(() => { if (MDIMainFrm.m_properties[0].eUIMode == MDIMainFrm.UIMode.Raman) Gui.Press(data, "btRaman"); data.Hide(); });
            }
        }
    }
}
