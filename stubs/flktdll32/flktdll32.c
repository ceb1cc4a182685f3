/*
 * Stand-in for flktdll32.dll, the native licence library of the configurator (imported by
 * src/FormMain.cs). Written from those imports only. It gives IDs of this machine and verifies
 * nothing: VerifyLicenseKey refuses every key, so the licence check stays in force.
 *
 * Built by src/IxviRa.csproj (target BuildFlktdll32) as libflktdll32.so next to IxviRa.exe,
 * where Mono finds it for [DllImport("flktdll32.dll")].
 */
#include <stdio.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <sys/statvfs.h>
#include <ifaddrs.h>
#include <netpacket/packet.h>

/* FNV-1a over a string, folding a machine ID into 32 bits. */
static uint32_t hash32(const char *s)
{
    uint32_t h = 2166136261u;
    while (*s) {
        h ^= (unsigned char)*s++;
        h *= 16777619u;
    }
    return h;
}

/* Reads /etc/machine-id (or the host name when it is missing) into buf without the newline. */
static void machine_id(char *buf, size_t size)
{
    FILE *f = fopen("/etc/machine-id", "r");
    buf[0] = '\0';
    if (f) {
        if (!fgets(buf, (int)size, f))
            buf[0] = '\0';
        fclose(f);
    }
    buf[strcspn(buf, "\r\n")] = '\0';
    if (buf[0] == '\0' && gethostname(buf, size) != 0)
        buf[0] = '\0';
    buf[size - 1] = '\0';
}

/* An ID of the disk holding "/": the file system ID of the root. */
int getHardDriveComputerID(void)
{
    struct statvfs st;
    if (statvfs("/", &st) != 0)
        return 0;
    return (int)(uint32_t)st.f_fsid;
}

/* The last four bytes of the MAC address of the first interface that has a non-zero one. */
unsigned int GetMACaddress(void)
{
    struct ifaddrs *list, *ifa;
    unsigned int mac = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (ifa = list; ifa && mac == 0; ifa = ifa->ifa_next) {
        struct sockaddr_ll *ll = (struct sockaddr_ll *)ifa->ifa_addr;
        if (!ll || ll->sll_family != AF_PACKET || ll->sll_halen != 6)
            continue;
        mac = ((unsigned int)ll->sll_addr[2] << 24) | ((unsigned int)ll->sll_addr[3] << 16) |
              ((unsigned int)ll->sll_addr[4] << 8) | ll->sll_addr[5];
    }
    freeifaddrs(list);
    return mac;
}

/* Writes the device ID of this machine (ASCII, at most 49 characters and the NUL, as the caller's
 * buffer holds 50): the machine ID in upper case, then the hash of it as a check group. */
void GetFatekID(char *strID)
{
    char id[33];
    int i;
    machine_id(id, sizeof id);
    for (i = 0; id[i]; i++)
        if (id[i] >= 'a' && id[i] <= 'z')
            id[i] = (char)(id[i] - 'a' + 'A');
    snprintf(strID, 50, "%s-%08X", id, hash32(id));
}

/* Length of a UTF-16 string (the import marshals its strings as CharSet.Unicode). */
static size_t u16len(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    return n;
}

/* Returns 0 only for a valid key; this stand-in knows no valid key. cUser is cleared, and the
 * answer is 1 when no key or product is given and 2 for any other key. */
int VerifyLicenseKey(const uint16_t *cLicenseFile, const uint16_t *cCompany,
                     const uint16_t *cProduct, uint16_t *cUser)
{
    (void)cCompany;
    if (cUser)
        cUser[0] = 0;
    if (u16len(cLicenseFile) == 0 || u16len(cProduct) == 0)
        return 1;
    return 2;
}
