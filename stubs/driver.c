/*
 * libprinterstub.so: a native stand-in for the BlackIce printer driver DLLs
 * (BlackIceDEVMODE.dll, Mydll_NT.dll) and for the Windows API functions that
 * Printer Manager calls (kernel32: WritePrivateProfileStringW and GlobalFree; winspool.drv:
 * GetDefaultPrinterW, DocumentPropertiesW; User32: GetWindowLong, SetWindowLong).
 * The program's App.config maps each of those DllImport names to this library
 * on Linux. It exports only the functions the program calls.
 *
 * Where the data is: the folder named by the environment variable
 * PM_DRIVER_DATA, read again on every call that touches files (never cached);
 * when it is unset, the folder "data" next to this library. stubs/data is the
 * sample. Everything there is plain text:
 *
 *   printers.txt                        the printers, one name a line
 *   default-printer.txt                 the name of the default printer
 *   agents.txt                          agent printers, one a line:
 *                                       name TAB driver name TAB physical printer
 *   agents/NAME.settings                written by dSaveAgentPrinterSettingsW
 *   agents/all-users/NAME.settings      written by dCopyAgentPrinterSettingsForAllW
 *   register.log                        one line per RegisterPrinterDriver call
 *   printers/PRINTER/settings.txt       all settings of PRINTER, "Key=value" lines
 *   printers/PRINTER/profiles.ini       its profiles: one [section] each, with a
 *                                       Description and the settings to apply
 *   printers/PRINTER/last-profile.txt   the last selected profile's name
 *   printers/PRINTER/saveas-defaults.txt  Save As defaults (DeleteSaveAsDefOptions)
 *   printers/PRINTER/BlackIceDEVMODE.ini and BlackIceDEVMODE_CACHE/BlackIceDEVMODE.ini
 *                                       the driver's INI file and its cache
 *
 * In settings.txt a value is the text after the first '='; '%', CR and LF in
 * a value are written as %25, %0D and %0A. Booleans are 0/1, numbers decimal.
 * Helper programs (EmailProgramFile64, FtpProgramFile, ...) are stored relative
 * to the data folder and reported as absolute paths.
 *
 * LoadBlackIceDEVMODE returns one flat block (struct block: no pointers inside)
 * holding the printer's settings.txt text, so the program may copy it bytewise
 * (DocumentPropertiesW) and hand the copy to SaveBlackIceDEVMODE.
 *
 * Strings from C# (CharSet.Unicode) are UTF-16: uint16_t here, UTF-8 in files.
 * A C# bool is a 4-byte int. Build:
 *   gcc -shared -fPIC -O2 -o libprinterstub.so stubs/<the .c files>
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <limits.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

typedef int32_t BOOL32;          /* C# bool */
typedef uint16_t wchar16;        /* one UTF-16 unit */

/* ------------------------------------------------------------------ */
/* UTF-16 <-> UTF-8                                                     */
/* ------------------------------------------------------------------ */

static size_t wlen(const wchar16 *w)
{
    size_t n = 0;
    if (w)
        while (w[n])
            n++;
    return n;
}

/* A malloc'd UTF-8 copy of w; NULL stays NULL. */
static char *to_utf8(const wchar16 *w)
{
    if (!w)
        return NULL;
    size_t n = wlen(w);
    char *out = malloc(n * 3 + 1), *p = out;
    if (!out)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c <= 0xDBFF && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[i + 1] - 0xDC00);
            i++;
        } else if (c >= 0xD800 && c <= 0xDFFF) {
            c = 0xFFFD;
        }
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | (c >> 6));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | (c >> 12));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | (c >> 18));
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    return out;
}

/* Writes s as UTF-16 into out (at most cap-1 units and a NUL; out may be NULL)
   and returns the number of units s needs, without the NUL. */
static size_t to_utf16(const char *s, wchar16 *out, size_t cap)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
#define PUT(u) do { if (out && n + 1 < cap) out[n] = (wchar16)(u); n++; } while (0)
    while (*p) {
        uint32_t c;
        int extra;
        if (*p < 0x80)                { c = *p;        extra = 0; }
        else if ((*p & 0xE0) == 0xC0) { c = *p & 0x1F; extra = 1; }
        else if ((*p & 0xF0) == 0xE0) { c = *p & 0x0F; extra = 2; }
        else if ((*p & 0xF8) == 0xF0) { c = *p & 0x07; extra = 3; }
        else                          { c = 0xFFFD;    extra = 0; }
        p++;
        for (; extra > 0; extra--, p++) {
            if ((*p & 0xC0) != 0x80) {
                c = 0xFFFD;
                break;
            }
            c = (c << 6) | (*p & 0x3F);
        }
        if (c >= 0x10000) {
            PUT(0xD800 + ((c - 0x10000) >> 10));
            PUT(0xDC00 + ((c - 0x10000) & 0x3FF));
        } else {
            PUT(c);
        }
    }
#undef PUT
    if (out && cap > 0)
        out[n < cap ? n : cap - 1] = 0;
    return n;
}

/* Hands s to a caller's buffer of *len UTF-16 chars (a C# StringBuilder with
   its length): copies at most *len-1 chars and a NUL. Sets *len to the length
   of s, or to the size needed when s does not fit. False when s is NULL
   (missing) or did not fit. */
static BOOL32 give_text(const char *s, wchar16 *buf, int32_t *len)
{
    if (!buf || !len || *len <= 0) {
        if (len && s)
            *len = (int32_t)to_utf16(s, NULL, 0) + 1;
        return 0;
    }
    if (!s) {
        buf[0] = 0;
        *len = 0;
        return 0;
    }
    size_t need = to_utf16(s, buf, (size_t)*len);
    if (need + 1 > (size_t)*len) {
        *len = (int32_t)need + 1;
        return 0;
    }
    *len = (int32_t)need;
    return 1;
}

/* For callers whose buffer size is fixed in PrinterNativeApi (no length argument). */
static void give_text_cap(const char *s, wchar16 *buf, size_t cap)
{
    if (buf && cap > 0)
        to_utf16(s ? s : "", buf, cap);
}

/* ------------------------------------------------------------------ */
/* Files and the data folder                                            */
/* ------------------------------------------------------------------ */

/* The absolute path of the data folder (see the top of this file). */
static int data_dir(char out[PATH_MAX])
{
    char raw[PATH_MAX];
    const char *env = getenv("PM_DRIVER_DATA");
    if (env && *env) {
        snprintf(raw, sizeof raw, "%s", env);
    } else {
        Dl_info info;
        if (!dladdr((void *)&data_dir, &info) || !info.dli_fname)
            return 0;
        snprintf(raw, sizeof raw, "%s", info.dli_fname);
        char *slash = strrchr(raw, '/');
        if (slash)
            *slash = 0;
        else
            strcpy(raw, ".");
        strncat(raw, "/data", sizeof raw - strlen(raw) - 1);
    }
    if (!realpath(raw, out))
        snprintf(out, PATH_MAX, "%s", raw);
    return 1;
}

/* out = data folder + "/" + the formatted relative path. */
static int data_path(char out[PATH_MAX], const char *fmt, ...)
{
    char dir[PATH_MAX], rel[PATH_MAX];
    va_list ap;
    if (!data_dir(dir))
        return 0;
    va_start(ap, fmt);
    vsnprintf(rel, sizeof rel, fmt, ap);
    va_end(ap);
    return snprintf(out, PATH_MAX, "%s/%s", dir, rel) < PATH_MAX;
}

/* A printer or agent name that can name a file: not empty, no path parts. */
static int valid_name(const char *name)
{
    return name && *name && strlen(name) < 200 && strcmp(name, ".") && strcmp(name, "..") &&
           !strpbrk(name, "/\\\t\r\n");
}

/* out = data/printers/PRINTER/FILE */
static int printer_path(char out[PATH_MAX], const char *printer, const char *file)
{
    return valid_name(printer) && data_path(out, "printers/%s/%s", printer, file);
}

/* The whole file as a malloc'd NUL-terminated string, or NULL. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    size_t cap = 4096, n = 0, got;
    char *text = malloc(cap);
    while (text && (got = fread(text + n, 1, cap - n - 1, f)) > 0) {
        n += got;
        if (cap - n - 1 == 0) {
            char *bigger = realloc(text, cap *= 2);
            if (!bigger)
                free(text);
            text = bigger;
        }
    }
    fclose(f);
    if (text)
        text[n] = 0;
    return text;
}

static int write_file(const char *path, const char *text)
{
    FILE *f = fopen(path, "wb");
    if (!f)
        return 0;
    size_t n = strlen(text);
    int ok = fwrite(text, 1, n, f) == n;
    return (fclose(f) == 0) && ok;
}

static int file_exists(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISREG(st.st_mode);
}

/* The first line of a small text file, trimmed (malloc'd), or NULL. */
static char *read_first_line(const char *path)
{
    char *text = read_file(path);
    if (text)
        text[strcspn(text, "\r\n")] = 0;
    return text;
}

