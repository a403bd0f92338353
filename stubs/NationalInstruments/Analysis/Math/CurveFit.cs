// Stand-in for NI Measurement Studio Analysis (NationalInstruments.Analysis.Math.CurveFit),
// written from how ValteVio uses it: polynomial interpolation, cubic spline interpolation and the
// least-squares line. The work is handed to MathNet.Numerics.
using System;
using System.Linq;
using MathNet.Numerics;
using MathNet.Numerics.Interpolation;

namespace NationalInstruments.Analysis.Math
{
    public enum FitMethod
    {
        LeastSquare
    }

    public static class CurveFit
    {
        /// <summary>Value at xValue of the polynomial through all (x, y) points (Neville's
        /// algorithm). interpolationError estimates the error as the change made by the point
        /// farthest from xValue: the difference to the polynomial through the other points.</summary>
        public static double PolynomialInterpolation(double[] x, double[] y, double xValue, out double interpolationError)
        {
            CheckPair(x, y, 1);
            double value = Interpolate.Polynomial(x, y).Interpolate(xValue);
            interpolationError = 0;
            if (x.Length > 1)
            {
                int farthest = 0;
                for (int i = 1; i < x.Length; i++)
                {
                    if (System.Math.Abs(x[i] - xValue) > System.Math.Abs(x[farthest] - xValue)) farthest = i;
                }
                double[] xs = x.Where((v, i) => i != farthest).ToArray();
                double[] ys = y.Where((v, i) => i != farthest).ToArray();
                interpolationError = System.Math.Abs(value - Interpolate.Polynomial(xs, ys).Interpolate(xValue));
            }
            return value;
        }

        /// <summary>Second derivatives at the points of the cubic spline through (x, y), x
        /// ascending. initialBoundary/finalBoundary are the first derivatives at the ends; a value
        /// of 1e30 or more (in size) leaves that end free (second derivative 0, a natural end).</summary>
        public static double[] SplineInterpolant(double[] x, double[] y, double initialBoundary, double finalBoundary)
        {
            CheckPair(x, y, 2);
            CubicSpline spline = CubicSpline.InterpolateBoundaries(x, y,
                IsFree(initialBoundary) ? SplineBoundaryCondition.SecondDerivative : SplineBoundaryCondition.FirstDerivative,
                IsFree(initialBoundary) ? 0.0 : initialBoundary,
                IsFree(finalBoundary) ? SplineBoundaryCondition.SecondDerivative : SplineBoundaryCondition.FirstDerivative,
                IsFree(finalBoundary) ? 0.0 : finalBoundary);
            double[] d2 = new double[x.Length];
            for (int i = 0; i < x.Length; i++) d2[i] = spline.Differentiate2(x[i]);
            return d2;
        }

        /// <summary>Value at xValue of the cubic spline given by the points (x ascending) and the
        /// second derivatives from SplineInterpolant. Outside x the end pieces are extended.</summary>
        public static double SplineInterpolation(double[] x, double[] y, double[] secondDerivatives, double xValue)
        {
            CheckPair(x, y, 2);
            if (secondDerivatives == null) throw new ArgumentNullException(nameof(secondDerivatives));
            if (secondDerivatives.Length != x.Length) throw new ArgumentException("secondDerivatives must have as many elements as x");
            // Each piece is the cubic with the given values and second derivatives at its ends;
            // its first derivatives at the points make the same cubic in Hermite form.
            int n = x.Length;
            double[] d1 = new double[n];
            for (int i = 0; i < n - 1; i++)
            {
                double h = x[i + 1] - x[i];
                d1[i] = (y[i + 1] - y[i]) / h - h * (2 * secondDerivatives[i] + secondDerivatives[i + 1]) / 6;
            }
            double hl = x[n - 1] - x[n - 2];
            d1[n - 1] = (y[n - 1] - y[n - 2]) / hl + hl * (secondDerivatives[n - 2] + 2 * secondDerivatives[n - 1]) / 6;
            return CubicSpline.InterpolateHermiteSorted(x, y, d1).Interpolate(xValue);
        }

        /// <summary>Least-squares line through (x, y). Returns the fitted values slope*x+intercept;
        /// residue is the mean squared difference between y and the fitted values.</summary>
        public static double[] LinearFit(double[] x, double[] y, FitMethod method, out double slope, out double intercept, out double residue)
        {
            CheckPair(x, y, 2);
            if (method != FitMethod.LeastSquare) throw new ArgumentOutOfRangeException(nameof(method));
            var line = Fit.Line(x, y);
            intercept = line.Item1;
            slope = line.Item2;
            double[] fitted = new double[x.Length];
            double sum = 0;
            for (int i = 0; i < x.Length; i++)
            {
                fitted[i] = slope * x[i] + intercept;
                sum += (y[i] - fitted[i]) * (y[i] - fitted[i]);
            }
            residue = sum / x.Length;
            return fitted;
        }

        private static bool IsFree(double boundary)
        {
            return System.Math.Abs(boundary) >= 1e30;
        }

        private static void CheckPair(double[] x, double[] y, int minimum)
        {
            if (x == null) throw new ArgumentNullException(nameof(x));
            if (y == null) throw new ArgumentNullException(nameof(y));
            if (x.Length != y.Length) throw new ArgumentException("x and y must have the same number of elements");
            if (x.Length < minimum) throw new ArgumentException("At least " + minimum + " points are needed");
        }
    }
}
