/*
 * Stand-in for Windows' kernel32.dll, gdi32.dll and user32.dll under Mono.
 *
 * Windows itself can't run here; 001_WindowsAPIs/Windows.APIs.dll.config maps the three DLL
 * names to this library, which does the work of the functions that Windows.APIs declares:
 * memory figures come from /proc/meminfo, text is measured through libgdiplus (under Mono an
 * HDC is libgdiplus's GpGraphics* and an HFONT its GpFont*), and no window is ever active.
 * Built by 001_WindowsAPIs/WindowsAPIs.csproj with gcc, linked with libgdiplus.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* kernel32 */

typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t ullTotalPhys;
    uint64_t ullAvailPhys;
    uint64_t ullTotalPageFile;
    uint64_t ullAvailPageFile;
    uint64_t ullTotalVirtual;
    uint64_t ullAvailVirtual;
    uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

/* The user-mode address space of an x86-64 Linux process (TASK_SIZE). */
#define USER_ADDRESS_SPACE 0x7ffffffff000ULL

/* Reads one /proc/meminfo figure, in bytes; 0 when absent. */
static uint64_t ReadMemInfo(const char *aName)
{
    char line[256];
    unsigned long long kiloBytes = 0;
    size_t length = strlen(aName);
    FILE *file = fopen("/proc/meminfo", "r");

    if (file == NULL) return 0;
    while (fgets(line, sizeof line, file) != NULL) {
        if (strncmp(line, aName, length) == 0 && line[length] == ':') {
            sscanf(line + length + 1, "%llu", &kiloBytes);
            break;
        }
    }
    fclose(file);
    return kiloBytes * 1024;
}

int GlobalMemoryStatusEx(MEMORYSTATUSEX *lpBuffer)
{
    unsigned long long pages = 0;
    FILE *file;

    if (lpBuffer == NULL || lpBuffer->dwLength != sizeof(MEMORYSTATUSEX)) return 0;

    lpBuffer->ullTotalPhys = ReadMemInfo("MemTotal");
    lpBuffer->ullAvailPhys = ReadMemInfo("MemAvailable");
    if (lpBuffer->ullTotalPhys == 0) return 0;
    lpBuffer->dwMemoryLoad = (uint32_t)((lpBuffer->ullTotalPhys - lpBuffer->ullAvailPhys) * 100 / lpBuffer->ullTotalPhys);
    lpBuffer->ullTotalPageFile = lpBuffer->ullTotalPhys + ReadMemInfo("SwapTotal");
    lpBuffer->ullAvailPageFile = lpBuffer->ullAvailPhys + ReadMemInfo("SwapFree");

    /* The first figure of /proc/self/statm is this process's virtual size in pages. */
    file = fopen("/proc/self/statm", "r");
    if (file != NULL) {
        if (fscanf(file, "%llu", &pages) != 1) pages = 0;
        fclose(file);
    }
    lpBuffer->ullTotalVirtual = USER_ADDRESS_SPACE;
    lpBuffer->ullAvailVirtual = USER_ADDRESS_SPACE - pages * (uint64_t)sysconf(_SC_PAGESIZE);
    lpBuffer->ullAvailExtendedVirtual = 0;
    return 1;
}

/* gdi32 */

typedef struct { int32_t cx; int32_t cy; } SIZE;
typedef struct { float X; float Y; float Width; float Height; } RectF;

/* libgdiplus */
extern int GdipStringFormatGetGenericTypographic(void **format);
extern int GdipMeasureString(void *graphics, const uint16_t *string, int length, void *font,
                             const RectF *layoutRect, void *stringFormat, RectF *boundingBox,
                             int *codepointsFitted, int *linesFilled);
