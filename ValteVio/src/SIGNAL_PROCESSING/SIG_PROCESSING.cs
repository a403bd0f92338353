/*
 * Numerical routines for one-dimensional spectra that work only on arrays supplied by the caller;
 * calls share no state beyond the fixed size limits MNP, MMAX and NMX. FFT pads the input to a
 * power of two, runs FFTGen forward, clears the middle frequency band and runs FFTGen back, which
 * yields a low-pass copy. SavitzkyGolayFilter pads the edges, gets convolution weights from
 * savgol, which solves its normal equations with LUDCMP and LUBKSB, and then convolves.
 * FindPeakData finds and measures peaks with the interpolation helpers CrossingWL, WLAt and
 * PixelAt. The two baseline methods run WhittakerSmooth repeatedly with weights that change each
 * round.
 */
using System;
using System.Windows.Forms;

namespace ValteVio.SIGNAL_PROCESSING
{
    public class SIG_PROCESSING
    {
        // Filter Coefficients
        int MNP = 50;
        /// <summary>
        /// MMAX is the highest polynomial order savgol accepts, and it sizes savgol's 1-based
        /// matrices. MNP, just above, bounds the smoothing window: SavitzkyGolayFilter's coef and
        /// IX arrays hold MNP+1 entries used from index 1, so nl+nr+1 must not exceed 50.
        /// </summary>
        int MMAX = 6;
        /// <summary>
        /// NMX sizes LUDCMP's row-scale array VV, which is indexed from 1 up to the matrix size, so
        /// that size must stay below 100; savgol passes at most MMAX+1.
        /// </summary>
        int NMX = 100;

        // total lenth must be 540/720/1080/1440
        // 1024

        public SIG_PROCESSING()
        {
        }
        // FFT input 540/720/1080/1440 -> 1024

        private int IMin(int ia, int ib)
        {
            if (ia > ib)
                return ib;
            else
                return ia;
        }

        /// <summary>
        /// Low-pass filters the first PN samples of DataArray into TransDataArray, which needs PN
        /// slots. FFT_FqCO is the percentage of PN/2 kept as low-frequency bins at each end of the
        /// spectrum, so higher values keep more detail. Both transforms scale by 1/sqrt(LN), so
        /// when nothing is cleared the output matches the input up to rounding.
        /// </summary>
        public void FFT(double[] DataArray, double[] TransDataArray, int PN, int FFT_FqCO)
        {
            int iFqCo;
            int LnN = 0;
            iFqCo = PN;

            int i;
            // Finds the smallest power of two 2^LnN that is not below PN. For PN=540 the loop
            // stops at i=10 because 512<540≤1024, so LN=1024. Lengths above 16384 never match and
            // leave LnN at 0.
            for (i = 1; i <= 14; i++)
            {
                if (Math.Pow(2, i) >= iFqCo)
                {
                    LnN = i;
                    break;
                }
            }

            int LN = (int)Math.Pow(2, LnN);

            // FR and FI are 1-based and leave element 0 unused. That is why they hold LN+1 values
            // and why the block copies use a byte offset of 8, the size of one double.
            double[] FR = new double[LN + 1];
            double[] FI = new double[LN + 1];

            if (LN == iFqCo)
            {
                // For an exact power of two the samples go straight into FR[1..PN]; FI keeps the
                // zeros of a newly created array.
                Buffer.BlockCopy(DataArray, 0, FR, 8, 8 * PN);
                FI.Initialize();
            }
            else
            {
                double incnm = (DataArray[i - 1] + DataArray[iFqCo - 1]) / 2;

                // Samples fill FR[1..PN] and the other LN-PN slots get the constant incnm, so the
                // padded tail stays flat rather than dropping to zero.
                for (i = 1; i <= LN; i++)
                {
                    if (i <= iFqCo)
                    {
                        FR[i] = DataArray[i - 1];
                        FI[i] = 0;
                    }
                    else
                    {
                        FR[i] = incnm;
                        FI[i] = 0;
                    }
                }
            }

            //주파수 커트률 계산

            int FLimit = (int)(((double)FFT_FqCO / 100) * iFqCo / 2);

            // FLimit, computed above, is FFT_FqCO percent of PN/2: PN=1024 with FFT_FqCO=10 gives
            // 0.1*1024/2 = 51. Sign -1 selects the forward transform.
            FFTGen(FR, FI, LnN, (-1));

            // Index i holds frequency bin i-1, and the top of the array holds the negative
            // frequencies. Clearing indices FLimit+1 to LN-FLimit therefore keeps only [1..FLimit]
            // and [LN-FLimit+1..LN], the lowest frequencies of both signs. With LN=1024 and
            // FLimit=51, indices 52 to 973 are cleared.
            for (i = 1 + FLimit; i <= LN - FLimit; i++)
            {
                FR[i] = 0;
                FI[i] = 0;
            }

            // Sign +1 turns the twiddle rotation the other way, which undoes the forward pass.
            FFTGen(FR, FI, LnN, 1);

            // Copies FR[1..PN] out; the imaginary part and the padded tail are dropped.
            Buffer.BlockCopy(FR, 8, TransDataArray, 0, 8 * iFqCo);
        }

