// Stand-in for the app helper header of the TWN4 development tools (Tools\sys), included by the
// apps of the stand-in templates and by the appconfig.c that AppBlaster generates.
#ifndef __APPTOOLS_H__
#define __APPTOOLS_H__

#include <string.h>

typedef struct TCardData TCardData;
typedef struct TPACConfig TPACConfig;

void PACInit(const TPACConfig *Config);
void PACSendCardData(const TCardData *CardData);
void PACPoll(void);

#endif
