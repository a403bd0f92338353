/*
 * Partial-class members that run a spectrometer's sequence replay, save fiber-switch buffers, fill
 * the shared TCP setup payload from the current channel's properties, label chart cursors, close
 * the device for each interface type and normalize a TG calibration spectrum. Almost every member
 * works through CurrentCh, which indexes the shared MDIMainFrm property and analysis lists, so it
 * must be set before any of them is called. The two setup-payload methods write into one static
 * payload, and whatever they do not set keeps its earlier value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using KCSettingLib;

namespace ValteVio
{
    public partial class DataProcessing
    {
        #region Event Area
        // 20150506 Addof Method 현재 시퀀스 상태를 업데이트 함

        public void updateSeqState(string Message)
        {
            // Either branch leaves strSeqState equal to Message, because appending a string to
            // null yields just that string.
            if (MDIMainFrm.m_deviceAnalList[CurrentCh].strSeqState != null)
                MDIMainFrm.m_deviceAnalList[CurrentCh].strSeqState = Message;
            else
                MDIMainFrm.m_deviceAnalList[CurrentCh].strSeqState += Message;
        }
        // 20150506 Addof Method 시퀀스 타이머가 종료되었을 때 쓰레드를 종료하고 시퀀스를 재생함
        public void SeqRepeateStart_Tick(Object sender, EventArgs e)
        {
            // The timer keeps firing until one of the branches below clears bSeqRepeateTimer and
            // disables it.
            if (bSeqRepeateTimer)
            {
                try
                {
                    // Any running sequence thread is stopped first, so replay can only begin once
                    // ThreadData has gone back to null.
                    if (stTh) ThreadStop();

                    if (forceStop)
                    {
                        bSeqRepeateTimer = false;
                        SeqRepeateStart.Enabled = false;
                    }
                    else
                    {
                        // If the thread has not yet released ThreadData, the timer stays enabled
                        // and this check is retried on the next tick.
                        if (ThreadData == null)
                        {
                            // Replay goes to the spectrometer form or to the SROES form, depending
                            // on the channel's application type.
                            if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                                pFormData.SequencePlay();
                            else
                                pFormDataSROES.SequencePlay();
                            bSeqRepeateTimer = false;
                            SeqRepeateStart.Enabled = false;
                        }
                    }
                }
                catch { }
            }
        }

        public void FiberSwitchDataSave()
        {
            // Each fiber-switch slot has its own path and its own buffer; a slot with no path
            // keeps its buffered data.
            for (int i = 0; i < FiberSwitchSeqCount; i++)
            {
                if (strPathFiberSwitch[i] == null) continue;
                FileInfo fileSave = new FileInfo(strPathFiberSwitch[i]);
                // FileMode.Create overwrites an existing file, so each save replaces the file
                // rather than appending to it.
                FileStream fs = fileSave.Open(FileMode.Create);
                Stream fss = fs;
                if (fs != null)
                {
                    StreamWriter sw;

                    sw = new StreamWriter(fss);


                    for (int j = 0; j < FiberSwitchData[i].Count; j++)
                    {
                        // Entries are written back to back with no separator, so any line breaks
                        // must already be in the buffered strings.
                        sw.Write(FiberSwitchData[i][j]);
                    }
                    // Closing the writer also closes the underlying FileStream.
                    sw.Close();
                    // The buffer is cleared only after its data has been written.
                    FiberSwitchData[i].Clear();
                }
            }
        }

        public void updateSetupPayload()
        {
            // The equipment index is the channel number minus 20; for example, channel 21 is sent
            // as index 1.
            TCPToolBoxDev.sSetupOESPayload.usEqIndex = (ushort)(CurrentCh - 20);
            // 웹 App에서 Transmission Interval을 지정할 수 없으니 값 고정한다.
            TCPToolBoxDev.sSetupOESPayload.usTransmissionintervalinMSec = 0;
            TCPToolBoxDev.sSetupOESPayload.usTimeAverage = (ushort)(MDIMainFrm.m_properties[CurrentCh].TimeAverage);
            TCPToolBoxDev.sSetupOESPayload.usIntegrationTimeInMSec = (ushort)(MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
            // The same integration time is sent in two units; a value of 15 gives 15 ms and 15000
            // µs.
            TCPToolBoxDev.sSetupOESPayload.usIntegrationTimeInMicroSec = (uint)(MDIMainFrm.m_properties[CurrentCh].IntegrationTime * 1000);

            if (MDIMainFrm.m_properties[CurrentCh].pTrgMode == MDIMainFrm.CTrgMode.Internal)
            {
                // The run mode is chosen from the first substring of strIntTiming that matches,
                // tested in the order shown; if nothing matches, run mode 1 is used.
                if (tCCDType != MDIMainFrm.CCDType.SP_CCD_MPS)
                {
                    // CCD Only
                    if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("S/W Trigger"))
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 3;
                    else if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Free Run_Prev"))
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 1;
                    else if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Free Run_Next"))
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 2;
                    else
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 1;
                }
                else
                {
                    // CCD & InGaAs
                    if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Both"))
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 1;
                    else if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Low"))
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 2;
                    else if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("High"))
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 3;
                    else
                        TCPToolBoxDev.sSetupOESPayload.RunMode = 1;
                }
            }
            else if (MDIMainFrm.m_properties[CurrentCh].pTrgMode == MDIMainFrm.CTrgMode.External)
                TCPToolBoxDev.sSetupOESPayload.RunMode = 4;      // External

            // If the trigger mode is neither Internal nor External, RunMode keeps whatever value
            // an earlier call left in the shared payload.
            TCPToolBoxDev.sSetupOESPayload.usTotalBinCount = 1;
        }

        /// <summary>
        /// Only the index, interval, time average and bin count are set here; integration time and
        /// RunMode keep their previous values in the shared payload.
        /// </summary>
        public void updateSROESSetupPayload()
        {
            TCPToolBoxDev.sSetupOESPayload.usEqIndex = (ushort)(CurrentCh - 20);
            // 웹 App에서 Transmission Interval을 지정할 수 없으니 값 고정한다.
            TCPToolBoxDev.sSetupOESPayload.usTransmissionintervalinMSec = 0;
            TCPToolBoxDev.sSetupOESPayload.usTimeAverage = (ushort)(MDIMainFrm.m_properties[CurrentCh].TimeAverage);
            TCPToolBoxDev.sSetupOESPayload.usTotalBinCount = 1;
        }
        private void CursorLableAlign(double ElapsedTime, NationalInstruments.UI.XYCursor pXYCursor)
        {
            // When this label comes less than 3 time units after SeqElapsedTime, it alternates
            // between height 20 and SeqCurStrPos so that close labels do not overlap; SeqLablePos
            // records which height was used last.
            if ((double)ElapsedTime - SeqElapsedTime < 3)
            {
                if (SeqLablePos == false)
                {
                    pXYCursor.HorizontalCrosshairLength = 20;
                    SeqLablePos = true;
                }
                else
                {
                    pXYCursor.HorizontalCrosshairLength = SeqCurStrPos;  //몇칸 올릴 것인지
                    SeqLablePos = false;
                }
            }
            else
            {
                // A label far enough from the reference time goes back to the base height of 20.
                pXYCursor.HorizontalCrosshairLength = 20;  //몇칸 올릴 것인지
                SeqLablePos = true;
            }
        }

        public void SequenceCursor_AfterDraw(object sender, AfterDrawXYCursorEventArgs e)
        {
            try
            {
                // The cursor's HorizontalCrosshairLength, set in CursorLableAlign, is reused as
                // the y position of the vertical Tag text.
                Font drawFont = new Font("맑은 고딕", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)), true);
                StringFormat drawFormat = new StringFormat();
                drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                SolidBrush drawBrush = new SolidBrush(e.Cursor.Color);
                if (e.Cursor.Tag != null)
                    e.Graphics.DrawString(e.Cursor.Tag.ToString(), drawFont, drawBrush, e.Cursor.GetBounds().X, (int)e.Cursor.HorizontalCrosshairLength, drawFormat);
            }
            catch
            {
                MessageBox.Show("SequenceCursor_AfterDraw");
            }
        }

        public void BoundaryCursor_AfterDraw(object sender, AfterDrawXYCursorEventArgs e)
        {
            try
            {
                Font drawFont = new Font("맑은 고딕", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)), true);
                StringFormat drawFormat = new StringFormat();
                drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                SolidBrush drawBrush = new SolidBrush(e.Cursor.Color);
                if (e.Cursor.Tag != null)
                    e.Graphics.DrawString(e.Cursor.Tag.ToString(), drawFont, drawBrush, e.Cursor.GetBounds().X - 15, (int)e.Cursor.HorizontalCrosshairLength + 5, drawFormat);
            }
            catch
            {
                MessageBox.Show("BountdaryCusor_AfterDraw");
            }
        }

        #endregion Event Area
        /// <summary>
        /// Closing is dispatched by interface type, and any exception is swallowed, so a step that
        /// fails skips the rest of its branch without notice.
        /// </summary>
        public void DeviceClose()
        {
            try
            {
                if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    USBDev.Close((short)USBDevCh);
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                    TCPToolBoxDev.SocketClose((short)CurrentCh);
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_DAQPCI)
                    DAQPCIDev.Close(MDIMainFrm.m_properties[CurrentCh].strPCICardName);
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    // On SM301, external trigger is reset if it was used, the TE cooler is
                    // switched off and settings are stored before the handle is closed.
                    if (MDIMainFrm.m_properties[CurrentCh].pTrgMode == MDIMainFrm.CTrgMode.External)
                       DeviceInit.m_KSPLIB301USB.SetExtTrgMode(0, 0);
                    DeviceInit.m_KSPLIB301USB.TECoolerPWR(0, 0);
                    DeviceInit.m_KSPLIB301USB.StoreAllEx(0);
                    DeviceInit.m_KSPLIB301USB.CloseEx();
                    pFormData.pTEBalance.Dispose();
                }
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                {
                    // The AD and CM parts of a detector are closed separately, each only if its
                    // connection flag is set.
                    if (MDIMainFrm.m_properties[CurrentCh].ADConnection == true)
                    {
                        KSPLIB_AD.spPower(0);
                        KSPLIB_AD.spCloseEx();
                    }
                    if (MDIMainFrm.m_properties[CurrentCh].CMConnection == true)
                    {
                        DeviceInit.m_KSPLibCM.spCMcloseCom(MDIMainFrm.m_properties[CurrentCh].DETMonoCOM);
                    }
                }
            }
            catch { }
        }
        public void ClipboardCopyData()
        {
            // Clipboard.SetText throws on a null or empty string and needs an STA thread.
            Clipboard.SetText(SpectraToTextData((int)SpectraFileType.SP_TEXT));
        }

        #region TG Cal

        /// <summary>
        /// Scales the spectrum so that the local maximum near dBH_Wvlngth becomes 100, writes it
        /// into dOutputNormData and returns that raw maximum.
        /// </summary>
        public double TGCalnormalize(double[] dInputData, double[] dWLTable, int iTGCalCount, double dBH_Wvlngth, double[] dOutputNormData)
        {
            int peakloc = 0, leftext = 0, rightext = 0;
            double peak = -5000;
            // This is an approximate sample spacing; for example, 801 points from 400 to 500 nm
            // give 100/801 ≈ 0.1248.
            double dWLCal = (dWLTable[iTGCalCount - 1] - dWLTable[0]) / iTGCalCount;


            for (int j = 0; j < iTGCalCount; j++)
            {
                // peakloc is the first sample whose wavelength is above dBH_Wvlngth; if there is
                // none, it stays 0.
                if (dWLTable[j] > dBH_Wvlngth)  //dWLTable[i]가 접점의 파장이 됨
                {
                    peakloc = j;
                    break;
                }
            }
            peak = -5000;
            // The search covers about ±0.5 nm; with spacing 0.1248, 0.5/0.1248 truncates to 4, so
            // indices peakloc-4 up to peakloc+3 are searched, since rightext is exclusive.
            leftext = Math.Max(0, peakloc - (int)(0.5 / dWLCal));
            rightext = Math.Min(iTGCalCount, peakloc + (int)(0.5 / dWLCal));

            // When the spacing is above 0.5 nm the half-width truncates to 0, so the value at
            // peakloc alone is used.
            if (leftext == rightext)
                peak = dInputData[peakloc];
            else
            {
                // The window is kept within the data, so a peak near either end is still found.
                if (leftext >= 0)
                {
                    for (int j = leftext; j < rightext; j++)
                    {
                        if (dInputData[j] > peak) peak = dInputData[j];

                    }
                }
            }
            // For example, a sample of 250 with a peak of 500 becomes 50; results are rounded to 4
            // decimals.
            for (int j = 0; j < iTGCalCount; j++)
                dOutputNormData[j] = Math.Round(dInputData[j] * 100 / peak, 4);

            return peak;
        }
        #endregion
    }
}
