/*
 * Stand-in for SPdbUSBm.dll, the driver of the USB spectrometers (KSPLIB_USB), written from
 * ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_USB.cs and how DeviceInit,
 * DataProcessing and DeviceSetUSB use them. Channels 0, 1, ... are the sections usb0, usb1, ...
 * of devices.conf. Status 1 is success, negative values are the driver's error codes.
 * Shutter position 0 blocks the light: the program reads its dark with 0 and measures with 1.
 */
#include "spsim.h"

#include <math.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define MAX_CH 10
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_SHUTTER_VALUE (-110)
#define SP_ERROR_FW_POSITION (-111)
#define SP_ERROR_NOTFINDDEVICE (-115)
#define SP_ERROR_INVALID_INPUTCHANNEL (-121)

static struct {
    int open;
    double inttime;          /* ms */
    int trigger, intmode, edge, autodark, tec, shutter, cf, skip, safemem;
} g_ch[MAX_CH];
static int g_scf;

static const sim_device *dev(short ch)
{
    char name[16];
    if (ch < 0 || ch >= MAX_CH) return NULL;
    strcpy(name, "usb");
    name[3] = (char)('0' + ch);
    name[4] = 0;
    const sim_device *d = sim_find(name);
    if (d && !g_ch[ch].open) {
        g_ch[ch].open = 1;
        g_ch[ch].inttime = 10;
        g_ch[ch].shutter = 1;
        g_ch[ch].cf = 1;
    }
    return d;
}

static short read_frame(const sim_device *d, short ch, int *out, int average, int light)
{
    double buf[SIM_MAX_PIXELS];
    double t = g_ch[ch].inttime;
    if (average < 1) average = 1;
    sim_expose(t * average);
    if (d->shutter && g_ch[ch].shutter == 0) light = 0;
    sim_frame(d, d->pixels, t, average, light, 1.0 / (g_ch[ch].cf > 1 ? g_ch[ch].cf : 1), buf);
    double offset = g_ch[ch].autodark ? d->dark + d->darkcurrent * t : 0;
    for (int i = 0; i < d->pixels; i++) {
        double v = buf[i] - offset;
        out[i] = v < 0 ? 0 : (int)lround(v);
    }
    return 1;
}

EXPORT short spTestAllChannels(short sOrderType)
{
    (void)sOrderType;
    int n = sim_count("usb");
    for (short ch = 0; ch < n && ch < MAX_CH; ch++) dev(ch);
    return (short)(n < MAX_CH ? n : MAX_CH);
}

EXPORT short spDevInfo(char *Model, char *Serial, short sChannel)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    sim_copy(Model, d->model, 32);
    sim_copy(Serial, d->serial, 32);
    return 1;
}

EXPORT short spGetCCDType(short sChannel)
{
    const sim_device *d = dev(sChannel);
    return d ? (short)d->ccdtype : SP_ERROR_INVALID_INPUTCHANNEL;
}

EXPORT short spSetupGivenChannel(short sChannel)
{
    return dev(sChannel) ? 1 : SP_ERROR_NOTFINDDEVICE;
}

EXPORT short spInitGivenChannel(short sCCDType, short sChannel)
{
    if (sCCDType < 0) return SP_ERROR_INPUT_PARAM;
    return dev(sChannel) ? 1 : SP_ERROR_NOTFINDDEVICE;
}

EXPORT short spSetDblIntEx(double dIntTime, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (dIntTime < 0) return SP_ERROR_INPUT_PARAM;
    g_ch[sChannel].inttime = dIntTime;
    return 1;
}

EXPORT short spSetIntEx(int lIntTime, short sChannel)
{
    return spSetDblIntEx((double)lIntTime, sChannel);
}

EXPORT short spSetTrgEx(short sTrgType, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].trigger = sTrgType;
    return 1;
}

EXPORT short spReadDark(int *lpDarkArray, int Avg, short sChannel)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!lpDarkArray) return SP_ERROR_INPUT_PARAM;
    return read_frame(d, sChannel, lpDarkArray, Avg, 0);
}

EXPORT short spAutoDark(short sAutoDark, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].autodark = sAutoDark != 0;
    return 1;
}

EXPORT short spReadDataEx(int *lpArray, short sChannel)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!lpArray) return SP_ERROR_INPUT_PARAM;
    return read_frame(d, sChannel, lpArray, 1, 1);
}

/* sTimeAve frames averaged in the driver; usFFTMax (the driver's smoothing limit) is not simulated. */
EXPORT short spReadDataAdvEx(int *lpArray, short sTimeAve, short usFFTMax, short sChannel)
{
    (void)usFFTMax;
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!lpArray) return SP_ERROR_INPUT_PARAM;
    return read_frame(d, sChannel, lpArray, sTimeAve, 1);
}

/* The wavelength of each of the PixelCnt pixels, and the calibration points behind the table. */
EXPORT short spGetWLTableADV(double *WLTable, int PixelCnt, int *PointCnt, double *Pixel, double *Wavelength, short sChannel)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!WLTable || PixelCnt <= 0) return SP_ERROR_INPUT_PARAM;
    for (int i = 0; i < PixelCnt; i++) WLTable[i] = sim_wavelength(d, i + 1);
    double px[20], wl[20];
    int n = sim_calibration_points(d, d->pixels, px, wl, 20);
    if (PointCnt) PointCnt[0] = (Pixel && Wavelength) ? n : 0;
    for (int i = 0; Pixel && Wavelength && i < n; i++) {
        Pixel[i] = px[i];
        Wavelength[i] = wl[i];
    }
    return 1;
}

