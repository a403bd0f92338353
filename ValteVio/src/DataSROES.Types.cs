/*
 * Declares the nested delegate, struct and enum types of the DataSROES form, plus a wrapper class
 * whose methods each forward their arguments unchanged to one export of a native library and
 * return its result. The wrapper keeps no state and adds no checks, so result codes and filled
 * arrays come straight from the native side.
 */
namespace ValteVio
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class DataSROES : XtraForm
    {
        public delegate void AddDataDelegate();

        /// <summary>
        /// Plain value pair of an integer index and a double coefficient; as a struct it is copied
        /// on assignment, so changing a copy leaves the original untouched.
        /// </summary>
        public struct CursorIntpData
        {
            public int IntpXindex;
            public double CoeffY;
        }

        public delegate void DelegateDSTableAndMap(int SeqCount, MDIMainFrm.DistanceItemList DistItem, MDIMainFrm.DistanceItemList PseudoAItem);

        public delegate void DelegatePlotDistance3DGraph(MDIMainFrm.DistanceItemList distanceItem);

        public delegate void DelegateStageMoveComplete(SPEAProperties.StageAbsVal sTageAbsVal);

        public delegate void DelegateStageMoveCompleteDraw(SPEAProperties.StageAbsVal sTageAbsVal);

        /// <summary>
        /// Members take the default values 0 to 5 in declared order, so Run is 0 and Simulation is
        /// 5.
        /// </summary>
        private enum EnumProgressState
        {
            Run,
            Oneshot,
            Stop,
            Record,
            Dark,
            Simulation
        }

        /// <summary>
        /// Success is 1 rather than 0, while failures are negative, so a result check has to
        /// compare against OES_NO_ERROR instead of testing for zero.
        /// </summary>
        private enum Error
        {
            OES_NO_ERROR = 1,
            OES_CONNECTION_ERROR = -10001,
            OES_DATA_TIMEOUT = -10005
        }

        private delegate void Gen3DGraphDelegate(double[] plotXArray, double currtime, double[] plotYArray);

        public delegate void GenDarkPlotDelegate(double[] DarkXAxis, double[] DarkArray);

        public delegate void GenerateDataDelegate(double[] PlotDataArray);

        private delegate void ProgressDelegate(DataSROES.EnumProgressState value);

        private enum TimeDsp
        {
            AcqType,
            ProcType
        }

        private delegate void TreeUpdateDelegate();
    }
}

namespace ValteVio
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every method but Close maps one-to-one onto an extern declared below, so a native failure
    /// shows up only as the returned code.
    /// </summary>
    public class KSPLIB_301V5USB
    {
        /// <summary>
        /// The int arrays are marshalled as pointers to their first element, so the native code
        /// reads or writes them in place and their lengths must match what it expects.
        /// </summary>
        public int TestDevice(int[] lIntTime, int[] lPxlNum, int[] lWellIdx, int lArrayMode)
        {
            return spTestBoard(lIntTime, lPxlNum, lWellIdx, lArrayMode);
        }

        public int SetIniVarEx()
        {
            return spSetIniVarEx();
        }

        public int BalanceEx(int lWellIndex)
        {
            return spBalanceEx(lWellIndex);
        }

        public int SetIntTime(int lIntegTime)
        {
            return spSetIntTimeEx(lIntegTime);
        }

        public int ReadStatus(int[] lStatusTE, double[] dTeVal)
        {
            return spReadStatusTE(lStatusTE, dTeVal);
        }

        /// <summary>
        /// lNumAve is passed as the second native argument, which the extern declares as lDataDir;
        /// lpPixArray is written in place.
        /// </summary>
        public int ReadDataEx(int lBit, int lNumAve, int[] lpPixArray)
        {
            return spReadDataEx(lBit, lNumAve, lpPixArray);
        }

        public int SetTEC(int lTECoolerOn, int lTECtemp)
        {
            return spSetTECoolerEx(lTECoolerOn, lTECtemp);
        }

        /// <summary>
        /// Point count and order are narrowed to short to match the native signature, and coefs
        /// receives the fitted coefficients in place.
        /// </summary>
        public int PolyFit(double[] x, double[] y, short numPts, double[] coefs, short order)
        {
            return spPolyFit(x, y, numPts, coefs, order);
        }

        /// <summary>
        /// Nothing is returned, so the computed value can only come back through the y array.
        /// </summary>
        public void PolyCalc(double[] coefs, short order, double x, double[] y)
        {
            spPolyCalc(coefs, order, x, y);
        }

        public int StoreAllEx()
        {
            return spStoreAllEx();
        }

        public short Close()
        {
            return 1;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the native error code after any of
        /// these calls.
        /// </summary>
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spTestBoard(int[] lIntTime, int[] lPxlNum, int[] lWellIdx, int lArrayMode);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spBalanceEx(int lWellIndex);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spReadDataEx(int lBit, int lDataDir, int[] lpPixArray);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spSetIntTimeEx(int lIntegTime);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spReadStatusTE(int[] lStatusTE, double[] dTeVal);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spSetTECoolerEx(int lTECoolerOn, int lTECtemp);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spPolyFit(double[] x, double[] y, short numPts, double[] coefs, short order);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern void spPolyCalc(double[] coefs, short order, double x, double[] y);
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spStoreAllEx();
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spCloseEx();
        [DllImport("Libraries\\SPdbUSBIRCSV5.dll", SetLastError=true)]
        private static extern int spSetIniVarEx();
    }
}
