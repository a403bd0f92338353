/*
 * Stand-in for ModelFunc.dll, the band model and fit of the gas-temperature calibration
 * (TGCalFuncLib), written from ValteVio's [DllImport] declarations in
 * ValteVio/src/TempuratureCalibration/TGCalFuncLib.cs and how DataProcessing (TG set-up and
 * fit), AnalTGCalDlg and the Advanced view use it.
 *
 * The bands the program offers (0-0 near 1051 nm, 1-0 near 891.24 nm, 2-0 near 775.32 nm, spin
 * constant about 42.2 cm-1) are those of the N2 first positive system B3Pi_g(v') -> A3Sigma_u+(0).
 * The model is the rotational envelope of such a band: the three spin-orbit sub-bands
 * (Omega' = 0, 1, 2, spaced by the spin constant), each with its P, Q and R branches, upper
 * levels populated by a Boltzmann distribution at the gas temperature, line strengths from
 * Hoenl-London factors and nu^4, convolved with the slit function (pseudo-Voigt: full width at
 * half maximum dWidth in nm, Lorentzian fraction d_a). coef[] is
 *   [0] temperature (K), [1] background, [2] wavelength shift (nm), [3] strength (band area),
 * and the value at a wavelength is background + strength * envelope, the envelope having unit
 * area.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#define EXPORT __attribute__((visibility("default")))

#ifndef M_PI
#define M_PI 3.14159265358979323846
#endif
#ifndef M_LN2
#define M_LN2 0.69314718055994530942
#endif

#define HC_K 1.438777 /* second radiation constant, cm K */
#define NBANDS 3
#define JMAX 200

/* Rotational constants (cm-1) of N2 B3Pi_g v' = 0, 1, 2 and A3Sigma_u+ v'' = 0 (Be - alpha_e (v + 1/2)
 * with Be 1.6374, alpha_e 0.0179 and Be 1.4546, alpha_e 0.0180), and the band-head wavelengths (nm,
 * air) the program normalises at. */
static const double B_UP[NBANDS] = { 1.62845, 1.61055, 1.59265 };
static const double B_LOW = 1.4456;
static const double HEAD_NM[NBANDS] = { 1051.0, 891.24, 775.32 };

typedef struct
{
    int n;
    double *lambda; /* line wavelength in air, nm */
    double *weight; /* relative intensity, sum 1 */
} LINES;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* The fit gets no slit, spin or band arguments: it uses those of the last Modelfunc call (the
 * program evaluates the model when it sets a TG item up), the band being the one whose range
 * holds the fitted wavelengths. */
static double g_a = 0.24904, g_width = 0.13901;
static double g_spin[NBANDS] = { 42.23111, 42.18482, 42.13472 };

/* Cache of the last line list. */
static LINES g_lines;
static double g_lines_T = -1, g_lines_spin = -1;
static int g_lines_band = -1;

/* Refractive index of standard air (Edlen 1966), wavelength in vacuum in nm. */
static double air_index(double vac_nm)
{
    double s2 = 1e6 / (vac_nm * vac_nm);
    return 1 + 1e-8 * (8342.13 + 2406030 / (130 - s2) + 15997 / (38.9 - s2));
}

static double lnfact(int n)
{
    return lgamma(n + 1.0);
}

/* Wigner 3j symbol (j1 j2 j3; m1 m2 m3) for integer arguments (Racah formula). */
static double wigner3j(int j1, int j2, int j3, int m1, int m2, int m3)
{
    int k, kmin, kmax;
    double pre, sum = 0;
    if (m1 + m2 + m3 != 0 || abs(m1) > j1 || abs(m2) > j2 || abs(m3) > j3 || j3 < abs(j1 - j2) || j3 > j1 + j2)
        return 0;
    pre = 0.5 * (lnfact(j1 + j2 - j3) + lnfact(j1 - j2 + j3) + lnfact(-j1 + j2 + j3) - lnfact(j1 + j2 + j3 + 1)
                 + lnfact(j1 + m1) + lnfact(j1 - m1) + lnfact(j2 + m2) + lnfact(j2 - m2) + lnfact(j3 + m3) + lnfact(j3 - m3));
    kmin = 0;
    if (j2 - j3 - m1 > kmin) kmin = j2 - j3 - m1;
    if (j1 - j3 + m2 > kmin) kmin = j1 - j3 + m2;
    kmax = j1 + j2 - j3;
    if (j1 - m1 < kmax) kmax = j1 - m1;
    if (j2 + m2 < kmax) kmax = j2 + m2;
    for (k = kmin; k <= kmax; k++)
    {
        double t = exp(pre - lnfact(k) - lnfact(j1 + j2 - j3 - k) - lnfact(j1 - m1 - k) - lnfact(j2 + m2 - k)
                       - lnfact(j3 - j2 + m1 + k) - lnfact(j3 - j1 - m2 + k));
        sum += (k % 2) ? -t : t;
    }
    return ((j1 - j2 - m3) % 2) ? -sum : sum;
}

