/*
 * Stand-in for SPdbColor.dll (also loaded as SPdbcolor.dll), the colour library of
 * KSPLIB_COLOR, written from ValteVio's [DllImport] declarations in ValteVio/src/Instrument.cs
 * and how ColorCtl, the result classes of ResultWin, DataProcessing and the u,v -> CCT tool of
 * DataSROES use it: colour of a light or object spectrum with the CIE tables of cie_tables.h, peak
 * data of a spectrum and CCT from CIE 1960 u,v.
 *
 * SpSetColor keeps the pixel wavelengths and the colour settings and builds the grid the other
 * calls work on: 380-780 nm in 1 nm (samplingInterval 0) or 5 nm (1: values interpolated at the
 * grid points, 3: values averaged over each 5 nm band), or the pixel wavelengths inside
 * 380-780 nm (2, any other value). Like the library it replaces it holds one set of settings for
 * the process, so the last SpSetColor wins.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#include "cie_tables.h"

#define EXPORT __attribute__((visibility("default")))

#ifndef M_PI
#define M_PI 3.14159265358979323846
#endif

/* Layouts as marshalled from now.cs: SPCOLORDATA and XYZ2RGB are Pack = 1, CIELAB and COLORSET
 * use the default sequential layout. */
#pragma pack(push, 1)
typedef struct
{
    int R, G, B;
} XYZ2RGB;

typedef struct
{
    double stimulusX, stimulusY, stimulusZ;
    double CIEX, CIEY, CIEU, CIEV, CIEUp, CIEVp;
    double WDX, WDY, WD, WPU;
    double Irradiance, RadiantIntensity, TotalRadiantFlux;
    double Illuminance, LuminousIntensity, TotalLuminousFlux;
    double CCT, Ra;
    double Ri[15];
    XYZ2RGB sXYZ2RGB;
} SPCOLORDATA;
#pragma pack(pop)

typedef struct
{
    double Ls, Las, Lbs, us, vs, LCHs, Cs, hs, HLs, Has, Hbs;
    double DL, Da, Db, dE76, dE94G, dE94T, dE2000, dECMC;
} CIELAB;

typedef struct
{
    double L, a, b;
} REFLAB;

typedef struct
{
    int ColorTarget;
    int length;
    int samplingInterval;
    double inMeasureDistance;
    double inISRadius;
    int ILLUMINANT;
    int Observer;
    double WhiteReflectance;
    int ReferenceLab;
    double OldLabs, Oldas, Oldbs;
    REFLAB RefLabValue;
} COLORSET;

#define VIS_MIN 380.0
#define VIS_MAX 780.0
#define KM 683.0
#define PLANCK_C2 1.4388e-2

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

static COLORSET g_set;
static int g_npix;
static double *g_pixwl;   /* pixel wavelengths, ascending */
static int g_pixrev;      /* 1 when the caller's table is descending */
static int g_n;           /* colour grid */
static double *g_wl, *g_w, *g_xb, *g_yb, *g_zb, *g_vb, *g_ill;
static int g_box;
static int g_haveprev;
static double g_prevlab[3];

/* ---------------------------------------------------------------- tables and spectra */

static double table5(const double *t, int start, int count, double wl)
{
    double p = (wl - start) / 5.0;
    int i;
    if (p < 0 || p > count - 1)
        return 0;
    i = (int)p;
    if (i >= count - 1)
        return t[count - 1];
    p -= i;
    return t[i] * (1 - p) + t[i + 1] * p;
}

static const double *cmf(int observer, int k)
{
    if (observer == 1)
        return k == 0 ? cie_cmf10_x : k == 1 ? cie_cmf10_y : cie_cmf10_z;
    return k == 0 ? cie_cmf2_x : k == 1 ? cie_cmf2_y : cie_cmf2_z;
}

/* Codes of ColorSet.ILLUMINANT: A 0, C 1, D65 2, D50 3. */
static const double *illuminant(int code)
{
    switch (code)
    {
    case 1: return cie_ill_c;
    case 2: return cie_ill_d65;
    case 3: return cie_ill_d50;
    default: return cie_ill_a;
    }
}

/* Value of a pixel spectrum at a wavelength, linear between pixels, 0 outside the table. */
static double pixval(const double *data, int i)
{
    return data[g_pixrev ? g_npix - 1 - i : i];
}

static double pix_interp(const double *data, double wl)
{
    int lo = 0, hi = g_npix - 1;
    if (g_npix < 1 || wl < g_pixwl[0] || wl > g_pixwl[g_npix - 1])
        return 0;
    if (g_npix == 1)
        return pixval(data, 0);
    while (hi - lo > 1)
    {
        int m = (lo + hi) / 2;
        if (g_pixwl[m] <= wl) lo = m; else hi = m;
    }
    if (g_pixwl[hi] == g_pixwl[lo])
        return pixval(data, lo);
    return pixval(data, lo) + (pixval(data, hi) - pixval(data, lo)) * (wl - g_pixwl[lo]) / (g_pixwl[hi] - g_pixwl[lo]);
}

/* Mean of the interpolated pixel spectrum over [a, b]. */
static double pix_mean(const double *data, double a, double b)
{
    double sum = 0, x0 = a, y0 = pix_interp(data, a);
    int i;
    for (i = 0; i < g_npix; i++)
    {
        if (g_pixwl[i] <= a) continue;
        if (g_pixwl[i] >= b) break;
        sum += (pixval(data, i) + y0) * 0.5 * (g_pixwl[i] - x0);
        x0 = g_pixwl[i];
        y0 = pixval(data, i);
    }
    sum += (pix_interp(data, b) + y0) * 0.5 * (b - x0);
    return sum / (b - a);
}

