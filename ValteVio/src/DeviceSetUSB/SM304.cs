/*
 * Adapts the USBDevice interface for the SM304 class through its own KSPLIB_USB instance.
 * LoadUSBDev chains five steps: DeviceSetup, DeviceInit with mode 3, SetIntTime, SetTEC(1) and
 * SelectCF(1). The first status of zero or below is returned. Close calls SetTEC(0) on the channel
 * before closing it. Integration time comes from the shared MDIMainFrm.m_properties entry for the
 * channel. CalSCF uses a fixed first argument of 512.
 */
namespace ValteVio.DeviceSetUSB
{
    public class SM304 : USBDevice
    {
        /// <summary>
        /// Each object also carries the base class's own private KSPLIB_USB, which is the one the
        /// SetTEC and SelectCF overrides reach.
        /// </summary>
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();

        public override short LoadUSBDev(short sChannel)
        {
            short sRet = 0;
            // Each step must return a positive status for the next to run. For example, a
            // DeviceInit result of 0 skips the rest of the steps and returns 0.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0) return sRet;
            if ((sRet = m_USBDeviceDLL.DeviceInit(3, sChannel)) <= 0) return sRet;
            if ((sRet = m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel)) <= 0) return sRet;
            // These two calls go straight to m_USBDeviceDLL, not through the SetTEC and SelectCF
            // overrides below. Those overrides route to the base class's separate instance.
            if ((sRet = m_USBDeviceDLL.SetTEC(1, sChannel)) <= 0) return sRet;
            if ((sRet = m_USBDeviceDLL.SelectCF(1, sChannel)) <= 0) return sRet;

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
        public override short SetTEC(int lTEC, short sChannel)
        {
            // Uses the base's library instance, not the one that LoadUSBDev set up.
            return base.SetTEC(lTEC, sChannel);
        }
        public override short SelectCF(int lCF, short sChannel)
        {
            return base.SelectCF(lCF, sChannel);
        }
        public override short SetSCF()
        {
            return m_USBDeviceDLL.SetSCF();
        }
        public override short CalSCF(double[] DataArray, double[] DarkArray, double[] pArray)
        {
            // Passes 512 where the base class passes 1024.
            return m_USBDeviceDLL.CalSCF(512, DataArray, DarkArray, pArray);
        }
        public override short Close(short sChannel)
        {
            // SetTEC(0) runs on this class's own instance before Close. Its status is ignored, so
            // the method reports only the library's Close result.
            m_USBDeviceDLL.SetTEC(0, sChannel);
            return m_USBDeviceDLL.Close(sChannel);
        }
    }
}
