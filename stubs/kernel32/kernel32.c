/* Stand-in for kernel32's INI profile functions (GetPrivateProfileString, WritePrivateProfileString), built as libkernel32.so. */
/* The C# declarations use the default ANSI marshalling, so strings are char* (UTF-8 under Mono). Paths may use backslashes and
   any letter case, as MONO_IOMAP=all allows for the managed side. Sections and keys match without regard to case. */
#define _GNU_SOURCE
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define API __attribute__((visibility("default")))

/* backslashes become slashes; a component missing under its own case is looked up ignoring case */
static void fixpath(const char *in, char *out, size_t n)
{
    snprintf(out, n, "%s", in);
    for (char *p = out; *p; p++) if (*p == '\\') *p = '/';
    struct stat st;
    if (stat(out, &st) == 0) return;
    char res[4096] = "", *save, *tmp = strdup(out);
    if (out[0] == '/') strcpy(res, "/");
    for (char *c = strtok_r(tmp, "/", &save); c; c = strtok_r(NULL, "/", &save)) {
        char cand[4096]; snprintf(cand, sizeof cand, "%s%s%s", res, *res && res[strlen(res) - 1] != '/' ? "/" : "", c);
        if (stat(cand, &st) != 0) {
            DIR *d = opendir(*res ? res : ".");
            for (struct dirent *e; d && (e = readdir(d));)
                if (!strcasecmp(e->d_name, c)) { snprintf(cand, sizeof cand, "%s%s%s", res, *res && res[strlen(res) - 1] != '/' ? "/" : "", e->d_name); break; }
            if (d) closedir(d);
        }
        snprintf(res, sizeof res, "%s", cand);
    }
    free(tmp);
    snprintf(out, n, "%s", res);
}

typedef struct { char **l; int n; int crlf; } file;
static void load(const char *path, file *f)
{
    f->l = NULL; f->n = 0; f->crlf = 0;
    FILE *fp = fopen(path, "r"); if (!fp) return;
    char *line = NULL; size_t cap = 0; ssize_t k;
    while ((k = getline(&line, &cap, fp)) >= 0) {
        if (k && line[k - 1] == '\n') line[--k] = 0;
        if (k && line[k - 1] == '\r') { line[--k] = 0; f->crlf = 1; }
        const char *t = f->n == 0 && !strncmp(line, "\xEF\xBB\xBF", 3) ? line + 3 : line;   /* a UTF-8 mark before the first line */
        f->l = realloc(f->l, (f->n + 1) * sizeof(char *)); f->l[f->n++] = strdup(t);
    }
    free(line); fclose(fp);
}
static void release(file *f) { for (int i = 0; i < f->n; i++) free(f->l[i]); free(f->l); }
static char *trim(char *s) { while (*s == ' ' || *s == '\t') s++; char *e = s + strlen(s); while (e > s && (e[-1] == ' ' || e[-1] == '\t')) *--e = 0; return s; }
/* the section name of a "[name]" line, or NULL */
static char *secname(const char *line, char *buf, size_t n)
{
    snprintf(buf, n, "%s", line); char *s = trim(buf);
    if (*s != '[') return NULL;
    char *e = strchr(s, ']'); if (!e) return NULL;
    *e = 0; return trim(s + 1);
}
/* the key of a "key=value" line (value returned through *val), or NULL */
static char *keyname(const char *line, char *buf, size_t n, char **val)
{
    snprintf(buf, n, "%s", line); char *s = trim(buf);
    if (!*s || *s == ';' || *s == '[') return NULL;
    char *eq = strchr(s, '='); if (!eq) return NULL;
    *eq = 0; if (val) *val = trim(eq + 1);
    return trim(s);
}
static int findsec(file *f, const char *sec)
{
    char b[1024];
    for (int i = 0; i < f->n; i++) { char *s = secname(f->l[i], b, sizeof b); if (s && !strcasecmp(s, sec)) return i; }
    return -1;
}
static int secend(file *f, int i) { char b[1024]; for (i++; i < f->n; i++) if (secname(f->l[i], b, sizeof b)) break; return i; }
/* copies a list of NUL-terminated names ending in a second NUL, cut to the buffer as Windows does */
static unsigned putlist(char **names, int n, char *buf, unsigned size)
{
    if (size < 2) { if (size) buf[0] = 0; return 0; }
    unsigned at = 0;
    for (int i = 0; i < n; i++) {
        size_t k = strlen(names[i]);
        if (at + k + 2 > size) { k = size - at - 2; memcpy(buf + at, names[i], k); buf[at + k] = 0; buf[at + k + 1] = 0; return size - 2; }
        memcpy(buf + at, names[i], k + 1); at += k + 1;
    }
    buf[at] = 0; return at ? at : 0;
}

