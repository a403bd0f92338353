/*
 * Stand-in for ADA.dll, the amplifier and A/D converter of the single detector behind the
 * monochromator (KSPLIB_AD), written from ValteVio's [DllImport] declarations in
 * ValteVio/src/KSPLIB_AD.cs and how DeviceInit, DETPropertiesClass and DataProcessing use
 * them. The detector is the [detector] section of devices.conf; a sample is the light at the
 * wavelength the monochromator stand-in (CMA) was sent to, amplified by the photomultiplier
 * high voltage and the gain. Status 1 is success.
 */
#include "spsim.h"

#include <math.h>

#define EXPORT __attribute__((visibility("default")))
#define AD_ERROR (-1)
#define AD_ERROR_PARAM (-2)

static struct {
    int init, power;
    int hv, rc, gain, triglevel, trigsource, monsource, hvsource;
} g;

static const sim_device *dev(void)
{
    const sim_device *d = sim_find("detector");
    if (d && !g.init) {
        g.init = 1;
        g.hv = (int)d->hv;
        g.gain = (int)d->gain;
    }
    return d;
}

EXPORT int spPower(int nPower)
{
    if (!dev()) return AD_ERROR;
    g.power = nPower != 0;
    return 1;
}

EXPORT int spCloseEx(void)
{
    g.power = 0;
    return 1;
}

/* One converted sample. */
EXPORT int spReadDataEx(int *nData)
{
    const sim_device *d = dev();
    if (!nData) return AD_ERROR_PARAM;
    if (!d || !g.power) {
        *nData = 0;
        return AD_ERROR;
    }
    /* Photomultiplier gain grows with the 7th power of the high voltage (1 at 1000 V). */
    double pmt = pow(g.hv / 1000.0, 7.0);
    double signal = d->sensitivity * g.gain * pmt * sim_source(sim_mono_wavelength(), sim_mono_bandpass());
    double sd = sqrt(d->noise * d->noise / (1.0 + g.rc) + 0.1 * signal);
    double v = d->dark + signal + sd * sim_gauss();
    *nData = (int)lround(v < 0 ? 0 : (v > d->maxcount ? d->maxcount : v));
    return 1;
}

/* [0] and [1] high and low byte of the high voltage, then gain, RC, trigger level, trigger
 * source, monitor source, HV source and power. */
EXPORT int spReadInfo(short *sInfo)
{
    if (!dev()) return AD_ERROR;
    if (!sInfo) return AD_ERROR_PARAM;
    short v[14] = { (short)((g.hv >> 8) & 0xFF), (short)(g.hv & 0xFF), (short)g.gain, (short)g.rc,
                    (short)g.triglevel, (short)g.trigsource, (short)g.monsource, (short)g.hvsource, (short)g.power };
    for (int i = 0; i < 14; i++) sInfo[i] = v[i];
    return 1;
}

EXPORT int spSetHv(short sHighVoltage)
{
    if (!dev()) return AD_ERROR;
    if (sHighVoltage < 0 || sHighVoltage > 1500) return AD_ERROR_PARAM;
    g.hv = sHighVoltage;
    return 1;
}

/* Time constant of the amplifier: a longer one averages the noise down. */
EXPORT int spSetRC(short sRC)
{
    if (!dev()) return AD_ERROR;
    if (sRC < 0) return AD_ERROR_PARAM;
    g.rc = sRC;
    return 1;
}

EXPORT int spSetGain(short sGain)
{
    if (!dev()) return AD_ERROR;
    if (sGain < 1 || sGain > 10) return AD_ERROR_PARAM;
    g.gain = sGain;
    return 1;
}

EXPORT int spSetTrigLevel(short sTrigLevel)
{
    if (!dev()) return AD_ERROR;
    if (sTrigLevel < 0 || sTrigLevel > 50) return AD_ERROR_PARAM;
    g.triglevel = sTrigLevel;
    return 1;
}

EXPORT int spSetTrigSource(short sTrigSource)
{
    if (!dev()) return AD_ERROR;
    g.trigsource = sTrigSource;
    return 1;
}

EXPORT int spMonSource(short sMonSource)
{
    if (!dev()) return AD_ERROR;
    g.monsource = sMonSource;
    return 1;
}

EXPORT int spHvSource(short sHvSource)
{
    if (!dev()) return AD_ERROR;
    g.hvsource = sHvSource;
    return 1;
}
