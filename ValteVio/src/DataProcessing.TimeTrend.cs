/*
 * Turns each newly acquired spectrum into time-trend values, then moves a measurement sequence
 * forward by examining its current step. CalculateTimeTrend reads the current arrays (plotYArray,
 * TrArray, AbsArray) and computes cursor trends, region equations, parser-based general equations
 * and TG fits. It appends each result to its TimeTrendPlot, stores it in _Parameters[name][1] and
 * places it in ParamData. The order matters: trends and region equations fill _Parameters before
 * the general equations read them, and the sequence block after them tests thresholds against
 * those fresh values. Sequence progress lives in shared fields such as CurSequenceCnt,
 * SeqElapsedTime, SeqElapsedCnt, satisfiedCnt and PosCnt, so a step that is still waiting just
 * returns and is examined again on the next call. UI work is marshalled with Invoke onto the
 * form's thread, while most plot clears run on thread-pool tasks that are not awaited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using ValteVio.Properties;
using static ValteVio.MDIMainFrm;


namespace ValteVio
{
    ////////////////////////////////////////////////////////////////////////////////
    /// DataProcessing class

    unsafe public partial class DataProcessing
    {
        /// <summary>
        /// Calculate Time Trend, Equation, Region, Advanced 
        /// </summary>
        /// <param name="pTrendGraph"></param>
        /// <param name="ElapsedTime"></param>
        public void CalculateTimeTrend(ScatterGraph pTrendGraph, double ElapsedTime)
        {
            // Initiaize graph and data size
            double trendvalue = 0;

            // A SPEA window has no pFormData; FormUIupdate runs this on that window's thread.
            if (pFormData == null && pFormDataSROES == null)
                return;

            // Cleared on every call, so it is true only on the single frame where a Record step
            // opens its sequence recording further down.
            bSeqRecord = false; //  Sequence데이터 미저장으로 초기화 

            // ParamData is a new array on every call, laid out as trends [0, TrendCnt), equations
            // [TrendCnt, TrendCnt + EquationCnt) and advanced items after them. Because it is
            // never reused, references later added to DistanceParamDataArray keep the values of
            // the frame that added them.
            this.ParamData = new double[pAnalParam.TrendCnt + pAnalParam.EquationCnt + pAnalParam.AdvancedCnt];

            // trend data calculation
            for (int i = 0; i < pAnalParam.TrendCnt; i++)
            {
                // Column 4 of the trend row selects the source array: 0 plotYArray, 1 TrArray, 2
                // AbsArray, and any other integer falls back to plotYArray. Non-numeric text makes
                // int.Parse throw, and nothing in this method catches that.
                int DataType = int.Parse(m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[4].Text);
                double[] PlotData;
                if (DataType == 0)
                    PlotData = plotYArray;
                else if (DataType == 1)
                    PlotData = TrArray;
                else if (DataType == 2)
                    PlotData = AbsArray;
                else
                    PlotData = plotYArray;

                // Linear interpolation between the two pixels around the cursor: P[x] + (P[x+1] -
                // P[x]) * CoeffY. Example: IntpXindex 10, P[10] = 100, P[11] = 120 and CoeffY 0.25
                // give 105. IntpXindex + 1 must still lie inside the chosen array.
                trendvalue = PlotData[pAnalParam.m_TrendCursorPos[i].IntpXindex] + (PlotData[pAnalParam.m_TrendCursorPos[i].IntpXindex + 1] - PlotData[pAnalParam.m_TrendCursorPos[i].IntpXindex]) * pAnalParam.m_TrendCursorPos[i].CoeffY;
                // Any exception from appending to the plot is discarded, so the value is still
                // stored in the parameter buffer and ParamData below.
                try
                {
                    // With pFormData null the null-conditional yields null, the comparison is
                    // false, and the point is appended on the current thread. Control.Invoke
                    // blocks until the UI thread has run the delegate, so the captured loop
                    // variable i still holds this pass's value.
                    if (pFormData?.InvokeRequired == true)
                        pFormData.Invoke((MethodInvoker)delegate { pAnalParam.TimeTrendPlot[i].PlotXYAppend(ElapsedTime, trendvalue); });
                    else
                        pAnalParam.TimeTrendPlot[i].PlotXYAppend(ElapsedTime, trendvalue);
                }
                catch    //// 저장중 에러로 인한 그래프 Thread 취소
                {

                }


                // _Parameters is keyed by the name in column 0, and slot [1] carries the latest
                // value that the general equations and the sequence thresholds read.
                if (_Parameters != null)
                    _Parameters[m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[0].Text][1] = trendvalue;   // Parameter Buffer 저장   <----

                // Trend i owns slot i of ParamData.
                ParamData[i] = trendvalue;

                // A fresh array is allocated on every trend iteration and only slot i is filled.
                // Its length covers trends and equations, but only trend slots are touched here.
                tmpTrendElapsed = new double[pAnalParam.TrendCnt + pAnalParam.EquationCnt];
                tmpTrendElapsed[i] = ElapsedTime;

                // For i > 0 the value is appended when it differs from trend 0's value in this
                // frame. For i = 0 the comparison is with itself, so trend 0's value is appended
                // only while timetrendData is empty. Example: trends 5.0, 5.0, 7.0 on a later
                // frame append only 7.0.
                if (!ParamData[0].Equals(ParamData[i]) || timetrendData.Count == 0)   //  중복값 및 처음값 제외//   Time Trend 데이터 리스트 저장
                    timetrendData.Add(ParamData[i]);

                // Because tmpTrendElapsed was just reallocated, slot 0 holds ElapsedTime only when
                // i = 0 and holds 0 otherwise. So for i > 0 the time is appended whenever
                // ElapsedTime is non-zero, and for i = 0 only while TrendElapsedTime is still
                // empty.
                if (!tmpTrendElapsed[0].Equals(tmpTrendElapsed[i]) || TrendElapsedTime.Count == 0)
                    TrendElapsedTime.Add(tmpTrendElapsed[i]);



            }


            // equation calculation
            for (int i = 0; i < pAnalParam.EquationCnt; i++)
            {

                // Rows whose column 3 is "0" are computed here from the spectrum. Other rows get
                // no value in this loop; the rows listed in GenEqArrayPos are evaluated by the
                // parser further down.
                ListViewItem Eqlist = m_deviceAnalList[CurrentCh].EquationData.Items[i];


                // Calculation equation data using the region enable item
                if (Eqlist.SubItems[3].Text == "0")
                {
                    // Column 6 selects the source array with the same 0/1/2 mapping as the trend
                    // loop.
                    int DataType = int.Parse(m_deviceAnalList[CurrentCh].EquationData.Items[i].SubItems[6].Text);
                    double[] PlotData;
                    if (DataType == 0)
                        PlotData = plotYArray;
                    else if (DataType == 1)
                        PlotData = TrArray;
                    else if (DataType == 2)
                        PlotData = AbsArray;
                    else
                        PlotData = plotYArray;

                    // delta cursor y data
                    pAnalParam.m_RegionArrayData[i].RegionYArray[0] = PlotData[pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex] + (PlotData[pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex + 1] - PlotData[pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex]) * pAnalParam.m_RegionArrayData[i].startIntp.CoeffY;
                    // RegionYArray layout: slot 0 is the interpolated start, the middle slots are
                    // the raw samples of the pixels after the start index, whose wavelengths
                    // RegionXArray holds in the same slots, and the last slot is the interpolated
                    // end. The loop also writes the last slot, which the next line then overwrites.
                    for (int j = 0; j < pAnalParam.m_RegionArrayData[i].ArrayCnt - 1; j++)
                        pAnalParam.m_RegionArrayData[i].RegionYArray[j + 1] = PlotData[pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex + j + 1];
                    // The end point is interpolated with endIntp the same way the start was.
                    // Example: with ArrayCnt 5 the region holds the interpolated start, three raw
                    // pixels and the interpolated end.
                    pAnalParam.m_RegionArrayData[i].RegionYArray[pAnalParam.m_RegionArrayData[i].ArrayCnt - 1] = PlotData[pAnalParam.m_RegionArrayData[i].endIntp.IntpXindex] + (PlotData[pAnalParam.m_RegionArrayData[i].endIntp.IntpXindex + 1] - PlotData[pAnalParam.m_RegionArrayData[i].endIntp.IntpXindex]) * pAnalParam.m_RegionArrayData[i].endIntp.CoeffY;

                    // Operation data calculation
                    if (pAnalParam.m_RegionArrayData[i].m_Operation == Operration.Sum)
                        trendvalue = pAnalParam.m_RegionArrayData[i].RegionYArray.Sum();
                    else if (pAnalParam.m_RegionArrayData[i].m_Operation == Operration.Average)
                        trendvalue = pAnalParam.m_RegionArrayData[i].RegionYArray.Average();
                    else if (pAnalParam.m_RegionArrayData[i].m_Operation == Operration.Minimum)
                        trendvalue = pAnalParam.m_RegionArrayData[i].RegionYArray.Min();
                    else if (pAnalParam.m_RegionArrayData[i].m_Operation == Operration.Maximum)
                        trendvalue = pAnalParam.m_RegionArrayData[i].RegionYArray.Max();
                    else if (pAnalParam.m_RegionArrayData[i].m_Operation == Operration.Integral)
                    {

                        // Trapezoidal integration over the region's wavelength axis: each
                        // neighbouring pair adds (y[j] + y[j+1]) * (x[j+1] - x[j]) / 2. Example: x
                        // 500, 501, 502 with y 2, 4, 6 give 3 + 5 = 8.
                        trendvalue = 0;
                        for (int j = 0; j < pAnalParam.m_RegionArrayData[i].ArrayCnt - 1; j++)
                        {
                            trendvalue = trendvalue + (pAnalParam.m_RegionArrayData[i].RegionYArray[j] + pAnalParam.m_RegionArrayData[i].RegionYArray[j + 1]) * (pAnalParam.m_RegionArrayData[i].RegionXArray[j + 1] - pAnalParam.m_RegionArrayData[i].RegionXArray[j]) / 2;
                        }


                    }
                    else if (pAnalParam.m_RegionArrayData[i].m_Operation == Operration.STD)
                    {
                        // Population standard deviation, dividing the squared deviations by
                        // ArrayCnt rather than ArrayCnt - 1. Example: y 2, 4, 6 give mean 4,
                        // squared sum 8, and sqrt(8 / 3) ≈ 1.633.
                        double mean = 0.0;
                        double sum = 0.0;

                        foreach (double num in pAnalParam.m_RegionArrayData[i].RegionYArray)
                        {
                            mean += num;
                        }
                        // The mean sums every element of RegionYArray but divides by ArrayCnt, so
                        // the two must match for a true mean.
                        mean = mean / pAnalParam.m_RegionArrayData[i].ArrayCnt;

                        foreach (double num in pAnalParam.m_RegionArrayData[i].RegionYArray)
                        {
                            sum += Math.Pow(num - mean, 2);
                        }



                        // Calculate standard deviation
                        trendvalue = Math.Sqrt(sum / pAnalParam.m_RegionArrayData[i].ArrayCnt);
                    }



                    // Region equation i plots into TimeTrendPlot[TrendCnt + i], the same offset it
                    // uses in ParamData. Plotting errors are dropped as in the trend loop.
                    try
                    {
                        if (pFormData?.InvokeRequired == true)
                            pFormData.Invoke((MethodInvoker)delegate { pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + i].PlotXYAppend(ElapsedTime, trendvalue); });
                        else
                            pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + i].PlotXYAppend(ElapsedTime, trendvalue);
                    }
                    catch
                    {

                    }

                    // Both writes share one try block. If the _Parameters write throws, for
                    // example when _Parameters is null, the ParamData write is skipped too and
                    // that slot keeps the 0 it got at allocation.
                    try
                    {
                        _Parameters[Eqlist.SubItems[0].Text][1] = trendvalue;   // Parameter Buffer 저장   
                        ParamData[pAnalParam.TrendCnt + i] = trendvalue;
                    }
                    catch
                    {


                    }

                }
            }


            // generate equation calculation

            int k = 0;   // General equation index Count 
            // cnt counts general equations solved in this call. lastCnt holds cnt at the end of
            // the previous full pass, and the two together decide when the retry loop stops.
            int cnt = 0;
            int lastCnt = -1;   // cnt at the end of the previous full pass
            // Single-element output buffer that Calculate fills with the equation's result.
            double[] Genvalue = new double[1];
            // Each entry is an equation row index, and an entry becomes -1 once solved so that
            // later passes skip it.
            int[] CalArrayPos = new int[pAnalParam.EquationCnt];   // General equation index 저장
            // Working on a copy keeps GenEqArrayPos intact for the next frame. CopyTo throws if
            // GenEqArrayPos is longer than EquationCnt.
            pAnalParam.GenEqArrayPos.CopyTo(CalArrayPos, 0);

            // _PseudoA_CF is written before the parser runs so formulas can use it.
            // SetPseudoACorrFactor is changed later in this call by the spatial-distribution step,
            // so a new factor reaches the equations on the following frame.
            if (_Parameters != null)
                _Parameters["_PseudoA_CF"][1] = SetPseudoACorrFactor;   // Parameter Buffer 저장   <----

            // General equations can refer to each other's results through _Parameters, so they are
            // evaluated round-robin. An equation whose Calculate fails stays pending and is
            // retried on the next pass, after others have filled their parameters. The loop ends
            // once every one of the GenEqCnt equations has succeeded, or after a full pass that
            // computes none.
            while (pAnalParam.GenEqCnt > 0)
            {
                // Entries already solved in an earlier pass hold -1 and are passed over.
                if (CalArrayPos[k] != -1)      // equation calculation
                {
                    ListViewItem GenEqlist = m_deviceAnalList[CurrentCh].EquationData.Items[CalArrayPos[k]];
                    // Calculate gets the formula text from column 4 and the whole parameter
                    // buffer. A false return leaves the entry pending for the next pass.
                    if (m_MathParser.Calculate(GenEqlist.SubItems[4].Text, _Parameters, Genvalue))
                    {

                        // Invoke is synchronous, so k and CalArrayPos[k] read inside the delegate
                        // still refer to this equation.
                        if (pFormData?.InvokeRequired == true)
                            pFormData.Invoke((MethodInvoker)delegate { pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + CalArrayPos[k]].PlotXYAppend(ElapsedTime, Genvalue[0]); });
                        else
                            pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + CalArrayPos[k]].PlotXYAppend(ElapsedTime, Genvalue[0]);

                        // Storing the result in _Parameters is what lets equations tried later in
                        // the same loop use it.
                        _Parameters[GenEqlist.SubItems[0].Text][1] = Genvalue[0];   // Parameter Buffer 저장 
                        ParamData[pAnalParam.TrendCnt + CalArrayPos[k]] = Genvalue[0];

                        // Marking the entry -1 keeps it from being evaluated and counted twice.
                        CalArrayPos[k] = -1;
                        cnt++;

                    }
                }


                // Worked example with GenEqCnt 3, where equation 0 uses the result of equation 2.
                // Pass 1 solves 1 and 2 (cnt 2, and lastCnt goes from -1 to 2). Pass 2 solves 0,
                // cnt reaches 3 and the check below ends the loop. If equation 0 could never be
                // solved, pass 2 ends with cnt still 2, equal to lastCnt, and the loop breaks.
                k++;
                if (k == pAnalParam.GenEqCnt)
                {
                    k = 0;
                    // lastCnt starts at -1, so the first full pass can never take this exit.
                    if (cnt == lastCnt)
                        break;
                    lastCnt = cnt;
                }

                // Checked after every single step, so the loop also ends mid-pass as soon as the
                // last pending equation succeeds.
                if (cnt == pAnalParam.GenEqCnt)
                    break;
            }


            // Sequence Calculation


            // Sequence of Cycle running,  Device is Spectrometer 
            if (bOneRead == false && SeqPlayEnable == true && pAnalParam.SequenceCnt > 0 && CurSequenceCnt < pAnalParam.SequenceCnt && m_deviceAnalList[CurrentCh].SeqEnable == 0)
            {
                // Each call runs the case for the step CurSequenceCnt points to. A step that
                // finishes advances CurSequenceCnt and stamps SeqElapsedTime and SeqElapsedCnt. A
                // step that is still waiting changes neither, so the same case runs again next
                // frame. stateMeetCondition records that a waiting step's condition was reached on
                // this frame.
                bool stateMeetCondition = false;

                // Outside a Go To loop (SeqGoToRepeatCnt 0), a new hidden cursor is built on every
                // frame. cursorCreate tells the cases that it is not on the graph yet, and the
                // cases that show it add it and record its index in CursorNum.
                NationalInstruments.UI.XYCursor SequenceCursor = null;



                bool cursorCreate = false;

                if (pAnalParam.SeqGoToRepeatCnt == 0)
                {
                    SequenceCursor = new NationalInstruments.UI.XYCursor();
	                SequenceCursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
	                SequenceCursor.PointStyle = PointStyle.None;
	                SequenceCursor.SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
	                SequenceCursor.LabelDisplay = XYCursorLabelDisplay.XValueOnly;
	                SequenceCursor.LabelAlignment = PointAlignment.TopCenter;
	                // Semi-transparent black label background: alpha 80 of 255.
	                SequenceCursor.LabelBackColor = Color.FromArgb(80, 0, 0, 0);
	                SequenceCursor.Visible = false;
	                SequenceCursor.YPosition = 50;
	                cursorCreate = true;
                } else
				{
					// Inside a Go To loop the cursor added on the first pass is looked up through
					// the stored CursorNum, so repeated passes move one cursor instead of adding
					// more. This relies on that step having stored a CursorNum earlier.
					SequenceCursor = pTrendGraph.Cursors[pAnalParam.m_structSequence[CurSequenceCnt].CursorNum];
				}

                // Per-run setup. The Repeat step clears CurSeqInit again, so each repetition gets
                // a new SequencePath. The setup is skipped while a Go To loop is running.
                if (!CurSeqInit && pAnalParam.SeqGoToRepeatCnt == 0)
                {
                    CurSeqInit = true;
                    // Timestamp prefix plus the analysis file name. The spatial-distribution step
                    // uses it as the subfolder for its CSV files.
                    SequencePath = DateTime.Now.ToString("yyyyMMddHHmmss-") + m_properties[CurrentCh].SelAnalFile.ToString();

                    // SeqRepeateCnt 0 means unlimited repetitions. Example: SeqCurRepeatCnt 1 with
                    // SeqRepeateCnt 5 shows "Repeat : 2/5".
                    if (m_deviceAnalList[CurrentCh].SeqRepeateCnt > 0)
                        m_deviceAnalList[CurrentCh].strSeqState = "Repeat : " + (pAnalParam.SeqCurRepeatCnt + 1).ToString() + "/" + m_deviceAnalList[CurrentCh].SeqRepeateCnt.ToString();
                    else if (m_deviceAnalList[CurrentCh].SeqRepeateCnt == 0)
                        m_deviceAnalList[CurrentCh].strSeqState = "Repeat : " + (pAnalParam.SeqCurRepeatCnt + 1).ToString() + "/ Continous";


                    // Fiber-switch steps collect spectra in memory, with one list per fiber-switch
                    // slot. Each list starts with a header row of "Time" followed by every pixel's
                    // wavelength formatted to one decimal.
                    if (FiberSwitchSeqCount != 0)
                    {
                        FiberSwitchData = new List<string>[FiberSwitchSeqCount];
                        strPathFiberSwitch = new string[FiberSwitchSeqCount];

                        string strHeader = "Time";
                        for (int i = 0; i < RpixelNum; i++)
                            strHeader += "," + DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F1");
                        strHeader += Environment.NewLine;

                        for (int i = 0; i < FiberSwitchSeqCount; i++)
                        {
                            FiberSwitchData[i] = new List<string>();
                            FiberSwitchData[i].Add(strHeader);
                        }
                    }

                }



                // Only checked steps run. An unchecked step is passed over in one frame by the
                // else branch further down.
                if (CurSequenceCnt < pAnalParam.SequenceCnt && m_deviceAnalList[CurrentCh].SequenceData.Items[CurSequenceCnt].Checked)
                {
                    MDIMainFrm.structSequence SqList = pAnalParam.m_structSequence[CurSequenceCnt];



                    // SeqID selects the step type, and each case decides whether its step is
                    // complete on this frame.
                    switch (SqList.SeqID)  // Sequence items
                    {

                        //  HW-Integration Trigger
                        case (int)MDIMainFrm.eSeqSubItem.SEQ_HWTRIGGER:  //  Hardware Trigger

                            // Time-based delays are converted to seconds: ms × 0.001, s × 1, min ×
                            // 60. Example: ivalue 500 with Time_ms waits until 0.5 s have passed
                            // since the previous step completed.
                            if (SqList.seq_Delay.DelayType != MDIMainFrm.eDelayType.nSample)
                            {
                                double _Unit = 1;
                                if (SqList.seq_Delay.DelayType == MDIMainFrm.eDelayType.Time_ms)
                                    _Unit = 0.001;
                                else if (SqList.seq_Delay.DelayType == MDIMainFrm.eDelayType.Time_s)
                                    _Unit = 1;
                                else if (SqList.seq_Delay.DelayType == MDIMainFrm.eDelayType.Time_m)
                                    _Unit = 60;

                                if (ElapsedTime - SeqElapsedTime >= SqList.seq_Delay.ivalue * _Unit)
                                    stateMeetCondition = true;
                            }

                            else
                            {
                                // A sample-count delay tests the number of frames since the
                                // previous step for exact equality with ivalue. Example: a
                                // previous step at frame 10 with ivalue 3 fires at frame 13.
                                if (ThreadDataCnt - SeqElapsedCnt == SqList.seq_Delay.ivalue)
                                    stateMeetCondition = true;

                            }

                            if (stateMeetCondition == true)
                            {
                                // The plot clear runs on a thread-pool task and is not awaited,
                                // while the marker is drawn synchronously on the form's thread.
                                // This case calls pFormData directly, so it needs pFormData to be
                                // set.
                                Task.Factory.StartNew(() => ClearPlot(pFormData));

                                pFormData.Invoke((MethodInvoker)delegate
                                {
                                    HWTriggerShow(ElapsedTime);
                                });

                                // Stamping the time and frame count here makes the next step's
                                // delays and counts start from this moment.
                                SeqElapsedTime = ElapsedTime;
                                SeqElapsedCnt = ThreadDataCnt;
                                CurSequenceCnt++;
                            }

                            break;


                        case (int)MDIMainFrm.eSeqSubItem.SEQ_BEYOND:  // Beyond Threshold

                            // On the step's first frame, the parameter's current value is recorded
                            // as the baseline and the hold timer starts. The threshold is tested
                            // only from the next frame on. satisfiedCnt is shared with the Delta Y
                            // step, and each of the two steps resets it to 0 when it completes.
                            if (satisfiedCnt == 0)
                            {
                                ThresholdRelativeValue = _Parameters[SqList.seq_Threshold.Param][1];
                                satisfiedCnt = 1;
                                SeqElapsedTime = ElapsedTime;
                            }
                            else
                            {

                                // With ThresholdType true the raw parameter value is compared with
                                // isatisfactionU; with false, the change from the recorded
                                // baseline is compared. In every branch a failing frame resets
                                // SeqElapsedTime, so the condition must hold without a break for
                                // isatisfactionS seconds.
                                if (SqList.seq_Threshold.ThresholdType)  // Relative Mode
                                {
                                    if (SqList.seq_Threshold.satisfaction_GL)     // relative >  , +
                                    {

                                        // Example: a failing frame at t = 9.5 s, passing frames
                                        // from t = 10 s and isatisfactionS 2 fire on the first
                                        // passing frame at or after t = 11.5 s. The timer counts
                                        // from the last failing frame.
                                        if (_Parameters[SqList.seq_Threshold.Param][1] > SqList.seq_Threshold.isatisfactionU)
                                        {
                                            if (ElapsedTime - SeqElapsedTime >= SqList.seq_Threshold.isatisfactionS)
                                                stateMeetCondition = true;
                                        }
                                        else
                                            SeqElapsedTime = ElapsedTime;
                                    }
                                    else       // relative <
                                    {
                                        if (_Parameters[SqList.seq_Threshold.Param][1] < SqList.seq_Threshold.isatisfactionU)
                                        {
                                            if (ElapsedTime - SeqElapsedTime >= SqList.seq_Threshold.isatisfactionS)
                                                stateMeetCondition = true;
                                        }
                                        else
                                            SeqElapsedTime = ElapsedTime;
                                    }



                                }
                                else//  Absolute Mode
                                {
                                    if (SqList.seq_Threshold.satisfaction_GL)   // absolute >   , +
                                    {
                                        // Example: baseline 100 with isatisfactionU 5 passes once
                                        // the value reaches 105 or more.
                                        if (_Parameters[SqList.seq_Threshold.Param][1] - ThresholdRelativeValue >= SqList.seq_Threshold.isatisfactionU)
                                        {
                                            if (ElapsedTime - SeqElapsedTime >= SqList.seq_Threshold.isatisfactionS)
                                                stateMeetCondition = true;
                                        }
                                        else
                                            SeqElapsedTime = ElapsedTime;
                                    }
                                    else       // absolute <
                                    {
                                        // Mirror case: baseline 100 with isatisfactionU 5 passes
                                        // once the value falls to 95 or less.
                                        if (ThresholdRelativeValue - _Parameters[SqList.seq_Threshold.Param][1] >= SqList.seq_Threshold.isatisfactionU)
                                        {
                                            if (ElapsedTime - SeqElapsedTime >= SqList.seq_Threshold.isatisfactionS)
                                                stateMeetCondition = true;
                                        }
                                        else
                                            SeqElapsedTime = ElapsedTime;
                                    }

                                }

                            }

                            if (stateMeetCondition == true)
                            {
                                // IndexBuffer maps the parameter name to its TimeTrendPlot index.
                                // The clear runs on a separate task that is not awaited.
                                Task.Factory.StartNew(() => pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Threshold.Param]].ClearPlotData());
                                pFormData.Invoke((MethodInvoker)delegate
                                {
                                    // Draws a reference at the parameter's current value, with
                                    // start index GraphData.Count - isatisfactionS and end index
                                    // GraphData.Count of that plot.
                                    SetRefYLineData(pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Threshold.Param]], pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Threshold.Param]].GraphData.Count, (pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Threshold.Param]].GraphData.Count - SqList.seq_Threshold.isatisfactionS), pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Threshold.Param]].GraphData.Count, _Parameters[SqList.seq_Threshold.Param][1], _Parameters[SqList.seq_Threshold.Param][1]);
                                });
                                bSkipData = true;   // 스킵처리 플랏 플래그 

                                SeqElapsedTime = ElapsedTime;
                                SeqElapsedCnt = ThreadDataCnt;
                                satisfiedCnt = 0;
                                CurSequenceCnt++;

                            }



                            break;




                        case (int)MDIMainFrm.eSeqSubItem.SEQ_DELTAYDET:  // Sequence DetaY Detection

                            // Setup frame. DeltaYValue is either the fixed DetaYValue (RdRefYUnit
                            // true) or that percentage of the current value, and the reference
                            // becomes the current value + DeltaYValue. Example: value 200 and 10 %
                            // give DeltaYValue 20 and RefInitData 220.
                            if (satisfiedCnt == 0)
                            {

                                if (SqList.seq_DeltaYDet.RdRefYUnit)    // 절대값 
                                    DeltaYValue = SqList.seq_DeltaYDet.DetaYValue;
                                else// 상대값
                                    DeltaYValue = _Parameters[SqList.seq_DeltaYDet.Param][1] * SqList.seq_DeltaYDet.DetaYValue / 100;

                                // Both branches load TestCnt. Whether it counts seconds or frames
                                // is decided by RdSecond when the elapsed value is measured below.
                                if (SqList.seq_DeltaYDet.RdSecond)
                                    TimingValue = SqList.seq_DeltaYDet.TestCnt;
                                else
                                    TimingValue = SqList.seq_DeltaYDet.TestCnt;

                                RefInitData = _Parameters[SqList.seq_DeltaYDet.Param][1] + DeltaYValue;
                                satisfiedCnt = 1;
                                SeqElapsedTime = ElapsedTime;
                                SeqElapsedCnt = ThreadDataCnt;
                                


                            }
                            else
                            {
                                // Elapsed seconds or elapsed frames since the window was last
                                // reset, matching the unit of TimingValue.
                                if (SqList.seq_DeltaYDet.RdSecond)
                                    ElapsedValue = ElapsedTime - SeqElapsedTime;
                                else
                                    ElapsedValue = ThreadDataCnt - SeqElapsedCnt;

                                // When the window has run out, the timer restarts. In continuous
                                // mode (RdContinue) the reference slides to the current value +
                                // DeltaYValue and the count restarts at 1. The break then leaves
                                // the switch, so no threshold test happens on this frame.
                                if (ElapsedValue >= TimingValue)    //   Count 또는 Second 시간이 지속되면서 Threshold 조건을 넘지못한 경우에, 새로운 Base value로 가경우 
                                {
                                    SeqElapsedTime = ElapsedTime;
                                    SeqElapsedCnt = ThreadDataCnt;

                                    if (SqList.seq_DeltaYDet.RdContinue)  // 연속문일 경우에는 슬라이딩 윈도우 처리 
                                    {
                                        RefInitData = _Parameters[SqList.seq_DeltaYDet.Param][1] + DeltaYValue;
                                        if (SqList.seq_DeltaYDet.DspCheck)
                                        {
                                            pFormData.Invoke((MethodInvoker)delegate
                                            {
                                                SetRefYLineData(pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]], pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, (pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count - (SqList.seq_DeltaYDet.TestCnt + 1)), pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, _Parameters[SqList.seq_DeltaYDet.Param][1], RefInitData);
                                            });
                                        }
                                        satisfiedCnt = 1;
                                        break;

                                    }
                                }
                                else       //  Threshold 조건을 넘지못하고 지속될 경우 
                                {
                                    // Non-continuous mode tests the threshold only on frames where
                                    // the window has run out. Continuous mode tests it on every
                                    // frame inside the window.
                                    if (SqList.seq_DeltaYDet.RdContinue == false)
                                        break;

                                }




                                // bcheck is the pass test. Beyond mode passes when the value
                                // reaches the reference in the direction of DetaYValue's sign.
                                // Stand-by mode passes when the value stays on the near side.
                                // Example with RefInitData 220 and a positive DetaYValue: beyond
                                // passes at 220 or more, stand-by at 220 or less.
                                bool bcheck = false;
                                if (SqList.seq_DeltaYDet.RdBeyondTh)  //   Bond TH 경우는, 
                                {
                                    if (SqList.seq_DeltaYDet.DetaYValue > 0)
                                    {
                                        if (_Parameters[SqList.seq_DeltaYDet.Param][1] >= RefInitData)
                                            bcheck = true;
                                    }
                                    else
                                    {
                                        if (_Parameters[SqList.seq_DeltaYDet.Param][1] <= RefInitData)
                                            bcheck = true;
                                    }
                                }
                                else   // Stand-by TH의 경우는 
                                {
                                    if (SqList.seq_DeltaYDet.DetaYValue > 0)
                                    {
                                        if (_Parameters[SqList.seq_DeltaYDet.Param][1] <= RefInitData)
                                            bcheck = true;
                                    }
                                    else
                                    {
                                        if (_Parameters[SqList.seq_DeltaYDet.Param][1] >= RefInitData)
                                            bcheck = true;
                                    }
                                }

                                // A failed test in non-continuous mode re-bases the reference on
                                // the current value and restarts the count at 1. The branch
                                // further down also restarts the timer for the same case.
                                if (SqList.seq_DeltaYDet.RdContinue == false && bcheck == false)     // 연속 Count 이지만 기준 파라미터가 리셋한 경우 
                                {
                                    RefInitData = _Parameters[SqList.seq_DeltaYDet.Param][1] + DeltaYValue;
                                    if (SqList.seq_DeltaYDet.DspCheck)
                                    {
                                        pFormData.Invoke((MethodInvoker)delegate
                                        {
                                            SetRefYLineData(pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]], pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, (pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count - (SqList.seq_DeltaYDet.TestCnt + 1)), pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, _Parameters[SqList.seq_DeltaYDet.Param][1], RefInitData);
                                        });
                                    }

                                    satisfiedCnt = 1;
                                }




                                // Each pass re-bases the reference on the current value, so in
                                // beyond mode every success must climb a further DeltaYValue.
                                // Example: 200 gives reference 220; a reading of 221 passes and
                                // the next reference becomes 241.
                                if (bcheck == true)   //  연속 카운트문 처리에서는 Reference value의 기준 동일 ..
                                {
                                    RefInitData = _Parameters[SqList.seq_DeltaYDet.Param][1] + DeltaYValue;
                                    SeqElapsedTime = ElapsedTime;
                                    SeqElapsedCnt = ThreadDataCnt;

                                    // The fixed-value marker is drawn only for intermediate
                                    // passes, not for the pass that completes the count.
                                    if (satisfiedCnt < SqList.seq_DeltaYDet.SatisfactionCnt)
                                    {
                                        if (SqList.seq_DeltaYDet.DspCheck)
                                        {
                                            pFormData.Invoke((MethodInvoker)delegate
                                            {
                                                SetRefYLineDataFixValue(pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]], pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, RefInitData);
                                            });
                                        }
                                    }

                                    satisfiedCnt += 1;
                                }
                                else if (bcheck == false && SqList.seq_DeltaYDet.RdContinue == false)
                                {
                                    satisfiedCnt = 1;
                                    SeqElapsedTime = ElapsedTime;
                                    SeqElapsedCnt = ThreadDataCnt;
                                }



                                // Counting starts at 1 after setup, so SatisfactionCnt passes end
                                // at SatisfactionCnt + 1. Example: SatisfactionCnt 3 goes 1 → 2 →
                                // 3 → 4 and completes.
                                if (satisfiedCnt == SqList.seq_DeltaYDet.SatisfactionCnt + 1)
                                {

                                    stateMeetCondition = true;
                                    satisfiedCnt = 0;

                                    // The step completes by clearing the parameter's plot on a
                                    // task and drawing the final reference on the form's thread.
                                    Task.Factory.StartNew(() => pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].ClearPlotData());
                                    pFormData.Invoke((MethodInvoker)delegate
                                    {

                                        // The final reference line starts at index GraphData.Count
                                        // - (SatisfactionCnt - 1), using the current value and the
                                        // last reference.
                                        SetRefYLineData(pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]], pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, (pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count - (SqList.seq_DeltaYDet.SatisfactionCnt - 1)), pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_DeltaYDet.Param]].GraphData.Count, _Parameters[SqList.seq_DeltaYDet.Param][1], RefInitData);

                                    });



                                    // Completion stamps time and frame count and moves to the next
                                    // step, and satisfiedCnt has already gone back to 0 for the
                                    // next threshold step.
                                    SeqElapsedTime = ElapsedTime;
                                    SeqElapsedCnt = ThreadDataCnt;
                                    CurSequenceCnt++;



                                }




                            }



                            break;


                        case (int)MDIMainFrm.eSeqSubItem.SEQ_SAVEFILE:  // Save File

                            // Suffix counter for name clashes. Numbering starts at 2, so the first
                            // alternative is "_2".
                            int sequenceFile = 2;

                            string strSeqFilename = SqList.seq_Save.DirPath + "\\" + SqList.seq_Save.Filename;

                            FileInfo SeqfileInfo = new FileInfo(strSeqFilename + ".csv");

                            // Tries Filename_2.csv, Filename_3.csv and so on until a free name is
                            // found. Example: if run.csv and run_2.csv exist, the data goes to
                            // run_3.csv.
                            while (SeqfileInfo.Exists)     // 동일 파일존재시 Count file save
                            {
                                string TargetFilename = strSeqFilename + "_" + sequenceFile.ToString();
                                SeqfileInfo = new FileInfo(TargetFilename + ".csv");
                                if (!SeqfileInfo.Exists)
                                {
                                    strSeqFilename = TargetFilename;
                                    break;
                                }
                                sequenceFile++;
                            }

                            // SaveData receives the full path with the extension, and the step
                            // completes on this same frame.
                            SaveData(strSeqFilename + ".csv", 1);   // Save data and update directory information


                            bSkipData = true;
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                SavefileShow(ElapsedTime);
                            });


                            CurSequenceCnt++;


                            break;


                        case (int)MDIMainFrm.eSeqSubItem.SEQ_RECORD:  // Record File

                            // When StRecord is false the step opens a recording and waits for its
                            // sample count. When StRecord is already true, the step only marks its
                            // cursor and completes on this frame.
                            if (StRecord == false)
                            {
                                // The recording is opened only on the first frame after the
                                // previous step completed (a difference of exactly 1). On later
                                // frames only the stop count below is tested.
                                if (ThreadDataCnt - SeqElapsedCnt == 1)
                                {
                                    int recordFile = 2;
                                    // Recordings go into a subfolder named model_serial. The file
                                    // name gets the stage suffix "<Y>mm_A<X>" only when
                                    // CurrentPosY, which the Move Position steps set, is above 0.
                                    // Example: Filename data with CurrentPosY 30 and CurrentPosX 0
                                    // gives data_30mm_A0.
                                    string DirPath = SqList.seq_Record.DirPath + "\\" + m_properties[CurrentCh].strModel?.ToString() + "_" + m_properties[CurrentCh].strSerial?.ToString();
                                    string strtmpName = DirPath + "\\" + SqList.seq_Record.Filename + "_" + (CurrentPosY > 0 ? CurrentPosY.ToString() + "mm_A" + CurrentPosX.ToString() : "");
                                    SeqRecTotCnt = SqList.seq_Record.iNSample;



                                    // RecordType true selects database format. With the simulation
                                    // interface that format is not used: the step is passed over
                                    // at once, and the break leaves the switch.
                                    if (SqList.seq_Record.RecordType)
                                    {
                                        if (m_InterfaceType == EInterfaceType.Interface_Simulation)
                                        {

                                            SeqElapsedTime = ElapsedTime;
                                            SeqElapsedCnt = ThreadDataCnt;
                                            CurSequenceCnt++;
                                            break;
                                        }
                                        else
                                            SeqSRFormat = SRFormat.Database;
                                    }
                                    else
                                        SeqSRFormat = SRFormat.Excel;


                                    // Directory creation
                                    DirectoryInfo DirectoryInfo = new DirectoryInfo(DirPath);
                                    // The folder is created when absent; DirectoryInfo.Create also
                                    // creates any missing parent folders.
                                    if (!DirectoryInfo.Exists)
                                        DirectoryInfo.Create();

                                    // Same clash handling as Save File, counting from _2.
                                    FileInfo fileInfo = new FileInfo(strtmpName + ".csv");
                                    while (fileInfo.Exists)     // 동일 파일존재시 Count file save
                                    {
                                        string TargetFilename = strtmpName + "_" + recordFile.ToString();
                                        fileInfo = new FileInfo(TargetFilename + ".csv");
                                        if (!fileInfo.Exists)
                                        {
                                            strtmpName = TargetFilename;
                                            break;
                                        }
                                        recordFile++;
                                    }

                                    bSeqRecord = true;            //   Sequence의 저장
                                    // bSeqRecord is raised before RecordStart, so the flag is
                                    // already set when the recording opens.
                                    RecordStart(strtmpName + ".csv", 1);

                                    // Only the recorded parameter's plot is cleared, not the whole
                                    // graph.
                                    Task.Factory.StartNew(() => pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Record.Param]].ClearPlotData());

                                    pFormData.Invoke((MethodInvoker)delegate
                                    {
                                        NotRecShow(ElapsedTime);
                                    });
                                }

                                // Stops once the frames since the previous step reach SeqRecTotCnt
                                // + 1. Example: previous step at frame 50 with iNSample 100 opens
                                // the recording at frame 51, and the stop condition holds from
                                // frame 151.
                                if (ThreadDataCnt - SeqElapsedCnt >= SeqRecTotCnt + 1)  // 저장카운트 초과시는 Record Stop
                                    stateMeetCondition = true;

                            }
                            else
                            {
                                Task.Factory.StartNew(() => pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Record.Param]].ClearPlotData());
                                // A newly built cursor is added to the graph once, its index is
                                // kept for later Go To passes, and the custom draw handler is
                                // attached. The same pattern recurs in the steps below.
                                if (cursorCreate)
								{
									pTrendGraph.Cursors.Add(SequenceCursor);
									pAnalParam.m_structSequence[CurSequenceCnt].CursorNum = pTrendGraph.Cursors.Count - 1;
									SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);
								}
                                SequenceCursor.PointSize = new System.Drawing.Size(0, 0);

                                SequenceCursor.Color = System.Drawing.Color.SeaGreen;
                                SequenceCursor.XPosition = ElapsedTime;
                                SequenceCursor.Visible = true;
                                CursorLableAlign(ElapsedTime, SequenceCursor);
                                SequenceCursor.Tag = "Not Rec :" + ElapsedTime.ToString("F3") + "s";


                                stateMeetCondition = true;
                            }


                            // With iNSample above 0 and database format, finishing saves XmlDoc to
                            // strRecordPath when rows were written (DataCnt > 0), and otherwise
                            // deletes the empty file.
                            if (stateMeetCondition == true)
                            {
                                if (SqList.seq_Record.iNSample > 0)
                                {
                                    if (CurrSRFormat == SRFormat.Database)  //  Sequence 저장끝나면 파일지움
                                    {
                                        if (DataCnt > 0)
                                            XmlDoc.Save(strRecordPath);
                                        else
                                        {
                                            FileInfo destFile = new FileInfo(strRecordPath);
                                            destFile.Delete();
                                        }

                                    }
                                }

                                bSkipData = true;   // 스킵처리 플래그 
                                SeqElapsedTime = ElapsedTime;
                                SeqElapsedCnt = ThreadDataCnt;

                                CurSequenceCnt++;



                            }
                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_REPEAT:  // Repeat

                            // Final-repetition test: with SeqRepeateCnt 3, repetitions 0 and 1
                            // continue and repetition 2 stops. SeqRepeateCnt 0 never stops here.
                            // SPEA stops through its window's stop button; other types pause only
                            // in non-stop simulation.
                            if (pAnalParam.SeqCurRepeatCnt >= m_deviceAnalList[CurrentCh].SeqRepeateCnt - 1 && m_deviceAnalList[CurrentCh].SeqRepeateCnt != 0)
                            {
                                if (m_properties[CurrentCh].eAPPType == APPType.SP_SPEA)
                                    pFormDataSROES.btnSPEAStop.PerformClick();  // Stop or Pause
                                else
                                {
                                    if (bSimRunNonStop)
                                        pFormData.bPause.PerformClick();   // Stop or Pause : Simulation only
                                    bSimRunNonStop = false;
                                }
                            }


                            // A running database recording is closed the same way as at the end of
                            // a Record step.
                            if (CurrSRFormat == SRFormat.Database)  //  Sequence 저장끝나면 파일지움
                            {
                                if (StRecord)
                                {
                                    if (DataCnt > 0)
                                        XmlDoc.Save(strRecordPath);
                                    else
                                    {
                                        FileInfo destFile = new FileInfo(strRecordPath);
                                        destFile.Delete();
                                    }
                                }
                            }

                            // Runs on the form's thread and blocks until the clear has finished.
                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                // A Stop step names no parameter (SetTrendProperty sets only its ID),
                                // and a null name would end the acquisition thread here.
                                if (SqList.seq_Repeat.Param != null)
                                    pAnalParam.TimeTrendPlot[IndexBuffer[SqList.seq_Repeat.Param]].ClearPlotData();

                            });

                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            // Restarting at step 0 with CurSeqInit false makes the next call redo
                            // the per-run setup. That setup includes a new SequencePath and, when
                            // fiber-switch steps exist, fresh fiber-switch buffers.
                            CurSequenceCnt = 0;
                            CurSeqInit = false;
                            pAnalParam.SeqCurRepeatCnt++;


                            // Simulation pauses at every Repeat step. bSimRunNonStop is cleared so
                            // the pause button is clicked only once.
                            if (m_InterfaceType == EInterfaceType.Interface_Simulation)
                            {
                                if (bSimRunNonStop)
                                    pFormData.bPause.PerformClick();   // Stop or Pause
                                bSimRunNonStop = false;
                            }
                            else
                            {
                                bSeqRepeateTimer = false;
                                // bSeqRepeateTimer is set when another repetition is due.
                                // SeqCurRepeatCnt has already been incremented, so with
                                // SeqRepeateCnt 3 it stays true after the first and second runs
                                // and turns false after the third. Unlimited mode (0) always sets
                                // it.
                                if (m_deviceAnalList[CurrentCh].SeqRepeateCnt > 0 && pAnalParam.SeqCurRepeatCnt < m_deviceAnalList[CurrentCh].SeqRepeateCnt) // REAL HW
                                    bSeqRepeateTimer = true;
                                else if (m_deviceAnalList[CurrentCh].SeqRepeateCnt == 0)
                                    bSeqRepeateTimer = true;

                                // Real hardware stops acquisition here, after bSeqRepeateTimer has
                                // been decided.
                                ThreadStop();

                            }

                            break;





                        // HW-Integration Time test
                        case (int)MDIMainFrm.eSeqSubItem.SEQ_MOVEBALANCE:  // Move Balance

                            // SM301 sets balanceOK and draws the balance marker. GroupDev asks the
                            // parent group to balance and draws a cyan cursor. Other interfaces
                            // draw a cursor labelled as not supported. All three complete the
                            // step.
                            if (m_InterfaceType == EInterfaceType.Interface_SM301)
                            {
                                balanceOK = true;
                                // DateTime ticks are 100 ns, so dividing by 1e7 gives seconds
                                // since StartTrendTime. Example: a difference of 25,000,000 ticks
                                // is 2.5 s. This wall-clock value, not ElapsedTime, stamps the
                                // step.
                                double CurrentElapsTime = (DateTime.Now.Ticks - StartTrendTime) / 1e+07;

                                Task.Factory.StartNew(() => ClearPlot(pFormData));

                                pFormData.Invoke((MethodInvoker)delegate
                                {
                                    BalanceShow(CurrentElapsTime);
                                });

                                SeqElapsedTime = CurrentElapsTime;
                                SeqElapsedCnt = ThreadDataCnt;
                                CurSequenceCnt++;
                            }
                            else if (m_InterfaceType == EInterfaceType.Interface_GroupDev)
                            {
                                // GroupDev needs pFormData and its parent group to be set.
                                pFormData.pParentGroup.Balance();
                                double CurrentElapsTime = (DateTime.Now.Ticks - StartTrendTime) / 1e+07;

                                Task.Factory.StartNew(() => ClearPlot(pFormData));

                                if (cursorCreate)
                                {
                                    pTrendGraph.Cursors.Add(SequenceCursor);
                                    pAnalParam.m_structSequence[CurSequenceCnt].CursorNum = pTrendGraph.Cursors.Count - 1;
                                    SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);
                                }
                                SequenceCursor.PointSize = new System.Drawing.Size(0, 0);
                                SequenceCursor.Color = System.Drawing.Color.Cyan;
                                SequenceCursor.XPosition = CurrentElapsTime;
                                SequenceCursor.Visible = true;
                                CursorLableAlign(ElapsedTime, SequenceCursor);
                                SequenceCursor.Tag = "Balance :" + ElapsedTime.ToString("F3") + "s";
                                SeqElapsedTime = CurrentElapsTime;
                                SeqElapsedCnt = ThreadDataCnt;
                                CurSequenceCnt++;
                            }   
                            else
                            {
                                Task.Factory.StartNew(() => ClearPlot(pFormData));

                                if (cursorCreate)
								{
									pTrendGraph.Cursors.Add(SequenceCursor);
									pAnalParam.m_structSequence[CurSequenceCnt].CursorNum = pTrendGraph.Cursors.Count - 1;
									SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);
								}
                                SequenceCursor.PointSize = new System.Drawing.Size(0, 0); ;
                                SequenceCursor.Color = System.Drawing.Color.Cyan;
                                SequenceCursor.XPosition = ElapsedTime;
                                SequenceCursor.Visible = true;
                                CursorLableAlign(ElapsedTime, SequenceCursor);
                                SequenceCursor.Tag = "Not support balance :" + ElapsedTime.ToString("F3") + "s";
                                SeqElapsedTime = ElapsedTime;
                                SeqElapsedCnt = ThreadDataCnt;
                                CurSequenceCnt++;

                            }

                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_BALANCE:  // Balance



                            // The balance marker is drawn before the balance itself is started.
                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                BalanceShow(ElapsedTime);
                            });

                            // Spectrometer windows balance through Balance(true, false) on the UI
                            // thread. Other application types click the SROES window's dark-scan
                            // button, so that window must exist.
                            if (m_properties[CurrentCh].eAPPType == APPType.SP_SPECTROMETER)
                                pFormData.Invoke((MethodInvoker)delegate
                                {
                                    Balance(true, false);
                                });
                            else
                                pFormDataSROES.btDarkScan.PerformClick();


                            // stDark on the form's DataProcessing is raised only when OffsetACorr
                            // is off.
                            if (m_properties[CurrentCh].OffsetACorr == false)   //  For Dark Subtraction
                                pFormData.pDataProcessing.stDark = true;

                            //*** Not reset the sequenceItem
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;


                            break;

                        // target position has to be set one by one
                        case (int)MDIMainFrm.eSeqSubItem.SEQ_MOVEPOSITION:  // SPEA sequence item

                            // Only SPEA applications act on this step. For other types the case
                            // changes nothing, and the same step is examined again next frame.
                            if (m_properties[CurrentCh].eAPPType == APPType.SP_SPEA)
                            {

                                if (m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                                {
                                    // Positions cycle with the repetition count. Example: 3
                                    // positions with SeqCurRepeatCnt 4 use index 1.
                                    int iMovePos = pAnalParam.SeqCurRepeatCnt % SqList.seq_MovePosition.Length;
                                    WorkingDistance = SqList.seq_MovePosition[iMovePos];

                                    double dMoveAngle = 0;
                                    // An empty angle list keeps the angle at 0.
                                    if (SqList.seq_MoveAngle.Length != 0)
                                        dMoveAngle = SqList.seq_MoveAngle[iMovePos];

                                    CurrentPosY = WorkingDistance;
                                    CurrentPosX = dMoveAngle;

                                    // PosCnt serves as a "move already issued" flag: the absolute
                                    // moves are sent once, and later frames only poll the
                                    // completion flags. Without an X lens the X axis is marked
                                    // complete so that the check below can pass.
                                    if (PosCnt == 0 && m_properties[CurrentCh].strDeviceType.ToString() != "TCP/IP")
                                    {
                                        m_MRStage.YMoveAbsoluteEnc(WorkingDistance, false);

                                        if (m_SPEAHWInfo.bXLensConnected)
                                            m_MRStage.XMoveAbsoluteEnc(dMoveAngle, false);
                                        else
                                            m_MRStage.bmoveCompleteX = true;

                                        PosCnt++;
                                    }
                                    else if (m_properties[CurrentCh].strDeviceType.ToString() == "TCP/IP")
                                        pFormDataSROES.LensPosY.Text = WorkingDistance.ToString("F0");

                                    // TCP/IP devices complete at once, while real stages wait for
                                    // both completion flags. Until then the step sleeps 10 ms and
                                    // returns, and the poll repeats next frame.
                                    if ((m_MRStage.bmoveCompleteY && m_MRStage.bmoveCompleteX) || m_properties[CurrentCh].strDeviceType == "TCP/IP")
                                    {
                                        m_MRStage.reSet();


                                        Task.Factory.StartNew(() => ClearPlot(pFormData));


                                        if (cursorCreate)
                                        {
                                            pTrendGraph.Cursors.Add(SequenceCursor);
                                            pAnalParam.m_structSequence[CurSequenceCnt].CursorNum = pTrendGraph.Cursors.Count - 1;
                                            SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);
                                        }



                                        SequenceCursor.PointSize = new System.Drawing.Size(0, 0);

                                        SequenceCursor.Color = System.Drawing.Color.DarkGoldenrod;
                                        SequenceCursor.XPosition = ElapsedTime;
                                        SequenceCursor.Visible = true;
                                        CursorLableAlign(ElapsedTime, SequenceCursor);
                                        SequenceCursor.Tag = "Move SPEA :" + WorkingDistance.ToString("F0") + "mm, " + ElapsedTime.ToString("F3") + "s";





                                        PosCnt = 0;

                                        SeqElapsedTime = ElapsedTime;
                                        SeqElapsedCnt = ThreadDataCnt;
                                        CurSequenceCnt++;

                                    }
                                    else
                                        System.Threading.Thread.Sleep(0x0a);
                                }
                                else if (m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
                                {
                                    // SPEA400M lenses are set by hand. YMoveManualPos yields the
                                    // target to show, and the modal message box blocks this thread
                                    // until it is answered.
                                    int iMovePos = pAnalParam.SeqCurRepeatCnt % SqList.seq_MovePosition.Length;
                                    WorkingDistance = SqList.seq_MovePosition[iMovePos];
                                    CurrentPosY = WorkingDistance;

                                    m_MRStage.YMoveManualPos(WorkingDistance, out double setTarget);

                                    // OK completes the step. Cancel leaves it pending, so the box
                                    // appears again on the next frame.
                                    if (DialogResult.OK == MessageBox.Show("Please set up the lens position to " + setTarget.ToString("F3") + "mm", "Lens position", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                                    {

                                        Task.Factory.StartNew(() => ClearPlot(pFormData));
                                        if (cursorCreate)
                                        {
                                            pTrendGraph.Cursors.Add(SequenceCursor);
                                            pAnalParam.m_structSequence[CurSequenceCnt].CursorNum = pTrendGraph.Cursors.Count - 1;
                                            SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);
                                        }
                                        SequenceCursor.PointSize = new System.Drawing.Size(0, 0); ;

                                        SequenceCursor.Color = System.Drawing.Color.DarkGoldenrod;
                                        SequenceCursor.XPosition = ElapsedTime;
                                        SequenceCursor.Visible = true;
                                        CursorLableAlign(ElapsedTime, SequenceCursor);
                                        SequenceCursor.Tag = "Move SPEA :" + WorkingDistance.ToString("F0") + "mm, " + ElapsedTime.ToString("F3") + "s";



                                        SeqElapsedTime = ElapsedTime;
                                        SeqElapsedCnt = ThreadDataCnt;
                                        CurSequenceCnt++;
                                    }



                                }

                            }




                            break;





                        case (int)MDIMainFrm.eSeqSubItem.SEQ_SPATIALDISTSPEA:  // Spatial Distribustion

                            // iSeqCnt receives the point's HoldingTime, which is used as a sleep
                            // in ms.
                            int iSeqCnt = 0;
                            // iMaxTemp is the number of scan points; PosCnt walks through them
                            // across frames.
                            int iMaxTemp = SqList.seq_SeqPosSequence.SeqDistance.Count;

                            DataSROES TempDataSROES;


                            if (m_properties[CurrentCh].eAPPType == APPType.SP_SPEA)
                            {
                                // TCP/IP devices use their m_TCPSROESData window for this channel;
                                // other devices use m_SROESData[0].
                                if (m_properties[CurrentCh].strDeviceType == "TCP/IP")
                                    TempDataSROES = m_TCPSROESData[CurrentCh - 20];
                                else
                                    TempDataSROES = m_SROESData[0];



                                // At scan start (PosCnt 0 with the stage idle), SPEA400A begins a
                                // new DistanceParamDataArray. The window's table and map are then
                                // set up through a synchronous Invoke.
                                if (PosCnt == 0 && !m_MRStage.MovingY && !m_MRStage.MovingX)
                                {
                                    /////   SPEA-400A
                                    if (m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                                    {
                                        pAnalParam.DistanceParamDataArray = new List<double[]>();

                                        TempDataSROES.Invoke(new DataSROES.DelegateDSTableAndMap(TempDataSROES.DSTableAndMapInit), new object[]
                                        {
                                            iMaxTemp,
                                        SqList.seq_SeqPosSequence.SeqDistance,
                                        SqList.seq_SeqPosSequence.SeqPseudoA,
                                        });

                                        // A 2D map (more than one X column) needs the rotational
                                        // stage. Without it the message is shown and the step is
                                        // passed over; the break leaves the switch.
                                        if (SqList.seq_SeqPosSequence.SeqDistance.sScanMapSet.MapSizeX > 1)
                                        {
                                            if (m_SPEAHWInfo.bXLensConnected == false)
                                            {
                                                MessageBox.Show("2D Scanning must be connected to the rotational stage.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                SequenceCursor.XPosition = SeqElapsedTime;
                                                SeqElapsedTime = ElapsedTime;
                                                SeqElapsedCnt = ThreadDataCnt;
                                                CurSequenceCnt++;
                                                break;
                                            }
                                        }

                                    }



                                }



                                /////   SPEA-400A
                                if (m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                                {

                                    // The TCP/IP path visits one point per frame with no stage
                                    // polling. It loads the point's position and correction
                                    // factor, shows the distance, highlights the row, then sleeps
                                    // HoldingTime ms.
                                    if (m_properties[CurrentCh].strDeviceType == "TCP/IP")
                                    {
                                        if (PosCnt < iMaxTemp)
                                        {
                                            SetLensPositionY = SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].radians;
                                            SetLensPositionX = SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].theta;

                                            // A missing correction table gives factor 1. The new
                                            // value reaches _PseudoA_CF on the next call.
                                            SetPseudoACorrFactor = SqList.seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.CorectionFactor == null ? 1 : SqList.seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.CorectionFactor[PosCnt];
                                            iSeqCnt = SqList.seq_SeqPosSequence.SeqDistance.HoldingTime;

                                            WorkingDistance = SetLensPositionY;
                                            pFormDataSROES.LensPosY.Text = WorkingDistance.ToString("F0");

                                            TempDataSROES.DSTable.Rows[PosCnt].Selected = true;
                                            TempDataSROES.DSTable.FirstDisplayedScrollingRowIndex = PosCnt;

                                            PosCnt++;


                                            // bDisMeasurement stays set until the bDistancePlot
                                            // block at the end of a call stores a result and
                                            // clears it.
                                            bDisMeasurement = true;
                                            System.Threading.Thread.Sleep(iSeqCnt);
                                        }
                                    }
                                    else   //// SPEA-400A real device
                                    {

                                        if (PosCnt < iMaxTemp)
                                        {
                                            // Points marked as excluded are passed over, and each
                                            // receives this frame's ParamData reference, so
                                            // DistanceParamDataArray stays index-aligned with the
                                            // point list.
                                            while (PosCnt < iMaxTemp)
                                            {
                                                if (SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].inclusion == false)
                                                {
                                                    pAnalParam.DistanceParamDataArray.Add(ParamData);
                                                    PosCnt++;
                                                }
                                                else
                                                    break;
                                            }





                                            // If only excluded points remain, PosCnt is held at
                                            // the last index.
                                            if (PosCnt < iMaxTemp)
                                            {
                                                SetLensPositionY = SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].radians;
                                                SetLensPositionX = SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].theta;

                                                SetPseudoACorrFactor = SqList.seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.CorectionFactor == null ? 1 : SqList.seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.CorectionFactor[PosCnt];

                                                iSeqCnt = SqList.seq_SeqPosSequence.SeqDistance.HoldingTime;

                                                WorkingDistance = SetLensPositionY;
                                            }
                                            else
                                                PosCnt = iMaxTemp - 1;
                                        }



                                        // A move is issued only when the stage is idle, no
                                        // completion is pending, and the previous point's result
                                        // has been stored.
                                        if (m_MRStage.MovingX == false && m_MRStage.MovingY == false && m_MRStage.bmoveCompleteY == false && m_MRStage.bmoveCompleteX == false && bDisMeasurement == false && PosCnt < iMaxTemp)
                                        {


                                            // In software-trigger mode the move is awaited here.
                                            // With both lenses connected both axes move; with only
                                            // Y connected, X is marked complete. Without a Y lens
                                            // nothing moves and result stays false. A failed move
                                            // skips the whole step.
                                            if (m_properties[CurrentCh].strIntTiming.Contains("S/W Trigger"))
                                            {
                                                bool result = false;
                                                if (m_SPEAHWInfo.bXLensConnected && m_SPEAHWInfo.bYLensConnected)
                                                    result = m_MRStage.XMoveAbsoluteEnc(SetLensPositionX, false) && m_MRStage.YMoveAbsoluteEnc(SetLensPositionY, false);
                                                else if (!m_SPEAHWInfo.bXLensConnected && m_SPEAHWInfo.bYLensConnected)
                                                {
                                                    m_MRStage.bmoveCompleteX = true;
                                                    result = m_MRStage.YMoveAbsoluteEnc(SetLensPositionY, false);
                                                }


                                                if (!result)
                                                {
                                                    SequenceCursor.XPosition = SeqElapsedTime;
                                                    SeqElapsedTime = ElapsedTime;
                                                    SeqElapsedCnt = ThreadDataCnt;
                                                    CurSequenceCnt++;
                                                }
                                                else
                                                {
                                                    // Busy-wait that pumps Windows messages with
                                                    // DoEvents until both axes report completion or the
                                                    // Y lens disconnects, checking every 1 ms.
                                                    while (true)
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();


                                                        if (m_MRStage.bmoveCompleteX && m_MRStage.bmoveCompleteY)
                                                            break;

                                                        if (!m_SPEAHWInfo.bYLensConnected)
                                                            break;

                                                        System.Threading.Thread.Sleep(1);
                                                    }
                                                }
                                                // Forces the idle and complete state, so the
                                                // completion branch below runs on this same frame.
                                                m_MRStage.MovingY = false;
                                                m_MRStage.MovingX = false;
                                                m_MRStage.bmoveCompleteY = true;
                                                m_MRStage.bmoveCompleteX = true;

                                            }
                                            else
                                            {
                                                // Other trigger modes only issue the moves. The
                                                // completion flags are then polled by the branch
                                                // below on later frames.
                                                bool result = false;
                                                if (m_SPEAHWInfo.bXLensConnected && m_SPEAHWInfo.bYLensConnected)
                                                    result = m_MRStage.XMoveAbsoluteEnc(SetLensPositionX, false) && m_MRStage.YMoveAbsoluteEnc(SetLensPositionY, false);
                                                else if (!m_SPEAHWInfo.bXLensConnected && m_SPEAHWInfo.bYLensConnected)
                                                    result = m_MRStage.YMoveAbsoluteEnc(SetLensPositionY, false);

                                                if (!result)
                                                {
                                                    SequenceCursor.XPosition = SeqElapsedTime;
                                                    SeqElapsedTime = ElapsedTime;
                                                    SeqElapsedCnt = ThreadDataCnt;
                                                    CurSequenceCnt++;
                                                }
                                            }



                                        }

                                        // HoldingTime (ms) is slept on every frame of this path.
                                        Thread.Sleep(iSeqCnt);


                                        // When both axes are complete, the point's row is
                                        // highlighted and scrolled into view, and the point is
                                        // drawn on the map if included. PosCnt then advances, a
                                        // measurement is marked pending, and the flags are cleared
                                        // so no new move starts before the result is stored.
                                        if (m_MRStage.bmoveCompleteY && m_MRStage.bmoveCompleteX && PosCnt < iMaxTemp)
                                        {
                                            TempDataSROES.DSTable.Rows[PosCnt].Selected = true;

                                            if (TempDataSROES.InvokeRequired)
                                                TempDataSROES.Invoke((MethodInvoker)delegate { TempDataSROES.DSTable.FirstDisplayedScrollingRowIndex = PosCnt; });
                                            else
                                                TempDataSROES.DSTable.FirstDisplayedScrollingRowIndex = PosCnt;

                                            if (SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].inclusion)
                                            {

                                                if (TempDataSROES.InvokeRequired)
                                                    TempDataSROES.Invoke(TempDataSROES.DelegateStageMoveCompleteDrawInstance, new object[] { SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt] });
                                                else
                                                    TempDataSROES.StageMoveCompleteDraw(SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt]);

                                            }





                                            PosCnt++;
                                            bDisMeasurement = true;
                                            m_MRStage.MovingY = false;
                                            m_MRStage.MovingX = false;
                                            m_MRStage.bmoveCompleteY = false;
                                            m_MRStage.bmoveCompleteX = false;

                                        }

                                    }

                                }

                                /////   SPEA-400M
                                else if (m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
                                {
                                    // SPEA400M scans by hand: each point asks the operator to set
                                    // the lens, and Cancel leaves the point pending for the next
                                    // frame.
                                    if (m_MRStage.MovingY == false && m_MRStage.MovingX == false && bDisMeasurement == false && PosCnt < iMaxTemp)
                                    {

                                        //////
                                        SetLensPositionY = SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].radians;
                                        SetLensPositionX = SqList.seq_SeqPosSequence.SeqDistance.sStageAbsVal[PosCnt].theta;

                                        SetPseudoACorrFactor = SqList.seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.CorectionFactor == null ? 1 : SqList.seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.CorectionFactor[PosCnt];
                                        iSeqCnt = SqList.seq_SeqPosSequence.SeqDistance.HoldingTime;

                                        m_MRStage.YMoveManualPos(SetLensPositionY, out double setTargetValue);

                                        if (DialogResult.OK == MessageBox.Show("Please set up the lens position to " + setTargetValue.ToString("F3") + "mm", "Lens position", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                                        {
                                            TempDataSROES.DSTable.Rows[PosCnt].Selected = true;
                                            TempDataSROES.DSTable.FirstDisplayedScrollingRowIndex = PosCnt;

                                            PosCnt++;
                                            bDisMeasurement = true;
                                            m_MRStage.MovingY = false;
                                            m_MRStage.MovingX = false;
                                            m_MRStage.bmoveCompleteY = false;
                                            m_MRStage.bmoveCompleteX = false;
                                            System.Threading.Thread.Sleep(iSeqCnt);
                                        }

                                    }




                                }
                                ////////

                                if (PosCnt == iMaxTemp && bDisMeasurement == false)
                                {

                                    // The scan finishes once every point is visited and the last
                                    // result is stored (bDisMeasurement false). It then plots the
                                    // 3D map, saves if asked, resets PosCnt and moves on.
                                    m_MRStage.MovingY = false;
                                    m_MRStage.MovingX = false;

                                    Task.Factory.StartNew(() => ClearPlot(pFormData));



                                    SequenceCursor.PointSize = new System.Drawing.Size(0, 0); ;

                                    SequenceCursor.Color = System.Drawing.Color.DarkGray;
                                    SequenceCursor.XPosition = ElapsedTime;
                                    SequenceCursor.Visible = true;
                                    CursorLableAlign(ElapsedTime, SequenceCursor);
                                    SequenceCursor.Tag = "SPEA Sequence :" + ElapsedTime.ToString("F3") + "s";
                                    SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);

                                    // The 3D graph is drawn on m_SROESData[0], whichever window
                                    // ran the scan.
                                    MDIMainFrm.m_SROESData[0].PlotDistance3DGraph(SqList.seq_SeqPosSequence.SeqDistance);


                                    if (SqList.seq_SeqPosSequence.save)
                                    {
                                        int sequenceFile2 = 0;
                                        // Folder layout is DirPath\model-serial\SequencePath.
                                        // SequencePath was fixed at the start of the run, so all
                                        // scans of one sequence run share a folder.
                                        string DirPath = SqList.seq_SeqPosSequence.DirPath + "\\" + m_properties[CurrentCh].strModel.ToString() + "-" + m_properties[CurrentCh].strSerial.ToString() + "\\" + SequencePath;

                                        // Directory creation
                                        DirectoryInfo DirectoryInfo = new DirectoryInfo(DirPath);
                                        if (!DirectoryInfo.Exists)
                                            DirectoryInfo.Create();

                                        // Millisecond timestamp prefix. The clash counter for this
                                        // name starts at _0.
                                        DirPath = DirPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmssFFF-") + SqList.seq_SeqPosSequence.Filename;

                                        var fInfo = new FileInfo(DirPath + ".csv");
                                        while (fInfo.Exists)     // 동일 파일존재시 Count file save
                                        {
                                            string TargetFilename = DirPath + "_" + sequenceFile2.ToString();
                                            fInfo = new FileInfo(TargetFilename + ".csv");
                                            if (!fInfo.Exists)
                                            {
                                                DirPath = TargetFilename;
                                                break;
                                            }
                                            sequenceFile2++;
                                        }

                                        SaveSpatialDistributionData(SqList.seq_SeqPosSequence.SeqDistance, DirPath + ".csv", 1, false);

                                    }






                                    PosCnt = 0;

                                    SeqElapsedTime = ElapsedTime;
                                    SeqElapsedCnt = ThreadDataCnt;
                                    CurSequenceCnt++;

                                    // If the next step is Go To, bSkipData is raised ahead of it.
                                    if (CurSequenceCnt < pAnalParam.SequenceCnt && pAnalParam.m_structSequence[CurSequenceCnt].SeqID == (int)MDIMainFrm.eSeqSubItem.SEQ_GOTO)
                                        bSkipData = true;   // 스킵처리 플랏 플래그 

                                }


                            }
                            else   // Not support to SPEA
                            {

                                // Non-SPEA applications pass over the scan and move the cursor to
                                // the previous step's time.
                                SeqElapsedTime = ElapsedTime;
                                SeqElapsedCnt = ThreadDataCnt;

                                SequenceCursor.XPosition = SeqElapsedTime;


                                CurSequenceCnt++;




                            }
                            break;




                        case (int)MDIMainFrm.eSeqSubItem.SEQ_SHUTTEROPEN:  // Open Shutter

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                ShutterShow(ElapsedTime);
                            });
                            // Hardware is driven only when InsShutter is 1. USB opens with
                            // SetShutter(0, channel) and SM301 with SetShutterPos(0, 1); other
                            // interfaces only update the toggle and label.
                            if (m_properties[CurrentCh].InsShutter == 1)
                            {
                                if (m_InterfaceType == EInterfaceType.Interface_USB)
                                {
                                    if (m_properties[CurrentCh].InsShutter == 1)
                                        DeviceInit.m_KSPLibUSB.SetShutter(0, (short)USBDevCh);
                                }
                                else if (m_InterfaceType == EInterfaceType.Interface_SM301)
                                {
                                    DeviceInit.m_KSPLIB301USB.SetShutterPos(0, 1); //   SM-301
                                }

                                // The toggle shows off for an open shutter; Close Shutter sets it
                                // on.
                                if (pFormData.InvokeRequired)
                                    pFormData.Invoke((MethodInvoker)delegate { pFormData.sbnShutter.IsOn = false; });
                                else
                                    pFormData.sbnShutter.IsOn = false;

                                SequenceCursor.Tag = "Shutter Open :" + ElapsedTime.ToString("F3") + "s";
                            }
                            else
                                SequenceCursor.Tag = "No Shutter :" + ElapsedTime.ToString("F3") + "s";



                            //*** Not reset the sequenceItem
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;


                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_SHUTTERCLOSE:  // Close Shutter

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                ShutterShow(ElapsedTime);
                            });


                            // Close mirrors Open with SetShutter(1, channel), SetShutterPos(1, 0)
                            // and the toggle set on.
                            if (m_properties[CurrentCh].InsShutter == 1)
                            {
                                if (m_InterfaceType == EInterfaceType.Interface_USB)
                                {
                                    if (m_properties[CurrentCh].InsShutter == 1)
                                        DeviceInit.m_KSPLibUSB.SetShutter(1, (short)USBDevCh);
                                }
                                else if (m_InterfaceType == EInterfaceType.Interface_SM301)
                                {
                                    DeviceInit.m_KSPLIB301USB.SetShutterPos(1, 0); //   SM-301
                                }

                                if (pFormData.InvokeRequired)
                                    pFormData.Invoke((MethodInvoker)delegate { pFormData.sbnShutter.IsOn = true; });
                                else
                                    pFormData.sbnShutter.IsOn = true;

                                SequenceCursor.Tag = "Shutter Close :" + ElapsedTime.ToString("F3") + "s";
                            }
                            else
                                SequenceCursor.Tag = "No Shutter :" + ElapsedTime.ToString("F3") + "s";




                            //*** Not reset the sequenceItem
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;



                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_GOTO:  // Go To Sequence



                            // The Go To marker is drawn before the jump is decided.
                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                GoToShow(ElapsedTime);
                            });


                            //Sequence Repeat count 설정값 만큼만 반복 후 Go To Start 진행
                            if (pAnalParam.SeqGoToRepeatCnt >= SqList.seq_GoTo.seq_GoToRepeat - 1 && SqList.seq_GoTo.seq_GoToRepeat != 0)  // Repeat matching 
                            {
                                // With seq_GoToRepeat 3, SeqGoToRepeatCnt goes 0 → 1 → 2 over two
                                // jumps back. On the third arrival (2 ≥ 2) it resets to 0 and
                                // falls through to the next step, so the looped range runs three
                                // times. seq_GoToRepeat 0 never falls through.
                                pAnalParam.SeqGoToRepeatCnt = 0;
                                CurSequenceCnt++;

                                //****  For Sequence all fast plot during the Sequence item of Go-To item
                                bSkipData = true;   // 스킵처리 플랏 플래그 
                            }
                            else
                            {
                                pAnalParam.SeqGoToRepeatCnt++;
                                // seq_index is 1-based, hence the -1. Example: seq_index 2 jumps
                                // to the step at index 1. While SeqGoToRepeatCnt is above 0, steps
                                // reuse their stored cursors instead of building new ones.
                                CurSequenceCnt = SqList.seq_GoTo.seq_index - 1;
                                bSkipData = true;   // 스킵처리 플랏 플래그 
                            }

                            // Time and frame count are stamped in both branches, so the target
                            // step's delays start now.
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;


                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_FILTERWHEEL:  // Filter Wheel Control

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                FilterWheelShow(ElapsedTime);
                            });

                            // The move is sent only when the wheel object exists, is connected and
                            // is powered; otherwise the cursor turns red. Either way the step
                            // completes.
                            if (MDIMainFrm.m_FilterWheel != null)
                            {
                                if (MDIMainFrm.m_FilterWheel.ab300Connected == true && MDIMainFrm.m_FilterWheel.ab300PowerOn == true)
                                {
                                    SequenceCursor.Tag = "Filter Wheel :" + ElapsedTime.ToString("F3") + "s";


                                    // The filter number is narrowed to short for FilterGoto.
                                    MDIMainFrm.m_FilterWheel.FilterGoto((short)SqList.seq_FilterNumber);
                                }
                                else
                                {
                                    SequenceCursor.Color = System.Drawing.Color.Red; ;
                                    SequenceCursor.Tag = "Filter Wheel Error:" + ElapsedTime.ToString("F3") + "s";
                                }
                            }
                            else
                            {
                                SequenceCursor.Color = System.Drawing.Color.Red; ;
                                SequenceCursor.Tag = "Filter Wheel Error:" + ElapsedTime.ToString("F3") + "s";

                            }


                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;

                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_FIBERSWITCH:  // Fiber Switch Control

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                FiberSwitchShow(ElapsedTime);
                            });

                            // With a connected switch and useSave, the current spectrum is
                            // appended to the in-memory buffer for dataIndex; nothing is written
                            // to disk in this step. The buffers come from run setup, and dataIndex
                            // must be below FiberSwitchSeqCount.
                            if (m_FiberSwitchControl != null)
                            {
                                if (m_FiberSwitchControl.bCheckConnect == true)
                                {

                                    if(SqList.seq_FiberSwitch.useSave)
                                    {
                                        // The output path is fixed on first use per slot from
                                        // StartTrendTime, so later rows for the same slot share
                                        // one file name.
                                        if (strPathFiberSwitch[SqList.seq_FiberSwitch.dataIndex] == null)
                                            strPathFiberSwitch[SqList.seq_FiberSwitch.dataIndex] = SqList.seq_FiberSwitch.DirPath + "\\" + SqList.seq_FiberSwitch.Filename + "_" + DateTime.FromBinary(StartTrendTime).ToString("yyyyMMddHHmmss") + ".csv";

                                        // Each row is the local time to milliseconds followed by
                                        // every plotYArray value in Convert.ToString form, all
                                        // comma-separated.
                                        string strData = DateTime.Now.ToString("yyyyMMddHHmmss.fff") + ",";

                                        string[] strSpectrumdata = Array.ConvertAll(plotYArray, Convert.ToString);
                                        FiberSwitchData[SqList.seq_FiberSwitch.dataIndex].Add(strData + string.Join(",", strSpectrumdata) + Environment.NewLine);
                                    }

                                    SequenceCursor.Tag = "Fiber Switch :" + ElapsedTime.ToString("F3") + "s";
                                }
                                else
                                {
                                    SequenceCursor.Color = System.Drawing.Color.Red; ;
                                    SequenceCursor.Tag = "Fiber Switch Error:" + ElapsedTime.ToString("F3") + "s";
                                }
                            }
                            else
                            {
                                SequenceCursor.Color = System.Drawing.Color.Red; ;
                                SequenceCursor.Tag = "Fiber Switch Error:" + ElapsedTime.ToString("F3") + "s";

                            }

                            // Unlike most completing steps, this one clears bSkipData.
                            bSkipData = false;
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;

                            break;

                        case (int)MDIMainFrm.eSeqSubItem.SEQ_SCANREF:  // Reference Scan

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                RefScanShow(ElapsedTime);
                            });


                            // The reference scan is started by clicking the window's REF scan
                            // button, on the UI thread for spectrometer windows.
                            if (m_properties[CurrentCh].eAPPType == APPType.SP_SPECTROMETER)
                                pFormData.Invoke((MethodInvoker)delegate
                                {
                                    pFormData.btREFScan.PerformClick();
                                });
                            else
                                pFormDataSROES.btREFScan.PerformClick();

                            //*** Not reset the sequenceItem
                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;



                            break;

                        //Integration Time
                        case (int)MDIMainFrm.eSeqSubItem.SEQ_INTTIME:  // Integration Time, generally first item

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                IntTimeShow(ElapsedTime);
                            });


                            // A manual value is applied only when strictly between IntTimeMin and
                            // IntTimeMax. Otherwise the integration time, cursor label and colour
                            // stay unchanged.
                            if (!SqList.seq_IntTime.chkAutoIntTime)
                            {
                                if (SqList.seq_IntTime.IntTimeValue > m_properties[CurrentCh].IntTimeMin && SqList.seq_IntTime.IntTimeValue < m_properties[CurrentCh].IntTimeMax)
                                {
                                    m_properties[CurrentCh].IntegrationTime = SqList.seq_IntTime.IntTimeValue;
                                    SequenceCursor.Tag = "Set IntTime :" + ElapsedTime.ToString("F3") + "s";
                                    SequenceCursor.Color = Color.BlueViolet;
                                }
                            }
                            else
                            {

                                // Auto mode scales the integration time by target / current
                                // intensity, rounded to a whole number. Example: target 30000,
                                // current 15000 and integration time 100 give 200. The result is
                                // applied only if within SetLimitIntTime and strictly inside the
                                // device range.
                                double SetCurValue = _Parameters[SqList.seq_IntTime.Param][1];
                                // A current value of 0 gives an infinite or NaN ratio, which fails
                                // the comparisons below, so the time stays unchanged.
                                double MultiResult = SqList.seq_IntTime.SetIntensityValue / SetCurValue;

                                var calvalue = Math.Round(m_properties[CurrentCh].IntegrationTime * MultiResult, 0);
                                if (calvalue <= SqList.seq_IntTime.SetLimitIntTime)
                                {
                                    if (calvalue > m_properties[CurrentCh].IntTimeMin && calvalue < m_properties[CurrentCh].IntTimeMax)
                                    {
                                        m_properties[CurrentCh].IntegrationTime = calvalue;
                                        SequenceCursor.Tag = "Set IntTime :" + ElapsedTime.ToString("F3") + "s";
                                        SequenceCursor.Color = Color.BlueViolet;
                                    }
                                }
                            }

                            // The new time is pushed to the device through the owning window.
                            // SM301 shows the caption in µs from the formula below, and other
                            // interfaces show ms.
                            if (m_properties[CurrentCh].eAPPType != APPType.SP_SPEA)
                            {
                                pFormData.ChangeIntegrationTime(false);

                                if (m_InterfaceType == EInterfaceType.Interface_SM301)          //// Integration Time  us to ms
                                {
                                    // Example: IntegrationTime 17 gives 3.2 × 16 + 4.025 = 55.225,
                                    // shown as 55.2us.
                                    double tmpSetIntegrationtime = (1 / 0.3125) * (m_properties[CurrentCh].IntegrationTime - 1) + 4.025;
                                    pFormData.barIntTimeStatus.Caption = tmpSetIntegrationtime.ToString("F1") + "us";
                                }
                                else
                                    pFormData.barIntTimeStatus.Caption = m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms";
                            }
                            else   // SPEA-400M
                            {
                                pFormDataSROES.ChangeIntegrationTime(false);
                            }

                            // Points the property grid at the property set that matches the device
                            // type string.
                            if (m_properties[CurrentCh].strDeviceType == "Simulation")
                                m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_SIMPropertiesItem;
                            else if (m_properties[CurrentCh].strDeviceType == "Group Dev")
                                m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_GROUPPropertiesItem;
                            else
                            {
                                ////// USB2000+, USB4000, HR2000+  & USB2000+ API DLL
                                if (m_properties[CurrentCh].strDeviceType != "sCCD")
                                    m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_SMPropertiesItem;
                                ////// SCCD120 DLL
                                else
                                    m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_sCCDPropertiesItem;
                            }


                            CursorLableAlign(ElapsedTime, SequenceCursor);

                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;




                            break;



                        case (int)MDIMainFrm.eSeqSubItem.SEQ_TIMEAVERAGING:  // Time Averaging, generally first item

                            Task.Factory.StartNew(() => ClearPlot(pFormData));

                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                TimeAvgShow(ElapsedTime);
                            });


                            // Manual mode copies SampleCount without a range check.
                            if (!SqList.seq_TimeAvg.chkAutoTimeAvg)
                            {
                                m_properties[CurrentCh].TimeAverage = SqList.seq_TimeAvg.SampleCount;
                                SequenceCursor.Tag = "Set Time Average :" + ElapsedTime.ToString("F3") + "s";
                                SequenceCursor.Color = Color.DarkOliveGreen;
                            }
                            else
                            {
                                // Auto mode derives an averaging count from a target duration in
                                // ms (seconds are multiplied by 1000), divided by IntegrationTime
                                // + 17 per sample. Example: 2 s with IntegrationTime 183 gives
                                // 2000 / 200 = 10.
                                double TargetTime = SqList.seq_TimeAvg.Unit == "s" ? SqList.seq_TimeAvg.SetTimeValue * 1000 : SqList.seq_TimeAvg.SetTimeValue;
                                var calCount = Math.Round(TargetTime / (m_properties[CurrentCh].IntegrationTime + 17), 0);
                                // The count is applied only when it does not exceed SetLimitCount;
                                // otherwise the previous TimeAverage stays.
                                if (calCount <= SqList.seq_TimeAvg.SetLimitCount)
                                {
                                    m_properties[CurrentCh].TimeAverage = (int)calCount;
                                    SequenceCursor.Tag = "Set Time Average :" + ElapsedTime.ToString("F3") + "s";
                                    SequenceCursor.Color = Color.DarkOliveGreen;
                                }
                            }

                            if (m_properties[CurrentCh].strDeviceType == "Simulation")
                                m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_SIMPropertiesItem;
                            else if (m_properties[CurrentCh].strDeviceType == "Group Dev")
                                m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_GROUPPropertiesItem;
                            else
                            {
                                ////// USB2000+, USB4000, HR2000+  & USB2000+ API DLL
                                if (m_properties[CurrentCh].strDeviceType != "sCCD")
                                    m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_SMPropertiesItem;
                                ////// SCCD120 DLL
                                else
                                    m_PropertiesWindow.DevProperties_bb.SelectedObject = m_PropertiesWindow.m_sCCDPropertiesItem;
                            }

                            CursorLableAlign(ElapsedTime, SequenceCursor);

                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;

                            break;

                        // Sequence Not support
                        default:

                            // Unknown step types are passed over, and their cursor is moved to the
                            // previous step's time.
                            SequenceCursor.XPosition = SeqElapsedTime;

                            SeqElapsedTime = ElapsedTime;
                            SeqElapsedCnt = ThreadDataCnt;
                            CurSequenceCnt++;

                            break;
                    }

                }
                else if (!m_deviceAnalList[CurrentCh].SequenceData.Items[CurSequenceCnt].Checked)
                {

                    // Unchecked steps are passed over in one frame, the same way as unknown types.
                    SequenceCursor.XPosition = SeqElapsedTime;
                    SeqElapsedTime = ElapsedTime;
                    SeqElapsedCnt = ThreadDataCnt;
                    CurSequenceCnt++;
                }




                ////////////////////////////////////////////////////////////////////////
                if (CurSequenceCnt > 0 && CurSequenceCnt < pAnalParam.SequenceCnt && pAnalParam.m_structSequence[CurSequenceCnt].SeqID == (int)MDIMainFrm.eSeqSubItem.SEQ_OPENENERGYPROF && m_deviceAnalList[CurrentCh].SequenceData.Items[CurSequenceCnt].Checked)
                {
                    // After the switch, if the new current step (not the first) is a checked
                    // SEQ_OPENENERGYPROF step, EPD in the parameter buffer is set to 2.
                    if (m_deviceAnalList[CurrentCh].SequenceData.Items[CurSequenceCnt].Checked)
                        _Parameters["EPD"][1] = 2;
                }



            }




            // Advanced calculation
            int tgCount = 0;
            // Only rows tagged "TG" in column 7 are computed. tgCount walks lpTGCalParam
            // separately from i, so the n-th TG row uses the n-th entry, while plots and ParamData
            // use i.
            for (int i = 0; i < pAnalParam.AdvancedCnt; i++)
            {
                ListViewItem itemADV = m_deviceAnalList[CurrentCh].ADVData.Items[i];

                if (itemADV.SubItems[7].Text == "TG")
                {
                    double[] dRawArray;
                    // A new fitting buffer per item per frame keeps the arrays stored in
                    // lsSimTGFittingData distinct from each other.
                    double[] pdFittingResult = new double[lpTGCalParam[tgCount].iCalCount];
                    double[] pdInputData = new double[4];

                    // iCalCount samples starting at iMinPixelIndex of plotYArray are copied into
                    // dTGCalRawData; Array.Copy throws if either range is too short.
                    TGCalParam lpTGParam = lpTGCalParam[tgCount];

                    dRawArray = plotYArray;

                    // PV Peak Wavelength ( 1310.7nm ) 보다 큰값이 있을 떄 동작
                    System.Array.Copy(dRawArray, lpTGParam.iMinPixelIndex, lpTGParam.dTGCalRawData, 0, lpTGParam.iCalCount);

                    // The fit runs only when some copied sample exceeds 1310.7; otherwise zeros
                    // are recorded.
                    if (lpTGParam.dTGCalRawData.Max() > 1310.7)
                    {
                        // TGCalnormalize returns the band-head peak and fills pdFittingResult. The
                        // four start values for the fit follow, with strength scaled by 100 /
                        // peak. Example: iStrengthInput 50 with a peak of 200 gives 25.
                        lpTGParam.dCalPeakBandHead = TGCalnormalize(lpTGParam.dTGCalRawData, lpTGParam.CalWLTable, lpTGParam.iCalCount, lpTGParam.dBH_Wvlngth, pdFittingResult);
                        pdInputData[0] = lpTGParam.iInitGasTemp;
                        pdInputData[1] = lpTGParam.iBackgrundInput;
                        pdInputData[2] = lpTGParam.iWavelengthShiftInput;
                        pdInputData[3] = lpTGParam.iStrengthInput * 100.0 / lpTGParam.dCalPeakBandHead;

                        // NonLinearFit updates pdInputData in place. Its four entries are read
                        // back as temperature, background, wavelength shift and strength.
                        m_TGCalFunc.NonLinearFit(lpTGParam.CalWLTable, pdFittingResult, pdInputData, pdFittingResult, lpTGParam.iCalCount);

                        lpTGParam.CalTemperature = pdInputData[0];                   // Output Temp = 20~80 degree C
                        lpTGParam.dBackgroundOutput = pdInputData[1];
                        lpTGParam.dWavelengthShiftOutput = pdInputData[2];
                        lpTGParam.dStrengthOutput = pdInputData[3];
                        lpTGParam.dFittingData = pdFittingResult;

                        // Every frame appends one entry to each history list, including
                        // lsElaspedTime, which keeps the lists index-aligned.
                        lpTGParam.lsSimTGFittingData.Add(pdFittingResult);
                        lpTGParam.lsCalTempurature.Add(pdInputData[0]);
                        lpTGParam.lsBackGr.Add(pdInputData[1]);
                        lpTGParam.lsWavelengthShift.Add(pdInputData[2]);
                        lpTGParam.lsStrength.Add(pdInputData[3]);
                        lpTGParam.lsElaspedTime.Add(ElapsedTime);
                        trendvalue = pdInputData[0];

                    }
                    else  // less 1310.7 nm
                    {
                        // Below the limit, zero values and an all-zero fit are logged, so the
                        // histories still gain one entry per frame.
                        lpTGParam.dFittingData = new double[lpTGParam.iCalCount];

                        lpTGParam.lsSimTGFittingData.Add(lpTGParam.dFittingData);
                        lpTGParam.lsCalTempurature.Add(0);
                        lpTGParam.lsBackGr.Add(0);
                        lpTGParam.lsWavelengthShift.Add(0);
                        lpTGParam.lsStrength.Add(0);
                        lpTGParam.lsElaspedTime.Add(ElapsedTime);
                        trendvalue = 0;

                    }

                    // The modified lpTGParam is stored back into lpTGCalParam[tgCount]. If
                    // TGCalParam is a struct, the changes above exist only on the local copy until
                    // this assignment.
                    lpTGCalParam[tgCount] = lpTGParam;

                    // Advanced item i plots at TrendCnt + EquationCnt + i, matching its ParamData
                    // slot.
                    if (pFormData?.InvokeRequired == true)
                        pFormData.Invoke((MethodInvoker)delegate { pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + i].PlotXYAppend(ElapsedTime, trendvalue); });
                    else
                        pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + i].PlotXYAppend(ElapsedTime, trendvalue);


                    _Parameters[itemADV.SubItems[0].Text][1] = trendvalue;   // Parameter Buffer 저장

                    this.ParamData[pAnalParam.TrendCnt + pAnalParam.EquationCnt + i] = trendvalue;

                    // tgCount advances only for TG rows.
                    tgCount++;
                }

            }




            // HW Gas-simulation dialog update
            if (pFormData != null && pFormData.m_AdvancedDetailDlg.Visible)
            {
                // When the detail dialog is open, it gets the TG parameter array and redraws on
                // the UI thread.
                pFormData.m_AdvancedDetailDlg.lsTGSimData = this.lpTGCalParam;

                if (pFormData.InvokeRequired)
                    pFormData.Invoke((MethodInvoker)delegate { pFormData.m_AdvancedDetailDlg.UpdatePlotData(this.lpTGCalParam, ElapsedTime); });
                else
                    pFormData.m_AdvancedDetailDlg.UpdatePlotData(this.lpTGCalParam, ElapsedTime);
            }

            // The parameters of a distance-scan point (bDistancePlot) are kept for the spatial map;
            // the point is then measured, and the spatial scan step moves on.
            if (bDistancePlot)
            {
                // A reference to this call's ParamData is added; since ParamData is reallocated
                // per call, later frames do not change stored points. Clearing bDisMeasurement is
                // what unblocks the next stage move, or the scan's completion, in the spatial
                // step.
                pAnalParam.DistanceParamDataArray.Add(ParamData);
                bDistancePlot = false;
                bDisMeasurement = false;
            }
        }





    }




}