        /// <summary>
        /// In-place radix-2 FFT of LN=2^LnN points held in FR/FI[1..LN]. Sign -1 is the forward
        /// direction and +1 the inverse. Both directions scale by 1/sqrt(LN), so a forward pass
        /// followed by an inverse pass restores the data.
        /// </summary>
        void FFTGen(double[] FR, double[] FI, int LnN, int sign)
        {
            int L;
            int IP, IP1, IP2;
            int IP3;
            int LN, I1, J1, M;

            double Swap, Vtemp;
            double sRe, sIm, w1, xcos, xsin;
            double PIE = 3.14159265358979;

            LN = (int)Math.Pow(2, LnN);

            // Bit-reversal permutation. J1 tracks the bit-reversed index of I1 by carrying from
            // the top bit downward, and each pair is swapped once, when I1<J1. With LN=8, index 2
            // (offset 1, binary 001) pairs with index 5 (offset 4, binary 100).
            IP1 = LN / 2;						//BIT REVERSE
            IP2 = LN;
            J1 = 1;
            I1 = 1;

            while (I1 <= (LN - 1))
            {
                if (I1 < J1)
                {
                    Swap = FR[I1];
                    FR[I1] = FR[J1];
                    FR[J1] = Swap;
                    Swap = FI[I1];
                    FI[I1] = FI[J1];
                    FI[J1] = Swap;
                }

                M = IP1;
                while (M < J1)
                {
                    J1 = J1 - M;
                    M = M / 2;
                }

                J1 = J1 + M;
                I1 = I1 + 1;
            }			//BIT REVERSE END, Start OF FFT


            // Stage L combines butterflies of span IP1=2^(L-1). The twiddle (sRe,sIm) starts at 1
            // and, for each J1, is rotated by the angle sign·pi/IP1 instead of being recomputed
            // with Cos and Sin.
            for (L = 1; L <= LnN; L++)
            {
                IP = (int)(Math.Pow(2, L));
                IP1 = IP / 2;
                sRe = 1.0;
                sIm = 0;
                xcos = Math.Cos(PIE / IP1);
                xsin = sign * Math.Sin(PIE / IP1);

                J1 = 1;
                while (J1 <= IP1)
                {
                    I1 = J1;
                    // Butterfly step: the element IP1 above I1 is multiplied by the twiddle, and
                    // the pair is then replaced by its sum and difference. I1 moves on by IP to
                    // the same position in the next block.
                    while (I1 <= LN)
                    {
                        IP3 = I1 + IP1;
                        Vtemp = FR[IP3] * sRe - FI[IP3] * sIm;
                        w1 = FR[IP3] * sIm + FI[IP3] * sRe;
                        FR[IP3] = FR[I1] - Vtemp;
                        FI[IP3] = FI[I1] - w1;
                        FR[I1] = FR[I1] + Vtemp;
                        FI[I1] = FI[I1] + w1;
                        I1 = I1 + IP;
                    }

                    Vtemp = sRe * xcos - sIm * xsin;
                    sIm = sRe * xsin + sIm * xcos;
                    sRe = Vtemp;
                    J1 = J1 + 1;
                }
            }

            // Result
            double w = 1 / Math.Sqrt(LN);

            I1 = 1;

            while (I1 <= LN)
            {
                FR[I1] = FR[I1] * w;
                FI[I1] = FI[I1] * w;
                I1 = I1 + 1;
            }
        }