static int printer_exists(const char *printer)
{
    char path[PATH_MAX];
    return printer_path(path, printer, "settings.txt") && file_exists(path);
}

/* A path the program passes in Windows form: "\\tmp\x.ini" means /tmp/x.ini
   (as Mono's MONO_IOMAP=all reads it); other backslashes become slashes. */
static void native_path(const char *in, char out[PATH_MAX])
{
    if (in[0] == '\\' && in[1] == '\\')
        in++;
    snprintf(out, PATH_MAX, "%s", in);
    for (char *p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
}

/* A growing string. */
struct strbuf {
    char *data;
    size_t len, cap;
};

static void sb_insert(struct strbuf *sb, size_t at, const char *s, size_t n)
{
    if (sb->len + n + 1 > sb->cap) {
        size_t cap = (sb->len + n + 1) * 2;
        char *bigger = realloc(sb->data, cap);
        if (!bigger)
            abort();
        sb->data = bigger;
        sb->cap = cap;
    }
    memmove(sb->data + at + n, sb->data + at, sb->len - at);
    memcpy(sb->data + at, s, n);
    sb->len += n;
    sb->data[sb->len] = 0;
}

static void sb_add(struct strbuf *sb, const char *s, size_t n)
{
    sb_insert(sb, sb->len, s, n);
}

static void sb_addf(struct strbuf *sb, const char *fmt, ...)
{
    char line[8192];
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(line, sizeof line, fmt, ap);
    va_end(ap);
    if (n > 0)
        sb_add(sb, line, (size_t)n < sizeof line ? (size_t)n : sizeof line - 1);
}

/* Walks text line by line: gives each line without its '\n'. */
static int next_line(const char **cursor, const char **line, size_t *len)
{
    const char *p = *cursor;
    if (!p || !*p)
        return 0;
    size_t n = strcspn(p, "\n");
    *line = p;
    *len = n;
    *cursor = p[n] ? p + n + 1 : p + n;
    return 1;
}

/* ------------------------------------------------------------------ */
/* Key=value text (settings.txt and the block)                          */
/* ------------------------------------------------------------------ */

/* '%', CR and LF are written as %25, %0D, %0A, so that a value is one line. */
static char *escape_value(const char *v)
{
    char *out = malloc(strlen(v) * 3 + 1), *p = out;
    if (!out)
        return NULL;
    for (; *v; v++) {
        if (*v == '%')       { memcpy(p, "%25", 3); p += 3; }
        else if (*v == '\r') { memcpy(p, "%0D", 3); p += 3; }
        else if (*v == '\n') { memcpy(p, "%0A", 3); p += 3; }
        else                 *p++ = *v;
    }
    *p = 0;
    return out;
}

static char *unescape_value(const char *v, size_t n)
{
    char *out = malloc(n + 1), *p = out;
    if (!out)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        if (v[i] == '%' && i + 2 < n) {
            if (!strncmp(v + i, "%25", 3)) { *p++ = '%';  i += 2; continue; }
            if (!strncasecmp(v + i, "%0D", 3)) { *p++ = '\r'; i += 2; continue; }
            if (!strncasecmp(v + i, "%0A", 3)) { *p++ = '\n'; i += 2; continue; }
        }
        *p++ = v[i];
    }
    *p = 0;
    return out;
}

/* The start of the line "key=..." in text, or NULL. */
static char *find_line(const char *text, const char *key)
{
    size_t klen = strlen(key);
    for (const char *p = text; p && *p;) {
        if (!strncmp(p, key, klen) && p[klen] == '=')
            return (char *)p;
        p = strchr(p, '\n');
        if (p)
            p++;
    }
    return NULL;
}

/* The value of key (malloc'd, unescaped), or NULL when it is missing. */
static char *text_get(const char *text, const char *key)
{
    const char *line = find_line(text, key);
    if (!line)
        return NULL;
    const char *v = line + strlen(key) + 1;
    size_t n = strcspn(v, "\n");
    if (n > 0 && v[n - 1] == '\r')
        n--;
    return unescape_value(v, n);
}

static int text_get_int(const char *text, const char *key, int32_t *out)
{
    char *v = text_get(text, key);
    if (!v)
        return 0;
    *out = (int32_t)strtol(v, NULL, 10);
    free(v);
    return 1;
}

/* ------------------------------------------------------------------ */
/* The settings block that LoadBlackIceDEVMODE hands out                 */
/* ------------------------------------------------------------------ */

#define BLOCK_MAGIC 0x53544E50u   /* "PNTS" */
#define NAME_CAP 256
#define PATH_CHARS 1024
#define TEXT_CAP (64 * 1024)

/* One flat block: no pointers inside, so a bytewise copy is a valid block. */
struct block {
    uint32_t magic;                  /* BLOCK_MAGIC */
    uint32_t size;                   /* sizeof(struct block) */
    char printer[NAME_CAP];          /* the printer it was loaded from, UTF-8 */
    wchar16 output_dir[PATH_CHARS];  /* GetOutputDirectory's answer lives here */
    wchar16 app_path[PATH_CHARS];    /* GetApplicationPath's answer lives here */
    char text[TEXT_CAP];             /* settings.txt: "Key=value\n" lines, NUL-ended */
};

static struct block *as_block(void *h)
{
    struct block *b = h;
    return (b && b->magic == BLOCK_MAGIC && b->size == sizeof *b) ? b : NULL;
}

/* A new block with the printer's settings.txt, or NULL. */
static struct block *load_block(const char *printer)
{
    char path[PATH_MAX];
    if (!printer_path(path, printer, "settings.txt"))
        return NULL;
    char *text = read_file(path);
    if (!text)
        return NULL;
    struct block *b = NULL;
    size_t n = strlen(text);
    if (n + 2 < TEXT_CAP && (b = calloc(1, sizeof *b))) {
        b->magic = BLOCK_MAGIC;
        b->size = sizeof *b;
        snprintf(b->printer, sizeof b->printer, "%s", printer);
        char *out = b->text;
        for (const char *p = text; *p; p++)  /* files edited on Windows: drop CR */
            if (*p != '\r')
                *out++ = *p;
        if (out > b->text && out[-1] != '\n')
            *out++ = '\n';
        *out = 0;
    }
    free(text);
    return b;
}

static char *block_get(void *h, const char *key)
{
    struct block *b = as_block(h);
    return b ? text_get(b->text, key) : NULL;
}

/* The number under key; 0 when the key or the block is missing. */
static int32_t block_int(void *h, const char *key)
{
    struct block *b = as_block(h);
    int32_t v = 0;
    if (b)
        text_get_int(b->text, key, &v);
    return v;
}

/* Sets key to value: replaces its line, or adds one at the end. */
static BOOL32 block_set(void *h, const char *key, const char *value)
{
    struct block *b = as_block(h);
    if (!b || !value)
        return 0;
    char *esc = escape_value(value);
    if (!esc)
        return 0;
    size_t text_len = strlen(b->text);
    size_t new_len = strlen(key) + 1 + strlen(esc) + 1;
    char *line = find_line(b->text, key);
    char *end;
    if (line) {
        end = strchr(line, '\n');
        end = end ? end + 1 : line + strlen(line);
    } else {
        line = end = b->text + text_len;
    }
    size_t old_len = (size_t)(end - line);
    BOOL32 ok = text_len - old_len + new_len < TEXT_CAP;
    if (ok) {
        memmove(line + new_len, end, text_len - (size_t)(end - b->text) + 1);
        char saved = line[new_len];
        snprintf(line, new_len + 1, "%s=%s\n", key, esc);
        line[new_len] = saved;
    }
    free(esc);
    return ok;
}

static BOOL32 block_set_int(void *h, const char *key, int32_t v)
{
    char num[16];
    snprintf(num, sizeof num, "%d", v);
    return block_set(h, key, num);
}

/* Removes every line whose key starts with prefix. */
static void block_remove_prefix(struct block *b, const char *prefix)
{
    size_t plen = strlen(prefix);
    char *p = b->text;
    while (*p) {
        char *end = strchr(p, '\n');
        end = end ? end + 1 : p + strlen(p);
        if (!strncmp(p, prefix, plen))
            memmove(p, end, strlen(end) + 1);
        else
            p = end;
    }
}

static BOOL32 get_text_w(void *h, const char *key, wchar16 *buf, int32_t *len)
{
    char *v = block_get(h, key);
    BOOL32 ok = give_text(v, buf, len);
    free(v);
    return ok;
}

static BOOL32 set_text_w(void *h, const char *key, const wchar16 *value)
{
    char *v = to_utf8(value);
    BOOL32 ok = block_set(h, key, v ? v : "");
    free(v);
    return ok;
}

