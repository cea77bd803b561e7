/* Stand-in for TSCLIB.dll, the library of TSC label printers (no printer here). Each call writes
 * the TSPL command that it would send as one line to the port file: a file named after the
 * printer in the folder TSC_PORT_DIR, or else the temp folder. Only the calls that PrtBarCode
 * makes are here. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

static FILE *port;

static int command(const char *format, ...)
{
    va_list args;
    if (port == NULL)
        return 0;
    va_start(args, format);
    vfprintf(port, format, args);
    va_end(args);
    fputc('\n', port);
    fflush(port);
    return 1;
}

int openport(const char *printername)
{
    const char *dir = getenv("TSC_PORT_DIR");
    char path[4096];
    if (dir == NULL || dir[0] == '\0')
        dir = getenv("TMPDIR");
    if (dir == NULL || dir[0] == '\0')
        dir = "/tmp";
    snprintf(path, sizeof path, "%s/%s", dir, printername);
    if (port != NULL)
        fclose(port);
    port = fopen(path, "a");
    return port != NULL;
}

int closeport(void)
{
    if (port == NULL)
        return 0;
    fclose(port);
    port = NULL;
    return 1;
}

int setup(const char *width, const char *height, const char *speed, const char *density,
          const char *sensor, const char *vertical, const char *offset)
{
    command("SIZE %s mm, %s mm", width, height);
    /* PrtBarCode always passes sensor 0, the gap sensor. */
    command("GAP %s mm, %s mm", vertical, offset);
    command("SPEED %s", speed);
    return command("DENSITY %s", density);
}

int clearbuffer(void)
{
    return command("CLS");
}

int barcode(const char *x, const char *y, const char *type, const char *height, const char *readable,
            const char *rotation, const char *narrow, const char *wide, const char *code)
{
    return command("BARCODE %s,%s,\"%s\",%s,%s,%s,%s,%s,\"%s\"", x, y, type, height, readable, rotation,
                   narrow, wide, code);
}

int windowsfont(int x, int y, int fontheight, int rotation, int fontstyle, int fontunderline,
                const char *szFaceName, const char *content)
{
    return command("WINDOWSFONT %d,%d,%d,%d,%d,%d,\"%s\",\"%s\"", x, y, fontheight, rotation, fontstyle,
                   fontunderline, szFaceName, content);
}

int printlabel(const char *set, const char *copy)
{
    return command("PRINT %s,%s", set, copy);
}
