/* Stand-in for the Windows print spooler (winspool.drv) and for the kernel32 default COM
   configuration calls, as RaldaNia.Helpers' printing natives import them; Mono maps those DLL
   names here (RaldaNia.Helpers.dll.config). Only the functions and levels that are called.
   The spooler's printers, ports, drivers and forms live in the text file that the environment
   variable WINSPOOL_FILE names (unset: the spooler is not running). One record a line, fields
   split by tabs, the name first:
     driver  <name>
     port    <name> [<baud> <bytesize> <parity> <stopbits> <DCB flag bits>]   (COM settings)
     printer <name> <port> <driver> <attributes> <status> <jobs> <share name>
     form    <name> <flags> <width> <height>        (1/1000 mm; flags 1 = built-in)
   Strings cross the boundary as UTF-16, structs have the Win32 layouts, errors are Win32 codes
   left in errno (Mono hands errno to Marshal.GetLastWin32Error). */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;
typedef int BOOL;

enum { E_FILE_NOT_FOUND = 2, E_FILE_EXISTS = 80, E_INVALID_PARAMETER = 87, E_INSUFFICIENT_BUFFER = 122,
       E_INVALID_LEVEL = 124, E_INVALID_HANDLE = 6, E_UNKNOWN_PORT = 1796, E_UNKNOWN_PRINTER_DRIVER = 1797,
       E_INVALID_PRINTER_NAME = 1801, E_PRINTER_ALREADY_EXISTS = 1802, E_INVALID_FORM_NAME = 1902,
       E_SERVER_UNAVAILABLE = 1722 };
#define ATTRIBUTE_SHARED 8
#define STATUS_PENDING_DELETION 4

