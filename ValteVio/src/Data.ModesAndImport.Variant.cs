/*
 * Switches the form between view modes, imports spectrum CSV files, and starts, records, stops and
 * reports data acquisition. The mode menu items set m_NextViewMode and select a tab. The
 * tab-change handler then moves the shared TRAbsGraph into that tab's panel and sets m_GraphMode.
 * If dark or reference data are missing, it falls back to the tab that matches the current
 * m_GraphMode. Import parses the rows after a [Data] marker into LoadDataPlot entries and adds
 * their plots to SpectraGraph and TRAbsGraph. State changes go through InvokeProgressState, whose
 * ProgressState sets processTtime, the expected cycle time that the RunState timer turns into a
 * progress percentage.
 */
using DevComponents.DotNetBar;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using ValteVio.Properties;
using Secs4Net.Json;
using Newtonsoft.Json;
using TIS.Imaging;

namespace ValteVio
{
    public partial class Data : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs on every tab change, including changes made in code by the TS_* handlers and by the
        /// fall-back at the end of this method. A tab whose prerequisites fail leaves
        /// viewmodeselect false, so the final block selects the tab for the still-unchanged
        /// m_GraphMode, and the switch is undone.
        /// </summary>
        private void SelectModeTab_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Stays false unless a branch accepts the new tab; a false value triggers the
            // re-selection block below.
            bool viewmodeselect = false;
            if (e.NewValue.Name == "TabScope")
            {
                // TRAbsGraph is a single control that is shared between tabs. Adding it to this
                // panel takes it out of the panel it was in before, because a WinForms control has
                // only one parent.
                GraphSplitPanel.Panel2.Controls.Add(TRAbsGraph);
                pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.ScopeMode;
                // In split view, the lower graph needs transmittance axis settings. They are
                // skipped when coming from TabTR, because that tab has already set the same
                // caption, range and format.
                if (pDataProcessing.m_SplitViewMode == DataProcessing.SplitViewMode.SplitTRMode && e.OldValue.Name != "TabTR")
                {
                    yAxis3.Caption = "Transmittance(%)";
                    yAxis3.Range = new NationalInstruments.UI.Range(-10, 110);
                    yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
                }
                else if (pDataProcessing.m_SplitViewMode == DataProcessing.SplitViewMode.SplitAbsMode && e.OldValue.Name != "TabAbs")
                {
                    yAxis3.Caption = "Absorbance(a.u.)";
                    yAxis3.Range = new NationalInstruments.UI.Range(-1, 5);
                    yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
                }
  
                // Reads the trend-view flag for the current channel.
                bool tempval = MDIMainFrm.m_properties[CurrentCh].bviewTrend;
               
                viewmodeselect = true;
            }
            else if (e.NewValue.Name == "TabColor")
            {
                bool bdarkReference = false;
                // An illumination colour measurement needs only dark data. Every other target also
                // needs reference data.
                if (MDIMainFrm.m_properties[CurrentCh].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Illumination)
                {
                    bdarkReference = pDataProcessing.stDark;
                }
                else
                    bdarkReference = pDataProcessing.stDark && pDataProcessing.stRef;
                if (bdarkReference)
                {
                    // The colour spectrum and result controls belong to pDataProcessing and are
                    // docked into this form's colour panels only when this tab is accepted.
                    TabColorSpectraPanel.Controls.Add(pDataProcessing.spColorCtl);
                    tabColorValuePanel.Controls.Add(pDataProcessing.spColorResultCtl);
                    pDataProcessing.spColorCtl.Dock = DockStyle.Fill;
                    pDataProcessing.spColorResultCtl.Dock = DockStyle.Fill;
                    pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.ColorMode;
                    // This branch ends with the flag false, so the re-selection block runs. At
                    // that point m_GraphMode is already ColorMode, so it resolves to TabColor.
                    viewmodeselect = true;
                    viewmodeselect = false;
                }
                else
                {
                    warningBox.Text = "<b>Message</b><br/> Dark or Reference is not measured.";
                    warningBox.Visible = true;
                }
            }
            else if (e.NewValue.Name == "TabTR")
            {
                try
                {
                    // Transmittance is computed from dark and reference spectra, so both must be
                    // measured before this tab is allowed.
                    if (pDataProcessing != null && pDataProcessing.stDark && pDataProcessing.stRef)
                    {
                        TabTRPanel.Controls.Add(TRAbsGraph);
                        yAxis3.Caption = "Transmittance(%)";
                        pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.TRMode;
                        // When split view already shows transmittance, its axis settings are kept.
                        // Otherwise the axis is set to -10 to 110 percent.
                        if (pDataProcessing.m_SplitViewMode != DataProcessing.SplitViewMode.SplitTRMode)
                        {
                            yAxis3.Range = new NationalInstruments.UI.Range(-10, 110);
                            yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
                        }
                        viewmodeselect = true;
                    }
                    else
                    {
                        warningBox.Text = "<b>Message</b><br/> Dark or reference is not measured.";
                        warningBox.Visible = true;
                    }
                }
                catch
                {
                }
            }
            else if (e.NewValue.Name == "TabAbs")
            {
                try
                {
                    // Absorbance needs both dark and reference spectra, as transmittance does.
                    if (pDataProcessing.stDark && pDataProcessing.stRef)
                    {
                        TabABSPanel.Controls.Add(TRAbsGraph);
                        yAxis3.Caption = "Absorbance(a.u.)";
                        pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.AbsMode;
                        // The absorbance axis range of -1 to 5 is set only when split view is not
                        // already showing absorbance.
                        if (pDataProcessing.m_SplitViewMode != DataProcessing.SplitViewMode.SplitAbsMode)
                        {
                            yAxis3.Range = new NationalInstruments.UI.Range(-1, 5);
                            yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
                        }
                        viewmodeselect = true;
                    }
                    else
                    {
                        warningBox.Text = "<b>Message</b><br/> Dark or reference is not measured.";
                        warningBox.Visible = true;
                    }
                }
                catch
                {
                }
            }

