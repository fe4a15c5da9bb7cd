/* Plain stand-in for the Windows shell's ShellExecuteW (shell32.dll): reports what it was asked to open and returns success.
   Mono's dllmap in FXGenerator.exe.config maps shell32.dll to this library (libshell32.so) outside Windows. */
#include <stdint.h>
#include <stdio.h>

/* Writes a UTF-16 string (as Mono passes CharSet.Unicode strings) to stderr as UTF-8. */
static void print_utf16(const uint16_t *s)
{
    if (s == NULL) {
        return;
    }
    for (; *s != 0; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c <= 0xDBFF && s[1] >= 0xDC00 && s[1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00);
            s++;
        }
        if (c < 0x80) {
            fputc((int)c, stderr);
        } else if (c < 0x800) {
            fputc(0xC0 | (int)(c >> 6), stderr);
            fputc(0x80 | (int)(c & 0x3F), stderr);
        } else if (c < 0x10000) {
            fputc(0xE0 | (int)(c >> 12), stderr);
            fputc(0x80 | (int)((c >> 6) & 0x3F), stderr);
            fputc(0x80 | (int)(c & 0x3F), stderr);
        } else {
            fputc(0xF0 | (int)(c >> 18), stderr);
            fputc(0x80 | (int)((c >> 12) & 0x3F), stderr);
            fputc(0x80 | (int)((c >> 6) & 0x3F), stderr);
            fputc(0x80 | (int)(c & 0x3F), stderr);
        }
    }
}

/* ShellExecuteW(hwnd, operation, file, parameters, directory, showCmd): prints
   "shell32 stand-in: ShellExecute <operation> <file>" and returns 42 (values above 32 mean success). */
int ShellExecuteW(int hwnd, const uint16_t *operation, const uint16_t *file,
                  const uint16_t *parameters, const uint16_t *directory, int showCmd)
{
    (void)hwnd;
    (void)parameters;
    (void)directory;
    (void)showCmd;
    fputs("shell32 stand-in: ShellExecute ", stderr);
    print_utf16(operation);
    fputc(' ', stderr);
    print_utf16(file);
    fputc('\n', stderr);
    fflush(stderr);
    return 42;
}
