/*
 * Adapts the USBDevice interface for the SM440 class through its own KSPLIB_USB instance. Setup
 * chains DeviceSetup, then DeviceInit with mode 1, then SetIntTime_SM440, and stops at the first
 * status of zero or below. Both setup and SetIntTime use SetIntTime_SM440 with the channel's
 * integration time cast to double. The other classes cast it to int for SetIntTime. SetTEC and
 * SelectCF defer to the base class's separate library instance.
 */
namespace ValteVio.DeviceSetUSB
{
    public class SM440 : USBDevice
    {
        /// <summary>
        /// Private to this class. The base USBDevice builds another KSPLIB_USB of its own.
        /// </summary>
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();

        public override short LoadUSBDev(short sChannel)
        {
            short sRet = 0;

            // A status of zero or below is returned at once, and the later steps are skipped.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0)
                return sRet;

            if ((sRet = m_USBDeviceDLL.DeviceInit(1, sChannel)) <= 0)
                return sRet;

            // Casting to double keeps any fractional part of IntegrationTime, which an int cast
            // would drop. sChannel must be a valid index into MDIMainFrm.m_properties.
            if ((sRet = m_USBDeviceDLL.SetIntTime_SM440((double)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel)) <= 0)
                return sRet;
            return sRet;
        }

        public override short SetIntTime(short sChannel)
        {
            // Uses the same SM440-specific call as LoadUSBDev, so the value applied at setup and
            // on later changes goes through one path.
            return m_USBDeviceDLL.SetIntTime_SM440((double)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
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
            // SetIntMode hands the library's SetIntMode the IntegrationTime value uncast. It does
            // not go through SetIntTime_SM440.
            return m_USBDeviceDLL.SetIntMode(IntMode, MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
        }
        public override short SetExtEdgeMode(short EdgeMode, short sChannel)
        {
            return m_USBDeviceDLL.SetExtEdgeMode(EdgeMode, sChannel);
        }
        public override short SetTEC(int lTEC, short sChannel)
        {
            // Reaches the base class's library instance rather than m_USBDeviceDLL.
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
            // Passes a fixed first argument of 3648, where the base class passes 1024.
            return m_USBDeviceDLL.CalSCF(3648, DataArray, DarkArray, pArray);
        }      
        public override short Close(short sChannel)
        {
            return m_USBDeviceDLL.Close(sChannel);
        }
    }
}
