/*
 * Stand-in for Windows' kernel32.dll, which Linux lacks: only SetProcessWorkingSetSize, the one call
 * the program makes. It changes nothing; it reports each call on standard error and returns success.
 * Loaded through LD_PRELOAD, since Mono maps "kernel32.dll" to its own process.
 */
#include <stdio.h>
#include <stdint.h>

int SetProcessWorkingSetSize(intptr_t proc, intptr_t min, intptr_t max)
{
    fprintf(stderr, "SetProcessWorkingSetSize(handle=0x%lx, min=%ld, max=%ld)\n", (long)proc, (long)min, (long)max);
    fflush(stderr);
    return 1;
}
