// PAC app of a configurable project: reports each card that the generated OnSearchTag finds to
// the access control panel, with the PAC configuration that AppBlaster generates into appconfig.c.
#include "twn4.sys.h"
#include "apptools.h"
#include "appconfig.h"

int main(void)
{
    PACInit(&DefaultPACConfig);
    while (true)
    {
        if (OnSearchTag())
            PACSendCardData(&NewCardData);
        PACPoll();
    }
}