/* The pixel spectrum on the colour grid. */
static void to_grid(const double *data, double *out)
{
    int i;
    for (i = 0; i < g_n; i++)
        out[i] = g_box ? pix_mean(data, g_wl[i] - 2.5, g_wl[i] + 2.5) : pix_interp(data, g_wl[i]);
}

static double planck(double wl_nm, double T)
{
    double l = wl_nm * 1e-9;
    return 1.0 / (pow(l, 5) * (exp(PLANCK_C2 / (l * T)) - 1.0));
}

/* ---------------------------------------------------------------- chromaticity */

static void xyz_to_uv(double X, double Y, double Z, double *u, double *v)
{
    double d = X + 15 * Y + 3 * Z;
    *u = d > 0 ? 4 * X / d : 0;
    *v = d > 0 ? 6 * Y / d : 0;
}

/* CIE 1960 u,v of a Planckian radiator (CIE 1931 2 deg observer, 360-830 nm). */
static void planck_uv(double T, double *u, double *v)
{
    double X = 0, Y = 0, Z = 0;
    int i;
    for (i = 0; i < CIE_CMF_COUNT; i++)
    {
        double p = planck(CIE_CMF_START + 5.0 * i, T);
        X += p * cie_cmf2_x[i];
        Y += p * cie_cmf2_y[i];
        Z += p * cie_cmf2_z[i];
    }
    xyz_to_uv(X, Y, Z, u, v);
}

#define CCT_TMIN 1000.0
#define CCT_TMAX 100000.0
#define CCT_STEPS 464
static double g_locus_u[CCT_STEPS], g_locus_v[CCT_STEPS], g_locus_T[CCT_STEPS];
static int g_locus_ok;

static double locus_d2(double T, double u, double v)
{
    double pu, pv;
    planck_uv(T, &pu, &pv);
    return (pu - u) * (pu - u) + (pv - v) * (pv - v);
}

/* CCT: the temperature of the Planckian locus point nearest to (u, v) in the CIE 1960 diagram,
 * found in a 1 % table and refined by golden-section search. */
static double cct_from_uv(double u, double v)
{
    int i, best = 0;
    double bd = 1e300, a, b, c, d, fc, fd;
    const double g = 0.6180339887498949;
    if (!g_locus_ok)
    {
        for (i = 0; i < CCT_STEPS; i++)
        {
            g_locus_T[i] = CCT_TMIN * pow(1.01, i);
            planck_uv(g_locus_T[i], &g_locus_u[i], &g_locus_v[i]);
        }
        g_locus_ok = 1;
    }
    for (i = 0; i < CCT_STEPS; i++)
    {
        double dd = (g_locus_u[i] - u) * (g_locus_u[i] - u) + (g_locus_v[i] - v) * (g_locus_v[i] - v);
        if (dd < bd) { bd = dd; best = i; }
    }
    a = g_locus_T[best > 0 ? best - 1 : 0];
    b = g_locus_T[best < CCT_STEPS - 1 ? best + 1 : CCT_STEPS - 1];
    c = b - g * (b - a);
    d = a + g * (b - a);
    fc = locus_d2(c, u, v);
    fd = locus_d2(d, u, v);
    for (i = 0; i < 60; i++)
    {
        if (fc < fd) { b = d; d = c; fd = fc; c = b - g * (b - a); fc = locus_d2(c, u, v); }
        else { a = c; c = d; fc = fd; d = a + g * (b - a); fd = locus_d2(d, u, v); }
    }
    return 0.5 * (a + b);
}

/* CIE daylight at a correlated colour temperature, 5 nm from 380 nm (CIE 15). */
static void cie_daylight(double T, double *S)
{
    double xd, yd, M, M1, M2;
    int i;
    if (T < 4000) T = 4000;
    if (T > 25000) T = 25000;
    if (T <= 7000)
        xd = -4.6070e9 / (T * T * T) + 2.9678e6 / (T * T) + 0.09911e3 / T + 0.244063;
    else
        xd = -2.0064e9 / (T * T * T) + 1.9018e6 / (T * T) + 0.24748e3 / T + 0.237040;
    yd = -3.000 * xd * xd + 2.870 * xd - 0.275;
    M = 0.0241 + 0.2562 * xd - 0.7341 * yd;
    M1 = (-1.3515 - 1.7703 * xd + 5.9114 * yd) / M;
    M2 = (0.0300 - 31.4424 * xd + 30.0717 * yd) / M;
    for (i = 0; i < CIE_ILL_COUNT; i++)
    {
        int k = i + (CIE_ILL_START - CIE_CMF_START) / 5;
        S[i] = cie_daylight_s0[k] + M1 * cie_daylight_s1[k] + M2 * cie_daylight_s2[k];
    }
}

/* CIE 13.3 colour rendering indices R1-R15 (R15 with the JIS sample) and Ra of a source given at
 * 5 nm from 380 to 780 nm. */
