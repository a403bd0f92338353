/*
 * Adapts the USBDevice interface for the SM245 class by forwarding each call to its own KSPLIB_USB
 * instance with the channel passed through. LoadUSBDev runs DeviceSetup and then DeviceInit with
 * mode 0, and returns at once if either reports a status of zero or below. After that it sets
 * trigger type 1 and the integration time taken from MDIMainFrm.m_properties for that channel.
 * SetTEC and SelectCF go through the base class and its separate library instance.
 */
namespace ValteVio.DeviceSetUSB
{
    public class SM245 : USBDevice
    {
        /// <summary>
        /// Private to this class. The base USBDevice constructs its own KSPLIB_USB as well, so each
        /// object holds two.
        /// </summary>
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();               

        public override short LoadUSBDev(short sChannel)
        {
            short sRet = 0;

            // A status of zero or below ends setup immediately and is handed back to the caller.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0)
                return sRet;

            if ((sRet = m_USBDeviceDLL.DeviceInit(0, sChannel)) <= 0)
                return sRet;

            // Unlike the two steps above, these two are not checked. SetTrg(1) always runs before
            // SetIntTime, and sRet ends up holding only SetIntTime's status, which is what the
            // method returns.
            sRet = m_USBDeviceDLL.SetTrg(1, sChannel);
            // sChannel must index a valid entry in MDIMainFrm.m_properties. The integration time
            // is cast to int here.
            sRet = m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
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
        /// Reaches the base class's library instance, not m_USBDeviceDLL.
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
            // The fixed first argument is 2048, where the base class uses 1024.
            return m_USBDeviceDLL.CalSCF(2048, DataArray, DarkArray, pArray);
        }
        public override short Close(short sChannel)
        {
            return m_USBDeviceDLL.Close(sChannel);
        }
    }
}