/* Upper term above the band origin (cm-1): spin-orbit offset and rotation. */
static double upper_term(int band, double spin, int omega, int J)
{
    return spin * (omega - 1) + B_UP[band] * (J * (J + 1.0) - omega * omega);
}

static double lower_term(int omega, int J)
{
    return B_LOW * (J * (J + 1.0) - omega * omega);
}

/* Wavenumber of the band origin (Omega' = 1) such that the head of the Omega' = 0 sub-band (the
 * turning point of its P branch, at the long-wavelength end of the band) is at HEAD_NM. */
static double band_origin(int band, double spin)
{
    double head = 1e300, vac = HEAD_NM[band], nu;
    int J, i;
    for (J = 1; J < JMAX; J++)
    {
        nu = upper_term(band, spin, 0, J - 1) - lower_term(-1, J);
        if (nu < head) head = nu;
    }
    for (i = 0; i < 3; i++)
        vac = HEAD_NM[band] * air_index(vac);
    return 1e7 / vac - head;
}

static void build_lines(int band, double spin, double T, LINES *L)
{
    double nu0 = band_origin(band, spin), sum = 0;
    int omega, J, dj, n = 0;
    if (T < 1) T = 1;
    L->lambda = realloc(L->lambda, sizeof(double) * 3 * 3 * JMAX);
    L->weight = realloc(L->weight, sizeof(double) * 3 * 3 * JMAX);
    for (omega = 0; omega <= 2; omega++)
    {
        int olow = omega - 1;
        for (J = omega > 0 ? omega : 0; J < JMAX; J++)
        {
            double Eup = upper_term(band, spin, omega, J) + spin;
            double boltz = exp(-HC_K * Eup / T);
            if (HC_K * Eup / T > 40) break;
            for (dj = -1; dj <= 1; dj++)
            {
                int Jl = J + dj;
                double w3, S, nu, vac;
                if (Jl < abs(olow)) continue;
                w3 = wigner3j(J, 1, Jl, -omega, omega - olow, olow);
                S = (2 * J + 1.0) * (2 * Jl + 1.0) * w3 * w3;
                if (S <= 0) continue;
                nu = nu0 + upper_term(band, spin, omega, J) - lower_term(olow, Jl);
                vac = 1e7 / nu;
                L->lambda[n] = vac / air_index(vac);
                L->weight[n] = nu * nu * nu * nu * S * boltz;
                sum += L->weight[n];
                n++;
            }
        }
    }
    for (J = 0; J < n; J++)
        L->weight[J] /= sum;
    L->n = n;
}

static const LINES *lines_for(int band, double spin, double T)
{
    if (band != g_lines_band || spin != g_lines_spin || T != g_lines_T)
    {
        build_lines(band, spin, T, &g_lines);
        g_lines_band = band;
        g_lines_spin = spin;
        g_lines_T = T;
    }
    return &g_lines;
}

static double slit(double x, double a, double w)
{
    double t;
    if (w <= 0) w = 1e-3;
    t = 4 * x * x / (w * w);
    /* the Gaussian part is below 1e-120 of its peak beyond 10 widths */
    if (t > 400)
        return a * 2 / (M_PI * w) / (1 + t);
    return a * 2 / (M_PI * w) / (1 + t) + (1 - a) * sqrt(4 * M_LN2 / M_PI) / w * exp(-M_LN2 * t);
}

