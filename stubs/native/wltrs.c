/*
 * Stand-in for the ID-card photo decoder (WltRS.dll), so the program runs
 * without the device. Built as libWltRS.so, which Mono loads for
 * [DllImport("WltRS.dll")].
 *
 * With the stand-in reader (libsdtapi.so) the "card" is a text file whose
 * photo key names an ordinary image file (PNG, JPEG, BMP…); SDT_ReadBaseMsg
 * hands over that file's bytes, and the program saves them as a .wlt file.
 * GetBmp here does no decoding: it copies the .wlt's bytes to a .bmp with
 * the same base name beside it. Image.FromFile detects the real format from
 * the content, so the picture loads whatever its extension.
 */
#include <stdio.h>
#include <string.h>
#include <strings.h>

static int copy_file(const char *from, const char *to)
{
    char buf[4096];
    size_t n;
    int ok = 1;
    FILE *in = fopen(from, "rb"), *out;
    if (!in)
        return 0;
    out = fopen(to, "wb");
    if (!out) {
        fclose(in);
        return 0;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n)
            ok = 0;
    if (ferror(in))
        ok = 0;
    fclose(in);
    if (fclose(out) != 0)
        ok = 0;
    return ok;
}

/* Returns 1 on success, 0 on a file error (the real library's codes). */
int GetBmp(const char *Wlt_File, int intf)
{
    char wlt[2048], bmp[2048 + 4], *p;
    size_t n;
    FILE *f;
    (void)intf;
    if (!Wlt_File || strlen(Wlt_File) >= sizeof wlt)
        return 0;
    strcpy(wlt, Wlt_File);
    /* The program builds the path with a Windows '\'. Under MONO_IOMAP=all
     * Mono wrote the file where '\' means '/', so try that if the path as
     * given is not there. */
    f = fopen(wlt, "rb");
    if (!f) {
        for (p = wlt; *p; p++)
            if (*p == '\\')
                *p = '/';
    } else {
        fclose(f);
    }
    strcpy(bmp, wlt);
    n = strlen(bmp);
    if (n >= 4 && strcasecmp(bmp + n - 4, ".wlt") == 0)
        bmp[n - 4] = 0;
    strcat(bmp, ".bmp");
    return copy_file(wlt, bmp);
}
