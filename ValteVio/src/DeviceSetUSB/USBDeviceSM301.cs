/*
 * Wraps a KSPLIB_301V5USB instance behind virtual methods. It is a standalone class, not derived
 * from USBDevice, so it does not share that interface. Calls take no channel argument and return
 * int status values. LoadUSBDev and Close return 1 without calling the library. The other methods
 * forward their arguments unchanged.
 */
namespace ValteVio.DeviceSetUSB
{
    public class USBDeviceSM301
    {
        private KSPLIB_301V5USB m_USBDeviceSM301DLL = new KSPLIB_301V5USB();     

        public virtual short LoadUSBDev(short sChannel)
        {
            // Reports 1 without touching the library, so no device setup happens here.
            return 1;
        }

        public virtual int TestDevice(int[] lIntTime, int[] lPxlNum, int[] lWellIdx, int lArrayMode)
        {
            // The three arrays and lArrayMode are passed straight to the library.
            return m_USBDeviceSM301DLL.TestDevice(lIntTime, lPxlNum, lWellIdx, lArrayMode);
        }

        public virtual int SetIniVarEx()
        {
            return m_USBDeviceSM301DLL.SetIniVarEx();            
        }

        public virtual int BalanceEx(int lWellIndex)
        {
            return m_USBDeviceSM301DLL.BalanceEx(lWellIndex);            
        }

        public virtual int SetIntTime(int lIntegTime)
        {
            return m_USBDeviceSM301DLL.SetIntTime(lIntegTime);            
        }

        public virtual int ReadStatus(int[] lStatusTE, double[] dTeVal)
        {
            return m_USBDeviceSM301DLL.ReadStatus(lStatusTE, dTeVal);            
        }

        public virtual int ReadDataEx(int lBit, int lNumAve, int[] lpPixArray)
        {
            return m_USBDeviceSM301DLL.ReadDataEx(lBit, lNumAve, lpPixArray);            
        }
        /// <summary>
        /// Takes an on/off value and a temperature as two ints, unlike USBDevice's single TEC value
        /// per channel.
        /// </summary>
        public virtual int SetTEC(int lTECoolerOn, int lTECtemp)
        {
            return m_USBDeviceSM301DLL.SetTEC(lTECoolerOn, lTECtemp);            
        }
        public virtual int PolyFit(double[] x, double[] y, short numPts, double[] coefs, short order)
        {
            return m_USBDeviceSM301DLL.PolyFit(x, y, numPts, coefs, order);            
        }
        /// <summary>
        /// y is passed as an array here, where USBDevice.PolyCalc uses an out double.
        /// </summary>
        public virtual void  PolyCalc(double[] coefs, short order, double x, double[] y)
        {
            m_USBDeviceSM301DLL.PolyCalc(coefs, order, x, y);
        }

        public virtual int StoreAllEx()
        {
            return m_USBDeviceSM301DLL.StoreAllEx();
        }

        public virtual short Close()
        {
            // Returns 1 without calling the library. Nothing is released on this path.
            return 1;
        }
        
    }
}
