/*
 * Stand-in for SPdbUSBIRCSV5.dll, the version-5 driver of the SM301 NIR array
 * (KSPLIB_301V5USB), written from ValteVio's [DllImport] declarations in
 * ValteVio/src/DataSROES.Types.cs. The device is the [sm301] section of devices.conf.
 */
#include "spsim.h"

#include <math.h>

#define EXPORT __attribute__((visibility("default")))
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_NOTFINDDEVICE (-115)

static int g_inttime = 10, g_well, g_tec;
static double g_setpoint = -10;

/* The integration time is a step count, as for SPdbUSBABR6: 3.2 x (step - 1) + 4.025 us. */
static double exposure_ms(int step)
{
    return step > 0 ? (3.2 * (step - 1) + 4.025) / 1000.0 : 0;
}

static const sim_device *dev(void)
{
    return sim_find("sm301");
}

static double temperature(const sim_device *d)
{
    return g_tec ? g_setpoint : d->temperature;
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

EXPORT int spBalanceEx(int lWellIndex)
{
    if (!dev()) return SP_ERROR_NOTFINDDEVICE;
    g_well = lWellIndex;
    return 1;
}

/* lDataDir 1 returns the pixels in reverse order; lBit (the readout's bit mode) is not simulated. */
EXPORT int spReadDataEx(int lBit, int lDataDir, int *lpPixArray)
{
    (void)lBit;
    const sim_device *d = dev();
    if (!d) return SP_ERROR_NOTFINDDEVICE;
    if (!lpPixArray) return SP_ERROR_INPUT_PARAM;
    double buf[SIM_MAX_PIXELS];
    sim_device cooled = *d;
    cooled.darkcurrent = d->darkcurrent * pow(2.0, (temperature(d) - 25.0) / 7.0);
    sim_expose(exposure_ms(g_inttime));
    sim_frame(&cooled, d->pixels, exposure_ms(g_inttime), 1, 1, 1.0, buf);
    for (int i = 0; i < d->pixels; i++)
        lpPixArray[i] = (int)lround(buf[lDataDir == 1 ? d->pixels - 1 - i : i]);
    return 1;
}

EXPORT int spSetIntTimeEx(int lIntegTime)
{
    if (!dev()) return SP_ERROR_NOTFINDDEVICE;
    if (lIntegTime < 0) return SP_ERROR_INPUT_PARAM;
    g_inttime = lIntegTime;
    return 1;
}

/* Status [0] cooler on; values [0] temperature (deg C), [1] offset from the set point (m deg C). */
EXPORT int spReadStatusTE(int *lStatusTE, double *dTeVal)
{
    const sim_device *d = dev();
    if (!d) return SP_ERROR_NOTFINDDEVICE;
    if (lStatusTE) lStatusTE[0] = g_tec;
    if (dTeVal) {
        dTeVal[0] = temperature(d);
        dTeVal[1] = (temperature(d) - g_setpoint) * 1000.0;
    }
    return 1;
}

EXPORT int spSetTECoolerEx(int lTECoolerOn, int lTECtemp)
{
    if (!dev()) return SP_ERROR_NOTFINDDEVICE;
    g_tec = lTECoolerOn != 0;
    g_setpoint = lTECtemp;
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

EXPORT int spCloseEx(void)
{
    return 1;
}

EXPORT int spSetIniVarEx(void)
{
    return dev() ? 1 : SP_ERROR_NOTFINDDEVICE;
}
