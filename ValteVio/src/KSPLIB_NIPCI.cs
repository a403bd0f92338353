/*
 * Follows the same stateless pattern against SPDBNI.dll: each public method forwards straight to a
 * native export and returns its int status unchanged. Unlike the DAQ binding, it declares no close
 * or cooler call. The caller must therefore supply correctly sized name buffers and data arrays
 * itself.
 */
using System.Text;
using System.Runtime.InteropServices;
using System;

namespace ValteVio
{
    public class KSPLIB_NIPCI
    {
        // National instruments
        [DllImport("Libraries\\SPDBNI.dll", SetLastError = true)]
        private static extern int spTestCard();

        [DllImport("Libraries\\SPDBNI.dll", SetLastError = true)]
        private static extern int spGetDevInfo(StringBuilder ndeviceList, StringBuilder nBoardType, int nIndex);

        [DllImport("Libraries\\SPDBNI.dll", SetLastError = true)]
        private static extern int spSetupGivenChannel(Int16 sChannel);

        [DllImport("Libraries\\SPDBNI.dll", SetLastError = true)]
        private static extern int spSetIntEx(StringBuilder nDeviceName, int sCCDType, int IntTime);

        [DllImport("Libraries\\SPDBNI.dll", SetLastError = true)]
        private static extern int spSetInt(StringBuilder nDeviceName, int IntTime);

        [DllImport("Libraries\\SPDBNI.dll", SetLastError = true)]
        private static extern int spTriggerReadEx(StringBuilder nDeviceName, int[] lpArray);

        public int TestDevice()
        {
            return spTestCard();
        }

        public int DeviceInfo(StringBuilder ndeviceList, StringBuilder nBoardType, int nIndex)
        {
            // StringBuilder arguments travel as ANSI buffers sized by their Capacity, and any text
            // the library writes comes back into them.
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

        public int ReadDataEx(StringBuilder nDeviceName, int[] lpArray)
        {
            // The caller owns lpArray and must size it before the call. The native read writes
            // into it in place, and nothing here checks its length.
            return spTriggerReadEx(nDeviceName, lpArray);
        }
    }
}
