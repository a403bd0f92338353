/*
 * Stand-in for SPdbUSBABR6.dll, the driver of the SM301 NIR array on USB (KSPLIB_301BV6USB),
 * written from ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_301BV6USB.cs
 * (stdcall, the same as cdecl on x86-64 Linux) and how DeviceInit and DataProcessing use them.
 * The device is the [sm301] section of devices.conf, channel 0. Shutter position 0 closes the
 * shutter (dark), 1 opens it. The TE cooler pulls the sensor temperature towards its set point.
 * The integration time is the step count the program keeps for this sensor (SMPropertiesClass):
 * an exposure of 3.2 x (step - 1) + 4.025 us.
 */
#include "spsim.h"

#include <math.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_SHUTTER_VALUE (-110)
#define SP_ERROR_INVALID_INPUTCHANNEL (-121)
#define READOUT_MS 10.0      /* readout and USB transfer of a frame, beside the exposure */

static struct {
    int init;
    int inttime;             /* steps */
    int skim, welldepth, shutter, trigger, polarity, delay, delaymode, uniform, tecpower;
    double setpoint, temp, tlast;
} g;

static double now_s(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec * 1e-9;
}

static const sim_device *dev(int ch)
{
    const sim_device *d = ch == 0 ? sim_find("sm301") : NULL;
    if (d && !g.init) {
        g.init = 1;
        g.inttime = 10;
        g.shutter = 1;
        g.setpoint = -10;
        g.temp = d->temperature;
        g.tlast = now_s();
    }
    return d;
}

/* Sensor temperature: first-order approach (20 s) to the set point, or to ambient when off. */
static double temperature(const sim_device *d)
{
    double t = now_s(), target = g.tecpower ? g.setpoint : d->temperature;
    g.temp = target + (g.temp - target) * exp(-(t - g.tlast) / 20.0);
    g.tlast = t;
    return g.temp;
}

static double exposure_ms(int step)
{
    return step > 0 ? (3.2 * (step - 1) + 4.025) / 1000.0 : 0;
}

static int read_frame(int ch, int *out)
{
    const sim_device *d = dev(ch);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!out) return SP_ERROR_INPUT_PARAM;
    sim_device cooled = *d;
    /* Dark current of the NIR array doubles every 7 degrees. */
    cooled.darkcurrent = d->darkcurrent * pow(2.0, (temperature(d) - 25.0) / 7.0);
    double buf[SIM_MAX_PIXELS];
    sim_expose(exposure_ms(g.inttime) + READOUT_MS);
    sim_frame(&cooled, d->pixels, exposure_ms(g.inttime), 1, g.shutter == 1, 1.0, buf);
    for (int i = 0; i < d->pixels; i++) out[i] = (int)lround(buf[i]);
    return 1;
}

EXPORT int spTestBoard(void)
{
    return dev(0) ? 1 : 0;
}

EXPORT int spBalanceEx(int lChannel, int lGlobalSkimOption)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (lGlobalSkimOption < 0 || lGlobalSkimOption > 2) return SP_ERROR_INPUT_PARAM;
    g.skim = lGlobalSkimOption;
    return 1;
}

EXPORT int spReadDataEx(int lChannel, int *plPixArray)
{
    return read_frame(lChannel, plPixArray);
}

/* External trigger: the stand-in has no trigger line, so the frame starts at once. */
EXPORT int spReadDataEx_ExtTrg(int lChannel, int *plPixArray)
{
    return read_frame(lChannel, plPixArray);
}

EXPORT int spSetIntTimeEx(int lChannel, int lIntegTime)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (lIntegTime < 0) return SP_ERROR_INPUT_PARAM;
    g.inttime = lIntegTime;
    return 1;
}

/* Status: [0] cooler power, [1] 1 when within 0.1 degree of the set point.
 * Values: [0] sensor temperature (deg C), [1] its offset from the set point (m deg C). */
EXPORT int spReadStatusTE(int lChannel, int lNumAvg, int *lStatusTE, double *dTeVal)
{
    (void)lNumAvg;
    const sim_device *d = dev(lChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    double t = temperature(d);
    if (lStatusTE) {
        lStatusTE[0] = g.tecpower;
        lStatusTE[1] = g.tecpower && fabs(t - g.setpoint) < 0.1;
    }
    if (dTeVal) {
        dTeVal[0] = t;
        dTeVal[1] = (t - g.setpoint) * 1000.0;
    }
    return 1;
}

EXPORT int spSetTECoolerEx(int lChannel, double dTECTemp)
{
    const sim_device *d = dev(lChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    temperature(d);
    g.setpoint = dTECTemp;
    return 1;
}

EXPORT int spTECoolerPWR(int lChannel, int lTEPowerState)
{
    const sim_device *d = dev(lChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    temperature(d);
    g.tecpower = lTEPowerState != 0;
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

EXPORT int spStoreAllEx(int lChannel)
{
    return dev(lChannel) ? 1 : SP_ERROR_INVALID_INPUTCHANNEL;
}

EXPORT int spSetIniVarEx(int lChannel)
{
    return dev(lChannel) ? 1 : SP_ERROR_INVALID_INPUTCHANNEL;
}

EXPORT int spSetWellDepth(int lChannel, int lWellDepth)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (lWellDepth < 0) return SP_ERROR_INPUT_PARAM;
    g.welldepth = lWellDepth;
    return 1;
}

EXPORT int spSetShutterPos(int lChannel, int lShutterPos)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (lShutterPos != 0 && lShutterPos != 1) return SP_ERROR_SHUTTER_VALUE;
    g.shutter = lShutterPos;
    return 1;
}

EXPORT int spConfgTrigger(int lChannel, int lTriggerPolarity)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g.polarity = lTriggerPolarity;
    return 1;
}

EXPORT int spConfgTriggerDelay(int lChannel, int lTrigDelayValue, int lTrigDelayMode)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g.delay = lTrigDelayValue;
    g.delaymode = lTrigDelayMode;
    return 1;
}

EXPORT int spSetExtTrgMode(int lChannel, int lExtTrgState)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g.trigger = lExtTrgState != 0;
    return 1;
}

EXPORT int spGetWLTable(int lChannel, double *WLTable)
{
    const sim_device *d = dev(lChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    if (!WLTable) return SP_ERROR_INPUT_PARAM;
    for (int i = 0; i < d->pixels; i++) WLTable[i] = sim_wavelength(d, i + 1);
    return 1;
}

EXPORT short spDevInfo(short sChannel, char *Model, char *Serial)
{
    const sim_device *d = dev(sChannel);
    if (!d) return SP_ERROR_INVALID_INPUTCHANNEL;
    sim_copy(Model, d->model, 32);
    sim_copy(Serial, d->serial, 32);
    return 1;
}

EXPORT int spPerPixelUnifmCorrection(int lChannel)
{
    if (!dev(lChannel)) return SP_ERROR_INVALID_INPUTCHANNEL;
    g.uniform = 1;
    return 1;
}

EXPORT int spCloseEx(void)
{
    g.init = 0;
    return 1;
}
