/*
 * Runs one acquisition and display cycle for a spectrometer channel and routes the results to that
 * channel's form. DataProcess takes thislock and calls GetData, then turns the return code into a
 * WorkState, warnings and delays. Unless the code is -99, it then corrects and preprocesses the
 * frame in genDataArray. In Spectra mode it also derives transmittance, absorbance, color or SCF
 * data, and it drives recording and peak search. SimCursorDataUpdate redraws a stored simulation
 * frame from MDIMainFrm.m_SimulData using the same transmittance and absorbance steps.
 * FormUIupdate carries most UI work for both: it sends work to pFormData when the app type is
 * SP_SPECTROMETER and to pFormDataSROES otherwise, and source arrays are read from index
 * dummyPixel for RpixelNum entries while TrArray, AbsArray and RPixelData start at 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ValteVio
{
    public partial class DataProcessing
    {
        /// <summary>
        /// Returns -98 or -99 when GetData returned those codes, and 1 in every other case,
        /// including the error codes handled below. Callers can therefore tell only those two codes
        /// apart from a processed or failed frame.
        /// </summary>
        public int DataProcess()
        {
            int rtn = 1;

            // A one-shot request: trend properties are applied once, under thislock, and then the
            // flag is cleared so later cycles skip this step.
            if (SetTrendPrFlag == true)
            {
                lock (thislock)
                {
                    FormUIupdate(EnumUIname.SetTrendProperty);
                }
                SetTrendPrFlag = false;
            }
            
            lock (thislock)
            {   
                // The progress value is reset at the start of each live cycle; simulation playback
                // leaves it unchanged.
                if (m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                    ProgressVal = 0;

                // A sequence step is prepared before the read only when several conditions all
                // hold: continuous reading, sequence play enabled, sequences still remaining, the
                // device's SeqEnable at 0, and SMBSeqEnable set.
                if (bOneRead == false && SeqPlayEnable == true)
                {
                    if (pAnalParam.SequenceCnt > 0 && CurSequenceCnt < pAnalParam.SequenceCnt &&
                        MDIMainFrm.m_deviceAnalList[CurrentCh].SeqEnable == 0 && SMBSeqEnable)
                        preSequenceRun();
                }

                // The result is kept in the GetDataRtn field rather than a local, because it is
                // read again after the lock is released (the -99 test and the 10001
                // end-of-simulation test).
                GetDataRtn = GetData();

                // For these four codes the thread waits 100 ms here and another 100 ms at the
                // shared negative-code sleep below, so each such cycle takes at least 200 ms.
                if (GetDataRtn == -2 ||
                    GetDataRtn == -258 ||
                    GetDataRtn == -101 ||
                    GetDataRtn == -100)
                {
                    System.Threading.Thread.Sleep(100);

                    // ShowErrorMsg stays set until a good read clears it, so the disconnect
                    // warning is shown once per outage rather than on every cycle. The three
                    // Invoke calls each block until the form's UI thread has run them.
                    if (ShowErrorMsg == false)
                    {
                        if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                        {
                            pFormData.Invoke((MethodInvoker)delegate {
                                pFormData.warningBox.Text = "Error :" + MDIMainFrm.m_properties[CurrentCh].strSerial.ToString() + " Unit is disconnected unexpectedly during acquiring data. \r\nPlease check Spectrometer Unit addDataDel click OK.";
                            });
                            pFormData.Invoke((MethodInvoker)delegate {
                                pFormData.warningBox.Visible = true;
                            });
                            pFormData.Invoke((MethodInvoker)delegate {
                                pFormData.RunState.Enabled = false;
                            });
                        }
                        else
                        {
                            pFormDataSROES.Invoke((MethodInvoker)delegate {
                                pFormDataSROES.warningBox.Text = "Error :" + MDIMainFrm.m_properties[CurrentCh].strSerial.ToString() + " Unit is disconnected unexpectedly during acquiring data. \r\nPlease check Spectrometer Unit addDataDel click OK.";
                            });
                            pFormDataSROES.Invoke((MethodInvoker)delegate {
                                pFormDataSROES.warningBox.Visible = true;
                            });
                            pFormDataSROES.Invoke((MethodInvoker)delegate {
                                pFormDataSROES.RunState.Enabled = false;
                            });
                        }
                        ShowErrorMsg = true;
                        WorkState = RunState.PENDING;
                    }
                }
                else if (GetDataRtn == -111)
                {
                    // This code only parks the run state. No message is shown, and the 100 ms
                    // negative-code sleep below still applies.
                    WorkState = RunState.PENDING;
                }
                else if (GetDataRtn == -10001)//LVX의 Client Disconnection
                {
                    // The added 1000 ms wait, plus the 100 ms sleep below, slows retries to
                    // roughly one per 1.1 s while the client is gone. The warning text uses markup
                    // tags, unlike the plain-text disconnect message.
                    WorkState = RunState.PENDING;
                    pFormData.Invoke((MethodInvoker)delegate
                    {
                        pFormData.warningBox.Text = "<b>Error :Client disconnection</b><br/>Please check ip or lan cable.";
                        pFormData.warningBox.Visible = true;
                    });

                    MDIMainFrm.TRACELOG("Error : Client disconnection", "", CurrentCh);
                    System.Threading.Thread.Sleep(1000);
                }
                else if (GetDataRtn == -10005 || GetDataRtn == -305)//LVX의 Data Acquisition Timeout
                {
                    // Unlike the client-disconnection case, no extra wait is added here beyond the
                    // shared 100 ms sleep.
                    WorkState = RunState.PENDING;
                    pFormData.Invoke((MethodInvoker)delegate
                    {
                        pFormData.warningBox.Text = "<b>Error : Data acquisition timeout</b><br/>Please check ip or lan cable.";
                        pFormData.warningBox.Visible = true;
                    });

                    MDIMainFrm.TRACELOG("Error : Data acquisition timeout", "", CurrentCh);
                }
                else if (GetDataRtn == -10003) //End of Simulation spectrum file
                {
                    // Stops playback with bSimLoadData set to false. The 10001 case further down
                    // sets it to true instead, after the frame has been processed.
                    pFormData.Invoke((MethodInvoker)delegate
                    {
                        pFormData.TrendGraph.Visible = true;
                    });
                    bSimLoadData = false;
                    bSimLoad = false;
                    ThreadStop();
                }
                else if (GetDataRtn == 10002)
                {
                    // Returning inside the lock statement still releases thislock. This code skips
                    // all processing and the error sleep.
                    return 1;
                }
                else if (GetDataRtn == -98)
                {
                    // Hands -98 back to the caller after a 1 ms pause, without touching WorkState
                    // or the UI.
                    System.Threading.Thread.Sleep(1);
                    return -98;
                }
                else if (GetDataRtn != -308 && GetDataRtn < 0  && !(GetDataRtn == -99))
                {
                    WorkState = RunState.PENDING;
                    pFormData.BeginInvoke((MethodInvoker)delegate {
                        pFormData.warningBox.Text = "Error :" + MDIMainFrm.m_properties[CurrentCh].strSerial.ToString() + " Unit is disconnected unexpectedly during acquiring data. \r\nPlease check Spectrometer Unit addDataDel click OK.";
                    });
                    pFormData.BeginInvoke((MethodInvoker)delegate {
                        pFormData.warningBox.Visible = true;
                    });
                    pFormData.Invoke((MethodInvoker)delegate {
                        pFormData.RunState.Enabled = false;
                    });

                    MDIMainFrm.TRACELOG("Error :  Unit is disconnected unexpectedly during acquiring data.", "", CurrentCh);
                }
                else if (GetDataRtn != -308)
                {
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        // Only this branch checks pFormData for null and disposal before
                        // invoking.
                        if (pFormData != null && !pFormData.IsDisposed)
                            pFormData.Invoke((MethodInvoker)delegate {
                                pFormData.RunState.Enabled = true;
                            });
                    }
                    else
                    {
                        pFormDataSROES.Invoke((MethodInvoker)delegate {
                            pFormDataSROES.RunState.Enabled = true;
                        });
                    }
                    WorkState = RunState.RUN;
                    ShowErrorMsg = false;
                }
                
                // This sleep applies to every negative code still here, including -308 and the
                // codes already handled above. Only -99 is exempt, and -98 has already returned.
                if ((GetDataRtn < 0 && GetDataRtn !=-99 ))
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            
            // -99 leaves right after the lock with no frame processing. Every other code,
            // including the negative ones handled above, falls through to the processing below.
            if (GetDataRtn == -99)
            {
                return GetDataRtn;
            }
            else
            {
                // Counts the frames that enter processing.
                ThreadDataCnt++;
               
                // Group devices skip DarkCorrection. Instead, their RpixelNum real pixels are
                // copied from dDataArray into genDataArray at the same dummyPixel offset.
                // Buffer.BlockCopy takes byte offsets and counts, which is why every term is
                // multiplied by sizeof(Double).
                if (m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_GroupDev)
                {
                    DarkCorrection();
                }
                else
                {
                    Buffer.BlockCopy(dDataArray, dummyPixel * sizeof(Double), genDataArray, dummyPixel * sizeof(Double), RpixelNum * sizeof(Double));
                }

                // Average and Max run over whole arrays, dummy entries included, and LINQ throws
                // on an empty array. Sensitivity is the peak as a percentage of the headroom above
                // the mean dark level: with a mean dark of 1535, the headroom per percent is
                // (65535 - 1535) / 100 = 640, so a SigLevel of 32000 gives a sensitivity of 50.
                double avgDarkArray = darkArray.Average();
                MDIMainFrm.m_properties[CurrentCh].pColorResult.SigLevel = ((int)genDataArray.Max());
                MDIMainFrm.m_properties[CurrentCh].pColorResult.sensitivity = (MDIMainFrm.m_properties[CurrentCh].pColorResult.SigLevel / ((double)(UInt16.MaxValue - avgDarkArray) / 100));

                // The raw buffer goes to whichever form serves this app type, matching the split
                // used in FormUIupdate.
                if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                    pFormDataSROES.GenerateRawData(RawdataArray);
                else pFormData.GenerateRawData(RawdataArray);
                
                // FinalDataArray receives pixelNum values of genDataArray as they stand after
                // preprocessing, before any mode-specific step below reuses the buffers.
                SignalPreProcessing();
                Buffer.BlockCopy(genDataArray, 0, FinalDataArray, 0, pixelNum * sizeof(Double));

                // Only Spectra UI mode computes the derived quantities. Every other mode just
                // pushes the processed frame to the form.
                if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra)
                {
                    FormUIupdate(EnumUIname.GenerateData);
                    // Transmittance and absorbance are produced only for the device shown as
                    // selected, and never in color mode.
                    if (CurrentCh == MDIMainFrm.SelDevIndex && m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                    {
                        FormUIupdate(EnumUIname.ResultWin);
                        // These values are only recomputed once both a dark and a reference
                        // spectrum have been captured; otherwise TrArray and AbsArray keep their
                        // earlier values. TR = 100*(meas - dark)/(ref - dark) and Abs =
                        // -log10(TR/100). For example, ref 1100, dark 100 and meas 600 give
                        // 500/1000, so TR = 50 and Abs ≈ 0.301.
                        if (stDark == true && stRef == true)
                        {
                            for (int i = 0; i < RpixelNum; i++)
                            {
                                double tmpref = refArray[i + dummyPixel] - darkArray[i + dummyPixel];
                                double tmpmea = dDataArray[i + dummyPixel] - darkArray[i + dummyPixel];

                                // A reference this close to dark would make the ratio meaningless,
                                // so both outputs are set to 0. When meas is at or below dark,
                                // Math.Log10 yields +Infinity or NaN for Abs.
                                if (tmpref < TRANSLIMIT)
                                {
                                    TrArray[i] = AbsArray[i] = 0;
                                }
                                else
                                {
                                    tmpmea /= tmpref;
                                    tmpmea *= 100;

                                    TrArray[i] = tmpmea;
                                    tmpmea /= 100.0;
                                    AbsArray[i] = -Math.Log10(tmpmea);//-log10(x) = log10(x^(-1))
                                }
                            }
                        }

                        // The NationalInstruments filter returns new arrays that replace TrArray
                        // and AbsArray. The polynomial order and window size come from the
                        // channel's properties.
                        if (MDIMainFrm.m_properties[CurrentCh].savitzky_use == true)// Savitzky-Golay Filter/////////
                        {
                            TrArray = NationalInstruments.Analysis.Dsp.Filters.SavitzkyGolay.Filter(TrArray,
                                MDIMainFrm.m_properties[CurrentCh].savitzky_order, MDIMainFrm.m_properties[CurrentCh].savitzky_point);

                            AbsArray = NationalInstruments.Analysis.Dsp.Filters.SavitzkyGolay.Filter(AbsArray,
                                MDIMainFrm.m_properties[CurrentCh].savitzky_order, MDIMainFrm.m_properties[CurrentCh].savitzky_point);
                        }

                        // The split graph under the scope graph shows the split quantity (nothing
                        // sets OneSpectraView, so the scope mode stands for it).
                        if (m_GraphMode == MDIMainFrm.GraphMode.TRMode || (m_GraphMode == MDIMainFrm.GraphMode.ScopeMode && m_SplitViewMode == SplitViewMode.SplitTRMode))
                            FormUIupdate(EnumUIname.GenerateTRData);
                        else if (m_GraphMode == MDIMainFrm.GraphMode.AbsMode || (m_GraphMode == MDIMainFrm.GraphMode.ScopeMode && m_SplitViewMode == SplitViewMode.SplitAbsMode))
                            FormUIupdate(EnumUIname.GenerateAbsData);
                    }

                    if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode)
                    {
                        // With PreviousValue selected, the channel's current color result and Lab
                        // values become the reference before spColorCtl computes this frame's
                        // color.
                        if (MDIMainFrm.m_properties[CurrentCh].pREFERENCELab == MDIMainFrm.REFERENCELab.PreviousValue)
                        {
                            spColorResultCtl.m_REFColorResult = MDIMainFrm.m_properties[CurrentCh].pColorResult;
                            spColorResultCtl.m_REFCIELabresult = MDIMainFrm.m_properties[CurrentCh].pCEILab;
                        }

                        if (MDIMainFrm.m_properties[CurrentCh].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Reflectance)
                        {
                            double udata, tmpint;
                            for (int i = 0; i < RpixelNum; i++)
                            {
                                // When a measurement falls below dark, that pixel's dark value is
                                // lowered by the deficit plus 2, which leaves udata at exactly 2.
                                // For example, meas 98 and dark 100 give udata -2, so dark becomes
                                // 96 and udata becomes 2. The lowered value stays in darkArray for
                                // later frames.
                                udata = dDataArray[i + dummyPixel] - darkArray[i + dummyPixel];
                                if (udata < 0)
                                {
                                    darkArray[i + dummyPixel] = darkArray[i + dummyPixel] + (udata - 2);
                                    udata = dDataArray[i + dummyPixel] - darkArray[i + dummyPixel];
                                }

                                double udata2 = refArray[i + dummyPixel] - darkArray[i + dummyPixel];
                                if (udata2 < TRANSLIMIT)
                                {
                                    // When the reference is below TRANSLIMIT, RPixelData[i] is set
                                    // to 0 for this frame.
                                    dDataArray[i + dummyPixel] = 0;
                                    RPixelData[i] = 0;
                                }
                                else
                                {
                                    // The result is reflectance scaled to the white standard's
                                    // WhiteReflectance, then clamped to [fMinT, fMaxT]. For
                                    // example, udata 500, reference 1000 and WhiteReflectance 90
                                    // give 45.
                                    tmpint = udata / (udata2 / MDIMainFrm.m_properties[CurrentCh].ColorSet.WhiteReflectance);
                                    if (tmpint < fMinT) tmpint = fMinT;
                                    else if (tmpint > fMaxT) tmpint = fMaxT;
                                    RPixelData[i] = tmpint;
                                }
                            }

                            // ser4 is a fresh array holding the real pixels of the processed
                            // spectrum. It is passed, together with the reflectance data and flag
                            // 1, to spColorCtl's delegate on its UI thread, and Invoke blocks
                            // until that call finishes.
                            double[] ser4 = new double[RpixelNum];
                            Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(Double), ser4, 0, RpixelNum * sizeof(Double));
                            FormUIupdate(EnumUIname.GenerateCOLORData);

                            spColorCtl.Invoke(spColorCtl.DelegateGetColorInstance, RPixelData, ser4, 1);
                            if (CurrentCh == MDIMainFrm.SelDevIndex)
                            {
                                // The color result window and the color display are refreshed only
                                // for the device currently selected.
                                FormUIupdate(EnumUIname.ResultWin, true);//true=Color mode
                                FormUIupdate(EnumUIname.ColorResultDisplay);
                            }
                        }
                        else if (MDIMainFrm.m_properties[CurrentCh].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Illumination)
                        {
                            FormUIupdate(EnumUIname.GenerateCOLORData);
                            // For illumination, the processed spectrum itself is the color input.
                            // It is passed as both data arguments with flag 0.
                            Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(Double), RPixelData, 0, RpixelNum * sizeof(Double));

                            spColorCtl.Invoke(spColorCtl.DelegateGetColorInstance, RPixelData, RPixelData, 0);
                            if (CurrentCh == MDIMainFrm.SelDevIndex)
                            {
                                FormUIupdate(EnumUIname.ResultWin, true);//true=Color mode
                                FormUIupdate(EnumUIname.ColorResultDisplay);
                            }
                        }
                    }
                    else if (m_GraphMode == MDIMainFrm.GraphMode.SCFMode)
                    {
                        // USBDev.CalSCF fills SCFMArray from the processed pixels and iDarkArray.
                        // Those values are written back over dDataArray's real pixels, after the
                        // frame has already been sent to the form.
                        Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(Double), RPixelData, 0, RpixelNum * sizeof(Double));
                        USBDev.CalSCF(RPixelData, iDarkArray, SCFMArray);

                        for (int i = 0; i < RpixelNum; i++)
                            dDataArray[i + dummyPixel] = SCFMArray[i];
                    }
                }
                else
                {
                    FormUIupdate(EnumUIname.GenerateData);
                }
                // While bSeqRecord is set, each cycle reloads the countdown. A positive total arms
                // a counted recording and clears StRecord; a total of 0 sets the countdown to -1,
                // the continuous state handled below. A negative total leaves the countdown
                // unchanged.
                if (bSeqRecord)
                {
                    if (SeqRecTotCnt > 0)
                    {
                        SeqRecCntDn = SeqRecTotCnt;
                        StRecord = false;
                    }
                    else if (SeqRecTotCnt == 0)
                    {
                        SeqRecCntDn = -1;
                    }
                }

                // Each cycle with StRecord clear and a positive countdown records one frame. For
                // example, a countdown of 3 records on three cycles (3 to 2, 2 to 1, 1 to 0) and
                // then stops recording.
                if (StRecord && rtn == 1 && SeqRecCntDn == 0) //Stop Data Recording
                {
                    SaveRecordData(false);
                }

                if (!StRecord && SeqRecCntDn > 0 && rtn == 1) //Start Data Recording
                {
                    SaveRecordData(true);
                    SeqRecCntDn--;
                }
                else if(StRecord && SeqRecCntDn == -1)
                {
                    SaveRecordData(true);
                }

                // This end-of-playback case runs after the last frame has been fully processed and
                // leaves bSimLoadData set to true before stopping the thread.
                if (GetDataRtn == 10001) //End of Simulation spectrum file
                {
                    pFormData.Invoke((MethodInvoker)delegate
                    {
                        pFormData.TrendGraph.Visible = true;
                    });
                    bSimLoadData = true;
                    bSimLoad = false;
                    ThreadStop();
                }

                // Peak search runs for views outside a group, or for group devices in SyncMode,
                // and only while the peak list is visible. A SPEA window has no pFormData.
                if ((MDIMainFrm.m_properties[CurrentCh].eViewParent != MDIMainFrm.ViewParent.Group || (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_GroupDev && pFormData.pParentGroup.m_GroupDevList.SyncMode == true)) )
                    if (pFormData?.m_FindPeakList != null && pFormData.m_FindPeakList.Visible == true)
                        pFormData.Invoke((MethodInvoker)pFormData.FindPeak);
            }

            return 1;
        }

        /// <summary>
        /// Redraws simulation frame CurSimReadDataCnt of file CurSimReadFileCnt; the counter is
        /// 1-based, hence the -1. The TR and Abs values are computed from the stored raw frame, not
        /// from the preprocessed genDataArray, and there is no check here that dark and reference
        /// spectra have been captured.
        /// </summary>
        public void SimCursorDataUpdate()
        {
                MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].DataArray.CopyTo(genDataArray, 0);
                SignalPreProcessing();

                // Dark subtraction happens only when the channel has dark correction switched on
                // and a dark array exists. It runs after preprocessing, element by element.
                if (MDIMainFrm.m_properties[CurrentCh].stdarkCorrection && darkArray != null)
                {
                    for (int i = 0; i < RpixelNum; i++)
                    {
                        genDataArray[i] = (genDataArray[i] - darkArray[i]);
                    }
                }
                Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(Double), plotYArray, 0, RpixelNum * sizeof(Double));
                pFormData.RealPlot.ClearData();

                pFormData.RealPlot.PlotXY(plotXArray, plotYArray, 0, RpixelNum);

                // With autoscale on, the Y axis is set to exactly the minimum and maximum of the
                // plotted pixels.
                if (pFormData.bAutoscale_flag == true)
                    pFormData.yAxis1.Range = new NationalInstruments.UI.Range(plotYArray.Min(), plotYArray.Max());

                // The advanced detail dialog follows the cursor only when advanced items are
                // configured and the dialog is open.
                if (pAnalParam.AdvancedCnt > 0)
                {
                    if (pFormData.m_AdvancedDetailDlg.Visible == true)
                    {
                        pFormData.m_AdvancedDetailDlg.UpdatePlotData(lpTGCalParam, CurSimReadDataCnt);
                    }
                }

                // The computation runs for either TR or Abs, in graph or split mode. The dispatch
                // at the end then sends only the array that matches the active mode; split modes
                // count only under ScopeMode.
                if ((m_GraphMode == MDIMainFrm.GraphMode.TRMode || m_GraphMode == MDIMainFrm.GraphMode.AbsMode) ||
                    (m_SplitViewMode == SplitViewMode.SplitTRMode || m_SplitViewMode == SplitViewMode.SplitAbsMode))
                {
                    for (int i = 0; i < RpixelNum; i++)
                    {
                        double tmpref = refArray[i + dummyPixel] - darkArray[i + dummyPixel];
                        double tmpmea = MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].DataArray[i + dummyPixel] - darkArray[i + dummyPixel];

                        if (tmpref < TRANSLIMIT)
                        {
                            TrArray[i] = AbsArray[i] = 0;
                        }
                        else
                        {
                            tmpmea /= tmpref;
                            tmpmea *= 100;

                            TrArray[i] = tmpmea;
                            tmpmea /= 100.0;
                            AbsArray[i] = -Math.Log10(tmpmea);
                        }
                    }

                    if (MDIMainFrm.m_properties[CurrentCh].savitzky_use == true)// Savitzky-Golay Filter/////////
                    {
                        TrArray = NationalInstruments.Analysis.Dsp.Filters.SavitzkyGolay.Filter(TrArray,
                            MDIMainFrm.m_properties[CurrentCh].savitzky_order, MDIMainFrm.m_properties[CurrentCh].savitzky_point);

                        AbsArray = NationalInstruments.Analysis.Dsp.Filters.SavitzkyGolay.Filter(AbsArray,
                            MDIMainFrm.m_properties[CurrentCh].savitzky_order, MDIMainFrm.m_properties[CurrentCh].savitzky_point);
                    }

                    if (m_GraphMode == MDIMainFrm.GraphMode.TRMode || (m_GraphMode == MDIMainFrm.GraphMode.ScopeMode && m_SplitViewMode == SplitViewMode.SplitTRMode))
                        FormUIupdate(EnumUIname.GenerateTRData);
                    else if (m_GraphMode == MDIMainFrm.GraphMode.AbsMode || (m_GraphMode == MDIMainFrm.GraphMode.ScopeMode && m_SplitViewMode == SplitViewMode.SplitAbsMode))
                        FormUIupdate(EnumUIname.GenerateAbsData);
                }
        }

        /// <summary>
        /// The channel's app type selects which form is served: SP_SPECTROMETER uses pFormData and
        /// every other type uses pFormDataSROES. The second form handles fewer cases, and cases
        /// missing from its switch do nothing. bResult is used only by ResultWin. Invoke blocks
        /// until the UI thread has run the call, and BeginInvoke only queues it.
        /// </summary>
        public void FormUIupdate(EnumUIname UIValue, bool bResult= false)
        {
            if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
            {
                switch (UIValue)
                {
                    case EnumUIname.GenerateData:
                        // Raman mode keeps a copy of the processed pixels before any baseline is
                        // subtracted for plotting.
                        if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
                        {
                            Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(Double), RamanRawDataArray, 0, RpixelNum * sizeof(Double));
                        }

                        // With baseline correction on, the baseline is optionally refitted each
                        // frame through BaselinCorrection. plotYArray then holds the processed
                        // data minus baselineCorArray; otherwise it holds the processed pixels
                        // unchanged.
                        if (pFormData.bBaseLinCorrection == true)
                        {
                            if (MDIMainFrm.m_properties[CurrentCh].RamanSetValue.RTBaseFitting == true)
                            {
                                pFormData.BaselinCorrection();
                            }

                            for (int i = 0; i < RpixelNum; ++i)
                                plotYArray[i] = genDataArray[dummyPixel + i] - baselineCorArray[i];
                        }
                        else
                            Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(Double), plotYArray, 0, RpixelNum * sizeof(Double));

                        if (pFormData.InvokeRequired)
                        {
                            // Posted without waiting, so the acquisition thread is not held up by
                            // drawing.
                            pFormData.BeginInvoke(pFormData.GenerateDataDelegateInstance, genDataArray);
                        }
                        else
                            pFormData.GenerateData(genDataArray);

                        if (m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
                        {
                            // DateTime ticks are 100 ns, so dividing by 10^7 gives seconds since
                            // StartTrendTime. For example, 25,000,000 ticks give 2.5 s. A negative
                            // result, when the start time lies ahead, is clamped to 0.
                            TrendElapsTime = (DateTime.Now.Ticks - StartTrendTime) / 10000000.0;
                            TrendElapsTime = (TrendElapsTime < 0) ? 0 : TrendElapsTime;
                        }
                        else
                        {
                            // In simulation mode the elapsed time is not taken from the clock.
                            // Instead, a zero-height point is appended at the current
                            // TrendElapsTime and the simulation cursor moves there.
                            if (trendPlotX != null && trendPlotY != null)
                            {
                                pFormData.trendPlot.PlotXYAppend(TrendElapsTime, 0);
                                pFormData.xySimCursor.XPosition = TrendElapsTime;
                            }
                        }

                        // Trend values are computed only when an analysis file is selected
                        // (anything other than the literal "Not use") and no analysis change is in
                        // progress. Because Monitor locks are reentrant, a caller already holding
                        // thislock does not block here.
                        if (MDIMainFrm.m_properties[CurrentCh].SelAnalFile != "Not use" && pFormData.bSelAnalchange == false)
                        {
                            lock (thislock)
                            {
                                CalculateTimeTrend(pFormData.TrendGraph, TrendElapsTime);
                                // Group views also push the updated values through
                                // TIBCORV_SVIDUpdate while still under the lock.
                                if (MDIMainFrm.m_properties[CurrentCh].eViewParent == MDIMainFrm.ViewParent.Group)
                                    TIBCORV_SVIDUpdate();
                            }
                        }

                        if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                        {
                            short[] value = new short[14];
                            // spReadInfo fills 14 shorts. The first two are combined as a high and
                            // a low byte: 3 and 32 give 3*256 + 32 = 800, shown as "HV:800".
                            KSPLIB_AD.spReadInfo(value);

                            int highvoltage = ((value[0] * 256) + value[1]);
                            pFormData.Invoke((MethodInvoker)delegate
                            {
                                pFormData.barIntTimeStatus.Caption = "HV:" + highvoltage.ToString();
                            });
                        }
                        break;

                    case EnumUIname.GenerateTRData:
                        if (pFormData.InvokeRequired)
                            pFormData.BeginInvoke(pFormData.GenerateTRAbsDelegateInstance, TrArray);
                        else
                            pFormData.GenerateTRAbsGraph(TrArray);
                        break;

                    case EnumUIname.GenerateAbsData:
                        if (pFormData.InvokeRequired)
                            pFormData.BeginInvoke(pFormData.GenerateTRAbsDelegateInstance, AbsArray);
                        else
                            pFormData.GenerateTRAbsGraph(AbsArray);
                        break;

                    case EnumUIname.GenerateCOLORData:
                        // Unlike GenerateData, this uses the blocking Invoke, so the plot update
                        // is finished before the caller goes on to the color calculation.
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke(pFormData.GenerateDataDelegateInstance, genDataArray);
                        else
                            pFormData.GenerateData(genDataArray);
                        break;
                    case EnumUIname.ColorResultDisplay:
                        // The interpolated wavelengths, normalized data and their length from
                        // spColorCtl are passed, together with the channel's color result, to
                        // spColorResultCtl's display routine.
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke(spColorResultCtl.DelegateGetColorInstance, spColorCtl.g_IntpWL, spColorCtl.NorArrayData, spColorCtl.len, MDIMainFrm.m_properties[CurrentCh].pColorResult);
                        else
                            spColorResultCtl.ResultDisplay(spColorCtl.g_IntpWL, spColorCtl.NorArrayData, spColorCtl.len, MDIMainFrm.m_properties[CurrentCh].pColorResult);
                        break;

                    case EnumUIname.DarkRead:
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke((MethodInvoker)pFormData.DarkCtrDis);
                        else
                            pFormData.DarkCtrDis();
                        break;

                    case EnumUIname.RefRead:
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke((MethodInvoker)pFormData.RefCtrDis);
                        else
                            pFormData.RefCtrDis();
                        break;

                    case EnumUIname.DarkOff:
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke((MethodInvoker)pFormData.DarkOff);
                        else
                            pFormData.DarkOff();
                        break;

                    case EnumUIname.RefOff:
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke((MethodInvoker)pFormData.RefOff);
                        else
                            pFormData.RefOff();
                        break;

                    case EnumUIname.ResultWin:

                        // The result window receives the color-mode flag and the channel's
                        // ColorTarget.
                        if (pFormData.InvokeRequired)
                            pFormData.BeginInvoke(MDIMainFrm.m_ResultWin.DelegateDispResultInstance, bResult, MDIMainFrm.m_properties[CurrentCh].ColorSet.ColorTarget);
                        else
                            MDIMainFrm.m_ResultWin.DisplayResult(bResult, MDIMainFrm.m_properties[CurrentCh].ColorSet.ColorTarget);

                        break;

                    case EnumUIname.SetGraph:
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke((MethodInvoker)delegate { GraphInit(); });
                        else
                            GraphInit();
                        break;
                    case EnumUIname.SetTrendProperty:
                        if (pFormData.InvokeRequired)
                            pFormData.Invoke((MethodInvoker)SetTrendProperty);
                        else
                            SetTrendProperty();

                        break;

                    case EnumUIname.GenSimCursorInfo:
                        if (pFormData.InvokeRequired)
                            pFormData.BeginInvoke((MethodInvoker)pFormData.GenSimCursorInfo);
                        break;
                    
                }
            }
            else
            {
                switch (UIValue)
                {
                    // This path has no simulation branch: the elapsed time is always taken from
                    // the clock.
                    case EnumUIname.GenerateData:
                        if (pFormDataSROES.InvokeRequired)
                        {
                            pFormDataSROES.BeginInvoke(pFormDataSROES.GenerateDataDelegateInstance, genDataArray);
                        }
                        else
                            pFormDataSROES.GenerateData(genDataArray);

                        TrendElapsTime = (DateTime.Now.Ticks - StartTrendTime) / 10000000.0;
                        TrendElapsTime = (TrendElapsTime < 0) ? 0 : TrendElapsTime;

                        if (MDIMainFrm.m_properties[CurrentCh].SelAnalFile != "Not use" && pFormDataSROES.bSelAnalchange == false)
                        {
                            lock (thislock)
                            {
                                // Unlike the other form's path, the trend calculation here is
                                // marshalled onto the form's thread while thislock is held.
                                if (pFormDataSROES.InvokeRequired)
                                    pFormDataSROES.Invoke(CalculateTrendDelegateInstance, pFormDataSROES.TrendGraph, TrendElapsTime);
                                else
                                    CalculateTimeTrend(pFormDataSROES.TrendGraph, TrendElapsTime);
                            }
                        }
                        break;

                    case EnumUIname.DarkRead:
                        if (pFormDataSROES.InvokeRequired)
                            pFormDataSROES.Invoke((MethodInvoker)pFormDataSROES.DarkCtrDis);
                        else
                            pFormDataSROES.DarkCtrDis();
                        break;

                    case EnumUIname.ResultWin:
                        // Control.Invoke runs the call directly when already on the form's thread,
                        // so no InvokeRequired check is needed for correctness.
                        pFormDataSROES.Invoke(MDIMainFrm.m_ResultWin.DelegateDispResultInstance, bResult, MDIMainFrm.m_properties[CurrentCh].ColorSet.ColorTarget);
                        break;

                    case EnumUIname.SetGraph:
                        // Rebuilds both graphs from scratch. Plots and cursors are cleared first,
                        // then the fixed cursor and the five base plots are re-added, followed by
                        // the region plots, trend cursors and trend plots from pAnalParam. Running
                        // this twice therefore does not duplicate them.
                        pFormDataSROES.SpectraGraph.Plots.Clear();
                        pFormDataSROES.SpectraGraph.Cursors.Clear();

                        pFormDataSROES.TrendGraph.ClearData();
                        pFormDataSROES.TrendGraph.Plots.Clear();
                        pFormDataSROES.TrendGraph.Cursors.Clear();

                        pFormDataSROES.SpectraGraph.Cursors.Add(pFormDataSROES.xyCursor1);
                        pFormDataSROES.SpectraGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] 
                        { 
                            pFormDataSROES.refPlot, 
                            pFormDataSROES.LoadPlot, 
                            pFormDataSROES.RawPlot, 
                            pFormDataSROES.RealPlot,
                            pFormDataSROES.darkPlot
                        });

                        pFormDataSROES.SpectraGraph.Plots.AddRange(pAnalParam.RegionsPlot);
                        pFormDataSROES.SpectraGraph.Cursors.AddRange(pAnalParam.TrendsCursor);
                        pFormDataSROES.TrendGraph.Plots.AddRange(pAnalParam.TimeTrendPlot);

                        // The trend X axis starts with a fixed range from 0 to 180.
                        pFormDataSROES.TrendxAxis.Range = new NationalInstruments.UI.Range(0, 180);

                        pFormDataSROES.TrendGraph.Plots.Add(pFormDataSROES.trendPlot);
                        // Attaching the simulation cursor to trendPlot lets it move along the
                        // appended elapsed-time points.
                        pFormDataSROES.xySimCursor.Plot = pFormDataSROES.trendPlot;
                        pFormDataSROES.TrendGraph.Cursors.Add(pFormDataSROES.xySimCursor);

                        pFormDataSROES.DistanceGraph.ClearData();
                        pFormDataSROES.DistanceGraph.Plots.Clear();

                        break;
                    case EnumUIname.SetTrendProperty:
                        if (pFormDataSROES.InvokeRequired)
                            pFormDataSROES.Invoke((MethodInvoker)SetTrendProperty);
                        else
                            SetTrendProperty();
                        break;

                    // These requests are accepted for this form type but have no effect.
                    case EnumUIname.RefRead:
                        break;
                    case EnumUIname.DarkOff:
                        break;
                    case EnumUIname.RefOff:
                        break;
                }
            }
        }
    }
}