        /// <summary>
        /// Smooths dataNum values of inData into outData with a Savitzky-Golay window of nl points
        /// on the left, nr on the right and a polynomial of degree order. outData needs room for
        /// dataNum+nr values, because the output loop writes that many. Always returns 1.
        /// </summary>
        public int SavitzkyGolayFilter(double[] inData, int dataNum, int nl, int nr, int order, double[] outData)
        {
            int i, j;
            double[] coef = new double[MNP + 1];			// must be MNP+1 for certain reason
            double[] w = new double[MNP + 1];
            double[] ABC = new double[MNP + 1];
            int[] IX = new int[MNP + 1];				// must be MNP+1 for certain reason
            int[] IX1 = new int[MNP + 1];
            double[] data = new double[dataNum + nl + nr];

            // Pads the edges with nl copies of inData[0] in front and nr copies of the last value
            // behind, so windows near the ends see a flat continuation. For dataNum=5 and nl=nr=2
            // the padded array is x0,x0,x0..x4,x4,x4.
            for (j = 0; j < (dataNum + nl + nr); j++)
                if (j < nl)
                    data[j] = inData[0];
                else if (j >= (dataNum + nl))
                    data[j] = inData[dataNum - 1];
                else
                    data[j] = inData[j - nl];

            // IX gives the window offset that belongs to each coef entry, in savgol's wrap-around
            // order. IX[1]=0, IX[2..nl+1] are -1..-nl, and IX[nl+2..nl+nr+1] run from nr down to
            // 1. With nl=nr=2 that is 0,-1,-2,2,1.
            IX[1] = 0;

            j = 3;
            for (i = 2; i <= (nl + 1); i++)
            {
                IX[i] = (i - j);
                j = j + 2;
            }

            j = 2 + nl - nr;
            for (i = (nl + 2); i <= (nl + nr + 1); i++)
            {
                IX[i] = (i - j);
                j = j + 2;
            }

            // np is exactly nl+nr+1, and ld=0 asks for smoothing weights rather than derivative
            // weights. If savgol rejects the arguments it returns -2 without touching coef, which
            // then stays all zero.
            savgol(coef, (nl + nr + 1), nl, nr, 0, order);

            // i runs over padded positions nl to dataNum+nl+nr-1 and writes
            // outData[0..dataNum+nr-1]. Each output is the sum of coef[j]·data[i+IX[j]], counting
            // only indices above 0 and below the padded length.
            for (i = nl; i < (dataNum + nr + nl); i++)
            {
                outData[i - nl] = 0;
                for (j = 1; j <= (nl + nr + 1); j++)
                {
                    if ((i + IX[j] > 0) && ((i + IX[j]) < (dataNum + nr + nl)))
                        outData[i - nl] = outData[i - nl] + (coef[j] * data[i + IX[j]]);
                }
            }

            return 1;
        }

        /// <summary>
        /// Computes Savitzky-Golay weights into c[1..np] in wrap-around order: c[1] is offset 0,
        /// c[2..nl+1] are offsets -1..-nl, and c[nl+2..np] are offsets nr..1. ld selects the
        /// derivative order, with 0 meaning smoothing. Returns -2 for an inconsistent window or an
        /// order above MMAX, otherwise 1. For nl=nr=2, order=2 and ld=0 the weights are the classic
        /// (-3,12,17,12,-3)/35.
        /// </summary>
        int savgol(double[] c, int np, int nl, int nr, int ld, int order)
        {
            int imj, ipj, j, k, kk, mm;
            int[] indx = new int[MMAX + 2];
            double[] b = new double[MMAX + 2];
            double fac, sum;
            double[][] a = new double[MMAX + 2][];
            int[] code = new int[1];
            int[] d2 = new int[1];

            for (int i = 0; i < MMAX + 2; i++) a[i] = new double[MMAX + 2];

            if ((np < (nl + nr + 1)) || (nl < 0) || (nr < 0) || (ld > order) || (order > MMAX) || ((nl + nr) < order))
            {
                return -2;
            }

            for (ipj = 1; ipj <= (MMAX + 1); ipj++)
            {
                for (imj = 1; imj <= (MMAX + 1); imj++)
                    a[ipj][imj] = 0.0;
                b[ipj] = 0.0;
                indx[ipj] = 0;
            }

            // Builds the (order+1)×(order+1) normal-equation matrix of a least-squares polynomial
            // fit over offsets -nl..nr. Each entry a[i][j] is the moment sum of k^(i+j-2), so each
            // value of ipj=i+j-2 fills one anti-diagonal. At ipj=0 the sum starts at 1 to count
            // k=0.
            for (ipj = 0; ipj <= (2 * order); ipj++)
            {
                sum = 0.0;
                if (ipj == 0) sum = 1.0;
                for (k = 1; k <= nr; k++) sum = sum + (double)Math.Pow(k, ipj);
                for (k = 1; k <= nl; k++) sum = sum + (double)Math.Pow((-k), ipj);
                mm = IMin(ipj, (2 * order - ipj));
                // imj steps from -mm to mm in twos, so (ipj±imj)/2 reaches every cell of the
                // anti-diagonal that lies inside the matrix. For order=2 and ipj=2 it sets
                // a[1][3], a[2][2] and a[3][1].
                imj = -mm;
                do
                {
                    a[1 + ((ipj + imj) / 2)][1 + ((ipj - imj) / 2)] = sum;
                    imj = imj + 2;
                }
                while (imj <= mm);
            }

            // LU-factorises a in place and records the row pivots in indx for LUBKSB.
            LUDCMP(a, order + 1, MMAX + 1, indx, d2, code);

            for (j = 1; j <= (order + 1); j++) b[j] = 0.0;
            // Solving against the unit vector at ld+1 yields row ld of the inverse normal matrix.
            // Those are the coefficients that turn data values into the ld-th coefficient of the
            // fitted polynomial.
            b[ld + 1] = 1.0;

            LUBKSB(a, order + 1, MMAX + 1, indx, b);

            for (kk = 1; kk <= np; kk++) c[kk] = 0.0;
            // Each weight is that row's polynomial evaluated at offset k, and kk maps k to its
            // wrap-around slot. With np=5, k=0 goes to slot 1, k=-1 to slot 2 and k=2 to slot 4.
            for (k = -nl; k <= nr; k++)
            {
                sum = b[1];
                fac = 1.0;
                for (mm = 1; mm <= order; mm++)
                {
                    fac = fac * k;
                    sum = sum + b[mm + 1] * fac;
                }
                kk = ((np - k) % np) + 1;
                c[kk] = sum;
            }

            return 1;
        }

