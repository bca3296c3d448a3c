/* Stand-in for the WinINet FTP functions and the kernel32 error helpers that
 * landevo.net.storage's FTPStorage declares with DllImport("wininet.dll") and
 * DllImport("kernel32.dll"). Built as libwininet.so and mapped to both names by a Mono dllmap
 * (landevo.net.storage.dll.config). The FTP work is handed on to libcurl; one curl handle per
 * session keeps the control connection open between calls, as a WinINet session does.
 * Signatures follow FTPStorage's declarations: handles are small numbers (it keeps them in 32-bit
 * uints), strings are UTF-8 (Mono marshals Ansi and Auto strings so on Linux), and
 * FtpGetCurrentDirectory's length is a 64-bit long there. A file opened for writing is kept in a
 * temporary file and stored on the server when its handle is closed; one opened for reading is
 * fetched whole when it is opened. */
#include <curl/curl.h>
#include <fnmatch.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0
#define MAXH 1024
#define PATHLEN 2048

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_MORE_FILES 18
#define ERROR_FILE_EXISTS 80
#define ERROR_INTERNET_TIMEOUT 12002
#define ERROR_INTERNET_EXTENDED_ERROR 12003
#define ERROR_INTERNET_INTERNAL_ERROR 12004
#define ERROR_INTERNET_NAME_NOT_RESOLVED 12007
#define ERROR_INTERNET_LOGIN_FAILURE 12015
#define ERROR_INTERNET_CANNOT_CONNECT 12029
#define ERROR_INTERNET_CONNECTION_ABORTED 12030
#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u
#define INTERNET_FLAG_PASSIVE 0x08000000u
#define FTP_TRANSFER_TYPE_ASCII 1u

enum { H_FREE, H_INTERNET, H_SESSION, H_FILE, H_FIND };

typedef struct {
    int type;
    /* session */
    CURL *curl;
    char base[600], user[256], pass[256], cwd[PATHLEN], response[1024];
    int passive;
    /* file and find */
    int session;
    FILE *tmp;
    int writing, ascii;
    char path[PATHLEN];
    long long size;
    char **names;
    int count, next;
} Handle;

typedef struct { /* FTPStorage.FindData, CharSet.Auto: 1-byte characters on Mono/Linux */
    int32_t fileAttributes, ctLow, ctHigh, laLow, laHigh, lwLow, lwHigh, sizeHigh, sizeLow, res0, res1;
    char fileName[260];
    char alternateFileName[14];
} FindData;

static Handle handles[MAXH];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t once = PTHREAD_ONCE_INIT;
static __thread uint32_t last_error;
static __thread char last_response[1024];
static __thread char last_detail[CURL_ERROR_SIZE];

static void init(void) { curl_global_init(CURL_GLOBAL_ALL); }

static uint32_t alloc_handle(int type) {
    pthread_mutex_lock(&lock);
    for (uint32_t i = 1; i < MAXH; i++)
        if (handles[i].type == H_FREE) {
            memset(&handles[i], 0, sizeof(Handle));
            handles[i].type = type;
            pthread_mutex_unlock(&lock);
            return i;
        }
    pthread_mutex_unlock(&lock);
    return 0;
}

static Handle *get(uint32_t h, int type) {
    if (h == 0 || h >= MAXH || handles[h].type != type) {
        last_error = ERROR_INVALID_HANDLE;
        return NULL;
    }
    return &handles[h];
}

static void free_handle(uint32_t h) {
    pthread_mutex_lock(&lock);
    handles[h].type = H_FREE;
    pthread_mutex_unlock(&lock);
}

/* Joins p to cwd (unless p is rooted) and folds "." and ".." away; '\' counts as '/'. */
static void resolve(const char *cwd, const char *p, char *out) {
    char tmp[PATHLEN * 2];
    if (p == NULL) p = "";
    if (p[0] == '/' || p[0] == '\\') snprintf(tmp, sizeof tmp, "%s", p);
    else snprintf(tmp, sizeof tmp, "%s/%s", cwd, p);
    for (char *c = tmp; *c; c++) if (*c == '\\') *c = '/';
    out[0] = 0;
    size_t len = 0;
    for (char *seg = strtok(tmp, "/"); seg; seg = strtok(NULL, "/")) {
        if (strcmp(seg, ".") == 0) continue;
        if (strcmp(seg, "..") == 0) {
            char *slash = strrchr(out, '/');
            len = slash ? (size_t)(slash - out) : 0;
            out[len] = 0;
            continue;
        }
        if (len + strlen(seg) + 2 >= PATHLEN) break;
        out[len++] = '/';
        strcpy(out + len, seg);
        len += strlen(seg);
    }
    if (len == 0) strcpy(out, "/");
}

