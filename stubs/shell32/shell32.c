/* Plain stand-in for the Windows shell's ShellExecuteW (shell32.dll): reports what it was asked to open and, like the
   shell, fails with SE_ERR_FNF when that file does not exist. It opens nothing.
   Mono's dllmap in FXGenerator.exe.config maps shell32.dll to this library (libshell32.so) outside Windows. */
#include <stdint.h>
#include <stdio.h>
#include <unistd.h>

#define SE_ERR_FNF 2

/* Converts a UTF-16 string (as Mono passes CharSet.Unicode strings) to UTF-8, cut to fit size bytes. */
static void to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    for (; s != NULL && *s != 0 && n + 5 < size; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c <= 0xDBFF && s[1] >= 0xDC00 && s[1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00);
            s++;
        }
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = '\0';
}

/* ShellExecuteW(hwnd, operation, file, parameters, directory, showCmd): prints
   "shell32 stand-in: ShellExecute <operation> <file>", then returns SE_ERR_FNF (2) when the file (with '\' read as '/')
   does not exist, else 42 (values above 32 mean success). */
int ShellExecuteW(int hwnd, const uint16_t *operation, const uint16_t *file,
                  const uint16_t *parameters, const uint16_t *directory, int showCmd)
{
    char op[64], path[4096];
    (void)hwnd;
    (void)parameters;
    (void)directory;
    (void)showCmd;
    to_utf8(operation, op, sizeof op);
    to_utf8(file, path, sizeof path);
    fprintf(stderr, "shell32 stand-in: ShellExecute %s %s\n", op, path);
    fflush(stderr);
    for (char *p = path; *p != '\0'; p++) {
        if (*p == '\\') {
            *p = '/';
        }
    }
    return access(path, F_OK) == 0 ? 42 : SE_ERR_FNF;
}
