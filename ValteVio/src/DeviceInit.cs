using System;
using System.Text;
using ValteVio.Device_sCCD;
using ValteVio.SocketCom;

namespace ValteVio
{
    /// <summary>
    /// Wavelength calibration and irradiance coefficients of one device slot.
    /// </summary>
    public struct CALDATA
    {
        /// <summary>
        /// Wavelength of each pixel, in nm.
        /// </summary>
        public double[] WLTable;
        public double[] IrradCal;
        /// <summary>
        /// Element 0 holds the number of calibration points in CalWL and CalPixel.
        /// </summary>
        public int[] CalPointCnt;
        public double[] CalWL;
        public double[] CalPixel;
        /// <summary>
        /// Third-order polynomial from the 1-based pixel number to the wavelength.
        /// </summary>
        public double[] Coeffs;
    }

    /// <summary>
    /// Finds the devices at start and holds their drivers, counts and wavelength tables, indexed by
    /// the device slots of MDIMainFrm.m_properties.
    /// </summary>
    public static class DeviceInit
    {
        public static KSPLIB_USB m_KSPLibUSB = new KSPLIB_USB();
        public static KSPLIB_301BV6USB m_KSPLIB301USB = new KSPLIB_301BV6USB();
        public static sCCD m_KSPLibsCCD;
        public static KSPLIB_CM m_KSPLibCM = new KSPLIB_CM();
        public static KSPLIB_EthDev m_KSPLib_EthDev = new KSPLIB_EthDev();
        public static XMLPROPERTY m_xmlProperty = new XMLPROPERTY();
        public static SPEAProperties m_SPEAProperties = new SPEAProperties();

        public static int USBDevNum, SM301USBDevNum, sCCDDevNum, TCPDevNum, DETECTORDevNum;
        public static int TotPCICardNum, DAQPCICardNum, NIPCICardNum, PCIloadNum;
        public static StringBuilder[] nDAQdeviceList = new StringBuilder[0];
        public static StringBuilder[] nNIdeviceList = new StringBuilder[0];

        public static int[] PixelCnt = new int[MDIMainFrm.DevSlotCnt];
        /// <summary>
        /// 1: the wavelength table comes from the device, 2: from the calibration points in the
        /// device's config file (m_CalFile).
        /// </summary>
        public static int[] CalMode = new int[MDIMainFrm.DevSlotCnt];
        public static CALDATA[] m_CurrentData = new CALDATA[MDIMainFrm.DevSlotCnt];
        public static CALDATA[] m_E2pCalData = new CALDATA[MDIMainFrm.DevSlotCnt];
        public static CALDATA[] m_CalFile = new CALDATA[MDIMainFrm.DevSlotCnt];