static double envelope(const LINES *L, double lambda, double a, double w)
{
    double s = 0;
    int k;
    for (k = 0; k < L->n; k++)
        s += L->weight[k] * slit(lambda - L->lambda[k], a, w);
    return s;
}

static double model(double lambda, const double *coef, double a, double w, double spin, int band)
{
    if (band < 0 || band >= NBANDS)
        return coef[1];
    return coef[1] + coef[3] * envelope(lines_for(band, spin, coef[0]), lambda - coef[2], a, w);
}

EXPORT double Modelfunc(double dLambda, double *coef, double d_a, double dWidth, double dSpinCons, int iBand)
{
    double y;
    pthread_mutex_lock(&g_lock);
    g_a = d_a;
    g_width = dWidth;
    if (iBand >= 0 && iBand < NBANDS)
        g_spin[iBand] = dSpinCons;
    y = model(dLambda, coef, d_a, dWidth, dSpinCons, iBand);
    pthread_mutex_unlock(&g_lock);
    return y;
}

/* The band whose head lies nearest the middle of the fitted wavelengths. */
static int band_of(const double *wl, int n)
{
    double mid = 0.5 * (wl[0] + wl[n - 1]), best = 1e300;
    int b, band = 0;
    for (b = 0; b < NBANDS; b++)
        if (fabs(HEAD_NM[b] - mid) < best) { best = fabs(HEAD_NM[b] - mid); band = b; }
    return band;
}

static double residual_ss(const double *wl, const double *y, const double *p, int n, int band, double *f)
{
    double ss = 0;
    int i;
    for (i = 0; i < n; i++)
    {
        f[i] = model(wl[i], p, g_a, g_width, g_spin[band], band);
        ss += (y[i] - f[i]) * (y[i] - f[i]);
    }
    return ss;
}

static int solve4(double A[4][4], double *b, double *x)
{
    double M[4][5];
    int i, j, k;
    for (i = 0; i < 4; i++) { for (j = 0; j < 4; j++) M[i][j] = A[i][j]; M[i][4] = b[i]; }
    for (i = 0; i < 4; i++)
    {
        int p = i;
        for (k = i + 1; k < 4; k++) if (fabs(M[k][i]) > fabs(M[p][i])) p = k;
        if (fabs(M[p][i]) < 1e-300) return 0;
        if (p != i) for (j = 0; j < 5; j++) { double t = M[i][j]; M[i][j] = M[p][j]; M[p][j] = t; }
        for (k = i + 1; k < 4; k++)
        {
            double f = M[k][i] / M[i][i];
            for (j = i; j < 5; j++) M[k][j] -= f * M[i][j];
        }
    }
    for (i = 3; i >= 0; i--)
    {
        double s = M[i][4];
        for (j = i + 1; j < 4; j++) s -= M[i][j] * x[j];
        x[i] = s / M[i][i];
    }
    return 1;
}

/* Background and strength of the best fit at a given temperature and shift (linear least
 * squares); returns the residual sum of squares. */
static double linear_fit(const double *wl, const double *y, int n, int band, double *p, double *e)
{
    const LINES *L = lines_for(band, g_spin[band], p[0]);
    double s1 = 0, se = 0, see = 0, sy = 0, sey = 0, det, ss = 0;
    int i;
    for (i = 0; i < n; i++)
    {
        e[i] = envelope(L, wl[i] - p[2], g_a, g_width);
        se += e[i]; see += e[i] * e[i]; sy += y[i]; sey += e[i] * y[i]; s1 += 1;
    }
    det = s1 * see - se * se;
    if (fabs(det) < 1e-300)
        return 1e300;
    p[1] = (see * sy - se * sey) / det;
    p[3] = (s1 * sey - se * sy) / det;
    for (i = 0; i < n; i++)
    {
        double r = y[i] - p[1] - p[3] * e[i];
        ss += r * r;
    }
    return ss;
}

/* Coarse search before the iteration, since the resolved rotational lines give the residual many
 * local minima in temperature and shift: temperatures 100-5000 K on a log scale, then shifts
 * within +-0.5 nm of the guess in 0.02 nm steps, then the temperatures again. */