typedef struct { int32_t cx, cy; } SIZEL;
typedef struct { int32_t left, top, right, bottom; } RECTL;
typedef struct { DWORD Flags; WCHAR *pName; SIZEL Size; RECTL ImageableArea; } FORM_INFO_1W;
typedef struct {
    WCHAR *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    WCHAR *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    DWORD Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2W;
typedef struct { WCHAR *pName, *pEnvironment, *pDatatype; void *pDevMode; DWORD DesiredAccess; } PRINTER_DEFAULTSW;
typedef struct {
    DWORD cVersion;
    WCHAR *pName, *pEnvironment, *pDriverPath, *pDataFile, *pConfigFile, *pHelpFile, *pDependentFiles,
          *pMonitorName, *pDefaultDataType, *pszzPreviousNames;
    DWORD ftDriverDate[2];
    uint64_t dwlDriverVersion;
    WCHAR *pszMfgName, *pszOEMUrl, *pszHardwareID, *pszProvider;
} DRIVER_INFO_6W;
typedef struct {
    DWORD DCBlength, BaudRate, Flags;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;
typedef struct {
    DWORD dwSize; uint16_t wVersion, wReserved; DCB dcb;
    DWORD dwProviderSubType, dwProviderOffset, dwProviderSize; WCHAR wcProviderData[1];
} COMMCONFIG;

/* ---- the file ---- */
#define MAXF 8
typedef struct { int n; char *f[MAXF]; } Rec;
static Rec R[1024];
static int nR;

static const char *fld(Rec *r, int i) { return i < r->n ? r->f[i] : ""; }
static DWORD num(Rec *r, int i) { return (DWORD)strtoul(fld(r, i), NULL, 0); }

static void setf(Rec *r, int i, const char *v)
{
    while (r->n <= i) r->f[r->n++] = strdup("");
    free(r->f[i]);
    r->f[i] = strdup(v ? v : "");
}

static void setn(Rec *r, int i, DWORD v)
{
    char b[16];
    snprintf(b, sizeof b, "%u", v);
    setf(r, i, b);
}

static int load(void)
{
    for (int i = 0; i < nR; i++)
        for (int j = 0; j < R[i].n; j++) free(R[i].f[j]);
    nR = 0;
    const char *p = getenv("WINSPOOL_FILE");
    if (!p || !*p) return 0;
    FILE *fp = fopen(p, "r");
    if (!fp) return 1;
    char line[4096];
    while (nR < 1024 && fgets(line, sizeof line, fp)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line) continue;
        Rec *r = &R[nR++];
        r->n = 0;
        for (char *s = line;;) {
            char *t = strchr(s, '\t');
            if (t) *t = 0;
            if (r->n < MAXF) r->f[r->n++] = strdup(s);
            if (!t) break;
            s = t + 1;
        }
    }
    fclose(fp);
    return 1;
}

/* Success clears the error, so no stale errno reads as a Win32 error. */
static BOOL ok(void)
{
    errno = 0;
    return 1;
}

static void save(void)
{
    FILE *fp = fopen(getenv("WINSPOOL_FILE"), "w");
    if (!fp) return;
    for (int i = 0; i < nR; i++)
        for (int j = 0; j < R[i].n; j++) fprintf(fp, "%s%c", R[i].f[j], j + 1 < R[i].n ? '\t' : '\n');
    fclose(fp);
}

/* Port names match without a trailing colon ("COM1" = "COM1:"), like every name without case. */
static int same(const char *a, const char *b)
{
    size_t la = strlen(a), lb = strlen(b);
    if (la && a[la - 1] == ':') la--;
    if (lb && b[lb - 1] == ':') lb--;
    return la == lb && !strncasecmp(a, b, la);
}

static Rec *find(const char *kind, const char *name)
{
    for (int i = 0; i < nR; i++)
        if (!strcmp(fld(&R[i], 0), kind) && name && same(fld(&R[i], 1), name)) return &R[i];
    return NULL;
}

static Rec *add(const char *kind, const char *name)
{
    Rec *r = &R[nR++];
    r->n = 0;
    setf(r, 0, kind);
    setf(r, 1, name);
    return r;
}

static void del(Rec *r)
{
    for (int j = 0; j < r->n; j++) free(r->f[j]);
    memmove(r, r + 1, (size_t)(R + --nR - r) * sizeof *r);
}

static BOOL fail(int e)
{
    errno = e;
    return 0;
}

/* ---- UTF-16 <-> UTF-8 ---- */
static char *u8(const WCHAR *w)
{
    static char bufs[4][2048];
    static int k;
    if (!w) return NULL;
    char *o = bufs[k = (k + 1) % 4], *e = o + sizeof bufs[0] - 5;
    for (; *w && o < e; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = 0xC0 | c >> 6; *o++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *o++ = 0xE0 | c >> 12; *o++ = 0x80 | (c >> 6 & 0x3F); *o++ = 0x80 | (c & 0x3F); }
        else { *o++ = 0xF0 | c >> 18; *o++ = 0x80 | (c >> 12 & 0x3F); *o++ = 0x80 | (c >> 6 & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    }
    *o = 0;
    return bufs[k];
}

static size_t u16(const char *s, WCHAR *d)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
        while (more-- && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (d) { d[n] = 0xD800 + ((c - 0x10000) >> 10); d[n + 1] = 0xDC00 + ((c - 0x10000) & 0x3FF); }
            n += 2;
        } else {
            if (d) d[n] = (WCHAR)c;
            n++;
        }
    }
    if (d) d[n] = 0;
    return n;
}

/* A name that would break the file's lines is no valid name. */
static int badname(const char *s) { return !s || !*s || strpbrk(s, "\t\r\n") != NULL; }

/* ---- packing results: the structs first, their strings behind them ---- */
static unsigned char *ob; /* NULL while only counting */
static size_t pos;

static WCHAR *S(const char *s)
{
    size_t n = (u16(s, NULL) + 1) * 2;
    WCHAR *p = ob ? (WCHAR *)(ob + pos) : NULL;
    if (p) u16(s, p);
    pos += n;
    return p;
}

typedef void (*Filler)(void *st, Rec *r, DWORD level);

