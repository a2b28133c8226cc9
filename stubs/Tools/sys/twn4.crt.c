// Stand-in for the start-up file of the TWN4 development tools (Tools\sys), compiled into every
// app: the app header that the linker starts from (-e AppHeader), filled in from the -D values
// that ToolChain.Make puts on the command line.
#include "twn4.sys.h"

#define TEXT(x)     #x
#define STRING(x)   TEXT(x)

int main(void);

const TAppHeader AppHeader =
{
    BRANCHVERSION, MINBRANCHVERSION, STRING(APPCHARS), APPVERSION, APPEXTCONFIG, main
};