static void coarse_search(const double *wl, const double *y, int n, int band, double *p, double *e)
{
    double best[4], ss, bss, shift0 = p[2];
    int pass, i;
    memcpy(best, p, sizeof(best));
    bss = linear_fit(wl, y, n, band, best, e);
    for (pass = 0; pass < 3; pass++)
    {
        double q[4];
        memcpy(q, best, sizeof(q));
        for (i = 0; i <= (pass == 1 ? 50 : 24); i++)
        {
            if (pass == 1) q[2] = shift0 - 0.5 + 0.02 * i;
            else q[0] = 100 * pow(50, i / 24.0);
            ss = linear_fit(wl, y, n, band, q, e);
            if (ss < bss) { bss = ss; memcpy(best, q, sizeof(best)); }
        }
    }
    memcpy(p, best, sizeof(best));
}

/* Levenberg-Marquardt least-squares fit of the four coefficients to dIntensity over dWLTable
 * (iSize points). coef holds the initial guess and receives the result; dFitData receives the
 * fitted model. dFitData may be the same array as dIntensity. */
EXPORT void NonLinearFit_NI(double *dWLTable, double *dIntensity, double *coef, double *dFitData, int iSize)
{
    double *y, *f, *ft, *J[4], p[4], pt[4], ss, lambda = 1e-3;
    int i, k, it, band;

    if (!dWLTable || !dIntensity || !coef || iSize < 5)
        return;
    pthread_mutex_lock(&g_lock);
    band = band_of(dWLTable, iSize);
    y = malloc(sizeof(double) * iSize);
    f = malloc(sizeof(double) * iSize);
    ft = malloc(sizeof(double) * iSize);
    for (k = 0; k < 4; k++) J[k] = malloc(sizeof(double) * iSize);
    memcpy(y, dIntensity, sizeof(double) * iSize);
    memcpy(p, coef, sizeof(p));
    if (p[0] < 10) p[0] = 10;
    coarse_search(dWLTable, y, iSize, band, p, ft);

    ss = residual_ss(dWLTable, y, p, iSize, band, f);
    for (it = 0; it < 200; it++)
    {
        double A[4][4], g[4], d[4], sst;
        int better = 0;
        for (k = 0; k < 4; k++)
        {
            double h = (k == 0) ? 1e-4 * p[0] : (k == 2) ? 1e-5 : 1e-6 * (fabs(p[k]) > 1 ? fabs(p[k]) : 1);
            memcpy(pt, p, sizeof(p));
            pt[k] += h;
            for (i = 0; i < iSize; i++)
                J[k][i] = (model(dWLTable[i], pt, g_a, g_width, g_spin[band], band) - f[i]) / h;
        }
        for (k = 0; k < 4; k++)
        {
            int l;
            g[k] = 0;
            for (i = 0; i < iSize; i++) g[k] += J[k][i] * (y[i] - f[i]);
            for (l = 0; l < 4; l++)
            {
                A[k][l] = 0;
                for (i = 0; i < iSize; i++) A[k][l] += J[k][i] * J[l][i];
            }
        }
        while (lambda < 1e12)
        {
            double Ad[4][4];
            int l;
            for (k = 0; k < 4; k++)
                for (l = 0; l < 4; l++)
                    Ad[k][l] = A[k][l] + (k == l ? lambda * (A[k][k] > 0 ? A[k][k] : 1) : 0);
            if (solve4(Ad, g, d))
            {
                for (k = 0; k < 4; k++) pt[k] = p[k] + d[k];
                if (pt[0] < 10) pt[0] = 10;
                sst = residual_ss(dWLTable, y, pt, iSize, band, ft);
                if (sst < ss)
                {
                    double rel = (ss - sst) / (ss > 0 ? ss : 1);
                    memcpy(p, pt, sizeof(p));
                    memcpy(f, ft, sizeof(double) * iSize);
                    ss = sst;
                    lambda = lambda / 10 > 1e-12 ? lambda / 10 : 1e-12;
                    better = rel > 1e-12 ? 1 : 2;
                    break;
                }
            }
            lambda *= 10;
        }
        if (better != 1)
            break;
    }
    memcpy(coef, p, sizeof(p));
    memcpy(dFitData, f, sizeof(double) * iSize);
    for (k = 0; k < 4; k++) free(J[k]);
    free(y);
    free(f);
    free(ft);
    pthread_mutex_unlock(&g_lock);
}