static void color_rendering(const double *S, double cct, double *Ri, double *Ra)
{
    double R[CIE_ILL_COUNT], uk, vk, ur, vr, ck, dk, cr, dr, Yk = 0, Yr = 0, sum = 0;
    double X, Y, Z;
    int i, j, t, off = (CIE_ILL_START - CIE_CMF_START) / 5;

    if (cct < 5000)
        for (i = 0; i < CIE_ILL_COUNT; i++) R[i] = planck(CIE_ILL_START + 5.0 * i, cct);
    else
        cie_daylight(cct, R);

    X = Y = Z = 0;
    for (i = 0; i < CIE_ILL_COUNT; i++) { X += S[i] * cie_cmf2_x[i + off]; Y += S[i] * cie_cmf2_y[i + off]; Z += S[i] * cie_cmf2_z[i + off]; }
    Yk = Y;
    xyz_to_uv(X, Y, Z, &uk, &vk);
    X = Y = Z = 0;
    for (i = 0; i < CIE_ILL_COUNT; i++) { X += R[i] * cie_cmf2_x[i + off]; Y += R[i] * cie_cmf2_y[i + off]; Z += R[i] * cie_cmf2_z[i + off]; }
    Yr = Y;
    xyz_to_uv(X, Y, Z, &ur, &vr);
    if (Yk <= 0 || Yr <= 0 || vk <= 0 || vr <= 0)
    {
        for (t = 0; t < CIE_TCS_COUNT; t++) Ri[t] = 0;
        *Ra = 0;
        return;
    }
    ck = (4 - uk - 10 * vk) / vk; dk = (1.708 * vk + 0.404 - 1.481 * uk) / vk;
    cr = (4 - ur - 10 * vr) / vr; dr = (1.708 * vr + 0.404 - 1.481 * ur) / vr;

    for (t = 0; t < CIE_TCS_COUNT; t++)
    {
        double W[2], U[2], V[2];
        for (j = 0; j < 2; j++)
        {
            const double *src = j == 0 ? S : R;
            double Ysrc = j == 0 ? Yk : Yr, u, v;
            X = Y = Z = 0;
            for (i = 0; i < CIE_ILL_COUNT; i++)
            {
                double p = src[i] * cie_tcs[t][i];
                X += p * cie_cmf2_x[i + off]; Y += p * cie_cmf2_y[i + off]; Z += p * cie_cmf2_z[i + off];
            }
            X *= 100 / Ysrc; Y *= 100 / Ysrc; Z *= 100 / Ysrc;
            xyz_to_uv(X, Y, Z, &u, &v);
            if (j == 0 && v > 0)
            {
                /* von Kries adaptation of the test sample to the reference white */
                double c = (4 - u - 10 * v) / v, d = (1.708 * v + 0.404 - 1.481 * u) / v;
                double den = 16.518 + 1.481 * cr / ck * c - dr / dk * d;
                u = (10.872 + 0.404 * cr / ck * c - 4 * dr / dk * d) / den;
                v = 5.520 / den;
            }
            W[j] = 25 * cbrt(Y) - 17;
            U[j] = 13 * W[j] * (u - ur);
            V[j] = 13 * W[j] * (v - vr);
        }
        Ri[t] = 100 - 4.6 * sqrt((W[0] - W[1]) * (W[0] - W[1]) + (U[0] - U[1]) * (U[0] - U[1]) + (V[0] - V[1]) * (V[0] - V[1]));
        if (t < 8) sum += Ri[t];
    }
    *Ra = sum / 8;
}

/* Dominant (or, as a negative value, complementary) wavelength and excitation purity of (x, y)
 * seen from the white point (xw, yw), against the spectrum locus 380-780 nm of the observer. */
static void dominant(int observer, double x, double y, double xw, double yw, SPCOLORDATA *cd)
{
    double lx[81], ly[81], dx = x - xw, dy = y - yw, best = -1, bx = 0, by = 0, bwl = 0;
    int i, n = 81, pass;
    for (i = 0; i < n; i++)
    {
        double wl = VIS_MIN + 5.0 * i;
        double X = table5(cmf(observer, 0), CIE_CMF_START, CIE_CMF_COUNT, wl);
        double Y = table5(cmf(observer, 1), CIE_CMF_START, CIE_CMF_COUNT, wl);
        double Z = table5(cmf(observer, 2), CIE_CMF_START, CIE_CMF_COUNT, wl);
        lx[i] = X / (X + Y + Z);
        ly[i] = Y / (X + Y + Z);
    }
    cd->WD = cd->WPU = cd->WDX = cd->WDY = 0;
    if (dx * dx + dy * dy < 1e-14)
        return;
    /* pass 0: the ray towards the sample; pass 1: the opposite ray (complementary wavelength) */
    for (pass = 0; pass < 2 && best < 0; pass++)
    {
        double sx = pass ? -dx : dx, sy = pass ? -dy : dy;
        for (i = 0; i + 1 < n; i++)
        {
            double ex = lx[i + 1] - lx[i], ey = ly[i + 1] - ly[i];
            double den = sx * ey - sy * ex, t, s;
            if (fabs(den) < 1e-15) continue;
            t = ((lx[i] - xw) * ey - (ly[i] - yw) * ex) / den;
            s = ((lx[i] - xw) * sy - (ly[i] - yw) * sx) / den;
            if (t > 0 && s >= 0 && s <= 1 && (best < 0 || t < best))
            {
                best = t;
                bx = xw + t * sx;
                by = yw + t * sy;
                bwl = VIS_MIN + 5.0 * (i + s);
            }
        }
        if (best >= 0 && pass == 1)
        {
            /* purity against the purple line between the ends of the locus */
            double ex = lx[n - 1] - lx[0], ey = ly[n - 1] - ly[0];
            double den = dx * ey - dy * ex;
            bwl = -bwl;
            if (fabs(den) > 1e-15)
            {
                double t = ((lx[0] - xw) * ey - (ly[0] - yw) * ex) / den;
                bx = xw + t * dx;
                by = yw + t * dy;
            }
        }
    }
    if (best < 0)
        return;
    cd->WD = bwl;
    cd->WDX = bx;
    cd->WDY = by;
    cd->WPU = sqrt(dx * dx + dy * dy) / sqrt((bx - xw) * (bx - xw) + (by - yw) * (by - yw));
}

