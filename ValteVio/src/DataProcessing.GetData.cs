/*
 * Acquires one spectrum frame for the current channel into dDataArray from the interface that
 * m_InterfaceType selects: USB, sCCD, DAQ or NI PCI cards, a TCP buffer, a TCP toolbox socket, an
 * SM301 device, a monochromator detector, or replayed simulation files. One-shot flags (skip,
 * manual shutter, dark and reference reads, pending SM301 settings) are served and then cleared.
 * Trigger hardware is reconfigured only when the channel's trigger settings change. Averages build
 * up in lAvgData, and for external-trigger USB they build up across several calls. Bad pixels are
 * then patched and values optionally flipped before any pending dark or reference copy and save.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.Analysis.Dsp.Filters;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using NationalInstruments;
using Newtonsoft.Json;
using Secs4Net;

namespace ValteVio
{
    public partial class DataProcessing
    {
        /// <summary>
        /// Returns 1 when a frame is in dDataArray. It returns -2 when the USB link is down or a
        /// reload reports -2, and -99 while an external-trigger average or a toolbox transfer is
        /// incomplete. It returns EnumError values for socket and simulation states, or any device
        /// read status below 1. Callers repeat the call, since many flags below are one-shot and
        /// are cleared once used.
        /// </summary>
        public int GetData()
        {
            int returnValue;
            // AvgGetData holds the latest read status and decides the final return. It starts at
            // 1, so branches without a status-returning read (the plain TCP buffer and the
            // detector scan) end as success.
            int AvgGetData = 1;
            int ret = 1;

            // bSkipData drops exactly one call. The flag is cleared and 1 is returned before any
            // shutter, trigger or read work, so dDataArray keeps the previous frame.
            if (bSkipData == true)
            {
                bSkipData = false;
                return 1;
            }

            // stGetData marks an acquisition in progress. It is cleared at the end only in
            // single-read mode (bOneRead), and early returns leave it set.
            stGetData = true;

            //dark 측정 코드.
            if (DarkRead == true)
            {
                // With eShutterMode 0, an SM6000 model takes precedence over the interface checks
                // below. The matching chain after the read reverses each of these shutter actions
                // under the same conditions, so the two if-chains must be kept in step.
                if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SM6000") //init 타이밍과 리스트 타이밍을 구분.
                {
                    DeviceInit.m_KSPLibUSB.SetShutter(0, USBDevCh);
                }
                else if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                {
                    DeviceInit.m_KSPLibUSB.SetShutter((int)MDIMainFrm.EnumShutter.Open, USBDevCh); //Dark Read를 하기 위해서 shutter를 열어준다
                    // The UI toggle is set on the form's thread. From a worker thread, Invoke
                    // blocks until pFormData has applied it; otherwise it is set directly.
                    if (this.pFormData.InvokeRequired)
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            pFormData.sbnShutter.IsOn = true;
                        });
                    else
                        pFormData.sbnShutter.IsOn = true;

                    // These reads only flush frames taken around the shutter change, because
                    // pArray is overwritten by the main USB read further down before dDataArray is
                    // filled. Free Run_Prev waits 2 s and discards two frames instead of one.
                    if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Free Run_Prev") == true)
                    {
                        Thread.Sleep(2000);
                        USBDev.GetUSBDeviceData(pArray, USBDevCh);
                        USBDev.GetUSBDeviceData(pArray, USBDevCh);
                    }
                    else
                    {
                        USBDev.GetUSBDeviceData(pArray, USBDevCh);
                    }
                }
                else if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                {
                    TCPToolBoxDev.SetShutterPos((int)MDIMainFrm.EnumShutter.Open); //Dark Read를 하기 위해서 shutter를 열어준다
                    if (this.pFormData.InvokeRequired)
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            pFormData.sbnShutter.IsOn = true;
                        });
                    else
                        pFormData.sbnShutter.IsOn = true;

                    // tmpArray is local and is dropped after the two reads, so the toolbox branch
                    // also discards two frames. 5000 is passed in the size argument position that
                    // later receives sizeToGet.
                    double[] tmpArray = new double[pixelNum];
                    TCPToolBoxDev.GetTCPData(tmpArray, pixelNum, 5000);
                    TCPToolBoxDev.GetTCPData(tmpArray, pixelNum, 5000);

                }
                else if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    // For the SM301 dark read, the shutter position is set to 0 and
                    // PerPixelUnifmCorrection is sent 0. After the read, SetShutterPos(0, 1) is
                    // sent.
                    DeviceInit.m_KSPLIB301USB.SetShutterPos(0, 0);
                    DeviceInit.m_KSPLIB301USB.PerPixelUnifmCorrection(0);

                    if (this.pFormData.InvokeRequired)
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            pFormData.sbnShutter.IsOn = true;
                        });
                    else
                        pFormData.sbnShutter.IsOn = true;
                }
            }

            // A pending manual shutter request is sent once and then cleared. The toolbox branch
            // does not check InsShutter, unlike the USB and SM301 branches.
            if (bManualShutter == true)
            {
                if (MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    DeviceInit.m_KSPLibUSB.SetShutter((short)iShutterPos, USBDevCh);
                else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                    TCPToolBoxDev.SetShutterPos((int)iShutterPos);
                else if (MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    DeviceInit.m_KSPLIB301USB.SetShutterPos(0, (int)iShutterPos);
                }
                bManualShutter = false;
            }

            //평균 처리에서만 사용하는 부분.
            if (CurrentTrgMode == MDIMainFrm.CTrgMode.Internal) Array.Clear(lAvgData, 0, pixelNum);
            else
            {
                // In external mode lAvgData is cleared only when ExtAvgCount is 0, so partial sums
                // survive between calls until a full average is collected. Internal mode clears it
                // on every call because the whole average is read within one call.
                if (ExtAvgCount == 0) Array.Clear(lAvgData, 0, pixelNum);
            }

            // While distance measurement is on, bDistancePlot is raised on every call.
            if (bDisMeasurement == true)
                bDistancePlot = true;

            // Trigger hardware is reconfigured only when the channel's trigger mode or timing
            // strings differ from the cached Current* copies. The copies are updated first, so a
            // failed setup is not retried on the next call unless the properties change again.
            if ((CurrentTrgMode != MDIMainFrm.m_properties[CurrentCh].pTrgMode) ||
                (CurrentIntTiming != MDIMainFrm.m_properties[CurrentCh].strIntTiming) ||
                (CurrentExtTiming != MDIMainFrm.m_properties[CurrentCh].strExtTiming))
            {
                // err starts at 1, so a timing string that matches no case below leaves it
                // non-negative and shows no error box.
                Int16 err = 1;
                CurrentTrgMode = MDIMainFrm.m_properties[CurrentCh].pTrgMode;
                CurrentIntTiming = MDIMainFrm.m_properties[CurrentCh].strIntTiming;
                CurrentExtTiming = MDIMainFrm.m_properties[CurrentCh].strExtTiming;

                if (CurrentTrgMode == MDIMainFrm.CTrgMode.Internal)
                {
                    // A SPEA window has no pFormData and sets its own run state.
                    if (!StRecord) pFormData?.InvokeProgressState(MDIMainFrm.EnumProgressState.Run);
                    else pFormData?.InvokeProgressState(MDIMainFrm.EnumProgressState.Record);
                    if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    {
                        if (MDIMainFrm.m_properties[CurrentCh].isNewDev == true)
                        {
                            // The Contains tests are ordered. Free Run_Next must be tested before
                            // the plain Free Run test, because any string containing Free Run_Next
                            // also contains Free Run and would otherwise map to Free_Run_Prev.
                            if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("S/W Trigger")) err = USBDev.SetIntMode((int)MDIMainFrm.DIntTrg.S_W_Trigger, USBDevCh);
                            else if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Free Run_Next")) err = USBDev.SetIntMode((int)MDIMainFrm.DIntTrg.Free_Run, USBDevCh);
                            else if ((MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Free Run_Prev") == true) || (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("Free Run") == true)) err = USBDev.SetIntMode((int)MDIMainFrm.DIntTrg.Free_Run_Prev, USBDevCh);
                        }
                        else err = USBDev.SetTrg((short)MDIMainFrm.EnumTrigger.Adt_Int_Freerun, USBDevCh); //self trigger. free run.
                        // Switching to internal mode restarts the external average count, so a
                        // later switch back to external begins a fresh average.
                        ExtAvgCount = 0;
                        if (err < 0) MessageBox.Show("Error on setting the internal triggering mode", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                    {
                        // For the toolbox, updateSetupPayload runs before SetupOES in both trigger
                        // modes; no separate trigger call is made here.
                        updateSetupPayload();
                        TCPToolBoxDev.SetupOES((short)CurrentCh);
                    }
                    else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                    {
                        // SM301 internal mode sets external trigger mode 0 and turns TriggerEnable
                        // off.
                        err = (Int16)DeviceInit.m_KSPLIB301USB.SetExtTrgMode(0, 0);
                        DeviceInit.m_KSPLIB301USB.TriggerEnable = false;
                    }
                    if (err < 0) MessageBox.Show("Error on setting the external triggering", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (CurrentTrgMode == MDIMainFrm.CTrgMode.External)
                {
                    pFormData?.InvokeProgressState(MDIMainFrm.EnumProgressState.WaitTrg);
                    if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    { 
                      if (MDIMainFrm.m_properties[CurrentCh].isNewDev == true)
                        {
                            // For newer USB devices the edge comes from strExtTiming by exact
                            // match, and any other string sends nothing and leaves err at 1. Older
                            // devices get a single SetTrg with Ext_1.
                            if (MDIMainFrm.m_properties[CurrentCh].strExtTiming == "Falling Edge") err = USBDev.SetExtEdgeMode((int)MDIMainFrm.EnumExTrg.Falling, USBDevCh);
                            else if (MDIMainFrm.m_properties[CurrentCh].strExtTiming == "Rising Edge") err = USBDev.SetExtEdgeMode((int)MDIMainFrm.EnumExTrg.Rising, USBDevCh);
                        }
                        else
                        {
                            err = USBDev.SetTrg((short)MDIMainFrm.EnumTrigger.Ext_1, USBDevCh);
                        }
                    }
                    else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                    {
                        updateSetupPayload();
                        TCPToolBoxDev.SetupOES((short)CurrentCh);
                    }
                    else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                    {
                        // The SM301 edge setup runs in order: trigger delay, then edge (0 falling,
                        // 1 rising), then external mode with TriggerEnable only if the last status
                        // is non-negative. When no edge string matches, err holds the delay call's
                        // status.
                        err = (Int16)DeviceInit.m_KSPLIB301USB.ConfgTriggerDelay(0, 1, 0);
                        if (MDIMainFrm.m_properties[CurrentCh].strExtTiming == "Falling Edge") err = (Int16)DeviceInit.m_KSPLIB301USB.ConfgTrigger(0, 0);
                        else if (MDIMainFrm.m_properties[CurrentCh].strExtTiming == "Rising Edge") err = (Int16)DeviceInit.m_KSPLIB301USB.ConfgTrigger(0, 1);
                        if (err >= 0)
                        {
                            err = (Int16)DeviceInit.m_KSPLIB301USB.SetExtTrgMode(0, 1);
                            DeviceInit.m_KSPLIB301USB.TriggerEnable = true;
                        }
                    }

                    if (err < 0) MessageBox.Show("Error on setting the external triggering", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Acqsw brackets the read section, and AcqTime is taken from it after all interface
            // branches finish.
            if (TimeDspType == TimeDsp.AcqType) Acqsw.Start();
            if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
            {
                // A lost USB connection returns -2 without reading or touching dDataArray.
                if (MDIMainFrm.m_properties[CurrentCh].bUSBConnection == false)
                {
                    returnValue = -2;
                    return returnValue;
                }

                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)
                {
                    if (CurrentTrgMode == MDIMainFrm.CTrgMode.Internal)
                    {
                        // Internal-trigger averaging reads TimeAverage frames within this call and
                        // sums them into lAvgData. A status of -258 calls LoadUSBDev, and the loop
                        // moves on when the reload does not return -2. Any other status other than
                        // 1 is returned at once.
                        for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].TimeAverage; i++)
                        {
                            AvgGetData = USBDev.GetUSBDeviceData(pArray, USBDevCh);
                            if (AvgGetData == 1)
                            {
                                for (int k = 0; k < pixelNum; k++)
                                {
                                    lAvgData[k] += pArray[k];
                                }
                            }
                            else if (AvgGetData == -258)
                            {
                                Int16 rst;
                                rst = USBDev.LoadUSBDev(USBDevCh);
                                if (rst == -2)
                                {
                                    returnValue = rst;
                                    return returnValue;
                                }
                            }
                            else
                            {
                                returnValue = AvgGetData;
                                return returnValue;
                            }
                        }
                    }
                    else
                    {
                        // External-trigger averaging adds at most one frame per call, and the
                        // method returns -99 until ExtAvgCount equals TimeAverage. For TimeAverage
                        // 3, the first two successful calls return -99, and the third resets the
                        // count and produces the average.
                        AvgGetData = USBDev.GetUSBDeviceData(pArray, USBDevCh);
                        if (AvgGetData == 1)
                        {
                            for (int k = 0; k < pixelNum; k++)
                            {
                                lAvgData[k] += pArray[k];
                            }
                            ExtAvgCount++;
                        }
                        if (ExtAvgCount != MDIMainFrm.m_properties[CurrentCh].TimeAverage)
                        {
                            returnValue = -99;
                            return returnValue;
                        }
                        else ExtAvgCount = 0;
                    }
                    // Each pixel's sum is divided by TimeAverage. For example, a pixel read as
                    // 100, 102 and 98 over three frames sums to 300 and becomes 100.
                    for (int k = 0; k < pixelNum; k++)
                    {
                        dDataArray[k] = lAvgData[k] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    }
                }
                else
                {
                    // Without averaging, a good read copies pArray straight into dDataArray. After
                    // a -258 reload that does not return -2, dDataArray keeps its earlier contents
                    // and AvgGetData stays -258, which becomes the return value at the end.
                    AvgGetData = USBDev.GetUSBDeviceData(pArray, USBDevCh);
                    if (AvgGetData == 1)
                    {
                        for (int k = 0; k < pixelNum; k++)
                        {
                            dDataArray[k] = pArray[k];
                        }
                    }
                    else if (AvgGetData == -258)
                    {
                        Int16 rst;
                        rst = USBDev.LoadUSBDev(USBDevCh);
                        if (rst == -2)
                        {
                            returnValue = rst;
                            return returnValue;
                        }
                    }
                    else
                    {
                        returnValue = AvgGetData;
                        return returnValue;
                    }
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_sCCD)
            {
                // For sCCD, DAQ PCI and NI PCI, the first dummyPixel entries are neither summed
                // nor copied, so they keep whatever dDataArray already held. The read status is
                // not checked inside the loop; only the last one reaches the final return.
                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)  //평균 처리.
                {
                    for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].TimeAverage; i++)
                    {
                        AvgGetData = DeviceInit.m_KSPLibsCCD.getData(pArray);
                        for (int j = dummyPixel; j < pixelNum; j++) lAvgData[j] += pArray[j];
                    }
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = lAvgData[j] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                }
                else
                {
                    AvgGetData = DeviceInit.m_KSPLibsCCD.getData(pArray);
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = pArray[j];
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_DAQPCI)
            {
                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)  //평균 처리.
                {
                    for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].TimeAverage; i++)
                    {
                        AvgGetData = DAQPCIDev.GetPCIDeviceData(MDIMainFrm.m_properties[CurrentCh].strPCICardName, pArray);
                        for (int j = dummyPixel; j < pixelNum; j++) lAvgData[j] += pArray[j];
                    }
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = lAvgData[j] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                }
                else
                {
                    AvgGetData = DAQPCIDev.GetPCIDeviceData(MDIMainFrm.m_properties[CurrentCh].strPCICardName, pArray);
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = pArray[j];
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_NIPCI)
            {
                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)  //평균 처리.
                {
                    for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].TimeAverage; i++)
                    {
                        AvgGetData = NIPCIDev.GetPCIDeviceData(MDIMainFrm.m_properties[CurrentCh].strPCICardName, pArray);
                        for (int j = dummyPixel; j < pixelNum; j++) lAvgData[j] += pArray[j];
                    }
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = lAvgData[j] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                }
                else
                {
                    AvgGetData = NIPCIDev.GetPCIDeviceData(MDIMainFrm.m_properties[CurrentCh].strPCICardName, pArray);
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = pArray[j];
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCP)
            {
                // No device read happens in this branch. It works from the current contents of
                // pTCPArray, starting at dummyPixel.
                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)  //평균 처리.
                {
                    for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].TimeAverage; i++)
                    {
                        for (int j = dummyPixel; j < pixelNum; j++) lAvgData[j] += pTCPArray[j];
                    }
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = lAvgData[j] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                }
                else
                {
                    for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = pTCPArray[j];
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
            {
                // With the socket closed, the toolbox branch returns the EnumError socket code and
                // nothing is read.
                if (TCPToolBoxDev.SocketConnected)
                {
                    // The requested size is IntegrationTime, truncated to int, times TimeAverage;
                    // for 10 and 3 that is 30. The SW_Trg_ZENTETOR run mode uses its own receive
                    // call.
                    int sizeToGet = (int)(MDIMainFrm.m_properties[CurrentCh].IntegrationTime) * (MDIMainFrm.m_properties[CurrentCh].TimeAverage);
                    if (TCPToolBoxDev.sSetupOESPayload.RunMode != (int)RunningMode.SW_Trg_ZENTETOR)
                        AvgGetData = TCPToolBoxDev.GetTCPData(dDataArray, pixelNum, sizeToGet);
                    else
                        AvgGetData = TCPToolBoxDev.GetTCPSWTrgZENTETORData(dDataArray, pixelNum, sizeToGet);

                    // The first six values of the received frame are read as a header: trigger
                    // count, trigger difference, the high and low halves of the line-ready count,
                    // and the TEC and MCU ADC readings. Each is cast to ushort.
                    ushort TriggerCnt = (ushort)dDataArray[0];
                    ushort resvData1 = (ushort)dDataArray[1];
                    ushort TriggerDiff = resvData1;
                    ushort LineRdyCntH = (ushort)dDataArray[2];
                    ushort LineRdyCntL = (ushort)dDataArray[3];
                    uint periodIntTime = 0;
                    // The two 16-bit halves join into one 32-bit count. For example, high 1 and
                    // low 5 give 65536 + 5 = 65541.
                    periodIntTime = ((uint)LineRdyCntH << 16) + LineRdyCntL;
                    ushort TECTempADC = (ushort)dDataArray[4];
                    ushort MCUTempADC = (ushort)dDataArray[5];
                    // BeginInvoke posts the label update without waiting. It captures the header
                    // values copied above, not the live buffer. A SPEA window has no such label.
                    this.pFormData?.BeginInvoke((MethodInvoker)delegate // Invokereq.
                    {
                        //calc TEC Temp
                        float V = (float)(3.3 * TECTempADC / 4095);
                        // The TEC ADC value is scaled to volts by 3.3/4095, turned into thermistor
                        // resistance from a 1.5 V divider with a 10 kΩ fixed resistor, and then
                        // into temperature with the B-parameter equation. At ADC 931, V ≈ 0.75 and
                        // Rntc ≈ 10 kΩ, so the log term is 0 and the result is 298.15 K − 273.15 ≈
                        // 25 ℃.
                        float Vsupply = 1.5f; //전원 전압.
                        float Rfixed = 10000;
                        float Rntc_25 = 10000;
                        float B = 3450;
                        //10kΩ / ±25℃ / B25 = 3450K NTC 일 경우 -25 ~ 100℃
                        float TECTemp = 0;
                        float Rntc = 0;
                        // Only the S7031 and S10141 CCD types compute a TEC temperature. For other
                        // types TECTemp stays 0, and the label omits the TEC, delay and period
                        // text but still adds their line breaks.
                        if ((tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) ||
                            (tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141))
                        {
                            Rntc = (float)(V * Rfixed / (Vsupply - V));
                            TECTemp = (float)((1 / ((1 / 298.15) + (1 / B) * Math.Log(Rntc / Rntc_25, Math.E))) - 273.15);
                        }
                        //calc mcu temp
                        float vmcu = (float)(3.3 * MCUTempADC / 4095);
                        // MCU temperature is linear in the ADC voltage: 0.760 V maps to 25 ℃, with
                        // 0.0025 V per degree. ADC 1241 (≈1.000 V) gives (1.000 − 0.760) / 0.0025
                        // + 25 ≈ 121 ℃.
                        float calMCUTemp = (float)((vmcu - 0.760) / 0.0025 + 25); // +25
                        // Exp Delay and Period Time divide the raw counts by 90 and round them to
                        // whole numbers, labelled in microseconds.
                        pFormData.TestLable.Text = "MCU TEMP. : "+ calMCUTemp.ToString("F3") + "℃" + Environment.NewLine
                        + (((tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) || (tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)) ? "TEC TEMP. : " + TECTemp.ToString("F2") + "℃": "") + Environment.NewLine
                        + (((tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) || (tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)) ? "Exp Delay : " + (Math.Round((double)(TriggerDiff / (90)), 0)).ToString() + "us": "") + Environment.NewLine
                        + (((tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) || (tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)) ? "Period Time : " + (Math.Round((double)(periodIntTime/ 90), 0)).ToString() + "us" : "");
                    });

                    if (AvgGetData < 0 && AvgGetData != -99) // getdata() in the TCPDev returns -99 meaning it has yet to reach the size it wanted to get.
                    {
                        TCPToolBoxDev.getDataFlag = false;
                        returnValue = AvgGetData;
                        return returnValue;
                    }
                    else
                    {
                        // getDataFlag is set true for any status of 0 or above, and also for -99.
                        // In the -99 case the method continues through the post-processing below
                        // and returns -99 at the end, because -99 is below 1.
                        TCPToolBoxDev.getDataFlag = true;
                    }
                }
                else
                {
                    returnValue = (int)MDIMainFrm.EnumError.TCPToolBox_Socket_Not_Connected;
                    return returnValue;
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                // Simulation replays loaded files. CurSimReadFileCnt selects the file, and
                // CurSimReadDataCnt is a 1-based record index into it. With nothing loaded, the
                // call returns Load_Data_Not_Found.
                if (MDIMainFrm.loadSimDataCnt == 0)
                {
                    returnValue = (int)MDIMainFrm.EnumError.Load_Data_Not_Found;                    
                    return returnValue;
                }

                // Record 1 of a file is where per-file setup happens. An empty file is skipped:
                // the index moves to the next file and File_Changed is returned. At the last file,
                // reading wraps to file 0 and Load_Data_Not_Found is returned.
                if (CurSimReadDataCnt == 1)
                {
                    if (MDIMainFrm.m_SimulData[CurSimReadFileCnt].DataCount == 0)
                    {
                        CurSimReadDataCnt = 1;
                        if (CurSimReadFileCnt < (MDIMainFrm.m_SimulData.Count - 1))
                        {
                            CurSimReadFileCnt++;
                            returnValue = (int)MDIMainFrm.EnumError.File_Changed;
                            return returnValue;
                        }
                        else
                        {
                            CurSimReadFileCnt = 0;
                            returnValue = (int)MDIMainFrm.EnumError.Load_Data_Not_Found;
                            return returnValue;
                        }
                    }

                    // Every pixel-sized working buffer is replaced here, so the file's dark and
                    // reference are copied anew into the new arrays.
                    RpixelNum = pixelNum = MDIMainFrm.m_SimulData[CurSimReadFileCnt].pixelNum;
                    // RpixelNum and pixelNum are both set from the file just above, so the
                    // Rpixel-sized arrays have the same length as the pixel-sized ones here.
                    pArray = new int[pixelNum];
                    pTCPArray = new UInt16[pixelNum];
                    iArray = new int[pixelNum];
                    darkArray = new double[pixelNum];
                    refArray = new double[pixelNum];
                    prevSimDarkIndex = prevSimRefIndex = -1;
                    genDataArray = new double[pixelNum];
                    FinalDataArray = new double[pixelNum];

                    dDataArray = new double[pixelNum];
                    RawdataArray = new double[RpixelNum];
                    plotXArray = new double[RpixelNum];
                    plotYArray = new double[RpixelNum];
                    TrArray = new double[RpixelNum];
                    AbsArray = new double[RpixelNum];
                    SCFMArray = new double[RpixelNum];
                    RPixelData = new double[RpixelNum];
                    iDarkArray = new double[RpixelNum];
                    viewDarkArray = new double[RpixelNum];
                    viewRefArray = new double[RpixelNum];

                    // lAvgData and IrradCal are also reallocated, so their lengths follow the new
                    // pixel count.
                    lAvgData = new double[pixelNum];
                    DeviceInit.m_CurrentData[CurrentCh].IrradCal = new double[pixelNum];

                    importDataArray = new double[RpixelNum];

                    // plotXArray first shares the channel's WLTable. If the file's wavelengths
                    // differ element by element, the file's array becomes both WLTable and
                    // plotXArray, and the region and TG-calibration indices derived from
                    // wavelengths are rebuilt below.
                    plotXArray = DeviceInit.m_CurrentData[CurrentCh].WLTable;
                    if (!MDIMainFrm.m_SimulData[CurSimReadFileCnt].WaveLength.SequenceEqual(DeviceInit.m_CurrentData[CurrentCh].WLTable))
                    {
                        DeviceInit.m_CurrentData[CurrentCh].WLTable = null;
                        DeviceInit.m_CurrentData[CurrentCh].WLTable = plotXArray = MDIMainFrm.m_SimulData[CurSimReadFileCnt].WaveLength;

                        for (int i = 0; i < pAnalParam.m_RegionArrayData.Length; i++)
                        {
                            // Regions without an X array are skipped, so only regions already set
                            // up get new indices.
                            if (pAnalParam.m_RegionArrayData[i].RegionXArray == null)
                            {
                                continue;
                            }

                            // The start search takes the first j with StartWL ≤ WL[j] and stores
                            // index j−1 with the fraction of the way from WL[j−1] to WL[j]. With
                            // WL 400, 401, 402 and StartWL 400.4, j is 1, the index is 0 and
                            // CoeffY is 0.4. If no j matches, the previous values stay.
                            for (int j = 1; j < RpixelNum; j++)
                            {
                                double tempupperWlen = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];
                                double tempbottomWlen = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];

                                if (pAnalParam.m_RegionArrayData[i].StartWL <= tempupperWlen)
                                {
                                    pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex = j - 1; //X[j-1]

                                    // Y(interpolated) = Y[j-1] + (Y[j] - Y[j-1]) * CoeffY
                                    pAnalParam.m_RegionArrayData[i].startIntp.CoeffY
                                        = (pAnalParam.m_RegionArrayData[i].StartWL - tempbottomWlen) /
                                        (tempupperWlen - tempbottomWlen);

                                    break;
                                }
                            }


                            // The end search runs j from 1 to RpixelNum−2, so WL[j+1] exists. The
                            // first j with EndWL ≤ WL[j] stores index j+1 and CoeffY = (WL[j+1] −
                            // EndWL) / (WL[j−1] − WL[j]).
                            for (int j = 1; j < (RpixelNum - 1); j++)
                            {
                                double tempupperWlen = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];
                                double tempbottomWlen = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];
                                double tempnextWlen = DeviceInit.m_CurrentData[CurrentCh].WLTable[j + 1];

                                if (pAnalParam.m_RegionArrayData[i].EndWL <= tempupperWlen)
                                {
                                    pAnalParam.m_RegionArrayData[i].endIntp.IntpXindex = j + 1; //X[j+1]

                                    // Y(interpolated) = (Y[j-1] ->      Y[j+1]) * CoeffY
                                    pAnalParam.m_RegionArrayData[i].endIntp.CoeffY
                                        = (tempnextWlen - pAnalParam.m_RegionArrayData[i].EndWL) /
                                        (tempbottomWlen - tempupperWlen);

                                    break;
                                }

                                // When the scan reaches j = RpixelNum−3 without a match, index
                                // RpixelNum−2 and a coefficient from the table values are stored
                                // as a fallback. The final iteration can still replace them.
                                if (j == (RpixelNum - 3))
                                {
                                    pAnalParam.m_RegionArrayData[i].endIntp.IntpXindex = j + 1; //X[j+1]

                                    // Y(interpolated) = (Y[j-1] ->      Y[j+1]) * CoeffY
                                    pAnalParam.m_RegionArrayData[i].endIntp.CoeffY =
                                        (tempnextWlen - tempupperWlen) / (tempbottomWlen - tempupperWlen);
                                }
                            }


                            // ArrayCnt counts the indices between the start and end points. At 0
                            // or below, the region's X and Y arrays are left as they were.
                            pAnalParam.m_RegionArrayData[i].ArrayCnt =
                                pAnalParam.m_RegionArrayData[i].endIntp.IntpXindex -
                                pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex;

                            if (pAnalParam.m_RegionArrayData[i].ArrayCnt > 0)
                            {
                                // X is filled with StartWL, then the table wavelengths after the
                                // start index, and EndWL is written last over the final slot. For
                                // start 0 and end 5, ArrayCnt is 5: X[1..3] are WL[1..3], and
                                // X[4], first set to WL[4], ends as EndWL.
                                pAnalParam.m_RegionArrayData[i].RegionYArray = new double[pAnalParam.m_RegionArrayData[i].ArrayCnt];
                                pAnalParam.m_RegionArrayData[i].RegionXArray = new double[pAnalParam.m_RegionArrayData[i].ArrayCnt];


                                //Start point
                                pAnalParam.m_RegionArrayData[i].RegionXArray[0] = pAnalParam.m_RegionArrayData[i].StartWL;


                                //Middle points
                                for (int j = 0; j < (pAnalParam.m_RegionArrayData[i].ArrayCnt - 1); j++)
                                {
                                    pAnalParam.m_RegionArrayData[i].RegionXArray[j + 1]
                                        = DeviceInit.m_CurrentData[CurrentCh].WLTable[pAnalParam.m_RegionArrayData[i].startIntp.IntpXindex + j + 1];
                                }
                                //End point
                                pAnalParam.m_RegionArrayData[i].RegionXArray[pAnalParam.m_RegionArrayData[i].ArrayCnt - 1]
                                    = pAnalParam.m_RegionArrayData[i].EndWL;
                            }
                        }

                        double[] CalArray;

                        // Each TG calibration entry gets a pixel window from its band range.
                        // iMinPixelIndex is the first pixel at or above dBandRangeMin, and
                        // iMaxPixelIndex is the pixel before the first one above dBandRangeMax;
                        // they default to 0 and pixelNum−1. With 1 nm steps from 400 and a range
                        // of 402–405, this gives 2 to 5, so iCalCount is 4.
                        for (int k = 0; k < lpTGCalParam.Count; k++)
                        {
                            TGCalParam TGCalTempParam = lpTGCalParam[k];

                            TGCalTempParam.iMinPixelIndex = 0;
                            TGCalTempParam.iMaxPixelIndex = pixelNum - 1;

                            for (int i = 0; i < pixelNum; i++)
                            {
                                if (DeviceInit.m_CurrentData[CurrentCh].WLTable[i] >= TGCalTempParam.dBandRangeMin)
                                {
                                    TGCalTempParam.iMinPixelIndex = i;
                                    break;
                                }
                            }
                            for (int i = 0; i < pixelNum; i++)
                            {
                                if (DeviceInit.m_CurrentData[CurrentCh].WLTable[i] > TGCalTempParam.dBandRangeMax)
                                {
                                    TGCalTempParam.iMaxPixelIndex = i - 1;
                                    break;
                                }
                            }

                            TGCalTempParam.iCalCount = (TGCalTempParam.iMaxPixelIndex - TGCalTempParam.iMinPixelIndex) + 1;
                            TGCalTempParam.CalWLTable = new double[TGCalTempParam.iCalCount];
                            TGCalTempParam.dTGCalRawData = new double[TGCalTempParam.iCalCount];
                            TGCalTempParam.dModelingData = new double[TGCalTempParam.iCalCount];
                            TGCalTempParam.dFittingData = new double[TGCalTempParam.iCalCount];
                            CalArray = new double[TGCalTempParam.iCalCount];

                            // The window's wavelengths are copied and the fit coefficients seeded
                            // from the entry's input values. The model is then evaluated at each
                            // wavelength before TGCalnormalize writes into dModelingData.
                            Array.Copy(DeviceInit.m_CurrentData[CurrentCh].WLTable, TGCalTempParam.iMinPixelIndex, TGCalTempParam.CalWLTable, 0, TGCalTempParam.iCalCount);

                            TGCalTempParam.coef[0] = TGCalTempParam.iInitGasTemp;
                            TGCalTempParam.coef[1] = TGCalTempParam.iBackgrundInput;
                            TGCalTempParam.coef[2] = TGCalTempParam.iWavelengthShiftInput;
                            TGCalTempParam.coef[3] = TGCalTempParam.iStrengthInput;

                            for (int i = 0; i < TGCalTempParam.iCalCount; i++) CalArray[i] = m_TGCalFunc.ModelFunc(TGCalTempParam.CalWLTable[i], TGCalTempParam.coef, TGCalTempParam.daInput, TGCalTempParam.dWidthInput, TGCalTempParam.dSpinConsInput, TGCalTempParam.iBandSelect);
                            TGCalnormalize(CalArray, TGCalTempParam.CalWLTable, TGCalTempParam.iCalCount, TGCalTempParam.dBH_Wvlngth, TGCalTempParam.dModelingData);

                            // The entry is read into a local copy and stored back, so the list
                            // holds the updated values even if TGCalParam is a value type.
                            lpTGCalParam[k] = TGCalTempParam;
                        }
                        pFormData.changeXrange(CurrentCh);
                        
                    }

                    // The file's irradiance calibration is copied for every new file, whether or
                    // not the wavelengths changed. CopyTo needs Irradiance to fit in IrradCal,
                    // which now has pixelNum entries.
                    MDIMainFrm.m_SimulData[CurSimReadFileCnt].Irradiance.CopyTo(DeviceInit.m_CurrentData[CurrentCh].IrradCal, 0);

                    // changeXrange also runs when the pixel count differs from the last one seen,
                    // and oldPixelNum records the new count.
                    if (oldPixelNum != pixelNum)
                    {
                        pFormData.changeXrange(CurrentCh);
                        oldPixelNum = pixelNum;
                    }

                    // A 1348-pixel file sets isHSOES and adds a fourth fractional-second digit to
                    // dateFormat; any other count uses three digits.
                    if (pixelNum == 1348)
                    {
                        isHSOES = true;
                        dateFormat = "yyyyMMdd_HH:mm:ss.ffff";
                    }
                    else
                    {
                        isHSOES = false;
                        dateFormat = "yyyyMMdd_HH:mm:ss.fff";
                    }


                    //data Trend Elaps Time
                    if (CurSimReadFileCnt == 0)
                    {
                        // At record 1 of file 0 the replay timeline is reset. Start ticks come
                        // from this record and end ticks from the last record of the last file.
                        // Load_Data_Not_Found is returned if that last file is empty.
                        DateTime tmpsimStartTrTime = MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].getTime;
                        if (MDIMainFrm.m_SimulData[MDIMainFrm.m_SimulData.Count - 1].DataCount == 0)
                        {
                            returnValue = (int)MDIMainFrm.EnumError.Load_Data_Not_Found;
                            return returnValue;
                        }
                        DateTime tmpsimEndTrTime = MDIMainFrm.m_SimulData[MDIMainFrm.m_SimulData.Count - 1].RawDataInfo[MDIMainFrm.m_SimulData[MDIMainFrm.m_SimulData.Count - 1].DataCount - 1].getTime;

                        StartSimTrTime = tmpsimStartTrTime.Ticks;
                        EndShimTrTime = tmpsimEndTrTime.Ticks;
                        TotSimTrTime = 0;
                        // TotSimTrTime sums each non-empty file's span plus 10,000,000 ticks,
                        // which is 1 s since a tick is 100 ns.
                        for (int n = 0; n < MDIMainFrm.m_SimulData.Count; n++)
                        {
                            if (MDIMainFrm.m_SimulData[n].DataCount == 0) continue;
                            DateTime tSimTime = MDIMainFrm.m_SimulData[n].RawDataInfo[0].getTime;
                            DateTime tmpEndSimTime = MDIMainFrm.m_SimulData[n].RawDataInfo[MDIMainFrm.m_SimulData[n].DataCount - 1].getTime;
                            TotSimTrTime += tmpEndSimTime.Ticks - tSimTime.Ticks + 10000000;
                        }
                        // The trend arrays hold one slot per loaded record and are indexed by
                        // CurSimReadPerTot, which is reset here together with FtoF_Interval.
                        trendPlotX = new double[MDIMainFrm.loadSimDataCnt];
                        trendPlotY = new double[MDIMainFrm.loadSimDataCnt];
                        CurSimReadPerTot = 0;

                        FtoF_Interval = 0;
                    }
                }
                // The current record's data is copied into dDataArray. Its matching dark and
                // reference are fetched by file index and 0-based record index.
                MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].DataArray.CopyTo(dDataArray, 0);
                getSimDarkRefData(CurSimReadFileCnt, CurSimReadDataCnt - 1);


                //불러오는 시뮬레이션으로부터 경과 시간 계산.
                strSimCurTime = MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].getTime;
                DateTime tmpSimTime = strSimCurTime;

                //파일이 여러개일때 하나의 데이터가 이어지도록 하기 위한 보정 작업.
                if (((CurSimReadFileCnt > 0) && (CurSimReadDataCnt == 1)))
                {
                    // At record 1 of a later file, TimeBeforeRepRecord reads the same record as
                    // tmpSimTime, so IntervalofRecords is 0. The whole gap since the previous
                    // record, whose time is still in CurSimTrTime, is added to FtoF_Interval. For
                    // example, a previous record at 10 s and this one at 100 s add 90 s, so the
                    // elapsed time stays at 10 s.
                    DateTime TimeBeforeRepRecord = MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].getTime;
                    long IntervalofRecords = TimeBeforeRepRecord.Ticks - tmpSimTime.Ticks; //Ticks is 100ns
                    FtoF_Interval = FtoF_Interval + (tmpSimTime.Ticks - CurSimTrTime - IntervalofRecords);
                }


                CurSimTrTime = tmpSimTime.Ticks;
                
                // Elapsed seconds are ticks divided by 10^7 after removing inter-file gaps. A
                // record 25,000,000 ticks after the start, with no gap, gives 2.5 s.
                TrendElapsTime = (CurSimTrTime - StartSimTrTime - FtoF_Interval) / 10000000.0;
                trendPlotX[CurSimReadPerTot] = TrendElapsTime;
                FormUIupdate(DataProcessing.EnumUIname.GenSimCursorInfo, false);

                TrendElapsTime = (double)DataConverter.Convert(TrendElapsTime, typeof(double));

                //마지막 하나의 파일의 그래프를 끝으로 Cursor 보인다.
                if(CurSimReadDataCnt == MDIMainFrm.m_SimulData[CurSimReadFileCnt].DataCount)
                {
                    // On a file's last record, that file's boundary cursor is placed at the
                    // record's elapsed time and made visible, marshalled through Invoke when
                    // called off the UI thread.
                    if (this.pFormData.InvokeRequired)
                    {
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            boundaryCursor[CurSimReadFileCnt].XPosition = TrendElapsTime;
                        });

                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            boundaryCursor[CurSimReadFileCnt].Visible = true;
                        });
                    }
                    else
                    {
                        boundaryCursor[CurSimReadFileCnt].XPosition = TrendElapsTime;
                        boundaryCursor[CurSimReadFileCnt].Visible = true;
                    }
                }


                if ((bOneRead == true))
                {
                    // The info caption is updated on a best-effort basis: any exception from it is
                    // swallowed, so the frame is still returned.
                    try
                    {
                        pFormData.strSimInfo.Caption = "Data Count : " + CurSimReadPerTot.ToString() + " / " + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n" + MDIMainFrm.m_SimulData[CurSimReadFileCnt].RawDataInfo[CurSimReadDataCnt - 1].getTime.ToString();
                    }
                    catch { };
                }

                // The counters advance after use, so the next call reads the next record. Past a
                // file's last record, the index returns to 1 and moves to the next file. After the
                // last file it wraps to file 0 and returns Load_Data_End_Done; this call's frame
                // is already in dDataArray, but the post-processing below is skipped.
                CurSimReadPerTot++;
                CurSimReadDataCnt++;
                if ((CurSimReadDataCnt) > MDIMainFrm.m_SimulData[CurSimReadFileCnt].DataCount)
                {
                    CurSimReadDataCnt = 1;
                    if (CurSimReadFileCnt < (MDIMainFrm.m_SimulData.Count - 1))
                        CurSimReadFileCnt++;
                    else
                    {
                        CurSimReadFileCnt = 0;
                        returnValue = (int)MDIMainFrm.EnumError.Load_Data_End_Done;
                        return returnValue;
                    }
                }
            }

            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
            {
                // Pending SM301 settings are applied before reading, each guarded by a one-shot
                // flag that is cleared once sent: integration time, TE cooler power and set point,
                // and well depth with balance.
                if (SetIntTimeOK == true)
                {
                    DeviceInit.m_KSPLIB301USB.SetIntTime(0,(int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
                    SetIntTimeOK = false;
                }

                if (SetTecOK == true)
                {
                    if(stTEC == true)
                    {
                        DeviceInit.m_KSPLIB301USB.TECoolerPWR(0, 1);
                        DeviceInit.m_KSPLIB301USB.SetTECoolerEx(0,setTemp);
                    }   
                    else
                        DeviceInit.m_KSPLIB301USB.TECoolerPWR(0,0);
                    SetTecOK = false;
                }

                if (balanceOK == true)
                {
                    DeviceInit.m_KSPLIB301USB.SetWellDepth(0,(int)iCap);
                    DeviceInit.m_KSPLIB301USB.BalanceEx(0,(int)iGSKIM);
                    balanceOK = false;
                }
                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)
                {
                    for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].TimeAverage; i++)
                    {
                        // Any status other than 1 during averaging returns at once, leaving
                        // lAvgData partly summed. Dummy pixels are not averaged.
                        AvgGetData = DeviceInit.m_KSPLIB301USB.ReadDataEx(0, pArray, (int)MDIMainFrm.m_properties[CurrentCh].pTrgMode); //1차 & 2차

                        if (AvgGetData == 1)
                        {
                            for (int j = dummyPixel; j < pixelNum; j++) lAvgData[j] += pArray[j];
                        }
                        else
                        {
                            returnValue = AvgGetData;
                            return returnValue;
                        }
                    }
                    Int32 UIToffsetIndex = (int)pixelNum;
                    for (int j = dummyPixel; j < pixelNum; j++)
                    {
                        UIToffsetIndex--;
                        dDataArray[j] = lAvgData[j] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    }
                }
                else
                {
                    AvgGetData = DeviceInit.m_KSPLIB301USB.ReadDataEx(0, pArray, (int)MDIMainFrm.m_properties[CurrentCh].pTrgMode);
                    if (AvgGetData == 1)
                    {
                        Int32 UIToffsetIndex = (int)pixelNum;
                        for (int j = dummyPixel; j < pixelNum; j++)
                        {
                            UIToffsetIndex--;
                            dDataArray[j] = pArray[j];
                        }
                    }
                }

                // After a successful read, the TE status is polled and the second dTeVal entry is
                // shown as the TEC offset in the channel's status bar.
                if (AvgGetData > 0)
                {
                    DeviceInit.m_KSPLIB301USB.ReadStatusTE(0, lNumAvg, lStatusTE, dTeVal);
                    MDIMainFrm.m_SpectraData[CurrentCh].barRMSStatus.Caption = "TEC Temp Offset :" + dTeVal[1].ToString("F2") + "mC";
                }
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
            {

                // In Detector mode each pixel is one monochromator step: the monochromator moves,
                // one reading is discarded as a clear, and then SampleAvg readings are averaged.
                // MonoAvgCnt and MonoNScan are instance fields, so the current pass and step stay
                // set on the instance during the scan.
                if (MDIMainFrm.m_properties[CurrentCh].TimeAverage > 1)  //평균 처리.
                {
                    for (int k = 0; k < MDIMainFrm.m_properties[CurrentCh].TimeAverage; k++)
                    {
                        MonoAvgCnt = k;
                        for (MonoNScan = 0; MonoNScan < pixelNum; MonoNScan++)
                        {
                            // The monochromator position is in tenths of the wavelength unit. For
                            // example, start 400 and interval 0.5 at scan 3 give 401.5, then
                            // ×10 = 4015.
                            int sMonoPos = (int)Math.Round((MDIMainFrm.m_properties[CurrentCh].DETStartWL + MDIMainFrm.m_properties[CurrentCh].DETInterval * MonoNScan) * 10);
                            DeviceInit.m_KSPLibCM.spCMGoto(sMonoPos, 1000);

                            // Only the averaged path waits MONODelayBL after each move. The
                            // single-pass path reads right after spCMGoto.
                            System.Threading.Thread.Sleep(MDIMainFrm.m_properties[CurrentCh].MONODelayBL);
                            Int32 intSampleValue;
                            double tmpSampleavg = 0;
                            //Clear
                            KSPLIB_AD.spReadDataEx(out intSampleValue);

                            for (int j = 0; j < MDIMainFrm.m_properties[CurrentCh].SampleAvg; j++)
                            {
                                KSPLIB_AD.spReadDataEx(out intSampleValue);
                                tmpSampleavg = tmpSampleavg + (intSampleValue / MDIMainFrm.m_properties[CurrentCh].SampleAvg);
                            }
                            lAvgData[MonoNScan] += tmpSampleavg;
                        }
                    }

                    for (int j = 0; j < pixelNum; j++)
                    {
                        dDataArray[j] = lAvgData[j] / MDIMainFrm.m_properties[CurrentCh].TimeAverage;
                    }
                }
                else
                {
                    MonoNScan = 0;
                    for (MonoNScan = 0; MonoNScan < pixelNum; MonoNScan++)
                    {
                        int sMonoPos = (int)Math.Round((MDIMainFrm.m_properties[CurrentCh].DETStartWL + MDIMainFrm.m_properties[CurrentCh].DETInterval * MonoNScan) * 10);
                        DeviceInit.m_KSPLibCM.spCMGoto(sMonoPos, 1000);


                        Int32 intSampleValue;
                        double tmpSampleavg = 0;
                        KSPLIB_AD.spReadDataEx(out intSampleValue);
                        for (int j = 0; j < MDIMainFrm.m_properties[CurrentCh].SampleAvg; j++)
                        {
                            KSPLIB_AD.spReadDataEx(out intSampleValue);
                            tmpSampleavg = tmpSampleavg + (intSampleValue / MDIMainFrm.m_properties[CurrentCh].SampleAvg);
                        }
                        // The single-pass result is truncated to int and written to both pArray
                        // and dDataArray.
                        dDataArray[MonoNScan] = pArray[MonoNScan] = (int)tmpSampleavg;
                    }
                }
            }
            if (TimeDspType == TimeDsp.AcqType)
            { AcqTime = Acqsw.ElapsedMilliseconds; }

            // SyncFlag is raised once acquisition finishes, before the corrections below.
            SyncFlag = true;
            // A bad pixel index counts from after the dummy pixels and is replaced by the mean of
            // its two neighbours. At either end of the array the single available neighbour is
            // used.
            if (MDIMainFrm.m_properties[CurrentCh].BadPixelArray != null)
            {
                foreach (int badpixel in MDIMainFrm.m_properties[CurrentCh].BadPixelArray)
                {
                    if (badpixel >= 0 && badpixel < RpixelNum)
                    {
                        // With dummyPixel 2, bad pixel 0 maps to index 2 and becomes the mean of
                        // indices 1 and 3. Pixels are patched in list order, so a neighbour
                        // patched earlier contributes its new value.
                        int badIdx = badpixel + dummyPixel;
                        int loIdx = (badIdx > 0) ? badIdx - 1 : badIdx + 1;
                        int hiIdx = (badIdx + 1 < dDataArray.Length) ? badIdx + 1 : badIdx - 1;
                        dDataArray[badIdx] = (dDataArray[hiIdx] + dDataArray[loIdx]) / 2;
                    }
                }
            }

            // Vertical flip mirrors each value about 65535, so 0 becomes 65535 and 1000 becomes
            // 64535. Dummy pixels are left alone.
            if (MDIMainFrm.m_properties[CurrentCh].verticalFlip == true)
            {
                for (int j = dummyPixel; j < pixelNum; j++) dDataArray[j] = 65535 - dDataArray[j];
            }

            if (DarkRead == true)
            {
                // BlockCopy counts bytes, hence the sizeof(double) factors. The dark copy starts
                // at dummyPixel and takes RpixelNum values, so dummyPixel + RpixelNum must fit in
                // both arrays. The dummy slots of darkArray are not written.
                Buffer.BlockCopy(dDataArray, dummyPixel * sizeof(double), darkArray, dummyPixel * sizeof(double), RpixelNum * sizeof(double));
                FormUIupdate(DataProcessing.EnumUIname.DarkRead, false);
                
                // These branches undo the shutter actions made before the dark read, under the
                // same conditions.
                if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SM6000") //init 타이밍과 리스트 타이밍을 구분.
                {
                    DeviceInit.m_KSPLibUSB.SetShutter(1, USBDevCh);
                }
                else if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                {
                    if (this.pFormData.InvokeRequired)
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            pFormData.sbnShutter.IsOn = false;
                        });
                    else
                        pFormData.sbnShutter.IsOn = false;
                    DeviceInit.m_KSPLibUSB.SetShutter((int)MDIMainFrm.EnumShutter.Close, USBDevCh);
                }
                else if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                {
                    if (this.pFormData.InvokeRequired)
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            pFormData.sbnShutter.IsOn = false;
                        });
                    else
                        pFormData.sbnShutter.IsOn = false;
                    TCPToolBoxDev.SetShutterPos((int)MDIMainFrm.EnumShutter.Close);
                }
                else if ((int)eShutterMode == 0 && MDIMainFrm.m_properties[CurrentCh].InsShutter == 1 && m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    DeviceInit.m_KSPLIB301USB.SetShutterPos(0, 1);
                    if (this.pFormData.InvokeRequired)
                        this.pFormData.Invoke((MethodInvoker)delegate // Invokereq.
                        {
                            pFormData.sbnShutter.IsOn = false;
                        });
                    else
                        pFormData.sbnShutter.IsOn = false;
                }
                // During recording with no sequence countdown (SeqRecCntDn 0), the dark frame is
                // saved with false. A positive countdown or -1 saves it with true. DarkRead is
                // cleared last, so each request is served once.
                if ((StRecord == true) && (ret == 1) && (SeqRecCntDn == 0))
                {
                    SaveRecordData(false, eRecordData.DarkData);
                }
                if ((SeqRecCntDn > 0) && (ret == 1))
                {
                    SaveRecordData(true, eRecordData.DarkData);
                }
                else if (SeqRecCntDn == -1)
                {
                    SaveRecordData(true, eRecordData.DarkData);
                }

                DarkRead = false;
            }
            if (RefRead == true)
            {
                // Unlike the dark copy, the reference copy takes all pixelNum values from index 0,
                // dummy pixels included.
                Buffer.BlockCopy(dDataArray, 0 * sizeof(double), refArray, 0 * sizeof(double), pixelNum * sizeof(double));
                FormUIupdate(DataProcessing.EnumUIname.RefRead, false);

                // Reference saving follows the same SeqRecCntDn rules as the dark frame, and
                // RefRead is then cleared.
                if ((StRecord == true) && (ret == 1) && (SeqRecCntDn == 0))
                {
                    SaveRecordData(false, eRecordData.RefData);
                }
                if ((SeqRecCntDn > 0) && (ret == 1))
                {
                    SaveRecordData(true, eRecordData.RefData);
                }
                else if (SeqRecCntDn == -1)
                {
                    SaveRecordData(true, eRecordData.RefData);
                }

                RefRead = false;
            }



            if (bOneRead == true) stGetData = false;

            // Any status below 1, including -99 and a kept -258, becomes the return value. Every
            // positive status is reported as 1.
            if (AvgGetData < 1)
            {
                returnValue = AvgGetData;
            }
            else returnValue = 1;

            return returnValue;
        }

    }
}
