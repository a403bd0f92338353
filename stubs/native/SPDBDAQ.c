/*
 * Stand-in for SPDBDAQ.dll, the driver of the DAQ frame-grabber cards (KSPLIB_DAQPCI), written
 * from ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_DAQPCI.cs. The cards are
 * the sections daq0, daq1, ... of devices.conf; the program addresses a card by its name and
 * sets up the sensor (code as in spGetCCDType of the USB driver) the card reads.
 */
#include "pcicard.h"

EXPORT int spTestCard(void)
{
    return card_count("daq");
}

EXPORT int spGetDevInfo(char *ndeviceList, char *nBoardType, int nIndex)
{
    return card_info("daq", ndeviceList, nBoardType, nIndex);
}

EXPORT int spSetupGivenChannel(short sChannel)
{
    return sChannel >= 0 && sChannel < card_count("daq") ? 1 : SP_ERROR_NOTFINDDEVICE;
}

EXPORT int spSetIntEx(char *nDeviceName, int sCCDType, int IntTime)
{
    return card_setup("daq", nDeviceName, sCCDType, IntTime);
}

EXPORT int spSetInt(char *nDeviceName, int IntTime)
{
    return card_inttime("daq", nDeviceName, IntTime);
}

EXPORT int spTriggerReadEx(char *nDeviceName, int *lpArray)
{
    return card_read("daq", nDeviceName, lpArray);
}

EXPORT int spCloseEx(char *nDeviceName)
{
    const sim_device *d;
    int i = card_find("daq", nDeviceName, &d);
    if (i < 0) return SP_ERROR_NOTFINDDEVICE;
    g_card[i].ccdtype = -1;
    return 1;
}

EXPORT int spSetTEC(char *nDeviceName, int TEC)
{
    const sim_device *d;
    int i = card_find("daq", nDeviceName, &d);
    if (i < 0) return SP_ERROR_NOTFINDDEVICE;
    g_card[i].tec = TEC;
    return 1;
}
