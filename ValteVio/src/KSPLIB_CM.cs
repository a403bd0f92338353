/*
 * Thin instance wrapper over functions exported by Libraries\CMA.dll through P/Invoke. Each public
 * sp-method passes its arguments unchanged to one native function and returns its Int32 result,
 * with no checking, state or retry. Because every import sets SetLastError, the native error code
 * can be read with Marshal.GetLastWin32Error straight after a call.
 */
using System;
using System.Runtime.InteropServices;

namespace ValteVio
{
    /// <summary>
    /// Holds no fields, so any instance works the same; openCOM is also callable directly because
    /// its import is public.
    /// </summary>
    public class KSPLIB_CM
    {
        ///USB COM PORT CONTROL
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        public static extern Int32 openCOM(int strCOMPort);
        /// <summary>
        /// Relative path; the library is loaded from the process's search path when an import is
        /// first called.
        /// </summary>
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 closeCOM(int nPort);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMEcho(int timeout);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMQuery(int iQueryB, ref int iData, int timeout);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMGoto(int iGotoWL, int timeout);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMScan(int iStartWL, int iEndWL, int timeout);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMReset();
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMGrtSel(int nGrtSel, int timeout);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMUnit(int iUnitType, int timeout);
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        private static extern Int32 CMSpeed(int iSpeed, int timeout);

        /// <summary>
        /// Both byte arrays are marshaled to the native function by reference-free default array
        /// marshaling; their required sizes are set by the library.
        /// </summary>
        [DllImport(@"Libraries\CMA.dll", SetLastError = true)]
        static extern void testString(byte[] strTemp, byte[] test);
        /// <summary>
        /// Forwards the two buffers to testString and returns nothing.
        /// </summary>
        public void sptestString(byte[] strTemp, byte[] test)
        {
            testString(strTemp, test);
        }


        public int spCMopenCom(int iCOMPort)
        {
            return openCOM(iCOMPort);
        }

        public int spCMcloseCom(int nPort)
        {
            return closeCOM(nPort);
        }

        public int spCMEcho(int timeout)
        {
            return CMEcho(timeout);
        }
        /// <summary>
        /// iData is passed by ref, so the value written by the native call is visible to the caller
        /// after return.
        /// </summary>
        public int spCMQuery (int iQueryB, ref int iData,int timeout)
        {
            return CMQuery(iQueryB,  ref iData, timeout);
        }

        /// <summary>
        /// Like most calls here, forwards a timeout value; its unit is defined by the native
        /// library.
        /// </summary>
        public int spCMGoto(int iGotoWL, int timeout)
        {
            return CMGoto(iGotoWL, timeout);

        }

        public int spCMScan(int iStartWL, int iEndWL, int timeout)
        {
            return CMScan(iStartWL, iEndWL, timeout);
        }

        /// <summary>
        /// Takes no arguments and no timeout, unlike most other calls.
        /// </summary>
        public int spCMReset()
        {
            return CMReset();
        }

        public int spCMGrtSel(int nGrtSel, int timeout)
        {
            return CMGrtSel(nGrtSel, timeout);
        }

        public int spCMUnit(int iUnitType, int timeout)
        {
            return CMUnit(iUnitType, timeout);
        }

        public int spCMSpeed(int iSpeed, int timeout)
        {
            return CMSpeed(iSpeed, timeout);
        }
    }
}
