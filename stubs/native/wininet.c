/* Stand-in for wininet.dll's InternetGetConnectedState, which GeoUtil2.0 asks whether the
 * machine is online: answers from the machine's routing table (a default route means a
 * network link is up, reported as a LAN connection). */
#include <stdio.h>
#include <string.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *description, int reserved)
{
    char iface[64], line[256];
    unsigned long dest;
    int up = 0;
    FILE *f = fopen("/proc/net/route", "r");
    (void)reserved;
    if (f) {
        while (fgets(line, sizeof line, f))
            if (sscanf(line, "%63s %lx", iface, &dest) == 2 && dest == 0 && strcmp(iface, "lo") != 0)
                up = 1;
        fclose(f);
    }
    if (description) *description = up ? INTERNET_CONNECTION_LAN : 0;
    return up;
}