/* Packs the records of one kind (or the one record `only`) into buf. */
static BOOL pack(const char *kind, Rec *only, Filler f, DWORD level, size_t sz, void *buf, DWORD cb, DWORD *needed, DWORD *returned)
{
    static unsigned char scratch[1024];
    int count = 0;
    for (int i = 0; i < nR; i++)
        if (only ? &R[i] == only : !strcmp(fld(&R[i], 0), kind)) count++;
    for (int pass = 0; pass < 2; pass++) {
        ob = pass ? buf : NULL;
        pos = count * sz;
        int k = 0;
        for (int i = 0; i < nR; i++) {
            if (!(only ? &R[i] == only : !strcmp(fld(&R[i], 0), kind))) continue;
            void *st = ob ? ob + k * sz : scratch;
            memset(st, 0, sz);
            f(st, &R[i], level);
            k++;
        }
        if (!pass) {
            if (needed) *needed = (DWORD)pos;
            if (returned) *returned = 0;
            if (pos > cb || (!buf && pos)) return fail(E_INSUFFICIENT_BUFFER);
        }
    }
    if (returned) *returned = count;
    return ok();
}

static void fillPrinter(void *st, Rec *r, DWORD level)
{
    PRINTER_INFO_2W *p = st;
    p->pPrinterName = S(fld(r, 1));
    p->pShareName = S(fld(r, 7));
    p->pPortName = S(fld(r, 2));
    p->pDriverName = S(fld(r, 3));
    p->pComment = S("");
    p->pLocation = S("");
    p->pSepFile = S("");
    p->pPrintProcessor = S("winprint");
    p->pDatatype = S("RAW");
    p->pParameters = S("");
    p->Attributes = num(r, 4);
    p->Status = num(r, 5);
    p->cJobs = num(r, 6);
    p->Priority = p->DefaultPriority = 1;
}

static void fillDriver(void *st, Rec *r, DWORD level)
{
    DRIVER_INFO_6W *d = st;
    d->cVersion = 3;
    d->pName = S(fld(r, 1));
    d->pEnvironment = S("Windows x64");
}

static void fillForm(void *st, Rec *r, DWORD level)
{
    FORM_INFO_1W *f = st;
    f->Flags = num(r, 2);
    f->pName = S(fld(r, 1));
    f->Size.cx = f->ImageableArea.right = (int32_t)num(r, 3);
    f->Size.cy = f->ImageableArea.bottom = (int32_t)num(r, 4);
}

/* ---- handles: the printer's name, or NULL for the print server ---- */
typedef struct { uint32_t magic; char *name; } Handle;
#define MAGIC 0x57535031u

static Handle *handle(void *h) { return h && ((Handle *)h)->magic == MAGIC ? h : NULL; }

static void *newHandle(const char *name)
{
    Handle *h = calloc(1, sizeof *h);
    h->magic = MAGIC;
    h->name = name ? strdup(name) : NULL;
    return h;
}

/* The printer a handle stands for; NULL (with the error set) when it is gone or a server handle. */
static Rec *printerOf(void *h)
{
    Handle *p = handle(h);
    Rec *r = p && p->name ? find("printer", p->name) : NULL;
    if (!r) errno = p ? E_INVALID_PRINTER_NAME : E_INVALID_HANDLE;
    return r;
}

/* ---- winspool.drv ---- */
BOOL OpenPrinterW(WCHAR *pPrinterName, void **phPrinter, PRINTER_DEFAULTSW *pDefault)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    char *name = u8(pPrinterName);
    int server = !name || !*name || (name[0] == '\\' && name[1] == '\\' && !strchr(name + 2, '\\'));
    if (!server && !find("printer", name)) return fail(E_INVALID_PRINTER_NAME);
    *phPrinter = newHandle(server ? NULL : name);
    return ok();
}

BOOL ClosePrinter(void *hPrinter)
{
    Handle *h = handle(hPrinter);
    if (!h) return fail(E_INVALID_HANDLE);
    h->magic = 0;
    free(h->name);
    free(h);
    return ok();
}

void *AddPrinterW(WCHAR *pName, DWORD Level, PRINTER_INFO_2W *p)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE), NULL;
    if (Level != 2) return fail(E_INVALID_LEVEL), NULL;
    char *name = u8(p->pPrinterName), *port = u8(p->pPortName), *driver = u8(p->pDriverName), *share = u8(p->pShareName);
    if (badname(name)) return fail(E_INVALID_PRINTER_NAME), NULL;
    if (find("printer", name)) return fail(E_PRINTER_ALREADY_EXISTS), NULL;
    if (!find("driver", driver)) return fail(E_UNKNOWN_PRINTER_DRIVER), NULL;
    if (!find("port", port)) return fail(E_UNKNOWN_PORT), NULL;
    if ((p->Attributes & ATTRIBUTE_SHARED) && badname(share)) return fail(E_INVALID_PARAMETER), NULL;
    Rec *r = add("printer", name);
    setf(r, 2, fld(find("port", port), 1));
    setf(r, 3, fld(find("driver", driver), 1));
    setn(r, 4, p->Attributes);
    setn(r, 5, 0);
    setn(r, 6, 0);
    setf(r, 7, share);
    save();
    errno = 0;
    return newHandle(name);
}

