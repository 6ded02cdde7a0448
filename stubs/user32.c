/* Stand-in for Windows' user32.dll, built into libuser32.so: records each call
   with its values, and does nothing else. */
#include <stdio.h>
#include <stdlib.h>

static void record(const char *line)
{
    const char *path = getenv("STUBS_LOG");
    FILE *log = fopen(path ? path : "stubs.log", "a");
    printf("%s\n", line);
    fflush(stdout);
    if (log) {
        fprintf(log, "%s\n", line);
        fclose(log);
    }
}

int LockWorkStation(void)
{
    record("LockWorkStation");
    return 1;
}

int SendMessage(int hWnd, int hMsg, int wParam, int lParam)
{
    char line[80];
    snprintf(line, sizeof line, "SendMessage %d %d %d %d", hWnd, hMsg, wParam, lParam);
    record(line);
    return 0;
}
