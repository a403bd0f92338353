/*
 * Wraps the native SPdbUSBIRCS.dll so that callers reach its device and polynomial routines
 * through instance methods. Each method forwards its arguments unchanged and hands back the
 * library's return value without checking it. The class keeps no state, so any order between board
 * test, balance, time setting and reads is left to the library and the caller.
 */
using System.Runtime.InteropServices;
using System;

namespace ValteVio
{
    public class KSPLIB_301USB
    {
        // SMBoards dll
        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spTestBoard(int[] lIntTime, int[] lPxlNum, int[] lWellIdx, int lArrayMode);

        /// <summary>
        /// DllImport binds each export the first time it is called, so a missing or misplaced
        /// "Libraries\\SPdbUSBIRCS.dll" shows up then rather than at construction. SetLastError =
        /// true lets the caller read the native error code with Marshal.GetLastWin32Error straight
        /// after a failed call.
        /// </summary>
        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spBalanceEx(int lTECollerOn, int lWellIndex);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spReadDataEx(int lBit, int lNumAve, int[] lpPixArray);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spSetIntTimeEx(int lIntegTime);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spReadTemp(int[] lTemp);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spSetTECoolerEx(int sTECoolerOn);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spPolyFit(double[] x, double[] y, short numPts, double[] coefs, short order);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern void spPolyCalc(double[] coefs, short order, double x, double[] y);

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern int spStoreAllEx();

        [DllImport("Libraries\\SPdbUSBIRCS.dll", SetLastError = true)]
        private static extern short spCloseEx();

        public int TestDevice(int[] lIntTime, int[] lPxlNum, int[] lWellIdx, int lArrayMode)
        {
            // The int arrays are passed as pointers to their pinned contents. The caller must size
            // them for whatever the library reads or writes, and any values the library writes
            // show up in the same arrays.
            return spTestBoard(lIntTime, lPxlNum, lWellIdx, lArrayMode);
        }

        public int BalanceEx(int lTECollerOn, int lWellIndex)
        {
            return spBalanceEx(lTECollerOn, lWellIndex);
        }

        public int SetIntTime(int lIntegTime)
        {
            return spSetIntTimeEx(lIntegTime);
        }

        public int ReadTemp(int[] lTemp)
        {
            return spReadTemp(lTemp);
        }

        public int ReadDataEx(int lBit, int lNumAve, int[] lpPixArray)
        {
            return spReadDataEx(lBit, lNumAve, lpPixArray);
        }

        public int SetTEC(int sTECoolerOn)
        {
            return spSetTECoolerEx(sTECoolerOn);
        }

        public int PolyFit(double[] x, double[] y, Int16 numPts, double[] coefs, Int16 order)
        {
            // numPts and order go down as 16-bit values. x and y must hold at least numPts
            // entries, and coefs must already be allocated, because the library writes into it in
            // place.
            return spPolyFit(x, y, numPts, coefs, order);
        }

        public void PolyCalc(double[] coefs, short order, double x, double[] y)
        {
            // The result is written into the caller's y array rather than returned, so y needs
            // room before the call.
            spPolyCalc(coefs, order, x, y);
        }

        public int StoreAllEx()
        {
            return spStoreAllEx();
        }

        public Int16 Close()
        {
            return 1;
        }
    }
}