/* sRGB display colour; XYZ already adapted to D65 with Y = 1 for white. */
static int srgb8(double c)
{
    c = c <= 0.0031308 ? 12.92 * c : 1.055 * pow(c, 1 / 2.4) - 0.055;
    c = floor(c * 255 + 0.5);
    return c < 0 ? 0 : c > 255 ? 255 : (int)c;
}

static void to_rgb(double X, double Y, double Z, int scale_to_max, XYZ2RGB *rgb)
{
    double r = 3.2406 * X - 1.5372 * Y - 0.4986 * Z;
    double g = -0.9689 * X + 1.8758 * Y + 0.0415 * Z;
    double b = 0.0557 * X - 0.2040 * Y + 1.0570 * Z;
    double m;
    if (r < 0) r = 0;
    if (g < 0) g = 0;
    if (b < 0) b = 0;
    m = r > g ? (r > b ? r : b) : (g > b ? g : b);
    if (scale_to_max ? m > 0 : m > 1) { r /= m; g /= m; b /= m; }
    rgb->R = srgb8(r);
    rgb->G = srgb8(g);
    rgb->B = srgb8(b);
}

/* Bradford adaptation from white (Xw, Yw, Zw) to D65. */
static void adapt_d65(double Xw, double Yw, double Zw, double *X, double *Y, double *Z)
{
    static const double M[3][3] = { { 0.8951, 0.2664, -0.1614 }, { -0.7502, 1.7135, 0.0367 }, { 0.0389, -0.0685, 1.0296 } };
    static const double Mi[3][3] = { { 0.9869929, -0.1470543, 0.1599627 }, { 0.4323053, 0.5183603, 0.0492912 }, { -0.0085287, 0.0400428, 0.9684867 } };
    double w[3] = { Xw / Yw, 1, Zw / Yw }, d[3] = { 0.95047, 1, 1.08883 }, in[3] = { *X, *Y, *Z };
    double cw[3], cd[3], c[3];
    int i, j;
    for (i = 0; i < 3; i++)
    {
        cw[i] = cd[i] = c[i] = 0;
        for (j = 0; j < 3; j++) { cw[i] += M[i][j] * w[j]; cd[i] += M[i][j] * d[j]; c[i] += M[i][j] * in[j]; }
        c[i] *= cd[i] / cw[i];
    }
    *X = Mi[0][0] * c[0] + Mi[0][1] * c[1] + Mi[0][2] * c[2];
    *Y = Mi[1][0] * c[0] + Mi[1][1] * c[1] + Mi[1][2] * c[2];
    *Z = Mi[2][0] * c[0] + Mi[2][1] * c[1] + Mi[2][2] * c[2];
}

/* ---------------------------------------------------------------- CIELAB and colour differences */

static double lab_f(double t)
{
    return t > 216.0 / 24389.0 ? cbrt(t) : (24389.0 / 27.0 * t + 16) / 116;
}

static double hue_deg(double b, double a)
{
    double h;
    if (a == 0 && b == 0) return 0;
    h = atan2(b, a) * 180 / M_PI;
    return h < 0 ? h + 360 : h;
}

static double de2000(const double *r, const double *s)
{
    double C1 = hypot(r[1], r[2]), C2 = hypot(s[1], s[2]), Cm = (C1 + C2) / 2;
    double G = 0.5 * (1 - sqrt(pow(Cm, 7) / (pow(Cm, 7) + pow(25, 7))));
    double a1 = (1 + G) * r[1], a2 = (1 + G) * s[1];
    double C1p = hypot(a1, r[2]), C2p = hypot(a2, s[2]);
    double h1 = hue_deg(r[2], a1), h2 = hue_deg(s[2], a2);
    double dL = s[0] - r[0], dC = C2p - C1p, dh, dH, Lm, Cmp, hm, T, dT, RC, SL, SC, SH, RT;
    if (C1p * C2p == 0) dh = 0;
    else if (fabs(h2 - h1) <= 180) dh = h2 - h1;
    else if (h2 - h1 > 180) dh = h2 - h1 - 360;
    else dh = h2 - h1 + 360;
    dH = 2 * sqrt(C1p * C2p) * sin(dh * M_PI / 360);
    Lm = (r[0] + s[0]) / 2;
    Cmp = (C1p + C2p) / 2;
    if (C1p * C2p == 0) hm = h1 + h2;
    else if (fabs(h1 - h2) <= 180) hm = (h1 + h2) / 2;
    else if (h1 + h2 < 360) hm = (h1 + h2 + 360) / 2;
    else hm = (h1 + h2 - 360) / 2;
    T = 1 - 0.17 * cos((hm - 30) * M_PI / 180) + 0.24 * cos(2 * hm * M_PI / 180)
        + 0.32 * cos((3 * hm + 6) * M_PI / 180) - 0.20 * cos((4 * hm - 63) * M_PI / 180);
    dT = 30 * exp(-((hm - 275) / 25) * ((hm - 275) / 25));
    RC = 2 * sqrt(pow(Cmp, 7) / (pow(Cmp, 7) + pow(25, 7)));
    SL = 1 + 0.015 * (Lm - 50) * (Lm - 50) / sqrt(20 + (Lm - 50) * (Lm - 50));
    SC = 1 + 0.045 * Cmp;
    SH = 1 + 0.015 * Cmp * T;
    RT = -sin(2 * dT * M_PI / 180) * RC;
    return sqrt((dL / SL) * (dL / SL) + (dC / SC) * (dC / SC) + (dH / SH) * (dH / SH) + RT * (dC / SC) * (dH / SH));
}