        /// <summary>
        /// Crout LU decomposition with implicit partial pivoting, done in place on the 1-based N×N
        /// matrix A. Afterwards A holds L below the diagonal, with a unit diagonal implied, and U
        /// on and above it. INDX[j] records the row swapped into row j. D[0] ends as +1 or -1 for
        /// an even or odd number of swaps.
        /// </summary>
        void LUDCMP(double[][] A, int N, int np, int[] INDX, int[] D, int[] CODE)
        {
            double[] VV = new double[NMX];
            int I, J;
            int IMAX = 0;
            double SUM, TINY;

            TINY = (1.0e-12);
            double AMAX, DUM;
            int K;

            D[0] = 1;
            CODE[0] = 0;

            // VV[I] keeps 1/(largest |entry| of row I), so pivots are judged by their size
            // relative to their own row. A row whose largest entry is below TINY sets CODE[0]=1
            // and stops the routine before any factorisation.
            for (I = 1; I <= N; I++)
            {
                AMAX = 0.0;
                for (J = 1; J <= N; J++)
                    if (Math.Abs(A[I][J]) > AMAX)
                        AMAX = (double)Math.Abs(A[I][J]);
                if (AMAX < TINY)
                {
                    CODE[0] = 1;
                    return;
                }
                VV[I] = 1.0 / AMAX;
            }

            for (J = 1; J <= N; J++)
            {
                // For column J the routine first forms the U entries above the diagonal, then the
                // candidates on and below it. Their scaled size picks the pivot row IMAX; because
                // the test is >=, ties go to the later row.
                for (I = 1; I < J; I++)
                {
                    SUM = A[I][J];
                    for (K = 1; K < I; K++)
                        SUM = SUM - A[I][K] * A[K][J];
                    A[I][J] = SUM;
                }
                AMAX = 0.0;
                for (I = J; I <= N; I++)
                {
                    SUM = A[I][J];
                    for (K = 1; K < J; K++)
                        SUM = SUM - A[I][K] * A[K][J];
                    A[I][J] = SUM;
                    DUM = VV[I] * (double)Math.Abs(SUM);
                    if (DUM >= AMAX)
                    {
                        IMAX = I;
                        AMAX = DUM;
                    }
                }
                if (J != IMAX)
                {
                    for (K = 1; K <= N; K++)
                    {
                        DUM = A[IMAX][K];
                        A[IMAX][K] = A[J][K];
                        A[J][K] = DUM;
                    }
                    D[0] = -D[0];
                    VV[IMAX] = VV[J];
                }
                INDX[J] = IMAX;
                // A pivot near zero is replaced by TINY so the division below stays finite.
                if ((double)Math.Abs(A[J][J]) < TINY)
                    A[J][J] = TINY;
                if (J != N)
                {
                    DUM = 1.0 / (A[J][J]);
                    for (I = J + 1; I <= N; I++)
                        A[I][J] *= DUM;
                }
            }
        }