EXPORT short spSetTEC(int lTEC, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].tec = lTEC;
    return 1;
}

EXPORT short spPolyFit(double *x, double *y, short numPts, double *coefs, short order)
{
    return (short)sim_polyfit(x, y, numPts, coefs, order);
}

EXPORT void spPolyCalc(double *coefs, short order, double x, double *y)
{
    if (y) *y = coefs ? sim_polycalc(coefs, order, x) : 0;
}

EXPORT short spSetSCF(void)
{
    g_scf = 1;
    return 1;
}

/* Stray light: the level of the darkest 2 % of the dark-corrected pixels, taken off every pixel. */
static int cmp_double(const void *a, const void *b)
{
    double x = *(const double *)a, y = *(const double *)b;
    return (x > y) - (x < y);
}

EXPORT short spCalSCF(int PixelNum, double *DataArray, double *DarkArray, double *pArray)
{
    if (PixelNum <= 0 || !DataArray || !DarkArray || !pArray) return SP_ERROR_INPUT_PARAM;
    double *sorted = malloc(sizeof(double) * (size_t)PixelNum);
    if (!sorted) return SP_ERROR_INPUT_PARAM;
    for (int i = 0; i < PixelNum; i++) sorted[i] = DataArray[i] - DarkArray[i];
    qsort(sorted, (size_t)PixelNum, sizeof(double), cmp_double);
    int n = PixelNum / 50 > 0 ? PixelNum / 50 : 1;
    double stray = 0;
    for (int i = 0; i < n; i++) stray += sorted[i];
    stray /= n;
    free(sorted);
    for (int i = 0; i < PixelNum; i++) pArray[i] = DataArray[i] - DarkArray[i] - stray;
    return 1;
}

EXPORT short spSetSkip(int nSkipCount, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].skip = nSkipCount;
    return 1;
}

EXPORT short spSetSafeMemory(int bSafeMemory, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].safemem = bSafeMemory;
    return 1;
}

/* Element 0: 1 for a high-speed USB link. */
EXPORT short spCheckSpeedMode(int *nCheckSpeed, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (nCheckSpeed) nCheckSpeed[0] = 1;
    return 1;
}

EXPORT short spSetIntMode(short IntMode, double dIntTime, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (dIntTime < 0) return SP_ERROR_INPUT_PARAM;
    g_ch[sChannel].intmode = IntMode;
    g_ch[sChannel].inttime = dIntTime;
    return 1;
}

EXPORT short spSetExtEdgeMode(short EdgeMode, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].edge = EdgeMode;
    return 1;
}

EXPORT short spGetDevIsNew(short sChannel)
{
    const sim_device *d = dev(sChannel);
    return d ? (short)d->isnew : SP_ERROR_INVALID_INPUTCHANNEL;
}

/* Undoes the sensor's nonlinearity: finds x with x * (n0 + n1 x + n2 x^2 + n3 x^3) = reading. */
EXPORT short spCalcNLCDataEx(int *lpDarkCorrectionArray, int *lpNLCorrectionArray, short sChannel)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!lpDarkCorrectionArray || !lpNLCorrectionArray) return SP_ERROR_INPUT_PARAM;
    const double *n = d->nlc;
    for (int i = 0; i < d->pixels; i++) {
        double m = lpDarkCorrectionArray[i], x = m;
        for (int k = 0; k < 20; k++) {
            double f = x * (n[0] + x * (n[1] + x * (n[2] + x * n[3]))) - m;
            double df = n[0] + x * (2 * n[1] + x * (3 * n[2] + x * 4 * n[3]));
            if (df == 0) break;
            double step = f / df;
            x -= step;
            if (fabs(step) < 1e-6) break;
        }
        lpNLCorrectionArray[i] = (int)lround(x);
    }
    return 1;
}

EXPORT short spCloseGivenChannel(short sChannel)
{
    if (sChannel < 0 || sChannel >= MAX_CH) return SP_ERROR_INVALID_INPUTCHANNEL;
    g_ch[sChannel].open = 0;
    return 1;
}

/* 1 when the device has a built-in shutter. */
EXPORT short spInsShutter(short sChannel)
{
    const sim_device *d = dev(sChannel);
    return d ? (short)(d->shutter != 0) : SP_ERROR_INVALID_INPUTCHANNEL;
}

EXPORT short spSetShutterPos(short nShutter, short sChannel)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!d->shutter || (nShutter != 0 && nShutter != 1)) return SP_ERROR_SHUTTER_VALUE;
    g_ch[sChannel].shutter = nShutter;
    return 1;
}

/* Feedback capacitance of the readout, 0: 1 pF, 1: 10 pF; the signal scales with 1 / capacitance. */
EXPORT short spSelectCF(int lCF, short sChannel)
{
    if (!dev(sChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (lCF != 0 && lCF != 1) return SP_ERROR_INPUT_PARAM;
    g_ch[sChannel].cf = lCF ? 10 : 1;
    return 1;
}