/* URL of an absolute path; "%2F" makes libcurl send it rooted in a single CWD. */
static void make_url(Handle *s, const char *abs, int dir, char *url, size_t n) {
    size_t len = (size_t)snprintf(url, n, "%s/%%2F", s->base);
    char tmp[PATHLEN];
    snprintf(tmp, sizeof tmp, "%s", abs);
    int first = 1;
    for (char *seg = strtok(tmp, "/"); seg && len < n; seg = strtok(NULL, "/")) {
        char *e = curl_easy_escape(s->curl, seg, 0);
        len += (size_t)snprintf(url + len, n - len, first ? "%s" : "/%s", e);
        curl_free(e);
        first = 0;
    }
    if (dir && len < n) snprintf(url + len, n - len, "/");
}

static size_t on_header(char *data, size_t size, size_t count, void *user) {
    Handle *s = user;
    size_t n = size * count, m = n < sizeof s->response - 1 ? n : sizeof s->response - 1;
    memcpy(s->response, data, m);
    while (m > 0 && (s->response[m - 1] == '\r' || s->response[m - 1] == '\n')) m--;
    s->response[m] = 0;
    return n;
}

static size_t discard(char *data, size_t size, size_t count, void *user) { return size * count; }

static void prep(Handle *s, const char *url) {
    curl_easy_reset(s->curl);
    curl_easy_setopt(s->curl, CURLOPT_URL, url);
    curl_easy_setopt(s->curl, CURLOPT_USERNAME, s->user);
    curl_easy_setopt(s->curl, CURLOPT_PASSWORD, s->pass);
    curl_easy_setopt(s->curl, CURLOPT_FTP_FILEMETHOD, (long)CURLFTPMETHOD_SINGLECWD);
    curl_easy_setopt(s->curl, CURLOPT_HEADERFUNCTION, on_header);
    curl_easy_setopt(s->curl, CURLOPT_HEADERDATA, s);
    curl_easy_setopt(s->curl, CURLOPT_WRITEFUNCTION, discard);
    curl_easy_setopt(s->curl, CURLOPT_ERRORBUFFER, last_detail);
    curl_easy_setopt(s->curl, CURLOPT_CONNECTTIMEOUT, 60L);
    curl_easy_setopt(s->curl, CURLOPT_NOSIGNAL, 1L);
    if (!s->passive) curl_easy_setopt(s->curl, CURLOPT_FTPPORT, "-");
}

/* Runs the prepared transfer; on failure sets the thread's last error as WinINet would. */
static BOOL perform(Handle *s) {
    last_detail[0] = 0;
    s->response[0] = 0;
    CURLcode rc = curl_easy_perform(s->curl);
    if (rc == CURLE_OK) return TRUE;
    long code = 0;
    curl_easy_getinfo(s->curl, CURLINFO_RESPONSE_CODE, &code);
    if (code >= 400 && s->response[0]) {
        last_error = ERROR_INTERNET_EXTENDED_ERROR;
        snprintf(last_response, sizeof last_response, "%s", s->response);
    } else if (rc == CURLE_COULDNT_RESOLVE_HOST) last_error = ERROR_INTERNET_NAME_NOT_RESOLVED;
    else if (rc == CURLE_COULDNT_CONNECT) last_error = ERROR_INTERNET_CANNOT_CONNECT;
    else if (rc == CURLE_OPERATION_TIMEDOUT) last_error = ERROR_INTERNET_TIMEOUT;
    else if (rc == CURLE_LOGIN_DENIED) last_error = ERROR_INTERNET_LOGIN_FAILURE;
    else if (rc == CURLE_SEND_ERROR || rc == CURLE_RECV_ERROR || rc == CURLE_GOT_NOTHING) last_error = ERROR_INTERNET_CONNECTION_ABORTED;
    else {
        last_error = ERROR_INTERNET_INTERNAL_ERROR;
        if (!last_detail[0]) snprintf(last_detail, sizeof last_detail, "%s", curl_easy_strerror(rc));
    }
    return FALSE;
}

static BOOL quote(Handle *s, const char *cmd, const char *abs) {
    char url[PATHLEN * 3], line[PATHLEN + 8];
    make_url(s, s->cwd, 1, url, sizeof url);
    prep(s, url);
    snprintf(line, sizeof line, "%s %s", cmd, abs);
    struct curl_slist *list = curl_slist_append(NULL, line);
    curl_easy_setopt(s->curl, CURLOPT_QUOTE, list);
    curl_easy_setopt(s->curl, CURLOPT_NOBODY, 1L);
    BOOL ok = perform(s);
    curl_slist_free_all(list);
    return ok;
}

