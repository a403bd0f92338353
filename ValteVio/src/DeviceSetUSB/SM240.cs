/*
 * Adapts the USBDevice interface for the SM240 class by forwarding each call to its own KSPLIB_USB
 * instance and passing the channel number through. LoadUSBDev runs the setup sequence:
 * DeviceSetup, then DeviceInit with mode 0, then SetIntTime. The sequence stops at the first
 * status of zero or below. Integration time is read from the shared per-channel entry in
 * MDIMainFrm.m_properties. SetTEC and SelectCF defer to the base class, which uses its own
 * separate library instance.
 */
namespace ValteVio.DeviceSetUSB
{
    public class SM240 : USBDevice
    {
        /// <summary>
        /// Private to this class. The base USBDevice keeps its own KSPLIB_USB, so every SM240
        /// object holds two library instances.
        /// </summary>
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();               

        public override short LoadUSBDev(short sChannel)
        {
            short sRet = 0;

            // A status of zero or below means failure and is returned at once, so the later steps
            // are skipped. For example, if DeviceSetup returns 0, the device is never initialised
            // and LoadUSBDev returns 0.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0)
                return sRet;

            if ((sRet = m_USBDeviceDLL.DeviceInit(0, sChannel)) <= 0)
                return sRet;

            // sChannel must be a valid index into MDIMainFrm.m_properties. The integration time is
            // cast to int before it reaches the library.
            if ((sRet = m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel)) <= 0)
                return sRet;
            return sRet;
        }

        public override short SetIntTime(short sChannel)
        {
            return m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
        }
        public override short SetTrg(short sTrgType, short sChannel)
        {
            return m_USBDeviceDLL.SetTrg(sTrgType, sChannel);
        }
        public override short GetWavelengthTable(double[] wlArray, int PixelCnt, int[] PointCnt, double[] Pixel, double[] Wavelength, short sChannel)
        {
            return m_USBDeviceDLL.ReadWaveLengthTable(wlArray, PixelCnt, PointCnt, Pixel, Wavelength, sChannel);
        }
        public override short ReadDarkData(int[] lpDarkArray, int Avg, short sChannel)
        {
            return m_USBDeviceDLL.ReadDark(lpDarkArray, Avg, sChannel);
        }
        public override short SetAutoDark(short sAutoDark, short sChannel)
        {
            return m_USBDeviceDLL.AutoDark(sAutoDark, sChannel);
        }
        public override short GetUSBDeviceData(int[] lpArray, short sChannel)
        {
            return m_USBDeviceDLL.ReadDataEx(lpArray, sChannel);
        }
        public override short GetUSBDeviceAdvData(int[] lpArray, short sTimeAve, short usFFTMax, short sChannel)
        {
            return m_USBDeviceDLL.ReadDataAdvEx(lpArray, sTimeAve, usFFTMax, sChannel);
        }
        public override short PolyFit(double[] x, double[] y, short numPts, double[] coefs, short order)
        {
            return m_USBDeviceDLL.PolyFit(x, y, numPts, coefs, order);
        }
        public override void PolyCalc(double[] coefs, short order, double x, out double y)
        {
            m_USBDeviceDLL.PolyCalc(coefs, order, x, out y);
        }
        public override short SetIntMode(short IntMode, short sChannel)
        {
            return m_USBDeviceDLL.SetIntMode(IntMode, MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
        }
        public override short SetExtEdgeMode(short EdgeMode, short sChannel)
        {
            return m_USBDeviceDLL.SetExtEdgeMode(EdgeMode, sChannel);
        }
        /// <summary>
        /// Routes through the base class, so this call reaches the base's library instance rather
        /// than m_USBDeviceDLL.
        /// </summary>
        public override short SetTEC(int lTEC, short sChannel)
        {
            return base.SetTEC(lTEC,sChannel);
        }
        public override short SelectCF(int lCF, short sChannel)
        {
            return base.SelectCF(lCF,sChannel);
        }
        public override short SetSCF()
        {
            return m_USBDeviceDLL.SetSCF();
        }
        public override short CalSCF(double[] DataArray, double[] DarkArray, double[] pArray)
        {
            // Passes a fixed first argument of 2048. The base class passes 1024 instead.
            return m_USBDeviceDLL.CalSCF(2048, DataArray, DarkArray, pArray);
        }
        public override short Close(short sChannel)
        {
            return m_USBDeviceDLL.Close(sChannel);
        }
    }
}
