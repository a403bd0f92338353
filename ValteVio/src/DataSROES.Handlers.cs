using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraEditors;
using NationalInstruments.UI;

namespace ValteVio
{
    /// <summary>
    /// Handlers wired by DataSROES.Designer.cs and the run members the other parts call. Each does
    /// what its twin in the Data window does, through this window's own controls.
    /// </summary>
    public partial class DataSROES
    {
        #region Run / Stop / Record
        private void b_play_Click(object sender, EventArgs e)
        {
            // Advanced calibration needs dark data (auto or current dark), except in simulation.
            if (pDataProcessing.pAnalParam.AdvancedCnt > 0 && !MDIMainFrm.m_properties[CurrentCh].OffsetACorr && !MDIMainFrm.m_properties[CurrentCh].stdarkCorrection
                && pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                MessageBox.Show("Dark data is require for Advanced Calibration(Auto Dark or Current Dark).", "MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB && !MDIMainFrm.m_properties[CurrentCh].bUSBConnection) return;
            pthstart();
        }

        private void bstop_1_Click(object sender, EventArgs e)
        {
            // The force flag is set first so the worker sees it while it shuts down.
            pDataProcessing.forceStop = true;
            pthstop();
        }

        /// <summary>
        /// A SPEA measurement is a run whose sequence (the spatial scan steps) starts from its first
        /// step. While it runs, SPEA STOP is the enabled button (see ProgressState).
        /// </summary>
        private void btnSPEAStart_Click(object sender, EventArgs e)
        {
            bSPEAStart = true;
            pDataProcessing.PosCnt = 0;
            b_play_Click(sender, e);
        }

        private void btnSPEAStop_Click(object sender, EventArgs e)
        {
            bSPEAStart = false;
            bstop_1_Click(sender, e);
        }

        public void pthstart()
        {
            // A busy worker means a run is already active.
            if (pDataProcessing.ThreadData != null && pDataProcessing.ThreadData.IsBusy) return;
            // A fresh parser and zeroed counters make the run start at the first sequence step.
            pDataProcessing.m_MathParser = new SP_Analisys.MathParser();
            pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
            pDataProcessing.pAnalParam.SeqGoToRepeatCnt = 0;
            SequencePlay();
        }

        public void SequencePlay()
        {
            pDataProcessing.SeqPlayEnable = true;
            if (pDataProcessing.ThreadStart()) InvokeProgressState(EnumProgressState.Run);
        }

        public void pthstop()
        {
            // An XML recording is saved if it holds data, otherwise its empty file is deleted.
            if (pDataProcessing.CurrSRFormat == MDIMainFrm.RecordFormat.XML && pDataProcessing.StRecord)
            {
                if (pDataProcessing.DataCnt > 0) pDataProcessing.XmlDoc.Save(pDataProcessing.strRecordPath);
                else new FileInfo(pDataProcessing.strRecordPath).Delete();
            }
            pDataProcessing.ThreadStop();
            // DataProcessing reports run states only to a Data window, so this window sets its own.
            InvokeProgressState(EnumProgressState.Stop);
        }

        private void bRecord_Click(object sender, EventArgs e)
        {
            if (pDataProcessing.StRecord) return;
            // A running acquisition is stopped and its close thread awaited, so two workers never run.
            pDataProcessing.ThreadStop();
            while (pDataProcessing.ThreadClose != null && pDataProcessing.ThreadClose.IsAlive) { Application.DoEvents(); Thread.Sleep(1); }
            if (!pDataProcessing.RecordStart(null, 0)) return;
            if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                pDataProcessing.SeqPlayEnable = true;
                SpectraGraph.Annotations.Clear();
                if (m_FindPeakList != null) m_FindPeakList.Close();
                pDataProcessing.StartTrendTime = DateTime.Now.Ticks;
            }
            if (pDataProcessing.ThreadData == null)
            {
                TrendGraph.ClearData();
                InvokeProgressState(pDataProcessing.ThreadStart() ? EnumProgressState.Record : EnumProgressState.Stop);
            }
        }

        private void bNextRead_Click(object sender, EventArgs e)
        {
            SpectraGraph.Annotations.Clear();
            // The read runs on its own thread so the window stays responsive; it ends in Stop.
            InvokeProgressState(EnumProgressState.Oneshot);
            new Thread(new ThreadStart(OnesReadData)).Start();
        }

        public void OnesReadData()
        {
            pDataProcessing.Acqsw.Reset();
            pDataProcessing.Acqsw.Restart();
            // Set before processing so DataProcess handles this as a single read.
            pDataProcessing.bOneRead = true;
            pDataProcessing.DataProcess();
            pDataProcessing.Acqsw.Stop();
            InvokeProgressState(EnumProgressState.Stop);
        }

        private void InvokeProgressState(EnumProgressState Value)
        {
            if (this.InvokeRequired) this.BeginInvoke(new ProgressDelegate(ProgressState), new object[] { Value });
            else ProgressState(Value);
        }

        /// <summary>
        /// Shows the run state in the status bar and locks the run buttons while the device is
        /// busy. One frame is taken to last (IntegrationTime + 15) * TimeAverage ms, at least the
        /// acquisition interval while running.
        /// </summary>
        private void ProgressState(EnumProgressState Value)
        {
            processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
            if (Value == EnumProgressState.Run && processTtime < MDIMainFrm.m_properties[CurrentCh].AcqInterval) processTtime = MDIMainFrm.m_properties[CurrentCh].AcqInterval;

            bool bStop = Value == EnumProgressState.Stop;
            progressRun.Text = Value.ToString().ToUpper();
            progressRun.ChunkColor = (Value == EnumProgressState.Record) ? Color.Crimson : (Value == EnumProgressState.Dark) ? Color.DarkGray : Color.Green;
            if (bStop) progressRun.Value = 0;
            bRun.Enabled = bNextRead.Enabled = bRecord.Enabled = btnSPEAStart.Enabled = bStop;
            bPause.Enabled = btnSPEAStop.Enabled = !bStop;
        }

        private void RunState_Tick(object sender, EventArgs e)
        {
            if (pDataProcessing == null || !pDataProcessing.stGetData || pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation) return;
            // Below 100 ms a proportional bar would only flicker, so it is empty for the first 5 ms
            // and full after that.
            if (processTtime < 100) progressRun.Value = (pDataProcessing.Acqsw.ElapsedMilliseconds < 5) ? 0 : 100;
            else progressRun.Value = (int)Math.Min(100, pDataProcessing.Acqsw.ElapsedMilliseconds / processTtime * 100);

            if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.AcqType)
            {
                // One sample per tick, so Min, Max and Avg are weighted by ticks.
                pDataProcessing.ActTimeList.Add(pDataProcessing.AcqTime);
                strTime.Text = "Acq:" + pDataProcessing.AcqTime.ToString("F0") + "ms" + " " +
                               "Min:" + pDataProcessing.ActTimeList.Min().ToString("F0") + "ms" + " " +
                               "Max:" + pDataProcessing.ActTimeList.Max().ToString("F0") + "ms" + " " +
                               "Avg:" + pDataProcessing.ActTimeList.Average().ToString("F1") + "ms";
            }
            else
            {
                // 1000 ms and more are shown in seconds, e.g. 1530 becomes "1.5sec".
                strTime.Text = "Proc:" + (pDataProcessing.ProcTime < 1000 ? pDataProcessing.ProcTime.ToString("F1") + "ms" : (pDataProcessing.ProcTime / 1000).ToString("F1") + "sec");
            }
        }
        #endregion

