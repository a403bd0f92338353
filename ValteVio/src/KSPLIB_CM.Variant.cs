/*
 * Wraps the native CMA.dll, loaded from a Libraries folder, in instance methods that pass their
 * arguments straight through and return the library's integer results unchanged. The class has no
 * fields, so every instance drives the same loaded library, and the sp wrappers are the only way
 * other code reaches the private imports.
 */
using System;
using System.Runtime.InteropServices;

namespace ValteVio
{
    public class KSPLIB_CM
    {
        /// <summary>
        /// SetLastError lets a caller read the native error code with Marshal.GetLastWin32Error
        /// right after any of these calls; openCOM is also public, so it can be called without an
        /// instance.
        /// </summary>
        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        public static extern int openCOM(int strCOMPort);

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int closeCOM(int nPort);

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMEcho(Int32 timeout);

        /// <summary>
        /// iData is passed by reference, so the value the library writes lands in the caller's
        /// variable, apart from the return value.
        /// </summary>
        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMQuery(Int32 iQueryB, ref Int32 iData, Int32 timeout);

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMGoto(Int32 iGotoWL, Int32 timeout);

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMScan(Int32 iStartWL, Int32 iEndWL, Int32 timeout);

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMReset();

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMGrtSel(Int32 nGrtSel, Int32 timeout);           // Grating Index 변경에 사용되는 함수(GUI Only사용 권장하지 않음). NewTCPip_전용함수

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMUnit(Int32 iUnitType, Int32 timeout);           // Unit 변경(전용함수)

        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern int CMSpeed(Int32 iSpeed, Int32 timeout);             // Max Speed 변경

        /// <summary>
        /// Both byte arrays are passed as native buffers with no length alongside, so their size is
        /// whatever the caller allocated.
        /// </summary>
        [DllImport("Libraries\\CMA.dll", SetLastError = true)]
        private static extern void testString(byte[] strTemp, byte[] test);

        public void sptestString(byte[] strTemp, byte[] test) { testString(strTemp, test); }
        public int spCMopenCom(int iCOMPort) { return openCOM(iCOMPort); }
        public int spCMcloseCom(int nPort) { return closeCOM(nPort); }
        public int spCMEcho(Int32 timeout) { return CMEcho(timeout); }
        /// <summary>
        /// The ref is forwarded, so the caller's own variable receives the queried value.
        /// </summary>
        public int spCMQuery(Int32 iQueryB, ref Int32 iData, Int32 timeout) { return CMQuery(iQueryB, ref iData, timeout); }
        public int spCMGoto(Int32 iGotoWL, Int32 timeout) { return CMGoto(iGotoWL, timeout); }
        public int spCMScan(Int32 iStartWL, Int32 iEndWL, Int32 timeout) { return CMScan(iStartWL, iEndWL, timeout); }
        public int spCMReset() { return CMReset(); }
        public int spCMGrtSel(Int32 nGrtSel, Int32 timeout) { return CMGrtSel(nGrtSel, timeout); }
        public int spCMUnit(Int32 iUnitType, Int32 timeout) { return CMUnit(iUnitType, timeout); }
        public int spCMSpeed(Int32 iSpeed, Int32 timeout) { return CMSpeed(iSpeed, timeout); }
    }
}
