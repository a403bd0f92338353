/*
 * Stand-in for SPdbEthm.dll, the driver of the Ethernet spectrometers behind SocketComm2
 * (KSPLIB_EthDev; stdcall, the same as cdecl on x86-64 Linux; ANSI strings), written from
 * ValteVio's [DllImport] declarations in ValteVio/src/SocketCom/SM24ProTCP.cs. It is a
 * client of the device: it talks to the Ethernet spectrometer stand-in
 * (stubs/EthernetSpectrometer) at the address it is given, on the first port of the [ethernet]
 * section of devices.conf (23), with the packets SocketComm uses. Handles are 0-7; status 1 is
 * success, negative values are the emErrorCode values of KSPLIB_EthDev.
 */
#include "spsim.h"

#include <arpa/inet.h>
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define SP_ERROR_NOTSUPORT_DEV (-107)
#define SP_ERROR_INVALIDHANDLE (-108)
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_NOTFINDDEVICE (-115)
#define SP_ERROR_ETH_SOCKETCONNECT (-304)
#define SP_ERROR_ETH_TIMEOUT (-305)
#define MAX_HANDLES 8
#define DUMMY 32
#define TOSHIBA_REAL 3648

/* KSPLIB_EthDev._DevInformation (sequential, natural alignment, one-byte bool). */
typedef struct {
    char strCOM[100], strModel[100], strSerial[100], strIPAddr[100], strStaticIPAddr[100], strMACAddr[100];
    double dWLTable[TOSHIBA_REAL];
    int iInttime, idummypixel, iTimeavg;
    short sTrgMode, sInterfaceType, sNetMode, sChannel;
    int iTotPixel, iRealPixel;
    short sCCDType;
    unsigned char bcheckConnection;
} DevInformation;

/* KSPLIB_EthDev._DeviceList. */
typedef struct {
    short sInterfaceType;
    char strCOM[100], strModel[100], strSerial[100], strIPAddr[100];
} DeviceList;

static struct {
    int fd;
    char addr[32], model[32], serial[32];
    int pixels, inttime, average, trigger;
    double wl[TOSHIBA_REAL];
} g_h[MAX_HANDLES];
static int g_init;
static DeviceList g_found[SIM_MAX_LIST];
static int g_nfound;

static int port(void)
{
    const sim_device *d = sim_find("ethernet");
    return d && d->nports ? d->ports[0] : 23;
}

static int handle(short ch)
{
    if (!g_init) {
        for (int i = 0; i < MAX_HANDLES; i++) g_h[i].fd = -1;
        g_init = 1;
    }
    return ch >= 0 && ch < MAX_HANDLES && g_h[ch].fd >= 0;
}

static int setup(short ch)
{
    uint8_t p[16] = { 0 };
    int us = g_h[ch].inttime * 1000;
    p[4] = (uint8_t)g_h[ch].average; p[5] = (uint8_t)(g_h[ch].average >> 8);
    p[6] = (uint8_t)g_h[ch].inttime; p[7] = (uint8_t)(g_h[ch].inttime >> 8);
    p[8] = (uint8_t)us; p[9] = (uint8_t)(us >> 8); p[10] = (uint8_t)(us >> 16); p[11] = (uint8_t)(us >> 24);
    p[12] = (uint8_t)g_h[ch].trigger;
    p[14] = 1;
    return oes_request(g_h[ch].fd, OES_SETUP_REQ, p, 16, NULL, 0, 5000) >= 0 ? 1 : SP_ERROR_ETH_TIMEOUT;
}

static int rom(short ch, char *text, int size)
{
    int n = oes_request(g_h[ch].fd, OES_GET_ROMDATA_REQ, NULL, 0, (uint8_t *)text, size - 1, 3000);
    if (n < 0) return SP_ERROR_ETH_TIMEOUT;
    text[n] = 0;
    return 1;
}

/* Wavelength table from the calibration points in the device's EEPROM text. */
static void wavelengths(short ch)
{
    char text[1024];
    double px[100], wl[100], c[4];
    int n = 0;
    if (rom(ch, text, sizeof text) == 1) {
        char *s = strstr(text, "PointCount=");
        int count = s ? atoi(s + 11) : 0;
        for (int i = 0; s && i < count && n < 100; i++) {
            s = strstr(s, "\r\n");
            if (!s) break;
            s += 2;
            char *eq = strchr(s, '='), *semi = eq ? strchr(eq, ';') : NULL;
            if (!semi) break;
            wl[n] = atof(eq + 1) / 10.0;
            px[n] = atof(semi + 1);
            n++;
        }
    }
    int fitted = n >= 4 && sim_polyfit(px, wl, n, c, 3) == 1;
    for (int i = 0; i < g_h[ch].pixels && i < TOSHIBA_REAL; i++)
        g_h[ch].wl[i] = fitted ? sim_polycalc(c, 3, i + 1) : i + 1;
}