static BOOL retrieve(Handle *s, const char *abs, FILE *f, int ascii) {
    char url[PATHLEN * 3];
    make_url(s, abs, 0, url, sizeof url);
    prep(s, url);
    curl_easy_setopt(s->curl, CURLOPT_WRITEFUNCTION, fwrite);
    curl_easy_setopt(s->curl, CURLOPT_WRITEDATA, f);
    curl_easy_setopt(s->curl, CURLOPT_TRANSFERTEXT, (long)ascii);
    return perform(s);
}

static BOOL store(Handle *s, const char *abs, FILE *f, long long size, int ascii) {
    char url[PATHLEN * 3];
    make_url(s, abs, 0, url, sizeof url);
    prep(s, url);
    curl_easy_setopt(s->curl, CURLOPT_UPLOAD, 1L);
    curl_easy_setopt(s->curl, CURLOPT_READFUNCTION, fread);
    curl_easy_setopt(s->curl, CURLOPT_READDATA, f);
    curl_easy_setopt(s->curl, CURLOPT_INFILESIZE_LARGE, (curl_off_t)size);
    curl_easy_setopt(s->curl, CURLOPT_TRANSFERTEXT, (long)ascii);
    return perform(s);
}

typedef struct { char *data; size_t len; } Buffer;

static size_t to_buffer(char *data, size_t size, size_t count, void *user) {
    Buffer *b = user;
    size_t n = size * count;
    char *p = realloc(b->data, b->len + n + 1);
    if (!p) return 0;
    memcpy(p + b->len, data, n);
    b->data = p;
    b->len += n;
    b->data[b->len] = 0;
    return n;
}

static void fill(FindData *fd, const char *name) {
    memset(fd, 0, sizeof *fd);
    fd->fileAttributes = 0x80; /* FILE_ATTRIBUTE_NORMAL: a name listing tells no more */
    snprintf(fd->fileName, sizeof fd->fileName, "%s", name);
}

/* ---- wininet.dll ---- */

uint32_t InternetOpen(const char *agent, uint32_t accessType, const char *proxy, const char *bypass, uint32_t flags) {
    pthread_once(&once, init);
    return alloc_handle(H_INTERNET);
}

uint32_t InternetConnect(uint32_t hInternet, const char *server, int port, const char *user, const char *password,
                         uint32_t service, uint32_t flags, int *context) {
    if (!get(hInternet, H_INTERNET)) return 0;
    uint32_t h = alloc_handle(H_SESSION);
    if (h == 0) { last_error = ERROR_INTERNET_INTERNAL_ERROR; return 0; }
    Handle *s = &handles[h];
    s->curl = curl_easy_init();
    snprintf(s->base, sizeof s->base, "ftp://%s:%d", server ? server : "", port > 0 ? port : 21);
    snprintf(s->user, sizeof s->user, "%s", user && *user ? user : "anonymous");
    snprintf(s->pass, sizeof s->pass, "%s", password ? password : "");
    s->passive = (flags & INTERNET_FLAG_PASSIVE) != 0;
    char url[700];
    snprintf(url, sizeof url, "%s/", s->base);
    prep(s, url);
    curl_easy_setopt(s->curl, CURLOPT_NOBODY, 1L);
    if (!perform(s)) {
        curl_easy_cleanup(s->curl);
        free_handle(h);
        return 0;
    }
    char *entry = NULL;
    curl_easy_getinfo(s->curl, CURLINFO_FTP_ENTRY_PATH, &entry);
    resolve("/", entry ? entry : "/", s->cwd);
    return h;
}

BOOL InternetCloseHandle(uint32_t h) {
    if (h == 0 || h >= MAXH || handles[h].type == H_FREE) { last_error = ERROR_INVALID_HANDLE; return FALSE; }
    Handle *x = &handles[h];
    BOOL ok = TRUE;
    switch (x->type) {
    case H_SESSION:
        curl_easy_cleanup(x->curl);
        break;
    case H_FILE:
        if (x->writing) {
            Handle *s = get(x->session, H_SESSION);
            fflush(x->tmp);
            rewind(x->tmp);
            ok = s && store(s, x->path, x->tmp, x->size, x->ascii);
        }
        fclose(x->tmp);
        break;
    case H_FIND:
        for (int i = 0; i < x->count; i++) free(x->names[i]);
        free(x->names);
        break;
    }
    free_handle(h);
    return ok;
}

