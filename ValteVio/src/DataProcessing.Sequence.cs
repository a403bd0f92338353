/*
 * Holds sequence playback, device shutdown and data helpers for one spectrometer channel, which
 * CurrentCh selects as the index into MDIMainFrm's per-channel property and analysis tables. A
 * timer tick restarts sequence playback once the acquisition thread is gone. Other methods fill
 * the shared TCP setup payload from channel properties, write buffered fiber-switch data to files,
 * draw vertical text labels for sequence and boundary cursors at staggered heights, and close
 * whichever device interface is active. The last method scales a spectrum so the peak near a
 * chosen wavelength becomes 100.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ValteVio.DeviceSetDAQPCI;
using ValteVio.DeviceSetUSB;
using ValteVio.SocketCom;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing;
using DevExpress.XtraEditors;
using NationalInstruments.Analysis.Math;
using File = System.IO.File;
using Thorlabs.TSI.TLCameraInterfaces;
using Thorlabs.TSI.TLCamera;
using System.IO;
namespace ValteVio
{
    /// <summary>
    /// Spectrometer Control Program and Data Processing
    /// </summary>
    public partial class DataProcessing
    {
        /// <summary>
        /// Both branches end with strSeqState equal to Message, because appending to a null string
        /// in C# gives just Message.
        /// </summary>
        public void updateSeqState(String Message)
        {
            if (MDIMainFrm.m_deviceAnalList[CurrentCh].strSeqState == null)
                MDIMainFrm.m_deviceAnalList[CurrentCh].strSeqState += Message;
            else MDIMainFrm.m_deviceAnalList[CurrentCh].strSeqState = Message;
        }
        #region SeqRepeateStart

        /// <summary>
        /// Playback restarts only when bSeqRepeateTimer is set and ThreadData is null, after which
        /// the timer disables itself. While a thread still exists the timer keeps firing until it
        /// is gone or forceStop is seen. Any exception is caught and ignored, so the tick ends
        /// quietly.
        /// </summary>
        public void SeqRepeateStart_Tick(object sender, EventArgs e)
        {
            if (bSeqRepeateTimer == true)
            {
                try
                {
                    if (stTh == true)
                    {
                        ThreadStop();
                    }

                    if (forceStop == true)
                    {
                        bSeqRepeateTimer = false;
                        SeqRepeateStart.Enabled = false;
                        return;
                    }

                    if (ThreadData == null)
                    {
                        // The application type picks which form replays the sequence: the
                        // spectrometer form or the SROES form.
                        if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                            pFormData.SequencePlay();
                        else pFormDataSROES.SequencePlay();
                        bSeqRepeateTimer = false;
                        SeqRepeateStart.Enabled = false;
                    }
                }
                catch 
                {

                }     
            }
        }
        #endregion

        #region Sequence Cursor+Annotoion

        /// <summary>
        /// Each of the first FiberSwitchSeqCount slots is handled on its own, and a slot with no
        /// path is skipped with its buffer kept. FileMode.Create replaces any existing file. The
        /// buffered items are written in order with no separator added, then the buffer is cleared
        /// so the next save starts empty.
        /// </summary>
        public void FiberSwitchDataSave()
        {
            for (int i = 0; i < FiberSwitchSeqCount; i++)
            {
                if (strPathFiberSwitch[i] == null)
                    continue;
                FileInfo filedir = new System.IO.FileInfo(strPathFiberSwitch[i]);
                FileStream m = filedir.Open(System.IO.FileMode.Create);
                Stream sm = m;
                if (m != null)
                {
                    String[] strFileExt = { ".csv" };
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(sm);
                    for (int k = 0; k < FiberSwitchData[i].Count; k++)
                    {
                        sw.Write(FiberSwitchData[i][k]);
                    }
                    sw.Close();
                    FiberSwitchData[i].Clear();
                }
            }
        }

        public void updateSetupPayload()
        {
            // The device index is relative to channel 20; for example, CurrentCh 23 gives index 3.
            TCPToolBoxDev.sSetupOESPayload.usEqIndex = (ushort)(CurrentCh - 20);// 20~35까지 (16ch)
            TCPToolBoxDev.sSetupOESPayload.usTransmissionintervalinMSec = 0;
            TCPToolBoxDev.sSetupOESPayload.usTimeAverage = (ushort)MDIMainFrm.m_properties[CurrentCh].TimeAverage;
            // Integration time is truncated to whole milliseconds here but also sent in
            // microseconds, so 2.5 gives 2 ms and 2500 µs.
            TCPToolBoxDev.sSetupOESPayload.usIntegrationTimeInMSec = (ushort)MDIMainFrm.m_properties[CurrentCh].IntegrationTime;
            TCPToolBoxDev.sSetupOESPayload.usIntegrationTimeInMicroSec = (uint)(MDIMainFrm.m_properties[CurrentCh].IntegrationTime * (double)1000.0);

            // RunMode comes from the trigger mode and the timing text. External trigger gives 4,
            // and any other trigger mode leaves the previous RunMode untouched.
            if (MDIMainFrm.m_properties[CurrentCh].pTrgMode == MDIMainFrm.CTrgMode.Internal)
            {
                if (this.tCCDType != MDIMainFrm.CCDType.SP_CCD_MPS)
                {
                    // The tests are substring matches checked in order, so the first match wins.
                    // Text matching none of them falls back to RunMode 1.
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
                    // MPS-type CCDs use their own timing names: Both gives 1, Low gives 2 and High
                    // gives 3, with 1 as the default.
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
                TCPToolBoxDev.sSetupOESPayload.RunMode = 4;

            TCPToolBoxDev.sSetupOESPayload.usTotalBinCount = 1;
        }
        /// <summary>
        /// The index, interval, average, integration time and bin count are set here. RunMode
        /// keeps whatever the payload last held.
        /// </summary>
        public void updateSROESSetupPayload()
        {
            TCPToolBoxDev.sSetupOESPayload.usEqIndex = (ushort)(CurrentCh - 20);// 20~35까지 (16ch)
            TCPToolBoxDev.sSetupOESPayload.usTransmissionintervalinMSec = 0;
            TCPToolBoxDev.sSetupOESPayload.usTimeAverage = (ushort)MDIMainFrm.m_properties[CurrentCh].TimeAverage;
            TCPToolBoxDev.sSetupOESPayload.usIntegrationTimeInMSec = (ushort)MDIMainFrm.m_properties[CurrentCh].IntegrationTime;
            TCPToolBoxDev.sSetupOESPayload.usIntegrationTimeInMicroSec = (uint)(MDIMainFrm.m_properties[CurrentCh].IntegrationTime * 1000.0);
            TCPToolBoxDev.sSetupOESPayload.usTotalBinCount = 1;
        }

        /// <summary>
        /// Adjacent sequence labels are staggered so they do not overlap. When a cursor falls less
        /// than 3 after SeqElapsedTime, which this method reads but does not update, successive
        /// calls alternate the label height between 20 and SeqCurStrPos. A wider gap resets the
        /// height to 20 and sets the next close cursor to use SeqCurStrPos.
        /// </summary>
        private void CursorLableAlign(Double ElapsedTime, XYCursor pXYCursor)
        {
            if ((ElapsedTime - SeqElapsedTime) < 3)
            {
                if (SeqLablePos == false)
                {
                    pXYCursor.HorizontalCrosshairLength = (float)20;
                    SeqLablePos = true;
                }
                else
                {
                    pXYCursor.HorizontalCrosshairLength = (float)SeqCurStrPos;
                    SeqLablePos = false;
                }
            }
            else
            {
                pXYCursor.HorizontalCrosshairLength = (float)20;
                SeqLablePos = true;
            }
        }
        public void SequenceCursor_AfterDraw(object sender, NationalInstruments.UI.AfterDrawXYCursorEventArgs e)
        {
            try
            {
                /*  
                 *  파일명    : DataProcessing.cs
                 *  함수명    : SequenceCursor_AfterDraw
                 *  Desc      : Sequence Cursor에대한 Text 표시
                 *              HorizontalCrosshairLength의 모드가 Label의 높이를 지정하므로 
                 *              SeqLablePos의 값을 이용하여 Label의 높이 조절
                 *  주의!!    : SeqLablePos의 값이 True이면 HorizontalCrosshairLength에 Label의 높이가 Default(20)으로 설정
                 *              SeqLablePos의 값이 False이면 HorizontalCrosshairLength에 Label의 높이가 (SeqCurStrPos)으로 설정
                 */
                System.Drawing.Font SeqLabelFont = new System.Drawing.Font("맑은 고딕", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)), true);
                //textalignment.
                StringFormat Vertical = new StringFormat();
                Vertical.FormatFlags = StringFormatFlags.DirectionVertical;
                SolidBrush sb = new SolidBrush(e.Cursor.Color);

                // Only cursors with a Tag get a label. The Tag text is drawn vertically at the
                // cursor's X position, with the crosshair length used as the Y offset.
                if (e.Cursor.Tag != null)
                    e.Graphics.DrawString(e.Cursor.Tag.ToString(), SeqLabelFont, sb, e.Cursor.GetBounds().X, (int)e.Cursor.HorizontalCrosshairLength, Vertical);
            }
            catch { MessageBox.Show("SequenceCursor_AfterDraw"); }

        }
        /// <summary>
        /// Works like the sequence cursor label, but the text is shifted 15 left and 5 down from
        /// the cursor position.
        /// </summary>
        public void BoundaryCursor_AfterDraw(object sender, NationalInstruments.UI.AfterDrawXYCursorEventArgs e)
        {
            try
            {
                /*  
                 *  파일명    : DataProcessing.cs
                 *  함수명    : BoundaryCursor_AfterDraw
                 *  Desc      : Boundary Cursor에대한 Text 표시
                 */
                System.Drawing.Font BoundaryLabelFont = new System.Drawing.Font("맑은 고딕", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)), true);
                //textalignment.
                StringFormat Vertical = new StringFormat();
                Vertical.FormatFlags = StringFormatFlags.DirectionVertical;
                SolidBrush sb = new SolidBrush(e.Cursor.Color);

                if (e.Cursor.Tag != null)
                    e.Graphics.DrawString(e.Cursor.Tag.ToString(), BoundaryLabelFont, sb, e.Cursor.GetBounds().X - 15, (float)((int)e.Cursor.HorizontalCrosshairLength + 5), Vertical);
            }
            catch { MessageBox.Show("BountdaryCusor_AfterDraw"); }
        }
        #endregion
        /// <summary>
        /// Exactly one interface branch runs, chosen by m_InterfaceType. Because one try covers the
        /// whole method, an exception in an early step skips the remaining steps of that branch
        /// without any message.
        /// </summary>
        public void DeviceClose()
        {
            try
            {
                if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                {
                    USBDev.Close((short)USBDevCh);
                }
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                {
                    TCPToolBoxDev.SocketClose((short)CurrentCh);
                }
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_DAQPCI)
                {
                    DAQPCIDev.Close(MDIMainFrm.m_properties[CurrentCh].strPCICardName);
                }
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    // On SM301 the external trigger is turned off first, then the TE cooler is
                    // powered down and settings are stored, and only then is the device closed.
                    // After that the form's TE balance control is disposed.
                    if (MDIMainFrm.m_properties[CurrentCh].pTrgMode == MDIMainFrm.CTrgMode.External)
                        DeviceInit.m_KSPLIB301USB.SetExtTrgMode(0, 0);
                    DeviceInit.m_KSPLIB301USB.TECoolerPWR(0, 0);
                    DeviceInit.m_KSPLIB301USB.StoreAllEx(0);
                    DeviceInit.m_KSPLIB301USB.CloseEx();
                    pFormData.pTEBalance.Dispose();
                }
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                {
                    // The detector's AD unit and its CM serial link are closed separately, each
                    // only if its connection flag is set.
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
            catch
            { }
        }
        #region ClipboardData
        public void ClipboardCopyData()
        {
            // Replaces the clipboard contents with the text form of the spectra; the argument 2 is
            // passed through to SpectraToTextData unchanged.
            Clipboard.SetText(this.SpectraToTextData(2));
            return;
        }
        #endregion

        /// <summary>
        /// Returns the peak found and writes the normalized spectrum into dOutputNormData, which
        /// must hold at least iTGCalCount values.
        /// </summary>
        public double TGCalnormalize(double[] dInputData, double[] dWLTable, int iTGCalCount, double dBH_Wvlngth, double[] dOutputNormData)
        {

            int i;
            int startPos = 0;
            double Devided_WL;
            double pkPosBH;
            double pkPosMinFromBH;
            double pkPosMaxCount;
            double dPeakValue;
            // 픽셀당 파장 간격
            Devided_WL = (dWLTable[iTGCalCount - 1] - dWLTable[0]) / iTGCalCount;
            // startPos becomes the first pixel whose wavelength is strictly above dBH_Wvlngth. If
            // no pixel qualifies, it stays at 0.
            for (i = 0; i < iTGCalCount; i++)
            {
                if (dWLTable[i] > dBH_Wvlngth)
                {
                    startPos = i;
                    break;
                }
            }
            pkPosBH = startPos;
            dPeakValue = -5000;

            // 파장 +- 0.5 값의 범위 내에  peak값을 구하고 이 peak를 nomalize에서 사용
            pkPosMinFromBH = Math.Max(0, pkPosBH - (int)(0.5 / Devided_WL));
            pkPosMaxCount = Math.Min(iTGCalCount, pkPosBH + (int)(0.5 / Devided_WL));

            // 범위값이 한픽셀 단위인 경우는 초기 pkpos를 peakvalue로 설정
            if (pkPosMinFromBH == pkPosMaxCount)
            {
                dPeakValue = dInputData[(int)pkPosBH];
            }
            else
            {
                if (pkPosMinFromBH >= 0)
                {
                    for (int c = (int)pkPosMinFromBH; c < pkPosMaxCount; c++)
                    {
                        if (dInputData[c] > dPeakValue)
                            dPeakValue = dInputData[c];
                    }
                }
            }

            // peak값이 음수든 양수든 상관 없이 nomalize 한다.
            // spectrum을 그대로 normalize시킨다.

            for (i = 0; i < iTGCalCount; i++)
                dOutputNormData[i] = Math.Round(((dInputData[i] * 100) / dPeakValue), 4);

            return dPeakValue;

        }

    }
}