/* A printer with jobs is only marked for deletion, as Windows does; it goes with its last job. */
BOOL DeletePrinter(void *hPrinter)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    Rec *r = printerOf(hPrinter);
    if (!r) return 0;
    if (num(r, 6) > 0) setn(r, 5, num(r, 5) | STATUS_PENDING_DELETION);
    else del(r);
    save();
    return ok();
}

BOOL EnumPrintersW(DWORD Flags, WCHAR *Name, DWORD Level, void *pPrinterEnum, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    if (Level != 2) return fail(E_INVALID_LEVEL);
    return pack("printer", NULL, fillPrinter, Level, sizeof(PRINTER_INFO_2W), pPrinterEnum, cbBuf, pcbNeeded, pcReturned);
}

BOOL GetPrinterW(void *hPrinter, DWORD Level, void *pPrinter, DWORD cbBuf, DWORD *pcbNeeded)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    if (Level != 2) return fail(E_INVALID_LEVEL);
    Rec *r = printerOf(hPrinter);
    if (!r) return 0;
    return pack("printer", r, fillPrinter, Level, sizeof(PRINTER_INFO_2W), pPrinter, cbBuf, pcbNeeded, NULL);
}

/* Level 2 sets name, share name, port, driver and attributes (the share bit among them). */
BOOL SetPrinterW(void *hPrinter, DWORD Level, PRINTER_INFO_2W *p, DWORD Command)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    Rec *r = printerOf(hPrinter);
    if (!r) return 0;
    if (Level != 2 || !p) return fail(E_INVALID_LEVEL);
    char *name = u8(p->pPrinterName), *share = u8(p->pShareName), *port = u8(p->pPortName), *driver = u8(p->pDriverName);
    if ((p->Attributes & ATTRIBUTE_SHARED) && badname(share ? share : fld(r, 7))) return fail(E_INVALID_PARAMETER);
    if (port && *port && !find("port", port)) return fail(E_UNKNOWN_PORT);
    if (driver && *driver && !find("driver", driver)) return fail(E_UNKNOWN_PRINTER_DRIVER);
    if (name && *name && !same(name, fld(r, 1))) {
        if (badname(name)) return fail(E_INVALID_PRINTER_NAME);
        if (find("printer", name)) return fail(E_PRINTER_ALREADY_EXISTS);
        setf(r, 1, name);
        Handle *h = handle(hPrinter);
        free(h->name);
        h->name = strdup(name);
    }
    if (share) setf(r, 7, share);
    if (port && *port) setf(r, 2, fld(find("port", port), 1));
    if (driver && *driver) setf(r, 3, fld(find("driver", driver), 1));
    setn(r, 4, p->Attributes);
    save();
    return ok();
}

BOOL EnumPrinterDriversW(WCHAR *pName, WCHAR *pEnvironment, DWORD Level, void *pDriverInfo, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    if (Level != 6) return fail(E_INVALID_LEVEL);
    return pack("driver", NULL, fillDriver, Level, sizeof(DRIVER_INFO_6W), pDriverInfo, cbBuf, pcbNeeded, pcReturned);
}

/* Forms belong to the print server: every handle sees the same ones. */
BOOL EnumFormsW(void *hPrinter, DWORD Level, void *pForm, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    if (!handle(hPrinter)) return fail(E_INVALID_HANDLE);
    if (Level != 1) return fail(E_INVALID_LEVEL);
    return pack("form", NULL, fillForm, Level, sizeof(FORM_INFO_1W), pForm, cbBuf, pcbNeeded, pcReturned);
}