        /// <summary>
        /// Solves A·x = B with the factors and INDX from LUDCMP and overwrites B with x. The
        /// forward pass undoes the row swaps as it goes. II marks the first nonzero element of B,
        /// so leading zeros skip the inner sum. The backward pass divides by the diagonal of U.
        /// </summary>
        void LUBKSB(double[][] A, int N, int np, int[] INDX, double[] B)
        {
            double SUM;
            int II, I, J, LL;
            II = 0;

            for (I = 1; I <= N; I++)
            {
                LL = INDX[I];
                SUM = B[LL];
                B[LL] = B[I];
                if (II != 0)
                {
                    for (J = II; J <= I - 1; J++)
                        SUM = SUM - A[I][J] * B[J];
                }
                else
                {
                    if (SUM != 0.0)
                        II = I;
                }
                B[I] = SUM;
            }

            for (I = N; I >= 1; I--)
            {
                SUM = B[I];
                if (I < N)
                {
                    for (J = I + 1; J <= N; J++)
                        SUM = SUM - A[I][J] * B[J];
                }
                B[I] = SUM / A[I][I];
            }
        }

        /// <summary>
        /// Finds the peaks of DataArray (one value per pixel, wavelengths in WLTable) and fills
        /// PeakList; NumOfPeaks is set to their count, which is also returned. A peak is a local
        /// maximum of at least Threshold percent of FullScale that rises above both neighbouring
        /// valleys by NoiseMultiplier times the noise of the spectrum (the robust spread of the
        /// pixel-to-pixel differences). Its width is taken at half of that rise. x is the 1-based
        /// pixel of the peak and peakWL its wavelength, found by PeakMethod: the weighted top three
        /// samples (Maximum), the intensity centroid between start and end (Centroid) or the middle
        /// of the half-height band (Center).
        /// </summary>
        public int FindPeakData(System.Collections.Generic.List<FindPeakList.PEAKDATA> PeakList, double[] WLTable, double[] DataArray, MDIMainFrm.PeakMethod PeakMethod, double FullScale, double Threshold, double NoiseMultiplier, ref int NumOfPeaks)
        {
            // Outputs are reset first, so an early return leaves PeakList empty and the count at
            // 0. Fewer than three points cannot contain an interior maximum.
            NumOfPeaks = 0;
            PeakList.Clear();
            int n = Math.Min(WLTable.Length, DataArray.Length);
            if (n < 3) return 0;

            // Absolute height floor: FullScale 65535 with Threshold 10 gives 6553.5.
            double level = FullScale * Threshold / 100.0;

            // Noise: median absolute pixel-to-pixel difference, scaled to a standard deviation.
            double[] diff = new double[n - 1];
            for (int i = 0; i < n - 1; i++) diff[i] = Math.Abs(DataArray[i + 1] - DataArray[i]);
            Array.Sort(diff);
            // diff is sorted, so this element is its median. The median absolute difference of two
            // normal samples is 0.6745·√2 times their standard deviation, so dividing by that
            // gives noise in standard-deviation units. A median difference of 9.54 gives about 10.
            double noise = diff[(n - 1) / 2] / (0.6745 * Math.Sqrt(2.0));
            double minRise = NoiseMultiplier * noise;

            // p runs from 1 to n-2, so the first and last pixels can never be peaks, since a
            // maximum needs a neighbour on each side.
            int p = 1;
            while (p < n - 1)
            {
                // A plateau counts once, at its first pixel.
                int top = p;
                while (top + 1 < n && DataArray[top + 1] == DataArray[p]) top++;
                // A maximum must rise from p-1 and fall after top, the last pixel of the plateau.
                // A plateau that runs to the end of the array fails the test top < n-1.
                bool isMax = DataArray[p] > DataArray[p - 1] && top < n - 1 && DataArray[p] > DataArray[top + 1];
                if (!isMax || DataArray[p] < level)
                {
                    p = top + 1;
                    continue;
                }

                // Each valley is found by walking downhill or level from the peak until the next
                // pixel is higher or the array ends.
                int lValley = p;
                while (lValley > 0 && DataArray[lValley - 1] <= DataArray[lValley]) lValley--;
                int rValley = top;
                while (rValley < n - 1 && DataArray[rValley + 1] <= DataArray[rValley]) rValley++;

                double peakY = DataArray[p];
                // Rise is measured from the higher of the two valleys, so a shoulder on a larger
                // slope is judged by its smaller drop.
                double rise = peakY - Math.Max(DataArray[lValley], DataArray[rValley]);
                if (rise <= 0 || rise < minRise)
                {
                    p = top + 1;
                    continue;
                }

                // Half-height crossings, interpolated between pixels.
                double half = peakY - rise / 2.0;
                // l and r walk outward to the first pixel at or below half height and stop at the
                // valleys. The crossing is then interpolated between that pixel and its inner
                // neighbour.
                int l = p;
                while (l > lValley && DataArray[l] > half) l--;
                int r = top;
                while (r < rValley && DataArray[r] > half) r++;
                double wlLeft = CrossingWL(WLTable, DataArray, l, l + 1, half);
                double wlRight = CrossingWL(WLTable, DataArray, r - 1, r, half);

                FindPeakList.PEAKDATA peak = new FindPeakList.PEAKDATA();
                peak.pPeakMethod = PeakMethod;
                peak.no = NumOfPeaks + 1;
                // One pixel is kept on each side of start and end for the detail view.
                peak.start = Math.Max(1, Math.Min(l, n - 3));
                peak.end = Math.Min(n - 2, Math.Max(r, peak.start + 1));
                peak.y = peakY;
                peak.fFWHML = wlLeft;
                peak.fFWHMR = wlRight;
                peak.FWHM = wlRight - wlLeft;

                double pos;
                if (PeakMethod == MDIMainFrm.PeakMethod.Centroid)
                {
                    double sumXY = 0, sumY = 0;
                    // Centroid over pixels start..end, 0-based here. If the values sum to zero, p
                    // is used instead.
                    for (int i = peak.start; i <= peak.end; i++)
                    {
                        sumXY += i * DataArray[i];
                        sumY += DataArray[i];
                    }
                    pos = (sumY != 0) ? sumXY / sumY : p;
                    peak.peakWL = WLAt(WLTable, pos);
                }
                else if (PeakMethod == MDIMainFrm.PeakMethod.Center)
                {
                    peak.peakWL = wlLeft + peak.FWHM / 2.0;
                    pos = PixelAt(WLTable, n, peak.peakWL, p);
                }
                else
                {
                    // The three highest samples around the top, weighted by their values.
                    int a = Math.Max(0, p - 1), b = Math.Min(n - 1, top + 1);
                    double sumXY = 0, sumY = 0;
                    for (int i = a; i <= b; i++)
                    {
                        sumXY += i * DataArray[i];
                        sumY += DataArray[i];
                    }
                    pos = (sumY != 0) ? sumXY / sumY : p;
                    peak.peakWL = WLAt(WLTable, pos);
                }
                // pos is 0-based and may be fractional; x stores it 1-based, so pos 99.5 gives x
                // 100.5.
                peak.x = pos + 1;

                double area = 0;
                // Trapezoidal area over start..end in wavelength units. Its sign follows the
                // direction of WLTable.
                for (int i = peak.start; i < peak.end; i++)
                    area += (DataArray[i] + DataArray[i + 1]) / 2.0 * (WLTable[i + 1] - WLTable[i]);
                peak.area = area;

                PeakList.Add(peak);
                NumOfPeaks++;
                // The search resumes at the right valley: between top and rValley the data never
                // rise, so none of those pixels can be a maximum.
                p = rValley > top ? rValley : top + 1;
            }
            return NumOfPeaks;
        }