        /// <summary>
        /// Looks for every kind of device and loads the settings of each one found. A driver
        /// library that is not installed counts as no device of its kind.
        /// </summary>
        public static void InitDevice()
        {
            for (int i = 0; i < MDIMainFrm.DevSlotCnt; i++) SetPixelCnt(i, 2048);

            // USB spectrometers, slots 0-9. The driver's wavelength table is the device calibration.
            try
            {
                USBDevNum = Math.Max((int)m_KSPLibUSB.TestDevice(), 0);
                for (short ch = 0; ch < USBDevNum; ch++)
                {
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[ch];
                    m_KSPLibUSB.DeviceInfo(p.strModel, p.strSerial, ch);
                    p.eCCDType = (MDIMainFrm.CCDType)m_KSPLibUSB.GetCCDType(ch);
                    p.eAPPType = p.strModel.ToString().StartsWith("SPEA") ? MDIMainFrm.APPType.SP_SPEA : MDIMainFrm.APPType.SP_SPECTROMETER;
                    p.strDeviceType = "USB";
                    p.bUSBConnection = true;
                    p.isNewDev = m_KSPLibUSB.GetDevIsNew(ch) > 0;
                    p.InsShutter = m_KSPLibUSB.InsShutter(ch);
                    SetPixelCnt(ch, PixelOf(p.eCCDType));
                    m_KSPLibUSB.ReadWaveLengthTable(m_E2pCalData[ch].WLTable, PixelCnt[ch], m_E2pCalData[ch].CalPointCnt, m_E2pCalData[ch].CalPixel, m_E2pCalData[ch].CalWL, ch);
                    LoadDevice(ch);
                }
            }
            catch (DllNotFoundException) { }

            // The NIR USB device, always slot 30.
            try
            {
                if (m_KSPLIB301USB.TestDevice() > 0)
                {
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[30];
                    SM301USBDevNum = 1;
                    m_KSPLIB301USB.DevInfo(0, p.strModel, p.strSerial);
                    p.eCCDType = MDIMainFrm.CCDType.SP_CCD_PBS;
                    p.strDeviceType = "USB CalSensor";
                    p.bUSBConnection = true;
                    SetPixelCnt(30, PixelOf(p.eCCDType));
                    m_KSPLIB301USB.GetWLTable(0, m_E2pCalData[30].WLTable);
                    LoadDevice(30);
                }
            }
            catch (DllNotFoundException) { }

            // Scientific CCD camera, slots 10-14; the camera library opens the first camera only.
            try
            {
                m_KSPLibsCCD = new sCCD();
                sCCDDevNum = Math.Min(m_KSPLibsCCD.DevCount, 1);
                if (sCCDDevNum > 0)
                {
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[10];
                    p.strModel.Append("SM1501");
                    p.strSerial.Append(m_KSPLibsCCD.serialNumber);
                    p.eCCDType = MDIMainFrm.CCDType.SP_sCCD;
                    p.strDeviceType = "sCCD";
                    p.bUSBConnection = true;
                    SetPixelCnt(10, m_KSPLibsCCD.pixelnum);
                    LoadDevice(10);
                }
            }
            catch (DllNotFoundException) { }

            // PCI frame grabbers: the cards found, then the devices registered on them (slots 15-19).
            try
            {
                KSPLIB_DAQPCI daq = new KSPLIB_DAQPCI();
                DAQPCICardNum = Math.Max(daq.TestDevice(), 0);
                nDAQdeviceList = new StringBuilder[DAQPCICardNum];
                for (int k = 0; k < DAQPCICardNum; k++) daq.DeviceInfo(nDAQdeviceList[k] = new StringBuilder(64), new StringBuilder(64), k);
            }
            catch (DllNotFoundException) { }
            try
            {
                KSPLIB_NIPCI ni = new KSPLIB_NIPCI();
                NIPCICardNum = Math.Max(ni.TestDevice(), 0);
                nNIdeviceList = new StringBuilder[NIPCICardNum];
                for (int k = 0; k < NIPCICardNum; k++) ni.DeviceInfo(nNIdeviceList[k] = new StringBuilder(64), new StringBuilder(64), k);
            }
            catch (DllNotFoundException) { }
            TotPCICardNum = DAQPCICardNum + NIPCICardNum;
            m_xmlProperty.PCIDevLoad();
            for (int i = 15; i < 15 + PCIloadNum; i++)
            {
                MDIMainFrm.m_properties[i].strDeviceType = "PCI";
                LoadDevice(i);
            }

            // Ethernet devices listed in TCPDev.config, slots 20-24. They are connected when their
            // data window is made, which reads the device's wavelength table.
            m_xmlProperty.TCPDevLoad();
            for (int i = 20; i < 20 + TCPDevNum; i++)
            {
                MDIMainFrm.Properties p = MDIMainFrm.m_properties[i];
                p.eAPPType = p.strModel.ToString().StartsWith("SPEA") ? MDIMainFrm.APPType.SP_SPEA : MDIMainFrm.APPType.SP_SPECTROMETER;
                p.strDeviceType = "TCP/IP";
                SetPixelCnt(i, PixelOf(p.eCCDType));
                LoadDevice(i);
            }

            // Monochromator with a single detector, listed in DETDev.config (slot 25). Its
            // "pixels" are the scan points from the start to the end wavelength.
            m_xmlProperty.DETDevLoad();
            for (int i = 25; i < 25 + DETECTORDevNum; i++)
            {
                MDIMainFrm.Properties p = MDIMainFrm.m_properties[i];
                p.eCCDType = MDIMainFrm.CCDType.SP_SINGLE_DET;
                p.strDeviceType = "DETECTOR";
                m_xmlProperty.LoadProperty(i);
                SetPixelCnt(i, (int)((p.DETEndWL - p.DETStartWL) / p.DETInterval) + 1);
                for (int k = 0; k < PixelCnt[i]; k++) m_CurrentData[i].WLTable[k] = p.DETStartWL + p.DETInterval * k;
                m_xmlProperty.LoadIrradCal(i);
                try
                {
                    p.CMConnection = m_KSPLibCM.spCMopenCom(p.DETMonoCOM) > 0;
                    if (p.CMConnection) GetCMDevParam(i);
                }
                catch (DllNotFoundException) { }
                try
                {
                    p.ADConnection = KSPLIB_AD.spPower(1) > 0;
                }
                catch (DllNotFoundException) { }
            }

            // The simulation device, slot 31, replays recorded data files.
            MDIMainFrm.Properties sim = MDIMainFrm.m_properties[31];
            sim.strModel.Append("Simulation");
            sim.strSerial.Append("Simulation");
            sim.strDeviceType = "Simulation";
            sim.eCCDType = MDIMainFrm.CCDType.SP_SIMULATION;
            LoadDevice(31);

            // Accessories: a fiber switch on a serial port, a filter wheel on USB.
            MDIMainFrm.m_FiberSwitchControl = new FiberSwitchControl();
            MDIMainFrm.m_FiberSwitchControl.fsOpen();
            try
            {
                MDIMainFrm.m_FilterWheel = new FilterWheel();
            }
            catch (DllNotFoundException) { }
            m_SPEAProperties.DistanceLoad();
        }

