/*
 * Adapts the USBDevice interface for the SM642HS class through its own KSPLIB_USB instance.
 * LoadUSBDev chains DeviceSetup, then DeviceInit with mode 4, then SetIntTime, stopping at the
 * first status of zero or below. Once all three succeed, it applies SetSkip(0). This class also
 * overrides SetSkip, SetSafeMemory and CheckSpeedMode so they reach its own instance. SetTEC and
 * SelectCF still go through the base class's separate instance.
 */
namespace ValteVio.DeviceSetUSB
{
    public class SM642HS : USBDevice
    {
        /// <summary>
        /// Private to this class. The base USBDevice has its own KSPLIB_USB that subclasses cannot
        /// see.
        /// </summary>
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();

        public override short LoadUSBDev(short sChannel)
        {
            short sRet = 0;

            // A status of zero or below is returned immediately, and later steps do not run.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0)
                return sRet;

            if ((sRet = m_USBDeviceDLL.DeviceInit(4, sChannel)) <= 0)
                return sRet;

            // sChannel must index a valid MDIMainFrm.m_properties entry. The integration time is
            // cast to int.
            if ((sRet = m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel)) <= 0)
                return sRet;
            // Runs only after the three checked steps succeed. Its status is discarded, so the
            // method returns SetIntTime's positive status even if SetSkip fails.
            m_USBDeviceDLL.SetSkip(0, sChannel);           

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
        /// <summary>
        /// Overriding keeps the skip count on this class's instance, the same one LoadUSBDev
        /// configured. The base version would reach the base's separate instance.
        /// </summary>
        public override short SetSkip(int nSkipCount, short nChannel)
        {
            return m_USBDeviceDLL.SetSkip(nSkipCount, nChannel);
        }
        public override short SetSafeMemory(int bSafeMemory, short sChannel)
        {
            // Forwarded to this class's own instance for the same reason as SetSkip.
            return m_USBDeviceDLL.SetSafeMemory(bSafeMemory, sChannel);
        }
        public override short CheckSpeedMode(int[] nCheckSpeed, short sChannel)
        {
            // The caller's array is passed to the library unchanged.
            return m_USBDeviceDLL.CheckSpeedMode(nCheckSpeed, sChannel);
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
            // Unlike SetSkip, this goes to the base class's library instance.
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
            // Passes a fixed first argument of 2048, where the base class passes 1024.
            return m_USBDeviceDLL.CalSCF(2048, DataArray, DarkArray, pArray);
        }
        public override short Close(short sChannel)
        {
            return m_USBDeviceDLL.Close(sChannel);
        }
    }
}