        /// <summary>
        /// Returns the wavelength where the line through (i0, DataArray[i0]) and (i1,
        /// DataArray[i1]) reaches level. Values 100 and 300 with level 200 give t=0.5, halfway
        /// between the two wavelengths. For indices out of range or a flat segment it returns the
        /// wavelength at i0, clamped to the table.
        /// </summary>
        private static double CrossingWL(double[] WLTable, double[] DataArray, int i0, int i1, double level)
        {
            if (i0 < 0 || i1 >= DataArray.Length || i0 == i1 || DataArray[i1] == DataArray[i0])
                return WLTable[Math.Max(0, Math.Min(i0, WLTable.Length - 1))];
            double t = (level - DataArray[i0]) / (DataArray[i1] - DataArray[i0]);
            return WLTable[i0] + (WLTable[i1] - WLTable[i0]) * t;
        }

        /// <summary>
        /// Wavelength at a fractional pixel position, interpolated linearly between neighbouring
        /// entries. pos 10.25 gives WLTable[10] plus a quarter of the step to WLTable[11].
        /// Positions beyond either end return that end's wavelength.
        /// </summary>
        private static double WLAt(double[] WLTable, double pos)
        {
            int i = (int)Math.Floor(pos);
            if (i < 0) return WLTable[0];
            if (i >= WLTable.Length - 1) return WLTable[WLTable.Length - 1];
            return WLTable[i] + (WLTable[i + 1] - WLTable[i]) * (pos - i);
        }

