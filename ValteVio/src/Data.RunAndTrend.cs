/*
 * Runs the Data form's acquisition lifecycle (run, one-shot read, record, stop) and keeps its
 * toolbar, progress bar, trend graph and simulation cursor in step with it. Button handlers check
 * device and calibration preconditions and reset sequence state on the shared pDataProcessing
 * object. They then start or stop its worker, and state changes go through InvokeProgressState and
 * ProgressState, which set processTtime and switch controls through CtlEnable. In simulation mode,
 * the trend cursor's position is mapped to a file and a record across MDIMainFrm.m_SimulData, and
 * that record's wavelength, irradiance and dark/reference data are loaded before redrawing. TEC,
 * balance and trend-property changes are applied directly when no data worker exists; otherwise a
 * flag is set on pDataProcessing instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.IO;
using DevExpress.XtraPrinting;
using ValteVio.Properties;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace ValteVio
{
    public partial class Data : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets processTtime from the current channel before the switch, then lets each state
        /// override it and restyle the progress bar. Non-detector example: IntegrationTime 100 and
        /// TimeAverage 3 give (100 + 15) * 3 = 345, and an AcqInterval of 500 raises it to 500.
        /// Detector example: pixelNum 1024 and TimeAverage 2 give 2048.
        /// </summary>
        public void ProgressState(MDIMainFrm.EnumProgressState Value)
        {
            if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
            {
                processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                // Floors the baseline at AcqInterval, so a run never uses less than the
                // acquisition interval.
                if (processTtime < MDIMainFrm.m_properties[CurrentCh].AcqInterval) processTtime = MDIMainFrm.m_properties[CurrentCh].AcqInterval;
            }
            else
            {
                // The detector interface derives the time from the pixel count rather than the
                // integration time.
                processTtime = pDataProcessing.pixelNum*MDIMainFrm.m_properties[CurrentCh].TimeAverage;
            }

            switch (Value)
            {
                // Run keeps the baseline computed above, including the AcqInterval floor.
                case MDIMainFrm.EnumProgressState.Run:
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "RUN";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    CtlEnable(false);
                    break;

                case MDIMainFrm.EnumProgressState.Oneshot:
                    // One shot recomputes without the AcqInterval floor, so in the example above
                    // it uses 345 rather than 500.
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector) processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "ONE SHOT";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    CtlEnable(false);
                    break;

                case MDIMainFrm.EnumProgressState.WaitTrg:
                    // While waiting for a trigger, a fixed 250 is used on every interface,
                    // replacing the computed value.
                    processTtime = 250;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "Wait Trigger";
                    repositoryItemProgressBar1.StartColor = Color.Crimson;
                    CtlEnable(false);
                    break;
                // Stop is the only state here that calls CtlEnable(true), making Run, Next Read
                // and Record usable again and disabling Pause.
                case MDIMainFrm.EnumProgressState.Stop:
                    RunState.Enabled = false;
                    barprogressRun.Edit.DisplayFormat.FormatString = "STOP";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    // Empties the progress bar so the next run starts from zero.
                    barprogressRun.EditValue = 0;
                    CtlEnable(true);
                    break;

                case MDIMainFrm.EnumProgressState.Record:
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "RECORD";
                    repositoryItemProgressBar1.StartColor = Color.Crimson;
                    // Record passes bRecord as true, so CtlEnable disables the run buttons but
                    // skips enabling the mode, reference, colour, TR and Abs controls.
                    CtlEnable(false, true);
                    break;

                case MDIMainFrm.EnumProgressState.Dark:
                    // Dark uses the same unfloored time as one shot.
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector) processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "DARK";
                    repositoryItemProgressBar1.StartColor = Color.DarkGray;
                    CtlEnable(false);
                    break;

                case MDIMainFrm.EnumProgressState.Ref:
                    // Ref also uses the unfloored time.
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector) processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    RunState.Enabled = true;
                    barprogressRun.Edit.DisplayFormat.FormatString = "REF";
                    repositoryItemProgressBar1.StartColor = Color.Gold;
                    CtlEnable(false);
                    break;

                // Simulation shows a full bar with RunState off, and it is the only state that
                // sleeps.
                case MDIMainFrm.EnumProgressState.Simulation:
                    RunState.Enabled = false;
                    barprogressRun.Edit.DisplayFormat.FormatString = "SIMULATION";
                    repositoryItemProgressBar1.StartColor = Color.Green;
                    barprogressRun.EditValue = 100;
                    CtlEnable(false);
                    // Blocks the calling thread for 100 ms after the controls are updated.
                    Thread.Sleep(100);
                    break;

                // setConfig changes only processTtime, and only under internal triggering; the
                // label, colour and control states stay as they were.
                case MDIMainFrm.EnumProgressState.setConfig:
                    if (pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.Internal)
                    {
                        if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Detector)
                        {
                            processTtime = (MDIMainFrm.m_properties[CurrentCh].IntegrationTime + 15) * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                            if (processTtime < MDIMainFrm.m_properties[CurrentCh].AcqInterval) processTtime = MDIMainFrm.m_properties[CurrentCh].AcqInterval;
                        }
                        else
                        {
                            processTtime = pDataProcessing.pixelNum * MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// bEnable true means idle: Run, Next Read and Record are enabled and Pause is disabled,
        /// and false inverts that. When busy and not recording, it enables the mode button, then
        /// reference scan and colour once dark data exists, then TR and Abs once both dark and
        /// reference exist. This method only ever turns those four controls on.
        /// </summary>
        private void CtlEnable(bool bEnable, bool bRecord = false)
        {
            bPause.Enabled = !bEnable;
            bRun.Enabled = bEnable;
            bNextRead.Enabled = bEnable;
            this.bRecord.Enabled = bEnable;

            // Control.Update repaints invalidated areas at once, so the new button states show
            // before the caller continues, for example before Simulation's 100 ms sleep.
            Update();
            if (!bRecord && !bEnable)
            {
                if (MDIMainFrm.m_deviceAnalList[CurrentCh].SeqEnable == 0)
                {
                    btMode.Enabled = true;
                }
                else
                {
                    btMode.Enabled = true;
                }

                if(pDataProcessing.stDark)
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
        }

        /// <summary>
        /// With advanced calibration active (AdvancedCnt &gt; 0), a run needs auto dark
        /// (OffsetACorr) or dark correction, except on the simulation interface. Failing that, it
        /// warns and returns before anything is cleared.
        /// </summary>
        private void b_play_Click(object sender, ItemClickEventArgs e)
        {
            if (pDataProcessing.pAnalParam.AdvancedCnt > 0)
            {
                if (!MDIMainFrm.m_properties[CurrentCh].OffsetACorr && !MDIMainFrm.m_properties[CurrentCh].stdarkCorrection && pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                {
                    MessageBox.Show("Dark data is require for Advanced Calibration(Auto Dark or Current Dark).", "MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Clears every overlay plot and resets the visible count, so a new run starts without
            // overlays.
            for (int i = 0; i < pDataProcessing.iOverlayCnt; i++) SpectralOverlayPlot[i].ClearData();
            iOverlayViewCnt = 0;

            // A disconnected USB device makes the click return silently, after the overlays were
            // already cleared.
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                if (!MDIMainFrm.m_properties[CurrentCh].bUSBConnection) return;

            pthstart();
        }
        /// <summary>
        /// Unlike pthstart, it needs no connection check, turns sequence play off and sets
        /// bSimRunNonStop before starting.
        /// </summary>
        public void SimInitRun()
        {
            pDataProcessing.m_MathParser = new ValteVio.SP_Analisys.MathParser();
            pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
            pDataProcessing.pAnalParam.SeqGoToRepeatCnt = 0;
            pDataProcessing.SeqPlayEnable = false;
            pDataProcessing.bSimRunNonStop = true;
            getDataStart();
        }
        public void pthstart()
        {
            // Returns if the data worker is already busy, so a second start cannot overlap a
            // running acquisition.
            if (pDataProcessing.ThreadData != null && pDataProcessing.ThreadData.IsBusy) return;

            // Any exception thrown by parameter setup or by getDataStart is caught here and
            // reported only as "Start Error".
            try
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                {
                    // The detector interface needs both the AD and CM connections; otherwise it
                    // returns without starting.
                    if (!MDIMainFrm.m_properties[CurrentCh].ADConnection || !MDIMainFrm.m_properties[CurrentCh].CMConnection) return;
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
        /// Gives each run a new MathParser and restarts the sequence repeat counters at zero, with
        /// sequence play enabled. Failures show a message box but do not stop the caller from
        /// continuing to getDataStart.
        /// </summary>
        private void PlayParamInit()
        {
            try
            {
                pDataProcessing.m_MathParser = new ValteVio.SP_Analisys.MathParser();
                pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
                pDataProcessing.pAnalParam.SeqGoToRepeatCnt = 0;
                pDataProcessing.SeqPlayEnable = true;
            }
            catch
            {
                MessageBox.Show("PlayParamInit");
            }
        }
        /// <summary>
        /// Restarts acquisition with sequence play on, keeping the existing parser and repeat
        /// counters, unlike pthstart.
        /// </summary>
        public void SequencePlay()
        {
            pDataProcessing.SeqPlayEnable = true;
            getDataStart();
        }

        private void bRecord_Click(object sender, ItemClickEventArgs e)
        {
            pthRecordstart();
        }

        /// <summary>
        /// Stores a copy of the displayed spectrum as a new snapshot. Its index equals the list
        /// count before the add, so indices run 0, 1, 2 and onward. Null model or serial parts
        /// become empty text in the "model_serial" label.
        /// </summary>
        private void BtnSnapShot_ItemClick(object sender, ItemClickEventArgs e)
        {
            MDIMainFrm.SnapShot SShot = new MDIMainFrm.SnapShot();
            // All three arrays hold RpixelNum doubles. The source arrays must be at least that
            // long, or BlockCopy throws.
            SShot.SnapShotWL = new double[pDataProcessing.RpixelNum];
            SShot.SnapShotData = new double[pDataProcessing.RpixelNum];
            SShot.SnapShotTRAbsData = new double[pDataProcessing.RpixelNum];
            SShot.index = MDIMainFrm.m_Snapshot.Count;
            SShot.SnapShotDevInfo = MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() + "_" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString();
            SShot.SnapShotDT = System.DateTime.Now;

            if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
            {
                // Buffer.BlockCopy counts bytes, so 8 * RpixelNum copies RpixelNum doubles; for
                // example, 2048 pixels means 16384 bytes. In Raman mode the X data comes from
                // RamanWLArray.
                Buffer.BlockCopy(pDataProcessing.RamanWLArray, 0, SShot.SnapShotWL, 0, 8 * pDataProcessing.RpixelNum);
                Buffer.BlockCopy(pDataProcessing.plotYArray, 0, SShot.SnapShotData, 0, 8 * pDataProcessing.RpixelNum);
                SShot.DataType = MDIMainFrm.UIMode.Raman;
            }
            else
            {
                Buffer.BlockCopy(pDataProcessing.plotXArray, 0, SShot.SnapShotWL, 0, 8 * pDataProcessing.RpixelNum);
                Buffer.BlockCopy(pDataProcessing.plotYArray, 0, SShot.SnapShotData, 0, 8 * pDataProcessing.RpixelNum);
                // The TR/Abs array is filled only when the graph is in Abs or TR mode and the
                // matching array exists; otherwise it stays all zeros from its allocation.
                if (pDataProcessing.AbsArray != null && pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode) Buffer.BlockCopy(pDataProcessing.AbsArray, 0, SShot.SnapShotTRAbsData, 0, 8 * pDataProcessing.RpixelNum);
                else if (pDataProcessing.TrArray != null && pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode) Buffer.BlockCopy(pDataProcessing.TrArray, 0, SShot.SnapShotTRAbsData, 0, 8 * pDataProcessing.RpixelNum);

                SShot.DataType = MDIMainFrm.UIMode.Spectra;
            }
            // Adds the snapshot to the shared list before notifying the explorer, which presumably
            // reads the new entry.
            MDIMainFrm.m_Snapshot.Add(SShot);
            MDIMainFrm.m_AnalExplorer.AddSnapShot();
        }
        /// <summary>
        /// Does nothing while a recording is already running. Otherwise it stops acquisition, waits
        /// for the close thread, and opens a record through RecordStart. If that fails, no further
        /// state changes.
        /// </summary>
        public void pthRecordstart()
        {
            if (!pDataProcessing.StRecord)
            {
                // The running acquisition is stopped first, so the recording starts from a fresh
                // worker.
                pDataProcessing.ThreadStop();
                // Waits, polling every 1 ms on the calling thread, until the close thread has ended
                // before a recording opens; the worker it waits for still invokes onto this thread.
                while (pDataProcessing.ThreadClose != null && pDataProcessing.ThreadClose.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                if (pDataProcessing.RecordStart(null, 0))
                {
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                    {
                        // On hardware, recording runs with sequence play on. Peak annotations and
                        // the peak list are removed so stale marks don't carry into the record.
                        pDataProcessing.SeqPlayEnable = true;
                        NationalInstruments.UI.WindowsForms.ScatterGraph tPGraph = null;
                        if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra) tPGraph = this.SpectraGraph;
                        else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman) tPGraph = this.RamanGraph;
                        tPGraph.Annotations.Clear();
                        if (m_FindPeakList != null) m_FindPeakList.Close();

                        // When autoscale is on, the spectrum X axis returns to the stored
                        // XRangeMin to XRangeMax range.
                        if (bAutoscale_flag) xAxis1.Range = new Range(XRangeMin, XRangeMax);
                        // Stores the trend start time in DateTime ticks (100 ns units).
                        pDataProcessing.StartTrendTime = System.DateTime.Now.Ticks;
                    }

                    // When no worker exists, the trend graph is cleared first, and a simulation
                    // gets its cursor re-added. The progress bar then shows Record or Stop,
                    // depending on whether ThreadStart succeeds.
                    if (pDataProcessing.ThreadData == null)
                    {
                        TrendGraph.Cursors.Clear();
                        if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation) TrendGraph.Cursors.Add(xySimCursor);                        
                        TrendGraph.ClearData();
                        pthRecordstart();
                        if (pDataProcessing.ThreadStart())
                        {
                            InvokeProgressState(MDIMainFrm.EnumProgressState.Record);
                        }
                        else InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// Sets forceStop on pDataProcessing before stopping, and resets the overlay view count.
        /// </summary>
        private void bstop_1_Click(object sender, ItemClickEventArgs e)
        {
            iOverlayViewCnt = 0;
            pDataProcessing.forceStop = true;
            pthstop();
        }

        /// <summary>
        /// For XML recordings, the document is saved only if at least one record was written; an
        /// empty record file is deleted instead. The worker is stopped in every case.
        /// </summary>
        public void pthstop()
        {
            if (pDataProcessing.CurrSRFormat == MDIMainFrm.RecordFormat.XML)
            {
                if (pDataProcessing.StRecord)
                {
                    if (pDataProcessing.DataCnt > 0) pDataProcessing.XmlDoc.Save(pDataProcessing.strRecordPath);
                    else
                    {
                        FileInfo fi = new FileInfo(pDataProcessing.strRecordPath);
                        fi.Delete();
                    }
                }
            }
            pDataProcessing.ThreadStop();
        }

        /// <summary>
        /// On hardware, shows the one-shot state and reads on a new thread, leaving the UI thread
        /// free. In simulation, the cursor position decides between three actions: restarting from
        /// the beginning, stepping through records already read, or reading the next one.
        /// </summary>
        private void bNextRead_Click(object sender, ItemClickEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.ScatterGraph tPGraph = null;
            if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra) tPGraph = this.SpectraGraph;
            else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman) tPGraph = this.RamanGraph;
            tPGraph.Annotations.Clear();

            if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                InvokeProgressState(MDIMainFrm.EnumProgressState.Oneshot);
                Thread readthread = new Thread(new ThreadStart(OnesReadData));
                readthread.Start();
            }
            else
            {
                if (MDIMainFrm.m_SimulData.Count > 0)
                {
                    int cursor = xySimCursor.GetCurrentIndex();
                    // Example: with 10 loaded records, cursor index 9 satisfies 9 >= 9, so the
                    // worker stops, the trend is cleared and the read starts over.
                    if (cursor >= MDIMainFrm.loadSimDataCnt -1)
                    {
                        pDataProcessing.ThreadStop();
                        TrendGraph.ClearData();
                        OnesReadData();
                    }
                    else if (trendPlot.GetXData().Length != 0 && cursor < pDataProcessing.CurSimReadPerTot - 1)
                    {
                        xySimCursor.MoveNext();
                        SimCursorDataChange();
                    }
                    else
                    {
                        OnesReadData();
                    }
                }
                else MessageBox.Show(Resources.simNotSelelect, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Times one DataProcess call with bOneRead set, using Acqsw, then returns the UI to Stop.
        /// It runs on the background thread started by bNextRead_Click, or directly on the UI
        /// thread in simulation.
        /// </summary>
        public void OnesReadData()
        {
            pDataProcessing.Acqsw.Reset();
            pDataProcessing.Acqsw.Restart();
            pDataProcessing.bOneRead = true;
            pDataProcessing.DataProcess();
            pDataProcessing.Acqsw.Stop();

            InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);
        }
        
        /// <summary>
        /// Sets the caption to "Data Count : read / total" followed by a record time. When every
        /// record has been read, it takes the last record of the last file. Otherwise it takes the
        /// current record, where CurSimReadDataCnt is one past its index. If the last file holds no
        /// records, no time line is added.
        /// </summary>
        public void strUISimInfoThreadStop()
        {
            InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);
            if (MDIMainFrm.m_SimulData[MDIMainFrm.m_SimulData.Count - 1].DataCount != 0)
            {
                if (pDataProcessing.CurSimReadPerTot == MDIMainFrm.loadSimDataCnt)
                {
                    strSimInfo.Caption = "Data Count : "
                                        + (pDataProcessing.CurSimReadPerTot).ToString() + " / "
                                        + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n"
                                        + MDIMainFrm.m_SimulData[MDIMainFrm.m_SimulData.Count - 1].RawDataInfo[MDIMainFrm.m_SimulData[MDIMainFrm.m_SimulData.Count - 1].DataCount - 1].getTime.ToString();
                }
                else
                {
                    strSimInfo.Caption = "Data Count : "
                                        + (pDataProcessing.CurSimReadPerTot).ToString() + " / "
                                        + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n"
                                        + MDIMainFrm.m_SimulData[pDataProcessing.CurSimReadFileCnt].RawDataInfo[pDataProcessing.CurSimReadDataCnt - 1].getTime.ToString();
                }
            }
            else
            {
                strSimInfo.Caption = "Data Count : "
                                        + (pDataProcessing.CurSimReadPerTot).ToString() + " / "
                                        + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n";
            }
        }

        /// <summary>
        /// Only in scope graph mode does the click toggle the trend panel and save the choice in
        /// bviewTrend; any other mode always hides the trend panel. The properties window is then
        /// pointed at the item matching the device type.
        /// </summary>
        private void bTimeline_Click(object sender, ItemClickEventArgs e)
        {
            bool TrendView = MDIMainFrm.m_properties[CurrentCh].bviewTrend;
            if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode)
            {
                if (!TrendView)
                {
                    SplitContainerMainScope.PanelVisibility = SplitPanelVisibility.Both;
                    TrendView = MDIMainFrm.m_properties[CurrentCh].bviewTrend = true;
                }
                else
                {
                    SplitContainerMainScope.PanelVisibility = SplitPanelVisibility.Panel1;
                    TrendView = MDIMainFrm.m_properties[CurrentCh].bviewTrend = false;
                }
            }
            else SplitContainerMainScope.PanelVisibility = SplitPanelVisibility.Panel1;              // 트랜드화면 제어
            // Device types are matched by exact string, and any type not listed falls back to
            // m_SMPropertiesItem.
            if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "Simulation")
            {
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SIMPropertiesItem;
            }
            else if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "Group Dev")
            {
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem;
            }
            else if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "sCCD")
            {
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_sCCDPropertiesItem;
            }
            else
            {
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
            }
        }

        /// <summary>
        /// Maps the channel's trend mode one-to-one onto the NI X-axis mode; a value outside these
        /// seven leaves the axis mode unchanged.
        /// </summary>
        public void SetTrendGraphMode()
        {
            if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.ScopeChart)
                TrendxAxis.Mode = AxisMode.ScopeChart;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.StripChart)
                TrendxAxis.Mode = AxisMode.StripChart;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.Fixed)
                TrendxAxis.Mode = AxisMode.Fixed;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleExact)
                TrendxAxis.Mode = AxisMode.AutoScaleExact;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleLoose)
                TrendxAxis.Mode = AxisMode.AutoScaleLoose;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleVisibleExact)
                TrendxAxis.Mode = AxisMode.AutoScaleVisibleExact;
            else if (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.AutoScaleVisibleLoose)
                TrendxAxis.Mode = AxisMode.AutoScaleVisibleLoose;
        }

        /// <summary>
        /// While a data worker exists, only SetTrendPrFlag is set instead of calling
        /// SetTrendProperty directly on this thread.
        /// </summary>
        public void SetTrendProperty_Call()
        {
            if (pDataProcessing.ThreadData != null)
                pDataProcessing.SetTrendPrFlag = true;
            else
            {
                pDataProcessing.SetTrendProperty();
            }
        }

        /// <summary>
        /// Ties a wavelength's trend cursor, TR/Abs cursor and time-trend plot to its checkbox in
        /// WLData. Any exception, such as an index without a matching plot, is swallowed.
        /// </summary>
        public void TrendCursorOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.TrendsCursor[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
                pDataProcessing.pAnalParam.TrAbsCursor[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
                pDataProcessing.pAnalParam.TimeTrendPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
            }
            catch { }
        }
        /// <summary>
        /// Ties a region's plot and its TR/Abs region plot to the RegionsData checkbox, and
        /// swallows errors the same way.
        /// </summary>
        public void RegionsOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.RegionsPlot[index].Visible =    MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[index].Checked;
                pDataProcessing.pAnalParam.TrAbsRegionPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[index].Checked;
            }
            catch { }
        }

        public void EquationsOnOff(int index)
        {
            try
            {
                // Equation plots come after the TrendCnt wavelength plots in TimeTrendPlot. For
                // example, with TrendCnt 4, equation 1 controls TimeTrendPlot[5].
                pDataProcessing.pAnalParam.TimeTrendPlot[pDataProcessing.pAnalParam.TrendCnt + index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[index].Checked;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Toggles stTEC. USB and TCP toolbox devices get the command at once, with 0 for off and 1
        /// for on. SM301 only sets SetTecOK, and only when a worker exists. The caption shows the
        /// action the next click performs: after switching off it reads "TEC ON" in blue.
        /// </summary>
        private void btnTEC_Click(object sender, ItemClickEventArgs e)
        {
            if (pDataProcessing.stTEC)
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB) pDataProcessing.USBDev.SetTEC(0, (short)USBDevCh);
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                {
                    pDataProcessing.TCPToolBoxDev.SetTECOnOff(0);
                }
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    if (pDataProcessing.ThreadData != null) pDataProcessing.SetTecOK = true;
                }
                pDataProcessing.stTEC = false;
                btnTEC.Caption = barTECStatus.Caption = "TEC ON";
                barTECStatus.ItemAppearance.Normal.BackColor = System.Drawing.Color.RoyalBlue;
            }
            else
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB) pDataProcessing.USBDev.SetTEC(1, (short)USBDevCh);
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                {
                    pDataProcessing.TCPToolBoxDev.SetTECOnOff(1);
                }
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    if (pDataProcessing.ThreadData != null) pDataProcessing.SetTecOK = true;
                }
                pDataProcessing.stTEC = true;
                btnTEC.Caption = barTECStatus.Caption = "TEC OFF";
                barTECStatus.ItemAppearance.Normal.BackColor = System.Drawing.Color.DarkRed;
            }
        }
        /// <summary>
        /// On the very first record (file 0, one record read), it sets the trend X range to 0
        /// through TotSimTrTime / 10000000.0 + 1; for example, 600000000 gives 0 to 61.
        /// </summary>
        public void GenSimCursorInfo()
        {
            if (pDataProcessing.CurSimReadFileCnt == 0 && pDataProcessing.CurSimReadPerTot == 1) TrendxAxis.Range = new Range(0, pDataProcessing.TotSimTrTime / 10000000.0 +1);
            // The cursor tag and caption update only when bSimLoad is false. Caption errors, for
            // example with CurSimReadDataCnt at 0, are swallowed.
            if (!pDataProcessing.bSimLoad)
            {
                xySimCursor.Tag = pDataProcessing.strSimCurTime;

                try
                {
                    strSimInfo.Caption = "Data Count : "
                                        + (pDataProcessing.CurSimReadPerTot).ToString() + " / "
                                        + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n"
                                        + MDIMainFrm.m_SimulData[pDataProcessing.CurSimReadFileCnt].RawDataInfo[pDataProcessing.CurSimReadDataCnt - 1].getTime.ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reacts only when a cursor drag finishes. If the simulation data has changed, it offers
        /// to rerun by clicking Run, rather than loading a record.
        /// </summary>
        private void TrendGraph_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            if (e.Action == NationalInstruments.UI.Action.DragComplete)
            {
                if (!pDataProcessing.stSimChanged)
                {
                    SimCursorDataChange();
                }
                else
                {
                    if (DialogResult.OK == MessageBox.Show("Simulation database has been changed. Please re-run \r\n Do you want to run again?", "MESSAGE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        bRun.PerformClick();
                }
            }
        }
        /// <summary>
        /// Turns the cursor's zero-based index into a one-based ordinal and walks the files,
        /// counting records until it reaches that ordinal. Example: with files of 3 and 5 records,
        /// cursor index 4 gives ordinal 5, which lands on file 1 at record index 1. Out-of-range
        /// ordinals change nothing.
        /// </summary>
        private void SimCursorDataChange()
        {
            int searchfile_index = 0;
            int searchdata_index = 0;
            int cursordata_index = 0;
            int searchdata = xySimCursor.GetCurrentIndex() + 1;

            if (searchdata > 0 && searchdata <= MDIMainFrm.loadSimDataCnt)
            {
                for (searchfile_index = 0; searchfile_index < MDIMainFrm.m_SimulData.Count; searchfile_index++)
                {
                    for (searchdata_index = 0; searchdata_index < MDIMainFrm.m_SimulData[searchfile_index].DataCount; searchdata_index++)
                    {
                        cursordata_index++;
                        if (cursordata_index == searchdata)
                        {
                            break;
                        }
                    }
                    if (cursordata_index == searchdata)
                    {
                        break;
                    }
                }

                strSimInfo.Caption = "Data Count : "
                                        + (cursordata_index).ToString() + " / "
                                        + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n"
                                        + MDIMainFrm.m_SimulData[searchfile_index].RawDataInfo[searchdata_index].getTime.ToString();
                // The cursor tag holds the record's time, and the channel's wavelength and
                // irradiance tables are overwritten with that file's data. The tables must be at
                // least as long as the file's arrays.
                xySimCursor.Tag = MDIMainFrm.m_SimulData[searchfile_index].RawDataInfo[searchdata_index].getTime;
                pDataProcessing.pixelNum = pDataProcessing.RpixelNum = MDIMainFrm.m_SimulData[searchfile_index].pixelNum;
                MDIMainFrm.m_SimulData[searchfile_index].WaveLength.CopyTo(DeviceInit.m_CurrentData[CurrentCh].WLTable, 0);
                MDIMainFrm.m_SimulData[searchfile_index].Irradiance.CopyTo(DeviceInit.m_CurrentData[CurrentCh].IrradCal, 0);
                pDataProcessing.getSimDarkRefData(searchfile_index, searchdata_index);
                // The X range is rebuilt only when the pixel count differs from the previous one.
                if (pDataProcessing.oldPixelNum != pDataProcessing.pixelNum)
                {
                    changeXrange(CurrentCh);
                    pDataProcessing.oldPixelNum = pDataProcessing.pixelNum;
                }
                pDataProcessing.CurSimReadFileCnt = searchfile_index;
                // Stores the count as index + 1, matching the "- 1" used when the caption builders
                // look up the record.
                pDataProcessing.CurSimReadDataCnt = searchdata_index + 1;
                pDataProcessing.SimCursorDataUpdate();
            }
        }

        /// <summary>
        /// While the worker is busy, it only sets balanceOK. Otherwise it calls BalanceEx
        /// immediately with iGSKIM.
        /// </summary>
        private void btBalance_ButtonClick(object sender, ItemClickEventArgs e)
        {
            if (pDataProcessing.ThreadData != null && pDataProcessing.ThreadData.IsBusy) pDataProcessing.balanceOK = true;
            else
            {
                DeviceInit.m_KSPLIB301USB.BalanceEx(0, pDataProcessing.iGSKIM);
            }
        }
    }
}
