// Standard app of a configurable project: searches the transponder types that appconfig.h
// selects and hands each card to the handlers that AppBlaster generates into appconfig.c.
#include "twn4.sys.h"
#include "apptools.h"
#include "appconfig.h"

int main(void)
{
    char CardString[MAXCARDSTRINGLEN + 1];
    char LastCardString[MAXCARDSTRINGLEN + 1] = "";
    byte ID[MAXCARDIDLEN];
    int TagType, IDBitCnt;
    unsigned long LastSeen = 0;

    OnStartup();
    while (true)
    {
        if (FindTag(LFTAGTYPES, HFTAGTYPES, &TagType, ID, &IDBitCnt, sizeof(ID))
            && ReadCardData(TagType, ID, IDBitCnt, CardString, MAXCARDSTRINGLEN))
        {
            if (strcmp(CardString, LastCardString) != 0)
                OnNewCardFound(CardString);
            else
                OnCardFound(CardString);
            strcpy(LastCardString, CardString);
            LastSeen = GetMilliseconds();
        }
        else if (LastCardString[0] != 0 && GetMilliseconds() - LastSeen > CARDTIMEOUT)
        {
            OnCardTimeout(LastCardString);
            LastCardString[0] = 0;
        }
        OnCardDone();
    }
}
