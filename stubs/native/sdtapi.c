/*
 * Stand-in for the ID-card reader's library (sdtapi.dll), so the program
 * runs without the device. Built as libsdtapi.so, which Mono loads for
 * [DllImport("sdtapi.dll")].
 *
 * The card lying on the reader is a text file: the path in the environment
 * variable SDT_CARD_FILE, else "idcard.txt" in the current directory.
 * No file means no card. The file is UTF-8, one key=value per line:
 *
 *   name=张三             (15 chars at most)
 *   sex=1                 (1 male, 2 female)
 *   nation=01             (2-digit nation code)
 *   birthday=19850312     (yyyyMMdd)
 *   address=北京市东城区…  (35 chars at most)
 *   id=110101198503120012 (18 chars)
 *   authority=北京市公安局东城分局 (15 chars at most)
 *   from=20180227         (yyyyMMdd)
 *   to=20280227           (yyyyMMdd)
 *   photo=face.png        (image file; a relative path is taken from the
 *                          card file's folder; at most 3024 bytes)
 *
 * Unknown keys and blank lines are ignored. SDT_ReadBaseMsg hands the text
 * over as UTF-16LE at the fixed widths above (padded with spaces, 220 bytes)
 * and the photo file's bytes as they are; libWltRS.so's GetBmp then copies
 * those bytes to the .bmp the program loads.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define PHOTO_MAX 3024

enum { F_NAME, F_SEX, F_NATION, F_BIRTHDAY, F_ADDRESS, F_ID, F_AUTHORITY,
       F_FROM, F_TO, F_COUNT };
static const char *keys[F_COUNT] = { "name", "sex", "nation", "birthday",
    "address", "id", "authority", "from", "to" };
static const int widths[F_COUNT] = { 15, 1, 2, 8, 35, 18, 15, 8, 8 };

static const char *card_path(void)
{
    const char *p = getenv("SDT_CARD_FILE");
    return (p && *p) ? p : "idcard.txt";
}

int SDT_OpenPort(int iPort) { (void)iPort; return 0x90; }
int SDT_ClosePort(int iPort) { (void)iPort; return 0x90; }

int SDT_StartFindIDCard(int iPort, unsigned char *pucManaInfo, int iIfOpen)
{
    FILE *f = fopen(card_path(), "rb");
    (void)iPort; (void)pucManaInfo; (void)iIfOpen;
    if (!f)
        return 0x80;
    fclose(f);
    return 0x9f;
}

int SDT_SelectIDCard(int iPort, unsigned char *pucManaMsg, int iIfOpen)
{
    (void)iPort; (void)pucManaMsg; (void)iIfOpen;
    return access(card_path(), F_OK) == 0 ? 0x90 : 0x41;
}

/* Writes s (UTF-8) as exactly width UTF-16LE chars at out: cut if longer,
 * padded with spaces if shorter. 4-byte and broken sequences give U+FFFD. */
static void put_utf16(unsigned char *out, const char *s, int width)
{
    const unsigned char *p = (const unsigned char *)s;
    int n = 0;
    while (*p && n < width) {
        unsigned c;
        if (p[0] < 0x80) {
            c = p[0]; p += 1;
        } else if ((p[0] & 0xE0) == 0xC0 && (p[1] & 0xC0) == 0x80) {
            c = ((p[0] & 0x1Fu) << 6) | (p[1] & 0x3Fu); p += 2;
        } else if ((p[0] & 0xF0) == 0xE0 && (p[1] & 0xC0) == 0x80
                   && (p[2] & 0xC0) == 0x80) {
            c = ((p[0] & 0x0Fu) << 12) | ((p[1] & 0x3Fu) << 6) | (p[2] & 0x3Fu);
            p += 3;
        } else {
            c = 0xFFFD; p += 1;
            while ((*p & 0xC0) == 0x80) p++;  /* skip the rest of it */
        }
        out[2 * n] = c & 0xFF;
        out[2 * n + 1] = c >> 8;
        n++;
    }
    for (; n < width; n++) {
        out[2 * n] = ' ';
        out[2 * n + 1] = 0;
    }
}

int SDT_ReadBaseMsg(int iPort, unsigned char *pucCHMsg, unsigned int *puiCHMsgLen,
                    unsigned char *pucPHMsg, unsigned int *puiPHMsgLen, int iIfOpen)
{
    char values[F_COUNT][256];
    char photo[1024] = "", line[1024], path[2048];
    unsigned char buf[PHOTO_MAX + 1];
    const char *card = card_path(), *slash;
    size_t len = 0;
    int i, pos = 0;
    FILE *f;
    (void)iPort; (void)iIfOpen;

    f = fopen(card, "rb");
    if (!f)
        return 0x41;
    memset(values, 0, sizeof values);
    while (fgets(line, sizeof line, f)) {
        char *v, *k = line;
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(k, "\xEF\xBB\xBF", 3) == 0)  /* UTF-8 byte order mark */
            k += 3;
        v = strchr(k, '=');
        if (!v)
            continue;
        *v++ = 0;
        if (strcmp(k, "photo") == 0)
            snprintf(photo, sizeof photo, "%s", v);
        for (i = 0; i < F_COUNT; i++)
            if (strcmp(k, keys[i]) == 0)
                snprintf(values[i], sizeof values[i], "%s", v);
    }
    fclose(f);

    if (photo[0]) {
        /* A relative photo path is taken from the card file's folder. */
        slash = strrchr(card, '/');
        if (photo[0] == '/' || !slash)
            snprintf(path, sizeof path, "%s", photo);
        else
            snprintf(path, sizeof path, "%.*s/%s", (int)(slash - card), card, photo);
        f = fopen(path, "rb");
        if (!f)
            return 0x41;
        len = fread(buf, 1, sizeof buf, f);
        fclose(f);
        if (len > PHOTO_MAX)  /* larger than the program's buffer */
            return 0x41;
    }

    for (i = 0; i < F_COUNT; i++) {
        put_utf16(pucCHMsg + 2 * pos, values[i], widths[i]);
        pos += widths[i];
    }
    *puiCHMsgLen = 2 * pos;  /* 220 */
    memcpy(pucPHMsg, buf, len);
    *puiPHMsgLen = len;
    return 0x90;
}