extern int GdipGetFontHeight(void *font, void *graphics, float *height);
extern int GdipGetFamily(void *font, void **family);
extern int GdipGetFontSize(void *font, float *size);
extern int GdipGetFontStyle(void *font, int *style);
extern int GdipGetFontUnit(void *font, int *unit);
extern int GdipCreateFont(void *family, float emSize, int style, int unit, void **font);
extern int GdipDeleteFont(void *font);
extern int GdipDeleteFontFamily(void *family);

/* libgdiplus rounds each advance to whole pixels at the font's size; measured at this many
   times that size and scaled back, the text keeps the font's exact width. */
#define EXACT_SCALE 64

/* The object selected into each device context. */
typedef struct Selection {
    void *hdc;
    void *object;
    struct Selection *next;
} Selection;

static Selection *selections = NULL;

static Selection *FindSelection(void *aHdc)
{
    Selection *selection;

    for (selection = selections; selection != NULL; selection = selection->next) {
        if (selection->hdc == aHdc) return selection;
    }
    return NULL;
}

void *SelectObject(void *hdc, void *hgdiobj)
{
    Selection *selection = FindSelection(hdc);
    void *oldObject;

    if (selection == NULL) {
        selection = calloc(1, sizeof(Selection));
        if (selection == NULL) return NULL;
        selection->hdc = hdc;
        selection->next = selections;
        selections = selection;
    }
    oldObject = selection->object;
    selection->object = hgdiobj;
    return oldObject;
}

int GetTextExtentPoint32A(void *hdc, const char *lpString, int c, SIZE *psizl)
{
    Selection *selection = FindSelection(hdc);
    RectF layout = { 0, 0, 0, 0 };
    RectF bounds = { 0, 0, 0, 0 };
    void *format = NULL, *family = NULL, *largeFont = NULL;
    uint16_t *text;
    float size = 0, height = 0;
    int style = 0, unit = 0, fitted, lines, index, status;

    if (selection == NULL || selection->object == NULL || lpString == NULL || c < 0 || psizl == NULL) return 0;

    /* ANSI here is Latin-1: each byte is its own UTF-16 code unit. */
    text = malloc((c + 1) * sizeof(uint16_t));
    if (text == NULL) return 0;
    for (index = 0; index < c; index++) text[index] = (unsigned char)lpString[index];
    text[c] = 0;

    status = GdipGetFontHeight(selection->object, hdc, &height);
    if (status == 0) status = GdipGetFamily(selection->object, &family);
    if (status == 0) status = GdipGetFontSize(selection->object, &size);
    if (status == 0) status = GdipGetFontStyle(selection->object, &style);
    if (status == 0) status = GdipGetFontUnit(selection->object, &unit);
    if (status == 0) status = GdipCreateFont(family, size * EXACT_SCALE, style, unit, &largeFont);
    if (status == 0) status = GdipStringFormatGetGenericTypographic(&format);
    if (status == 0 && c > 0) {
        status = GdipMeasureString(hdc, text, c, largeFont, &layout, format, &bounds, &fitted, &lines);
    }
    if (largeFont != NULL) GdipDeleteFont(largeFont);
    if (family != NULL) GdipDeleteFontFamily(family);
    free(text);
    if (status != 0) return 0;

    /* Whole pixels, as GDI gives them; the height is the font's, whatever the text. */
    psizl->cx = (int32_t)(bounds.Width / EXACT_SCALE);
    psizl->cy = (int32_t)height;
    return 1;
}

/* user32 */

void *GetActiveWindow(void)
{
    /* The stand-in opens no windows, so none of the calling thread is active. */
    return NULL;
}

int GetWindowTextA(void *hWnd, char *lpString, int nMaxCount)
{
    /* The only titles the stand-in knows are those of its windows: there are none, so empty. */
    const char *title = "";
    int count = (int)strlen(title);

    (void)hWnd;
    if (lpString == NULL || nMaxCount <= 0) return 0;
    if (count > nMaxCount - 1) count = nMaxCount - 1;
    memcpy(lpString, title, count);
    lpString[count] = '\0';
    return count;
}
