/*
 * Stand-in for coredll.dll, the Windows CE system library of the handheld the field program was
 * written for. Only KernelIoControl with IOCTL_HAL_GET_DEVICEID, which Lisenskontroll.GetDevice
 * calls: it fills the DEVICE_ID structure from this machine's identity (/etc/machine-id, else
 * /var/lib/dbus/machine-id) and the host name. Mono loads it for "coredll.dll" as libcoredll.so
 * beside the program.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define IOCTL_HAL_GET_DEVICEID ((0x101 << 16) | (21 << 2))

static int machine_id(unsigned char id[16])
{
    const char *files[] = { "/etc/machine-id", "/var/lib/dbus/machine-id" };
    for (int f = 0; f < 2; f++) {
        FILE *in = fopen(files[f], "r");
        char hex[33] = { 0 };
        if (!in)
            continue;
        int ok = fread(hex, 1, 32, in) == 32;
        fclose(in);
        for (int i = 0; ok && i < 16; i++) {
            unsigned int byte;
            ok = sscanf(hex + 2 * i, "%2x", &byte) == 1;
            id[i] = (unsigned char)byte;
        }
        if (ok)
            return 1;
    }
    return 0;
}

static void put32(unsigned char *at, uint32_t value)
{
    memcpy(at, &value, 4);
}

/* DEVICE_ID: size, preset id offset and bytes, platform id offset and bytes, then the ids. */
int KernelIoControl(int code, void *in, int inSize, unsigned char *out, int outSize, int *returned)
{
    unsigned char preset[16];
    char platform[17] = { 0 };
    if (code != IOCTL_HAL_GET_DEVICEID || !out || !machine_id(preset))
        return 0;
    gethostname(platform, 16);
    uint32_t platformBytes = (uint32_t)strlen(platform);
    uint32_t size = 20 + 16 + platformBytes;
    if (outSize < (int)size)
        return 0;
    memset(out, 0, (size_t)outSize);
    put32(out, size);
    put32(out + 4, 20);
    put32(out + 8, 16);
    put32(out + 12, 36);
    put32(out + 16, platformBytes);
    memcpy(out + 20, preset, 16);
    memcpy(out + 36, platform, platformBytes);
    if (returned)
        *returned = (int)size;
    return 1;
}