/* A helper program's path: stored relative to the data folder, given back
   absolute (an absolute stored path is given as it is). */
static BOOL32 get_helper_path(void *h, const char *key, wchar16 *buf, int32_t *len)
{
    char *v = block_get(h, key);
    char joined[PATH_MAX], full[PATH_MAX];
    BOOL32 ok;
    if (!v || !*v)
        ok = give_text(NULL, buf, len);
    else if (v[0] != '/' && !data_path(joined, "%s", v))
        ok = give_text(NULL, buf, len);
    else {
        if (v[0] == '/')
            snprintf(joined, sizeof joined, "%s", v);
        ok = give_text(realpath(joined, full) ? full : joined, buf, len);
    }
    free(v);
    return ok;
}

/* The exported getters and setters: each names its key in settings.txt. */
#define TEXT_OPTION(GET, SET, KEY) \
    EXPORT BOOL32 GET(void *h, wchar16 *buf, int32_t *len) { return get_text_w(h, KEY, buf, len); } \
    EXPORT BOOL32 SET(void *h, const wchar16 *v) { return set_text_w(h, KEY, v); }
#define BOOL_OPTION(IS, SET, KEY) \
    EXPORT BOOL32 IS(void *h) { return block_int(h, KEY) != 0; } \
    EXPORT BOOL32 SET(void *h, BOOL32 on) { return block_set_int(h, KEY, on != 0); }
/* "Is...Enabled(h, ref int)": the flag goes to *out; true when the block is valid */
#define BOOL_OPTION_REF(IS, SET, KEY) \
    EXPORT BOOL32 IS(void *h, int32_t *out) { if (out) *out = block_int(h, KEY) != 0; return as_block(h) != NULL; } \
    EXPORT BOOL32 SET(void *h, BOOL32 on) { return block_set_int(h, KEY, on != 0); }
#define INT_OPTION(GET, SET, KEY) \
    EXPORT int32_t GET(void *h) { return block_int(h, KEY); } \
    EXPORT BOOL32 SET(void *h, int32_t v) { return block_set_int(h, KEY, v); }
#define INT_GETTER(GET, KEY)   EXPORT int32_t GET(void *h) { return block_int(h, KEY); }
#define BOOL_GETTER(IS, KEY)   EXPORT BOOL32 IS(void *h) { return block_int(h, KEY) != 0; }
#define FLAG_SETTER(FN, KEY, V) EXPORT BOOL32 FN(void *h) { return block_set_int(h, KEY, V); }
#define HELPER_PATH(GET, KEY) \
    EXPORT BOOL32 GET(void *h, wchar16 *buf, int32_t *len) { return get_helper_path(h, KEY, buf, len); }

/* ------------------------------------------------------------------ */
/* BlackIceDEVMODE.dll: printers and the settings block                 */
/* ------------------------------------------------------------------ */

/* "A;B": the printers of printers.txt, malloc'd UTF-16 (freed by GlobalFree). */
EXPORT wchar16 *GetBlackIcePrinters(void)
{
    char path[PATH_MAX];
    struct strbuf list = {0};
    sb_add(&list, "", 0);
    char *text = data_path(path, "printers.txt") ? read_file(path) : NULL;
    const char *cur = text, *line;
    size_t n;
    while (next_line(&cur, &line, &n)) {
        while (n > 0 && (line[n - 1] == '\r' || line[n - 1] == ' '))
            n--;
        if (n == 0 || line[0] == '#')
            continue;
        if (list.len)
            sb_add(&list, ";", 1);
        sb_add(&list, line, n);
    }
    free(text);
    size_t units = to_utf16(list.data, NULL, 0);
    wchar16 *out = malloc((units + 1) * sizeof *out);
    if (out)
        to_utf16(list.data, out, units + 1);
    free(list.data);
    return out;
}

EXPORT void *LoadBlackIceDEVMODE(const wchar16 *printer)
{
    char *name = to_utf8(printer);
    struct block *b = name ? load_block(name) : NULL;
    free(name);
    return b;
}

/* Writes the block's settings to the printer's settings.txt. */
EXPORT BOOL32 SaveBlackIceDEVMODE(const wchar16 *printer, void *h)
{
    struct block *b = as_block(h);
    char *name = to_utf8(printer);
    char path[PATH_MAX];
    BOOL32 ok = b && name && printer_exists(name) && printer_path(path, name, "settings.txt") &&
                write_file(path, b->text);
    free(name);
    return ok;
}

EXPORT BOOL32 ReleaseBlackIceDEVMODE(void *h)
{
    struct block *b = as_block(h);
    if (!b)
        return 0;
    b->magic = 0;
    free(b);
    return 1;
}

/* Forgets the Save As dialog's remembered defaults of the block's printer. */
EXPORT BOOL32 DeleteSaveAsDefOptions(void *h)
{
    struct block *b = as_block(h);
    char path[PATH_MAX];
    if (!b || !printer_path(path, b->printer, "saveas-defaults.txt"))
        return 0;
    unlink(path);
    return 1;
}

/* Output page (SettingsPanel2) */

EXPORT wchar16 *GetOutputDirectory(void *h)
{
    static wchar16 empty[1];
    struct block *b = as_block(h);
    if (!b)
        return empty;
    char *v = text_get(b->text, "OutputDirectory");
    to_utf16(v ? v : "", b->output_dir, PATH_CHARS);
    free(v);
    return b->output_dir;
}

EXPORT wchar16 *SetOutputDirectory(const wchar16 *dir, void *h)
{
    return set_text_w(h, "OutputDirectory", dir) ? GetOutputDirectory(h) : NULL;
}

EXPORT wchar16 *GetApplicationPath(void *h)
{
    static wchar16 empty[1];
    struct block *b = as_block(h);
    if (!b)
        return empty;
    char *v = text_get(b->text, "ApplicationPath");
    to_utf16(v ? v : "", b->app_path, PATH_CHARS);
    free(v);
    return b->app_path;
}

EXPORT BOOL32 SetApplicationPath(const wchar16 *path, void *h)
{
    return set_text_w(h, "ApplicationPath", path);
}

EXPORT BOOL32 SetFileGenerationMethod(int32_t method, void *h)
{
    return block_set_int(h, "FileGenerationMethod", method);
}

/* nParamType 0..7 -> key StartApplicationParam0..7 */
EXPORT BOOL32 SetStartApplicationParamCode(void *h, int32_t type, int32_t code)
{
    char key[40];
    snprintf(key, sizeof key, "StartApplicationParam%d", type);
    return block_set_int(h, key, code);
}

BOOL_OPTION_REF(IsOpenOutputFolderEnabled, SetOpenOutputFolder, "OpenOutputFolder")
BOOL_OPTION_REF(IsOpenDefViewerEnabled, SetOpenDefViewer, "OpenDefViewer")
BOOL_GETTER(IsSaveAsOptionEnabled, "SaveAsOption")
FLAG_SETTER(EnableSaveAsOption, "SaveAsOption", 1)
FLAG_SETTER(DisableSaveAsOption, "SaveAsOption", 0)
INT_OPTION(GetExistingFileAction, SetExistingFileAction, "ExistingFileAction")
BOOL_GETTER(IsMergeWindowEnabled, "MergeWindow")
FLAG_SETTER(EnableMergeWindow, "MergeWindow", 1)
HELPER_PATH(GetMergeUtility, "MergeUtility")
FLAG_SETTER(EnableMultipageImage, "MultipageImage", 1)
BOOL_GETTER(IsStartApplicationEnabled, "StartApplication")
FLAG_SETTER(EnableStartApplication, "StartApplication", 1)
FLAG_SETTER(DisableStartApplication, "StartApplication", 0)
BOOL_GETTER(IsStartBeforePrint, "StartBeforePrint")
FLAG_SETTER(DisableStartBeforePrint, "StartBeforePrint", 0)
FLAG_SETTER(EnableStartNormal, "StartNormal", 1)
FLAG_SETTER(EnablePassParameters, "PassParameters", 1)

/* Summary page */
INT_GETTER(GetFileFormat, "FileFormat")
INT_GETTER(GetColorDepth, "ColorDepth")
INT_GETTER(GetPaperWidth, "PaperWidth")
INT_GETTER(GetPaperLength, "PaperLength")
INT_GETTER(GetXDPI, "XDPI")
INT_GETTER(GetYDPI, "YDPI")
INT_GETTER(GetOrientation, "Orientation")
INT_GETTER(GetFileGenerationMethod, "FileGenerationMethod")
BOOL_GETTER(IsFaxOutputEnabled, "FaxOutput")
BOOL_GETTER(IsAnnotationEnabled, "Annotation")
BOOL_GETTER(IsBatesNumberingEnabled, "BatesNumbering")
BOOL_GETTER(IsWatermarkEnabled, "Watermark")
BOOL_GETTER(IsMultipageImageEnabled, "MultipageImage")

