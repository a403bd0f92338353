/*
 * Stand-in for CMA.dll, the driver of the scanning monochromator on a COM port (KSPLIB_CM),
 * written from ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_CM.cs and how
 * DeviceInit, DETPropertiesClass and DataProcessing use them. The monochromator is the
 * [monochromator] section of devices.conf. Positions are in the current unit (the program
 * sends tenths of nm, the unit at power-up); the wavelength it is set to is shared with the
 * detector stand-in (ADA), which reads the light there. Status 1 is success.
 */
#include "spsim.h"

#include <math.h>
#include <stddef.h>

#define EXPORT __attribute__((visibility("default")))
#define CM_ERROR_NOT_OPEN (-1)
#define CM_ERROR_PARAM (-2)

enum { UNIT_MICRON = 0, UNIT_NM = 1, UNIT_ANGSTROM = 2 };

static struct {
    int open, port, grating, unit, init;
    double speed;
} g;

static const sim_device *dev(void)
{
    const sim_device *d = sim_find("monochromator");
    if (d && !g.init) {
        g.init = 1;
        g.grating = 1;
        g.unit = UNIT_ANGSTROM;
        g.speed = d->speed;
    }
    return d;
}

static double to_nm(int value)
{
    return g.unit == UNIT_MICRON ? value * 1000.0 : g.unit == UNIT_NM ? (double)value : value / 10.0;
}

static int from_nm(double nm)
{
    return (int)lround(g.unit == UNIT_MICRON ? nm / 1000.0 : g.unit == UNIT_NM ? nm : nm * 10.0);
}

/* The band pass narrows with the groove density of the grating in use. */
static void select_grating(const sim_device *d, int n)
{
    g.grating = n;
    double grooves = d->ngratings ? d->grating[n - 1][0] : 1200;
    sim_set_mono_bandpass(2.0 * 1200.0 / (grooves > 0 ? grooves : 1200));
}

static const sim_device *ready(void)
{
    const sim_device *d = dev();
    return d && g.open ? d : NULL;
}

EXPORT int openCOM(int strCOMPort)
{
    const sim_device *d = dev();
    if (!d || strCOMPort < 0) return CM_ERROR_NOT_OPEN;
    g.open = 1;
    g.port = strCOMPort;
    select_grating(d, g.grating);
    return 1;
}

EXPORT int closeCOM(int nPort)
{
    if (!g.open || nPort != g.port) return CM_ERROR_NOT_OPEN;
    g.open = 0;
    return 1;
}

EXPORT int CMEcho(int timeout)
{
    (void)timeout;
    return ready() ? 1 : CM_ERROR_NOT_OPEN;
}

/* Query codes: 0 position, 2 grooves/mm, 3 blaze (nm), 4 grating in use, 5 speed (current unit
 * per s), 13 number of gratings, 14 unit (0 micron, 1 nm, 2 tenth of nm). */
EXPORT int CMQuery(int iQueryB, int *iData, int timeout)
{
    (void)timeout;
    const sim_device *d = ready();
    if (!d) return CM_ERROR_NOT_OPEN;
    if (!iData) return CM_ERROR_PARAM;
    switch (iQueryB) {
    case 0: *iData = from_nm(sim_mono_wavelength()); break;
    case 2: *iData = d->ngratings ? (int)d->grating[g.grating - 1][0] : 0; break;
    case 3: *iData = d->ngratings ? (int)d->grating[g.grating - 1][1] : 0; break;
    case 4: *iData = g.grating; break;
    case 5: *iData = from_nm(g.speed); break;
    case 13: *iData = d->ngratings; break;
    case 14: *iData = g.unit; break;
    default: return CM_ERROR_PARAM;
    }
    return 1;
}

EXPORT int CMGoto(int iGotoWL, int timeout)
{
    (void)timeout;
    if (!ready()) return CM_ERROR_NOT_OPEN;
    if (iGotoWL < 0) return CM_ERROR_PARAM;
    sim_set_mono_wavelength(to_nm(iGotoWL));
    return 1;
}

/* Sweeps from the start to the end position and stays at the end. */
EXPORT int CMScan(int iStartWL, int iEndWL, int timeout)
{
    (void)timeout;
    if (!ready()) return CM_ERROR_NOT_OPEN;
    if (iStartWL < 0 || iEndWL < 0) return CM_ERROR_PARAM;
    sim_set_mono_wavelength(to_nm(iStartWL));
    sim_set_mono_wavelength(to_nm(iEndWL));
    return 1;
}

/* Back to zero order. */
EXPORT int CMReset(void)
{
    if (!ready()) return CM_ERROR_NOT_OPEN;
    sim_set_mono_wavelength(0);
    return 1;
}

EXPORT int CMGrtSel(int nGrtSel, int timeout)
{
    (void)timeout;
    const sim_device *d = ready();
    if (!d) return CM_ERROR_NOT_OPEN;
    if (nGrtSel < 1 || nGrtSel > (d->ngratings ? d->ngratings : 1)) return CM_ERROR_PARAM;
    select_grating(d, nGrtSel);
    return 1;
}

EXPORT int CMUnit(int iUnitType, int timeout)
{
    (void)timeout;
    if (!ready()) return CM_ERROR_NOT_OPEN;
    if (iUnitType < UNIT_MICRON || iUnitType > UNIT_ANGSTROM) return CM_ERROR_PARAM;
    g.unit = iUnitType;
    return 1;
}

EXPORT int CMSpeed(int iSpeed, int timeout)
{
    (void)timeout;
    if (!ready()) return CM_ERROR_NOT_OPEN;
    if (iSpeed <= 0) return CM_ERROR_PARAM;
    g.speed = to_nm(iSpeed);
    return 1;
}

/* Copies the zero-terminated text of strTemp into test. */
EXPORT void testString(unsigned char *strTemp, unsigned char *test)
{
    if (!strTemp || !test) return;
    int i = 0;
    for (; strTemp[i]; i++) test[i] = strTemp[i];
    test[i] = 0;
}