        /// <summary>
        /// Inverse of WLAt over the first n entries. It returns the fractional pixel in the first
        /// segment that brackets wl, whether the table ascends or descends, or fallback if no
        /// segment does.
        /// </summary>
        private static double PixelAt(double[] WLTable, int n, double wl, double fallback)
        {
            for (int i = 0; i < n - 1; i++)
            {
                if ((WLTable[i] <= wl && wl <= WLTable[i + 1]) || (WLTable[i] >= wl && wl >= WLTable[i + 1]))
                    return (WLTable[i + 1] == WLTable[i]) ? i : i + (wl - WLTable[i]) / (WLTable[i + 1] - WLTable[i]);
            }
            return fallback;
        }

        /// <summary>
        /// Baseline of DataArray by adaptive iteratively reweighted penalized least squares
        /// (airPLS): a Whittaker smoother with smoothness Lambda and a difference penalty of the
        /// given Order, whose weights keep only the points below the current fit, more strongly
        /// each round. Stops when the part of the signal below the fit falls under 0.1 % of the
        /// signal, or after Iterations rounds; Convergence is the number of rounds run. Baseline
        /// gets Length values.
        /// </summary>
        public int BaselineCorrection_AIRPLS(double[] Baseline, double[] DataArray, int Length, int Lambda, uint Order, uint Iterations, ref uint Convergence)
        {
            Convergence = 0;
            // When 0 is returned, Baseline is left untouched: either there are too few points for
            // the difference penalty or no rounds were requested.
            if (Length <= (int)Order || Iterations == 0) return 0;

            double[] w = new double[Length];
            for (int i = 0; i < Length; i++) w[i] = 1.0;
            double sumAbs = 0;
            // sumAbs sets the stopping scale for every round.
            for (int i = 0; i < Length; i++) sumAbs += Math.Abs(DataArray[i]);

            double[] z = new double[Length];
            for (uint iter = 1; iter <= Iterations; iter++)
            {
                WhittakerSmooth(DataArray, w, Lambda, (int)Order, Length, z);
                Convergence = iter;

                // dssn is the total depth of all points below the fit and maxNeg the depth of the
                // deepest one.
                double dssn = 0, maxNeg = double.MinValue;
                for (int i = 0; i < Length; i++)
                {
                    double d = DataArray[i] - z[i];
                    if (d < 0)
                    {
                        dssn -= d;
                        maxNeg = Math.Max(maxNeg, -d);
                    }
                }
                // The fit from the last round is kept without computing new weights.
                if (dssn < 0.001 * sumAbs || iter == Iterations) break;

                for (int i = 0; i < Length; i++)
                {
                    double d = DataArray[i] - z[i];
                    // Points on or above the fit get weight 0, so peaks stop pulling the baseline
                    // up. Points below it get exp(iter·depth/dssn), which grows with each round.
                    w[i] = (d >= 0) ? 0 : Math.Exp(iter * (-d) / dssn);
                }
                // Both end points get the largest weight of the round, which anchors the baseline
                // there.
                w[0] = w[Length - 1] = Math.Exp(iter * maxNeg / dssn);
            }
            Array.Copy(z, Baseline, Length);
            return 1;
        }

