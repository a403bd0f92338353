// Stand-in for NI Measurement Studio Analysis (NationalInstruments.Analysis.Dsp.Filters.
// SavitzkyGolay), written from how ValteVio uses it: Filter(x, polynomialOrder, sidePoints)
// smooths x with a least-squares polynomial over a window of 2*sidePoints+1 samples. MathNet has
// no Savitzky-Golay filter, so the coefficients are computed here with MathNet matrices.
using System;
using MathNet.Numerics.LinearAlgebra;

namespace NationalInstruments.Analysis.Dsp.Filters
{
    public static class SavitzkyGolay
    {
        /// <summary>Each output sample is the value, at that sample, of the polynomial of degree
        /// polynomialOrder fitted by least squares to the window of sidePoints samples on each
        /// side. The first and last sidePoints samples use the polynomial fitted to the first or
        /// last full window. Returns a new array.</summary>
        public static double[] Filter(double[] x, int polynomialOrder, int sidePoints)
        {
            if (x == null) throw new ArgumentNullException(nameof(x));
            if (sidePoints < 0) throw new ArgumentOutOfRangeException(nameof(sidePoints));
            int window = 2 * sidePoints + 1;
            if (polynomialOrder < 0 || polynomialOrder >= window) throw new ArgumentOutOfRangeException(nameof(polynomialOrder), "polynomialOrder must be less than 2*sidePoints+1");
            if (x.Length < window) throw new ArgumentException("x must have at least 2*sidePoints+1 elements");

            // Rows of h give the fitted value at offset t (-m..m) as a weighted sum of the window:
            // h = E * (A^T A)^-1 A^T with A[j,k] = (j-m)^k and E[t,k] = (t-m)^k.
            Matrix<double> a = Matrix<double>.Build.Dense(window, polynomialOrder + 1, (j, k) => System.Math.Pow(j - sidePoints, k));
            Matrix<double> h = a * a.TransposeThisAndMultiply(a).Inverse() * a.Transpose();

            int n = x.Length;
            double[] y = new double[n];
            for (int i = 0; i < n; i++)
            {
                int start, row;
                if (i < sidePoints)
                {
                    start = 0;
                    row = i;
                }
                else if (i >= n - sidePoints)
                {
                    start = n - window;
                    row = i - start;
                }
                else
                {
                    start = i - sidePoints;
                    row = sidePoints;
                }
                double sum = 0;
                for (int j = 0; j < window; j++) sum += h[row, j] * x[start + j];
                y[i] = sum;
            }
            return y;
        }
    }
}
