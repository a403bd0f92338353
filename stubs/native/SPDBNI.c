/*
 * Stand-in for SPDBNI.dll, the driver of the second kind of frame-grabber card (KSPLIB_NIPCI),
 * written from ValteVio's [DllImport] declarations in ValteVio/src/KSPLIB_NIPCI.cs. The
 * cards are the sections ni0, ni1, ... of devices.conf, addressed by their name.
 */
#include "pcicard.h"

EXPORT int spTestCard(void)
{
    return card_count("ni");
}

EXPORT int spGetDevInfo(char *ndeviceList, char *nBoardType, int nIndex)
{
    return card_info("ni", ndeviceList, nBoardType, nIndex);
}

EXPORT int spSetupGivenChannel(short sChannel)
{
    return sChannel >= 0 && sChannel < card_count("ni") ? 1 : SP_ERROR_NOTFINDDEVICE;
}

EXPORT int spSetIntEx(char *nDeviceName, int sCCDType, int IntTime)
{
    return card_setup("ni", nDeviceName, sCCDType, IntTime);
}

EXPORT int spSetInt(char *nDeviceName, int IntTime)
{
    return card_inttime("ni", nDeviceName, IntTime);
}

EXPORT int spTriggerReadEx(char *nDeviceName, int *lpArray)
{
    return card_read("ni", nDeviceName, lpArray);
}
