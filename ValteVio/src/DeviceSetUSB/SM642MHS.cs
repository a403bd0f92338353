/*
 * Adapts the USBDevice interface for the SM642MHS class through its own KSPLIB_USB instance. Setup
 * is the same chain as SM642HS: DeviceSetup, DeviceInit with mode 4, SetIntTime, and then an
 * unchecked SetSkip(0). GetUSBDeviceData reads a larger raw buffer and averages it down to 512
 * values. GetUSBDeviceAdvData passes the caller's array straight through without that reduction.
 * SetTEC and SelectCF use the base class's separate instance.
 */
namespace ValteVio.DeviceSetUSB
{
    public class SM642MHS : USBDevice
    {
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();

        public override short LoadUSBDev(short sChannel)
        {
            short sRet = 0;
           
            // A status of zero or below is returned at once, and the later steps are skipped.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0)
                return sRet;

            if ((sRet = m_USBDeviceDLL.DeviceInit(4, sChannel)) <= 0)
                return sRet;

            if((sRet=m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel)) <= 0)return sRet;

            // Runs only after setup succeeds. Its status is ignored, so sRet still holds
            // SetIntTime's result.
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
            // The buffer holds 512*4+32 = 2080 raw values. The loop reads indices 10 through 2057,
            // so indices 0–9 and 2058–2079 are never used.
            int[] pixData = new int[512 * 4 + 32];
            // The first 10 raw values are skipped before grouping begins.
            int startpixel=10;
            short nReturn = m_USBDeviceDLL.ReadDataEx(pixData, sChannel);
            // Only a status of exactly 1 fills lpArray. Any other status, including other positive
            // values, leaves the caller's array untouched and is returned as is.
            if (nReturn == 1)
            {
                 
                for (int i = 0; i < 512; i++)
                {
                   // Each output is the integer mean of four consecutive raw values, truncated by
                   // int division. For i = 0 it averages pixData[10..13]: 100, 101, 102 and 104
                   // sum to 407, giving 101. lpArray must hold at least 512 elements.
                   lpArray[i] = (pixData[i * 4 + startpixel] + pixData[i * 4 + startpixel + 1] + pixData[i * 4 + startpixel + 2] + pixData[i * 4 + startpixel + 3]) / 4;
                }
            }
            return nReturn;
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
        public override short SetSkip(int nSkipCount, short nChannel)
        {
            // Overriding keeps skip settings on this class's instance, the one LoadUSBDev
            // configured.
            return m_USBDeviceDLL.SetSkip(nSkipCount, nChannel);
        }
        public override short SetSafeMemory(int bSafeMemory, short sChannel)
        {
            return m_USBDeviceDLL.SetSafeMemory(bSafeMemory, sChannel);
        }
        public override short CheckSpeedMode(int[] nCheckSpeed, short sChannel)
        {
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
            // Goes to the base class's library instance rather than m_USBDeviceDLL.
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
            // Passes 2048, where the base class passes 1024.
            return m_USBDeviceDLL.CalSCF(2048, DataArray, DarkArray, pArray);
        }
        public override short Close(short sChannel)
        {
            return m_USBDeviceDLL.Close(sChannel);
        }
    }
}