/* L*a*b*, L*C*h, CIELUV u*v*, Hunter Lab and the differences from the reference (the previous
 * result, or the set value, as ColorSet.ReferenceLab says). X, Y, Z and the white are on the
 * Y = 100 scale. */
static void fill_lab(double X, double Y, double Z, double Xn, double Yn, double Zn, CIELAB *lab)
{
    double fx = lab_f(X / Xn), fy = lab_f(Y / Yn), fz = lab_f(Z / Zn), up, vp, un, vn, d;
    double s[3], r[3], C1, C2, dC, dH2, sl, sc, sh, F, T, h1;
    memset(lab, 0, sizeof(*lab));
    lab->Ls = lab->LCHs = 116 * fy - 16;
    lab->Las = 500 * (fx - fy);
    lab->Lbs = 200 * (fy - fz);
    lab->Cs = hypot(lab->Las, lab->Lbs);
    lab->hs = hue_deg(lab->Lbs, lab->Las);

    d = X + 15 * Y + 3 * Z;
    up = d > 0 ? 4 * X / d : 0;
    vp = d > 0 ? 9 * Y / d : 0;
    d = Xn + 15 * Yn + 3 * Zn;
    un = 4 * Xn / d;
    vn = 9 * Yn / d;
    lab->us = 13 * lab->Ls * (up - un);
    lab->vs = 13 * lab->Ls * (vp - vn);

    if (Y > 0)
    {
        double q = sqrt(Y / Yn);
        lab->HLs = 100 * q;
        lab->Has = 175.0 / 198.04 * (Xn + Yn) * (X / Xn - Y / Yn) / q;
        lab->Hbs = 70.0 / 218.11 * (Yn + Zn) * (Y / Yn - Z / Zn) / q;
    }

    s[0] = lab->Ls; s[1] = lab->Las; s[2] = lab->Lbs;
    if (g_set.ReferenceLab == 1)
    {
        if (!g_haveprev) memcpy(g_prevlab, s, sizeof(s));
        memcpy(r, g_prevlab, sizeof(r));
    }
    else
    {
        r[0] = g_set.OldLabs; r[1] = g_set.Oldas; r[2] = g_set.Oldbs;
    }
    memcpy(g_prevlab, s, sizeof(s));
    g_haveprev = 1;

    lab->DL = s[0] - r[0];
    lab->Da = s[1] - r[1];
    lab->Db = s[2] - r[2];
    lab->dE76 = sqrt(lab->DL * lab->DL + lab->Da * lab->Da + lab->Db * lab->Db);

    C1 = hypot(r[1], r[2]);
    C2 = hypot(s[1], s[2]);
    dC = C2 - C1;
    dH2 = lab->Da * lab->Da + lab->Db * lab->Db - dC * dC;
    if (dH2 < 0) dH2 = 0;
    /* CIE94, reference chroma; graphic arts kL 1, K1 0.045, K2 0.015; textiles kL 2, K1 0.048, K2 0.014 */
    sc = 1 + 0.045 * C1; sh = 1 + 0.015 * C1;
    lab->dE94G = sqrt(lab->DL * lab->DL + dC * dC / (sc * sc) + dH2 / (sh * sh));
    sc = 1 + 0.048 * C1; sh = 1 + 0.014 * C1;
    lab->dE94T = sqrt(lab->DL * lab->DL / 4 + dC * dC / (sc * sc) + dH2 / (sh * sh));
    lab->dE2000 = de2000(r, s);
    /* CMC(2:1) */
    h1 = hue_deg(r[2], r[1]);
    sl = r[0] < 16 ? 0.511 : 0.040975 * r[0] / (1 + 0.01765 * r[0]);
    sc = 0.0638 * C1 / (1 + 0.0131 * C1) + 0.638;
    F = sqrt(pow(C1, 4) / (pow(C1, 4) + 1900));
    T = (h1 >= 164 && h1 <= 345) ? 0.56 + fabs(0.2 * cos((h1 + 168) * M_PI / 180)) : 0.36 + fabs(0.4 * cos((h1 + 35) * M_PI / 180));
    sh = sc * (F * T + 1 - F);
    lab->dECMC = sqrt((lab->DL / (2 * sl)) * (lab->DL / (2 * sl)) + (dC / sc) * (dC / sc) + dH2 / (sh * sh));
}

/* ---------------------------------------------------------------- exports */

static void free_grid(void)
{
    free(g_wl); free(g_w); free(g_xb); free(g_yb); free(g_zb); free(g_vb); free(g_ill);
    g_wl = g_w = g_xb = g_yb = g_zb = g_vb = g_ill = NULL;
    g_n = 0;
}

/* Keeps the pixel wavelengths (ColorParam.length of them) and the settings, builds the colour
 * grid and returns it with the observer's colour matching functions on it. Returns the grid
 * length, 0 when the pixel table does not reach into 380-780 nm. */
