/*
 * Stand-in for abUSB.dll, the driver of the USB filter wheel (KSPLIB_AB300USB, cdecl), written
 * from ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_AB300USB.cs and how
 * FilterWheel and SpectrometerExplorer read its answers. The wheel is the [filterwheel] section
 * of devices.conf. Status 0 is success (1 reset/busy, 2 not zeroed, 3 fail). The position is
 * shared with the spectrometer stand-ins of this process, whose light the filter attenuates.
 */
#include "spsim.h"

#define EXPORT __attribute__((visibility("default")))
#define AB_OK 0
#define AB_UNZERO 2
#define AB_FAIL 3

static int g_init, g_zeroed;
static short g_eeprom[8];

static const sim_device *dev(void)
{
    const sim_device *d = sim_find("filterwheel");
    if (d && !g_init) {
        g_init = 1;
        g_eeprom[0] = (short)((d->modelnumber >> 8) & 0xFF);
        g_eeprom[1] = (short)(d->modelnumber & 0xFF);
    }
    return d;
}

static int positions(const sim_device *d)
{
    return d->npositions > 0 ? d->npositions : 6;
}

/* sEcho[0] returns sByte. */
EXPORT short abEcho(short sByte, short *sEcho)
{
    if (!dev()) return AB_FAIL;
    if (sEcho) sEcho[0] = sByte;
    return AB_OK;
}

/* [0] 1 powered, [1] position, [2] 1 once zeroed, [6] and [7] firmware major and minor. */
EXPORT short abQuery(short *sQureyB)
{
    const sim_device *d = dev();
    if (!d) return AB_FAIL;
    if (!sQureyB) return AB_FAIL;
    short v[8] = { 1, (short)sim_filter_position(), (short)g_zeroed, 0, 0, 0, (short)d->fwmajor, (short)d->fwminor };
    for (int i = 0; i < 8; i++) sQureyB[i] = v[i];
    return AB_OK;
}

/* Reset and zero both find the home position, filter 1. */
EXPORT short abReset(void)
{
    if (!dev()) return AB_FAIL;
    g_zeroed = 1;
    sim_set_filter_position(1);
    return AB_OK;
}

EXPORT short abZero(void)
{
    return abReset();
}

EXPORT short abStepDn(void)
{
    const sim_device *d = dev();
    if (!d) return AB_FAIL;
    if (!g_zeroed) return AB_UNZERO;
    int n = positions(d), pos = sim_filter_position();
    sim_set_filter_position(pos <= 1 ? n : pos - 1);
    return AB_OK;
}

EXPORT short abStepUp(void)
{
    const sim_device *d = dev();
    if (!d) return AB_FAIL;
    if (!g_zeroed) return AB_UNZERO;
    int n = positions(d), pos = sim_filter_position();
    sim_set_filter_position(pos >= n ? 1 : pos + 1);
    return AB_OK;
}

EXPORT short abGoto(short sFilterN)
{
    const sim_device *d = dev();
    if (!d) return AB_FAIL;
    if (!g_zeroed) return AB_UNZERO;
    if (sFilterN < 1 || sFilterN > positions(d)) return AB_FAIL;
    sim_set_filter_position(sFilterN);
    return AB_OK;
}

EXPORT short abWrEeprom(short *sEepromB)
{
    if (!dev() || !sEepromB) return AB_FAIL;
    for (int i = 0; i < 8; i++) g_eeprom[i] = sEepromB[i];
    return AB_OK;
}

/* Bytes 0 and 1: model number high and low byte. */
EXPORT short abRdEeprom(short *sEepromB)
{
    if (!dev() || !sEepromB) return AB_FAIL;
    for (int i = 0; i < 8; i++) sEepromB[i] = g_eeprom[i];
    return AB_OK;
}

/* 10 (connected and ready) when the wheel is there, 0 (no device) otherwise. */
EXPORT short abDevice(short sDevice)
{
    (void)sDevice;
    return dev() ? 10 : 0;
}