        #region View
        private void bTimeline_Click(object sender, EventArgs e)
        {
            // The trend sits left of the scan views; hiding it leaves the scan map and spatial data.
            MDIMainFrm.m_properties[CurrentCh].bviewTrend = !MDIMainFrm.m_properties[CurrentCh].bviewTrend;
            splitContainerControl2.PanelVisibility = MDIMainFrm.m_properties[CurrentCh].bviewTrend ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
            MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SPEAPropertiesItem;
        }

        private void btMode_ButtonClick(object sender, EventArgs e)
        {
        }

        // This window has no tab per view mode: the mode items switch the processing directly.
        // Colour, T/R and Abs are enabled only once dark (and reference) exist.
        private void TS_Scope_Click(object sender, EventArgs e)
        {
            btMode.Image = global::ValteVio.Properties.Resources.scope_48;
            pDataProcessing.m_NextViewMode = pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.ScopeMode;
        }

        private void TS_Color_Click(object sender, EventArgs e)
        {
            btMode.Image = global::ValteVio.Properties.Resources.color_48;
            pDataProcessing.m_NextViewMode = pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.ColorMode;
        }

        private void TS_TR_Click(object sender, EventArgs e)
        {
            btMode.Image = global::ValteVio.Properties.Resources.TR_48;
            pDataProcessing.m_NextViewMode = pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.TRMode;
        }

        private void TS_Abs_Click(object sender, EventArgs e)
        {
            btMode.Image = global::ValteVio.Properties.Resources.abs_48;
            pDataProcessing.m_NextViewMode = pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.AbsMode;
        }

        private void SelectModeTab_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            // One graph panel serves both tabs: alone on the Spectra tab, beside the lens and scan
            // controls on the Main tab (see TabSetinit).
            if (e.NewValue.Name == "TabSpectra") TabSpectraPanel.Controls.Add(PanelMainGraph);
            else splitContTop.Panel2.Controls.Add(PanelMainGraph);
        }

        private void btSMSetup_Click(object sender, EventArgs e)
        {
            MDIMainFrm.m_PropertiesWindow.Show();
            MDIMainFrm.SelDevIndex = CurrentCh;
            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
        }