EXPORT int SpSetColor(const double *pArrayWavelength, COLORSET ColorParam, double *doutWavelength,
                      double *outMdfCMFX, double *outMdfCMFY, double *outMdfCMFZ, int *outArraylen)
{
    int i, n = ColorParam.length, cap;
    double lo, hi, step;

    pthread_mutex_lock(&g_lock);
    g_set = ColorParam;
    g_haveprev = 0;
    free(g_pixwl);
    g_pixwl = NULL;
    g_npix = 0;
    free_grid();
    if (outArraylen) outArraylen[0] = 0;
    if (!pArrayWavelength || n < 1)
    {
        pthread_mutex_unlock(&g_lock);
        return 0;
    }

    g_pixwl = malloc(sizeof(double) * n);
    g_npix = n;
    g_pixrev = n > 1 && pArrayWavelength[0] > pArrayWavelength[n - 1];
    for (i = 0; i < n; i++)
        g_pixwl[i] = pArrayWavelength[g_pixrev ? n - 1 - i : i];

    lo = g_pixwl[0] > VIS_MIN ? g_pixwl[0] : VIS_MIN;
    hi = g_pixwl[n - 1] < VIS_MAX ? g_pixwl[n - 1] : VIS_MAX;
    g_box = ColorParam.samplingInterval == 3;
    step = ColorParam.samplingInterval == 0 ? 1 : 5;
    cap = n + 401;
    g_wl = malloc(sizeof(double) * cap);
    if (hi >= lo)
    {
        if (ColorParam.samplingInterval == 0 || ColorParam.samplingInterval == 1 || ColorParam.samplingInterval == 3)
        {
            double wl;
            for (wl = ceil(lo / step - 1e-9) * step; wl <= hi + 1e-9; wl += step)
                g_wl[g_n++] = wl;
        }
        else
        {
            for (i = 0; i < n; i++)
                if (g_pixwl[i] >= lo && g_pixwl[i] <= hi && (g_n == 0 || g_pixwl[i] > g_wl[g_n - 1]))
                    g_wl[g_n++] = g_pixwl[i];
        }
    }
    if (g_n == 0)
    {
        free_grid();
        pthread_mutex_unlock(&g_lock);
        return 0;
    }

    g_w = malloc(sizeof(double) * g_n);
    g_xb = malloc(sizeof(double) * g_n);
    g_yb = malloc(sizeof(double) * g_n);
    g_zb = malloc(sizeof(double) * g_n);
    g_vb = malloc(sizeof(double) * g_n);
    g_ill = malloc(sizeof(double) * g_n);
    for (i = 0; i < g_n; i++)
    {
        double wl = g_wl[i];
        /* trapezoid weights over the grid */
        g_w[i] = g_n == 1 ? 1 : ((i + 1 < g_n ? g_wl[i + 1] : wl) - (i > 0 ? g_wl[i - 1] : wl)) / 2;
        g_xb[i] = table5(cmf(ColorParam.Observer, 0), CIE_CMF_START, CIE_CMF_COUNT, wl);
        g_yb[i] = table5(cmf(ColorParam.Observer, 1), CIE_CMF_START, CIE_CMF_COUNT, wl);
        g_zb[i] = table5(cmf(ColorParam.Observer, 2), CIE_CMF_START, CIE_CMF_COUNT, wl);
        g_vb[i] = table5(cie_cmf2_y, CIE_CMF_START, CIE_CMF_COUNT, wl);
        g_ill[i] = table5(illuminant(ColorParam.ILLUMINANT), CIE_ILL_START, CIE_ILL_COUNT, wl);
        if (doutWavelength) doutWavelength[i] = wl;
        if (outMdfCMFX) outMdfCMFX[i] = g_xb[i];
        if (outMdfCMFY) outMdfCMFY[i] = g_yb[i];
        if (outMdfCMFZ) outMdfCMFZ[i] = g_zb[i];
    }
    if (outArraylen) outArraylen[0] = g_n;
    i = g_n;
    pthread_mutex_unlock(&g_lock);
    return i;
}

/* Chromaticity coordinates, dominant wavelength and display colour shared by both targets. */
static void fill_chromaticity(double X, double Y, double Z, double xw, double yw, SPCOLORDATA *cd)
{
    double s = X + Y + Z, d = X + 15 * Y + 3 * Z;
    cd->stimulusX = X;
    cd->stimulusY = Y;
    cd->stimulusZ = Z;
    cd->CIEX = s > 0 ? X / s : 0;
    cd->CIEY = s > 0 ? Y / s : 0;
    cd->CIEU = d > 0 ? 4 * X / d : 0;
    cd->CIEV = d > 0 ? 6 * Y / d : 0;
    cd->CIEUp = cd->CIEU;
    cd->CIEVp = cd->CIEV * 1.5;
    if (s > 0)
        dominant(g_set.Observer, cd->CIEX, cd->CIEY, xw, yw, cd);
}

/* Colour of a light source. pArrayIrrad is the spectral irradiance per pixel as the program shows
 * it (its irradiance calibration already divides by the integration time, so intTime does not
 * scale it here). outIntpData receives it on the colour grid. Tristimulus values are absolute
 * (Km = 683 lm/W, so Y is the illuminance for an irradiance in W/m2/nm); the radiometric and
 * photometric sums follow with the measurement distance (intensity = E d^2) and the sphere radius
 * (flux = E 4 pi r^2). CCT and the colour rendering indices use the 2 deg observer; L*a*b* takes
 * the light at Y = 100 against the chosen illuminant. */
