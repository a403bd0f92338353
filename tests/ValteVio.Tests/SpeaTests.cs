/*
 * xUnit tests in the shared "Program" collection that work the SPEA window of the running program
 * through its own handlers, using Gui for reflection and ProgramFixture to run each step on the UI
 * thread. Each test opens the window with Open, homing the stage when needed, and builds or
 * removes a 3 × 1 map with EditMap. Modal dialogs are handled in the same way throughout: post the
 * click with Post, find the form with WaitForm, fill it and press OK in one Ui call, then wait for
 * the posted step. A Ui call would block until the dialog closed. The tests share one program and
 * its static MDIMainFrm state, so each test puts back what it changed and hides its window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxMG17MotorLib;
using DevComponents.Editors;
using DevExpress.XtraEditors;
using ValteVio.LensController;
using ValteVio.PseudoA;
using ValteVio.SP_Analisys;
using ValteVio.popup;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// The SPEA head (USB SPEA400A S40021103) with its motor stage: its window, the 2-D scan, the
    /// lens calibration and pseudo actinometry.
    /// </summary>
    [Collection("Program")]
    public class SpeaTests
    {
        /// <summary>
        /// The map name that EditMap saves and deletes in the sequence editor; the scan and wizard
        /// tests select it by this text in their combo boxes.
        /// </summary>
        private const string Map = "SpeaLine";
        private readonly ProgramFixture app;
        /// <summary>
        /// xUnit passes in the collection fixture, so every test in the "Program" collection works
        /// on the same running program.
        /// </summary>
        public SpeaTests(ProgramFixture app) { this.app = app; }

        /// <summary>Opens the SPEA window through the explorer's Activation; with stage, starts and homes the stage as Stage Init does.</summary>
        private DataSROES Open(bool stage)
        {
            // The right-button MouseDown is sent at the node's on-screen centre, where the tree's
            // hit test finds that node, before the Activation menu handler runs.
            app.Ui(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                // Takes the first node whose text holds the head's serial; First throws if the
                // explorer has no such node.
                var node = StartTests.All(explorer.SPDeviceTree.Nodes).First(n => n.Text.Contains("S40021103"));
                Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node, MouseButtons.Right);
                Gui.Click(explorer, "activateToolStripMenuItem_Click");
            });
            // The activated window is read from slot 0 of the static array, which the Activation
            // handler is expected to have filled.
            DataSROES window = app.Ui(() => MDIMainFrm.m_SROESData[0]);
            if (stage)
            {
                app.Ui(() => Gui.Press(window, "btnStageInit"));
                // Wait gives up silently after 20 s, so a stage that never finishes homing does
                // not fail here; only the lens-connected assertion below can fail.
                app.Wait(20000, () => MDIMainFrm.m_MRStage.bmoveCompleteX && MDIMainFrm.m_MRStage.bmoveCompleteY);
                Assert.True(app.Ui(() => MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected));
            }
            return window;
        }

        /// <summary>Makes (or with delete, removes) the 3 × 1 map in the window's sequence editor.</summary>
        private void EditMap(DataSROES window, bool delete)
        {
            // a scan enables the sequence buttons again after its closing message
            app.Wait(10000, () => Gui.Get<SimpleButton>(window, "btnDSEdit").Enabled);
            // The sequence editor is modal, so the click is posted; step completes only once the
            // editor has closed and the rest of the Edit handler has run.
            IAsyncResult step = app.Post(() => Gui.Press(window, "btnDSEdit"));
            MRStage editor = app.WaitForm<MRStage>();
            app.Ui(() =>
            {
                // These settings create the 3 × 1 map whose three points the scan and wizard tests
                // rely on.
                Gui.Get<NumericUpDown>(editor, "numMapX").Value = 3;
                Gui.Get<NumericUpDown>(editor, "numMapY").Value = 1;
                Gui.Get<NumericUpDown>(editor, "numSubX").Value = 300;
                Gui.Get<NumericUpDown>(editor, "numSpaceX").Value = 100;
                Gui.Get<NumericUpDown>(editor, "numDisSPEA").Value = 500;
                Gui.Get<NumericUpDown>(editor, "numHold").Value = 10;
                Gui.Press(editor, "btnCreateMap");
                // The name is typed after Create Map, so the following Save or Delete acts on the
                // entry called Map.
                Gui.Get<ComboBox>(editor, "cbDSName").Text = Map;
            });
            if (delete)
            {
                // Delete shows a message box, so it is posted and the box is answered; Save shows
                // none and is pressed directly.
                app.Post(() => Gui.Press(editor, "btnDelete"));
                Answer();
            }
            else app.Ui(() => Gui.Press(editor, "btnSave"));
            app.Ui(() => Gui.Press(editor, "btnClose"));
            // Waiting for the posted Edit step makes the next step start only after the whole
            // handler has finished.
            app.Wait(5000, () => step.IsCompleted);
        }

        /// <summary>Answers the message box on screen and waits until it has gone (a scan shows its box from its own thread).</summary>
        private string Answer(int ms = 10000)
        {
            string text = app.AnswerMessageBox(ms);
            // A scan may show its box from another thread; waiting until no visible message box is
            // left stops the next step from picking up the same box again.
            app.Wait(10000, () => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            return text;
        }

        /// <summary>
        /// Opens a modal dialog through owner's item and finds it as a form of type T. fill runs
        /// and ok is pressed in a single UI call, then it waits up to 5 s for the posted click to
        /// finish. The returned dialog may already be closed and is only used for reading values.
        /// </summary>
        private T Dialog<T>(object owner, string item, Action<T> fill, string ok) where T : Form
        {
            IAsyncResult step = app.Post(() => Gui.Press(owner, item));
            T dlg = app.WaitForm<T>();
            app.Ui(() => { fill(dlg); Gui.Press(dlg, ok); });
            app.Wait(5000, () => step.IsCompleted);
            return dlg;
        }

        [Fact]
        public void SpeaWindowShowsLiveSpectrumOfItsHead()
        {
            // The stage is not needed for a live spectrum.
            DataSROES window = Open(false);
            Assert.Equal("SPEA400A : S40021103", app.Ui(() => Gui.Get<DevComponents.DotNetBar.LabelItem>(window, "strSelModel").Text));
            app.Ui(() => Gui.Press(window, "bRun"));
            // A full spectrum has 2048 points, so this waits until the first complete frame has
            // been drawn.
            app.Wait(10000, () => window.RealPlot.GetYData().Length == 2048);
            double[] first = app.Ui(() => window.RealPlot.GetYData());
            // Waiting for different data shows that acquisition keeps updating the plot rather
            // than stopping after one frame.
            app.Wait(10000, () => !window.RealPlot.GetYData().SequenceEqual(first));
            double[] second = app.Ui(() => window.RealPlot.GetYData());
            app.Ui(() => Gui.Press(window, "bPause"));
            // A pause counts as finished once the acquisition thread reference has been cleared.
            app.Wait(3000, () => window.pDataProcessing.ThreadData == null);
            // The peak must stand well above the floor; for example, a minimum of 100 needs a
            // maximum above 2000.
            Assert.True(first.Max() > 10 * first.Min() + 1000);
            Assert.NotEqual(first, second);
            Assert.True(app.Ui(() => Gui.Get<ToolStripButton>(window, "btnSPEAStart").Enabled));
            // The window is hidden, not closed; the next test opens it again through Activation.
            app.Ui(() => window.Hide());
        }

        [Fact]
        public void EthernetSpeaHeadMeasuresThroughTheEthernetStandIn()
        {
            // The stand-in serves a SPEA head at 127.0.0.2 (the SM240 of TCPDev.config keeps 127.0.0.1);
            // its settings file takes the head's own wavelengths (Calmode 1).
            string libraries = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries"), conf = Path.Combine(app.Folder, "spea.conf");
            // Replace matches the SM240 entry exactly, including "\n" line endings; if the text
            // differs, the file is copied unchanged and no head is served at 127.0.0.2.
            File.WriteAllText(conf, File.ReadAllText(Path.Combine(libraries, "devices.conf")).Replace("model = SM240\nserial = E24002077\naddress = 127.0.0.1\nports = 23 5000", "model = SPEA400A\nserial = S40020001\naddress = 127.0.0.2\nports = 23"));
            string settings = Path.Combine(app.Folder, "config", "S40020001.config");
            // The settings file is named after the head's serial and copied from
            // Simulation.config, with Calmode changed from 2 to 1.
            File.WriteAllText(settings, File.ReadAllText(Path.Combine(app.Folder, "config", "Simulation.config")).Replace("<Calmode>2</Calmode>", "<Calmode>1</Calmode>"));
            // EnvironmentVariables can be set only with UseShellExecute false; the variable points
            // the server at the file written above.
            var start = new System.Diagnostics.ProcessStartInfo(Path.Combine(libraries, "EthernetSpectrometer"), "-q") { UseShellExecute = false };
            start.EnvironmentVariables["VALTEVIO_DEVICES_CONF"] = conf;
            System.Diagnostics.Process server = System.Diagnostics.Process.Start(start);
            var explorer = app.Ui(() => MDIMainFrm.m_SpectrometerExplorer);
            // A delegate, because the node exists only after Create and is removed in cleanup;
            // FirstOrDefault gives null when it is absent.
            Func<DevComponents.AdvTree.Node> node = () => StartTests.All(explorer.SPDeviceTree.Nodes).FirstOrDefault(n => n.Text.Contains("S40020001"));
            try
            {
                // Created in the explorer: the head answers as a SPEA400A and gets the SPEA window.
                app.Wait(5000, () => { try { using (new System.Net.Sockets.TcpClient("127.0.0.2", 23)) return true; } catch { return false; } });
                // Right-clicking the TCP group node makes the Create menu item act on that group.
                app.Ui(() => Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, SpectrometerExplorer.node_TCP, MouseButtons.Right));
                IAsyncResult step = app.Post(() => Gui.Click(explorer, "CreatMenuTsm_Click"));
                TCPCreate dlg = app.WaitForm<TCPCreate>();
                // Check and OK are pressed in one UI call, so the modal Create step can end and
                // complete step.
                app.Ui(() => { Gui.Get<TextBox>(dlg, "strIPAddress").Text = "127.0.0.2"; Gui.Press(dlg, "btnCheck"); Gui.Press(dlg, "btnOK"); });
                app.Wait(10000, () => step.IsCompleted);
                // The new head's window is in slot 1 of the TCP window array; cleanup disposes it
                // and clears the slot.
                DataSROES window = app.Ui(() => MDIMainFrm.m_TCPSROESData[1]);
                // connected, the head's wavelength table has come
                app.Wait(20000, () => DeviceInit.m_CurrentData[21].WLTable[0] > 100);
                // An analysis configuration chosen for the head in the explorer gives its window the trend at once.
                app.Ui(() =>
                {
                    // A single checked wavelength row at 546.07 is saved as the SpeaHead analysis
                    // config with the other lists empty; TsRefresh then lists the file in the
                    // analysis explorer.
                    ListView wl = new ListView();
                    wl.Items.Add(new ListViewItem(new[] { "WL546", "0", "Hg", "546.07", "0" }) { Checked = true });
                    DeviceInit.m_xmlProperty.CfgSave("SpeaHead", wl, new ListView(), new ListView(), new ListView(), new ListView(), new ListView(), 0, 1);
                    Gui.Press(MDIMainFrm.m_AnalExplorer, "TsRefresh");
                });
                // The real config is selected first and then "Not use", so the head ends the loop
                // with no analysis config; TrendCnt is checked only after the real file.
                foreach (string file in new[] { "SpeaHead.spv", "Not use" })
                {
                    // SelAnalCfg is modal, so the right-click and the menu handler are posted
                    // together; the right-click makes the handler act on this head.
                    IAsyncResult pick = app.Post(() => { Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node(), MouseButtons.Right); Gui.Click(explorer, "TsmSelectAnalCfg_Click"); });
                    SelAnalCfg sel = app.WaitForm<SelAnalCfg>();
                    app.Ui(() => { sel.cbAnalCfgfile.SelectedItem = file; Gui.Press(sel, "btnOK"); });
                    app.Wait(5000, () => pick.IsCompleted);
                    if (file != "Not use") Assert.Equal(1, app.Ui(() => window.pDataProcessing.pAnalParam.TrendCnt));
                }
                // Deleting the file and refreshing keeps SpeaHead.spv out of later tests' lists.
                File.Delete(Path.Combine(app.Folder, "AnalCFG", "SpeaHead.spv"));
                app.Ui(() => Gui.Press(MDIMainFrm.m_AnalExplorer, "TsRefresh"));
                app.Ui(() =>
                {
                    Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node(), MouseButtons.Right);
                    Gui.Click(explorer, "activateToolStripMenuItem_Click");
                    Gui.Press(window, "bRun");
                });
                // Waits for a full 2048-point frame that has some signal, not one of zeros.
                app.Wait(10000, () => window.RealPlot.GetYData().Length == 2048 && window.RealPlot.GetYData().Max() > 0);
                double[] x = app.Ui(() => window.RealPlot.GetXData()), y = app.Ui(() => window.RealPlot.GetYData());
                app.Ui(() => Gui.Press(window, "bPause"));
                app.Wait(3000, () => window.pDataProcessing.ThreadData == null);
                // a spectrum of the lamp on the head's axis in nm: the mercury line at 546.07 nm stands out
                Assert.InRange(x[0], 190, 210);
                // With the first point near 200 nm and the last between 800 and 900 nm, the axis
                // is in nanometres.
                Assert.InRange(x[2047], 800, 900);
                // The line's height is the largest count within ±1 nm of 546.07.
                double line = y.Where((v, i) => Math.Abs(x[i] - 546.07) < 1).Max();
                // Element 1024 of the 2048 sorted counts is the median; with a median of 500 the
                // line must exceed 1500.
                Assert.True(line > 3 * y.OrderBy(v => v).ElementAt(1024), "line " + line);

                // The head takes the integration time entered in its properties: twice the time, twice the line.
                PropertyGrid props = app.Ui(() => MDIMainFrm.m_PropertiesWindow.DevProperties_bb);
                // Sets the integration time through the property grid, clears the plot, runs for
                // about 3 s, reads and pauses. It returns the peak minus the frame minimum to
                // remove the offset, reusing the wavelength axis x from the earlier run.
                Func<double, double> lineAt = ms =>
                {
                    app.Ui(() => { Gui.SetGridValue(props, "Integration time(ms)", ms); window.RealPlot.ClearData(); Gui.Press(window, "bRun"); });
                    app.Wait(3000);
                    double[] counts = app.Ui(() => window.RealPlot.GetYData());
                    app.Ui(() => Gui.Press(window, "bPause"));
                    app.Wait(3000, () => window.pDataProcessing.ThreadData == null);
                    return counts.Where((v, i) => Math.Abs(x[i] - 546.07) < 1).Max() - counts.Min();
                };
                // C# evaluates the left operand first, so 20 ms is measured before 10 ms and the
                // head is left at 10 ms; a doubled time must give 1.8 to 2.2 times the line.
                Assert.InRange(lineAt(20) / lineAt(10), 1.8, 2.2);
                app.Ui(() => window.Hide());
            }
            finally
            {
                // The server is killed only if it is still running; WaitForExit makes sure the
                // port is free before cleanup goes on.
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
                app.Ui(() =>
                {
                    // The explorer entry is removed only if it still exists; the socket is then
                    // closed and the window disposed, so slot 1 is empty for the next run.
                    if (node() != null) { Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node(), MouseButtons.Right); Gui.Click(explorer, "delDev_Click"); }
                    MDIMainFrm.m_TCPSROESData[1]?.pDataProcessing.TCPToolBoxDev.SocketClose();
                    MDIMainFrm.m_TCPSROESData[1]?.Dispose();
                    MDIMainFrm.m_TCPSROESData[1] = null;
                });
                File.Delete(settings);
            }
        }

        [Fact]
        public void TestRunMovesStageToEachMapPointAndMapsWhatItMeasuredThere()
        {
            DataSROES window = Open(true);
            EditMap(window, false);
            // The folder the sequence step is set up to write its CSV into.
            string outDir = Path.Combine(app.Folder, "SpeaSeq");
            Directory.CreateDirectory(outDir);
            // an analysis config with one wavelength parameter and a sequence step that scans the map, selected for the head
            AnalysisExplorer analysis = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            // TsCfgCreat opens the analysis config window without a modal loop, so it is pressed
            // with Ui and then read from m_AnalCFGWin.
            app.Ui(() => Gui.Press(analysis, "TsCfgCreat"));
            AnalCFGDlg cfg = app.Ui(() => analysis.m_AnalCFGWin);
            app.Ui(() => Gui.Get<TextEdit>(cfg, "CfgSaveName").Text = "SpeaScan");
            Dialog<AnalWLDlg>(cfg, "TsWLAdd", d => { d.strWLName.Text = "Hg546"; d.WLValue.Value = 546; }, "bOK");
            // The position sequence imports Map and saves to outDir under the name "Map", which is
            // why the CSV is later looked for as *Map.csv.
            Dialog<SeqPosSeqDlg>(cfg, "positionSequenceTSM", d => { Gui.Get<ComboBox>(d, "cbPosSeqList").SelectedItem = Map; Gui.Press(d, "btnImport"); d.checkSave.Checked = true; d.strpath.Text = outDir; d.strName.Text = "Map"; }, "bOK");
            app.Ui(() => cfg.cbSeqEnable.SelectedIndex = 0);
            // OK shows a message box, so it is posted and then answered.
            app.Post(() => Gui.Press(cfg, "bAnalCfgOK"));
            Answer();
            var explorer = app.Ui(() => MDIMainFrm.m_SpectrometerExplorer);
            Dialog<SelAnalCfg>(explorer, "TsmSelectAnalCfg", d => d.cbAnalCfgfile.SelectedItem = "SpeaScan.spv", "btnOK");
            // The one wavelength parameter shows up as a single distance parameter tag once the
            // head has taken the config.
            app.Wait(5000, () => window.pDataProcessing.pAnalParam.ParamTagForDistance.Length == 1);

            Dialog<DistanceLoad>(window, "btnDSLoad", d => d.cbDSList.SelectedItem = Map, "btnOK");
            var visited = new List<float>();
            // Each completed X move appends the motor's position to visited, giving the order and
            // count of points the scan really went to.
            AxMG17Motor motorX = app.Ui(() => Gui.Get<AxMG17Motor>(MDIMainFrm.m_MRStage, "axMotorX"));
            _DMG17MotorEvents_MoveCompleteEventHandler moved = (s, e) => { float p = 0; motorX.GetPosition(0, ref p); visited.Add(p); };
            app.Ui(() => motorX.MoveComplete += moved);
            app.Ui(() => Gui.Press(window, "btnDSTestRun"));
            // The test run ends with a box containing "Test Complete", allowed up to 120 s.
            Assert.Contains("Test Complete", Answer(120000));

            // the rotation stage turned to each point of the map, in order, and a spectrum was taken there
            double[] thetas = app.Ui(() => MDIMainFrm.m_DistanceItemList.First(d => d.Name == Map).sStageAbsVal.Select(p => p.theta).ToArray());
            // The positions rounded to 3 decimals must equal each map point's theta in order; an
            // extra or missing move changes the count and fails.
            Assert.Equal(thetas.Select(t => Math.Round(t, 3)), visited.Select(p => Math.Round((double)p, 3)));
            // The 3 × 1 map lies about the centre: first point negative, middle at zero, last
            // positive.
            Assert.True(thetas[0] < 0 && thetas[1] == 0 && thetas[2] > 0);
            double[][] spectra = app.Ui(() => window.pDataProcessing.DisRawData);
            Assert.Equal(3, spectra.Length);
            // the 3-D map shows at each point the 546 nm value of the spectrum taken there
            var graph = app.Ui(() => Gui.Get<AxCW3DGraphLib.AxCWGraph3D>(window, "axCWGraph3D1"));
            // The Z data of the first 3-D plot holds one value per map point.
            double[] mapped = app.Ui(() => ((CW3DGraph.Plot3D)graph.Plots.Item(1)).ZData);
            double[] wl = app.Ui(() => window.pDataProcessing.plotXArray);
            // i546 is the first index at or above 546 nm, and the value is interpolated from the
            // point before it. With 545.8 → 100 and 546.3 → 200 it gives 100 + 100 × 0.2 / 0.5 =
            // 140.
            int i546 = Array.FindIndex(wl, x => x >= 546);
            for (int i = 0; i < 3; i++)
            {
                double expected = spectra[i][i546 - 1] + (spectra[i][i546] - spectra[i][i546 - 1]) * (546 - wl[i546 - 1]) / (wl[i546] - wl[i546 - 1]);
                Assert.Equal(expected, mapped[i], 6);
                Assert.True(spectra[i].Max() > 1000 + spectra[i].Min());
            }
            // the map saved as a picture is the 1024 × 768 the window asks for
            string image = Path.Combine(app.Folder, "SpeaMap.jpg");
            // Save Image opens a file dialog and then a message box, so it is posted and both are
            // answered in turn.
            IAsyncResult save = app.Post(() => Gui.Click(window, "tsmSDImageSave_Click"));
            Gui.AnswerFileDialog(app, image);
            Assert.Contains("Complete Save Image", Answer());
            app.Wait(5000, () => save.IsCompleted);
            // The using block disposes the bitmap, which releases the file before it is deleted.
            using (var saved = new System.Drawing.Bitmap(image)) Assert.Equal(new System.Drawing.Size(1024, 768), saved.Size);
            File.Delete(image);

            // SPEA START runs the sequence, whose step does the same scan and saves its CSV: after
            // the header one row per point (X, Y, the 546 nm value, the spectrum), the values the 3-D map shows
            visited.Clear();
            app.Ui(() => Gui.Press(window, "btnSPEAStart"));
            // Waits up to 60 s for any CSV to appear anywhere under outDir, then stops the
            // sequence.
            app.Wait(60000, () => Directory.GetFiles(outDir, "*.csv", SearchOption.AllDirectories).Length > 0);
            app.Ui(() => Gui.Press(window, "btnSPEAStop"));
            app.Wait(5000, () => window.pDataProcessing.ThreadData == null);
            app.Ui(() => motorX.MoveComplete -= moved);
            // The sequence run must visit the same points in the same order as the test run.
            Assert.Equal(thetas.Select(t => Math.Round(t, 3)), visited.Select(p => Math.Round((double)p, 3)));
            // Single requires exactly one *Map.csv under outDir.
            string[] csv = File.ReadAllLines(Directory.GetFiles(outDir, "*Map.csv", SearchOption.AllDirectories).Single());
            // Data rows are taken from after the header line; if that line is missing, FindIndex
            // gives -1 and Skip(0) keeps every line.
            string[] rows = csv.Skip(Array.FindIndex(csv, l => l.StartsWith("X(mm),Y(mm),Hg546")) + 1).ToArray();
            mapped = app.Ui(() => ((CW3DGraph.Plot3D)graph.Plots.Item(1)).ZData);
            Assert.Equal(3, rows.Length);
            // Column 2 is the Hg546 value, parsed with the current culture and compared with the
            // map to 6 decimals.
            for (int i = 0; i < 3; i++) Assert.Equal(double.Parse(rows[i].Split(',')[2]), mapped[i], 6);

            // Cleanup unselects the config, deletes SpeaScan.spv after its confirmation box, and
            // deletes the map.
            Dialog<SelAnalCfg>(explorer, "TsmSelectAnalCfg", d => d.cbAnalCfgfile.SelectedItem = "Not use", "btnOK");
            app.Ui(() => Gui.Get<TreeView>(analysis, "AnalCfgTree").SelectedNode = AnalysisExplorer.AnalCFG.Nodes.Cast<TreeNode>().First(n => n.Text == "SpeaScan.spv"));
            app.Post(() => Gui.Press(analysis, "TsCfgDelet"));
            Answer();
            EditMap(window, true);
            app.Ui(() => window.Hide());
        }

        [Fact]
        public void LensCalibrationScansDistancesAndSavesTheLinearStageFile()
        {
            DataSROES window = Open(true);
            // Kept so that finally can put back the hardware and calibration info that the
            // calibration steps overwrite.
            MDIMainFrm.SPEAHWINFO hwInfo = app.Ui(() => MDIMainFrm.m_SPEAHWInfo);
            MDIMainFrm.SPEACALINFO calInfo = app.Ui(() => MDIMainFrm.m_SPEACalInfo);
            // The file that Save writes the lens values to and that Stage Init reads back.
            string file = Path.Combine(app.Folder, "config", "SPEAInfo-83825032.Config");
            string table = Path.Combine(app.Folder, "LensTable.csv");
            try
            {
                app.Post(() => Gui.Press(window, "btnLensCal"));
                DisCalibration dlg = app.WaitForm<DisCalibration>();
                app.Ui(() =>
                {
                    Gui.Get<DoubleInput>(dlg, "DSelWavelength").Value = 546;
                    // A scan from 300 to 320 in steps of 10 at 546 nm.
                    Gui.Get<DoubleInput>(dlg, "dDisStart").Value = 300;
                    Gui.Get<DoubleInput>(dlg, "dDisEnd").Value = 320;
                    Gui.Get<DoubleInput>(dlg, "dDisInterval").Value = 10;
                    Gui.Press(dlg, "btnDScan");
                });
                Assert.Contains("Test Complete", Answer(60000));
                var plot = app.Ui(() => Gui.Get<NationalInstruments.UI.ScatterPlot>(dlg, "DistancePlot2"));
                // the scan measures up to the first distance past its end
                Assert.Equal(new double[] { 300, 310, 320, 330 }, app.Ui(() => plot.GetXData()));
                Assert.All(app.Ui(() => plot.GetYData()), y => Assert.True(y > 1000));

                // The lens label takes an actuator position and moves the stage there.
                IAsyncResult set = app.Post(() => Gui.Click(dlg, "LenPos_Click"));
                ActuatorPos pos = app.WaitForm<ActuatorPos>();
                // The dialog is pressed in the same UI call, so the posted label click can
                // complete.
                app.Ui(() => { Gui.Get<NumericUpDown>(pos, "numDistance").Value = 2.5m; Gui.Press(pos, "btnOK"); });
                app.Wait(10000, () => set.IsCompleted);
                // The label shows the position with three decimals.
                Assert.Equal("2.500", app.Ui(() => Gui.Get<DevComponents.DotNetBar.LabelX>(dlg, "PolyLensPos").Text));
                float stage = 0;
                app.Ui(() => Gui.Get<AxMG17Motor>(MDIMainFrm.m_MRStage, "axMotorY").GetPosition(0, ref stage));
                Assert.Equal(2.5, stage, 3);

                app.Ui(() =>
                {
                    Gui.Get<DoubleInput>(dlg, "dCtrM1").Value = 12.5;
                    Gui.Get<DoubleInput>(dlg, "dCtrF").Value = 50;
                    Gui.Press(dlg, "btnSave");
                    // The values are saved with three decimals, as the assertions on the file text
                    // expect.
                    dlg.Close();
                });
                string saved = File.ReadAllText(file);
                Assert.Contains("<M1>12.500</M1>", saved);
                Assert.Contains("<F>50.000</F>", saved);

                // Stage Init reads the file of the linear stage it finds
                app.Ui(() => { MDIMainFrm.m_SPEAHWInfo.M1 = 0; MDIMainFrm.m_SPEAHWInfo.F = 0; });
                // M1 and F were zeroed first, so reading 12.5 and 50 after Stage Init shows they
                // came from the file.
                Open(true);
                Assert.Equal(12.5, app.Ui(() => MDIMainFrm.m_SPEAHWInfo.M1));
                Assert.Equal(50, app.Ui(() => MDIMainFrm.m_SPEAHWInfo.F));

                // Apply&Save stores the distance table loaded into the dialog, and Stage Init reads it back
                File.WriteAllLines(table, new[] { "[MPOES Lookup Table]", "100,0", "250,2", "400,5" });
                IAsyncResult cal = app.Post(() => Gui.Press(window, "btnLensCal"));
                dlg = app.WaitForm<DisCalibration>();
                // The polynomial tab is selected before its Load button is used.
                app.Ui(() => Gui.Get<DevComponents.DotNetBar.SuperTabControl>(dlg, "superTabControl1").SelectedTab = Gui.Get<DevComponents.DotNetBar.SuperTabItem>(dlg, "Tab_Polynomial"));
                app.Post(() => Gui.Press(dlg, "bLoadMPTable"));
                Gui.AnswerFileDialog(app, table);
                // Waits until all three table rows below the header line are in the dialog's
                // table.
                app.Wait(5000, () => Gui.Get<System.Data.DataTable>(dlg, "MPOESDistanceLookupTable").Rows.Count == 3);
                app.Ui(() => { Gui.Press(dlg, "btnCreateCal"); dlg.Close(); });
                app.Wait(5000, () => cal.IsCompleted);
                // The arrays are cleared so the values checked after Stage Init must come from the
                // stored table.
                app.Ui(() => { MDIMainFrm.m_SPEAHWInfo.Distance = null; MDIMainFrm.m_SPEAHWInfo.ActPosition = null; });
                Open(true);
                Assert.Equal(new double[] { 100, 250, 400 }, app.Ui(() => MDIMainFrm.m_SPEAHWInfo.Distance));
                Assert.Equal(new double[] { 0, 2, 5 }, app.Ui(() => MDIMainFrm.m_SPEAHWInfo.ActPosition));
                // 325 lies between 250 → 2 and 400 → 5, so the position is 2 + 3 × 75 / 150 = 3.5.
                Assert.Equal(3.5, app.Ui(() => { MDIMainFrm.m_MRStage.YMoveManualPos(325, out double p); return p; }), 9);
            }
            finally
            {
                File.Delete(file);
                File.Delete(table);
                // Puts back the saved info and hides the window even if an assertion failed.
                app.Ui(() => { MDIMainFrm.m_SPEAHWInfo = hwInfo; MDIMainFrm.m_SPEACalInfo = calInfo; window.Hide(); });
            }
        }

        [Fact]
        public void PseudoActinometryWizardScansEachFlowAndStoresExtrapolatedFactors()
        {
            DataSROES window = Open(true);
            EditMap(window, false);
            // The list is modal, so it is posted; it is closed in finally, which ends that step.
            app.Post(() => Gui.Press(window, "btnPseudoA"));
            PseudoAList list = app.WaitForm<PseudoAList>();
            IAsyncResult add = app.Post(() => Gui.Press(list, "btnAddPseudoA"));
            wizardPseudoA wizard = app.WaitForm<wizardPseudoA>();
            // The wizard control owns the Next, Finish and Cancel buttons pressed below.
            var pages = app.Ui(() => Gui.Get<DevExpress.XtraWizard.WizardControl>(wizard, "GroupWizardpage"));
            app.Ui(() =>
            {
                wizard.strCFID.Text = "SpeaCF";
                Gui.Get<ComboBox>(wizard, "cbMapList").SelectedItem = Map;
                Gui.Get<NumericUpDown>(wizard, "CFSizeY").Value = 3;
                // Next needs the ID, the map and the size entered first.
                Gui.Get<Button>(pages, "nextButton").PerformClick();
            });
            ListView flows = app.Ui(() => Gui.Get<ListView>(wizard, "FRList"));
            for (int i = 0; i < 3; i++)
            {
                // Ui runs at once on the UI thread, so the lambda sees the current i; only that
                // flow row is selected before Get Data.
                app.Ui(() => { flows.SelectedIndices.Clear(); flows.Items[i].Selected = true; Gui.Press(wizard, "btnGetData"); });
                Assert.Contains("Test Complete", Answer(120000));
                // The wizard is disabled while a scan runs; the next row is picked only after it
                // is enabled again.
                app.Wait(10000, () => wizard.Enabled);
            }
            app.Ui(() =>
            {
                Gui.Get<Button>(pages, "nextButton").PerformClick();
                Gui.Get<NumericUpDown>(wizard, "targetWL").Value = 546;
                Gui.Get<NumericUpDown>(wizard, "extraOrder").Value = 1;
                Gui.Press(wizard, "btnCalcCoeff");
            });
            wizardPseudoA.PseudoAData data = app.Ui(() => wizard.PseudoItem.m_PseudoAData);
            // The three rows give flow rates 4, 8 and 12.
            Assert.Equal(new[] { 4, 8, 12 }, data.FlowData.Select(f => f.FlowRate));
            // the intensity does not depend on the flow, so EEDF = I / flow falls with it, and
            // the line through the three flows meets flow 0 above the value at flow 4
            for (int i = 0; i < 3; i++)
            {
                Assert.InRange(data.FlowData[1].EEDF[i], 0.4 * data.FlowData[0].EEDF[i], 0.6 * data.FlowData[0].EEDF[i]);
                // The values I/4, I/8 and I/12 at flows 4, 8 and 12 have a least-squares line that
                // meets flow 0 at about 1.28 × I/4, inside the 1.1 to 1.5 range.
                Assert.InRange(data.CorectionFactor[i], 1.1 * data.FlowData[0].EEDF[i], 1.5 * data.FlowData[0].EEDF[i]);
            }
            app.Ui(() =>
            {
                Gui.Get<Button>(pages, "nextButton").PerformClick();
                Gui.Get<Button>(pages, "finishButton").PerformClick();
            });
            // Finish ends the wizard and so completes the posted Add step.
            app.Wait(5000, () => add.IsCompleted);
            try
            {
                Assert.Contains("SpeaCF", app.Ui(() => Gui.Get<ListView>(list, "PseudoList").Items.Cast<ListViewItem>().Select(x => x.Text)));
                // a second set under the same ID is refused
                IAsyncResult again = app.Post(() => Gui.Press(list, "btnAddPseudoA"));
                wizardPseudoA second = app.WaitForm<wizardPseudoA>();
                // Entering a duplicate ID brings up a message box that would block a Ui call, so
                // it is posted; the map is set before the ID.
                app.Post(() => { Gui.Get<ComboBox>(second, "cbMapList").SelectedItem = Map; second.strCFID.Text = "SpeaCF"; });
                Assert.Contains("SpeaCF :PseudoA ID already exists", Answer());
                // With the duplicate ID the first page does not allow Next.
                Assert.False(app.Ui(() => Gui.Get<DevExpress.XtraWizard.WelcomeWizardPage>(second, "RegistrationDevGroup").AllowNext));
                app.Ui(() => Gui.Get<Button>(Gui.Get<DevExpress.XtraWizard.WizardControl>(second, "GroupWizardpage"), "cancelButton").PerformClick());
                app.Wait(5000, () => again.IsCompleted);
                // The refused second set leaves exactly one item named SpeaCF.
                Assert.Single(app.Ui(() => MDIMainFrm.m_PseudoActItemList.Where(p => p.m_PseudoAData.Name == "SpeaCF").ToArray()));
                string sequences = File.ReadAllText(Path.Combine(app.Folder, "AnalCFG", "DSequence.config"));
                // The factors must be written to DSequence.config as one comma-joined list,
                // formatted the way string.Join formats doubles.
                Assert.Contains("<CorrectionFactor>" + string.Join(",", data.CorectionFactor) + "</CorrectionFactor>", sequences);
            }
            finally
            {
                app.Ui(() =>
                {
                    list.Close();
                    // Removes the item from the in-memory list so later runs do not see the ID as
                    // taken.
                    MDIMainFrm.m_PseudoActItemList.RemoveAll(p => p.m_PseudoAData.Name == "SpeaCF");
                });
                EditMap(window, true);
                app.Ui(() => window.Hide());
            }
        }
    }
}
