/*
 * Defines the virtual device interface that the SM classes derive from, with every method
 * forwarding to a private KSPLIB_USB instance. Each subclass keeps its own instance. This class's
 * instance is reached only when a call lands in these base implementations, for example through
 * base.SetTEC or a method the subclass does not override. The default LoadUSBDev chains
 * DeviceSetup, DeviceInit with mode 0 and SetIntTime, returning the first status of zero or below.
 * Integration time is read from the shared MDIMainFrm.m_properties entry for the channel.
 */
namespace ValteVio.DeviceSetUSB
{
    public class USBDevice
    {
        /// <summary>
        /// Private, so subclasses cannot use it and construct their own instead. A subclass object
        /// therefore carries both instances, and settings made on one are applied through a
        /// different object than the other.
        /// </summary>
        private KSPLIB_USB m_USBDeviceDLL = new KSPLIB_USB();               

        public virtual short LoadUSBDev(short sChannel)
        {
            short sRet = 0;

            // Each step must return a positive status before the next runs. For example,
            // DeviceSetup returning -1 skips initialisation and returns -1.
            if ((sRet = m_USBDeviceDLL.DeviceSetup(sChannel)) <= 0)
                return sRet;

            if ((sRet = m_USBDeviceDLL.DeviceInit(0, sChannel)) <= 0)
                return sRet;

            // sChannel must be a valid index into MDIMainFrm.m_properties. The integration time is
            // cast to int.
            if ((sRet = m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel)) <= 0)
                return sRet;
            return sRet;
        }

        public virtual short SetIntTime(short sChannel)
        {
            return m_USBDeviceDLL.SetIntTime((int)MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
        }
        public virtual short SetTrg(short sTrgType, short sChannel)
        {
            return m_USBDeviceDLL.SetTrg(sTrgType, sChannel);
        }
        public virtual short GetWavelengthTable(double[] wlArray, int PixelCnt, int[] PointCnt, double[] Pixel, double[] Wavelength, short sChannel)
        {
            return m_USBDeviceDLL.ReadWaveLengthTable(wlArray, PixelCnt, PointCnt, Pixel, Wavelength, sChannel);
        }
        public virtual short ReadDarkData(int[] lpDarkArray, int Avg, short sChannel)
        {
            return m_USBDeviceDLL.ReadDark(lpDarkArray, Avg, sChannel);
        }
        public virtual short SetAutoDark(short sAutoDark, short sChannel)
        {
            return m_USBDeviceDLL.AutoDark(sAutoDark, sChannel);
        }
        public virtual short GetUSBDeviceData(int[] lpArray, short sChannel)
        {
            return m_USBDeviceDLL.ReadDataEx(lpArray, sChannel);
        }
        public virtual short GetUSBDeviceAdvData(int[] lpArray, short sTimeAve, short usFFTMax, short sChannel)
        {
            return m_USBDeviceDLL.ReadDataAdvEx(lpArray, sTimeAve, usFFTMax, sChannel);
        }
        public virtual short SetTEC(int lTEC, short sChannel)
        {
            // The SetTEC and SelectCF overrides in the SM classes call these base implementations,
            // so they act on this instance.
            return m_USBDeviceDLL.SetTEC(lTEC, sChannel);
        }
        public virtual short SelectCF(int lCF, short sChannel)
        {
            return m_USBDeviceDLL.SelectCF(lCF, sChannel);
        }
        public virtual short PolyFit(double[] x, double[] y, short numPts, double[] coefs, short order)
        {
            return m_USBDeviceDLL.PolyFit(x, y, numPts, coefs, order);
        }
        public virtual void PolyCalc(double[] coefs, short order, double x, out double y)
        {
            m_USBDeviceDLL.PolyCalc(coefs, order, x, out y);
        }
        public virtual short SetSkip(int nSkipCount, short nChannel)
        {
            // Subclasses that do not override SetSkip, SetSafeMemory or CheckSpeedMode reach these
            // versions and this class's instance.
            return m_USBDeviceDLL.SetSkip(nSkipCount, nChannel);
        }
        public virtual short SetSafeMemory(int bSafeMemory, short sChannel)
        {
            return m_USBDeviceDLL.SetSafeMemory(bSafeMemory, sChannel);
        }
        public virtual short CheckSpeedMode(int[] nCheckSpeed, short sChannel)
        {
            return m_USBDeviceDLL.CheckSpeedMode(nCheckSpeed, sChannel);
        }
        public virtual short SetIntMode(short IntMode, short sChannel)
        {         
            // Unlike SetIntTime, passes IntegrationTime without an int cast.
            return m_USBDeviceDLL.SetIntMode(IntMode, MDIMainFrm.m_properties[(int)sChannel].IntegrationTime, sChannel);
        }
        public virtual short SetExtEdgeMode(short EdgeMode, short sChannel)
        {
            return m_USBDeviceDLL.SetExtEdgeMode(EdgeMode, sChannel);
        }
        public virtual short NLCorrectionData(int[] lpDarkCorrectionArray, int[] lpNLCorrectionArray, short sChannel)
        {

            // No SM class overrides this, so every one of them uses this instance for
            // NLCorrectionData.
            return m_USBDeviceDLL.NLCorrectionData(lpDarkCorrectionArray, lpNLCorrectionArray, sChannel);
        }
        public virtual short SetSCF()
        {
            return m_USBDeviceDLL.SetSCF();
        }
        public virtual short CalSCF(double[] DataArray, double[] DarkArray, double[] pArray)
        {            
            // 1024 is the default fixed first argument. Subclasses override CalSCF to pass their
            // own value.
            return m_USBDeviceDLL.CalSCF(1024, DataArray, DarkArray, pArray);
        }       
        public virtual short Close(short sChannel)
        {
            return m_USBDeviceDLL.Close(sChannel);
        }
    
    }
}