        public void SetTrendGraphMode()
        {
            // A mode not listed leaves the axis mode unchanged.
            if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.ScopeChart) TrendxAxis.Mode = AxisMode.ScopeChart;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.StripChart) TrendxAxis.Mode = AxisMode.StripChart;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.Fixed) TrendxAxis.Mode = AxisMode.Fixed;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleExact) TrendxAxis.Mode = AxisMode.AutoScaleExact;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleLoose) TrendxAxis.Mode = AxisMode.AutoScaleLoose;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleVisibleExact) TrendxAxis.Mode = AxisMode.AutoScaleVisibleExact;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleVisibleLoose) TrendxAxis.Mode = AxisMode.AutoScaleVisibleLoose;
        }

        public void SetTrendProperty_Call()
        {
            // While a worker exists the change is only flagged for it; otherwise it applies at once.
            if (pDataProcessing.ThreadData != null) pDataProcessing.SetTrendPrFlag = true;
            else pDataProcessing.SetTrendProperty();
        }

        public void changeLineColor(int ChannelNum)
        {
            RealPlot.LineColor = MDIMainFrm.m_properties[ChannelNum].linecolor;
        }
        #endregion

        #region Files
        private void bImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Load Data";
            openFileDialog1.InitialDirectory = MDIMainFrm.startupPath + @"\Data";
            openFileDialog1.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            // A saved spectrum has a "[Data]" line, a header line, then rows that end in wavelength
            // and intensity (T/R and Abs files add one more column). "[Color Data]" ends the block.
            List<double> wl = new List<double>();
            List<double> intensity = new List<double>();
            string[] lines = File.ReadAllLines(openFileDialog1.FileName);
            int start = Array.FindIndex(lines, l => l.Contains("[Data]")) + 2;
            if (start < 2)
            {
                MessageBox.Show("The selected file could not be loaded.", openFileDialog1.FileName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int skip = (lines[start - 1].Contains("Transmision") || lines[start - 1].Contains("Absorbance")) ? 1 : 0;
            for (int i = start; i < lines.Length && !lines[i].Contains("[Color Data]"); i++)
            {
                string[] lineArray = lines[i].Split(',');
                wl.Add(double.Parse(lineArray[lineArray.Length - 2 - skip]));
                intensity.Add(double.Parse(lineArray[lineArray.Length - 1 - skip]));
            }
            // changeXrange plots RpixelNum points; a shorter file repeats its last point.
            for (int i = 0; i < pDataProcessing.RpixelNum && wl.Count > 0; i++)
            {
                pDataProcessing.importWL[i] = wl[Math.Min(i, wl.Count - 1)];
                pDataProcessing.importDataArray[i] = intensity[Math.Min(i, wl.Count - 1)];
            }
            bDisplayImport = true;
            changeXrange(CurrentCh);
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            pDataProcessing.OpenSaveDataDlg();
        }
        #endregion

        #region Peaks and scan table
        private void FindPeakData(ref int PeakNum)
        {
            List<FindPeakList.PEAKDATA> peaks = new List<FindPeakList.PEAKDATA>();
            pDataProcessing.m_SigProcessing.FindPeakData(peaks, DeviceInit.m_CurrentData[CurrentCh].WLTable, pDataProcessing.plotYArray, MDIMainFrm.m_properties[CurrentCh].pPeakMethod, 65535, MDIMainFrm.m_properties[CurrentCh].Threshold, MDIMainFrm.m_properties[CurrentCh].NoiseMultiplier, ref PeakNum);
            peaks.CopyTo(0, m_PEAKDATA, 0, Math.Min(peaks.Count, m_PEAKDATA.Length));
        }

        /// <summary>
        /// Fills the distance table with the first SeqCount points of the map, with the
        /// pseudo-actinometry correction factor of each point when PseudoAItem has one, and draws
        /// the map as Load does for a stored scan.
        /// </summary>
        public void DSTableAndMapInit(int SeqCount, MDIMainFrm.DistanceItemList DistItem, MDIMainFrm.DistanceItemList PseudoAItem)
        {
            DistanceScanTest = DistItem;
            double[] factor = PseudoAItem?.m_PseudoAData.CorectionFactor;
            DSData.Rows.Clear();
            for (int i = 0; i < SeqCount; i++)
                DSData.Rows.Add(i + 1, DistItem.sStageAbsVal[i].X, DistItem.sStageAbsVal[i].Y, (factor != null && i < factor.Length) ? factor[i] : 0.0, DistItem.sScanMapSet.hold);
            DSTable.DataSource = DSData;

            MDIMainFrm.m_MRStage.m_StageAbsVal = new SPEAProperties.StageAbsVal[DistItem.sStageAbsVal.Length, DistItem.sStageAbsVal.Length];
            for (int i = 0; i < DistItem.sStageAbsVal.Length; i++)
                MDIMainFrm.m_MRStage.m_StageAbsVal[DistItem.sStageAbsVal[i].X, DistItem.sStageAbsVal[i].Y] = DistItem.sStageAbsVal[i];
            MDIMainFrm.m_MRStage.DrawMap(panel_Map, MapBox, DistItem.sScanMapSet, true);
        }
        #endregion
    }
}
