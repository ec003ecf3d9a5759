/* Stand-in for NLTformatterXP.dll, the Lanvato formatter driver for SAT FieldPaks (Windows only).
 * Each FieldPak is a disk image file (*.img) in the folder that the environment variable
 * FIELDPAK_DIR names. The images, sorted by name, are slots 0..22: slot i is physical
 * device i + 1, and drive letter 'D' + i where Windows would mount it. This host has no drive
 * letters (and the scan, matching a letter against DriveInfo's names, throws on the mount
 * point "/"), so enumerate reports none, even for a formatted FieldPak: the scan lists every
 * FieldPak by its physical device.
 * Sector 0 of a formatted image is a FAT32 boot sector: 0x55AA at byte 510, "FAT32   " at 82,
 * the volume label at 71; a SAT format also writes "LANVATO " as its OEM name at byte 3. */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SECTOR 512
#define SLOTS 23

static int image_name(int slot, char *path, size_t size)
{
    const char *dir = getenv("FIELDPAK_DIR");
    struct dirent **list;
    int n, i, k = 0, found = 0;
    if (!dir || (n = scandir(dir, &list, NULL, alphasort)) < 0)
        return 0;
    for (i = 0; i < n; i++)
    {
        size_t len = strlen(list[i]->d_name);
        if (len > 4 && strcmp(list[i]->d_name + len - 4, ".img") == 0 && k++ == slot)
        {
            snprintf(path, size, "%s/%s", dir, list[i]->d_name);
            found = 1;
        }
        free(list[i]);
    }
    free(list);
    return found;
}

static FILE *open_slot(int slot, const char *mode, unsigned char *boot)
{
    char path[4096];
    FILE *f;
    if (slot < 0 || slot >= SLOTS || !image_name(slot, path, sizeof path) || !(f = fopen(path, mode)))
        return NULL;
    memset(boot, 0, SECTOR);
    if (fread(boot, 1, SECTOR, f) < SECTOR)
        memset(boot, 0, SECTOR);
    return f;
}

static int formatted(const unsigned char *boot)
{
    return boot[510] == 0x55 && boot[511] == 0xAA && memcmp(boot + 82, "FAT32   ", 8) == 0;
}

/* logical: the drive letter; otherwise the physical device number */
static int slot_of(char drive, int logical)
{
    return logical ? (unsigned char)drive - 'D' : (unsigned char)drive - 1;
}

char enumerateLANVATODrives(int i, int j)
{
    unsigned char boot[SECTOR];
    FILE *f = open_slot(i, "rb", boot);
    if (!f)
        return 0;
    fclose(f);
    if (j == 0)
        return 0;
    if (j == 1)
        return i + 1;
    return 'y';
}

int isLANVATODrive(char driveLetter)
{
    unsigned char boot[SECTOR];
    FILE *f = open_slot(slot_of(driveLetter, 1), "rb", boot);
    if (!f)
        return 0;
    fclose(f);
    return formatted(boot) && memcmp(boot + 3, "LANVATO ", 8) == 0;
}

int formatSATDrive(char driveDesignation, int logicalVolume, const char *volumeLabel)
{
    unsigned char boot[SECTOR];
    char label[12];
    FILE *f = open_slot(slot_of(driveDesignation, logicalVolume), "r+b", boot);
    if (!f)
        return 0;
    memset(boot, 0, SECTOR);
    boot[0] = 0xEB; boot[1] = 0x58; boot[2] = 0x90;
    memcpy(boot + 3, "LANVATO ", 8);
    snprintf(label, sizeof label, "%-11.11s", volumeLabel);
    memcpy(boot + 71, label, 11);
    memcpy(boot + 82, "FAT32   ", 8);
    boot[510] = 0x55; boot[511] = 0xAA;
    fseek(f, 0, SEEK_SET);
    int ok = fwrite(boot, 1, SECTOR, f) == SECTOR;
    return fclose(f) == 0 && ok;
}

/* zeroes 128 sectors from startSector; returns the percentage of the disk wiped so far */
float wipeDisk(char driveDesignation, int logicalVolume, unsigned long long startSector)
{
    unsigned char boot[SECTOR], zero[128 * SECTOR] = {0};
    FILE *f = open_slot(slot_of(driveDesignation, logicalVolume), "r+b", boot);
    long long sectors, end = startSector + 128;
    if (!f)
        return 100;
    fseek(f, 0, SEEK_END);
    sectors = ftell(f) / SECTOR;
    if (end > sectors)
        end = sectors;
    if ((long long)startSector < end)
    {
        fseek(f, startSector * SECTOR, SEEK_SET);
        fwrite(zero, SECTOR, end - startSector, f);
    }
    fclose(f);
    return end >= sectors ? 100 : (float)(100.0 * end / sectors);
}

/* reads one sector at byteOffset (wrapping at the end of the disk), which lights the access lamp */
void identifyDrive(char driveDesignation, int logical, unsigned long long byteOffset)
{
    unsigned char boot[SECTOR], sector[SECTOR];
    FILE *f = open_slot(slot_of(driveDesignation, logical), "rb", boot);
    long size;
    if (!f)
        return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    if (size > 0)
    {
        fseek(f, (long)(byteOffset % size), SEEK_SET);
        fread(sector, 1, SECTOR, f);
    }
    fclose(f);
}