BOOL FtpSetCurrentDirectory(uint32_t hConnect, const char *dir) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return FALSE;
    char abs[PATHLEN], url[PATHLEN * 3];
    resolve(s->cwd, dir, abs);
    make_url(s, abs, 1, url, sizeof url);
    prep(s, url);
    curl_easy_setopt(s->curl, CURLOPT_NOBODY, 1L);
    if (!perform(s)) return FALSE;
    strcpy(s->cwd, abs);
    return TRUE;
}

BOOL FtpGetCurrentDirectory(uint32_t hConnect, char *buffer, int64_t *length) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return FALSE;
    size_t n = strlen(s->cwd);
    if ((int64_t)n + 1 > *length) { *length = (int64_t)n + 1; last_error = 122; return FALSE; }
    memcpy(buffer, s->cwd, n + 1);
    *length = (int64_t)n;
    return TRUE;
}

BOOL FtpCreateDirectory(uint32_t hConnect, const char *dir) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return FALSE;
    char abs[PATHLEN];
    resolve(s->cwd, dir, abs);
    return quote(s, "MKD", abs);
}

BOOL FtpDeleteFile(uint32_t hConnect, const char *file) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return FALSE;
    char abs[PATHLEN];
    resolve(s->cwd, file, abs);
    return quote(s, "DELE", abs);
}

uint32_t FtpOpenFile(uint32_t hConnect, const char *file, uint32_t access, uint32_t flags, int context) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return 0;
    char abs[PATHLEN];
    resolve(s->cwd, file, abs);
    FILE *tmp = tmpfile();
    if (!tmp) { last_error = ERROR_INTERNET_INTERNAL_ERROR; return 0; }
    int ascii = (flags & 3u) == FTP_TRANSFER_TYPE_ASCII;
    int writing = (access & GENERIC_WRITE) != 0;
    /* Reading fetches the file now; writing stores an empty file now, as the STOR at open
     * would, so that a refused write fails here; the data follows at close. */
    if (writing ? !store(s, abs, tmp, 0, ascii) : !retrieve(s, abs, tmp, ascii)) { fclose(tmp); return 0; }
    uint32_t h = alloc_handle(H_FILE);
    if (h == 0) { fclose(tmp); last_error = ERROR_INTERNET_INTERNAL_ERROR; return 0; }
    Handle *f = &handles[h];
    f->session = (int)hConnect;
    f->tmp = tmp;
    f->writing = writing;
    f->ascii = ascii;
    strcpy(f->path, abs);
    if (!writing) {
        fseeko(tmp, 0, SEEK_END);
        f->size = ftello(tmp);
        rewind(tmp);
    }
    return h;
}

BOOL InternetReadFile(uint32_t hFile, void *buffer, int toRead, int *read) {
    Handle *f = get(hFile, H_FILE);
    if (!f || f->writing) { *read = 0; return FALSE; }
    *read = (int)fread(buffer, 1, (size_t)toRead, f->tmp);
    return TRUE;
}

BOOL InternetWriteFile(uint32_t hFile, const void *buffer, int toWrite, int *written) {
    Handle *f = get(hFile, H_FILE);
    if (!f || !f->writing) { *written = 0; return FALSE; }
    *written = (int)fwrite(buffer, 1, (size_t)toWrite, f->tmp);
    f->size += *written;
    return *written == toWrite;
}

int FtpGetFileSize(uint32_t hFile, int *sizeHigh) {
    Handle *f = get(hFile, H_FILE);
    if (!f) return -1;
    *sizeHigh = (int)(f->size >> 32);
    return (int)(f->size & 0xffffffff);
}

uint32_t FtpFindFirstFile(uint32_t hConnect, const char *search, FindData *data, uint32_t flags, uint32_t context) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return 0;
    char spec[PATHLEN], dir[PATHLEN], url[PATHLEN * 3];
    snprintf(spec, sizeof spec, "%s", search && *search ? search : "*");
    for (char *c = spec; *c; c++) if (*c == '\\') *c = '/';
    char *slash = strrchr(spec, '/'), *pattern = spec;
    if (slash) { *slash = 0; pattern = slash + 1; resolve(s->cwd, spec[0] ? spec : "/", dir); }
    else strcpy(dir, s->cwd);
    if (!*pattern) pattern = "*";
    make_url(s, dir, 1, url, sizeof url);
    prep(s, url);
    Buffer b = { NULL, 0 };
    curl_easy_setopt(s->curl, CURLOPT_DIRLISTONLY, 1L);
    curl_easy_setopt(s->curl, CURLOPT_WRITEFUNCTION, to_buffer);
    curl_easy_setopt(s->curl, CURLOPT_WRITEDATA, &b);
    if (!perform(s)) { free(b.data); return 0; }
    char **names = NULL;
    int count = 0;
    for (char *line = b.data ? strtok(b.data, "\r\n") : NULL; line; line = strtok(NULL, "\r\n")) {
        const char *name = strrchr(line, '/') ? strrchr(line, '/') + 1 : line;
        if (fnmatch(pattern, name, 0) != 0) continue;
        names = realloc(names, sizeof(char *) * (size_t)(count + 1));
        names[count++] = strdup(name);
    }
    free(b.data);
    if (count == 0) { free(names); last_error = ERROR_NO_MORE_FILES; return 0; }
    uint32_t h = alloc_handle(H_FIND);
    if (h == 0) { last_error = ERROR_INTERNET_INTERNAL_ERROR; return 0; }
    handles[h].names = names;
    handles[h].count = count;
    handles[h].next = 1;
    fill(data, names[0]);
    return h;
}