/* SharePoint page */
BOOL_OPTION(IsSharePointUploadEnabled, SetSharePointUpload, "SharePointUpload")
BOOL_OPTION(IsSharePointSilentEnabled, SetSharePointSilent, "SharePointSilent")
BOOL_OPTION(IsSharePointHTTPSEnabled, SetSharePointHTTPS, "SharePointHTTPS")
BOOL_OPTION(IsSharePointDeleteEnabled, SetSharePointDelete, "SharePointDelete")
TEXT_OPTION(GetSharePointServer, SetSharePointServer, "SharePointServer")
TEXT_OPTION(GetSharePointDirectory, SetSharePointDirectory, "SharePointDirectory")
TEXT_OPTION(GetSharePointUser, SetSharePointUser, "SharePointUser")
TEXT_OPTION(GetSharePointPass, SetSharePointPass, "SharePointPassword")
TEXT_OPTION(GetSharePointLogfile, SetSharePointLogfile, "SharePointLogfile")
HELPER_PATH(GetSharePointProgramFile, "SharePointProgramFile")

/* E-mail page and its SMTP dialog */
BOOL_OPTION_REF(IsSendInEmailEnabled, SetSendInEmail, "SendInEmail")
INT_OPTION(GetEmailClientType, SetEmailClientType, "EmailClientType")
TEXT_OPTION(GetSMTPServerName, SetSMTPServerName, "SMTPServerName")
TEXT_OPTION(GetSMTPServerPort, SetSMTPServerPort, "SMTPServerPort")
TEXT_OPTION(GetSMTPServerUser, SetSMTPServerUser, "SMTPServerUser")
TEXT_OPTION(GetSMTPServerPwd, SetSMTPServerPwd, "SMTPServerPassword")
BOOL_OPTION(IsSMTPServerSSLEnabled, SetSMTPServerSSL, "SMTPServerSSL")
TEXT_OPTION(GetSMTPSenderEmail, SetSMTPSenderEmail, "SMTPSenderEmail")
BOOL_OPTION(IsEmailSilentSendingEnabled, SetEmailSilentSending, "EmailSilentSending")
BOOL_OPTION(IsEmailAskForAddressEnabled, SetEmailAskForAddress, "EmailAskForAddress")
TEXT_OPTION(GetEmailSenderName, SetEmailSenderName, "EmailSenderName")
TEXT_OPTION(GetEmailTo, SetEmailTo, "EmailTo")
TEXT_OPTION(GetEmailCc, SetEmailCc, "EmailCc")
TEXT_OPTION(GetEmailBcc, SetEmailBcc, "EmailBcc")
TEXT_OPTION(GetEmailSubject, SetEmailSubject, "EmailSubject")
TEXT_OPTION(GetEmailBody, SetEmailBody, "EmailBody")
BOOL_OPTION(IsEmailLoggingEnabled, SetEmailLogging, "EmailLogging")
TEXT_OPTION(GetEmailLogDir, SetEmailLogDir, "EmailLogDir")
BOOL_OPTION(IsEmailAuditLoggingEnabled, SetEmailAuditLogging, "EmailAuditLogging")
TEXT_OPTION(GetEmailAuditLogDir, SetEmailAuditLogDir, "EmailAuditLogDir")
BOOL_OPTION(IsEmailDeleteFilesEnabled, SetEmailDeleteFiles, "EmailDeleteFiles")
BOOL_OPTION(IsContentBasedEmailEnabled, SetContentBasedEmail, "ContentBasedEmail")
BOOL_OPTION(IsSimpleContentBasedEmailEnabled, SetSimpleContentBasedEmail, "SimpleContentBasedEmail")
HELPER_PATH(GetEmailProgramFile32Bit, "EmailProgramFile32")
HELPER_PATH(GetEmailProgramFile64Bit, "EmailProgramFile64")

/* OCR page */
BOOL_OPTION(IsOCREnabled, SetOCREnabled, "OCREnabled")
BOOL_OPTION(IsOCRSelectAreaEnabled, SetOCRSelectArea, "OCRSelectArea")
BOOL_OPTION(IsOCROpenOutputEnabled, SetOCROpenOutput, "OCROpenOutput")
BOOL_OPTION(IsOCRFirstPageOnlyEnabled, SetOCRFirstPageOnly, "OCRFirstPageOnly")
TEXT_OPTION(GetOCROutputDir, SetOCROutputDir, "OCROutputDir")
TEXT_OPTION(GetOCRTextEditor, SetOCRTextEditor, "OCRTextEditor")
TEXT_OPTION(GetOCRLanguages, SetOCRLanguages, "OCRLanguages")
INT_OPTION(GetOCRAreaUnit, SetOCRAreaUnit, "OCRAreaUnit")
INT_OPTION(GetOCRAreaTop, SetOCRAreaTop, "OCRAreaTop")
INT_OPTION(GetOCRAreaLeft, SetOCRAreaLeft, "OCRAreaLeft")
INT_OPTION(GetOCRAreaWidth, SetOCRAreaWidth, "OCRAreaWidth")
INT_OPTION(GetOCRAreaHeight, SetOCRAreaHeight, "OCRAreaHeight")
HELPER_PATH(GetOCRDLLPath, "OCRDLLPath")

/* Debug logging page */
BOOL_OPTION(IsDebugLoggingEnabled, SetDebugLoggingEnabled, "DebugLogging")
TEXT_OPTION(GetDebugLoggingDirectory, SetDebugLoggingDirectory, "DebugLoggingDirectory")

/* Barcode page */
BOOL_GETTER(IsBarcodeEnabled, "BarcodeEnabled")
FLAG_SETTER(EnableBarcode, "BarcodeEnabled", 1)
FLAG_SETTER(DisableBarcode, "BarcodeEnabled", 0)
TEXT_OPTION(GetBarcodeValue, SetBarcodeValue, "BarcodeValue")
INT_GETTER(GetBarcodeType, "BarcodeType")
INT_GETTER(Get1DBarcodeSubtype, "Barcode1DSubtype")
INT_OPTION(GetBarcodeValueSource, SetBarcodeValueSource, "BarcodeValueSource")

static int all_chars_in(const char *s, const char *allowed)
{
    return strspn(s, allowed) == strlen(s);
}

static int printable_ascii(const char *s)
{
    for (; *s; s++)
        if ((unsigned char)*s < 32 || (unsigned char)*s > 126)
            return 0;
    return 1;
}

