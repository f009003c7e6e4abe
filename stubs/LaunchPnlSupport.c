/*
 * Stand-in for LaunchPnlSupport.dll, the machine's device support library that Window1 asks
 * for each feature's status. It is not the real library: it reads no device. Each query answers
 * from an environment variable of the process (1 or 0, the switch a bit mask), and a query whose
 * variable is unset returns false, as a failed device query would.
 *
 * Build for Windows (QSUIV is a 32-bit process), and put the DLL beside QSUIV.exe:
 *   i686-w64-mingw32-gcc -shared -o LaunchPnlSupport.dll LaunchPnlSupport.c
 */
#include <stdlib.h>

#define PROFILE_NAME_UNITS 260

/* Reads the variable into *value; returns 0 when it is unset. */
static int read_setting(const char *name, int *value)
{
    const char *text = getenv(name);
    if (text == NULL)
        return 0;
    *value = atoi(text);
    return 1;
}

static int read_flag(const char *name, int *bStatus)
{
    int value;
    if (!read_setting(name, &value))
        return 0;
    *bStatus = value != 0;
    return 1;
}

int InitGlobals(void)
{
    return 1;
}

void ReleaseGlobals(void)
{
}

int GetALSStatus(int *bStatus)
{
    return read_flag("LAUNCHPNL_ALS", bStatus);
}

int GetDPSTStatus(int *l_bStatus)
{
    return read_flag("LAUNCHPNL_DPST", l_bStatus);
}

int GetLomStatus(int *bStatus)
{
    return read_flag("LAUNCHPNL_LOM", bStatus);
}

int GetWiFiCatcherStatus(int *bStatus)
{
    return read_flag("LAUNCHPNL_WIFICATCHER", bStatus);
}

/* Bit 0 Wi-Fi, bit 1 Bluetooth, bit 2 mobile broadband. */
int GetSwitchStatus(unsigned char *bStatus)
{
    int value;
    if (!read_setting("LAUNCHPNL_SWITCH", &value))
        return 0;
    *bStatus = (unsigned char)value;
    return 1;
}

/* The adapter switching variable decides the answer; an unset profile name means no active
 * profile. The name is widened unit by unit into the caller's UTF-16 buffer. */
int GetLPStatus(unsigned short *szProfileName, int *bStatus)
{
    const char *name = getenv("LAUNCHPNL_LP_PROFILE");
    int i = 0;
    if (!read_flag("LAUNCHPNL_LP_SWITCHING", bStatus))
        return 0;
    for (; name != NULL && name[i] != '\0' && i < PROFILE_NAME_UNITS - 1; i++)
        szProfileName[i] = (unsigned char)name[i];
    szProfileName[i] = 0;
    return 1;
}