        /// <summary>
        /// Baseline of DataArray by asymmetrically reweighted penalized least squares (arPLS): a
        /// Whittaker smoother with smoothness Lambda and a second-difference penalty, whose
        /// weights fall off logistically for points above the noise of the residuals below the
        /// fit. Stops when the weights change by less than Ratio (relative), or after Iterations
        /// rounds; Convergence is the number of rounds run. Baseline gets Length values.
        /// </summary>
        public int BaselineCorrection_ARPLS(double[] Baseline, double[] DataArray, int Length, int Lambda, double Ratio, uint Iterations, ref uint Convergence)
        {
            Convergence = 0;
            // The second-difference penalty needs more than two points; otherwise 0 is returned
            // and Baseline is left untouched.
            if (Length <= 2 || Iterations == 0) return 0;

            double[] w = new double[Length];
            double[] wt = new double[Length];
            for (int i = 0; i < Length; i++) w[i] = 1.0;

            double[] z = new double[Length];
            for (uint iter = 1; iter <= Iterations; iter++)
            {
                WhittakerSmooth(DataArray, w, Lambda, 2, Length, z);
                Convergence = iter;

                // mean and s are the mean and sample standard deviation of the negative residuals
                // alone, which are taken as the noise.
                int count = 0;
                double mean = 0, sq = 0;
                for (int i = 0; i < Length; i++)
                {
                    double d = DataArray[i] - z[i];
                    if (d < 0)
                    {
                        count++;
                        mean += d;
                        sq += d * d;
                    }
                }
                // With fewer than two negative residuals, or zero spread below, there is no noise
                // estimate, so the current fit is kept.
                if (count < 2) break;
                mean /= count;
                double s = Math.Sqrt(Math.Max(0, (sq - count * mean * mean) / (count - 1)));
                if (s == 0) break;

                double change = 0, norm = 0;
                for (int i = 0; i < Length; i++)
                {
                    double d = DataArray[i] - z[i];
                    // Logistic weight. mean is negative, so the midpoint 2s-mean lies above zero.
                    // With s=5 and mean=-4, a residual of 14 gives arg 0 and weight 0.5, and
                    // larger residuals fall toward 0.
                    double arg = 2.0 * (d - (2.0 * s - mean)) / s;
                    // Arguments above 700 give weight 0 directly instead of calling Exp near its
                    // overflow limit of about 709.
                    wt[i] = (arg > 700) ? 0 : 1.0 / (1.0 + Math.Exp(arg));
                    change += (w[i] - wt[i]) * (w[i] - wt[i]);
                    norm += w[i] * w[i];
                }
                Array.Copy(wt, w, Length);
                // The relative change is ||w_old - w_new|| / ||w_old||. On exit the returned
                // baseline is the fit made with the previous weights.
                if (Math.Sqrt(change / norm) < Ratio) break;
            }
            Array.Copy(z, Baseline, Length);
            return 1;
        }

        /// <summary>
        /// Solves (W + Lambda·D'D) z = W y, D being the difference operator of the given order,
        /// by a banded Cholesky factorisation.
        /// </summary>
        private static void WhittakerSmooth(double[] y, double[] w, double Lambda, int Order, int n, double[] z)
        {
            // Coefficients of one row of D: (-1)^(Order-k) * C(Order, k).
            double[] c = new double[Order + 1];
            // Order 2 gives (1,-2,1) and order 1 gives (-1,1).
            for (int k = 0; k <= Order; k++)
            {
                double binom = 1;
                for (int j = 1; j <= k; j++) binom = binom * (Order - j + 1) / j;
                c[k] = (((Order - k) % 2) == 0 ? 1 : -1) * binom;
            }

            // Upper band of the matrix: band[i][k] = A[i][i + k].
            double[][] band = new double[n][];
            // A is symmetric with bandwidth Order, so each row stores only the diagonal and the
            // Order entries to its right. The diagonal starts as the weights.
            for (int i = 0; i < n; i++)
            {
                band[i] = new double[Order + 1];
                band[i][0] = w[i];
            }
            // Each of the n-Order rows of D touches columns r..r+Order and adds Lambda·c[a]·c[b]
            // to A[r+a][r+b]. Only entries with b ≥ a are stored.
            for (int r = 0; r + Order < n; r++)
                for (int a = 0; a <= Order; a++)
                    for (int b = a; b <= Order; b++)
                        band[r + a][b - a] += Lambda * c[a] * c[b];

            // A = L L', with L[i][i - t] kept as lower[i][t].
            double[][] lower = new double[n][];
            // Banded Cholesky: each L entry needs only the previous Order columns. The diagonal
            // sum is floored at 1e-300 before the square root, so a non-positive sum still gives a
            // finite divisor.
            for (int i = 0; i < n; i++)
            {
                lower[i] = new double[Order + 1];
                for (int j = Math.Max(0, i - Order); j <= i; j++)
                {
                    double sum = band[j][i - j];
                    for (int k = Math.Max(0, i - Order); k < j; k++)
                        sum -= lower[i][i - k] * lower[j][j - k];
                    if (i == j) lower[i][0] = Math.Sqrt(Math.Max(sum, 1e-300));
                    else lower[i][i - j] = sum / lower[j][0];
                }
            }

            // Forward substitution solves L·u = W·y into z, then back substitution solves L'·z = u
            // in place.
            for (int i = 0; i < n; i++)
            {
                double sum = w[i] * y[i];
                for (int k = Math.Max(0, i - Order); k < i; k++) sum -= lower[i][i - k] * z[k];
                z[i] = sum / lower[i][0];
            }
            for (int i = n - 1; i >= 0; i--)
            {
                double sum = z[i];
                for (int k = i + 1; k <= Math.Min(n - 1, i + Order); k++) sum -= lower[k][k - i] * z[k];
                z[i] = sum / lower[i][0];
            }
        }

    }
}
