// Stand-in for the system header of the TWN4 development tools (Tools\sys): declares what the
// stand-in start-up file and the apps of the stand-in templates use. The stand-in compiler only
// checks that included files are there.
#ifndef __TWN4_SYS_H__
#define __TWN4_SYS_H__

typedef unsigned char byte;
typedef int bool;
#define true    1
#define false   0

#define NOTAG   0
#define ALLTAGS 0xFFFFFFFF
#define TAGMASK(TagType) (1UL << (TagType))

typedef struct
{
    int BranchVersion;
    int MinBranchVersion;
    const char *AppChars;
    int AppVersion;
    int ExtConfig;
    int (*Main)(void);
} TAppHeader;

bool FindTag(unsigned long LFTagTypes, unsigned long HFTagTypes, int *TagType, byte *ID, int *IDBitCnt, int MaxIDBytes);
unsigned long GetMilliseconds(void);
void HostWriteString(const char *String);
void HostWriteHex(const byte *Bytes, int ByteCnt);

#endif
