/* Stand-in for Windows' sensapi.dll: IsNetworkAlive, answered from the machine's network interfaces. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>

#define NETWORK_ALIVE_LAN 0x00000001

/* Returns 1 and sets NETWORK_ALIVE_LAN when an interface other than loopback is up and running, else 0. */
int IsNetworkAlive(int *flags)
{
    struct ifaddrs *list, *ifa;
    int alive = 0;

    if (getifaddrs(&list) != 0)
        return 0;
    for (ifa = list; ifa != NULL; ifa = ifa->ifa_next) {
        if ((ifa->ifa_flags & IFF_UP) && (ifa->ifa_flags & IFF_RUNNING) && !(ifa->ifa_flags & IFF_LOOPBACK)) {
            alive = 1;
            break;
        }
    }
    freeifaddrs(list);
    if (alive && flags != NULL)
        *flags = NETWORK_ALIVE_LAN;
    return alive;
}
