/*
 * Stand-in for Windows' user32.dll, which Linux lacks: only RegisterWindowMessage and PostMessage.
 * RegisterWindowMessage keeps the registered strings, one a line, in a file shared by all
 * processes ($TMPDIR or /tmp, user32-messages); a string's id is 0xC000 plus its line number, so
 * equal strings get the same id in any process and different strings different ids.
 * PostMessage delivers nothing; it reports hWnd and message id on standard error and returns success.
 * Found as libuser32.so through LD_LIBRARY_PATH.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <sys/file.h>

intptr_t RegisterWindowMessage(const char *name)
{
    char path[4096], line[4096];
    const char *dir = getenv("TMPDIR");
    intptr_t id = 0xC000;
    snprintf(path, sizeof path, "%s/user32-messages", dir && *dir ? dir : "/tmp");
    FILE *f = fopen(path, "a+");
    if (f == NULL || name == NULL || *name == '\0')
    {
        if (f) fclose(f);
        return 0;
    }
    flock(fileno(f), LOCK_EX);
    rewind(f);
    while (fgets(line, sizeof line, f) != NULL)
    {
        line[strcspn(line, "\n")] = '\0';
        if (strcmp(line, name) == 0)
            break;
        id++;
    }
    if (feof(f))
        fprintf(f, "%s\n", name);
    fclose(f);
    return id > 0xFFFF ? 0 : id;
}

int PostMessage(intptr_t hWnd, intptr_t msg, int wParam, int lParam)
{
    fprintf(stderr, "PostMessage(hWnd=0x%lx, msg=0x%lx, wParam=%d, lParam=%d)\n", (long)hWnd, (long)msg, wParam, lParam);
    fflush(stderr);
    return 1;
}