        /// <summary>
        /// Reads the monochromator's grating data into the slot's settings.
        /// </summary>
        public static void GetCMDevParam(int DevIndex)
        {
            MDIMainFrm.Properties p = MDIMainFrm.m_properties[DevIndex];
            // Query codes of the monochromator: 2 grooves/mm, 3 blaze, 4 grating, 5 speed, 13 gratings.
            m_KSPLibCM.spCMQuery(2, ref p.CurrentGroove, 1000);
            m_KSPLibCM.spCMQuery(3, ref p.CurrentBlaze, 1000);
            m_KSPLibCM.spCMQuery(4, ref p.CurrentGrtNum, 1000);
            m_KSPLibCM.spCMQuery(5, ref p.CurrentSpeed, 1000);
            m_KSPLibCM.spCMQuery(13, ref p.TotalGrtNum, 1000);
        }

        /// <summary>
        /// Loads the slot's config file, then takes its wavelength table from the device (CalMode
        /// 1) or fits it to the calibration points of the file (CalMode 2), and loads the
        /// irradiance calibration.
        /// </summary>
        public static void LoadDevice(int dev)
        {
            m_xmlProperty.LoadProperty(dev);
            if (CalMode[dev] == 1)
                Array.Copy(m_E2pCalData[dev].WLTable, m_CurrentData[dev].WLTable, PixelCnt[dev]);
            else if (CalMode[dev] == 2 && m_CalFile[dev].CalPointCnt[0] > 3)
            {
                m_KSPLibUSB.PolyFit(m_CalFile[dev].CalPixel, m_CalFile[dev].CalWL, (short)m_CalFile[dev].CalPointCnt[0], m_CurrentData[dev].Coeffs, 3);
                for (int i = 0; i < PixelCnt[dev]; i++) m_KSPLibUSB.PolyCalc(m_CurrentData[dev].Coeffs, 3, i + 1, out m_CurrentData[dev].WLTable[i]);
            }
            m_xmlProperty.LoadIrradCal(dev);
        }

        /// <summary>
        /// Gives the slot new tables for PixelCnt pixels; the wavelength table starts as the 1-based
        /// pixel numbers.
        /// </summary>
        public static void SetPixelCnt(int dev, int pixels)
        {
            PixelCnt[dev] = pixels;
            foreach (CALDATA[] data in new[] { m_CurrentData, m_E2pCalData, m_CalFile })
            {
                data[dev] = new CALDATA { WLTable = new double[pixels], IrradCal = new double[pixels], CalPointCnt = new int[1], CalWL = new double[100], CalPixel = new double[100], Coeffs = new double[4] };
                for (int i = 0; i < pixels; i++) data[dev].WLTable[i] = i + 1;
            }
        }

        /// <summary>
        /// Active pixels of each sensor type.
        /// </summary>
        public static int PixelOf(MDIMainFrm.CCDType type)
        {
            switch (type)
            {
                case MDIMainFrm.CCDType.SP_CCD_TOSHIBA: return 3648;
                case MDIMainFrm.CCDType.SP_CCD_S7031: return 1024;
                case MDIMainFrm.CCDType.SP_CCD_G9212: return 512;
                case MDIMainFrm.CCDType.SP_CCD_G9212_256:
                case MDIMainFrm.CCDType.SP_CCD_PBS: return 256;
                case MDIMainFrm.CCDType.SP_CCD_MPS: return 10;
                default: return 2048;
            }
        }
    }
}