static BOOL checkForm(void *hPrinter, DWORD Level, FORM_INFO_1W *f)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    if (!handle(hPrinter)) return fail(E_INVALID_HANDLE);
    if (Level != 1) return fail(E_INVALID_LEVEL);
    if (f && (f->Size.cx <= 0 || f->Size.cy <= 0)) return fail(E_INVALID_PARAMETER);
    return ok();
}

BOOL AddFormW(void *hPrinter, DWORD Level, FORM_INFO_1W *pForm)
{
    if (!checkForm(hPrinter, Level, pForm)) return 0;
    char *name = u8(pForm->pName);
    if (badname(name)) return fail(E_INVALID_FORM_NAME);
    if (find("form", name)) return fail(E_FILE_EXISTS);
    Rec *r = add("form", name);
    setn(r, 2, 0); /* FORM_USER */
    setn(r, 3, (DWORD)pForm->Size.cx);
    setn(r, 4, (DWORD)pForm->Size.cy);
    save();
    return ok();
}

/* A built-in form is neither changed nor deleted. */
BOOL SetFormW(void *hPrinter, WCHAR *pFormName, DWORD Level, FORM_INFO_1W *pForm)
{
    if (!checkForm(hPrinter, 1, pForm)) return 0;
    if (Level != 1) return fail(E_INVALID_LEVEL);
    Rec *r = find("form", u8(pFormName));
    if (!r) return fail(E_INVALID_FORM_NAME);
    if (num(r, 2) == 1) return fail(E_INVALID_PARAMETER);
    setn(r, 3, (DWORD)pForm->Size.cx);
    setn(r, 4, (DWORD)pForm->Size.cy);
    save();
    return ok();
}

BOOL DeleteFormW(void *hPrinter, WCHAR *pFormName)
{
    if (!checkForm(hPrinter, 1, NULL)) return 0;
    Rec *r = find("form", u8(pFormName));
    if (!r) return fail(E_INVALID_FORM_NAME);
    if (num(r, 2) == 1) return fail(E_INVALID_PARAMETER);
    del(r);
    save();
    return ok();
}

/* ---- kernel32: the default settings of a COM port ---- */
BOOL GetDefaultCommConfigW(WCHAR *lpszName, COMMCONFIG *lpCC, DWORD *lpdwSize)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    Rec *r = find("port", u8(lpszName));
    if (!r || r->n < 7) return fail(E_FILE_NOT_FOUND);
    if (*lpdwSize < sizeof(COMMCONFIG)) {
        *lpdwSize = sizeof(COMMCONFIG);
        return fail(E_INSUFFICIENT_BUFFER);
    }
    memset(lpCC, 0, sizeof *lpCC);
    lpCC->dwSize = sizeof(COMMCONFIG);
    lpCC->wVersion = 1;
    lpCC->dwProviderSubType = 1; /* PST_RS232 */
    DCB *d = &lpCC->dcb;
    d->DCBlength = sizeof(DCB);
    d->BaudRate = num(r, 2);
    d->ByteSize = (uint8_t)num(r, 3);
    d->Parity = (uint8_t)num(r, 4);
    d->StopBits = (uint8_t)num(r, 5);
    d->Flags = num(r, 6);
    d->XonLim = 2048;
    d->XoffLim = 512;
    d->XonChar = 0x11;
    d->XoffChar = 0x13;
    *lpdwSize = sizeof(COMMCONFIG);
    return ok();
}

BOOL SetDefaultCommConfigW(WCHAR *lpszName, COMMCONFIG *lpCC, DWORD dwSize)
{
    if (!load()) return fail(E_SERVER_UNAVAILABLE);
    Rec *r = find("port", u8(lpszName));
    if (!r) return fail(E_FILE_NOT_FOUND);
    if (dwSize < sizeof(DWORD) * 2 + sizeof(DCB) || !lpCC->dcb.BaudRate) return fail(E_INVALID_PARAMETER);
    setn(r, 2, lpCC->dcb.BaudRate);
    setn(r, 3, lpCC->dcb.ByteSize);
    setn(r, 4, lpCC->dcb.Parity);
    setn(r, 5, lpCC->dcb.StopBits);
    setn(r, 6, lpCC->dcb.Flags);
    save();
    return ok();
}