static short ccdtype(int pixels)
{
    switch (pixels) {
    case TOSHIBA_REAL: return 1;
    case 1024: return 2;
    case 512: return 3;
    case 256: return 5;
    default: return 0;
    }
}

EXPORT short spNScanDevice(short viewmode)
{
    (void)viewmode;
    const sim_device *d = sim_find("ethernet");
    g_nfound = 0;
    for (int i = 0; d && i < d->nscan && g_nfound < SIM_MAX_LIST; i++) {
        char greeting[64];
        int fd = oes_connect(d->scan[i], port(), greeting, sizeof greeting, 500);
        if (fd < 0) continue;
        oes_close(fd);
        DeviceList *e = &g_found[g_nfound++];
        memset(e, 0, sizeof *e);
        e->sInterfaceType = 1;
        char *dash = strchr(greeting, '-');
        if (dash) *dash = 0;
        sim_copy(e->strModel, greeting, 100);
        sim_copy(e->strSerial, dash ? dash + 1 : "", 100);
        sim_copy(e->strIPAddr, d->scan[i], 100);
    }
    return (short)g_nfound;
}

EXPORT short spNTestAllChannel(void)
{
    return spNScanDevice(1);
}

EXPORT short spNGetDeviceList(DeviceList *DeviceStruct)
{
    if (!DeviceStruct) return SP_ERROR_INPUT_PARAM;
    for (int i = 0; i < g_nfound; i++) DeviceStruct[i] = g_found[i];
    return (short)g_nfound;
}

/* Opens the device at the address (interface 1, Ethernet); returns its handle. */
EXPORT short spNConnect(short sInterFace, const char *serial)
{
    handle(0);
    if (sInterFace != 1) return SP_ERROR_NOTSUPORT_DEV;
    int ch = 0;
    while (ch < MAX_HANDLES && g_h[ch].fd >= 0) ch++;
    if (ch == MAX_HANDLES) return SP_ERROR_INVALIDHANDLE;
    char greeting[64];
    int fd = oes_connect(serial, port(), greeting, sizeof greeting, 2000);
    if (fd < 0) return SP_ERROR_ETH_SOCKETCONNECT;
    uint8_t info[34];
    if (oes_request(fd, OES_GET_DEVINFO_REQ, NULL, 0, info, sizeof info, 3000) < 34) {
        oes_close(fd);
        return SP_ERROR_ETH_TIMEOUT;
    }
    g_h[ch].fd = fd;
    sim_copy(g_h[ch].addr, serial, 32);
    memcpy(g_h[ch].model, info, 16); g_h[ch].model[16] = 0;
    memcpy(g_h[ch].serial, info + 16, 16); g_h[ch].serial[16] = 0;
    g_h[ch].pixels = info[32] | (info[33] << 8);
    g_h[ch].inttime = 10;
    g_h[ch].average = 1;
    g_h[ch].trigger = 1;
    wavelengths((short)ch);
    setup((short)ch);
    return (short)ch;
}

EXPORT short spNGetDevParam(DevInformation *stDevInfo, short sChannel)
{
    if (!handle(sChannel)) return SP_ERROR_INVALIDHANDLE;
    if (!stDevInfo) return SP_ERROR_INPUT_PARAM;
    const sim_device *d = sim_find("ethernet");
    DevInformation *x = stDevInfo;
    memset(x, 0, sizeof *x);
    sim_copy(x->strModel, g_h[sChannel].model, 100);
    sim_copy(x->strSerial, g_h[sChannel].serial, 100);
    sim_copy(x->strIPAddr, g_h[sChannel].addr, 100);
    sim_copy(x->strStaticIPAddr, g_h[sChannel].addr, 100);
    sim_copy(x->strMACAddr, d ? d->mac : "", 100);
    for (int i = 0; i < g_h[sChannel].pixels && i < TOSHIBA_REAL; i++) x->dWLTable[i] = g_h[sChannel].wl[i];
    x->iInttime = g_h[sChannel].inttime;
    x->idummypixel = DUMMY;
    x->iTimeavg = g_h[sChannel].average;
    x->sTrgMode = (short)g_h[sChannel].trigger;
    x->sInterfaceType = 1;
    x->sNetMode = 1;
    x->sChannel = sChannel;
    x->iTotPixel = g_h[sChannel].pixels + DUMMY;
    x->iRealPixel = g_h[sChannel].pixels;
    x->sCCDType = ccdtype(g_h[sChannel].pixels);
    x->bcheckConnection = (unsigned char)oes_alive(g_h[sChannel].fd);
    return 1;
}

