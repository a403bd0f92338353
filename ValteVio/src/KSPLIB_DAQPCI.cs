/*
 * Binds the native SPDBDAQ.dll and exposes its card test, device info, setup, time setting,
 * cooler, read and close calls as pass-through instance methods that return the raw native status.
 * Most calls take the device name as a StringBuilder. Under the default ANSI marshaling it is
 * copied down as a character buffer and copied back afterwards. The class holds no state of its
 * own.
 */
using System.Text;
using System.Runtime.InteropServices;
using System;

namespace ValteVio
{
    public class KSPLIB_DAQPCI
    {
        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spTestCard();

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spGetDevInfo(StringBuilder ndeviceList, StringBuilder nBoardType, int nIndex);

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spSetupGivenChannel(Int16 sChannel);

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spSetIntEx(StringBuilder nDeviceName, int sCCDType, int IntTime);

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spSetInt(StringBuilder nDeviceName, int IntTime);

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spTriggerReadEx(StringBuilder nDeviceName, int[] lpArray);

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spCloseEx(StringBuilder nDeviceName);

        [DllImport("Libraries\\SPDBDAQ.dll", SetLastError = true)]
        private static extern int spSetTEC(StringBuilder nDeviceName, int TEC);

        public int TestDevice()
        {
            return spTestCard();
        }

        public int DeviceInfo(StringBuilder ndeviceList, StringBuilder nBoardType, int nIndex)
        {
            // ndeviceList and nBoardType are marshaled as writable buffers limited to their
            // Capacity. The caller must preallocate enough room for any text the library writes
            // into them.
            return spGetDevInfo(ndeviceList, nBoardType, nIndex);
        }

        public int DeviceSetup(StringBuilder nDeviceName, int sCCDType, int IntTime)
        {
            return spSetIntEx(nDeviceName, sCCDType, IntTime);
        }

        public int SetIntTime(StringBuilder nDeviceName, int IntTime)
        {
            return spSetInt(nDeviceName, IntTime);
        }

        public int SetTEC(StringBuilder nDeviceName, int TEC)
        {
            return spSetTEC(nDeviceName, TEC);
        }

        public int ReadDataEx(StringBuilder nDeviceName, int[] lpArray)
        {
            // lpArray is pinned and passed as a pointer, and the library writes into it directly.
            // Its length must cover all the data the device returns, because the wrapper does no
            // length check.
            return spTriggerReadEx(nDeviceName, lpArray);
        }

        public int DeviceClose(StringBuilder nDeviceName)
        {
            // The name buffer is passed the same way as in the other calls.
            return spCloseEx(nDeviceName);
        }
    }
}
