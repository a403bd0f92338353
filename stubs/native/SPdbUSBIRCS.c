/*
 * Stand-in for SPdbUSBIRCS.dll, the older driver of the SM301 NIR array (KSPLIB_301USB),
 * written from ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_301USB.cs.
 * The device is the [sm301] section of devices.conf; the driver opens one board.
 */
#include "spsim.h"

#include <math.h>

#define EXPORT __attribute__((visibility("default")))
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_NOTFINDDEVICE (-115)

static int g_inttime = 10, g_well, g_tec;

/* The integration time is a step count, as for SPdbUSBABR6: 3.2 x (step - 1) + 4.025 us. */
static double exposure_ms(int step)
{
    return step > 0 ? (3.2 * (step - 1) + 4.025) / 1000.0 : 0;
}

static const sim_device *dev(void)
{
    return sim_find("sm301");
}

/* Fills element 0 of each array with the integration time, the pixel count and the well index. */
EXPORT int spTestBoard(int *lIntTime, int *lPxlNum, int *lWellIdx, int lArrayMode)
{
    (void)lArrayMode;
    const sim_device *d = dev();
    if (!d) return 0;
    if (lIntTime) lIntTime[0] = g_inttime;
    if (lPxlNum) lPxlNum[0] = d->pixels;
    if (lWellIdx) lWellIdx[0] = g_well;
    return 1;
}

EXPORT int spBalanceEx(int lTECollerOn, int lWellIndex)
{
    if (!dev()) return SP_ERROR_NOTFINDDEVICE;
    g_tec = lTECollerOn != 0;
    g_well = lWellIndex;
    return 1;
}

/* lNumAve frames averaged; lBit (the readout's bit mode) is not simulated. */
EXPORT int spReadDataEx(int lBit, int lNumAve, int *lpPixArray)
{
    (void)lBit;
    const sim_device *d = dev();
    if (!d) return SP_ERROR_NOTFINDDEVICE;
    if (!lpPixArray) return SP_ERROR_INPUT_PARAM;
    if (lNumAve < 1) lNumAve = 1;
    double buf[SIM_MAX_PIXELS];
    sim_device cooled = *d;
    if (g_tec) cooled.darkcurrent = d->darkcurrent * pow(2.0, (-10.0 - 25.0) / 7.0);
    sim_expose(exposure_ms(g_inttime) * lNumAve);
    sim_frame(&cooled, d->pixels, exposure_ms(g_inttime), lNumAve, 1, 1.0, buf);
    for (int i = 0; i < d->pixels; i++) lpPixArray[i] = (int)lround(buf[i]);
    return 1;
}

EXPORT int spSetIntTimeEx(int lIntegTime)
{
    if (!dev()) return SP_ERROR_NOTFINDDEVICE;
    if (lIntegTime < 0) return SP_ERROR_INPUT_PARAM;
    g_inttime = lIntegTime;
    return 1;
}

EXPORT int spSetTECoolerEx(int sTECoolerOn)
{
    if (!dev()) return SP_ERROR_NOTFINDDEVICE;
    g_tec = sTECoolerOn != 0;
    return 1;
}

EXPORT int spPolyFit(double *x, double *y, short numPts, double *coefs, short order)
{
    return sim_polyfit(x, y, numPts, coefs, order);
}

EXPORT void spPolyCalc(double *coefs, short order, double x, double *y)
{
    if (y) y[0] = coefs ? sim_polycalc(coefs, order, x) : 0;
}

EXPORT int spStoreAllEx(void)
{
    return dev() ? 1 : SP_ERROR_NOTFINDDEVICE;
}

EXPORT short spCloseEx(void)
{
    return 1;
}
