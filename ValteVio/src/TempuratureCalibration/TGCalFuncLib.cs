/*
 * Exposes two cdecl routines from ModelFunc.dll in the Libraries folder through instance methods
 * that forward their arguments unchanged. ModelFunc returns one double for a single wavelength.
 * NonLinearFit passes its double arrays as pointers to their data, with iSize as the only size
 * given to the native side.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ValteVio.TempuratureCalibration
{
    public class TGCalFuncLib
    {
        [DllImport("Libraries\\ModelFunc.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern double Modelfunc(double dLambda, double[] coef, double d_a, double dWidth, double dSpinCons, int iBand);
        public double ModelFunc(double dLambda, double[] coef, double d_a, double dWidth, double dSpinCons, int iBand)
        {
            return Modelfunc(dLambda, coef, d_a, dWidth, dSpinCons, iBand);
        }

        [DllImport("Libraries\\ModelFunc.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void NonLinearFit_NI(double[] dWLTable, double[] dIntensity, double[] coef, double[] dFitData, int iSize);
        public void NonLinearFit(double[] dWLTable, double[] dIntensity, double[] coef, double[] dFitData, int iSize)
        {
            NonLinearFit_NI(dWLTable, dIntensity, coef, dFitData, iSize);
        }
    }
}