            // Reverts a refused tab change. Each assignment raises this handler again, and that
            // call accepts the tab because it matches a mode that was entered successfully before.
            if (!viewmodeselect && pDataProcessing != null)
            {
                if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode) SelectModeTab.SelectedTab = TabScope;
                else if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ColorMode) SelectModeTab.SelectedTab = TabColor;
                if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode) SelectModeTab.SelectedTab = TabTR;
                if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode) SelectModeTab.SelectedTab = TabAbs;
            }

        }

        private void btMode_ButtonClick(object sender, ItemClickEventArgs e)
        {
        }
       
        /// <summary>
        /// Each TS_* handler records the requested mode in m_NextViewMode and selects a tab by
        /// index (0 scope, 1 colour, 2 TR, 3 Abs). Setting the index raises SelectedTabChanged,
        /// which makes the actual prerequisite check.
        /// </summary>
        private void TS_Scope_Click(object sender, ItemClickEventArgs e)
        {
            btMode.Glyph = ValteVio.Properties.Resources.scope_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.ScopeMode;
            // Only the scope item collapses the split panel.
            this.GraphSplitPanel.Collapsed = true;
            this.SelectModeTab.SelectedTabIndex = 0;

        }

        private void TS_Color_Click(object sender, ItemClickEventArgs e)
        {
            btMode.Glyph = ValteVio.Properties.Resources.color_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.ColorMode;
            this.SelectModeTab.SelectedTabIndex = 1;
        }
        

        private void TS_TR_Click(object sender, ItemClickEventArgs e)
        {
            btMode.Glyph = ValteVio.Properties.Resources.TR_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.TRMode;
            this.SelectModeTab.SelectedTabIndex = 2;
        }

        private void TS_Abs_Click(object sender, ItemClickEventArgs e)
        {
            btMode.Glyph = ValteVio.Properties.Resources.abs_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.AbsMode;
            this.SelectModeTab.SelectedTabIndex = 3;
        }

        #region --DataImport, Export Event Function ...

        // Import 버튼 이벤트 처리
        private void bImport_Click(object sender, ItemClickEventArgs e)
        {
            // Imports one or more spectrum CSV files. Each file is first opened with
            // FileShare.None to test whether another process has it open; an IOException ends the
            // whole import, including files not yet processed. A file whose path is already in
            // LoadDataPlot is skipped. Rows after the line that follows [Data] are parsed up to
            // [Color Data] or the end of the file. A file with no [Data] line, or with a number
            // that cannot be parsed, is reported and skipped.
            MDIMainFrm.LoadDataPlot PlotMember = new MDIMainFrm.LoadDataPlot();
                                                                                                   
            OpenFileDialog open_file = new OpenFileDialog();

            string sFileLine;
            string[] sAryLine;

            // These counters are not reset between files. All later checks compare _FileReadCnt
            // with _WavelengthReadPosition, so only the distance between the two matters.
            int _FileReadCnt = 0;
            int _WavelengthReadPosition = 0;
            bool _ReadWavelength = false;
            bool bTRAbsFormat;
            bool bSeasrchFileName;

            open_file.Title = "Load Spectra Data";
            open_file.InitialDirectory = Application.StartupPath.ToString() + "\\Data";
            open_file.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";

            open_file.Multiselect = true;

            if (open_file.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in open_file.FileNames)
                {
                    // These flags are reset for each selected file, so one file's [Data] or
                    // duplicate result does not carry over to the next.
                    _ReadWavelength = false;
                    bSeasrchFileName = false;

                    try
                    {
                        FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None);
                        fs.Close();

                        // Duplicates are detected by comparing full paths exactly.
                        foreach (MDIMainFrm.LoadDataPlot _dataArray in pDataProcessing.LoadDataPlot)
                        {
                            if (file == _dataArray.FileName)
                            {
                                MessageBox.Show(Resources.alreadFile, open_file.FileName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                bSeasrchFileName = true;
                                break;
                            }
                        }
                    }
                    catch (IOException)
                    {
                        MessageBox.Show(Resources.usingFile, open_file.FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (bSeasrchFileName)
                        continue;

                    if (file != null)
                    {
                        StreamReader sr = new StreamReader(file);
                        // The format flag is reset per file, because files in the same selection
                        // may differ in column layout.
                        bTRAbsFormat = false;

                        PlotMember.Wavelenth = new List<double>();
                        PlotMember.DataArray = new List<double>();
                        PlotMember.TRAbsDataArray = new List<double>();


                        try
                        {
                        while (!sr.EndOfStream)
                        {
                            _FileReadCnt++;
                            sFileLine = sr.ReadLine();

                            // Until [Data] is seen, the expected header position keeps moving one
                            // line ahead. When the marker line is read, the header is fixed as the
                            // next line.
                            if (!_ReadWavelength)
                            {
                                _ReadWavelength = sFileLine.Contains("[Data]");
                                _WavelengthReadPosition = _FileReadCnt + 1;
                            }

                            // Only the header row right after [Data] is checked. If it contains
                            // the text Transmision or Absorbance, each data row has a third value
                            // column.
                            if (!bTRAbsFormat && _WavelengthReadPosition == _FileReadCnt)
                            {
                                if (sFileLine.Contains("Transmision") || sFileLine.Contains("Absorbance")) bTRAbsFormat = true;
                            }

                            if (_ReadWavelength && _FileReadCnt > _WavelengthReadPosition)
                            {
                                if (sFileLine.Contains("[Color Data]"))
                                {
                                    _FileReadCnt--;
                                    break;
                                }

                                // Columns are split on commas only, and values are parsed with the
                                // current culture's number format.
                                sAryLine = sFileLine.Split(',');
                                if (!bTRAbsFormat)
                                {
                                    // Values are taken from the right-hand end of each row, so
                                    // extra leading columns are ignored.
                                    PlotMember.Wavelenth.Add(double.Parse(sAryLine[sAryLine.Length - 2].ToString()));
                                    PlotMember.DataArray.Add(double.Parse(sAryLine[sAryLine.Length - 1].ToString()));
                                }
                                else
                                {
                                    // In transmittance or absorbance files, the last three columns
                                    // are wavelength, raw value and transmittance or absorbance
                                    // value.
                                    PlotMember.Wavelenth.Add(double.Parse(sAryLine[sAryLine.Length - 3].ToString()));
                                    PlotMember.DataArray.Add(double.Parse(sAryLine[sAryLine.Length - 2].ToString()));
                                    PlotMember.TRAbsDataArray.Add(double.Parse(sAryLine[sAryLine.Length - 1].ToString()));
                                }
                            }
                        }
                        }
                        catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                        {
                            // On a parse error, the partly filled lists stay on PlotMember but are
                            // not added, and the loop moves on to the next file.
                            sr.Close();
                            MessageBox.Show("The selected file could not be loaded.", open_file.FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }

                        importLen = _FileReadCnt - _WavelengthReadPosition;

                        // _ReadWavelength is true only if a [Data] line was found. Otherwise
                        // nothing was parsed and the file is reported as unreadable.
                        if (_ReadWavelength)
                        {
                            System.Random Random_color = new System.Random();

                            PlotMember.FileName = file;
                            PlotMember.LoadPlot = new NationalInstruments.UI.ScatterPlot();
                            PlotMember.LoadAbsPlot = null;
                            PlotMember.LoadPlot.XAxis = xAxis1;
                            PlotMember.LoadPlot.YAxis = yAxis1;
                            // Each colour channel is drawn from 0 to 254, because the upper bound
                            // of Random.Next is exclusive. A new Random is created for each file.
                            PlotMember.LoadPlot.LineColor = Color.FromArgb(255, Random_color.Next(0, 255), Random_color.Next(0, 255), Random_color.Next(0, 255));
                            PlotMember.LoadPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
                            PlotMember.Len = importLen;
                            if (bTRAbsFormat)
                            {
                                // The second plot exists only for files with a TR/Abs column. It
                                // uses the xAxis3/yAxis3 pair and the same colour, so both graphs
                                // identify the file the same way.
                                PlotMember.LoadAbsPlot = new NationalInstruments.UI.ScatterPlot();
                                PlotMember.LoadAbsPlot.XAxis = xAxis3;
                                PlotMember.LoadAbsPlot.YAxis = yAxis3;
                                PlotMember.LoadAbsPlot.LineColor = PlotMember.LoadPlot.LineColor;
                                PlotMember.LoadAbsPlot.LineColorPrecedence = PlotMember.LoadPlot.LineColorPrecedence;
                            }

                            // The entry is registered in LoadDataPlot before the plots are
                            // attached. Later files in the same selection are then checked against
                            // it as a duplicate.
                            pDataProcessing.LoadDataPlot.Add(PlotMember);
                            SpectraGraph.Plots.Add(PlotMember.LoadPlot);
                            if (bTRAbsFormat)
                            {
                                TRAbsGraph.Plots.Add(PlotMember.LoadAbsPlot);
                            }

                           // In the graph modes, the import is flagged as displayed and the x
                           // range is refreshed for the current channel. Colour mode makes no
                           // display change.
                           if ((pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode) ||
                                (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode) ||
                                (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode))
                            {

                                bDisplayImport = true;
                                this.changeXrange(CurrentCh);
                            }
                            else if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ColorMode)
                            {
                            }
                            // The legend receives the full path as its key and the part after the
                            // last backslash as its visible name.
                            CreateLegend(file, file.Split('\\').Last(), PlotMember.LoadPlot.LineColor, true, true);
                        }
                        else
                            MessageBox.Show("The selected file could not be loaded.", open_file.FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                open_file.Dispose();
            }
        }

        // Export 버튼 이벤트 처리
        private void bExport_Click(object sender, ItemClickEventArgs e)
        {
            // The save dialog and the writing of the file are handled by pDataProcessing.
            pDataProcessing.OpenSaveDataDlg();
        }

        #endregion

        #region --Data Aquisition State Control Function...
        //Data Acqulision 상태 표시
        private void RunState_Tick(object sender, EventArgs e)
        {
            // Timer tick that runs only while RunState is enabled by ProgressState. It updates the
            // progress bar and the timing label while data is being acquired. Simulation mode
            // never updates either of them here.
            if (pDataProcessing.stGetData)
            {
                if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                {
                    if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                    {
                        int avgcnt = MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                        // Detector progress counts completed samples against pixelNum ×
                        // TimeAverage. For example, pixelNum 100, TimeAverage 4, MonoAvgCnt 1 and
                        // MonoNScan 49 give 100 × 150 / 400, about 37 percent.
                        barprogressRun.EditValue = 100 * (pDataProcessing.MonoNScan + 1 + pDataProcessing.pixelNum * pDataProcessing.MonoAvgCnt) / (pDataProcessing.pixelNum * avgcnt);
                    }
                    else
                    {
                        // Cycles shorter than 100 are too short to show progress at this tick
                        // rate, so the bar only shows 0 just after a cycle starts (under 5 ms) and
                        // 100 otherwise.
                        if (processTtime < 100) //동기화가 요구되는 모드(100ms 이하일때...)
                        {
                            if (pDataProcessing.Acqsw.ElapsedMilliseconds < 5)
                                barprogressRun.EditValue = 0;
                            else
                                barprogressRun.EditValue = 100;
                        }
                        else
                            barprogressRun.EditValue = (int)(pDataProcessing.Acqsw.ElapsedMilliseconds / processTtime * 100);
                    }

                    if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.AcqType)
                    {
                        // One AcqTime sample is added on each tick, so the min, max and average
                        // cover every value in ActTimeList.
                        pDataProcessing.ActTimeList.Add(pDataProcessing.AcqTime);
                        string strtime = pDataProcessing.AcqTime.ToString("F0") + "ms" + " Min:" + (pDataProcessing.ActTimeList.ToArray().Min()).ToString("F0") + "ms"
                            + " Max:" + (pDataProcessing.ActTimeList.ToArray().Max()).ToString("F0") + "ms" + " Avg:" + (pDataProcessing.ActTimeList.ToArray().Average()).ToString("F1") + "ms";
                        strbarTime.Caption = "Acq:" + strtime;

                    }
                    else if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.ProcType)
                    {
                        // Times under 1000 are shown in ms; longer times are shown in seconds. For
                        // example, 2500 becomes 2.5sec.
                        string strtime = pDataProcessing.ProcTime < 1000 ? pDataProcessing.ProcTime.ToString("F1") + "ms" : (pDataProcessing.ProcTime / 1000.0).ToString("F1") + "sec";
                        strbarTime.Caption = "Proc:" + strtime;
                    }
                }
            }
        }

        public void InvokeProgressState(MDIMainFrm.EnumProgressState Value)
        {
            // BeginInvoke queues ProgressState on the UI thread and returns without waiting.
            // Callers on other threads therefore continue before the form has been updated.
            if (this.InvokeRequired)
                this.BeginInvoke(new ProgressDelegate(ProgressState), new object[] { Value });
            else
                ProgressState(Value);
        }

        // 시스템 상태에 따른 Form Update
        public void ProgressState(MDIMainFrm.EnumProgressState Value)
        {
            // Sets processTtime first, then applies the state to the timer, progress bar and
            // buttons. For non-detector interfaces, the time is (integration + 15) × averages,
            // raised to at least AcqInterval. For example, integration 50 and 2 averages give 130,
            // and AcqInterval 200 raises it to 200. For the detector, it is pixelNum ×
            // TimeAverage.
            if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
            {
                processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                if (processTtime < MDIMainFrm.m_properties[CurrentCh].AcqInterval) processTtime = MDIMainFrm.m_properties[CurrentCh].AcqInterval;
            }
            else
            {
                processTtime = (pDataProcessing.pixelNum) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
            }

            switch (Value)
            {
                case MDIMainFrm.EnumProgressState.Run:
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "RUN";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    CtlEnable(false);
                    break;

                case MDIMainFrm.EnumProgressState.Oneshot:
                    // One shot, dark and reference recompute the time without the AcqInterval
                    // floor. In the example above, they keep 130 instead of 200.
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
                        processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "ONE SHOT";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    CtlEnable(false);
                    break;
                case MDIMainFrm.EnumProgressState.WaitTrg:
                    // Waiting for a trigger uses a fixed expected time of 250.
                    processTtime = (250);
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "Wait Trigger";
                    repositoryItemProgressBar1.StartColor = Color.Crimson;
                    CtlEnable(false);
                    break;
                case MDIMainFrm.EnumProgressState.Stop:
                    // Stop is the only state that turns the timer off, resets the bar to 0 and
                    // re-enables the run controls.
                    RunState.Enabled = false;
                    barprogressRun.Edit.DisplayFormat.FormatString = "STOP";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    barprogressRun.EditValue = 0;
                    CtlEnable(true);
                    break;

                case MDIMainFrm.EnumProgressState.Record:
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "RECORD";
                    repositoryItemProgressBar1.StartColor = Color.Crimson;
                    // Passing bRecord true skips the mode and scan items in CtlEnable, so
                    // recording leaves them in their current state.
                    CtlEnable(false, true);
                    break;

                case MDIMainFrm.EnumProgressState.Dark:
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
                        processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "DARK";
                    repositoryItemProgressBar1.StartColor = Color.DarkGray;
                    CtlEnable(false);
                    break;

                case MDIMainFrm.EnumProgressState.Ref:
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
                        processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "REF";
                    repositoryItemProgressBar1.StartColor = Color.Gold;
                    CtlEnable(false);
                    break;
                case MDIMainFrm.EnumProgressState.Simulation:
                    RunState.Enabled = false;
                    barprogressRun.Edit.DisplayFormat.FormatString = "SIMULATION";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    barprogressRun.EditValue = 100;
                    CtlEnable(false);
                    // Sleeps on the calling thread, which is the UI thread when called through
                    // InvokeProgressState.
                    Thread.Sleep(100);
                    break;
                case MDIMainFrm.EnumProgressState.setConfig:
                    // setConfig changes only processTtime, and only for the internal trigger.
                    // Timer, captions and buttons keep their current state.
                    if (pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.Internal)
                    {
                        if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
                        {
                            processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15)* MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                            if (processTtime < MDIMainFrm.m_properties[CurrentCh].AcqInterval) processTtime = MDIMainFrm.m_properties[CurrentCh].AcqInterval;
                        }
                        else
                        {
                            processTtime = (pDataProcessing.pixelNum) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                        }
                    }
                        break;
            }
        }

        /// <summary>
        /// bEnable true means idle: Run, Next Read and Record are enabled and Pause is disabled;
        /// false means the reverse. Update forces an immediate repaint. When acquisition starts
        /// outside recording, mode, reference scan, colour, TR and Abs items are enabled according
        /// to the dark and reference state. This method does not disable those items.
        /// </summary>
        private void CtlEnable(bool bEnable, bool bRecord = false)
        {
            bPause.Enabled = !bEnable;
            bRun.Enabled = bEnable;
            bNextRead.Enabled = bEnable;
            this.bRecord.Enabled = bEnable;
            this.Update();
            if (!bRecord && bEnable == false)
            {
                if (MDIMainFrm.m_deviceAnalList[CurrentCh].SeqEnable == 0)
                {
                    btMode.Enabled = true;
                 }
                else
                {
                    btMode.Enabled = true;
                }
                // A reference scan and colour mode need only dark data. TR and Abs need both dark
                // and reference data.
                if (pDataProcessing.stDark)
                {
                    btREFScan.Enabled = true;
                    TS_Color.Enabled = true;
                }
                if (pDataProcessing.stDark && pDataProcessing.stRef)
                {
                    TS_TR.Enabled = true;
                    TS_Abs.Enabled = true;
                }
            }
            else if (bRecord && bEnable == false)
            {

            }
        }

        private void b_play_Click(object sender, ItemClickEventArgs e)
        {
            // Advanced calibration needs some form of dark correction: either automatic offset
            // correction or stored dark correction. Simulation is exempt.
            if (pDataProcessing.pAnalParam.AdvancedCnt > 0)
            {
                if (MDIMainFrm.m_properties[CurrentCh].OffsetACorr == false && MDIMainFrm.m_properties[CurrentCh].stdarkCorrection == false && pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                {
                    MessageBox.Show("Dark data is require for Advanced Calibration(Auto Dark or Current Dark).", "MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Clears overlay plots from index 0 to iOverlayCnt - 1 before the run starts.
            for(int i=0;i<pDataProcessing.iOverlayCnt;i++) SpectralOverlayPlot[i].ClearData();
            iOverlayViewCnt = 0;

            // A disconnected USB device ends the start without a message, after the overlays have
            // already been cleared.
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB && !MDIMainFrm.m_properties[CurrentCh].bUSBConnection) return;
            pthstart();
        }

        /// <summary>
        /// Simulation start: it resets the parser and repeat counters like PlayParamInit, but turns
        /// sequential play off and non-stop simulation on. It skips the detector connection check.
        /// </summary>
        public void SimInitRun()
        {
            pDataProcessing.m_MathParser = new SP_Analisys.MathParser();
            pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
            pDataProcessing.pAnalParam.SeqGoToRepeatCnt = 0;

            pDataProcessing.SeqPlayEnable = false;
            pDataProcessing.bSimRunNonStop = true;
            getDataStart();
        }

        /// <summary>
        /// Start path for Play. The detector interface needs both its AD and CM connections, or the
        /// method returns without a message. Any exception during parameter reset or start is
        /// reported only as Start Error.
        /// </summary>
        public void pthstart()        {
            try
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                {
                    if (MDIMainFrm.m_properties[CurrentCh].ADConnection == false || MDIMainFrm.m_properties[CurrentCh].CMConnection == false) return;
                }
                PlayParamInit();
                
                getDataStart();
            }
            catch
            {
                MessageBox.Show("Start Error");
            }
        }

        /// <summary>
        /// Gives the run a fresh math parser and sets the sequence repeat counters back to zero
        /// before sequential play is enabled.
        /// </summary>
        private void PlayParamInit()
        {
            try
            {
                pDataProcessing.m_MathParser = new SP_Analisys.MathParser();
                pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
                pDataProcessing.pAnalParam.SeqGoToRepeatCnt = 0;

                //sequential play	
                pDataProcessing.SeqPlayEnable = true;
            }
            catch
            {
                MessageBox.Show("PlayParamInit");
            }
        }

        /// <summary>
        /// Continues a sequence without resetting the parser or repeat counters, unlike pthstart.
        /// </summary>
        public void SequencePlay()
        {
            //sequential play
            pDataProcessing.SeqPlayEnable = true;
            getDataStart();
        }

        private void bRecord_Click(object sender, ItemClickEventArgs e)
        {
            pthRecordstart();
        }


        /// <summary>
        /// Copies the current plotted spectrum into a new snapshot and adds it to the shared
        /// snapshot list.
        /// </summary>
        private void BtnSnapShot_ItemClick(object sender, ItemClickEventArgs e)
        {
            MDIMainFrm.SnapShot SnapData = new MDIMainFrm.SnapShot();

            SnapData.SnapShotWL = new double[pDataProcessing.RpixelNum];
            SnapData.SnapShotData = new double[pDataProcessing.RpixelNum];
            SnapData.SnapShotTRAbsData = new double[pDataProcessing.RpixelNum];

            // The index is the list count before the add, so snapshots are numbered from zero in
            // insertion order.
            SnapData.index = MDIMainFrm.m_Snapshot.Count;
            // Either part is null when strModel or strSerial is null. Concatenation treats null as
            // empty, so the text can be just an underscore.
            SnapData.SnapShotDevInfo = MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() + "_" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString();
            SnapData.SnapShotDT = DateTime.Now;
            // Buffer.BlockCopy counts in bytes, so the length is sizeof(double) × RpixelNum. For
            // example, 1024 pixels give 8192 bytes.
            Buffer.BlockCopy(pDataProcessing.plotXArray, 0, SnapData.SnapShotWL, 0, sizeof(double) * pDataProcessing.RpixelNum);
            Buffer.BlockCopy(pDataProcessing.plotYArray, 0, SnapData.SnapShotData, 0, sizeof(double) * pDataProcessing.RpixelNum);
            // The TR/Abs array is filled only when the graph mode matches and its source array
            // exists. Otherwise it keeps its default zeros.
            if (pDataProcessing.AbsArray != null && pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode)
                Buffer.BlockCopy(pDataProcessing.AbsArray, 0, SnapData.SnapShotTRAbsData, 0, sizeof(double) * pDataProcessing.RpixelNum);
            else if (pDataProcessing.TrArray != null && pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode)
                Buffer.BlockCopy(pDataProcessing.TrArray, 0, SnapData.SnapShotTRAbsData, 0, sizeof(double) * pDataProcessing.RpixelNum);
            MDIMainFrm.m_Snapshot.Add(SnapData);
            // The explorer is notified after the add, so it can find the new entry in m_Snapshot.
            MDIMainFrm.m_AnalExplorer.AddSnapShot();
        }

        /// <summary>
        /// Starts recording only when not already recording. Any running acquisition is stopped,
        /// and the method waits for its close thread to finish. Application.DoEvents keeps
        /// processing UI messages during the wait, including queued BeginInvoke calls. A new data
        /// thread is started only if ThreadData is null.
        /// </summary>
        public void pthRecordstart()
        {
            //record on
            if (!pDataProcessing.StRecord)
            {
                pDataProcessing.ThreadStop();
                while (pDataProcessing.ThreadClose != null && pDataProcessing.ThreadClose.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }

                if (pDataProcessing.RecordStart(null, 0))
                {
                    // For real hardware, the graph annotations, peak list, trend cursors and trend
                    // data are reset. The trend start time is set to the current tick count.
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                    {
                        pDataProcessing.SeqPlayEnable = true;
                        SpectraGraph.Annotations.Clear();
                        if (m_FindPeakList != null)  m_FindPeakList.Close();
                        if (bAutoscale_flag) xAxis1.Range = new NationalInstruments.UI.Range(RangeMin, RangeMax);
                        TrendGraph.Cursors.Clear();
                        TrendGraph.Cursors.Add(xySimCursor);
                        TrendGraph.ClearData(); // TrendGraph Clear
                        pDataProcessing.StartTrendTime = DateTime.Now.Ticks;
                    }
                    if (pDataProcessing.ThreadData == null)
                    {
                        // The progress state shows Record only if the thread started. On failure
                        // the form is put back in the Stop state.
                        if (pDataProcessing.ThreadStart())
                        {
                            pDataProcessing.SeqPlayEnable = false;
                            InvokeProgressState(MDIMainFrm.EnumProgressState.Record);
                        }
                        else
                            InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);
                    }
                }
            }
        }

        private void bstop_1_Click(object sender, ItemClickEventArgs e)
        {
            iOverlayViewCnt = 0;
            // forceStop is set before pthstop, so acquisition code that checks this flag sees the
            // stop request.
            pDataProcessing.forceStop = true;
            pthstop();
        }

        public void pthstop()
        {
            // When recording in XLS format, the record document is saved only if data rows were
            // written. An empty record's file is deleted. Both happen before the data thread is
            // stopped.
            if (pDataProcessing.CurrSRFormat == DataProcessing.s_Format.XLS_Format && pDataProcessing.StRecord)
            {
                if(pDataProcessing.DataCnt>0)
                    pDataProcessing.XmlDoc.Save(pDataProcessing.strRecordPath);
                else
                {
                    FileInfo fi = new System.IO.FileInfo(pDataProcessing.strRecordPath);
                    fi.Delete();
                }
            }
            pDataProcessing.ThreadStop();
        }
        #endregion

    }
}
