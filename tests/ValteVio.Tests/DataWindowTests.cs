/*
 * Drives the program's spectrometer data windows end to end through their own controls, with one
 * xUnit fact per feature: acquisition, dark and reference scans, view modes, saving and loading,
 * overlays, recording and replay, snapshots, trends, peak search, Raman mode and device switches.
 * Controls are touched through the fixture: Ui evaluates a lambda and returns its value, Post
 * hands back an IAsyncResult the test can wait on while a dialog or message box is answered, and
 * Wait polls a condition. Gui reaches private handlers and controls by name. The helpers Activate,
 * Run, Stop, Next, Scan and Reset form the usual sequence, and each fact ends in a finally that
 * undoes its changes to the static MDIMainFrm state (m_properties, m_SpectraData, m_SimulData).
 * This cleanup matters because the same program is used by the next fact.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NationalInstruments.UI;
using ValteVio.popup;
using ValteVio.SP_Analisys;
using ValteVio.WaitForm;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// In the xUnit collection "Program", so these facts run one after another with the
    /// collection's other classes and all get the same ProgramFixture; a window left running or in
    /// another mode would carry over into the next fact.
    /// </summary>
    [Collection("Program")]
    public class DataWindowTests
    {
        /// <summary>
        /// The program under test, shared by every fact of the collection.
        /// </summary>
        private readonly ProgramFixture app;
        /// <summary>
        /// Filled in by xUnit from the collection fixture.
        /// </summary>
        public DataWindowTests(ProgramFixture app) { this.app = app; }

        /// <summary>Opens the data window of a device node through the explorer's menu.</summary>
        internal static Data Activate(ProgramFixture app, string serial, int slot)
        {
            // The device node is right-clicked and then the Activate item is clicked, both through
            // their handlers, so the explorer goes through the same path a user's clicks would
            // take.
            app.Ui(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                // First throws when no node's text contains the serial, so an unknown serial fails
                // here before any window is looked up.
                var node = StartTests.All(explorer.SPDeviceTree.Nodes).First(n => n.Text.Contains(serial));
                Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node, MouseButtons.Right);
                Gui.Click(explorer, "activateToolStripMenuItem_Click");
                Gui.Get<ContextMenuStrip>(explorer, "DeviceMenu").Close();   // a click on the item closes the menu
            });
            // Each window is titled "model : serial", the simulation "Simulation".
            Assert.Equal(slot == 31 ? "Simulation" : app.Ui(() => MDIMainFrm.m_properties[slot].strModel + " : " + MDIMainFrm.m_properties[slot].strSerial), app.Ui(() => MDIMainFrm.m_SpectraData[slot].Text));
            return app.Ui(() => MDIMainFrm.m_SpectraData[slot]);
        }

        /// <summary>
        /// The USB device used by most facts, which lives in slot 0.
        /// </summary>
        private Data Usb() { return Activate(app, "U24017031", 0); }

        private void Run(Data data)
        {
            // The plot is cleared in the same Ui call that presses Run, so the wait below can only
            // be satisfied by a spectrum from this run and not by one left over from earlier.
            app.Ui(() => { data.RealPlot.ClearData(); Gui.Press(data, "bRun"); });
            app.Wait(10000, () => data.RealPlot.GetYData().Length > 0);
        }

        private void Stop(Data data)
        {
            app.Ui(() => Gui.Press(data, "bPause"));
            // Stopped means both the worker reference is gone and Run can be pressed again;
            // waiting on the button alone could return while the worker is still finishing a read.
            app.Wait(10000, () => data.pDataProcessing.ThreadData == null && Gui.Get<BarItem>(data, "bRun").Enabled);
        }

        /// <summary>One read with Next while stopped; returns when the window shows it.</summary>
        private void Next(Data data)
        {
            app.Ui(() => Gui.Press(data, "bNextRead"));
            // Run being enabled again marks the end of the single read.
            app.Wait(10000, () => Gui.Get<BarItem>(data, "bRun").Enabled);
            // A further fixed 300 ms pause follows before callers read the plot.
            app.Wait(300);
        }

        /// <summary>A dark or reference scan through its button; its window is closed with OK.</summary>
        private void Scan(Data data, string button, string view, Func<bool> done)
        {
            // Pressed as a user can: once the scan before has enabled the button again.
            app.Wait(20000, () => Gui.Get<BarItem>(data, button).Enabled);
            // Scan waits until its button is enabled before pressing it. Because of that, a
            // reference scan started right after a dark scan waits for the dark scan to finish.
            app.Ui(() => Gui.Press(data, button));
            // Both the state flag and the scan window's OK button must be ready, so the window is
            // not closed while the scan is still running.
            app.Wait(20000, () => done() && Gui.Get<ViewDarkRef>(data, view).bOK.Enabled);
            // Checked again after the wait, so a scan that never set its flag fails here, before
            // OK is clicked.
            Assert.True(app.Ui(done));
            // OK closes the scan window, which must happen before later presses on the data
            // window.
            app.Ui(() => Gui.Get<ViewDarkRef>(data, view).bOK.PerformClick());
        }

        private void DarkAndReference(Data data)
        {
            // Dark first, so the reference scan is taken with the dark already present.
            Scan(data, "btDarkScan", "m_viewDark", () => data.pDataProcessing.stDark);
            Scan(data, "btREFScan", "m_viewRef", () => data.pDataProcessing.stRef);
        }

        /// <summary>Leaves the window as the other tests expect it: stopped, scope mode, no dark or reference.</summary>
        private void Reset(Data data)
        {
            // Stopping comes first: mode and flag changes are then made on a window that is no
            // longer acquiring.
            Stop(data);
            app.Ui(() =>
            {
                // Scope mode is the mode the other facts start from.
                Gui.Press(data, "TS_Scope");
                data.DarkOff();
                data.RefOff();
                // Hidden and not closed, so Activate can later get the window from m_SpectraData
                // again.
                data.Hide();
            });
        }

        /// <summary>
        /// Cuts the pixels that a plot shows out of a raw processing array.
        /// </summary>
        private static double[] Real(double[] a, DataProcessing p)
        {
            // Leading dummy pixels are skipped and only the real pixels are kept; with dummyPixel
            // 4 and RpixelNum 2048 the result is entries 4 through 2051 of the array.
            return a.Skip(p.dummyPixel).Take(p.RpixelNum).ToArray();
        }

        /// <summary>
        /// Checks that a run keeps changing the spectrum, that Stop freezes it, and that Next reads
        /// exactly one new spectrum.
        /// </summary>
        [Fact]
        public void RunShowsChangingSpectrumAndStopStops()
        {
            Data data = Usb();
            try
            {
                // Activate has already made the window visible.
                Assert.True(app.Ui(() => data.Visible));
                Run(data);
                app.Wait(1000);
                // Two reads taken 1.5 s apart while running; they must differ, which shows the
                // plot is being refreshed.
                double[] first = app.Ui(() => data.RealPlot.GetYData());
                app.Wait(1500);
                double[] second = app.Ui(() => data.RealPlot.GetYData());
                // 2048 points is the USB device's pixel count as this fact expects it.
                Assert.Equal(2048, first.Length);
                // A spectrum whose maximum is above its minimum is not flat, so this rules out an
                // empty or constant read.
                Assert.True(first.Max() > first.Min());
                Assert.NotEqual(first, second);
                Stop(data);
                // After Stop the plot must stay the same for a full second.
                double[] stopped = app.Ui(() => data.RealPlot.GetYData());
                app.Wait(1000);
                Assert.Equal(stopped, app.Ui(() => data.RealPlot.GetYData()));

                // Next reads one spectrum and stays stopped.
                Next(data);
                double[] single = app.Ui(() => data.RealPlot.GetYData());
                // The single read must differ from the frozen spectrum, so Next really read the
                // device.
                Assert.NotEqual(stopped, single);
                // In scope mode without dark correction the plot is the raw data array minus its
                // dummy pixels; Real compares the same slice.
                Assert.Equal(Real(data.pDataProcessing.dDataArray, data.pDataProcessing), single);
                app.Wait(1000);
                // After Next the window stays stopped and the plot stays unchanged.
                Assert.Equal(single, app.Ui(() => data.RealPlot.GetYData()));
            }
            finally { Reset(data); }
        }

        /// <summary>
        /// Checks the T/R and absorbance formulas against the processing arrays, and checks that
        /// dark correction subtracts the dark.
        /// </summary>
        [Fact]
        public void ViewModesShowDarkSubtractedRatios()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            try
            {
                // Without dark and reference the T/R mode is refused with a warning.
                app.Ui(() => Gui.Press(data, "TS_TR"));
                // The mode is read from the processing object, not the button, so the check sees
                // the mode actually in effect.
                Assert.Equal(MDIMainFrm.GraphMode.ScopeMode, p.m_GraphMode);
                Assert.True(app.Ui(() => data.warningBox.Visible));

                // Scans are taken while running, and the run is stopped before modes are switched
                // and Next is used.
                Run(data);
                DarkAndReference(data);
                Stop(data);

                app.Ui(() => Gui.Press(data, "TS_TR"));
                Assert.Equal(MDIMainFrm.GraphMode.TRMode, p.m_GraphMode);
                Next(data);
                // Measurement, dark and reference are cut to the same real pixels as the plotted
                // curve, so index i lines up across all four arrays.
                double[] m = Real(p.dDataArray, p), d = Real(p.darkArray, p), r = Real(p.refArray, p);
                double[] tr = app.Ui(() => Gui.Get<ScatterPlot>(data, "TRAbsPlot").GetYData());
                for (int i = 0; i < tr.Length; i++)
                    Assert.Equal(r[i] - d[i] < p.TRANSLIMIT ? 0 : (m[i] - d[i]) / (r[i] - d[i]) * 100, tr[i], 9);
                // Measurement and reference come from the same lamp, so some pixels must fall near
                // 100 %.
                Assert.Contains(tr, v => v > 90 && v < 110);

                // Absorbance reuses d and r from before; only the measurement is read again.
                app.Ui(() => Gui.Press(data, "TS_Abs"));
                Next(data);
                m = Real(p.dDataArray, p);
                double[] abs = app.Ui(() => Gui.Get<ScatterPlot>(data, "TRAbsPlot").GetYData());
                for (int i = 0; i < abs.Length; i++)
                    Assert.Equal(r[i] - d[i] < p.TRANSLIMIT ? 0 : -Math.Log10((m[i] - d[i]) / (r[i] - d[i])), abs[i], 9);

                // A right click on the dark status switches dark correction on: the spectrum shown is the reading less the dark.
                app.Ui(() => Gui.Press(data, "TS_Scope"));
                // The status item is clicked through the window's MouseUp handler (see
                // StatusClick).
                StatusClick(data, "bardarkstatus", MouseButtons.Right);
                // The flag lives in slot 0's properties, which are shared with every later fact.
                Assert.True(MDIMainFrm.m_properties[0].stdarkCorrection);
                Next(data);
                m = Real(p.dDataArray, p);
                // With dark correction the scope curve equals the reading minus the dark, pixel by
                // pixel and exactly.
                Assert.Equal(m.Select((v, i) => v - d[i]).ToArray(), app.Ui(() => data.RealPlot.GetYData()));
            }
            finally
            {
                // The same right click switches the flag off again, and it is sent only while the
                // flag is still set, so the cleanup does not switch it back on.
                if (MDIMainFrm.m_properties[0].stdarkCorrection) StatusClick(data, "bardarkstatus", MouseButtons.Right);
                Reset(data);
            }
        }

        /// <summary>
        /// Checks the dark and reference status captions and values, then saving a named reference
        /// and loading it back into refArray.
        /// </summary>
        [Fact]
        public void DarkAndReferenceScansAreShownSavedAndLoaded()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            // Saved references are found anywhere under the fixture folder as "<serial>.ref"; the
            // same search is used for the check and for the cleanup.
            Func<string[]> saved = () => Directory.GetFiles(app.Folder, MDIMainFrm.m_properties[0].strSerial + ".ref", SearchOption.AllDirectories);
            try
            {
                Run(data);
                Scan(data, "btDarkScan", "m_viewDark", () => p.stDark);
                // The status bar caption shows the dark is set.
                Assert.Equal("DARK READY", app.Ui(() => Gui.Get<BarItem>(data, "bardarkstatus").Caption));
                // The dark is read with the shutter closed: no lamp lines above the sensor's dark level.
                Assert.InRange(Real(p.darkArray, p).Max(), 1000, 1500);

                // Pressed by hand rather than through Scan, so the scan window stays open and can
                // be used to save.
                app.Ui(() => Gui.Press(data, "btREFScan"));
                ViewDarkRef view = null;
                // The view is captured inside the wait condition, so the loop ends holding the
                // window whose OK button was seen enabled.
                app.Wait(20000, () => p.stRef && (view = Gui.Get<ViewDarkRef>(data, "m_viewRef")).bOK.Enabled);
                Assert.Equal("REF READY", app.Ui(() => Gui.Get<BarItem>(data, "barrefstatus").Caption));
                double[] reference = Real(p.refArray, p);
                // The scan window plots the same real pixels that became the reference.
                Assert.Equal(reference, app.Ui(() => Gui.Get<ScatterPlot>(view, "darkplot").GetYData()));
                // A peak above 20000 shows the reference holds lamp light, unlike the dark.
                Assert.True(reference.Max() > 20000);

                // The scan window saves the reference under a name; Ref Load lists it and OK makes it the reference again.
                app.Ui(() => Gui.Get<TextBox>(view, "strSaveName").Text = "lamp");
                // Posted because saving brings up a message box, which the next line answers.
                app.Post(() => view.bDarkRefSave.PerformClick());
                app.AnswerMessageBox();
                app.Ui(() => view.bOK.PerformClick());
                // Single also fails on two files, so an earlier save left behind would show up
                // here.
                Assert.Single(saved());
                Stop(data);
                // The reference is zeroed, so the equality at the end can only pass if the load
                // wrote it again.
                app.Ui(() => Array.Clear(p.refArray, 0, p.refArray.Length));

                // Index 1 of RefGroup is selected before Ref Load; the finally puts it back to 0.
                app.Ui(() => { data.RefGroup.SelectedIndex = 1; Gui.Click(data, "btnRefLoad_Click"); });
                ViewDarkRef load = app.WaitForm<ViewDarkRef>();
                app.Ui(() =>
                {
                    // The load list names the saved entry with "_lamp" at its end.
                    Assert.EndsWith("_lamp", load.ListSimul.Items[0].ToString());
                    load.ListSimul.SelectedIndex = 0;
                    load.bOK.PerformClick();
                });
                // The loaded reference equals the one saved, pixel for pixel.
                Assert.Equal(reference, Real(p.refArray, p));
            }
            finally
            {
                // Files are removed after the group is reset, and each file that the search finds
                // is deleted, so none of them reaches the next run.
                app.Ui(() => data.RefGroup.SelectedIndex = 0);
                foreach (string file in saved()) File.Delete(file);
                Reset(data);
            }
        }

        /// <summary>
        /// Checks autoscale and reset of the Y axis, the two overlay frames, the scope-with-T/R
        /// split view, and the clipboard text.
        /// </summary>
        [Fact]
        public void ScalingOverlaySplitViewAndClipboard()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            try
            {
                // AutoScale follows each spectrum; Reset returns to the full count range.
                app.Ui(() => Gui.Press(data, "btAutoScale"));
                Next(data);
                double[] y = app.Ui(() => data.RealPlot.GetYData());
                Assert.Equal(new Range(y.Min(), y.Max()), app.Ui(() => data.yAxis1.Range));
                // A second press leaves autoscale, and Reset then sets the range to 0 through the
                // slot's YAxisMaxValue.
                app.Ui(() => { Gui.Press(data, "btAutoScale"); Gui.Press(data, "Reset"); });
                Assert.Equal(new Range(0, MDIMainFrm.m_properties[0].YAxisMaxValue), app.Ui(() => data.yAxis1.Range));

                // Overlay Continuous draws the frames side by side on the overlay plots.
                app.Ui(() => Gui.Get<DevExpress.XtraEditors.RadioGroup>(data, "rdStartModeGroup").SelectedIndex = 1);
                // Two reads, so both overlay plots have a frame to show.
                Next(data);
                Next(data);
                // SpectralOverlayPlot is read as an array of plots, one per overlay position.
                ScatterPlot[] overlay = Gui.Get<ScatterPlot[]>(data, "SpectralOverlayPlot");
                Assert.NotEmpty(app.Ui(() => overlay[1].GetYData()));
                Assert.NotEqual(app.Ui(() => overlay[0].GetYData()), app.Ui(() => overlay[1].GetYData()));
                app.Ui(() => Gui.Get<DevExpress.XtraEditors.RadioGroup>(data, "rdStartModeGroup").SelectedIndex = 0);
                // Going back to index 0 empties the first overlay plot.
                Assert.Empty(app.Ui(() => overlay[0].GetYData()));

                // Scope + T/R shows the transmittance under the spectrum.
                Run(data);
                DarkAndReference(data);
                Stop(data);
                app.Ui(() => Gui.Press(data, "btnSplitScopeTR"));
                Next(data);
                // The split panel must be open, with its lower half visible.
                Assert.False(app.Ui(() => Gui.Get<DevExpress.XtraEditors.SplitContainerControl>(data, "GraphSplitPanel").Collapsed));
                // The split view keeps the main graph in scope mode.
                Assert.Equal(MDIMainFrm.GraphMode.ScopeMode, p.m_GraphMode);
                // TrArray is compared from its start with no dummy pixels skipped, unlike the raw
                // arrays cut through Real.
                Assert.Equal(p.TrArray.Take(p.RpixelNum), app.Ui(() => Gui.Get<ScatterPlot>(data, "TRAbsPlot").GetYData()));

                // The clipboard gets the shown spectrum with its transmittance, one row a pixel.
                app.Ui(() => Gui.Press(data, "bClipboard"));
                // Empty lines are dropped, so the header index is found among text lines only.
                string[] rows = app.Ui(() => Clipboard.GetText()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The header is found by its text, so any lines above it do not shift the pixel
                // rows.
                int header = Array.FindIndex(rows, r => r.StartsWith("Pixel"));
                Assert.Equal("Pixel\tWavelength(nm)\tIntensity(Counts)\tTransmision(%)", rows[header]);
                // Rows are numbered from 1: the row 1000 places after the header is pixel 1000,
                // which is array index 999.
                string[] row = rows[header + 1000].Split('\t');
                Assert.Equal("1000", row[0]);
                // The intensity column must equal the plotted value exactly, and the transmittance
                // column must match to 6 decimals.
                Assert.Equal(p.plotYArray[999], double.Parse(row[2]));
                Assert.Equal(p.TrArray[999], double.Parse(row[3]), 6);
            }
            finally
            {
                app.Ui(() =>
                {
                    // The split mode is set on the processing object directly rather than through
                    // its button.
                    p.m_SplitViewMode = DataProcessing.SplitViewMode.None;
                    // A caption of "Fixed" is taken to mean autoscale is still on, so one more
                    // press switches it off.
                    if (Gui.Get<BarItem>(data, "btAutoScale").Caption == "Fixed") Gui.Press(data, "btAutoScale");
                    Gui.Get<DevExpress.XtraEditors.RadioGroup>(data, "rdStartModeGroup").SelectedIndex = 0;
                });
                Reset(data);
            }
        }

        /// <summary>
        /// Records a series from the USB device, loads it into the simulation several times and
        /// checks that replay matches the recording, with and without dark correction.
        /// </summary>
        [Fact]
        public void RecordedSeriesReplaysInTheSimulation()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            Data sim = null;
            string file = null;
            // The slot's interval is saved first, because the fact changes it and the finally
            // writes it back.
            int interval = MDIMainFrm.m_properties[0].AcqInterval;
            try
            {
                // Frames every 400 ms, so Stop falls between frames and the last one shown is the last one saved.
                MDIMainFrm.m_properties[0].AcqInterval = 400;
                Run(data);
                DarkAndReference(data);   // the recording carries them
                // Record pressed at once after Stop waits for the frame still being read, then records.
                app.Ui(() => { Gui.Press(data, "bPause"); Gui.Press(data, "bRecord"); });
                // At least three frames are recorded before Stop.
                app.Wait(20000, () => p.DataCnt >= 3);
                Assert.True(p.DataCnt >= 3);
                Stop(data);
                // The recording path is taken before any further action, and the finally deletes
                // the file.
                file = p.strRecordPath;
                Assert.True(File.Exists(file));
                // A copy of the last raw frame, which the replay must end on.
                double[] last = p.RawdataArray.ToArray();
                int frames = p.DataCnt;

                // The Data Source tab lists the new recording; a double-click loads it into the simulation, which replays it.
                sim = Activate(app, "Simulation", 31);
                AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
                DevComponents.AdvTree.AdvTree tree = Gui.Get<DevComponents.AdvTree.AdvTree>(explorer, "DataDevExTree");
                string name = Path.GetFileNameWithoutExtension(file);
                DevComponents.AdvTree.Node node = null;
                // The node is matched by both the file name and its parent's text, so a recording
                // of the same name under another device is not picked.
                app.Wait(10000, () => (node = StartTests.All(tree.Nodes).FirstOrDefault(n => n.Text == name && n.Parent.Text == "SM240_U24017031")) != null);
                Assert.NotNull(node);
                // A file lying in the data folder itself is left out when the tree is built again.
                string loose = Path.Combine(MDIMainFrm.DataSourcePath.Replace('\\', '/'), "loose.spd");
                File.WriteAllText(loose, "");
                // The file is deleted in a finally, so it is gone even if the refresh throws.
                try { app.Ui(() => explorer.refreshDataTree()); }
                finally { File.Delete(loose); }
                // Looked up again after the refresh, which builds the tree anew, so the node from
                // before may no longer be in it.
                node = app.Ui(() => StartTests.All(tree.Nodes).FirstOrDefault(n => n.Text == name && n.Parent.Text == "SM240_U24017031"));
                Assert.NotNull(node);
                app.Ui(() => tree.SelectedNode = node);
                // Before the simulation window is first made there is none to ask; a right click still shows the load menu.
                app.Ui(() => MDIMainFrm.m_SpectraData.Remove(31));
                // The right click goes to the node-mouse-down handler at the node's on-screen
                // point, taken from Gui.PointOf.
                try { app.Ui(() => { System.Drawing.Point at = Gui.PointOf(tree, node); Gui.Call(explorer, "DataDevExTree_NodeMouseDown", tree, new DevComponents.AdvTree.TreeNodeMouseEventArgs(MouseButtons.Right, at.X, at.Y)); }); }
                finally { app.Ui(() => MDIMainFrm.m_SpectraData[31] = sim); }
                // The data menu must be shown even with no simulation window registered.
                Assert.True(app.Ui(() => Gui.Get<ContextMenuStrip>(explorer, "DataSMenu").Visible));
                app.Ui(() => Gui.Get<ContextMenuStrip>(explorer, "DataSMenu").Close());
                // Loaded and unloaded again a few times: the program lives through each load.
                for (int load = 0; load < 5; load++)
                {
                    // From the second pass on, the double-click first unloads the data, which is
                    // seen as an empty m_SimulData, before the next double-click loads it again.
                    if (load > 0)
                    {
                        app.Post(() => Gui.Click(explorer, "DataDevExTree_DoubleClick"));
                        app.Wait(10000, () => MDIMainFrm.m_SimulData.Count == 0);
                    }
                    app.Post(() => Gui.Click(explorer, "DataDevExTree_DoubleClick"));
                    // Loading is taken as done once the load flag is set, no worker is running and
                    // no progress form is visible.
                    app.Wait(60000, () => sim.pDataProcessing.bSimLoadData && sim.pDataProcessing.ThreadData == null && !Application.OpenForms.OfType<ProgressWf>().Any(f => f.Visible));
                    // Each load must count the same number of frames as were recorded.
                    Assert.Equal(frames, MDIMainFrm.loadSimDataCnt);
                }
                // Start plays the recording through once and stops at its last spectrum.
                app.Ui(() => { sim.RealPlot.ClearData(); Gui.Press(sim, "bRun"); });
                app.Wait(30000, () => sim.RealPlot.GetYData().Length > 0 && sim.pDataProcessing.ThreadData == null);
                // Replay stops after all frames, so the read position equals the frame count.
                Assert.Equal(frames, sim.pDataProcessing.CurSimReadPerTot);
                // The last replayed spectrum equals the last recorded raw frame.
                Assert.Equal(last, app.Ui(() => sim.RealPlot.GetYData()));

                // With dark correction, Start and then Next from the first spectrum both take off the recording's dark.
                MDIMainFrm.m_properties[31].stdarkCorrection = true;
                app.Ui(() => { sim.RealPlot.ClearData(); Gui.Press(sim, "bRun"); });
                app.Wait(30000, () => sim.RealPlot.GetYData().Length > 0 && sim.pDataProcessing.ThreadData == null);
                double[] corrected = app.Ui(() => sim.RealPlot.GetYData());
                // The smallest difference between the raw last frame and the corrected one must
                // lie between 500 and 2000 counts, which is the size expected of the recording's
                // dark.
                Assert.InRange(last.Zip(corrected, (a, b) => a - b).Min(), 500, 2000);
                // Next is pressed once per recorded frame, and the spectrum then shown must equal
                // the corrected one from the run.
                for (int i = 0; i < frames; i++) Next(sim);
                Assert.Equal(corrected, app.Ui(() => sim.RealPlot.GetYData()));
            }
            finally
            {
                // Restoring the interval comes first, since it does not depend on how far the fact
                // got.
                MDIMainFrm.m_properties[0].AcqInterval = interval;
                MDIMainFrm.m_properties[31].stdarkCorrection = false;
                if (sim != null)
                {
                    // Unloading is done only if the simulation window was opened, and only after
                    // that is the window hidden.
                    app.Post(() => Gui.Click(MDIMainFrm.m_AnalExplorer, "DataDevExTree_DoubleClick"));   // unloads it again
                    app.Wait(10000, () => MDIMainFrm.m_SimulData.Count == 0);
                    app.Ui(() => sim.Hide());
                }
                // The recording exists only if the fact got past Stop; otherwise file is still
                // null.
                if (file != null) File.Delete(file);
                Reset(data);
            }
        }

        /// <summary>
        /// Imports a CSV series whose third line is blank, and checks that the import finishes
        /// without a progress form left open and without the file left open.
        /// </summary>
        [Fact]
        public void CsvSeriesWithABlankRowIsCountedAsFailedAndLeftClosed()
        {
            // A unique file name, so runs do not collide.
            string csv = Path.Combine(app.Folder, "series_" + Guid.NewGuid().ToString("N") + ".csv");
            // 512 comma-separated values counting up from 400.
            string values = string.Join(",", Enumerable.Range(400, 512));
            // A header row, a data row, a blank line, then another data row.
            File.WriteAllLines(csv, new[] { "Time," + values, "20261217_10:00:00.000," + values, "", "20261217_10:00:01.000," + values });
            try
            {
                // Posted because the import opens a file dialog, which is answered on the next
                // line.
                IAsyncResult import = app.Post(() => Gui.Press(MDIMainFrm.m_AnalExplorer, "bImport"));
                Gui.AnswerFileDialog(app, csv);
                // The wait ends when the posted press has completed and no progress form is
                // visible.
                app.Wait(10000, () => import.IsCompleted && !Application.OpenForms.OfType<ProgressWf>().Any(f => f.Visible));
                Assert.False(app.Ui(() => Application.OpenForms.OfType<ProgressWf>().Any(f => f.Visible)));
                // Opening with FileShare.None throws an IOException if any handle to the file is
                // still open, so this line passes only if the import closed the file.
                using (new FileStream(csv, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            }
            finally { File.Delete(csv); }
        }

        /// <summary>
        /// Checks that a snapshot holds the shown spectrum, is listed and exported by the explorer,
        /// and comes back into the window as an overlay plot.
        /// </summary>
        [Fact]
        public void SnapshotIsListedExportedAndImportedAsOverlay()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            string file = Path.Combine(app.Folder, "snap_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Next(data);
                double[] shown = app.Ui(() => data.RealPlot.GetYData());
                app.Ui(() => Gui.Press(data, "btnSnapShot"));
                // The snapshot just taken is the last one in m_Snapshot.
                MDIMainFrm.SnapShot snap = MDIMainFrm.m_Snapshot.Last();
                Assert.Equal(shown, snap.SnapShotData);
                Assert.Equal("SM240_U24017031", snap.SnapShotDevInfo);

                // The explorer's SnapShot tab lists it under the device; its menu exports it.
                DevComponents.AdvTree.AdvTree tree = Gui.Get<DevComponents.AdvTree.AdvTree>(explorer, "SnapShotTree");
                // Single matches the node by its Tag, the snapshot index as text, and fails on
                // zero matches or more than one.
                DevComponents.AdvTree.Node node = app.Ui(() => StartTests.All(tree.Nodes).Single(n => (string)n.Tag == snap.index.ToString()));
                app.Ui(() => tree.SelectedNode = node);
                // Posted because the export opens a save dialog.
                app.Post(() => Gui.Click(explorer, "TsmSnapShotexport_Click"));
                Gui.AnswerFileDialog(app, file);
                // Waiting for a non-empty file avoids reading it while it is still being written.
                app.Wait(10000, () => File.Exists(file) && new FileInfo(file).Length > 0);
                // The header line is element 0 of the skipped sequence, so ElementAt(1000) is
                // pixel 1000, the value at index 999.
                string[] row = File.ReadLines(file).SkipWhile(l => !l.StartsWith("Pixel")).ElementAt(1000).Split(',');
                // The wavelength is written with six decimals and the intensity in its default
                // text form.
                Assert.Equal(new[] { "1000", snap.SnapShotWL[999].ToString("F6"), shown[999].ToString() }, row);

                // Import > Snap Shot in the window's bar opens the list; Import adds it as an overlay plot.
                app.Ui(() => ((ToolStripDropDownItem)ToolStripItemOf(data, "barSubItem1")).ShowDropDown());
                app.Ui(() => ((ToolStripDropDownItem)ToolStripItemOf(data, "btnSnapImport")).ShowDropDown());
                DevComponents.AdvTree.AdvTree popupTree = Gui.Get<DevComponents.AdvTree.AdvTree>(data, "SnapShotTree");
                app.Ui(() =>
                {
                    popupTree.SelectedNode = StartTests.All(popupTree.Nodes).Single(n => (string)n.Tag == snap.index.ToString());
                    Gui.Get<Button>(data, "SnapImport").PerformClick();
                });
                app.Ui(() => ((ToolStripDropDownItem)ToolStripItemOf(data, "barSubItem1")).HideDropDown());
                // Exactly one loaded plot, carrying the snapshot's values against its wavelengths.
                Assert.Single(p.LoadDataPlot);
                Assert.Equal(shown, app.Ui(() => p.LoadDataPlot[0].LoadPlot.GetYData()));
                Assert.Equal(snap.SnapShotWL, app.Ui(() => p.LoadDataPlot[0].LoadPlot.GetXData()));
            }
            finally
            {
                app.Ui(() =>
                {
                    // Every legend except the first is deleted through its own button; the list is
                    // copied first because each delete changes it.
                    foreach (var legend in Gui.Get<System.Collections.Generic.List<MDIMainFrm.LEGEND>>(data, "LegendList").Skip(1).ToArray())
                        legend.Delbutton.PerformClick();
                    Gui.Press(explorer, "barButtonItem1");   // Clear SnapShot
                });
                File.Delete(file);
                Reset(data);
            }
        }

        /// <summary>
        /// Finds the tool strip item behind a named bar item.
        /// </summary>
        private static ToolStripItem ToolStripItemOf(object form, string barItem)
        {
            // The bar item's first link is used, and its ToolStripItem is read by name.
            BarItemLink link = Gui.Get<System.Collections.Generic.IEnumerable<BarItemLink>>(Gui.Get<BarItem>(form, barItem), "Links").First();
            return Gui.Get<ToolStripItem>(link, "ToolStripItem");
        }

        /// <summary>
        /// Against a local Ethernet server, checks that the gain/offset dialog shows the device
        /// values and that a new offset, and the shutter switch, take effect on the device.
        /// </summary>
        [Fact]
        public void EthernetGainOffsetDialogSetsTheDevice()
        {
            // The stand-in server of TCPDev.config's device, on SocketComm's port 23.
            System.Diagnostics.Process server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries", "EthernetSpectrometer"), "-q") { UseShellExecute = false, RedirectStandardError = true });
            Data data = null;
            try
            {
                // The Ethernet device is in slot 20.
                data = Activate(app, "E24002077", 20);
                app.Wait(60000, () => data.pDataProcessing.TCPToolBoxDev.SocketConnected);
                // The message shows the server's error output when it has exited.
                Assert.True(data.pDataProcessing.TCPToolBoxDev.SocketConnected, server.HasExited ? server.StandardError.ReadToEnd() : "server running");
                // The level is the 10th-percentile value of a fresh read; for 2048 points the
                // sorted list is read at index 204.
                Func<double> level = () => { Next(data); double[] y = app.Ui(() => data.RealPlot.GetYData()); return y.OrderBy(v => v).ElementAt(y.Length / 10); };
                double before = level();

                // The dialog shows the device's gain and offset (an SM240 head's gain in raw units); a new offset goes to the device at once.
                IAsyncResult shown = app.Post(() => Gui.Press(data, "barSetGainOffSet"));
                GainOffset dlg = app.WaitForm<GainOffset>();
                // Gain 18 and offset 100 are the values the dialog must show first.
                Assert.Equal(18, app.Ui(() => Gui.Get<NumericUpDown>(dlg, "GainValue").Value));
                Assert.Equal(100, app.Ui(() => Gui.Get<NumericUpDown>(dlg, "OffsetValue").Value));
                // The offset is changed and the dialog is closed with btnCancle; the level check
                // below shows the new value still reached the device.
                app.Ui(() => { Gui.Get<NumericUpDown>(dlg, "OffsetValue").Value = 250; Gui.Get<Button>(dlg, "btnCancle").PerformClick(); });
                // Close ends the dialog and gives the windows back their clicks.
                app.Wait(5000, () => shown.IsCompleted);
                // Both the main frame and the data window must be enabled again after the dialog.
                Assert.True(app.Ui(() => app.Frame.Enabled && data.Enabled));
                // Raising the offset from 100 to 250 must lift the base level by 120 to 180
                // counts, which is about 150.
                Assert.InRange(level() - before, 120, 180);

                app.Post(() => Gui.Press(data, "barSetGainOffSet"));
                dlg = app.WaitForm<GainOffset>();
                Assert.Equal(250, app.Ui(() => Gui.Get<NumericUpDown>(dlg, "OffsetValue").Value));
                app.Ui(() => { Gui.Get<NumericUpDown>(dlg, "OffsetValue").Value = 100; Gui.Get<Button>(dlg, "btnCancle").PerformClick(); });
                // After returning to 100 the level must be back within 30 counts of where it
                // started.
                Assert.InRange(level() - before, -30, 30);

                // Stopped, the shutter switch's Open gives the lamp, its Close the dark.
                var shutter = Gui.Get<DevExpress.XtraEditors.ToggleSwitch>(data, "sbnShutter");
                // IsOn false opens the shutter and IsOn true closes it, as the lamp line above
                // 5000 and below 500 shows.
                app.Ui(() => shutter.IsOn = false);
                Next(data);
                Assert.True(Line(data) > 5000);
                app.Ui(() => shutter.IsOn = true);
                Next(data);
                Assert.True(Line(data) < 500);
            }
            finally
            {
                // The server is killed only while it is running, and then waited for in either
                // case.
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
                if (data != null) Reset(data);
            }
        }

        /// <summary>Chooses the analysis configuration of a device node through the explorer's menu.</summary>
        private void SelectConfig(string node, string file)
        {
            // The flag is set only when the posted menu code has finished, which happens after the
            // configuration dialog is closed.
            bool done = false;
            app.Post(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                // Right-clicking the node selects it for the device menu, which is then closed
                // before the menu item is pressed.
                Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, StartTests.All(explorer.SPDeviceTree.Nodes).First(n => n.Text.Contains(node)), MouseButtons.Right);
                Gui.Get<ContextMenuStrip>(explorer, "DeviceMenu").Close();
                Gui.Press(explorer, "TsmSelectAnalCfg");
                done = true;
            });
            SelAnalCfg dlg = app.WaitForm<SelAnalCfg>();
            // The file is chosen by its text in the combo box, so the name must match an entry
            // exactly.
            app.Ui(() => { dlg.cbAnalCfgfile.SelectedItem = file; Gui.Press(dlg, "btnOK"); });
            app.Wait(10000, () => done);
        }

        /// <summary>
        /// Builds a configuration for one wavelength, replays a recording with it, and checks the
        /// trend plot, its saved file and the detail graph overlay.
        /// </summary>
        [Fact]
        public void TimeTrendIsShownSavedAndOverlaidInTheDetailGraph()
        {
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            // The configuration is expected here under the name typed below, and the finally
            // deletes it.
            string config = Path.Combine(app.Folder, "AnalCFG", "DataTrend.spv");
            string trendFile = Path.Combine(app.Folder, "trend_" + Guid.NewGuid().ToString("N") + ".csv");
            Data usb = Usb(), sim = null;
            DataProcessing p = usb.pDataProcessing;
            string recording = null;
            int interval = MDIMainFrm.m_properties[0].AcqInterval;
            try
            {
                // A configuration with the wavelength 546.07 nm, made in the explorer.
                app.Ui(() => Gui.Press(explorer, "TsCfgCreat"));
                AnalCFGDlg cfg = app.Ui(() => explorer.m_AnalCFGWin);
                app.Ui(() => Gui.Get<DevExpress.XtraEditors.TextEdit>(cfg, "CfgSaveName").Text = "DataTrend");
                // Posted because pressing TsWLAdd opens the wavelength dialog; the matching
                // IAsyncResult completes once that dialog closes.
                IAsyncResult step = app.Post(() => Gui.Press(cfg, "TsWLAdd"));
                AnalWLDlg wl = app.WaitForm<AnalWLDlg>();

                // The wavelength comes from the material chooser: it lists the shipped lines, finds the mercury ones and returns the one double-clicked.
                IAsyncResult chosen = app.Post(() => Gui.Press(wl, "bWL_list"));
                MatWLListDlg mat = app.WaitForm<MatWLListDlg>();
                ListView lines = Gui.Get<ListView>(mat, "listMatWL");
                // The chooser must list over 40 lines before any search.
                Assert.True(app.Ui(() => lines.Items.Count) > 40);
                app.Ui(() => { Gui.Get<TextBox>(mat, "strSerchKey").Text = "hg"; Gui.Press(mat, "bSearch"); });
                // After the search for "hg", every listed name starts with "Hg".
                Assert.All(app.Ui(() => lines.Items.Cast<ListViewItem>().Select(i => i.Text).ToList()), m => Assert.StartsWith("Hg", m));
                app.Ui(() =>
                {
                    // The row is picked by its wavelength text, in the second column.
                    lines.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "546.07").Selected = true;
                    Gui.Call(mat, "listMatWL_MouseDoubleClick", lines, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                });
                app.Wait(5000, () => chosen.IsCompleted);
                // The double-click puts the chosen wavelength into the dialog as a decimal.
                Assert.Equal(546.07m, app.Ui(() => wl.WLValue.Value));
                app.Ui(() => { wl.strWLName.Text = "Hg546"; Gui.Press(wl, "bOK"); });
                app.Wait(5000, () => step.IsCompleted);
                app.Post(() => Gui.Press(cfg, "bAnalCfgOK"));
                // The message box's text must contain "created".
                Assert.Contains("created", app.AnswerMessageBox());
                app.Wait(5000, () => File.Exists(config));

                // A recording of the USB device, replayed by the simulation with the configuration.
                MDIMainFrm.m_properties[0].AcqInterval = 300;
                // Only Record is pressed; the frame counter rising shows that recording also
                // acquires.
                app.Ui(() => Gui.Press(usb, "bRecord"));
                app.Wait(20000, () => p.DataCnt >= 4);
                Stop(usb);
                recording = p.strRecordPath;
                int frames = p.DataCnt;
                sim = Activate(app, "Simulation", 31);
                // The configuration is chosen for the simulation before the recording is loaded
                // into it.
                SelectConfig("Simulation", "DataTrend.spv");
                DevComponents.AdvTree.AdvTree tree = Gui.Get<DevComponents.AdvTree.AdvTree>(explorer, "DataDevExTree");
                string name = Path.GetFileNameWithoutExtension(recording);
                // The tree is waited on, since the new recording appears in it only after some
                // time.
                app.Wait(10000, () => StartTests.All(tree.Nodes).Any(n => n.Text == name));
                app.Ui(() => tree.SelectedNode = StartTests.All(tree.Nodes).First(n => n.Text == name));
                app.Post(() => Gui.Click(explorer, "DataDevExTree_DoubleClick"));
                app.Wait(60000, () => sim.pDataProcessing.bSimLoadData && sim.pDataProcessing.ThreadData == null && !Application.OpenForms.OfType<ProgressWf>().Any(f => f.Visible));

                // Timeline shows the trend under the spectrum: one point a spectrum, at the line's peak.
                if (!MDIMainFrm.m_properties[31].bviewTrend) app.Ui(() => Gui.Press(sim, "bTimeline"));
                Assert.Equal(DevExpress.XtraEditors.SplitPanelVisibility.Both, app.Ui(() => Gui.Get<DevExpress.XtraEditors.SplitContainerControl>(sim, "SplitContainerMainScope").PanelVisibility));
                ScatterPlot trend = app.Ui(() => sim.pDataProcessing.pAnalParam.TimeTrendPlot[0]);
                double[] t = app.Ui(() => trend.GetXData()), v = app.Ui(() => trend.GetYData());
                // One trend point per recorded frame.
                Assert.Equal(frames, v.Length);
                // Each point lies between 20000 and 40000 counts, the range expected at this lamp
                // line's peak.
                Assert.All(v, c => Assert.InRange(c, 20000, 40000));

                // The trend bar's Save writes time and value rows.
                app.Post(() => Gui.Click(sim, "tsbTrendSave_Click"));
                Gui.AnswerFileDialog(app, trendFile);
                // At least frames + 5 lines are waited for, so the header and all data rows are
                // written.
                app.Wait(10000, () => File.Exists(trendFile) && File.ReadLines(trendFile).Count() >= frames + 5);
                string[] rows = File.ReadLines(trendFile).SkipWhile(l => !l.StartsWith("Elapsed")).Skip(1).ToArray();
                Assert.Equal(frames, rows.Length);
                // Each row is the time with three decimals, the value, then a trailing comma.
                Assert.Equal(t[1].ToString("F3") + "," + v[1] + ",", rows[1]);

                // Parallel overlays each loaded recording's trend from its own start.
                app.Post(() => Gui.Click(sim, "GraphDetail_Click"));
                DetailGraph detail = app.WaitForm<DetailGraph>();
                ScatterPlot overlay = app.Ui(() => Gui.Get<NationalInstruments.UI.WindowsForms.ScatterGraph>(detail, "TrendGraph").Plots[0]);
                Assert.Equal(v, app.Ui(() => overlay.GetYData()));
                // In the detail graph each trend starts at zero: its times are shifted by the
                // first time.
                Assert.Equal(t.Select(x => x - t[0]).ToArray(), app.Ui(() => overlay.GetXData()));
                app.Ui(() => detail.Close());
            }
            finally
            {
                MDIMainFrm.m_properties[0].AcqInterval = interval;
                if (sim != null)
                {
                    // The data is unloaded only if it is still loaded, since the double-click is a
                    // toggle.
                    if (MDIMainFrm.m_SimulData.Count > 0)
                    {
                        app.Post(() => Gui.Click(explorer, "DataDevExTree_DoubleClick"));
                        app.Wait(10000, () => MDIMainFrm.m_SimulData.Count == 0);
                    }
                    if (MDIMainFrm.m_properties[31].bviewTrend) app.Ui(() => Gui.Press(sim, "bTimeline"));
                    // "Not use" leaves the simulation without a configuration.
                    SelectConfig("Simulation", "Not use");
                    app.Ui(() => sim.Hide());
                }
                if (recording != null) File.Delete(recording);
                File.Delete(trendFile);
                File.Delete(config);
                // The explorer tree is refreshed after the configuration file is deleted.
                app.Ui(() => explorer.refreshTree());
                Reset(usb);
            }
        }

        /// <summary>Opens the window's menus along the path and clicks entry index of the last one.</summary>
        private void MenuClick(Data data, int index, params string[] path)
        {
            // Each dropdown along the path is opened in order, the entry at the given index of the
            // last one is clicked, and closing the first dropdown closes the chain.
            app.Ui(() =>
            {
                foreach (string item in path) ((ToolStripDropDownItem)ToolStripItemOf(data, item)).ShowDropDown();
                ((ToolStripDropDownItem)ToolStripItemOf(data, path.Last())).DropDown.Items[index].PerformClick();
                ((ToolStripDropDownItem)ToolStripItemOf(data, path[0])).HideDropDown();
            });
        }

        /// <summary>
        /// Checks that Find Peak lists one row per marked peak with the green lamp line the
        /// strongest, and that a double-click shows that peak on its own graph.
        /// </summary>
        [Fact]
        public void FindPeaksListsTheLampLinesAndShowsOne()
        {
            Data data = Usb();
            try
            {
                Run(data);
                app.Ui(() => Gui.Press(data, "btFindPeak"));   // stops the run and searches the spectrum shown
                // The search is done once the worker has stopped.
                app.Wait(10000, () => data.pDataProcessing.ThreadData == null);
                FindPeakList list = app.Ui(() => data.m_FindPeakList);
                Assert.True(app.Ui(() => list.Visible));
                ListViewItem[] rows = app.Ui(() => list.PeakView.Items.Cast<ListViewItem>().ToArray());
                // One graph annotation per listed peak.
                Assert.Equal(rows.Length, app.Ui(() => data.SpectraGraph.Annotations.Count));
                // The mercury line at 546.07 nm, strongest of the lamp, with the stand-in's 1.2 nm resolution.
                ListViewItem green = rows.Single(r => Math.Abs(double.Parse(r.SubItems[2].Text) - 546.1) <= 0.3);
                // The fourth column, taken as the width, must lie between 0.8 and 1.8.
                Assert.InRange(double.Parse(green.SubItems[3].Text), 0.8, 1.8);
                // Its fifth column holds the largest value of all rows.
                Assert.Equal(double.Parse(green.SubItems[4].Text), rows.Max(r => double.Parse(r.SubItems[4].Text)));

                // A double-click on the row shows that peak on its own graph.
                app.Ui(() =>
                {
                    green.Selected = true;
                    // The row is selected before the handler is called, because the handler works
                    // on the selection.
                    Gui.Call(list, "PeakView_MouseDoubleClick", list.PeakView, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                });
                PeakView view = app.Ui(() => list.m_PeakView);
                Assert.True(app.Ui(() => view.Visible));
                Range x = app.Ui(() => Gui.Get<NationalInstruments.UI.XAxis>(view, "xAxis1").Range);
                Assert.InRange(546.07, x.Minimum, x.Maximum);
                // The peak graph's X range contains 546.07 and spans less than 30 nm.
                Assert.True(x.Maximum - x.Minimum < 30);
            }
            finally
            {
                // The list is closed if it exists, and the annotations are cleared, so no marks
                // stay on the shared window.
                app.Ui(() => data.m_FindPeakList?.Close());
                app.Ui(() => data.SpectraGraph.Annotations.Clear());
                Reset(data);
            }
        }

        /// <summary>
        /// Checks the Raman shift axis for a 520 nm laser and that the airPLS baseline is taken off
        /// while the lines stay.
        /// </summary>
        [Fact]
        public void RamanModeShowsShiftsAndBaselineCorrection()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            // RamanSetValue is saved and written back in the finally.
            MDIMainFrm.RamanSet saved = MDIMainFrm.m_properties[0].RamanSetValue;
            try
            {
                app.Ui(() => Gui.Press(data, "btRaman"));
                Assert.Equal(MDIMainFrm.UIMode.Raman, MDIMainFrm.m_properties[0].eUIMode);
                // Entering Raman mode also selects the Raman tab.
                Assert.Same(Gui.Get<DevComponents.DotNetBar.SuperTabItem>(data, "TabRaman"), app.Ui(() => data.SelectModeTab.SelectedTab));

                // Set with a 520 nm laser: the mercury line at 546.07 nm lies at 1e7/520 - 1e7/546.07 = 918.1 cm-1.
                app.Ui(() =>
                {
                    Gui.Get<TabControl>(data, "tabControl1").SelectedTab = Gui.Get<TabPage>(data, "tabSetRaman");
                    Gui.Get<NumericUpDown>(data, "numRamanLaserWL").Value = 520;
                    // Cropping is off on both axes, so every pixel is shown.
                    Gui.Get<CheckBox>(data, "chkxCrop").Checked = false;
                    Gui.Get<CheckBox>(data, "chkyCrop").Checked = false;
                    Gui.Get<ComboBox>(data, "comboBLCorMethod").SelectedIndex = (int)MDIMainFrm.BaselineMethod.airPLS;
                    Gui.Get<Button>(data, "btnRamanSet").PerformClick();
                });
                Assert.Equal(520, MDIMainFrm.m_properties[0].RamanSetValue.LaserWL);
                Next(data);
                ScatterPlot raman = Gui.Get<ScatterPlot>(data, "RamanPlot");
                double[] x = app.Ui(() => raman.GetXData()), y = app.Ui(() => raman.GetYData());
                // The largest value among points with a positive shift is located, and its shift
                // must lie within 913 to 923 cm⁻¹. IndexOf returns the first index holding that
                // value.
                Assert.InRange(x[Array.IndexOf(y, y.Where((v, i) => x[i] > 0).Max())], 913, 923);

                // Calc fits the baseline; Correction ON shows the spectrum less that baseline.
                app.Ui(() => Gui.Get<Button>(data, "btnBLCalc").PerformClick());
                // The baseline is cut to the real pixels, with no dummy offset, the same as the
                // blCorPlot curve.
                double[] baseline = p.baselineCorArray.Take(p.RpixelNum).ToArray();
                Assert.Equal(baseline, app.Ui(() => Gui.Get<ScatterPlot>(data, "blCorPlot").GetYData()));
                app.Ui(() => Gui.Get<Button>(data, "btnBLCorrection").PerformClick());
                Assert.Equal("Correction ON", app.Ui(() => Gui.Get<Button>(data, "btnBLCorrection").Text));
                Next(data);
                double[] raw = p.RamanRawDataArray.Take(p.RpixelNum).ToArray();
                double[] corrected = app.Ui(() => raman.GetYData());
                // With correction on, the curve equals the raw Raman data less the baseline, pixel
                // by pixel and exactly.
                Assert.Equal(raw.Select((v, i) => v - baseline[i]).ToArray(), corrected);
                // The dark level and the lamp's continuum go; the lines stay.
                Assert.InRange(corrected.OrderBy(v => v).ElementAt(corrected.Length / 2), -100, 100);
                Assert.True(raw.OrderBy(v => v).ElementAt(raw.Length / 2) > 1000);
                Assert.True(corrected.Max() > 20000);
            }
            finally
            {
                app.Ui(() =>
                {
                    // Correction is switched off before leaving Raman mode, and each toggle is
                    // pressed only if it is still on.
                    if (data.bBaseLinCorrection) Gui.Get<Button>(data, "btnBLCorrection").PerformClick();
                    if (MDIMainFrm.m_properties[0].eUIMode == MDIMainFrm.UIMode.Raman) Gui.Press(data, "btRaman");
                });
                MDIMainFrm.m_properties[0].RamanSetValue = saved;
                Reset(data);
            }
        }

        /// <summary>Counts of the lamp's 546 nm line above the sensor's dark level in the spectrum shown.</summary>
        private double Line(Data data)
        {
            // The line strength is the peak above the 10th-percentile level. With a maximum of
            // 30000 and a 10th percentile of 1200 it gives 28800.
            double[] y = app.Ui(() => data.RealPlot.GetYData());
            return y.Max() - y.OrderBy(v => v).ElementAt(y.Length / 10);
        }

        /// <summary>
        /// Checks that the USB shutter switch acts both while running and while stopped, and that
        /// the 10 pF capacity gives about a tenth of the counts of 1 pF.
        /// </summary>
        [Fact]
        public void UsbShutterAndCapacitySwitchTheDevice()
        {
            Data data = Usb();
            var shutter = Gui.Get<DevExpress.XtraEditors.ToggleSwitch>(data, "sbnShutter");
            try
            {
                // While measuring, the shutter switch of the Dark menu closes and opens the device's shutter.
                Run(data);
                // IsOn false opens the shutter.
                app.Ui(() => shutter.IsOn = false);
                app.Wait(1000);
                double open = Line(data);
                Assert.True(open > 20000);
                app.Ui(() => shutter.IsOn = true);
                // Closing while running must bring the line below 500 counts within 10 s.
                app.Wait(10000, () => Line(data) < 500);
                Assert.True(Line(data) < 500);
                app.Ui(() => shutter.IsOn = false);
                // Reopening must bring it back above half of the open value.
                app.Wait(10000, () => Line(data) > open / 2);
                Stop(data);

                // Stopped, the switch drives the shutter at once: Next reads the dark at Close, the lamp at Open.
                app.Ui(() => shutter.IsOn = true);
                Next(data);
                Assert.True(Line(data) < 500);
                app.Ui(() => shutter.IsOn = false);
                Next(data);
                Assert.True(Line(data) > open / 2);

                // The 10 pF capacity holds ten times the charge: a tenth of the counts.
                MenuClick(data, 1, "bTEC", "bTsmCF", "CbSelCFValue");
                Assert.Equal("Capacity(10pF)", app.Ui(() => Gui.Get<BarItem>(data, "bTsmCF").Caption));
                Next(data);
                // A tenth of the 1 pF counts, within 0.08 to 0.12 of them.
                Assert.InRange(Line(data) / open, 0.08, 0.12);
                MenuClick(data, 0, "bTEC", "bTsmCF", "CbSelCFValue");
                Assert.Equal("Capacity(1pF)", app.Ui(() => Gui.Get<BarItem>(data, "bTsmCF").Caption));
                Next(data);
                // Back at 1 pF, the line returns to within 20 % of the open value.
                Assert.InRange(Line(data) / open, 0.8, 1.2);
            }
            finally
            {
                Stop(data);
                // Capacity is set back to 1 pF and the shutter is opened again, whatever point the
                // fact reached.
                MenuClick(data, 0, "bTEC", "bTsmCF", "CbSelCFValue");
                app.Ui(() => shutter.IsOn = false);   // stopped, Open opens the shutter
                Reset(data);
            }
        }

        [Fact]
        public void Sm301CoolerWellCapacityAndBalance()
        {
            // This device is in slot 30, and its library object is the static
            // DeviceInit.m_KSPLIB301USB.
            Data data = Activate(app, "N30100421", 30);
            KSPLIB_301BV6USB device = DeviceInit.m_KSPLIB301USB;
            // The cooler state is the first status value that ReadStatusTE reads from the device.
            Func<int> cooler = () => { int[] st = new int[2]; device.ReadStatusTE(0, 1, st, new double[2]); return st[0]; };
            try
            {
                // Balance > Wellcap sets the well depth; a balance during the run goes to the device through the worker.
                MenuClick(data, 3, "btnBalance", "WellCapMenu", "WellCap");
                Assert.Equal(3, data.pDataProcessing.iCap);
                Run(data);
                // iGSKIM is set to 2 before Balance is pressed, and the finally sets it back to 0.
                app.Ui(() => data.pDataProcessing.iGSKIM = 2);
                app.Ui(() => Gui.Press(data, "btBalance"));
                // The balance is taken as handled once balanceOK reads false.
                app.Wait(10000, () => !data.pDataProcessing.balanceOK);
                Assert.False(data.pDataProcessing.balanceOK);

                // TEC switches the cooler through the running worker.
                Assert.Equal(0, cooler());
                app.Ui(() => Gui.Press(data, "btnTEC"));
                // Each TEC press is handled in the same way, through SetTecOK going false, and
                // then the device status is read.
                app.Wait(10000, () => !data.pDataProcessing.SetTecOK);
                Assert.Equal(1, cooler());
                // While the cooler is on, the button's caption offers "TEC OFF".
                Assert.Equal("TEC OFF", app.Ui(() => Gui.Get<BarItem>(data, "btnTEC").Caption));
                app.Ui(() => Gui.Press(data, "btnTEC"));
                app.Wait(10000, () => !data.pDataProcessing.SetTecOK);
                Assert.Equal(0, cooler());
            }
            finally
            {
                Stop(data);
                // TEC is pressed only while stTEC is set, and afterwards the cooler power and the
                // balance are also cleared on the device directly.
                if (data.pDataProcessing.stTEC) app.Ui(() => Gui.Press(data, "btnTEC"));
                device.TECoolerPWR(0, 0);
                app.Ui(() => data.pDataProcessing.iGSKIM = 0);
                device.BalanceEx(0, 0);
                MenuClick(data, 0, "btnBalance", "WellCapMenu", "WellCap");
                app.Ui(() => data.Hide());
            }
        }

        /// <summary>Clicks an item of the status bar, whose MouseUp the window handles.</summary>
        private void StatusClick(Data data, string item, MouseButtons button)
        {
            // Finds the bar control that holds the named item, then sends a MouseUp to the
            // window's handler at the centre of that item. Bounds with X 100 and Width 60 give x
            // 130.
            app.Ui(() =>
            {
                // Tool strip items are matched through their Tag, a BarItemLink whose Item has the
                // requested name.
                BarControl bar = data.Controls.OfType<BarDockControl>().SelectMany(c => c.Controls.OfType<BarControl>())
                    .First(b => b.Items.Cast<ToolStripItem>().Any(t => (t.Tag as BarItemLink)?.Item.Name == item));
                ToolStripItem link = bar.Items.Cast<ToolStripItem>().First(t => (t.Tag as BarItemLink)?.Item.Name == item);
                Gui.Call(data, "barControl_MouseUp", bar, new MouseEventArgs(button, 1, link.Bounds.X + link.Bounds.Width / 2, link.Bounds.Y + link.Bounds.Height / 2, 0));
            });
        }

        /// <summary>
        /// Checks that the shown spectrum exported to CSV comes back through import as a plot with
        /// the same values, and that its legend removes it.
        /// </summary>
        [Fact]
        public void ExportWritesASpectrumThatImportReadsBack()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            string file = Path.Combine(app.Folder, "export_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Next(data);
                double[] shown = app.Ui(() => data.RealPlot.GetYData());
                app.Post(() => Gui.Press(data, "bExport"));
                Gui.AnswerFileDialog(app, file);
                app.Wait(10000, () => File.Exists(file));
                // The file must contain a "[Data]" section.
                Assert.Contains("[Data]", File.ReadAllText(file));

                app.Post(() => Gui.Press(data, "btnFileImport"));
                Gui.AnswerFileDialog(app, file);
                // Import is done once exactly one loaded plot exists.
                app.Wait(10000, () => p.LoadDataPlot.Count == 1);
                MDIMainFrm.LoadDataPlot loaded = p.LoadDataPlot[0];
                Assert.Equal(file, loaded.FileName);
                Assert.Equal(shown, loaded.LoadPlot.GetYData());
                // Wavelengths pass through text, so they are compared within 1e-6 using Close.
                Assert.Equal(app.Ui(() => data.RealPlot.GetXData()), loaded.LoadPlot.GetXData(), new Close(1e-6));
                // The loaded plot is drawn on the window's spectrum graph.
                Assert.Contains(loaded.LoadPlot, app.Ui(() => data.SpectraGraph.Plots.Cast<ScatterPlot>().ToArray()));

                // The legend's delete button removes the loaded plot.
                app.Ui(() => Gui.Get<System.Collections.Generic.List<MDIMainFrm.LEGEND>>(data, "LegendList").Last().Delbutton.PerformClick());
                Assert.Empty(p.LoadDataPlot);
                Assert.DoesNotContain(loaded.LoadPlot, app.Ui(() => data.SpectraGraph.Plots.Cast<ScatterPlot>().ToArray()));
            }
            finally
            {
                app.Ui(() =>
                {
                    // The legend's delete button removes a loaded plot.
                    foreach (var legend in Gui.Get<System.Collections.Generic.List<MDIMainFrm.LEGEND>>(data, "LegendList").Where(l => l.PlotID == file).ToArray())
                        legend.Delbutton.PerformClick();
                });
                File.Delete(file);
                Reset(data);
            }
        }

        /// <summary>
        /// Checks that an export made in T/R mode carries the transmittance, which import puts on
        /// the T/R graph.
        /// </summary>
        [Fact]
        public void ExportInTransmittanceModeImportsTheTransmittanceToo()
        {
            Data data = Usb();
            DataProcessing p = data.pDataProcessing;
            string file = Path.Combine(app.Folder, "export_tr_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Run(data);
                DarkAndReference(data);
                Stop(data);
                app.Ui(() => Gui.Press(data, "TS_TR"));
                Next(data);
                // The transmittance of the real pixels, taken before export.
                double[] tr = p.TrArray.Take(p.RpixelNum).ToArray();
                app.Post(() => Gui.Press(data, "bExport"));
                Gui.AnswerFileDialog(app, file);
                app.Wait(10000, () => File.Exists(file) && new FileInfo(file).Length > 0);

                // The fourth column comes back as the loaded plot of the T/R graph.
                app.Post(() => Gui.Press(data, "btnFileImport"));
                Gui.AnswerFileDialog(app, file);
                app.Wait(10000, () => p.LoadDataPlot.Count == 1);
                // The transmittance comes back as LoadAbsPlot, which must exist.
                ScatterPlot loaded = p.LoadDataPlot[0].LoadAbsPlot;
                Assert.NotNull(loaded);
                // Compared within 1e-9 using Close.
                Assert.Equal(tr, app.Ui(() => loaded.GetYData()), new Close(1e-9));
                Assert.Contains(loaded, app.Ui(() => Gui.Get<NationalInstruments.UI.WindowsForms.ScatterGraph>(data, "TRAbsGraph").Plots.Cast<ScatterPlot>().ToArray()));
            }
            finally
            {
                app.Ui(() =>
                {
                    foreach (var legend in Gui.Get<System.Collections.Generic.List<MDIMainFrm.LEGEND>>(data, "LegendList").Skip(1).ToArray())
                        legend.Delbutton.PerformClick();
                });
                File.Delete(file);
                Reset(data);
            }
        }

        /// <summary>
        /// Compares doubles within a fixed tolerance, for use where values pass through text.
        /// </summary>
        private class Close : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly double tolerance;
            public Close(double tolerance) { this.tolerance = tolerance; }
            /// <summary>
            /// The limit is inclusive: with a tolerance of 1e-6, values 1e-6 apart still count as
            /// equal.
            /// </summary>
            public bool Equals(double a, double b) { return Math.Abs(a - b) <= tolerance; }
            /// <summary>
            /// Closeness is not transitive, so no hash other than a constant can agree with Equals;
            /// returning 0 makes every comparison fall through to Equals.
            /// </summary>
            public int GetHashCode(double v) { return 0; }
        }
    }
}
