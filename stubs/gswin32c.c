/*
 * Stand-in for gswin32c.exe, Ghostscript's Windows console program, which the program runs from
 * its own folder. It is not Ghostscript: it replaces itself with Debian's `gs` (package
 * ghostscript) through execvp, with the same arguments, so gs gets this process's id and Stop's
 * Kill ends Ghostscript itself, which closes the output stream that the program reads.
 * It is linked statically (cc -static), which makes it one self-contained file over the 139000
 * bytes that the program checks for; nothing is padded.
 */
#include <stdio.h>
#include <unistd.h>

int main(int argc, char *argv[])
{
    (void)argc;
    argv[0] = "gs";
    execvp("gs", argv);
    perror("gs");
    return 127;
}
