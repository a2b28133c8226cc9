// Starting point of a source-code project: sends the ID of every transponder found to the host
// as hex, one line per card.
#include "twn4.sys.h"
#include "apptools.h"

int main(void)
{
    byte ID[32];
    int TagType, IDBitCnt;

    while (true)
    {
        if (FindTag(ALLTAGS, ALLTAGS, &TagType, ID, &IDBitCnt, sizeof(ID)))
        {
            HostWriteHex(ID, (IDBitCnt + 7) / 8);
            HostWriteString("\r");
        }
    }
}
