/*
 * Stand-in for SMDeviceTCPDll.dll, the driver of the Ethernet spectrometers behind
 * DeviceSetTCP (KSPLIB_TCP), written from ValteVio's [DllImport] declarations in
 * ValteVio/src/KSPLIB_TCP.cs. It keeps one connection, to the Ethernet spectrometer
 * stand-in (stubs/EthernetSpectrometer) at the address and port it is given, and uses the
 * packets SocketComm uses. Status 1 is success.
 */
#include "spsim.h"

#include <stddef.h>

#define EXPORT __attribute__((visibility("default")))
#define SP_ERROR_INVALIDHANDLE (-108)
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_ETH_SOCKETCONNECT (-304)
#define SP_ERROR_ETH_TIMEOUT (-305)
#define MAX_WORDS 4096

static int g_fd = -1, g_inttime = 10;
static unsigned g_pixellength;

EXPORT short spConnectTCP(char *tcpaddr, int portnum)
{
    char greeting[64];
    if (g_fd >= 0) oes_close(g_fd);
    g_fd = oes_connect(tcpaddr, portnum, greeting, sizeof greeting, 2000);
    if (g_fd < 0) return SP_ERROR_ETH_SOCKETCONNECT;
    return 1;
}

/* Integration time (ms) and the number of words the program reads per frame. */
EXPORT short spSetupInit(int ucDevice, unsigned short usPixellength, int usIntTime, int ucChannelID, unsigned long long ulSequence)
{
    (void)ucDevice; (void)ucChannelID; (void)ulSequence;
    if (g_fd < 0) return SP_ERROR_INVALIDHANDLE;
    if (usIntTime < 0 || usIntTime > 65535) return SP_ERROR_INPUT_PARAM;
    g_inttime = usIntTime;
    g_pixellength = usPixellength;
    uint8_t p[16] = { 0 };
    int us = usIntTime * 1000;
    p[4] = 1;
    p[6] = (uint8_t)usIntTime; p[7] = (uint8_t)(usIntTime >> 8);
    p[8] = (uint8_t)us; p[9] = (uint8_t)(us >> 8); p[10] = (uint8_t)(us >> 16); p[11] = (uint8_t)(us >> 24);
    p[12] = 1;
    p[14] = 1;
    return oes_request(g_fd, OES_SETUP_REQ, p, 16, NULL, 0, 5000) >= 0 ? 1 : SP_ERROR_ETH_TIMEOUT;
}

/* One frame, header words included, up to the length given to spSetupInit. */
EXPORT short spReadDataExTCP(unsigned short *lpArray)
{
    static __thread uint8_t buf[8 + 2 * MAX_WORDS];
    if (g_fd < 0) return SP_ERROR_INVALIDHANDLE;
    if (!lpArray) return SP_ERROR_INPUT_PARAM;
    uint8_t req[2] = { 1, 1 };
    int n = oes_request(g_fd, OES_ONCE_DATA_TRANSFER_REQ, req, 2, buf, sizeof buf, g_inttime * 2 + 2000);
    if (n < 8) return SP_ERROR_ETH_TIMEOUT;
    int words = buf[6] | (buf[7] << 8);
    for (unsigned i = 0; i < g_pixellength; i++)
        lpArray[i] = ((int)i < words && 9 + 2 * (int)i < n) ? (unsigned short)(buf[8 + 2 * i] | (buf[9 + 2 * i] << 8)) : 0;
    return 1;
}
