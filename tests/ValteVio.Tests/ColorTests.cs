using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevExpress.XtraEditors;
using ValteVio.ColorCalcClass;
using ValteVio.popup;
using ValteVio.SP_Analisys;
using ValteVio.TempuratureCalibration;
using ValteVio.WaitForm;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// Colour values and the gas-temperature fit of made spectra, replayed by the simulation window
    /// from a recording in the form the program's CSV import writes (dark 1000 counts, reference
    /// 50000 counts, the spectrum on top of the dark).
    /// </summary>
    [Collection("Program")]
    public class ColorTests
    {
        private readonly ProgramFixture app;
        public ColorTests(ProgramFixture app) { this.app = app; }

        private static double Planck(double nm, double T)
        {
            double l = nm * 1e-9;
            return 1 / (Math.Pow(l, 5) * (Math.Exp(0.014388 / (l * T)) - 1));
        }

        /// <summary>Writes the recording DataSourcePath\folder\Made.spd and loads it in the
        /// simulation window by a double-click in the Data Source tab, which replays it once.</summary>
        private Data Load(string folder, double[] wl, params double[][] spectra)
        {
            var x = new StringBuilder("<DataSource><Wavelength>" + string.Join(",", wl) + "</Wavelength>");
            x.Append("<DarkData>" + string.Join(",", wl.Select(w => 1000)) + "</DarkData><RefData>" + string.Join(",", wl.Select(w => 50000)) + "</RefData>");
            x.Append("<Time>20240101_10:00:00.000</Time><DataCount>" + spectra.Length + "</DataCount><PixelNum>" + wl.Length + "</PixelNum>");
            for (int k = 1; k <= spectra.Length; k++)
                x.Append($"<Time{k}>20240101_10:00:0{k}.000</Time{k}><Data{k}>" + string.Join(",", spectra[k - 1].Select(c => (int)Math.Round(1000 + c))) + $"</Data{k}>");
            Directory.CreateDirectory(MDIMainFrm.DataSourcePath + folder);
            File.WriteAllText(MDIMainFrm.DataSourcePath + folder + "\\Made.spd", x.Append("</DataSource>").ToString());

            Data sim = DataWindowTests.Activate(app, "Simulation", 31);
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            app.Ui(() => explorer.refreshDataTree());
            DoubleClick(folder);
            app.Wait(60000, () => sim.pDataProcessing.bSimLoadData && !Application.OpenForms.OfType<ProgressWf>().Any(f => f.Visible));
            Assert.True(app.Ui(() => sim.pDataProcessing.bSimLoadData));
            return sim;
        }

        private void DoubleClick(string folder)
        {
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            app.Ui(() =>
            {
                AdvTree tree = Gui.Get<AdvTree>(explorer, "DataDevExTree");
                tree.SelectedNode = StartTests.All(tree.Nodes).First(n => n.Text == "Made" && n.Parent.Text == folder);
            });
            app.Post(() => Gui.Click(explorer, "DataDevExTree_DoubleClick"));
        }

        /// <summary>Unloads the recording (double-click again), deletes it and hides the window.</summary>
        private void Unload(Data sim, string folder)
        {
            DoubleClick(folder);
            app.Wait(10000, () => !sim.pDataProcessing.bSimLoadData && MDIMainFrm.m_SimulData.Count == 0);
            Directory.Delete(MDIMainFrm.DataSourcePath + folder, true);
            app.Ui(() => MDIMainFrm.m_AnalExplorer.refreshDataTree());
            app.Ui(() => sim.Hide());
        }

        /// <summary>Runs the loaded recording once through and waits until it stops.</summary>
        private void Play(Data sim)
        {
            app.Ui(() => Gui.Press(sim, "bRun"));   // the start counts the frames from 0
            app.Wait(30000, () => sim.pDataProcessing.ThreadDataCnt > 0 && sim.pDataProcessing.ThreadData == null);
            Assert.Null(app.Ui(() => sim.pDataProcessing.ThreadData));
        }

        /// <summary>Chooses the analysis configuration of a device node through the explorer's menu.</summary>
        private void SelectConfig(string node, string file)
        {
            IAsyncResult step = app.Post(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, StartTests.All(explorer.SPDeviceTree.Nodes).First(n => n.Text.Contains(node)), MouseButtons.Right);
                Gui.Get<ContextMenuStrip>(explorer, "DeviceMenu").Close();
                Gui.Press(explorer, "TsmSelectAnalCfg");
            });
            SelAnalCfg dlg = app.WaitForm<SelAnalCfg>();
            app.Ui(() => { dlg.cbAnalCfgfile.SelectedItem = file; Gui.Press(dlg, "btnOK"); });
            app.Wait(5000, () => step.IsCompleted);
            Assert.True(step.IsCompleted);
            Assert.Equal(file, app.Ui(() => MDIMainFrm.m_properties[Gui.Get<int>(MDIMainFrm.m_SpectrometerExplorer, "DevIndex")].SelAnalFile));
        }

        [Fact]
        public void ColourModeShowsTheChromaticityOfTheShownSpectrum()
        {
            // A Planckian radiator at 2856 K (CIE illuminant A) seen as a light source.
            double[] wl = Enumerable.Range(0, 2048).Select(i => 350 + 0.25 * i).ToArray();
            Data sim = Load("ColorTests", wl, wl.Select(w => 40000 * Planck(w, 2856) / Planck(wl.Last(), 2856)).ToArray());
            PropertyGrid props = app.Ui(() => MDIMainFrm.m_PropertiesWindow.DevProperties_bb);
            PropertyGrid result = app.Ui(() => MDIMainFrm.m_ResultWin.ResultProperty);
            app.Ui(() => Gui.SetGridValue(props, "Method", MDIMainFrm.ColorMeasurementTarget.Illumination, "7. Color Measurement"));
            app.Ui(() => Gui.Press(sim, "TS_Color"));
            Assert.Equal(MDIMainFrm.GraphMode.ColorMode, app.Ui(() => sim.pDataProcessing.m_GraphMode));
            // Illuminant A: x, y 0.44757, 0.40745 (2 deg observer) or 0.45117, 0.40594 (10 deg).
            bool deg10 = app.Ui(() => MDIMainFrm.m_properties[31].pObserver == MDIMainFrm.OBSERVER.CIE1964);
            Action shows = () =>
            {
                Play(sim);
                Assert.IsType<LightColorResultClass>(app.Ui(() => result.SelectedObject));
                double x = double.Parse(app.Ui(() => Gui.GridText(result, "CIE x")));
                Assert.InRange(x, deg10 ? 0.4507 : 0.4471, deg10 ? 0.4517 : 0.4481);
                Assert.InRange(double.Parse(app.Ui(() => Gui.GridText(result, "CIE y"))), deg10 ? 0.4054 : 0.4070, deg10 ? 0.4064 : 0.4080);
                Assert.InRange(int.Parse(app.Ui(() => Gui.GridText(result, "CCT")).Replace(" K", "")), 2853, 2859);
                Assert.Equal("100.0", app.Ui(() => Gui.GridText(result, "Ra")));
                // the window's chromaticity diagram marks the same point
                Assert.Equal(x, app.Ui(() => Gui.Get<NationalInstruments.UI.XYCursor>(sim.pDataProcessing.spColorResultCtl, "ColorCIE1931").XPosition), 5);
            };
            shows();
            // An Ri row under Ra can be edited in the grid: the row then shows what was entered.
            GridItem ri = app.Ui(() => Gui.GridRow(result, "Ri01"));
            var edit = new System.Threading.Thread(() => ri.PropertyDescriptor.SetValue(ri.Parent.Value, "90.0"), 1 << 18);
            edit.Start();
            Assert.True(edit.Join(10000));
            Assert.Equal("90.0", app.Ui(() => Gui.GridText(result, "Ri01")));

            // The colour library holds one grid for the process: a setting of another window (the
            // USB device, other wavelengths) sets it in between, and the simulation still shows
            // the colour of its own spectrum.
            bool usbShown = app.Ui(() => MDIMainFrm.m_SpectraData[0]?.Visible == true);
            Data usb = DataWindowTests.Activate(app, "U24017031", 0);
            app.Ui(() => Gui.Click(usb, "Data_Enter"));
            object sampling = app.Ui(() => Gui.GridRow(props, "Sampling Type").Value);
            app.Ui(() => Gui.SetGridValue(props, "Sampling Type", MDIMainFrm.CSamType.Sampling_1nm));
            app.Ui(() => Gui.SetGridValue(props, "Sampling Type", sampling));
            if (!usbShown) app.Ui(() => usb.Hide());
            app.Ui(() => Gui.Click(sim, "Data_Enter"));
            shows();

            app.Ui(() => Gui.Press(sim, "TS_Scope"));
            app.Ui(() => Gui.SetGridValue(props, "Method", MDIMainFrm.ColorMeasurementTarget.Reflectance, "7. Color Measurement"));
            Unload(sim, "ColorTests");
        }

        [Fact]
        public void GasTemperatureOfAMadeBandSpectrumIsFittedBack()
        {
            // An analysis configuration with a gas temperature item on the 1-0 band.
            AnalysisExplorer explorer = app.Ui(() => MDIMainFrm.m_AnalExplorer);
            app.Ui(() => Gui.Press(explorer, "TsCfgCreat"));
            AnalCFGDlg cfg = app.Ui(() => explorer.m_AnalCFGWin);
            app.Ui(() => Gui.Get<TextEdit>(cfg, "CfgSaveName").Text = "GasTemp");
            // the item is listed once the step that opened the dialog has returned
            IAsyncResult added = app.Post(() => Gui.Press(cfg, "gasTemperatureToolStripMenuItem"));
            AnalTGCalDlg tg = app.WaitForm<AnalTGCalDlg>();
            app.Ui(() => { tg.strTGCalName.Text = "N2T"; tg.cbBandSelect.SelectedIndex = 1; Gui.Press(tg, "bOK"); });
            app.Wait(5000, () => added.IsCompleted);
            app.Post(() => Gui.Press(cfg, "bAnalCfgOK"));
            Assert.Contains("created", app.AnswerMessageBox());
            DataWindowTests.Activate(app, "Simulation", 31);
            SelectConfig("Simulation", "GasTemp.spv");

            // Band spectra made with the band model at 650 K and 1200 K (slit and spin constant as
            // the program sets them), and one too weak to fit (below 1310.7 counts), which gives 0.
            double[] wl = Enumerable.Range(0, 2048).Select(i => 750 + 0.1 * i).ToArray();
            TGCalFuncLib model = new TGCalFuncLib();
            Func<double, double, double[]> band = (T, peak) =>
            {
                double[] b = wl.Select(w => model.ModelFunc(w, new[] { T, 0, 0, 1.0 }, 0.24904, 0.13901, 42.18482, 1)).ToArray();
                return b.Select(v => 100 + peak * v / b.Max()).ToArray();
            };
            Data sim = Load("GasTemp", wl, band(650, 30000), band(900, 100), band(1200, 30000));

            // The Advanced view shows the temperatures fitted while the recording loaded.
            IAsyncResult open = app.Post(() => Gui.Press(sim, "barbtnAdvanced"));
            app.Wait(10000, () => open.IsCompleted);
            if (!open.IsCompleted) Assert.Fail(app.AnswerMessageBox());
            AdvancedDetail adv = app.WaitForm<AdvancedDetail>();
            double[] t = app.Ui(() => adv.ResultPlot[0].GetYData());
            Assert.Equal(3, t.Length);
            Assert.InRange(t[0], 650 * 0.99, 650 * 1.01);
            Assert.Equal(0, t[1]);
            Assert.InRange(t[2], 1200 * 0.99, 1200 * 1.01);
            Assert.Equal(t[0].ToString("F2"), app.Ui(() => Gui.Get<ListView>(adv, "listResult").Items[0].SubItems[2].Text));

            app.Ui(() => adv.Close());
            Unload(sim, "GasTemp");
            SelectConfig("Simulation", "Not use");

            // A device (not the simulation) refuses to run the fit without dark correction.
            bool usbShown = app.Ui(() => MDIMainFrm.m_SpectraData[0]?.Visible == true);
            Data usb = DataWindowTests.Activate(app, "U24017031", 0);
            SelectConfig("U24017031", "GasTemp.spv");
            app.Post(() => Gui.Press(usb, "bRun"));
            Assert.Contains("Dark data is require", app.AnswerMessageBox());
            Assert.Null(app.Ui(() => usb.pDataProcessing.ThreadData));
            SelectConfig("U24017031", "Not use");
            if (!usbShown) app.Ui(() => usb.Hide());
            File.Delete(Path.Combine(app.Folder, "AnalCFG", "GasTemp.spv"));
            app.Ui(() => explorer.refreshTree());
        }
    }
}