/* EAN-8 / EAN-13: 7 or 12 digits, or 8 or 13 with a right check digit. */
static int ean_ok(const char *v, size_t data_digits)
{
    size_t n = strlen(v);
    if (!all_chars_in(v, "0123456789") || (n != data_digits && n != data_digits + 1))
        return 0;
    if (n == data_digits)
        return 1;
    int sum = 0;
    for (size_t i = 0; i < data_digits; i++)   /* weights 3,1,3,... from the right */
        sum += (v[data_digits - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
    return (10 - sum % 10) % 10 == v[data_digits] - '0';
}

/* True when the value is not empty and can be drawn as the block's barcode type
   (types and 1D subtypes as PrinterNativeApi.GetBarcodeTypeName names them). */
EXPORT BOOL32 VerifyBarcodeValue(void *h, const wchar16 *value)
{
    struct block *b = as_block(h);
    char *v = to_utf8(value);
    static const char digits[] = "0123456789";
    static const char code39[] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ -.$/+%";
    int ok = b && v && *v;
    if (ok) {
        int32_t type = block_int(b, "BarcodeType"), sub = block_int(b, "Barcode1DSubtype");
        if (type == 0 || type == 2)          /* UCC EAN */
            ok = all_chars_in(v, digits);
        else if (type == 1)                  /* Code 16K: all of ASCII */
            ok = printable_ascii(v);
        else if (type == 3) {                /* 1D */
            switch (sub) {
            case 0: case 1: case 6: case 7: case 8:
                ok = all_chars_in(v, code39);
                break;
            case 2: case 3:                  /* Code 39 extended */
            case 9:                          /* Code 128 */
                ok = printable_ascii(v);
                break;
            case 4: case 5:                  /* 2 of 5 */
                ok = all_chars_in(v, digits);
                break;
            case 10:
                ok = ean_ok(v, 7);
                break;
            case 11:
                ok = ean_ok(v, 12);
                break;
            }
        }
    }
    free(v);
    return ok;
}

/* The driver's INI file of the block's printer (absolute path). */
EXPORT BOOL32 GetPrinterDriverINIFileName(void *h, wchar16 *buf, int32_t *len)
{
    struct block *b = as_block(h);
    char path[PATH_MAX];
    if (!b || !printer_path(path, b->printer, "BlackIceDEVMODE.ini"))
        return give_text(NULL, buf, len);
    return give_text(path, buf, len);
}

/* ------------------------------------------------------------------ */
/* FTP connections: lines "FTP.<id>.<Field>=value" in the block; the     */
/* order of the FTP.<id>.Name lines is the order of the connections.     */
/* ------------------------------------------------------------------ */

#define FTP_MAX 256

/* The connection ids in order; returns their number. */
static int ftp_ids(const char *text, int32_t ids[FTP_MAX])
{
    int count = 0;
    for (const char *p = text; p && *p && count < FTP_MAX;) {
        if (!strncmp(p, "FTP.", 4)) {
            char *end;
            long id = strtol(p + 4, &end, 10);
            if (end > p + 4 && id > 0 && !strncmp(end, ".Name=", 6))
                ids[count++] = (int32_t)id;
        }
        p = strchr(p, '\n');
        if (p)
            p++;
    }
    return count;
}

static void ftp_key(char *key, size_t cap, int32_t id, const char *field)
{
    snprintf(key, cap, "FTP.%d.%s", id, field);
}

static int ftp_exists(struct block *b, int32_t id)
{
    char key[64];
    ftp_key(key, sizeof key, id, "Name");
    return id > 0 && find_line(b->text, key) != NULL;
}

/* The id of the connection with that name, 0 if none. */
static int32_t ftp_find(struct block *b, const char *name)
{
    int32_t ids[FTP_MAX], found = 0;
    int count = ftp_ids(b->text, ids);
    for (int i = 0; i < count && !found; i++) {
        char key[64];
        ftp_key(key, sizeof key, ids[i], "Name");
        char *v = text_get(b->text, key);
        if (v && !strcmp(v, name))
            found = ids[i];
        free(v);
    }
    return found;
}

/* The driver keeps FTP connections apart from the pending settings: every
   change to a connection is written to the printer's settings.txt at once
   (the FTP page takes the list as saved right after an edit). */
static int is_ftp_line(const char *line)
{
    return !strncmp(line, "FTP.", 4) && isdigit((unsigned char)line[4]);
}

static BOOL32 ftp_store(struct block *b)
{
    char path[PATH_MAX];
    char *text;
    if (!printer_path(path, b->printer, "settings.txt") || !(text = read_file(path)))
        return 0;
    struct strbuf sb = {0};
    const char *cursor = text, *line;
    size_t n;
    while (next_line(&cursor, &line, &n))
        if (!is_ftp_line(line)) {
            sb_add(&sb, line, n);
            sb_add(&sb, "\n", 1);
        }
    cursor = b->text;
    while (next_line(&cursor, &line, &n))
        if (is_ftp_line(line)) {
            sb_add(&sb, line, n);
            sb_add(&sb, "\n", 1);
        }
    BOOL32 ok = sb.data && write_file(path, sb.data);
    free(sb.data);
    free(text);
    return ok;
}

/* A field of an existing connection; a field never set reads as ""/0. */
static BOOL32 ftp_get_text(void *h, int32_t id, const char *field, wchar16 *buf, int32_t *len)
{
    struct block *b = as_block(h);
    char key[64];
    if (!b || !ftp_exists(b, id))
        return give_text(NULL, buf, len);
    ftp_key(key, sizeof key, id, field);
    char *v = text_get(b->text, key);
    BOOL32 ok = give_text(v ? v : "", buf, len);
    free(v);
    return ok;
}

static BOOL32 ftp_set_text(void *h, int32_t id, const char *field, const wchar16 *value)
{
    struct block *b = as_block(h);
    char key[64];
    if (!b || !ftp_exists(b, id))
        return 0;
    ftp_key(key, sizeof key, id, field);
    return set_text_w(b, key, value) && ftp_store(b);
}

static BOOL32 ftp_get_int(void *h, int32_t id, const char *field, int32_t *out)
{
    struct block *b = as_block(h);
    char key[64];
    int32_t v = 0;
    if (!b || !ftp_exists(b, id))
        return 0;
    ftp_key(key, sizeof key, id, field);
    text_get_int(b->text, key, &v);
    if (out)
        *out = v;
    return 1;
}

static BOOL32 ftp_set_int(void *h, int32_t id, const char *field, int32_t v)
{
    struct block *b = as_block(h);
    char key[64];
    if (!b || !ftp_exists(b, id))
        return 0;
    ftp_key(key, sizeof key, id, field);
    return block_set_int(b, key, v) && ftp_store(b);
}

#define FTP_TEXT(GET, SET, FIELD) \
    EXPORT BOOL32 GET(void *h, int32_t id, wchar16 *buf, int32_t *len) { return ftp_get_text(h, id, FIELD, buf, len); } \
    EXPORT BOOL32 SET(void *h, int32_t id, const wchar16 *v) { return ftp_set_text(h, id, FIELD, v); }
#define FTP_INT(GET, SET, FIELD) \
    EXPORT BOOL32 GET(void *h, int32_t id, int32_t *out) { return ftp_get_int(h, id, FIELD, out); } \
    EXPORT BOOL32 SET(void *h, int32_t id, int32_t v) { return ftp_set_int(h, id, FIELD, v); }
#define FTP_BOOL(IS, SET, FIELD) \
    EXPORT BOOL32 IS(void *h, int32_t id) { int32_t v = 0; return ftp_get_int(h, id, FIELD, &v) && v != 0; } \
    EXPORT BOOL32 SET(void *h, int32_t id, BOOL32 on) { return ftp_set_int(h, id, FIELD, on != 0); }

BOOL_OPTION(IsFTPEnabled, SetFTPEnabled, "FTPEnabled")
HELPER_PATH(GetFTPProgramFile, "FtpProgramFile")

EXPORT int32_t GetFTPConnectionCount(void *h)
{
    struct block *b = as_block(h);
    int32_t ids[FTP_MAX];
    return b ? ftp_ids(b->text, ids) : 0;
}

/* The id of the index-th connection, 0 if there is none. */
EXPORT int32_t GetFTPConnectionByIndex(void *h, int32_t index)
{
    struct block *b = as_block(h);
    int32_t ids[FTP_MAX];
    int count = b ? ftp_ids(b->text, ids) : 0;
    return (index >= 0 && index < count) ? ids[index] : 0;
}

EXPORT int32_t GetFTPConnectionByName(void *h, const wchar16 *name)
{
    struct block *b = as_block(h);
    char *n = to_utf8(name);
    int32_t id = (b && n) ? ftp_find(b, n) : 0;
    free(n);
    return id;
}

/* A new connection with that name (port 21); its id, or 0 when the name is
   empty or taken. */
EXPORT int32_t AddFTPConnection(void *h, const wchar16 *name)
{
    struct block *b = as_block(h);
    char *n = to_utf8(name);
    int32_t id = 0;
    if (b && n && *n && !ftp_find(b, n)) {
        int32_t ids[FTP_MAX], max = 0;
        int count = ftp_ids(b->text, ids);
        for (int i = 0; i < count; i++)
            if (ids[i] > max)
                max = ids[i];
        char key[64];
        ftp_key(key, sizeof key, max + 1, "Name");
        if (count < FTP_MAX && block_set(b, key, n)) {
            id = max + 1;
            ftp_set_int(b, id, "Port", 21);
        }
    }
    free(n);
    return id;
}

EXPORT BOOL32 DeleteFTPConnection(void *h, int32_t id)
{
    struct block *b = as_block(h);
    char prefix[32];
    if (!b || !ftp_exists(b, id))
        return 0;
    snprintf(prefix, sizeof prefix, "FTP.%d.", id);
    block_remove_prefix(b, prefix);
    if (block_int(b, "FTPSelected") == id)
        block_set_int(b, "FTPSelected", 0);
    return ftp_store(b);
}

EXPORT int32_t GetSelectedFTPConnection(void *h)
{
    struct block *b = as_block(h);
    int32_t id = block_int(h, "FTPSelected");
    return (b && ftp_exists(b, id)) ? id : 0;
}

/* Selects an existing connection, or none with 0. */
EXPORT BOOL32 SetSelectedFTPConnection(void *h, int32_t id)
{
    struct block *b = as_block(h);
    return b && (id == 0 || ftp_exists(b, id)) && block_set_int(b, "FTPSelected", id);
}

EXPORT BOOL32 GetFTPConnectionName(void *h, int32_t id, wchar16 *buf, int32_t *len)
{
    return ftp_get_text(h, id, "Name", buf, len);
}

/* Renames a connection; refused when another connection has that name. */
EXPORT BOOL32 SetFTPConnectionName(void *h, int32_t id, const wchar16 *name)
{
    struct block *b = as_block(h);
    char *n = to_utf8(name);
    int32_t other = (b && n) ? ftp_find(b, n) : 0;
    BOOL32 ok = n && *n && (other == 0 || other == id) && ftp_set_text(h, id, "Name", name);
    free(n);
    return ok;
}

FTP_INT(GetFTPSecurityMode, SetFTPSecurityMode, "SecurityMode")
FTP_TEXT(GetFTPAddress, SetFTPAddress, "Address")
FTP_INT(GetFTPPort, SetFTPPort, "Port")
FTP_TEXT(GetFTPUserName, SetFTPUserName, "UserName")
FTP_TEXT(GetFTPPassword, SetFTPPassword, "Password")
FTP_TEXT(GetFTPRemoteDirectory, SetFTPRemoteDirectory, "RemoteDirectory")
FTP_BOOL(IsFTPPassive, SetFTPPassive, "Passive")
FTP_TEXT(GetFTPProxyAddress, SetFTPProxyAddress, "ProxyAddress")
FTP_INT(GetFTPProxyPort, SetFTPProxyPort, "ProxyPort")
FTP_TEXT(GetFTPProxyUserName, SetFTPProxyUserName, "ProxyUserName")
FTP_TEXT(GetFTPProxyPassword, SetFTPProxyPassword, "ProxyPassword")
FTP_INT(GetFTPProxyType, SetFTPProxyType, "ProxyType")
FTP_INT(GetFTPProxyAuthentication, SetFTPProxyAuthentication, "ProxyAuthentication")
FTP_TEXT(GetFTPProxyDomain, SetFTPProxyDomain, "ProxyDomain")
FTP_INT(GetFTPTrustCertificate, SetFTPTrustCertificate, "TrustCertificate")
FTP_INT(GetFTPTransferMethod, SetFTPTransferMethod, "TransferMethod")
FTP_INT(GetFTPExistingFilesAction, SetFTPExistingFilesAction, "ExistingFilesAction")
FTP_BOOL(IsFTPLogging, SetFTPLogging, "Logging")
FTP_TEXT(GetFTPLogFile, SetFTPLogFile, "LogFile")
FTP_BOOL(IsFTPShowSuccessEnabled, SetFTPShowSuccess, "ShowSuccess")
FTP_BOOL(IsFTPShowErrorEnabled, SetFTPShowError, "ShowError")

/* ------------------------------------------------------------------ */
/* INI files (profiles.ini, the driver's INI, kernel32's functions)      */
/* ------------------------------------------------------------------ */

struct span {
    const char *s;
    size_t n;
};

static struct span trim(const char *s, size_t n)
{
    while (n > 0 && (*s == ' ' || *s == '\t' || *s == '\r'))
        s++, n--;
    while (n > 0 && (s[n - 1] == ' ' || s[n - 1] == '\t' || s[n - 1] == '\r'))
        n--;
    return (struct span){s, n};
}

/* Case-insensitive, as Windows compares section and key names. */
static int span_is(struct span a, const char *name)
{
    return strlen(name) == a.n && !strncasecmp(a.s, name, a.n);
}

static char *span_dup(struct span a)
{
    return strndup(a.s, a.n);
}

enum { INI_OTHER, INI_SECTION, INI_ENTRY };

/* One line (without '\n'): "[name]" is a section, "key=value" an entry
   (trimmed; quotes around the value dropped); the rest (blank, ; or #
   comments) is neither. */
static int ini_line(const char *line, size_t n, struct span *name, struct span *value)
{
    struct span t = trim(line, n);
    if (t.n == 0 || t.s[0] == ';' || t.s[0] == '#')
        return INI_OTHER;
    if (t.s[0] == '[') {
        const char *close = memchr(t.s, ']', t.n);
        if (!close)
            return INI_OTHER;
        *name = trim(t.s + 1, (size_t)(close - t.s - 1));
        return INI_SECTION;
    }
    const char *eq = memchr(t.s, '=', t.n);
    if (!eq)
        return INI_OTHER;
    *name = trim(t.s, (size_t)(eq - t.s));
    *value = trim(eq + 1, t.n - (size_t)(eq - t.s) - 1);
    if (value->n >= 2 && value->s[0] == '"' && value->s[value->n - 1] == '"')
        *value = (struct span){value->s + 1, value->n - 2};
    return INI_ENTRY;
}

/* The value of [section] key (malloc'd), or NULL. */
static char *ini_get(const char *text, const char *section, const char *key)
{
    const char *cur = text, *line;
    size_t n;
    int in = 0;
    while (next_line(&cur, &line, &n)) {
        struct span a, b;
        int kind = ini_line(line, n, &a, &b);
        if (kind == INI_SECTION)
            in = span_is(a, section);
        else if (kind == INI_ENTRY && in && span_is(a, key))
            return span_dup(b);
    }
    return NULL;
}

/* The number of sections; *name gets the index-th one's name (malloc'd). */
static int ini_sections(const char *text, int index, char **name)
{
    const char *cur = text, *line;
    size_t n;
    int count = 0;
    while (next_line(&cur, &line, &n)) {
        struct span a, b;
        if (ini_line(line, n, &a, &b) == INI_SECTION) {
            if (count == index && name)
                *name = span_dup(a);
            count++;
        }
    }
    return count;
}

/* The text with [section] key set to value (value NULL: the key removed;
   key NULL: the whole section removed), malloc'd. */
static char *ini_write(const char *text, const char *section, const char *key, const char *value)
{
    struct strbuf out = {0};
    const char *cur = text ? text : "", *line;
    size_t n, insert_at = 0;
    int in = 0, found = 0, done = 0;
    char *entry;
    if (asprintf(&entry, "%s=%s\n", key ? key : "", value ? value : "") < 0)
        return NULL;
    sb_add(&out, "", 0);
    while (next_line(&cur, &line, &n)) {
        struct span a, b;
        int kind = ini_line(line, n, &a, &b);
        if (kind == INI_SECTION) {
            if (in && key && value && !done) {   /* a new key ends its section */
                sb_insert(&out, insert_at, entry, strlen(entry));
                done = 1;
            }
            in = span_is(a, section);
            found |= in;
        }
        if (in && !key)
            continue;                            /* removing the whole section */
        if (in && kind == INI_ENTRY && span_is(a, key)) {
            if (value && !done) {
                sb_add(&out, entry, strlen(entry));
                insert_at = out.len;
                done = 1;
            }
            continue;                            /* replaced, removed, or a duplicate */
        }
        sb_add(&out, line, n);
        sb_add(&out, "\n", 1);
        if (in && kind != INI_OTHER)
            insert_at = out.len;
    }
    if (in && key && value && !done)
        sb_insert(&out, insert_at, entry, strlen(entry));
    else if (!found && key && value) {
        if (out.len > 0 && !(out.len >= 2 && out.data[out.len - 2] == '\n'))
            sb_add(&out, "\n", 1);
        sb_addf(&out, "[%s]\n%s", section, entry);
    }
    free(entry);
    return out.data;
}

/* ------------------------------------------------------------------ */
/* Profiles (printers/PRINTER/profiles.ini; the C# side names the        */
/* printer where the declarations say pwszIniFile)                       */
/* ------------------------------------------------------------------ */

static char *read_profiles(const char *printer)
{
    char path[PATH_MAX];
    if (!printer_exists(printer) || !printer_path(path, printer, "profiles.ini"))
        return NULL;
    char *text = read_file(path);
    return text ? text : strdup("");
}

EXPORT BOOL32 GetNumberOfProfiles(const wchar16 *printer, int32_t *count)
{
    char *name = to_utf8(printer);
    char *text = name ? read_profiles(name) : NULL;
    if (text && count)
        *count = ini_sections(text, -1, NULL);
    free(name);
    free(text);
    return text != NULL;
}

EXPORT BOOL32 GetProfileName(const wchar16 *printer, int32_t index, wchar16 *buf, int32_t *len)
{
    char *name = to_utf8(printer), *profile = NULL;
    char *text = name ? read_profiles(name) : NULL;
    if (text && index >= 0)
        ini_sections(text, index, &profile);
    BOOL32 ok = give_text(profile, buf, len);
    free(name);
    free(text);
    free(profile);
    return ok;
}

/* Copies every setting of the profile (all keys but Description) into the block. */
EXPORT BOOL32 ApplyProfile(const wchar16 *printer, const wchar16 *profile, void *h)
{
    char *name = to_utf8(printer), *wanted = to_utf8(profile);
    char *text = name ? read_profiles(name) : NULL;
    const char *cur = text, *line;
    size_t n;
    int in = 0, found = 0;
    BOOL32 ok = as_block(h) && wanted;
    while (ok && next_line(&cur, &line, &n)) {
        struct span a, b;
        int kind = ini_line(line, n, &a, &b);
        if (kind == INI_SECTION) {
            in = span_is(a, wanted);
            found |= in;
        } else if (kind == INI_ENTRY && in && !span_is(a, "Description")) {
            char *key = span_dup(a), *value = span_dup(b);
            ok = block_set(h, key, value);
            free(key);
            free(value);
        }
    }
    free(name);
    free(wanted);
    free(text);
    return ok && found;
}

/* Kept at once in last-profile.txt (an empty name clears it). */
EXPORT BOOL32 SetLastSelectedProfile(const wchar16 *printer, const wchar16 *profile)
{
    char *name = to_utf8(printer), *p = to_utf8(profile);
    char path[PATH_MAX], line[1024];
    BOOL32 ok = name && printer_exists(name) && printer_path(path, name, "last-profile.txt");
    if (ok) {
        snprintf(line, sizeof line, "%s%s", p ? p : "", (p && *p) ? "\n" : "");
        ok = write_file(path, line);
    }
    free(name);
    free(p);
    return ok;
}

EXPORT BOOL32 GetLastSelectedProfile(const wchar16 *printer, wchar16 *buf, int32_t *len)
{
    char *name = to_utf8(printer);
    char path[PATH_MAX];
    char *last = NULL;
    if (name && printer_exists(name) && printer_path(path, name, "last-profile.txt")) {
        last = read_first_line(path);
        if (!last)
            last = strdup("");
    }
    BOOL32 ok = give_text(last, buf, len);
    free(name);
    free(last);
    return ok;
}

/* The profile's Description (the caller's buffer holds 500 chars). */
EXPORT BOOL32 GetProfileDescription(wchar16 *buf, const wchar16 *printer, const wchar16 *profile)
{
    char *name = to_utf8(printer), *wanted = to_utf8(profile);
    char *text = name ? read_profiles(name) : NULL;
    char *desc = NULL;
    int exists = 0;
    if (text && wanted) {
        int count = ini_sections(text, -1, NULL);
        for (int i = 0; i < count && !exists; i++) {
            char *section = NULL;
            ini_sections(text, i, &section);
            exists = section && !strcasecmp(section, wanted);
            free(section);
        }
        if (exists)
            desc = ini_get(text, wanted, "Description");
    }
    give_text_cap(desc, buf, 500);
    free(name);
    free(wanted);
    free(text);
    free(desc);
    return exists;
}

/* ------------------------------------------------------------------ */
/* Mydll_NT.dll                                                         */
/* ------------------------------------------------------------------ */

/* The register-driver button (SettingsPanel2): hwnd, title, printer. Logged. */
EXPORT BOOL32 RegisterPrinterDriver(void *hwnd, const wchar16 *title, const wchar16 *printer)
{
    char path[PATH_MAX];
    char *t = to_utf8(title), *p = to_utf8(printer);
    FILE *f = data_path(path, "register.log") ? fopen(path, "a") : NULL;
    if (f) {
        fprintf(f, "RegisterPrinterDriver printer=%s title=%s\n", p ? p : "", t ? t : "");
        fclose(f);
    }
    (void)hwnd;
    free(t);
    free(p);
    return f != NULL;
}

/* The driver facts of a printer, from its settings.txt. The out-params carry
   what PrinterNativeApi.GetPrinterDriverInfoDetails maps them to. */
EXPORT BOOL32 GetPrinterDriverInfo(const wchar16 *printer, int32_t *version, wchar16 *driver_name,
                                   int32_t *flags, int32_t *color_depth, int32_t *copies,
                                   int32_t *paper_size, int32_t *resolution, wchar16 *description,
                                   int32_t *color, int32_t *duplex, int32_t *collated)
{
    char *name = to_utf8(printer);
    char path[PATH_MAX];
    char *text = (name && printer_path(path, name, "settings.txt")) ? read_file(path) : NULL;
    free(name);
    if (!text)
        return 0;
    int32_t *outs[] = {version, flags, color_depth, copies, paper_size, resolution, color, duplex, collated};
    const char *keys[] = {"DriverVersion", "DriverFlags", "DriverColorDepth", "DriverCopies",
                          "DriverPaperSize", "DriverResolution", "DriverColor", "DriverDuplex",
                          "DriverCollated"};
    for (size_t i = 0; i < sizeof outs / sizeof outs[0]; i++) {
        int32_t v = 0;
        text_get_int(text, keys[i], &v);
        if (outs[i])
            *outs[i] = v;
    }
    char *driver = text_get(text, "DriverName"), *desc = text_get(text, "DriverDescription");
    give_text_cap(driver, driver_name, 50);      /* StringBuilder(50) */
    give_text_cap(desc, description, 4096);      /* StringBuilder(4096) */
    free(driver);
    free(desc);
    free(text);
    return 1;
}

/* Agent printers: agents.txt, one a line: name TAB driver TAB physical printer.
   The functions return 0 on success, or one of these. */
enum { AGENT_EXISTS = 1, AGENT_NOT_FOUND = 2, AGENT_BAD_NAME = 3, AGENT_IO_ERROR = 4 };

#define AGENTS_MAX 256

struct agent {
    char name[NAME_CAP], driver[NAME_CAP], phys[NAME_CAP];
};

/* Reads agents.txt into list (AGENTS_MAX entries); returns the count. */
static int agents_read(struct agent *list)
{
    char path[PATH_MAX];
    char *text = data_path(path, "agents.txt") ? read_file(path) : NULL;
    const char *cur = text, *line;
    size_t n;
    int count = 0;
    while (count < AGENTS_MAX && next_line(&cur, &line, &n)) {
        char buf[3 * NAME_CAP + 4];
        snprintf(buf, sizeof buf, "%.*s", (int)n, line);
        buf[strcspn(buf, "\r")] = 0;
        if (!buf[0] || buf[0] == '#')
            continue;
        char *driver = strchr(buf, '\t'), *phys = driver ? strchr(driver + 1, '\t') : NULL;
        if (driver)
            *driver++ = 0;
        if (phys)
            *phys++ = 0;
        struct agent *a = &list[count++];
        snprintf(a->name, NAME_CAP, "%.255s", buf);
        snprintf(a->driver, NAME_CAP, "%.255s", driver ? driver : "");
        snprintf(a->phys, NAME_CAP, "%.255s", phys ? phys : "");
    }
    free(text);
    return count;
}

static int agents_write(const struct agent *list, int count)
{
    char path[PATH_MAX];
    struct strbuf out = {0};
    sb_addf(&out, "# Agent printers: name<TAB>driver name<TAB>physical printer\n");
    for (int i = 0; i < count; i++)
        sb_addf(&out, "%s\t%s\t%s\n", list[i].name, list[i].driver, list[i].phys);
    int ok = data_path(path, "agents.txt") && write_file(path, out.data);
    free(out.data);
    return ok;
}

static int agent_index(const struct agent *list, int count, const char *name)
{
    for (int i = 0; i < count; i++)
        if (!strcmp(list[i].name, name))
            return i;
    return -1;
}

/* agents/NAME.settings, or agents/all-users/NAME.settings */
static int agent_settings_path(char out[PATH_MAX], const char *name, int all_users)
{
    return data_path(out, all_users ? "agents/all-users/%s.settings" : "agents/%s.settings", name);
}

static int make_agent_dirs(void)
{
    char path[PATH_MAX];
    if (!data_path(path, "agents"))
        return 0;
    mkdir(path, 0777);
    if (!data_path(path, "agents/all-users"))
        return 0;
    mkdir(path, 0777);
    return 1;
}

static int copy_file(const char *from, const char *to)
{
    char *text = read_file(from);
    int ok = text && write_file(to, text);
    free(text);
    return ok;
}

/* Adds an agent printer that prints through the physical printer. */
EXPORT int32_t dCreateAgentPrinter2W(const wchar16 *friendly, const wchar16 *driver,
                                     const wchar16 *phys, BOOL32 exe)
{
    char *n = to_utf8(friendly), *d = to_utf8(driver), *p = to_utf8(phys);
    struct agent *list = calloc(AGENTS_MAX, sizeof *list);
    int32_t rc = 0;
    int count = list ? agents_read(list) : 0;
    (void)exe;
    if (!list)
        rc = AGENT_IO_ERROR;
    else if (!valid_name(n) || !p || !printer_exists(p))
        rc = AGENT_BAD_NAME;
    else if (agent_index(list, count, n) >= 0 || printer_exists(n))
        rc = AGENT_EXISTS;
    else if (count >= AGENTS_MAX)
        rc = AGENT_IO_ERROR;
    else {
        snprintf(list[count].name, NAME_CAP, "%s", n);
        snprintf(list[count].driver, NAME_CAP, "%s", d ? d : "");
        snprintf(list[count].phys, NAME_CAP, "%s", p);
        rc = agents_write(list, count + 1) ? 0 : AGENT_IO_ERROR;
    }
    free(n);
    free(d);
    free(p);
    free(list);
    return rc;
}

/* Renames an agent printer (and its saved settings files). */
EXPORT int32_t dModifyAgentPrinterW(const wchar16 *old_name, const wchar16 *new_name,
                                    const wchar16 *old_phys)
{
    char *o = to_utf8(old_name), *nn = to_utf8(new_name);
    struct agent *list = calloc(AGENTS_MAX, sizeof *list);
    int count = list ? agents_read(list) : 0;
    int i = (list && o) ? agent_index(list, count, o) : -1;
    int32_t rc = 0;
    (void)old_phys;
    if (!list)
        rc = AGENT_IO_ERROR;
    else if (i < 0)
        rc = AGENT_NOT_FOUND;
    else if (!valid_name(nn))
        rc = AGENT_BAD_NAME;
    else if (strcmp(o, nn) && (agent_index(list, count, nn) >= 0 || printer_exists(nn)))
        rc = AGENT_EXISTS;
    else {
        snprintf(list[i].name, NAME_CAP, "%s", nn);
        rc = agents_write(list, count) ? 0 : AGENT_IO_ERROR;
        for (int all = 0; all <= 1 && rc == 0; all++) {
            char from[PATH_MAX], to[PATH_MAX];
            if (agent_settings_path(from, o, all) && agent_settings_path(to, nn, all) && file_exists(from))
                rename(from, to);
        }
    }
    free(o);
    free(nn);
    free(list);
    return rc;
}

EXPORT int32_t dDeleteAgentPrinterW(const wchar16 *friendly)
{
    char *n = to_utf8(friendly);
    struct agent *list = calloc(AGENTS_MAX, sizeof *list);
    int count = list ? agents_read(list) : 0;
    int i = (list && n) ? agent_index(list, count, n) : -1;
    int32_t rc = 0;
    if (!list)
        rc = AGENT_IO_ERROR;
    else if (i < 0)
        rc = AGENT_NOT_FOUND;
    else {
        memmove(&list[i], &list[i + 1], (size_t)(count - i - 1) * sizeof *list);
        rc = agents_write(list, count - 1) ? 0 : AGENT_IO_ERROR;
        for (int all = 0; all <= 1 && rc == 0; all++) {
            char path[PATH_MAX];
            if (agent_settings_path(path, n, all))
                unlink(path);
        }
    }
    free(n);
    free(list);
    return rc;
}

/* Saves the physical printer's current settings as the agent's own
   (all_users: for every user): agents/[all-users/]NAME.settings. */
static int32_t save_agent_settings(const wchar16 *friendly, int all_users)
{
    char *n = to_utf8(friendly);
    struct agent *list = calloc(AGENTS_MAX, sizeof *list);
    int count = list ? agents_read(list) : 0;
    int i = (list && n) ? agent_index(list, count, n) : -1;
    int32_t rc = 0;
    char from[PATH_MAX], to[PATH_MAX];
    if (!list)
        rc = AGENT_IO_ERROR;
    else if (i < 0)
        rc = AGENT_NOT_FOUND;
    else if (!printer_path(from, list[i].phys, "settings.txt") || !make_agent_dirs() ||
             !agent_settings_path(to, n, all_users) || !copy_file(from, to))
        rc = AGENT_IO_ERROR;
    free(n);
    free(list);
    return rc;
}

EXPORT int32_t dSaveAgentPrinterSettingsW(const wchar16 *friendly)
{
    return save_agent_settings(friendly, 0);
}

EXPORT int32_t dCopyAgentPrinterSettingsForAllW(const wchar16 *friendly)
{
    return save_agent_settings(friendly, 1);
}

/* One agent printer per call: *handle counts the ones given so far (start
   with NULL). False when there are no more. Buffer sizes are those of
   PrinterNativeApi.GetAgentPrinters. */
EXPORT BOOL32 dEnumAgentPrintersW(void **handle, wchar16 *names, wchar16 *drivers, wchar16 *phys,
                                  int32_t *status, wchar16 *dll_path, void *callback)
{
    struct agent *list = calloc(AGENTS_MAX, sizeof *list);
    int count = list ? agents_read(list) : 0;
    intptr_t index = handle ? (intptr_t)*handle : -1;
    BOOL32 ok = list && index >= 0 && index < count;
    Dl_info info;
    const char *lib = "";
    (void)callback;
    if (ok) {
        if (dladdr((void *)&dEnumAgentPrintersW, &info) && info.dli_fname) {
            lib = info.dli_fname;
            if (strlen(lib) >= 100 && strrchr(lib, '/'))
                lib = strrchr(lib, '/') + 1;
        }
        *handle = (void *)(index + 1);
    }
    give_text_cap(ok ? list[index].name : "", names, 500);
    give_text_cap(ok ? list[index].driver : "", drivers, 500);
    give_text_cap(ok ? list[index].phys : "", phys, 500);
    give_text_cap(lib, dll_path, 100);
    if (status)
        *status = 0;
    free(list);
    return ok;
}

/* ------------------------------------------------------------------ */
/* kernel32                                                             */
/* ------------------------------------------------------------------ */

/* GetBlackIcePrinters' string is malloc'd: GlobalFree frees it. */
EXPORT void *GlobalFree(void *p)
{
    free(p);
    return NULL;
}

/* Sets [section] key=value (value NULL removes the key, key NULL the section);
   creates the file when missing. Non-zero on success. */
EXPORT int32_t WritePrivateProfileStringW(const wchar16 *section, const wchar16 *key,
                                          const wchar16 *value, const wchar16 *file)
{
    char *s = to_utf8(section), *k = to_utf8(key), *v = to_utf8(value), *f = to_utf8(file);
    char path[PATH_MAX];
    int ok = 0;
    if (s && f) {
        native_path(f, path);
        char *text = read_file(path);
        char *updated = ini_write(text, s, k, v);
        ok = updated && write_file(path, updated);
        free(text);
        free(updated);
    }
    free(s);
    free(k);
    free(v);
    free(f);
    return ok;
}

/* ------------------------------------------------------------------ */
/* winspool.drv                                                         */
/* ------------------------------------------------------------------ */

/* The name in default-printer.txt. *len: the buffer's size in, the chars
   (with the NUL) out, or the size needed when it is too small. */
EXPORT BOOL32 GetDefaultPrinterW(wchar16 *buf, int32_t *len)
{
    char path[PATH_MAX];
    char *name = data_path(path, "default-printer.txt") ? read_first_line(path) : NULL;
    BOOL32 ok = 0;
    if (name && *name && len) {
        int32_t need = (int32_t)to_utf16(name, NULL, 0) + 1;
        if (buf && *len >= need) {
            to_utf16(name, buf, (size_t)*len);
            ok = 1;
        }
        *len = need;
    }
    free(name);
    return ok;
}

#define DM_OUT_BUFFER 2
#define IDOK 1

/* No dialog: mode 0 gives the size of a settings block; with DM_OUT_BUFFER the
   input block (or, without one, the printer's stored settings) is copied to out. */
EXPORT int32_t DocumentPropertiesW(void *hwnd, void *printer_handle, const wchar16 *device,
                                   void *out, void *in, int32_t mode)
{
    (void)hwnd;
    (void)printer_handle;
    if (mode == 0)
        return (int32_t)sizeof(struct block);
    if (mode & DM_OUT_BUFFER) {
        struct block *src = as_block(in), *loaded = NULL;
        if (!src) {
            char *name = to_utf8(device);
            src = loaded = name ? load_block(name) : NULL;
            free(name);
        }
        if (!src || !out) {
            free(loaded);
            return -1;
        }
        memcpy(out, src, sizeof *src);
        free(loaded);
    }
    return IDOK;
}

/* ------------------------------------------------------------------ */
/* User32: a window's long values, kept per (window, index)              */
/* ------------------------------------------------------------------ */

#define WINDOW_LONGS 256

static struct {
    uintptr_t hwnd;
    int32_t index, value;
} window_longs[WINDOW_LONGS];
static int window_longs_used;

static int window_long_slot(void *hwnd, int32_t index)
{
    for (int i = 0; i < window_longs_used; i++)
        if (window_longs[i].hwnd == (uintptr_t)hwnd && window_longs[i].index == index)
            return i;
    return -1;
}

EXPORT int32_t GetWindowLong(void *hwnd, int32_t index)
{
    int i = window_long_slot(hwnd, index);
    return i >= 0 ? window_longs[i].value : 0;
}

/* Returns the previous value. When the table is full the oldest entry goes. */
EXPORT int32_t SetWindowLong(void *hwnd, int32_t index, int32_t value)
{
    int i = window_long_slot(hwnd, index);
    int32_t previous = 0;
    if (i >= 0) {
        previous = window_longs[i].value;
    } else if (window_longs_used < WINDOW_LONGS) {
        i = window_longs_used++;
    } else {
        memmove(&window_longs[0], &window_longs[1], (WINDOW_LONGS - 1) * sizeof window_longs[0]);
        i = WINDOW_LONGS - 1;
    }
    window_longs[i].hwnd = (uintptr_t)hwnd;
    window_longs[i].index = index;
    window_longs[i].value = value;
    return previous;
}
