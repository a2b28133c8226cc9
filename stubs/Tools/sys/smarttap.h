// Stand-in for the smart tap header of the TWN4 development tools (Tools\sys), included by the
// appconfig.c that AppBlaster generates. Nothing of it is used by the stand-in templates.
#ifndef __SMARTTAP_H__
#define __SMARTTAP_H__
#endif