EXPORT int SpCalColor(double intTime, const double *pArrayIrrad, double *outIntpData, SPCOLORDATA *Colordata, CIELAB *pCIELab)
{
    double *E, X = 0, Y = 0, Z = 0, X2 = 0, Y2 = 0, Z2 = 0, V = 0, Xn = 0, Yn = 0, Zn = 0, irr = 0, u2, v2;
    double S5[CIE_ILL_COUNT], k, d, r;
    SPCOLORDATA cd;
    CIELAB lab;
    int i;
    (void)intTime;

    memset(&cd, 0, sizeof(cd));
    memset(&lab, 0, sizeof(lab));
    pthread_mutex_lock(&g_lock);
    if (g_n == 0 || !pArrayIrrad)
    {
        if (Colordata) *Colordata = cd;
        if (pCIELab) *pCIELab = lab;
        pthread_mutex_unlock(&g_lock);
        return 0;
    }
    E = outIntpData ? outIntpData : malloc(sizeof(double) * g_n);
    to_grid(pArrayIrrad, E);
    for (i = 0; i < g_n; i++)
    {
        double e = E[i] * g_w[i];
        double w2x = table5(cie_cmf2_x, CIE_CMF_START, CIE_CMF_COUNT, g_wl[i]);
        double w2z = table5(cie_cmf2_z, CIE_CMF_START, CIE_CMF_COUNT, g_wl[i]);
        X += e * g_xb[i]; Y += e * g_yb[i]; Z += e * g_zb[i];
        X2 += e * w2x; Y2 += e * g_vb[i]; Z2 += e * w2z;
        V += e * g_vb[i];
        Xn += g_ill[i] * g_xb[i] * g_w[i]; Yn += g_ill[i] * g_yb[i] * g_w[i]; Zn += g_ill[i] * g_zb[i] * g_w[i];
    }
    for (i = 0; i + 1 < g_npix; i++)
        irr += (pixval(pArrayIrrad, i) + pixval(pArrayIrrad, i + 1)) * 0.5 * (g_pixwl[i + 1] - g_pixwl[i]);

    fill_chromaticity(KM * X, KM * Y, KM * Z, 1.0 / 3, 1.0 / 3, &cd);
    cd.Irradiance = irr;
    cd.Illuminance = KM * V;
    d = g_set.inMeasureDistance;
    r = g_set.inISRadius;
    cd.RadiantIntensity = irr * d * d;
    cd.LuminousIntensity = cd.Illuminance * d * d;
    cd.TotalRadiantFlux = irr * 4 * M_PI * r * r;
    cd.TotalLuminousFlux = cd.Illuminance * 4 * M_PI * r * r;

    xyz_to_uv(X2, Y2, Z2, &u2, &v2);
    if (Y2 > 0)
    {
        cd.CCT = cct_from_uv(u2, v2);
        for (i = 0; i < CIE_ILL_COUNT; i++)
            S5[i] = pix_interp(pArrayIrrad, CIE_ILL_START + 5.0 * i);
        color_rendering(S5, cd.CCT, cd.Ri, &cd.Ra);
    }
    if (Y > 0)
    {
        double x = cd.CIEX, y = cd.CIEY;
        to_rgb(x / y, 1, (1 - x - y) / y, 1, &cd.sXYZ2RGB);
        k = 100 / Y;
        fill_lab(X * k, 100, Z * k, Xn * 100 / Yn, 100, Zn * 100 / Yn, &lab);
    }
    if (!outIntpData) free(E);
    if (Colordata) *Colordata = cd;
    if (pCIELab) *pCIELab = lab;
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* Colour of an object. pArrayIrrad is the reflectance per pixel in percent (the program has
 * already scaled it by the white reflectance); outIntpData receives it on the colour grid.
 * X, Y, Z are relative to the perfect reflecting diffuser under the chosen illuminant (Y = 100);
 * the dominant wavelength is seen from the illuminant's white point. */
EXPORT int SpCalColor_Object(const double *pArrayIrrad, double *outIntpData, SPCOLORDATA *Colordata, CIELAB *pCIELab)
{
    double *R, X = 0, Y = 0, Z = 0, Xn = 0, Yn = 0, Zn = 0, X2 = 0, Y2 = 0, Z2 = 0, k, u2, v2, aX, aY, aZ;
    SPCOLORDATA cd;
    CIELAB lab;
    int i;

    memset(&cd, 0, sizeof(cd));
    memset(&lab, 0, sizeof(lab));
    pthread_mutex_lock(&g_lock);
    if (g_n == 0 || !pArrayIrrad)
    {
        if (Colordata) *Colordata = cd;
        if (pCIELab) *pCIELab = lab;
        pthread_mutex_unlock(&g_lock);
        return 0;
    }
    R = outIntpData ? outIntpData : malloc(sizeof(double) * g_n);
    to_grid(pArrayIrrad, R);
    for (i = 0; i < g_n; i++)
    {
        double s = g_ill[i] * g_w[i], sr = s * R[i] / 100;
        X += sr * g_xb[i]; Y += sr * g_yb[i]; Z += sr * g_zb[i];
        Xn += s * g_xb[i]; Yn += s * g_yb[i]; Zn += s * g_zb[i];
        X2 += sr * table5(cie_cmf2_x, CIE_CMF_START, CIE_CMF_COUNT, g_wl[i]);
        Y2 += sr * g_vb[i];
        Z2 += sr * table5(cie_cmf2_z, CIE_CMF_START, CIE_CMF_COUNT, g_wl[i]);
    }
    if (Yn > 0)
    {
        k = 100 / Yn;
        X *= k; Y *= k; Z *= k; Xn *= k; Yn = 100; Zn *= k;
        fill_chromaticity(X, Y, Z, Xn / (Xn + Yn + Zn), Yn / (Xn + Yn + Zn), &cd);
        xyz_to_uv(X2, Y2, Z2, &u2, &v2);
        if (Y2 > 0)
            cd.CCT = cct_from_uv(u2, v2);
        aX = X / 100; aY = Y / 100; aZ = Z / 100;
        adapt_d65(Xn, Yn, Zn, &aX, &aY, &aZ);
        to_rgb(aX, aY, aZ, 0, &cd.sXYZ2RGB);
        fill_lab(X, Y, Z, Xn, Yn, Zn, &lab);
    }
    if (!outIntpData) free(R);
    if (Colordata) *Colordata = cd;
    if (pCIELab) *pCIELab = lab;
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* CCT from CIE 1960 u, v. */
EXPORT double Calculate_CCT_uv(double u, double v)
{
    double t;
    pthread_mutex_lock(&g_lock);
    t = cct_from_uv(u, v);
    pthread_mutex_unlock(&g_lock);
    return t;
}

static double grid_wl(int i)
{
    return i < g_n ? g_wl[i] : i;
}

/* Wavelength where the half maximum h is crossed between points i and j. */
static double cross(const double *I, int i, int j, double h)
{
    if (I[i] == I[j]) return grid_wl(i);
    return grid_wl(i) + (grid_wl(j) - grid_wl(i)) * (h - I[i]) / (I[j] - I[i]);
}

/* Peak data of a spectrum on the colour grid (len values): PeakWavelength[0] the maximum (vertex
 * of a parabola through the top three points), SubPeakwavelength[0..nSubPK-1] the next highest
 * local maxima (highest within +-width points and at least threshold % of the maximum, 0 when
 * there are fewer), pCenterWL[0] the middle and FWHM[0] the width of the main peak at half
 * maximum, pCentroidWL[0] the intensity-weighted mean wavelength of the points at or above the
 * threshold. Returns the number of peaks found. */
EXPORT int SpPeak(const double *pArrayIrrad, int len, double threshold, int width, int nSubPK,
                  double *PeakWavelength, double *SubPeakwavelength, double *pCenterWL, double *pCentroidWL, double *FWHM)
{
    int i, j, m = 0, found = 0;
    double max, thr, half, sw = 0, swl = 0, left, right;
    int *cand;
    int ncand = 0;

    if (!pArrayIrrad || len < 1)
        return 0;
    pthread_mutex_lock(&g_lock);
    if (g_n > 0 && len > g_n) len = g_n;
    if (width < 1) width = 1;
    for (i = 1; i < len; i++)
        if (pArrayIrrad[i] > pArrayIrrad[m]) m = i;
    max = pArrayIrrad[m];
    thr = max * threshold / 100;
    half = max / 2;

    if (PeakWavelength)
    {
        PeakWavelength[0] = grid_wl(m);
        if (m > 0 && m < len - 1)
        {
            double x0 = grid_wl(m - 1), x1 = grid_wl(m), x2 = grid_wl(m + 1);
            double y0 = pArrayIrrad[m - 1], y1 = pArrayIrrad[m], y2 = pArrayIrrad[m + 1];
            double den = (x0 - x1) * (x0 - x2) * (x1 - x2);
            double A = (x2 * (y1 - y0) + x1 * (y0 - y2) + x0 * (y2 - y1)) / den;
            double B = (x2 * x2 * (y0 - y1) + x1 * x1 * (y2 - y0) + x0 * x0 * (y1 - y2)) / den;
            if (A < 0)
                PeakWavelength[0] = -B / (2 * A);
        }
    }
    if (max > 0) found = 1;

    left = grid_wl(0);
    for (i = m; i > 0; i--)
        if (pArrayIrrad[i - 1] < half) { left = cross(pArrayIrrad, i - 1, i, half); break; }
    right = grid_wl(len - 1);
    for (i = m; i < len - 1; i++)
        if (pArrayIrrad[i + 1] < half) { right = cross(pArrayIrrad, i, i + 1, half); break; }
    if (FWHM) FWHM[0] = right - left;
    if (pCenterWL) pCenterWL[0] = (left + right) / 2;

    for (i = 0; i < len; i++)
        if (pArrayIrrad[i] >= thr && pArrayIrrad[i] > 0) { sw += pArrayIrrad[i]; swl += pArrayIrrad[i] * grid_wl(i); }
    if (pCentroidWL) pCentroidWL[0] = sw > 0 ? swl / sw : 0;

    cand = malloc(sizeof(int) * (len > 0 ? len : 1));
    for (i = 0; i < len; i++)
    {
        int ok = pArrayIrrad[i] >= thr && pArrayIrrad[i] > 0 && abs(i - m) > width;
        for (j = i - width; ok && j <= i + width; j++)
        {
            if (j < 0 || j >= len || j == i) continue;
            if (j < i ? pArrayIrrad[j] >= pArrayIrrad[i] : pArrayIrrad[j] > pArrayIrrad[i]) ok = 0;
        }
        if (ok) cand[ncand++] = i;
    }
    for (i = 0; i < nSubPK; i++)
    {
        int b = -1;
        for (j = 0; j < ncand; j++)
            if (cand[j] >= 0 && (b < 0 || pArrayIrrad[cand[j]] > pArrayIrrad[cand[b]])) b = j;
        if (SubPeakwavelength) SubPeakwavelength[i] = b >= 0 ? grid_wl(cand[b]) : 0;
        if (b >= 0) { cand[b] = -1; found++; }
    }
    free(cand);
    pthread_mutex_unlock(&g_lock);
    return found;
}
