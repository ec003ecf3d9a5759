/* Stand-in for MobID.dll (native, Windows): MakeUid fills a stable id of this machine,
 * here an FNV-1a hash of /etc/machine-id split into its high and low halves. */
#include <stdio.h>

typedef struct { int high; int low; } MobID_t;

void MakeUid(MobID_t *mobID)
{
    unsigned long long hash = 14695981039346656037ULL;
    int c;
    FILE *f = fopen("/etc/machine-id", "r");
    while (f && (c = fgetc(f)) != EOF && c != '\n')
        hash = (hash ^ (unsigned char)c) * 1099511628211ULL;
    if (f)
        fclose(f);
    mobID->high = (int)(hash >> 32);
    mobID->low = (int)hash;
}