/* section and key names are taken without the blanks around them, as Windows does ("JerkFactor " finds JerkFactor) */
#define NAME(v) char v##_[1024]; if (v) { snprintf(v##_, sizeof v##_, "%s", v); v = trim(v##_); }

API unsigned GetPrivateProfileString(const char *sec, const char *key, const char *def, char *buf, unsigned size, const char *path)
{
    NAME(sec) NAME(key)
    char p[4096], b[1024]; fixpath(path ? path : "", p, sizeof p);
    file f; load(p, &f);
    unsigned r = 0; const char *val = NULL; char **names = NULL; int nn = 0;
    if (!sec) {                                                         /* all section names */
        for (int i = 0; i < f.n; i++) { char *s = secname(f.l[i], b, sizeof b); if (s) { names = realloc(names, (nn + 1) * sizeof *names); names[nn++] = strdup(s); } }
    } else {
        int i = findsec(&f, sec), e = i < 0 ? -1 : secend(&f, i);
        for (int j = i + 1; i >= 0 && j < e; j++) {
            char *v, *k = keyname(f.l[j], b, sizeof b, &v); if (!k) continue;
            if (!key) { names = realloc(names, (nn + 1) * sizeof *names); names[nn++] = strdup(k); }   /* all keys of the section */
            else if (!strcasecmp(k, key)) { size_t L = strlen(v); if (L >= 2 && (v[0] == '"' || v[0] == '\'') && v[L - 1] == v[0]) { v[L - 1] = 0; v++; } val = strdup(v); break; }
        }
    }
    if (!sec || !key) r = putlist(names, nn, buf, size);
    else {
        char d[1024]; snprintf(d, sizeof d, "%s", def ? def : ""); char *dd = d + strlen(d); while (dd > d && dd[-1] == ' ') *--dd = 0;
        const char *v = val ? val : d;
        if (size) { size_t k = strlen(v); if (k > size - 1) k = size - 1; memcpy(buf, v, k); buf[k] = 0; r = (unsigned)k; }
    }
    for (int i = 0; i < nn; i++) free(names[i]);
    free(names); free((char *)val); release(&f);
    return r;
}

API long WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *path)
{
    if (!sec) return 0;
    NAME(sec) NAME(key)
    char p[4096], b[1024]; fixpath(path ? path : "", p, sizeof p);
    file f; load(p, &f);
    int i = findsec(&f, sec), e = i < 0 ? -1 : secend(&f, i), at = -1;
    char *line = NULL;
    if (!key) {                                                         /* a null key deletes the section */
        if (i >= 0) { for (int j = i; j < e; j++) free(f.l[j]); memmove(f.l + i, f.l + e, (f.n - e) * sizeof(char *)); f.n -= e - i; }
    } else {
        for (int j = i + 1; i >= 0 && j < e; j++) { char *k = keyname(f.l[j], b, sizeof b, NULL); if (k && !strcasecmp(k, key)) { at = j; break; } }
        if (val) { size_t n = strlen(key) + strlen(val) + 2; line = malloc(n); snprintf(line, n, "%s=%s", key, val); }
        if (at >= 0 && !val) { free(f.l[at]); memmove(f.l + at, f.l + at + 1, (f.n - at - 1) * sizeof(char *)); f.n--; }   /* a null value deletes the key */
        else if (at >= 0) { free(f.l[at]); f.l[at] = line; line = NULL; }
        else if (val) {
            if (i < 0) {                                                /* a new section at the end */
                size_t n = strlen(sec) + 3; char *h = malloc(n); snprintf(h, n, "[%s]", sec);
                f.l = realloc(f.l, (f.n + 1) * sizeof(char *)); f.l[f.n++] = h; e = f.n;
            } else while (e > i + 1 && !f.l[e - 1][strspn(f.l[e - 1], " \t")]) e--;        /* after the section's last line, before blank lines */
            f.l = realloc(f.l, (f.n + 1) * sizeof(char *)); memmove(f.l + e + 1, f.l + e, (f.n - e) * sizeof(char *)); f.l[e] = line; f.n++; line = NULL;
        }
    }
    free(line);
    FILE *fp = fopen(p, "w");
    if (fp) for (int j = 0; j < f.n; j++) fprintf(fp, "%s%s", f.l[j], f.crlf ? "\r\n" : "\n");
    int ok = fp && !fclose(fp);
    release(&f);
    return ok;
}
