/*
 * Drives the running program's analysis-configuration UI end to end through the shared
 * ProgramFixture. Each test builds a configuration by opening each item's modal dialog from the
 * configuration dialog, saves it, and assigns it to the USB device through the spectrometer
 * explorer's menu. It then runs or computes and checks the parameters, the files written and the
 * sequence log. Plain steps go through app.Ui. Steps that open a modal dialog are posted with
 * Start, the dialog is awaited with WaitForm and confirmed, and Finish then waits for the posted
 * step to return. Every test undoes its state in finally: it stops the run, selects "Not use",
 * hides the window and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValteVio.popup;
using ValteVio.SP_Analisys;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// The tests share one running program through this collection, so xUnit runs them one after
    /// another and not in parallel.
    /// </summary>
    [Collection("Program")]
    public class AnalysisTests
    {
        private readonly ProgramFixture app;
        public AnalysisTests(ProgramFixture app) { this.app = app; }

        /// <summary>Opens a modal dialog through an item of its owner, fills it and presses its OK button.</summary>
        private void Dialog<T>(object owner, string item, Action<T> fill) where T : Form
        {
            // Under Mono a modal loop ends only on its next message, so the handler that opened
            // the dialog is waited for before the next step is posted.
            Func<bool> done = Start(() => Gui.Press(owner, item));
            // The dialog is awaited here instead of through app.Ui, because the posted step stays
            // inside the modal loop until OK closes it.
            T dlg = app.WaitForm<T>();
            // Filling and pressing OK in one UI call makes sure the values are set before the
            // dialog closes.
            app.Ui(() => { fill(dlg); Gui.Press(dlg, "bOK"); });
            Finish(done);
        }

        /// <summary>Posts a step that opens a modal dialog; the result tells when the step has returned.</summary>
        private Func<bool> Start(Action action)
        {
            // Set on the UI thread when the posted step returns, and polled from the test thread
            // through the returned closure.
            bool done = false;
            app.Post(() => { action(); done = true; });
            return () => done;
        }

        private void Finish(Func<bool> done)
        {
            // Waits at most 10 s; the assert then turns a step that never returned into a test
            // failure.
            app.Wait(10000, done);
            Assert.True(done());
        }

        private static string[] Rows(ListView list)
        {
            // Flattens each row as "Checked|sub1|sub2…" so that comparing two snapshots covers the
            // check state and every column. For example, a checked item with sub-item texts A and
            // B gives "True|A|B".
            return list.Items.Cast<ListViewItem>().Select(i => i.Checked + "|" + string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        private static readonly string[] Lists = { "WLList", "RegionList", "EquationList", "SeqList", "ADVList" };

        /// <summary>Creates a configuration through the explorer's Create and the dialog's OK.</summary>
        private void MakeConfig(string name, Action<AnalCFGDlg> fill)
        {
            // Create sets m_AnalCFGWin without a modal loop, so a plain Ui call is enough to reach
            // the dialog.
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            app.Ui(() => Gui.Press(explorer, "TsCfgCreat"));
            AnalCFGDlg cfg = app.Ui(() => explorer.m_AnalCFGWin);
            app.Ui(() => Gui.Get<TextEdit>(cfg, "CfgSaveName").Text = name);
            fill(cfg);
            // OK is posted because it shows a message box; AnswerMessageBox dismisses that box and
            // returns its text before Finish waits.
            Func<bool> saved = Start(() => Gui.Press(cfg, "bAnalCfgOK"));
            Assert.Contains("created", app.AnswerMessageBox());
            Finish(saved);
        }

        private void Stop(Data data)
        {
            // Pause is pressed only while a run thread exists; the wait then gives the thread up
            // to 10 s to clear.
            if (app.Ui(() => data.pDataProcessing.ThreadData != null)) app.Ui(() => Gui.Press(data, "bPause"));
            app.Wait(10000, () => data.pDataProcessing.ThreadData == null);
        }

        private void DeleteConfig(string name)
        {
            // Deleting the file does not update the explorer, so refreshTree reloads the list.
            File.Delete(Path.Combine(app.Folder, "AnalCFG", name));
            app.Ui(() => MDIMainFrm.m_AnalExplorer.refreshTree());
        }

        /// <summary>Chooses the analysis configuration of the USB device through the explorer's menu.</summary>
        private void SelectConfig(string name)
        {
            Func<bool> chosen = Start(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                // First throws if no node text contains the serial, which fails the test there.
                var node = StartTests.All(explorer.SPDeviceTree.Nodes).First(n => n.Text.Contains("U24017031"));
                Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node, MouseButtons.Right);
                Gui.Press(explorer, "TsmSelectAnalCfg");
            });
            SelAnalCfg sel = app.WaitForm<SelAnalCfg>();
            // SelectedItem must match an entry exactly, for example "AnalDone.spv" or "Not use".
            app.Ui(() => { sel.cbAnalCfgfile.SelectedItem = name; Gui.Press(sel, "btnOK"); });
            Finish(chosen);
        }

        [Fact]
        public void ConfigMadeInExplorerIsSavedReloadedAndRunsItsSequence()
        {
            string outDir = Path.Combine(app.Folder, "SeqOut");
            Directory.CreateDirectory(outDir);
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);

            // Create: a wavelength, a region, region and general equations, four step kinds
            Dictionary<string, string[]> made = null;
            MakeConfig("AnalDone", cfg =>
            {
                Dialog<AnalWLDlg>(cfg, "TsWLAdd", d => { d.strWLName.Text = "WL1"; d.WLValue.Value = 500; });
                Dialog<AnalRegionDlg>(cfg, "TsRegiAdd", d => { d.strRegionName.Text = "R1"; d.StartValue.Value = 480; d.EndValue.Value = 520; });
                Dialog<AnalRegEquationDlg>(cfg, "regionEquationToolStripMenuItem", d => { d.strRegEqName.Text = "RAvg"; d.cbSelOperation.SelectedItem = "Average"; });
                Dialog<AnalGenEquationDlg>(cfg, "generalEquationToolStripMenuItem", d => { d.strGenEqName.Text = "Gen"; d.strMathParser.Text = "RAvg - WL1"; });
                Dialog<SeqDelayDlg>(cfg, "tsmDelay", d => { d.cbDelayType.SelectedIndex = 1; d.iDelayValue.Value = 1; });
                Dialog<SeqThresholdDlg>(cfg, "tsmThreshold", d => { d.cbParamList.SelectedItem = "WL1"; d.rdType_Abs.Checked = true; d.rdSatisfaction_G.Checked = true; d.iSatisfacetion_Unit.Value = 0; d.iSatisfacetion_Second.Value = 1; });
                Dialog<SeqSaveDlg>(cfg, "tsmSave", d => { d.strpath.Text = outDir; d.strFileName.Text = "Spec"; });
                // Stop opens no dialog, so it is pressed directly.
                app.Ui(() => Gui.Press(cfg, "tsmStop"));
                app.Ui(() => cfg.cbSeqEnable.SelectedIndex = 0);
                // The snapshot is taken while the dialog is still open, before MakeConfig presses
                // OK.
                made = app.Ui(() => Lists.ToDictionary(l => l, l => Rows(Gui.Get<ListView>(cfg, l))));
            });
            // The saved file is the given name with ".spv" added.
            Assert.True(File.Exists(Path.Combine(app.Folder, "AnalCFG", "AnalDone.spv")));

            // Properties of the new file reopen it with the same content, and it saves again
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            app.Ui(() =>
            {
                TreeView tree = Gui.Get<TreeView>(explorer, "AnalCfgTree");
                TreeNode node = AnalysisExplorer.AnalCFG.Nodes.Cast<TreeNode>().First(n => n.Text == "AnalDone.spv");
                // The click point is 5 px inside the node's bounds, so the handler hit-tests to
                // this node before the menu item is pressed.
                Gui.Call(explorer, "DeviceTree_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 5, node.Bounds.Y + 5, 0));
                Gui.Press(explorer, "TsmProperties");
            });
            AnalCFGDlg reopened = app.Ui(() => explorer.m_AnalCFGWin);
            foreach (string l in Lists)
                Assert.Equal(made[l], app.Ui(() => Rows(Gui.Get<ListView>(reopened, l))));
            // The sequence-enable choice is saved and reloaded along with the lists.
            Assert.Equal(0, app.Ui(() => reopened.cbSeqEnable.SelectedIndex));
            Func<bool> saved = Start(() => Gui.Press(reopened, "bAnalCfgOK"));
            // Saving a file that already exists reports "modified" where a new one reports
            // "created".
            Assert.Contains("modified", app.AnswerMessageBox());
            Finish(saved);

            // Assigned to the USB device, a run goes through the steps: delay, threshold, save, stop
            SelectConfig("AnalDone.spv");
            try
            {
                app.Ui(() => Gui.Press(data, "bRun"));
                // The run ends by itself when the sequence reaches its Stop step; 30 s bounds the
                // wait.
                app.Wait(30000, () => data.pDataProcessing.ThreadData == null);
                Assert.Null(app.Ui(() => data.pDataProcessing.ThreadData));
                string file = Path.Combine(outDir, "Spec.csv");
                // The Save step ran once, so its Spec.csv is the only file in the folder.
                Assert.Equal(new[] { file }, Directory.GetFiles(outDir));
                Assert.StartsWith("2048,", File.ReadLines(file).Last());
                DataProcessing dp = data.pDataProcessing;
                Dictionary<string, List<double>> values = app.Ui(() => dp._Parameters);
                // Gen is evaluated from the formula "RAvg - WL1", so at index 1 it must equal that
                // difference to 6 decimals.
                Assert.Equal(values["RAvg"][1] - values["WL1"][1], values["Gen"][1], 6);
                // Each of the three time-trend plots must have received points.
                Assert.All(Enumerable.Range(0, 3), i => Assert.NotEmpty(app.Ui(() => dp.pAnalParam.TimeTrendPlot[i].GetYData())));
                Control log = Gui.Get<Control>(MDIMainFrm.m_AnalList, "seqStateWin");
                // The log text can lag behind the end of the thread, so it is given up to 3 s.
                app.Wait(3000, () => log.Text.Contains("Repeat : 1/1"));
                Assert.Contains("Repeat : 1/1", app.Ui(() => log.Text));
            }
            finally
            {
                // Stopping comes before deselecting the configuration, and the file is deleted
                // only after it is no longer selected.
                Stop(data);
                SelectConfig("Not use");
                app.Ui(() => data.Hide());
                DeleteConfig("AnalDone.spv");
            }
        }

        [Fact]
        public void RegionEquationsAndFormulaComputeFromTheSpectrumInTheRegion()
        {
            MakeConfig("AnalEq", cfg =>
            {
                Dialog<AnalWLDlg>(cfg, "TsWLAdd", d => { d.strWLName.Text = "W"; d.WLValue.Value = 500; });
                Dialog<AnalRegionDlg>(cfg, "TsRegiAdd", d => { d.strRegionName.Text = "R"; d.StartValue.Value = 480; d.EndValue.Value = 520; });
                foreach (string op in new[] { "Integral", "Average", "Maximum" })
                    Dialog<AnalRegEquationDlg>(cfg, "regionEquationToolStripMenuItem", d => { d.strRegEqName.Text = "R" + op; d.cbSelOperation.SelectedItem = op; });
                Dialog<AnalGenEquationDlg>(cfg, "generalEquationToolStripMenuItem", d => { d.strGenEqName.Text = "G"; d.strMathParser.Text = "(RMaximum - W) * 2"; });
            });
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            SelectConfig("AnalEq.spv");
            try
            {
                // A spectrum equal to its wavelength: the region 480-520 integrates to (520² - 480²) / 2
                Dictionary<string, List<double>> values = app.Ui(() =>
                {
                    DataProcessing dp = data.pDataProcessing;
                    // Copied, so that writing to plotYArray leaves the wavelength table itself
                    // untouched; each pixel's count equals its wavelength.
                    dp.plotYArray = (double[])DeviceInit.m_CurrentData[0].WLTable.Clone();
                    // The trend is computed directly from plotYArray, without starting a run.
                    dp.CalculateTimeTrend(data.TrendGraph, 1.0);
                    return dp._Parameters;
                });
                // Pixels strictly inside the region, used to build the expected average.
                double[] inside = app.Ui(() => DeviceInit.m_CurrentData[0].WLTable.Where(w => w > 480 && w < 520).ToArray());
                Assert.Equal(500, values["W"][1], 3);
                // (520² − 480²) / 2 = (270400 − 230400) / 2 = 20000.
                Assert.Equal(20000, values["RIntegral"][1], 2);
                // The expected average counts the two region edges, 480 and 520, along with the
                // inside pixels.
                Assert.Equal(inside.Concat(new double[] { 480, 520 }).Average(), values["RAverage"][1], 3);
                Assert.Equal(520, values["RMaximum"][1], 3);
                // (RMaximum − W) × 2 = (520 − 500) × 2 = 40.
                Assert.Equal(40, values["G"][1], 3);
            }
            finally
            {
                SelectConfig("Not use");
                app.Ui(() => data.Hide());
                DeleteConfig("AnalEq.spv");
            }
        }

        [Fact]
        public void SequenceStepsSetTheDeviceRepeatASaveRecordAndHoldAtAThreshold()
        {
            string outDir = Path.Combine(app.Folder, "SeqSteps");
            Directory.CreateDirectory(outDir);
            MakeConfig("AnalSteps", cfg =>
            {
                Dialog<AnalWLDlg>(cfg, "TsWLAdd", d => { d.strWLName.Text = "WL1"; d.WLValue.Value = 500; });
                Dialog<SeqTimeAvgDlg>(cfg, "tsTimeAverage", d => { d.chkAutoAvg.Checked = false; d.iSampleCount.Value = 3; });
                Dialog<SeqFilterWheelDlg>(cfg, "tsbfilterWheelAB300", d => Gui.Get<NumericUpDown>(d, "iFilterNumber").Value = 3);
                Dialog<SeqSaveDlg>(cfg, "tsmSave", d => { d.strpath.Text = outDir; d.strFileName.Text = "Rep"; });
                Dialog<SeqGoToDlg>(cfg, "gOTOToolStripMenuItem", d => { d.iGotoIndex.Value = 3; d.iGoToRepeat.Value = 3; });
                Dialog<SeqRecordDlg>(cfg, "tsmRecord", d => { Gui.Get<RadioButton>(d, "rbExcel").Checked = true; d.strpath.Text = outDir; d.strFileName.Text = "Rec"; d.nSample.Value = 3; });
                Dialog<SeqThresholdDlg>(cfg, "tsmThreshold", d => { d.cbParamList.SelectedItem = "WL1"; d.rdType_Abs.Checked = true; Gui.Get<CheckEdit>(d, "rdSatisfaction_L").Checked = true; d.iSatisfacetion_Unit.Value = 0; });
                Dialog<SeqSaveDlg>(cfg, "tsmSave", d => { d.strpath.Text = outDir; d.strFileName.Text = "After"; });
                app.Ui(() => cfg.cbSeqEnable.SelectedIndex = 0);
            });
            Data data = DataWindowTests.Activate(app, "U24017031", 0);
            // The time average and the wheel position are read before the run so that finally can
            // put them back.
            int average = app.Ui(() => MDIMainFrm.m_properties[0].TimeAverage);
            KSPLIB_AB300USB wheel = app.Ui(() => Gui.Get<KSPLIB_AB300USB>(MDIMainFrm.m_FilterWheel, "m_abUSBLib"));
            short[] query = new short[8];
            app.Ui(() => wheel.ab300Query(query));
            short filter = query[1];
            SelectConfig("AnalSteps.spv");
            try
            {
                app.Ui(() => Gui.Press(data, "bRun"));
                // Five steps are reached once the goto repeats are done, and the threshold step
                // then holds the sequence.
                app.Wait(30000, () => data.pDataProcessing.CurSequenceCnt == 5);
                // The extra 2 s checks that the counter stays at 5, that is, the sequence is held
                // rather than moving on.
                app.Wait(2000);
                Assert.Equal(5, app.Ui(() => data.pDataProcessing.CurSequenceCnt));
                // The three passes through the first Save step give Rep.csv, then Rep_2.csv and
                // Rep_3.csv; the "After" save is never reached.
                Assert.Equal(new[] { "Rep.csv", "Rep_2.csv", "Rep_3.csv" }, Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(f => f).ToArray());
                // The record is written in a subfolder named after the device model and serial.
                string record = Path.Combine(outDir, "SM240_U24017031", "Rec_.csv");
                Assert.StartsWith("Time,WL1,", File.ReadLines(record).First());
                Assert.True(File.ReadLines(record).Count() > 1);
                // The time-average step has set the device's average to the 3 samples entered.
                Assert.Equal(3, app.Ui(() => MDIMainFrm.m_properties[0].TimeAverage));
                app.Ui(() => wheel.ab300Query(query));
                // The filter-wheel step has moved the wheel to position 3.
                Assert.Equal(3, query[1]);
            }
            finally
            {
                Stop(data);
                // Restores the time average and the wheel position that were read before the run.
                app.Ui(() => { MDIMainFrm.m_properties[0].TimeAverage = average; MDIMainFrm.m_FilterWheel.FilterGoto(filter); });
                SelectConfig("Not use");
                app.Ui(() => data.Hide());
                DeleteConfig("AnalSteps.spv");
            }
        }
    }
}