BOOL InternetFindNextFile(uint32_t hFind, FindData *data) {
    Handle *f = get(hFind, H_FIND);
    if (!f) return FALSE;
    if (f->next >= f->count) { last_error = ERROR_NO_MORE_FILES; return FALSE; }
    fill(data, f->names[f->next++]);
    return TRUE;
}

BOOL FtpGetFile(uint32_t hConnect, const char *remote, const char *local, BOOL failIfExists,
                uint32_t attributes, uint32_t flags, uint32_t context) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return FALSE;
    if (failIfExists && access(local, F_OK) == 0) { last_error = ERROR_FILE_EXISTS; return FALSE; }
    char abs[PATHLEN];
    resolve(s->cwd, remote, abs);
    FILE *f = fopen(local, "wb");
    if (!f) { last_error = ERROR_FILE_NOT_FOUND; return FALSE; }
    BOOL ok = retrieve(s, abs, f, (flags & 3u) == FTP_TRANSFER_TYPE_ASCII);
    fclose(f);
    if (!ok) unlink(local);
    return ok;
}

BOOL FtpPutFile(uint32_t hConnect, const char *local, const char *remote, uint32_t flags, uint32_t context) {
    Handle *s = get(hConnect, H_SESSION);
    if (!s) return FALSE;
    FILE *f = fopen(local, "rb");
    if (!f) { last_error = ERROR_FILE_NOT_FOUND; return FALSE; }
    fseeko(f, 0, SEEK_END);
    long long size = ftello(f);
    rewind(f);
    char abs[PATHLEN];
    resolve(s->cwd, remote, abs);
    BOOL ok = store(s, abs, f, size, (flags & 3u) == FTP_TRANSFER_TYPE_ASCII);
    fclose(f);
    return ok;
}

BOOL InternetGetLastResponseInfo(int *error, char *buffer, int *length) {
    size_t n = strlen(last_response);
    *error = atoi(last_response);
    if ((int)n + 1 > *length) { *length = (int)n + 1; return FALSE; }
    memcpy(buffer, last_response, n + 1);
    *length = (int)n;
    return TRUE;
}

/* ---- kernel32.dll ---- */

int GetLastError(void) { return (int)last_error; }

uint32_t GetModuleHandle(const char *module) { return 1; }

int FormatMessage(uint32_t flags, uint32_t source, int id, uint32_t language, char *buffer, int size, int arguments) {
    const char *text;
    switch (id) {
    case ERROR_FILE_NOT_FOUND: text = "The system cannot find the file specified."; break;
    case ERROR_INVALID_HANDLE: text = "The handle is invalid."; break;
    case ERROR_NO_MORE_FILES: text = "There are no more files."; break;
    case ERROR_FILE_EXISTS: text = "The file exists."; break;
    case ERROR_INTERNET_TIMEOUT: text = "The operation timed out."; break;
    case ERROR_INTERNET_NAME_NOT_RESOLVED: text = "The server name or address could not be resolved."; break;
    case ERROR_INTERNET_LOGIN_FAILURE: text = "The login attempt failed."; break;
    case ERROR_INTERNET_CANNOT_CONNECT: text = "A connection with the server could not be established."; break;
    case ERROR_INTERNET_CONNECTION_ABORTED: text = "The connection with the server was terminated abnormally."; break;
    case ERROR_INTERNET_INTERNAL_ERROR: text = last_detail[0] ? last_detail : "An internal error occurred."; break;
    default: text = id == 0 ? "The operation completed successfully." : "An unknown error occurred."; break;
    }
    int n = snprintf(buffer, (size_t)size, "%s", text);
    return n < size ? n : size - 1;
}