EXPORT short spNDevInfo(char *Model, char *Serial, short *sInterfaceType, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    sim_copy(Model, g_h[Channel].model, 50);
    sim_copy(Serial, g_h[Channel].serial, 50);
    if (sInterfaceType) *sInterfaceType = 1;
    return 1;
}

EXPORT short spNGetCCDType(short *sCCDType, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (sCCDType) *sCCDType = ccdtype(g_h[Channel].pixels);
    return 1;
}

EXPORT short spNGetEEPROM(char *pcEEPData, short Channel)
{
    char text[1024];
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    int r = rom(Channel, text, sizeof text);
    if (r == 1) sim_copy(pcEEPData, text, 1024);
    return (short)r;
}

EXPORT short spNSetIntTime(long long lIntTime, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (lIntTime < 0 || lIntTime > 65535) return SP_ERROR_INPUT_PARAM;
    g_h[Channel].inttime = (int)lIntTime;
    return (short)setup(Channel);
}

EXPORT short spNSetTimeAvg(short sAvgTime, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (sAvgTime < 1) return SP_ERROR_INPUT_PARAM;
    g_h[Channel].average = sAvgTime;
    return (short)setup(Channel);
}

EXPORT short spNSetTrgMode(short sTrgMode, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (sTrgMode < 1 || sTrgMode > 4) return SP_ERROR_INPUT_PARAM;
    g_h[Channel].trigger = sTrgMode;
    return (short)setup(Channel);
}

EXPORT short spNSetDevice(int lIntTime, int sAverage, short sTrgMode, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (lIntTime < 0 || lIntTime > 65535 || sAverage < 1 || sTrgMode < 1 || sTrgMode > 4) return SP_ERROR_INPUT_PARAM;
    g_h[Channel].inttime = lIntTime;
    g_h[Channel].average = sAverage;
    g_h[Channel].trigger = sTrgMode;
    return (short)setup(Channel);
}

EXPORT short spNGetWLTable(double *WLTable, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (!WLTable) return SP_ERROR_INPUT_PARAM;
    for (int i = 0; i < g_h[Channel].pixels && i < TOSHIBA_REAL; i++) WLTable[i] = g_h[Channel].wl[i];
    return 1;
}

/* The pixels of one frame, without its 32 header words. */
EXPORT short spNReadDataEx(int *lpArray, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    if (!lpArray) return SP_ERROR_INPUT_PARAM;
    static __thread uint8_t buf[8 + 2 * (TOSHIBA_REAL + DUMMY)];
    uint8_t req[2] = { 1, 1 };
    int timeout = g_h[Channel].inttime * g_h[Channel].average * 2 + 2000;
    int n = oes_request(g_h[Channel].fd, OES_ONCE_DATA_TRANSFER_REQ, req, 2, buf, sizeof buf, timeout);
    if (n < 8) return SP_ERROR_ETH_TIMEOUT;
    int words = buf[6] | (buf[7] << 8);
    for (int i = 0; i < g_h[Channel].pixels; i++) {
        int k = DUMMY + i;
        lpArray[i] = (k < words && 8 + 2 * k + 1 < n) ? (buf[8 + 2 * k] | (buf[9 + 2 * k] << 8)) : 0;
    }
    return 1;
}

EXPORT short spNGetNETInfo(char *pcIPAddr, char *pcMACAddr, short *sNetMode, short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    const sim_device *d = sim_find("ethernet");
    sim_copy(pcIPAddr, g_h[Channel].addr, 32);
    sim_copy(pcMACAddr, d ? d->mac : "", 32);
    if (sNetMode) *sNetMode = 1;
    return 1;
}

EXPORT unsigned char spNCheckConnection(short Channel)
{
    return handle(Channel) && oes_alive(g_h[Channel].fd);
}

EXPORT short spNDevClose(short Channel)
{
    if (!handle(Channel)) return SP_ERROR_INVALIDHANDLE;
    oes_close(g_h[Channel].fd);
    g_h[Channel].fd = -1;
    return 1;
}
