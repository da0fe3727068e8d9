/* Stand-in for the motion card driver ADVMOT.dll: a simulated card set read from advmot-cards.txt (built as libADVMOT.so). */
/* Handles are pointers to objects below; every object keeps its properties in a table keyed by id. Moves end at their target
   at once; a velocity move or jog runs at its velocity until stopped, a geared or CAM-ed slave follows its master. One lock guards all state. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

typedef uint32_t U32; typedef int32_t I32; typedef uint16_t U16; typedef int16_t I16; typedef uint8_t U8;
typedef double F64; typedef float F32; typedef void *H;
#define API __attribute__((visibility("default")))

/* return codes, as Advantech.Motion's ErrorCode names them */
#define OK 0u
#define E_NOTSUPPORT 0x80005002u   /* ERR_FunctionNotSupport */
#define E_DEVNUM     0x80020094u   /* InvalidDeviceNumber */
#define E_HANDLE     0x8002008Cu   /* ERR_UnknownResource */
#define E_READONLY   0x8002008Fu   /* ErrorPropertyReadOnly */
#define E_NOFILE     0x8002000Au   /* ERR_ConfigFileNotExist */
#define E_SVON       0x80020081u   /* ERR_InvalidSv_On: axis not ready (servo off or in motion) */
#define E_PARAM      0x8002008Bu   /* ERR_UndefinedParam */
#define E_BUFLOW     0x81000204u   /* buffer too small (FrmGMSystem ERR_BUFFER_SIZE_LOW) */
#define E_TIMEOUT    0x8000000Bu   /* no event within the wait */
#define E_BUSY       0x83000002u   /* the card is held by another process (Motion.mAcm_DevOpen retries on it) */

/* AxisState / GroupState values */
enum { ST_DISABLE, ST_READY, ST_STOPPING, ST_ERRSTOP, ST_HOMING, ST_PTP, ST_CONTI, ST_SYNC, ST_JOG };
/* GMSState */
enum { GM_STOPPING, GM_UNREADY, GM_READY, GM_EXEC, GM_SPAUSE, GM_PAUSE, GM_ERROR };
enum { K_DEV = 1, K_AX, K_GP, K_RB, K_GM, K_PATH };
#define MAGIC 0x41434D31u
#define NCH 256
#define CHKEY(ch, id) (((uint64_t)(ch) + 1) << 32 | (id))

typedef struct kv { uint64_t key; U32 len; F64 v; U8 *raw; struct kv *next; } kv;      /* property or stored data */
typedef struct { U16 ring, id; U32 vendor, product, rev, axes, io[4]; char name[64]; } slave;     /* io: DI DO AI AO */
typedef struct { U32 num, type, axes, di, dout, ai, ao; char name[50]; int nsl; slave sl[64];
                 U8 diin[NCH / 8], axdi[64]; F32 aiin[NCH]; struct kv *props; int busy, keep, ngone; slave gone[16]; } card;
typedef struct { U16 cmd, mode; F64 fh, fl, end[16], cen[16]; U32 n; } pathseg;

typedef struct obj {
    U32 magic; int kind, idx, refs; card *c; struct obj *dev; kv *props; U32 lasterr;
    /* axis: positions; vdir != 0 while a velocity move runs from (c0, a0) since t0 */
    F64 cmd, act, c0, a0, t0, vel; int vdir; U16 state; U32 sv, ev;
    /* geared slave: follows master gm by ratio gr, from (gs0, gm0) unless absolute; gsrc 0 the master's command, else actual */
    struct obj *gm; F64 gr, gs0, gm0; int gabs, gsrc;
    /* CAM-ed slave: the same, through the device's CAM table cam - 1 (0: geared), master offset / scale, slave offset / scale */
    int cam, cper; F64 cmo, cms, cso, css;
    /* group / robot */ struct obj *ax[32]; int nax; pathseg *path; int npath; int curpath;
    /* device */ U8 dout[NCH / 8]; F32 ao[NCH]; U16 aoraw[NCH]; F64 cnt[NCH]; struct obj *axes[64]; struct obj *gp[32];
    U32 gpev[3], gpmask[3], axmask[64]; kv *store; F64 rate; int evon;     /* group events: motion done, velocity-high start, end */
    /* G-code system */ char *job; U32 rows, next, gms, gerr, gerrrow; int rel; F64 gmt;
} obj;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;
static card *cards[64]; static int ncards;
static obj *opened[64];
static U32 lasterror;

static F64 now(void) { struct timespec t; clock_gettime(CLOCK_MONOTONIC, &t); return t.tv_sec + t.tv_nsec / 1e9; }
static U32 num(const char *s) { return (U32)strtoul(s, NULL, 0); }

static kv *kfind(kv **l, uint64_t key, int add);
static void kput(kv **l, uint64_t key, const void *buf, U32 len);

/* ---------- the data file: beside the library, or $ADVMOT_CARDS; read again whenever it changed ---------- */
static card *findcard(U32 n) { for (int i = 0; i < ncards; i++) if (cards[i]->num == n) return cards[i]; return NULL; }
static obj *findopen(U32 n) { for (int i = 0; i < 64; i++) if (opened[i] && opened[i]->c->num == n) return opened[i]; return NULL; }
static void loadcards(void)
{
    static char path[4096]; static struct timespec seen; static int have;
    if (!path[0]) {
        const char *e = getenv("ADVMOT_CARDS"); Dl_info di;
        if (e && *e) snprintf(path, sizeof path, "%s", e);
        else if (dladdr((void *)loadcards, &di) && di.dli_fname && strrchr(di.dli_fname, '/'))
            snprintf(path, sizeof path, "%.*sadvmot-cards.txt", (int)(strrchr(di.dli_fname, '/') - di.dli_fname + 1), di.dli_fname);
        else snprintf(path, sizeof path, "advmot-cards.txt");
    }
    struct stat st;
    if (stat(path, &st)) st.st_mtim.tv_sec = st.st_mtim.tv_nsec = 0;
    int stale = 0; for (int i = 0; i < ncards; i++) stale |= cards[i]->keep && !findopen(cards[i]->num);   /* a kept card closed: take its lines now */
    if (have && !stale && st.st_mtim.tv_sec == seen.tv_sec && st.st_mtim.tv_nsec == seen.tv_nsec) return;
    have = 1; seen = st.st_mtim;
    card *old[64]; int nold = 0;                            /* freed once the file is read: see the slaves gone below */
    for (int i = 0; i < ncards; i++) { int used = 0; for (int j = 0; j < 64; j++) used |= opened[j] && opened[j]->c == cards[i]; if (!used) old[nold++] = cards[i]; }
    ncards = 0;                                             /* a card still open keeps its own record, and takes the new inputs */
    FILE *f = fopen(path, "r"); if (!f) { while (nold) free(old[--nold]); return; }
    char line[512], w[13][80];
    while (fgets(line, sizeof line, f)) {
        int n = sscanf(line, "%79s %79s %79s %79s %79s %79s %79s %79s %79s %79s %79s %79s %79s",
                       w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11], w[12]);
        if (n < 1 || w[0][0] == '#') continue;
        if (!strcmp(w[0], "card") && n >= 9 && ncards < 64) {
            obj *d = findopen(num(w[1]));
            if (d) { card *c = cards[ncards++] = d->c; c->keep = 1; memset(c->diin, 0, sizeof c->diin); memset(c->axdi, 0, sizeof c->axdi); memset(c->aiin, 0, sizeof c->aiin); continue; }
            card *c = cards[ncards++] = calloc(1, sizeof *c);
            c->num = num(w[1]); c->type = num(w[2]); snprintf(c->name, sizeof c->name, "%s", w[3]);
            c->axes = num(w[4]); c->di = num(w[5]); c->dout = num(w[6]); c->ai = num(w[7]); c->ao = num(w[8]);
        } else if (!strcmp(w[0], "slave") && n >= 8) {
            card *c = findcard(num(w[1])); if (!c || c->keep || c->nsl >= 64) continue;
            slave *s = &c->sl[c->nsl++];
            s->ring = (U16)num(w[2]); s->id = (U16)num(w[3]); s->vendor = num(w[4]); s->product = num(w[5]); s->rev = num(w[6]);
            snprintf(s->name, sizeof s->name, "%s", w[7]);
            if (n >= 13) { s->axes = num(w[8]); for (int k = 0; k < 4; k++) s->io[k] = num(w[9 + k]); }   /* <axes> <DI> <DO> <AI> <AO> */
        } else if (!strcmp(w[0], "busy") && n >= 2) {                              /* busy <card>: held by another process */
            card *c = findcard(num(w[1])); if (c && !c->keep) c->busy = 1;
        } else if (!strcmp(w[0], "prop") && n >= 4) {                              /* prop <card> <property id> <number or text> */
            card *c = findcard(num(w[1])); if (!c || c->keep) continue;
            char *end; F64 v = strtod(w[3], &end);
            if (*end) kput(&c->props, num(w[2]), w[3], (U32)strlen(w[3]) + 1); else kfind(&c->props, num(w[2]), 1)->v = v;
        } else if ((!strcmp(w[0], "di") || !strcmp(w[0], "ai") || !strcmp(w[0], "axdi")) && n >= 4) {
            card *c = findcard(num(w[1])); U32 ch = num(w[2]); if (!c || ch >= NCH) continue;
            if (w[0][0] == 'd') { if (ch < NCH / 8) c->diin[ch] = (U8)num(w[3]); }   /* di <card> <port> <byte> */
            else if (w[0][1] == 'x') { if (ch < 64) c->axdi[ch] = (U8)num(w[3]); }  /* axdi <card> <axis> <byte> */
            else c->aiin[ch] = (F32)atof(w[3]);                                      /* ai <card> <channel> <volt> */
        }
    }
    fclose(f);
    /* a slave that left the ring while its card was open stays in that card's I/O table (defmap) until the file is read with the card closed */
    for (int i = 0; i < nold; i++) {
        card *c = findcard(old[i]->num);
        for (int j = 0; old[i]->keep && c && j < old[i]->nsl + old[i]->ngone; j++) {
            slave *s = j < old[i]->nsl ? &old[i]->sl[j] : &old[i]->gone[j - old[i]->nsl]; int there = 0;
            for (int k = 0; k < c->nsl; k++) there |= c->sl[k].ring == s->ring && c->sl[k].id == s->id;
            if (!there && c->ngone < 16) c->gone[c->ngone++] = *s;
        }
        free(old[i]);
    }
}

/* ---------- objects and their key/value tables ---------- */
static obj *get(H h, int kind)
{
    obj *o = (obj *)h;
    if (!o || o->magic != MAGIC || (kind && o->kind != kind)) return NULL;
    return o;
}
static obj *mk(int kind, obj *dev)
{
    obj *o = calloc(1, sizeof *o); o->magic = MAGIC; o->kind = kind; o->dev = dev; o->c = dev ? dev->c : NULL;
    o->state = ST_READY; return o;
}
static void drop(obj *o) { if (o) { o->magic = 0; /* the memory stays: a stale handle then reads as unknown */ } }
static kv *kfind(kv **l, uint64_t key, int add)
{
    for (kv *p = *l; p; p = p->next) if (p->key == key) return p;
    if (!add) return NULL;
    kv *p = calloc(1, sizeof *p); p->key = key; p->next = *l; *l = p; return p;
}
static void kput(kv **l, uint64_t key, const void *buf, U32 len)
{
    kv *p = kfind(l, key, 1); free(p->raw); p->raw = malloc(len ? len : 1); memcpy(p->raw, buf, len); p->len = len;
}
static U32 kget(kv **l, uint64_t key, void *buf, U32 len)      /* copies what was kept; missing bytes read 0 */
{
    kv *p = kfind(l, key, 0); memset(buf, 0, len);
    if (p) memcpy(buf, p->raw, p->len < len ? p->len : len);
    return p ? p->len : 0;
}

/* ---------- properties ---------- */
static int readonly(obj *o, U32 id)          /* the feature (FT_) id ranges of PropertyID */
{
    if (o->kind == K_DEV) return id <= 100 || (id >= 1300 && id < 1400);
    if (o->kind == K_AX) return id >= 301 && id <= 400;
    return o->kind == K_GP && id >= 601 && id <= 700;
}
static F64 pdefault(obj *o, U32 id)
{
    card *c = o->c;
    if (o->kind == K_DEV && c) switch (id) {
        case 1: case 13: return c->axes;          /* FT_DevAxesCount, FT_DevSupportAxesCount */
        case 4: { int k = 0; for (int i = 0; i < c->nsl; i++) k += c->sl[i].ring == 0; return k; }   /* the slaves on ring 0 (MotionDevice.SlaveCount) */
        case 50: return c->di; case 51: return c->dout; case 54: case 55: return c->ai; case 57: return c->ao;   /* AI single-ended, differential */
    }
    if (o->kind == K_AX) switch (id) {
        case 302: return 1e7; case 303: case 304: case 305: return 1e9;                 /* FT_AxMaxVel/Acc/Dec/Jerk */
        case 301: case 306 ... 343: return 0xFFFFFFFFu;                                /* FT_Ax...Map: every function there */
        case 401: return 100; case 402: return 1000; case 403: case 404: return 10000;   /* VelLow, VelHigh, Acc, Dec */
        case 410: case 415: case 654: case 695: return 100;                             /* Jog/Home VelLow, HomeOffsetVel, CFG JogVelLow */
        case 411: case 416: case 696: return 1000;                                      /* Jog/Home VelHigh, CFG JogVelHigh */
        case 412: case 413: case 417: case 418: case 697: case 698: return 10000;       /* Jog/Home Acc, Dec, CFG JogAcc/Dec */
        case 551: return 1; case 552: return o->idx;                                    /* CFG_AxPPU, CFG_AxPhyID */
        case 621: return 1;                                                             /* CFG_AxAuxOutTime (1..65535) */
    }
    if (o->kind == K_RB && (id == 1200 || id == 1201)) return 200;                    /* CFG_RbLengthArm1/2 */
    if (o->kind == K_GP) switch (id) {
        case 701: return 100; case 702: return 1000; case 703: case 704: return 10000;   /* PAR_GpVelLow, VelHigh, Acc, Dec */
        case 801: return 1e6; case 802: case 803: return 1e7;                           /* CFG_GpMaxVel/Acc/Dec */
    }
    return 0;
}
static F64 pval(obj *o, uint64_t id)
{
    if (o->kind == K_GP && (id == 806 || id == 820 || id == 807 || id == 706)) {   /* CFG_GpAxesInGroup (low / high 32 bits), CFG_ and PAR_GpGroupID */
        uint64_t m = 0; for (int i = 0; i < o->nax; i++) m |= 1ull << (o->ax[i]->idx & 63);
        return id == 807 || id == 706 ? o->idx : id == 806 ? (F64)(U32)m : (F64)(U32)(m >> 32);
    }
    kv *p = kfind(&o->props, id, 0);
    if (!p && o->kind == K_DEV) p = kfind(&o->c->props, id, 0);        /* the card's features from the data file */
    if (o->kind == K_AX && id >= 553 && id <= 555)                     /* CFG_AxMaxVel/Acc/Dec: kept in pulses (at first the card's */
        return (p ? p->v : pval(o, id - 251)) / pval(o, 551);         /* FT_AxMaxVel/Acc/Dec), read in units of CFG_AxPPU */
    return p ? p->v : id >> 32 ? 0 : pdefault(o, (U32)id);
}
/* Set and Get of one property through a buffer: 8 bytes hold a double, 1/2/4 bytes an unsigned integer, others raw bytes. */
static F64 frombuf(const void *b, U32 len)
{
    if (len == 8) return *(const F64 *)b;
    if (len == 4) return *(const U32 *)b;
    if (len == 2) return *(const U16 *)b;
    if (len == 1) return *(const U8 *)b;
    return 0;
}
static void tobuf(void *b, U32 len, F64 v)
{
    if (len == 8) *(F64 *)b = v;
    else if (len == 4) *(U32 *)b = v < 0 ? (U32)(I32)v : (U32)v;
    else if (len == 2) *(U16 *)b = (U16)v;
    else if (len == 1) *(U8 *)b = (U8)v;
}
static U32 pset(obj *o, uint64_t key, const void *buf, U32 len, F64 v)
{
    if (readonly(o, (U32)key)) return E_READONLY;
    if (o->kind == K_AX && key >= 553 && key <= 555) { v = (buf ? frombuf(buf, len) : v) * pval(o, 551); buf = NULL; }   /* units to pulses */
    kv *p = kfind(o->kind == K_DEV ? &o->c->props : &o->props, key, 1);      /* a card's settings stay with the card */
    if (buf) { free(p->raw); p->raw = malloc(len ? len : 1); memcpy(p->raw, buf, len); p->len = len; v = frombuf(buf, len); }
    else { free(p->raw); p->raw = NULL; p->len = 0; }
    p->v = v;
    if (o->kind == K_AX && key == 402 && o->vdir) { o->c0 = o->cmd; o->a0 = o->act; o->t0 = now(); o->vel = v; }
    return OK;
}
/* PCI-1220 cascade: a card whose CFG_DevBelongsTo (215) names another is its slave; 216 gives a card's master, 217 its slaves */
static U32 cascade(obj *o, uint64_t key, void *buf, U32 *len)
{
    if (key == 216) { tobuf(buf, *len, pval(o, 215)); return OK; }
    U32 k = 0;
    for (int i = 0; i < ncards; i++) {
        kv *p = kfind(&cards[i]->props, 215, 0);
        if (p && (U32)p->v == o->c->num && (k + 1) * 4 <= *len) { memcpy((U8 *)buf + 4 * k, &cards[i]->num, 4); k++; }
    }
    if ((k + 1) * 4 <= *len) memset((U8 *)buf + 4 * k, 0, 4);
    return OK;
}
static U32 pget(obj *o, uint64_t key, void *buf, U32 *len)
{
    if (o->kind == K_DEV && (key == 216 || key == 217) && buf) return cascade(o, key, buf, len);
    kv *p = kfind(&o->props, key, 0);
    if (!p && o->kind == K_DEV) p = kfind(&o->c->props, key, 0);
    if (p && p->raw && buf && p->len == *len) { memcpy(buf, p->raw, *len); return OK; }
    /* other sizes (texts, arrays): the bytes kept, and nothing written when none are, since a text buffer may be shorter than *len */
    if (buf && *len != 1 && *len != 2 && *len != 4 && *len != 8) { if (p && p->raw) memcpy(buf, p->raw, p->len < *len ? p->len : *len); return OK; }
    if (buf) tobuf(buf, *len, pval(o, (U32)key));
    return OK;
}

/* ---------- the lock and the error record ---------- */
#define LK pthread_mutex_lock(&mu)
#define UL pthread_mutex_unlock(&mu)
static U32 done(obj *o, U32 r) { if (r) { lasterror = r; if (o) o->lasterr = r; } UL; return r; }
/* BODY(kind, statement using o) : look up the handle under the lock, run the statement, return its code */
#define BODY(k, h, ...) { LK; obj *o = get((H)(h), k); if (!o) return done(NULL, E_HANDLE); U32 r = OK; __VA_ARGS__; return done(o, r); }
#define AX(h, ...) BODY(K_AX, h, __VA_ARGS__)
#define DV(h, ...) BODY(K_DEV, h, __VA_ARGS__)
#define GP(h, ...) BODY(0, h, __VA_ARGS__)
#define ANY(h, ...) BODY(0, h, __VA_ARGS__)
#define NOP(h) ANY(h, (void)o)

/* ---------- axes ---------- */
static void post(obj *a, U32 bits)
{
    a->ev |= bits;
    pthread_cond_broadcast(&cv);
}
/* a CAM-ed slave's place for master position x: the table scaled and offset, read straight between its points; periodic over
   the table's master range, else its end values beyond it */
static F64 camval(obj *a, F64 x)
{
    kv *pm = kfind(&a->dev->store, CHKEY(a->cam - 1, 0x7FFF0300), 0), *ps = kfind(&a->dev->store, CHKEY(a->cam - 1, 0x7FFF0301), 0);
    U32 n = pm && ps ? (pm->len < ps->len ? pm->len : ps->len) / 8 : 0, i = 1;
    if (!n) return a->cso;
    F64 *m = (F64 *)pm->raw, *s = (F64 *)ps->raw, rg = m[n - 1] - m[0];
    x = (x - a->cmo) / a->cms;
    if (a->cper && rg > 0) x = m[0] + fmod(fmod(x - m[0], rg) + rg, rg);
    while (i < n - 1 && x > m[i]) i++;
    F64 y = n == 1 || x <= m[0] ? s[0] : x >= m[n - 1] ? s[n - 1] : s[i - 1] + (s[i] - s[i - 1]) * (x - m[i - 1]) / (m[i] - m[i - 1]);
    return a->cso + a->css * y;
}
static void upd(obj *a)                 /* brings a running velocity move, or a slave's following of its master, up to now */
{
    if (a->gm) { obj *m = a->gm; upd(m); F64 mp = a->gsrc ? m->act : m->cmd;
                 a->cmd = a->act = a->cam ? a->gs0 + camval(a, mp - a->gm0) : a->gabs ? mp * a->gr : a->gs0 + (mp - a->gm0) * a->gr; }
    if (!a->vdir) return;
    F64 d = a->vdir * a->vel * (now() - a->t0);
    a->cmd = a->c0 + d; a->act = a->a0 + d;
}
static void halt(obj *a)
{
    if (a->kind != K_AX) return;
    upd(a); a->gm = NULL;
    if (a->vdir || a->state == ST_PTP || a->state == ST_CONTI || a->state == ST_JOG || a->state == ST_HOMING || a->state == ST_SYNC) {
        a->vdir = 0; if (a->state != ST_DISABLE) a->state = ST_READY; post(a, 1);
    }
}
static U32 moveto(obj *a, F64 target)
{
    upd(a);
    if (a->state != ST_READY) return E_SVON;
    a->cmd = a->act = target; post(a, 1 | 0x10 | 0x20);       /* motion done, velocity-high start and end */
    return OK;
}
static U32 runvel(obj *a, int dir, F64 vel, U16 st)
{
    upd(a);
    if (a->state != ST_READY && a->state != st) return E_SVON;
    a->c0 = a->cmd; a->a0 = a->act; a->t0 = now(); a->vel = vel; a->vdir = dir; a->state = st;
    return OK;
}
static U32 svon(obj *a, U32 on)
{
    halt(a); a->sv = on ? 1 : 0;
    a->state = on ? (a->state == ST_DISABLE ? ST_READY : a->state) : ST_DISABLE;
    return OK;
}

API U32 Acm_AxOpen(H dev, U16 phy, H *ax)
{
    LK; obj *d = get(dev, K_DEV); if (!d) return done(NULL, E_HANDLE);
    if (phy >= d->c->axes || phy >= 64) return done(d, E_PARAM);
    obj *a = d->axes[phy];                     /* an axis closed and opened again keeps its positions and state */
    if (!a) { a = d->axes[phy] = mk(K_AX, d); a->idx = phy; a->state = ST_DISABLE; }
    a->magic = MAGIC; *ax = a; return done(a, OK);
}
API U32 Acm_AxClose(H *ax) AX(*ax, halt(o); drop(o); *ax = NULL)
API U32 Acm_AxSetSvOn(H h, U32 on) AX(h, r = svon(o, on))
API U32 Acm_AxResetError(H h) AX(h, if (o->state == ST_ERRSTOP) o->state = o->sv ? ST_READY : ST_DISABLE)
API U32 Acm_AxResetAlm(H h, U32 on) AX(h, kv *p = kfind(&o->props, 0x7FFF0001, 1); p->v = on)
API U32 Acm_AxSetErcOn(H h, U32 on) AX(h, kv *p = kfind(&o->props, 0x7FFF0002, 1); p->v = on)
API U32 Acm_AxMoveRel(H h, F64 d) AX(h, upd(o); r = moveto(o, o->cmd + d))
API U32 Acm_AxMoveAbs(H h, F64 p) AX(h, r = moveto(o, p))
API U32 Acm_AxMoveImpose(H h, F64 p, F64 v) AX(h, upd(o); if (o->vdir) { o->c0 += p; o->a0 += p; } else r = moveto(o, o->cmd + p))
API U32 Acm_AxChangePos(H h, F64 p) AX(h, upd(o); o->vdir = 0; o->state = o->sv ? ST_READY : ST_DISABLE; r = moveto(o, p))
API U32 Acm_AxMoveVel(H h, U16 dir) AX(h, r = runvel(o, dir ? -1 : 1, pval(o, 402), ST_CONTI))
static F64 jogvel(obj *a) { return pval(a, 696) > 0 ? pval(a, 696) : pval(a, 402); }   /* CFG_AxJogVelHigh, else PAR_AxVelHigh */
API U32 Acm_AxJog(H h, U16 dir) AX(h, r = runvel(o, dir ? -1 : 1, jogvel(o), ST_JOG))
static U32 chvel(obj *o, F64 v) { upd(o); if (o->vdir) { o->c0 = o->cmd; o->a0 = o->act; o->t0 = now(); o->vel = v; } return OK; }
API U32 Acm_AxChangeVel(H h, F64 v) AX(h, r = chvel(o, v))
API U32 Acm_AxChangeVelEx(H h, F64 v, F64 acc, F64 dec) AX(h, r = chvel(o, v))
API U32 Acm_AxChangeVelByRate(H h, U32 rate) AX(h, r = chvel(o, pval(o, 402) * rate / 100.0))
API U32 Acm_AxChangeVelExByRate(H h, U32 rate, F64 acc, F64 dec) AX(h, r = chvel(o, pval(o, 402) * rate / 100.0))
static U32 home(obj *o) { upd(o); if (o->state != ST_READY) return E_SVON; F64 hp = pval(o, 586); o->cmd = o->act = hp; post(o, 1); return OK; }
API U32 Acm_AxHome(H h, U32 mode, U32 dir) AX(h, r = home(o))
API U32 Acm_AxMoveHome(H h, U32 mode, U32 dir) AX(h, r = home(o))
API U32 Acm_AxStopDec(H h) AX(h, halt(o))
API U32 Acm_AxStopDecEx(H h, F64 dec) AX(h, halt(o))
API U32 Acm_AxStopEmg(H h) AX(h, halt(o))
API U32 Acm_AxGetState(H h, U16 *s) AX(h, upd(o); *s = o->state)
API U32 Acm_AxGetCmdPosition(H h, F64 *p) AX(h, upd(o); *p = o->cmd)
API U32 Acm_AxGetActualPosition(H h, F64 *p) AX(h, upd(o); *p = o->act)
API U32 Acm_AxGetMachPosition(H h, F64 *p) AX(h, upd(o); *p = o->act)
API U32 Acm_AxGetLagCounter(H h, F64 *p) AX(h, upd(o); *p = o->cmd - o->act)
API U32 Acm_AxGetCmdVelocity(H h, F64 *v) AX(h, *v = o->vdir * o->vel)
API U32 Acm_AxSetCmdPosition(H h, F64 p) AX(h, upd(o); o->cmd = p; o->c0 = p; o->t0 = now())
API U32 Acm_AxSetActualPosition(H h, F64 p) AX(h, upd(o); o->act = p; o->a0 = p; o->t0 = now(); o->c0 = o->cmd)
API U32 Acm_AxSetCmdPosi_Pulse(H h, I32 p) AX(h, upd(o); o->cmd = p; o->c0 = p; o->t0 = now())
/* motion I/O: bit 0 RDY, bit 5 DIR (moving negative), bit 13 INP (not moving), bit 14 SVON; motion status: bit 0 stopped */
API U32 Acm_AxGetMotionIO(H h, U32 *s) AX(h, upd(o); *s = 1 | (o->vdir < 0 ? 0x20 : 0) | (o->vdir ? 0 : 0x2000) | (o->sv ? 0x4000 : 0))
API U32 Acm_AxGetMotionStatus(H h, U32 *s) AX(h, upd(o); *s = o->vdir ? 0 : 1)
/* the axis's own DI/DO: 8 bits each; the DI byte from the data file */
API U32 Acm_AxDoSetBit(H h, U16 ch, U8 b) AX(h, kv *p = kfind(&o->props, 0x7FFF0010, 1); U32 v = (U32)p->v; v = b ? v | (1u << (ch & 7)) : v & ~(1u << (ch & 7)); p->v = v)
API U32 Acm_AxDoGetBit(H h, U16 ch, U8 *b) AX(h, *b = ((U32)pval(o, 0x7FFF0010) >> (ch & 7)) & 1)
API U32 Acm_AxDoSetByte(H h, U16 port, U8 b) AX(h, kfind(&o->props, 0x7FFF0010, 1)->v = b)
API U32 Acm_AxDoGetByte(H h, U16 port, U8 *b) AX(h, *b = (U8)pval(o, 0x7FFF0010))
API U32 Acm_AxDiGetBit(H h, U16 ch, U8 *b) AX(h, loadcards(); *b = (o->c->axdi[o->idx & 63] >> (ch & 7)) & 1)
API U32 Acm_AxDiGetByte(H h, U16 port, U8 *b) AX(h, loadcards(); *b = o->c->axdi[o->idx & 63])
/* compare and latch: values kept on the axis */
#define AXKEEP(name, key, T) API U32 Acm_AxSet##name(H h, T v) AX(h, kfind(&o->props, key, 1)->v = v) \
                             API U32 Acm_AxGet##name(H h, T *v) AX(h, *v = (T)pval(o, key))
AXKEEP(CmpData, 0x7FFF0020, F64)
API U32 Acm_AxSetCmpAuto(H h, F64 s, F64 e, F64 i) AX(h, kfind(&o->props, 0x7FFF0020, 1)->v = s)
API U32 Acm_AxSetCmpTable(H h, F64 *t, I32 n) AX(h, if (n > 0) kfind(&o->props, 0x7FFF0020, 1)->v = t[0]; kput(&o->props, 0x7FFF0021, t, n > 0 ? n * 8 : 0))
API U32 Acm_AxSetCmpBufferData(H h, F64 *t, I32 n) AX(h, kput(&o->props, 0x7FFF0021, t, n > 0 ? n * 8 : 0))
API U32 Acm_AxGetCmpBufferStatus(H h, U32 *cur, U32 *rem, U32 *space) AX(h, kv *p = kfind(&o->props, 0x7FFF0021, 0); *cur = 0; *rem = p ? p->len / 8 : 0; *space = 1024 - *rem)
API U32 Acm_AxSetCmpDO(H h, U32 v) AX(h, kfind(&o->props, 0x7FFF0022, 1)->v = v)
/* latch buffers: a trigger appends the latched position (up to 100); a read takes the oldest ones out */
#define LTCMAX 100
static void ltcput(kv **l, uint64_t key, F64 v)
{
    kv *p = kfind(l, key, 1);
    if (p->len / 8 >= LTCMAX) return;
    p->raw = realloc(p->raw, p->len + 8); memcpy(p->raw + p->len, &v, 8); p->len += 8;
}
static void ltcread(kv **l, uint64_t key, F64 *buf, U32 *n)
{
    kv *p = kfind(l, key, 1); U32 k = p->len / 8 < *n ? p->len / 8 : *n;
    if (k) { memcpy(buf, p->raw, k * 8); memmove(p->raw, p->raw + k * 8, p->len - k * 8); p->len -= k * 8; }
    *n = k;
}
static void ltcstat(kv **l, uint64_t key, U32 *rem, U32 *space) { kv *p = kfind(l, key, 1); *rem = p->len / 8; *space = LTCMAX - *rem; }
API U32 Acm_AxTriggerLatch(H h) AX(h, upd(o); kfind(&o->props, 0x7FFF0030, 1)->v = o->act; kfind(&o->props, 0x7FFF0031, 1)->v = 1; ltcput(&o->props, 0x7FFF0032, o->act); post(o, 4))
API U32 Acm_AxStartSoftLatch(H h) AX(h, upd(o); kfind(&o->props, 0x7FFF0030, 1)->v = o->act; kfind(&o->props, 0x7FFF0031, 1)->v = 1)
API U32 Acm_AxResetLatch(H h) AX(h, kfind(&o->props, 0x7FFF0031, 1)->v = 0)
API U32 Acm_AxGetLatchFlag(H h, U8 *f) AX(h, *f = (U8)pval(o, 0x7FFF0031))
API U32 Acm_AxGetLatchData(H h, U32 no, F64 *p) AX(h, *p = pval(o, 0x7FFF0030))
API U32 Acm_AxGetLatchBufferStatus(H h, U32 *rem, U32 *space) AX(h, ltcstat(&o->props, 0x7FFF0032, rem, space))
API U32 Acm_AxReadLatchBuffer(H h, F64 *buf, U32 *n) AX(h, ltcread(&o->props, 0x7FFF0032, buf, n))
API U32 Acm_AxResetLatchBuffer(H h) AX(h, kfind(&o->props, 0x7FFF0032, 1)->len = 0)
/* couplings: the slave records its master; a geared slave follows its master's moves by num / den, a CAM-ed one through its
   table, until it is stopped; the others follow no master here */
static U32 gearin(obj *o, obj *m, I32 num, I32 den, U32 src, U32 abs)
{
    if (!m) return E_HANDLE;
    upd(o); upd(m);
    o->gm = m; o->gr = (F64)num / den; o->gsrc = src; o->gabs = abs; o->gs0 = o->cmd; o->gm0 = src ? m->act : m->cmd; o->state = ST_SYNC;
    o->cam = 0; return OK;
}
/* a CAM-in: as a gear-in, through table id as Acm_DevConfigCAMTable set it up: periodic, master and slave absolute (from 0) */
static U32 camin(obj *o, obj *m, F64 mo, F64 so, F64 ms, F64 ss, U32 id, U32 src)
{
    U32 r = gearin(o, m, 1, 1, src, 0);
    if (r) return r;
    o->cam = id + 1; o->cmo = mo; o->cso = so; o->cms = ms; o->css = ss; o->cper = pval(o->dev, CHKEY(id, 0x7FFF0302)) != 0;
    if (pval(o->dev, CHKEY(id, 0x7FFF0303))) o->gm0 = 0;
    if (pval(o->dev, CHKEY(id, 0x7FFF0304))) o->gs0 = 0;
    upd(o); return OK;
}
API U32 Acm_AxGearInAx(H h, H m, I32 num, I32 den, U32 src, U32 abs) AX(h, r = gearin(o, get(m, K_AX), num, den, src, abs))
API U32 Acm_AxGantryInAx(H h, H m, I16 src, I16 dir) AX(h, if (!get(m, K_AX)) r = E_HANDLE; else o->state = ST_SYNC)
API U32 Acm_AxCamInAx(H h, H m, F64 mo, F64 so, F64 ms, F64 ss, U32 id, U32 src) AX(h, r = camin(o, get(m, K_AX), mo, so, ms, ss, id, src))
API U32 Acm_AxTangentInGp(H h, H g, I16 *v, U8 plane, I16 dir) AX(h, if (!get(g, K_GP)) r = E_HANDLE; else o->state = ST_SYNC)
API U32 Acm_AxPhaseAx(H h, F64 acc, F64 dec, F64 v, F64 dist) AX(h, upd(o); o->cmd += dist; o->act += dist)
API U32 Acm_AxSetExtDrive(H h, U16 mode) AX(h, kfind(&o->props, 0x7FFF0040, 1)->v = mode)
/* PT / PVT tables: points kept; a start moves to the last point */
API U32 Acm_AxAddPTData(H h, F64 pos, F64 t) AX(h, kv *p = kfind(&o->props, 0x7FFF0050, 1); p->raw = realloc(p->raw, p->len + 8); memcpy(p->raw + p->len, &pos, 8); p->len += 8)
API U32 Acm_AxLoadPVTTable(H h, F64 *pos, F64 *vel, F64 *t, U32 n) AX(h, kput(&o->props, 0x7FFF0050, pos, n * 8))
API U32 Acm_AxCheckPTBuffer(H h, U16 *freeblk) AX(h, kv *p = kfind(&o->props, 0x7FFF0050, 0); *freeblk = (U16)(1024 - (p ? p->len / 8 : 0)))
static U32 startpt(obj *o) { kv *p = kfind(&o->props, 0x7FFF0050, 0); if (!p || p->len < 8) return E_PARAM; F64 last; memcpy(&last, p->raw + p->len - 8, 8); return moveto(o, last); }
API U32 Acm_AxStartPT(H h, U8 rep) AX(h, r = startpt(o))
API U32 Acm_AxStartPVT(H h, U8 rep) AX(h, r = startpt(o))
API U32 Acm_AxResetPTData(H h) AX(h, kput(&o->props, 0x7FFF0050, "", 0))
API U32 Acm_AxResetPVTTable(H h) AX(h, kput(&o->props, 0x7FFF0050, "", 0))
API U32 Acm_AxLoadTorqueTableFile(H h, const char *file, U32 *count)
AX(h, FILE *f = fopen(file, "r"); if (!f) r = E_NOFILE; else { U32 n = 0; char l[256]; while (fgets(l, sizeof l, f)) if (l[0] > ' ') n++; fclose(f); *count = n; })
API U32 Acm_AxSetPWMTableOnTime(H h, U32 *t, I32 n) AX(h, kput(&o->props, 0x7FFF0060, t, n > 0 ? n * 4 : 0))
/* simulation start: a suspended move waits (kind 1 rel, 2 abs, 3 vel, and its value) until SimStart runs it */
#define SIMK 0x7FFF0070
#define SIMV 0x7FFF0071
static U32 suspend(obj *o, int kind, F64 v) { if (o->state != ST_READY) return E_SVON; kfind(&o->props, SIMK, 1)->v = kind; kfind(&o->props, SIMV, 1)->v = v; return OK; }
static U32 simstart(obj *o)
{
    int kind = (int)pval(o, SIMK); F64 v = pval(o, SIMV);
    kfind(&o->props, SIMK, 1)->v = 0;
    upd(o);
    return kind == 1 ? moveto(o, o->cmd + v) : kind == 2 ? moveto(o, v) : kind == 3 ? runvel(o, v ? -1 : 1, pval(o, 402), ST_CONTI) : OK;
}
API U32 Acm_AxSimStartSuspendRel(H h, F64 d) AX(h, r = suspend(o, 1, d))
API U32 Acm_AxSimStartSuspendAbs(H h, F64 p) AX(h, r = suspend(o, 2, p))
API U32 Acm_AxSimStartSuspendVel(H h, U16 dir) AX(h, r = suspend(o, 3, dir))
API U32 Acm_AxSimStart(H h) AX(h, r = simstart(o))
API U32 Acm_AxSimStop(H h) AX(h, kfind(&o->props, SIMK, 1)->v = 0; halt(o))

/* ---------- groups and robots: a set of axes moving together ---------- */
static U32 gpmove(obj *g, const F64 *v, U32 n, int abs)
{
    if (!g->nax) return E_PARAM;
    for (int i = 0; i < g->nax; i++) { upd(g->ax[i]); if (g->ax[i]->state != ST_READY) return E_SVON; }
    for (int i = 0; i < g->nax && i < (int)n; i++) { obj *a = g->ax[i]; a->cmd = a->act = abs ? v[i] : a->cmd + v[i]; post(a, 1); }
    g->state = ST_READY;
    if (g->dev) { for (int k = 0; k < 3; k++) g->dev->gpev[k] |= 1u << g->idx; pthread_cond_broadcast(&cv); }   /* done, velocity-high start, end */
    return OK;
}
/* end point of an arc through the first two axes turned by deg around the centre */
static U32 gparc(obj *g, const F64 *cen, F64 deg, int dir, int abs)
{
    if (g->nax < 2) return E_PARAM;
    F64 x = g->ax[0]->cmd, y = g->ax[1]->cmd, cx = abs ? cen[0] : x + cen[0], cy = abs ? cen[1] : y + cen[1];
    F64 a = (dir ? -1 : 1) * deg * M_PI / 180, e[16];
    for (int i = 0; i < g->nax; i++) e[i] = g->ax[i]->cmd;
    e[0] = cx + (x - cx) * cos(a) - (y - cy) * sin(a); e[1] = cy + (x - cx) * sin(a) + (y - cy) * cos(a);
    return gpmove(g, e, g->nax, 1);
}
/* SCARA: joints 0 and 1 turn two arms of CFG_RbLengthArm1/2 (1200/1201) by their angles (degrees); the world position is the hand's
   X/Y from them, the further axes are the same in joints and world */
static void fwd(obj *g, const F64 *j, F64 *w)
{
    F64 l1 = pval(g, 1200), l2 = pval(g, 1201), a = j[0] * M_PI / 180, b = (j[0] + j[1]) * M_PI / 180;
    w[0] = l1 * cos(a) + l2 * cos(b); w[1] = l1 * sin(a) + l2 * sin(b);
}
/* the joints for a world X/Y, the elbow (joint 1) bent to the side it is on; a point out of the arms' reach is refused */
static U32 inv(obj *g, const F64 *w, F64 *j, F64 elbow)
{
    F64 l1 = pval(g, 1200), l2 = pval(g, 1201), c = (w[0] * w[0] + w[1] * w[1] - l1 * l1 - l2 * l2) / (2 * l1 * l2);
    if (!(c >= -1 && c <= 1)) return E_PARAM;
    F64 s = (elbow < 0 ? -1 : 1) * sqrt(1 - c * c);
    j[0] = (atan2(w[1], w[0]) - atan2(l2 * s, l1 + l2 * c)) * 180 / M_PI; j[1] = atan2(s, c) * 180 / M_PI;
    return OK;
}
/* a world move of a robot: its target (absolute, or from the hand's world position) turned into joints and moved to */
static U32 rbmove(obj *g, const F64 *v, U32 n, int abs)
{
    F64 j[32] = { 0 }, w[32];
    if (g->nax < 2) return E_PARAM;
    for (int i = 0; i < g->nax; i++) { upd(g->ax[i]); j[i] = w[i] = g->ax[i]->cmd; }
    fwd(g, j, w);
    for (int i = 0; i < g->nax && i < (int)n; i++) w[i] = abs ? v[i] : w[i] + v[i];
    U32 r = inv(g, w, j, j[1]); if (r) return r;
    for (int i = 2; i < g->nax; i++) j[i] = w[i];
    return gpmove(g, j, g->nax, 1);
}
/* what a MoveCmd (PathCmd) does: 1 an absolute move, 0 a relative one, -1 none (EndPath, delays, I/O and wait steps) */
static int pathkind(U32 c)
{
    if (!c || c == 29 || c == 90 || c == 117 || (c >= 122 && c <= 124) || (c >= 133 && c <= 137) || c == 140 || c == 141 || c >= 144) return -1;
    if (c <= 2 || (c >= 7 && c <= 28) || (c >= 91 && c <= 116) || (c >= 125 && c <= 132)) return c & 1;   /* Abs2DLine 1, Rel2DLine 2, Abs3DLine 7, ... */
    if (c <= 6) return c <= 4;                                                    /* Abs2DArcCW 3, Abs2DArcCCW 4, Rel2DArcCW 5, Rel2DArcCCW 6 */
    return !(c & 1);                                                /* Abs4DHelixCW 30, ..., Abs2DArcCW_3P 86, ..., Abs3DArcCW_3P 118, ... */
}
static U32 pathmove(obj *g, pathseg *s) { int k = pathkind(s->cmd); return k < 0 ? OK : (g->kind == K_RB ? rbmove : gpmove)(g, s->end, s->n, k); }
/* the velocity of a set of axes: the length of their velocity vector */
static F64 gpvel(obj *g) { F64 s = 0; for (int i = 0; i < g->nax; i++) { F64 v = g->ax[i]->vdir * g->ax[i]->vel; s += v * v; } return sqrt(s); }
#define GPM(name, args, call) API U32 Acm_Gp##name args GP(h, r = call)
#define RBM(name, args, call) API U32 Acm_Rb##name args GP(h, r = call)
API U32 Acm_GpAddAxis(H *gp, H ax)
{
    LK; obj *a = get(ax, K_AX); if (!a) return done(NULL, E_HANDLE);
    obj *g = *gp ? get(*gp, K_GP) : NULL;
    if (*gp && !g) return done(NULL, E_HANDLE);
    if (!g) {
        obj *d = a->dev; int i = 0; while (i < 32 && d->gp[i]) i++;
        if (i == 32) return done(a, E_PARAM);
        g = d->gp[i] = mk(K_GP, d); g->idx = i; *gp = g;
    }
    for (int i = 0; i < g->nax; i++) if (g->ax[i] == a) return done(g, E_PARAM);
    if (g->nax < 32) g->ax[g->nax++] = a;
    return done(g, OK);
}
API U32 Acm_GpRemAxis(H h, H ax)
GP(h, for (int i = 0; i < o->nax; i++) if (o->ax[i] == ax) { memmove(&o->ax[i], &o->ax[i + 1], (o->nax - i - 1) * sizeof(obj *)); o->nax--; break; })
static void gpclose(obj *g) { if (g->dev && g->kind == K_GP) g->dev->gp[g->idx] = NULL; free(g->path); drop(g); }
API U32 Acm_GpClose(H *h) GP(*h, gpclose(o); *h = NULL)
GPM(MoveLinearRel, (H h, F64 *d, U32 *n), gpmove(o, d, *n, 0))
GPM(MoveLinearAbs, (H h, F64 *p, U32 *n), gpmove(o, p, *n, 1))
GPM(MoveDirectRel, (H h, F64 *d, U32 *n), gpmove(o, d, *n, 0))
GPM(MoveDirectAbs, (H h, F64 *p, U32 *n), gpmove(o, p, *n, 1))
GPM(MoveSyncRel, (H h, F64 *d, U32 *n), gpmove(o, d, *n, 0))
GPM(MoveSyncAbs, (H h, F64 *p, U32 *n), gpmove(o, p, *n, 1))
GPM(MoveCircularRel, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 0))
GPM(MoveCircularAbs, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 1))
GPM(MoveCircularRel_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 0))
GPM(MoveCircularAbs_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 1))
GPM(MoveCircularRel_Angle, (H h, F64 *c, U16 deg, U32 *n, I16 dir), gparc(o, c, deg, dir, 0))
GPM(MoveCircularAbs_Angle, (H h, F64 *c, U16 deg, U32 *n, I16 dir), gparc(o, c, deg, dir, 1))
GPM(MoveArcRel_Angle, (H h, F64 *c, F64 deg, U32 *n, I16 dir), gparc(o, c, deg, dir, 0))
GPM(MoveArcAbs_Angle, (H h, F64 *c, F64 deg, U32 *n, I16 dir), gparc(o, c, deg, dir, 1))
GPM(MoveEllipticalRel, (H h, F64 *c, F64 *e, U32 *n, I16 dir, F64 ratio), gpmove(o, e, *n, 0))
GPM(MoveEllipticalAbs, (H h, F64 *c, F64 *e, U32 *n, I16 dir, F64 ratio), gpmove(o, e, *n, 1))
GPM(MoveHelixRel, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 0))
GPM(MoveHelixAbs, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 1))
GPM(MoveHelixRel_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 0))
GPM(MoveHelixAbs_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 1))
GPM(MoveHelixRel_Angle, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 0))
GPM(MoveHelixAbs_Angle, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 1))
GPM(Move3DArcRel, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 0))
GPM(Move3DArcAbs, (H h, F64 *c, F64 *e, U32 *n, I16 dir), gpmove(o, e, *n, 1))
GPM(Move3DArcRel_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir, U16 cyc), gpmove(o, e, *n, 0))
GPM(Move3DArcAbs_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir, U16 cyc), gpmove(o, e, *n, 1))
GPM(Move3DArcRel_V, (H h, F64 *c, F64 *v, F64 deg, U32 *n, I16 dir), gparc(o, c, deg, dir, 0))
GPM(Move3DArcAbs_V, (H h, F64 *c, F64 *v, F64 deg, U32 *n, I16 dir), gparc(o, c, deg, dir, 1))
GPM(ChangePos, (H h, U32 mode, F64 *d, U32 *n), gpmove(o, d, *n, 1))
static U32 gpstop(obj *g) { for (int i = 0; i < g->nax; i++) halt(g->ax[i]); g->state = ST_READY; return OK; }
GPM(StopDec, (H h), gpstop(o))
GPM(StopDecEx, (H h, F64 dec), gpstop(o))
GPM(StopEmg, (H h), gpstop(o))
GPM(PauseMotion, (H h), (o->state = 7, OK))              /* STA_GP_PAUSE */
GPM(ResumeMotion, (H h), (o->state = ST_READY, OK))
GPM(ResetError, (H h), (o->state = ST_READY, OK))
GPM(ChangeVel, (H h, F64 v), (kfind(&o->props, 702, 1)->v = v, OK))
GPM(ChangeVelByRate, (H h, U32 rate), (kfind(&o->props, 702, 1)->v = pval(o, 702) * rate / 100.0, OK))
GPM(GetCmdVel, (H h, F64 *v), (*v = gpvel(o), OK))
GPM(GetState, (H h, U16 *s), (*s = o->state, OK))
API U32 Acm_GpGetPausePosition(H h, F64 *p, U32 *n) GP(h, for (U32 i = 0; i < *n && (int)i < o->nax; i++) p[i] = o->ax[i]->cmd)
/* path buffer: segments kept in order, a path move runs them all and ends at the last end point */
static U32 addpath(obj *g, U16 cmd, U16 mode, F64 fh, F64 fl, F64 *e, F64 *c, U32 n)
{
    g->path = realloc(g->path, (g->npath + 1) * sizeof(pathseg));
    pathseg *s = &g->path[g->npath++]; memset(s, 0, sizeof *s);
    s->cmd = cmd; s->mode = mode; s->fh = fh; s->fl = fl; s->n = n > 16 ? 16 : n;
    if (e) memcpy(s->end, e, s->n * 8);
    if (c) memcpy(s->cen, c, s->n * 8);
    return OK;
}
static U32 runpath(obj *g, U32 from, U32 to)
{
    U32 r = OK;
    for (U32 i = from; i < (U32)g->npath && i <= to && !r; i++) {
        r = pathmove(g, &g->path[i]);
        g->curpath = i;
    }
    return r;
}
static U32 movepath(obj *g, H ph);
GPM(AddPath, (H h, U16 cmd, U16 mode, F64 fh, F64 fl, F64 *e, F64 *c, U32 *n), addpath(o, cmd, mode, fh, fl, e, c, *n))
GPM(AddPathDwell, (H h, F64 t, U8 aux), addpath(o, 0xFFFF, 0, t, 0, NULL, NULL, 0))
API U32 Acm_GpResetPath(H *h) GP(*h, o->npath = 0; o->curpath = 0)
GPM(MovePath, (H h, H path), get(path, K_PATH) ? movepath(o, path) : runpath(o, 0, 0xFFFFFFFF))
GPM(MoveSelPath, (H h, H path, U32 s, U32 e, U8 rep), runpath(o, s, e))
GPM(GetPathStatus, (H h, U32 *cur, U32 *cmd, U32 *rem, U32 *space), (*cur = o->curpath, *cmd = o->npath ? o->path[o->curpath].cmd : 0, *rem = 0, *space = 10000 - o->npath, OK))
static U32 pathidx(obj *g, U32 i, U16 *cmd, U16 *mode, F64 *fh, F64 *fl, F64 *e, F64 *c, U32 *n)
{
    if (i >= (U32)g->npath) return E_PARAM;
    pathseg *s = &g->path[i]; *cmd = s->cmd; *mode = s->mode; *fh = s->fh; *fl = s->fl;
    U32 k = *n < s->n ? *n : s->n; memcpy(e, s->end, k * 8); memcpy(c, s->cen, k * 8); *n = k; return OK;
}
GPM(GetPathIndexStatus, (H h, U32 i, U16 *cmd, U16 *mode, F64 *fh, F64 *fl, F64 *e, F64 *c, U32 *n), pathidx(o, i, cmd, mode, fh, fl, e, c, n))
/* a path file in the program's PathStruct layout: an int count and a reserved word, then count + 1 records (the last the EndPath)
   of 48 + 8 * 8 bytes: Cmd byte 0, Mode byte 1, FH at 8, FL at 16, three arc centres from 24, eight end points from 48 */
static U32 loadpath(obj *g, const char *file, H *ph, U32 *total)
{
    FILE *f = fopen(file, "rb"); if (!f) return E_NOFILE;
    obj *p = mk(K_PATH, g->dev); I32 hd[2] = { -1 }; U8 r[112]; F64 d[13], c[16] = { 0 }; I32 n = 0;
    if (fread(hd, 8, 1, f)) for (; n <= hd[0] && fread(r, 112, 1, f); n++) { memcpy(d, r + 8, 104); memcpy(c, d + 2, 24); addpath(p, r[0], r[1], d[0], d[1], d + 5, c, 8); }
    fclose(f);
    if (hd[0] < 0 || n <= hd[0]) { gpclose(p); return E_PARAM; }   /* a file shorter than its count is no path */
    *ph = p; *total = hd[0]; return OK;
}
static U32 movepath(obj *g, H ph)
{
    obj *p = get(ph, K_PATH); if (!p) return E_HANDLE;
    U32 r = OK; for (int i = 0; i < p->npath && !r; i++) r = pathmove(g, &p->path[i]);
    return r;
}
API U32 Acm_GpLoadPath(H h, const char *file, H *ph, U32 *total) GP(h, r = loadpath(o, file, ph, total))
API U32 Acm_GpUnloadPath(H h, H *ph) GP(h, obj *p = get(*ph, K_PATH); if (p) gpclose(p); *ph = NULL)
#undef GPM
#define GPM(name, args, call) API U32 Acm_Gp##name args GP(h, r = call)
API U32 Acm_GpMoveAllPath(H *gps, U32 n) { LK; U32 r = OK; for (U32 i = 0; i < n && !r; i++) { obj *g = get(gps[i], K_GP); r = g ? runpath(g, 0, 0xFFFFFFFF) : E_HANDLE; } return done(NULL, r); }
/* path I/O steps: kept in the buffer as commands that move nothing; PATH_DO_PRM (40 bytes) and PATH_DI_WAIT_PRM (28) by value */
typedef struct { U32 mode, p1, p2, p3, p4, type; F64 delay, out; } dopar;
typedef struct __attribute__((packed)) { U32 mode, p1, p2, p3, p4; F64 t; } dipar;
API U32 Acm_GpPathDO(H h, dopar prm) GP(h, r = addpath(o, 0xFFFE, (U16)prm.mode, prm.p1, prm.p3, NULL, NULL, 0))
API U32 Acm_GpPathDOConditional(H h, U32 cmd, dopar prm) GP(h, r = addpath(o, 0xFFFE, (U16)prm.mode, prm.p1, prm.p3, NULL, NULL, 0))
API U32 Acm_GpPathWaitDI(H h, dipar prm) GP(h, r = addpath(o, 0xFFFD, (U16)prm.mode, prm.p1, prm.t, NULL, NULL, 0))
API U32 Acm_GpPathDIConditional(H h, U32 cmd, dipar prm) GP(h, r = addpath(o, 0xFFFD, (U16)prm.mode, prm.p1, prm.t, NULL, NULL, 0))
/* VALIDATE_RESULT: Index, 320 bytes of context, count, error line; the recorded buffer validates with no failing step (-1) */
API U32 Acm_GpPathEndRecordBuffer(H h, U8 *res) GP(h, memset(res, 0, 332); *(I32 *)res = -1; *(I32 *)(res + 328) = -1)

/* robots: a group of the device's first axes */
API U32 Acm_RbOpen(H dev, H *rb)
{
    LK; obj *d = get(dev, K_DEV); if (!d) return done(NULL, E_HANDLE);
    obj *g = mk(K_RB, d);
    for (U32 i = 0; i < d->c->axes && i < 4; i++) { if (!d->axes[i]) { d->axes[i] = mk(K_AX, d); d->axes[i]->idx = i; } g->ax[g->nax++] = d->axes[i]; svon(d->axes[i], 1); }
    *rb = g; return done(g, OK);
}
API U32 Acm_RbClose(H *h) GP(*h, gpclose(o); *h = NULL)
RBM(MoveRel, (H h, F64 *p, U32 *n), rbmove(o, p, *n, 0))
RBM(MoveAbs, (H h, F64 *p, U32 *n), rbmove(o, p, *n, 1))
RBM(MoveLineRel, (H h, F64 *p, U32 *n), rbmove(o, p, *n, 0))
RBM(MoveLineAbs, (H h, F64 *p, U32 *n), rbmove(o, p, *n, 1))
RBM(MoveDirectRel, (H h, F64 *p, U32 *n), rbmove(o, p, *n, 0))
RBM(MoveDirectAbs, (H h, F64 *p, U32 *n), rbmove(o, p, *n, 1))
RBM(MoveArcRel, (H h, F64 *c, F64 *e, U32 *n, I16 dir), rbmove(o, e, *n, 0))
RBM(MoveArcAbs, (H h, F64 *c, F64 *e, U32 *n, I16 dir), rbmove(o, e, *n, 1))
RBM(MoveArcRel_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir), rbmove(o, e, *n, 0))
RBM(MoveArcAbs_3P, (H h, F64 *c, F64 *e, U32 *n, I16 dir), rbmove(o, e, *n, 1))
RBM(StopDec, (H h), gpstop(o))
RBM(StopEmg, (H h), gpstop(o))
RBM(PauseMotion, (H h), (o->state = 7, OK))
RBM(ResumeMotion, (H h), (o->state = ST_READY, OK))
RBM(ResetError, (H h), (o->state = ST_READY, OK))
RBM(GetState, (H h, U16 *s), (*s = o->state, OK))
RBM(GetCmdVel, (H h, F64 *v), (*v = gpvel(o), OK))
RBM(ChangeVel, (H h, F64 v), (kfind(&o->props, 1001, 1)->v = v, OK))
RBM(ChangeVelByRate, (H h, U32 rate), OK)
RBM(SetExtDrive, (H h, U16 mode), (kfind(&o->props, 0x7FFF0040, 1)->v = mode, OK))
/* a robot's positions in world (wld: the hand, see fwd) or in joints (the arms); a set takes them the same way */
static U32 rbpos(obj *g, F64 *p, U32 n, int act, int set, int wld)
{
    F64 j[32], w[32]; int arm = wld && g->nax >= 2;
    for (int i = 0; i < g->nax; i++) { upd(g->ax[i]); j[i] = w[i] = act ? g->ax[i]->act : g->ax[i]->cmd; }
    if (arm) fwd(g, j, w);
    if (!set) { for (U32 i = 0; i < n && (int)i < g->nax; i++) p[i] = w[i]; return OK; }
    for (U32 i = 0; i < n && (int)i < g->nax; i++) w[i] = j[i] = p[i];
    if (arm) { U32 r = inv(g, w, j, act ? g->ax[1]->act : g->ax[1]->cmd); if (r) return r; }
    for (int i = 0; i < g->nax; i++) { g->ax[i]->act = j[i]; if (!act) g->ax[i]->cmd = j[i]; }
    return OK;
}
RBM(GetCmdPosition, (H h, F64 *p, U32 n), rbpos(o, p, n, 0, 0, 1))
RBM(GetActualPosition, (H h, F64 *p, U32 n), rbpos(o, p, n, 1, 0, 1))
RBM(SetActPosition, (H h, F64 *p, U32 n), rbpos(o, p, n, 1, 1, 1))
RBM(GetArmCmdPosition, (H h, U16 arm, F64 *p), rbpos(o, p, 2, 0, 0, 0))
RBM(GetArmActualPosition, (H h, U16 arm, F64 *p), rbpos(o, p, 2, 1, 0, 0))
RBM(GetWorldPosFromJoint, (H h, F64 *j, F64 *w), (fwd(o, j, w), OK))
/* a jog runs the joint CFG_RbJogAxis (1208) at its jog velocity until a stop, in STA_RB_EXT_JOG_MOVING */
static U32 rbjog(obj *g, U16 dir)
{
    U32 k = (U32)pval(g, 1208); if (k >= (U32)g->nax) return E_PARAM;
    U32 r = runvel(g->ax[k], dir ? -1 : 1, jogvel(g->ax[k]), ST_JOG);
    if (!r) g->state = 11;
    return r;
}
RBM(Jog, (H h, U16 dir), rbjog(o, dir))
RBM(AddPath, (H h, U16 cmd, U16 mode, F64 fh, F64 fl, F64 *e, F64 *c, U32 *n), addpath(o, cmd, mode, fh, fl, e, c, *n))
API U32 Acm_RbResetPath(H *h) GP(*h, o->npath = 0; o->curpath = 0)
RBM(MovePath, (H h, H path), get(path, K_PATH) ? movepath(o, path) : runpath(o, 0, 0xFFFFFFFF))
RBM(MoveSelPath, (H h, H path, U32 s, U32 e, U8 rep), runpath(o, s, e))
RBM(GetPathStatus, (H h, U32 *cur, U32 *cmd, U32 *rem, U32 *space), (*cur = o->curpath, *cmd = o->npath ? o->path[o->curpath].cmd : 0, *rem = 0, *space = 10000 - o->npath, OK))
RBM(GetPathIndexStatus, (H h, U32 i, U16 *cmd, U16 *mode, F64 *fh, F64 *fl, F64 *e, F64 *c, U32 *n), pathidx(o, i, cmd, mode, fh, fl, e, c, n))
API U32 Acm_RbLoadPath(H h, const char *file, H *ph, U32 *total) GP(h, r = loadpath(o, file, ph, total))
API U32 Acm_RbUnloadPath(H h, H *ph) GP(h, obj *p = get(*ph, K_PATH); if (p) gpclose(p); *ph = NULL)
#undef RBM
#undef GPM

/* ---------- devices ---------- */
API U32 Acm_GetAvailableDevs(void *list, U32 max, U32 *out)
{
    LK; loadcards();
    U32 n = 0;
    memset(list, 0, (size_t)max * 56);                           /* DEV_LIST: U32 DeviceNum, char DeviceName[50], I16 NumofSubDevice (56 bytes) */
    for (int i = 0; i < ncards && n < max; i++, n++) {
        U8 *e = (U8 *)list + 56 * n;
        memcpy(e, &cards[i]->num, 4); snprintf((char *)e + 4, 50, "%s", cards[i]->name);
        I16 sub = (I16)cards[i]->nsl; memcpy(e + 54, &sub, 2);
    }
    *out = n; UL; return OK;
}
API U32 Acm_DevOpen(U32 devnum, H *h)
{
    LK; loadcards();
    obj *d = findopen(devnum);
    if (!d) {
        card *c = findcard(devnum); if (!c) return done(NULL, E_DEVNUM);
        if (c->busy) return done(NULL, E_BUSY);
        int i = 0; while (i < 64 && opened[i]) i++;
        if (i == 64) return done(NULL, E_DEVNUM);
        d = opened[i] = mk(K_DEV, NULL); d->c = c;
    }
    d->refs++; *h = d; return done(d, OK);
}
API U32 Acm_DevReOpen(H h) NOP(h)
API U32 Acm_DevClose(H *h)
DV(*h, if (--o->refs <= 0) { for (int i = 0; i < 64; i++) if (o->axes[i]) { drop(o->axes[i]); o->axes[i] = NULL; }
       for (int i = 0; i < 32; i++) if (o->gp[i]) { drop(o->gp[i]); o->gp[i] = NULL; }
       for (int i = 0; i < 64; i++) if (opened[i] == o) opened[i] = NULL; drop(o); pthread_cond_broadcast(&cv); }
   *h = NULL)
/* configuration files: a device config file holds "id value" lines applied as properties; map and ENI files are only checked */
static U32 fileok(const char *p) { FILE *f = fopen(p, "r"); if (!f) return E_NOFILE; fclose(f); return OK; }
API U32 Acm_DevLoadConfig(H h, const char *path)
DV(h, FILE *f = fopen(path, "r"); if (!f) r = E_NOFILE; else { char l[256]; U32 id; F64 v;
       while (fgets(l, sizeof l, f)) if (sscanf(l, "%u %lf", &id, &v) == 2 && !readonly(o, id)) kfind(&o->c->props, id, 1)->v = v; fclose(f); })
API U32 Acm_DevLoadMapFile(H h, const char *path) DV(h, r = fileok(path))
API U32 Acm_LoadENI(H h, const char *path) DV(h, r = fileok(path))

/* properties */
API U32 Acm_GetProperty(H h, U32 id, void *buf, U32 *len) ANY(h, r = pget(o, id, buf, len))
API U32 Acm_SetProperty(H h, U32 id, void *buf, U32 len) ANY(h, r = pset(o, id, buf, len, 0))
API U32 Acm_GetU32Property(H h, U32 id, U32 *v) ANY(h, U32 l = 4; r = pget(o, id, v, &l))
API U32 Acm_SetU32Property(H h, U32 id, U32 v) ANY(h, r = pset(o, id, &v, 4, 0))
API U32 Acm_GetI32Property(H h, U32 id, I32 *v) ANY(h, *v = (I32)pval(o, id))
API U32 Acm_SetI32Property(H h, U32 id, I32 v) ANY(h, r = pset(o, id, NULL, 0, v))
API U32 Acm_GetF64Property(H h, U32 id, F64 *v) ANY(h, *v = pval(o, id))
API U32 Acm_SetF64Property(H h, U32 id, F64 v) ANY(h, r = pset(o, id, NULL, 0, v))
/* channel 1300 (FT_CH_ID, the code's FT_DO_ChannelScanState): every channel of a card is scanned */
API U32 Acm_GetChannelProperty(H h, U32 ch, U32 id, F64 *v) ANY(h, kv *p = kfind(&o->props, CHKEY(ch, id), 0); *v = p ? p->v : id == 1300)
API U32 Acm_SetChannelProperty(H h, U32 ch, U32 id, F64 v) ANY(h, kfind(&o->props, CHKEY(ch, id), 1)->v = v)
API U32 Acm_GetMultiChannelProperty(H h, U32 id, U32 start, U32 n, F64 *v)
ANY(h, for (U32 i = 0; i < n; i++) { kv *p = kfind(&o->props, CHKEY(start + i, id), 0); v[i] = p ? p->v : 0; })
API U32 Acm_SetMultiChannelProperty(H h, U32 id, U32 start, U32 n, F64 *v) ANY(h, for (U32 i = 0; i < n; i++) kfind(&o->props, CHKEY(start + i, id), 1)->v = v[i])
API U32 Acm_GetMultiProperty(H h, U32 *ids, F64 *v, U32 n, U32 *err) ANY(h, for (U32 i = 0; i < n; i++) { v[i] = pval(o, ids[i]); err[i] = OK; })
API U32 Acm_SetMultiProperty(H h, U32 *ids, F64 *v, U32 n, U32 *err) ANY(h, for (U32 i = 0; i < n; i++) { err[i] = pset(o, ids[i], NULL, 0, v[i]); if (err[i]) r = err[i]; })

/* motion events: masks per axis and per group; a wait sleeps on a condition until an event or the timeout */
API U32 Acm_EnableMotionEvent(H h, U32 *axmask, U32 *gpmask, U32 naxes, U32 ngp)
DV(h, for (U32 i = 0; i < naxes && i < 64; i++) o->axmask[i] = axmask[i]; for (U32 k = 0; k < 3; k++) o->gpmask[k] = k < ngp ? gpmask[k] : 0)
static struct timespec deadline(U32 ms)
{
    struct timespec t; clock_gettime(CLOCK_REALTIME, &t);
    t.tv_sec += ms / 1000; t.tv_nsec += (long)(ms % 1000) * 1000000;
    if (t.tv_nsec >= 1000000000) { t.tv_sec++; t.tv_nsec -= 1000000000; }
    return t;
}
static int pending(obj *d, U32 naxes)
{
    for (int k = 0; k < 3; k++) if (d->gpev[k] & d->gpmask[k]) return 1;
    for (U32 i = 0; i < naxes && i < 64; i++) if (d->axes[i] && (d->axes[i]->ev & d->axmask[i])) return 1;
    return 0;
}
API U32 Acm_CheckMotionEvent(H h, U32 *axev, U32 *gpev, U32 naxes, U32 ngp, U32 ms)
{
    LK; obj *d = get(h, K_DEV); if (!d) return done(NULL, E_HANDLE);
    struct timespec t = deadline(ms);
    while (d->magic == MAGIC && !pending(d, naxes)) if (pthread_cond_timedwait(&cv, &mu, &t)) break;
    if (d->magic != MAGIC || !pending(d, naxes)) { UL; return E_TIMEOUT; }
    for (U32 i = 0; i < naxes; i++) {
        obj *a = i < 64 ? d->axes[i] : NULL;
        axev[i] = a ? a->ev & d->axmask[i] : 0; if (a) a->ev &= ~d->axmask[i];
    }
    for (U32 i = 0; i < ngp; i++) { gpev[i] = i < 3 ? d->gpev[i] & d->gpmask[i] : 0; if (i < 3) d->gpev[i] &= ~d->gpmask[i]; }
    UL; return OK;
}
/* device events (mode change, communication recovery, ...) never happen on a simulated card: a check waits out its timeout */
API U32 Acm_DevEnableEvent(H h, U32 on) DV(h, o->evon = on)
API U32 Acm_DevCheckEvent(H h, U32 *ev, U32 ms)
{
    LK; obj *d = get(h, K_DEV); if (!d) return done(NULL, E_HANDLE);
    struct timespec t = deadline(ms);
    while (d->magic == MAGIC && !pthread_cond_timedwait(&cv, &mu, &t)) ;
    *ev = 0; UL; return E_TIMEOUT;
}

/* ---------- DAQ I/O on the card: DO and AO kept, DI and AI from the data file (read again when it changed) ---------- */
#define IOCH(ch, max) if ((ch) >= (max)) { r = E_PARAM; } else
API U32 Acm_DaqDoSetBit(H h, U16 ch, U8 b) DV(h, IOCH(ch, o->c->dout) { if (b) o->dout[ch / 8] |= 1 << (ch % 8); else o->dout[ch / 8] &= ~(1 << (ch % 8)); })
API U32 Acm_DaqDoGetBit(H h, U16 ch, U8 *b) DV(h, IOCH(ch, o->c->dout) *b = (o->dout[ch / 8] >> (ch % 8)) & 1)
API U32 Acm_DaqDoSetByte(H h, U16 port, U8 b) DV(h, IOCH(port * 8u, o->c->dout) o->dout[port] = b)
API U32 Acm_DaqDoGetByte(H h, U16 port, U8 *b) DV(h, IOCH(port * 8u, o->c->dout) *b = o->dout[port])
API U32 Acm_DaqDiGetBit(H h, U16 ch, U8 *b) DV(h, loadcards(); IOCH(ch, o->c->di) *b = (o->c->diin[ch / 8] >> (ch % 8)) & 1)
API U32 Acm_DaqDiGetByte(H h, U16 port, U8 *b) DV(h, loadcards(); IOCH(port * 8u, o->c->di) *b = o->c->diin[port])
API U32 Acm_DaqGetIOLinkStatus(H h, U32 *s) DV(h, *s = 1)
/* AI: volts from the data file; raw is 12-bit over +-10 V; eng and current read the same volt value */
static U16 rawof(F32 v) { F32 x = (v + 10) / 20 * 4095; return (U16)(x < 0 ? 0 : x > 4095 ? 4095 : x); }
#define AIGET(name, T, expr) API U32 Acm_DaqAiGet##name(H h, U16 ch, T *v) DV(h, loadcards(); IOCH(ch, o->c->ai) { F32 x = o->c->aiin[ch]; *v = (T)(expr); }) \
    API U32 Acm_DaqAiGet##name##Ex(H h, U16 ring, U16 slave, U16 ch, T *v) DV(h, loadcards(); IOCH(ch, NCH) { F32 x = o->c->aiin[ch]; *v = (T)(expr); })
AIGET(VoltData, F32, x)
AIGET(EngData, F32, x)
AIGET(CurrData, F32, x)
AIGET(RawData, U16, rawof(x))
API U32 Acm_DaqAiGetChannelStatus(H h, U16 ch, U32 *s) DV(h, IOCH(ch, o->c->ai) *s = 0)
API U32 Acm_DaqAiZeroCalibration(H h, U16 ch) DV(h, IOCH(ch, o->c->ai) (void)0)
API U32 Acm_DaqAiSpanCalibration(H h, U16 ch) DV(h, IOCH(ch, o->c->ai) (void)0)
#define AOSET(name, T, conv, back)                                                                                         \
    API U32 Acm_DaqAoSet##name(H h, U16 ch, T v) DV(h, IOCH(ch, o->c->ao) { o->ao[ch] = (F32)(conv); o->aoraw[ch] = rawof(o->ao[ch]); })  \
    API U32 Acm_DaqAoGet##name(H h, U16 ch, T *v) DV(h, IOCH(ch, o->c->ao) { F32 x = o->ao[ch]; *v = (T)(back); })                 \
    API U32 Acm_DaqAoSet##name##Ex(H h, U16 ring, U16 slave, U16 ch, T v) DV(h, IOCH(ch, NCH) { o->ao[ch] = (F32)(conv); o->aoraw[ch] = rawof(o->ao[ch]); }) \
    API U32 Acm_DaqAoGet##name##Ex(H h, U16 ring, U16 slave, U16 ch, T *v) DV(h, IOCH(ch, NCH) { F32 x = o->ao[ch]; *v = (T)(back); })
AOSET(VoltData, F32, v, x)
AOSET(EngData, F32, v, x)
AOSET(CurrData, F32, v, x)
AOSET(RawData, U16, v / 4095.0 * 20 - 10, rawof(x))
API U32 Acm_DaqAoSetCaliType(H h, U16 ch, U16 t) DV(h, kfind(&o->props, CHKEY(ch, 0x7FFF0070), 1)->v = t)
API U32 Acm_DaqAoSetCaliValue(H h, U16 ch, U16 v) DV(h, kfind(&o->props, CHKEY(ch, 0x7FFF0071), 1)->v = v)
API U32 Acm_DaqAoCaliDone(H h, U16 ch) NOP(h)
API U32 Acm_DaqAoCaliDefault(H h, U16 ch) DV(h, kfind(&o->props, CHKEY(ch, 0x7FFF0071), 1)->v = 0)
/* counters: value, compare, latch and external drive kept per channel */
#define CNT(ch, k) kfind(&o->props, CHKEY(ch, 0x7FFF0080 + (k)), 1)->v
API U32 Acm_DaqCntSetCounterData(H h, U16 ch, F64 v) DV(h, CNT(ch, 0) = v)
API U32 Acm_DaqCntGetCounterData(H h, U16 ch, F64 *v) DV(h, *v = CNT(ch, 0))
API U32 Acm_DaqCntSetCmpData(H h, U16 ch, F64 v) DV(h, CNT(ch, 1) = v)
API U32 Acm_DaqCntGetCmpData(H h, U16 ch, F64 *v) DV(h, *v = CNT(ch, 1))
API U32 Acm_DaqCntSetCmpAuto(H h, U16 ch, F64 s, F64 e, F64 i) DV(h, CNT(ch, 1) = s)
API U32 Acm_DaqCntSetCmpTable(H h, U16 ch, F64 *t, I32 n) DV(h, if (n > 0) CNT(ch, 1) = t[0])
API U32 Acm_DaqCntSetExtDriveData(H h, U16 ch, F64 v) DV(h, CNT(ch, 2) = v)
API U32 Acm_DaqCntGetExtDriveData(H h, U16 ch, F64 *v) DV(h, *v = CNT(ch, 2))
API U32 Acm_DaqCntTriggerLatch(H h, U16 ch) DV(h, CNT(ch, 3) = CNT(ch, 0); ltcput(&o->props, CHKEY(ch, 0x7FFF0084), CNT(ch, 0)))
API U32 Acm_DaqCntResetLatch(H h, U16 ch) DV(h, CNT(ch, 3) = 0)
API U32 Acm_DaqCntGetLatchData(H h, U16 ch, F64 *v) DV(h, *v = CNT(ch, 3))
API U32 Acm_DaqCntGetLatchBufferStatus(H h, U16 ch, U32 *rem, U32 *space) DV(h, ltcstat(&o->props, CHKEY(ch, 0x7FFF0084), rem, space))
API U32 Acm_DaqCntReadLatchBuffer(H h, U16 ch, F64 *buf, U32 *n) DV(h, ltcread(&o->props, CHKEY(ch, 0x7FFF0084), buf, n))

/* ---------- device compare / latch / CAM / MDAQ: values kept on the device ---------- */
#define DK(ch, k) kfind(&o->props, CHKEY(ch, 0x7FFF0100 + (k)), 1)->v
API U32 Acm_DevEnableCmp(H h, U16 i, U16 st) DV(h, DK(i, 0) = st)
API U32 Acm_DevEnableCmpFIFO(H h, U16 i, U16 st) DV(h, DK(i, 1) = st)
API U32 Acm_DevEnableLTC(H h, U16 i, U16 st) DV(h, DK(i, 2) = st)
API U32 Acm_DevGetCmpData(H h, U16 i, F64 *v) DV(h, *v = DK(i, 3))
API U32 Acm_DevSetCmpFIFOData(H h, U16 i, F64 *d, U32 n) DV(h, if (n) DK(i, 3) = d[0]; DK(i, 4) = n)
API U32 Acm_DevResetCmpData(H h, U16 i) DV(h, DK(i, 3) = 0)
API U32 Acm_DevResetCmpFIFO(H h, U16 i) DV(h, DK(i, 4) = 0)
API U32 Acm_DevResetCmpFlag(H h, U16 i) DV(h, DK(i, 5) = 0)
API U32 Acm_DevGetLTCData(H h, U16 i, F64 *cmd, F64 *fbk) DV(h, *cmd = DK(i, 6); *fbk = DK(i, 7))
API U32 Acm_DevLtcLinkCmp(H h, H ax, U16 func, U16 ltc, U16 cmp, F64 off) DV(h, DK(ltc, 8) = func ? (1u << cmp) | (U32)DK(ltc, 8) : (U32)DK(ltc, 8) & ~(1u << cmp))
API U32 Acm_DevGetLtcLinkCmpStatus(H h, U16 ltc, U16 *st) DV(h, *st = (U16)DK(ltc, 8))
API U32 Acm_DevReadLatchBuffer(H h, U16 i, F64 *cmd, F64 *act, U32 *n) DV(h, *n = 0)
API U32 Acm_DevMultiTrigSetCmpDO(H h, U32 v) DV(h, DK(0, 9) = v)
API U32 Acm_DevMultiTrigForceCmpOut(H h, U32 v) DV(h, DK(0, 10) = v)
API U32 Acm_DevMultiTrigSetPWMTableOnTime(H h, U32 *t, U32 n) DV(h, kput(&o->store, 0x7FFF0200, t, n * 4))
API U32 Acm_DevDownloadCAMTable(H h, U32 id, F64 *m, F64 *s, F64 *rg, F64 *sl, U32 n) DV(h, kput(&o->store, CHKEY(id, 0x7FFF0300), m, n * 8); kput(&o->store, CHKEY(id, 0x7FFF0301), s, n * 8))
API U32 Acm_DevConfigCAMTable(H h, U32 id, U32 per, U32 mabs, U32 sabs)
DV(h, if (!kfind(&o->store, CHKEY(id, 0x7FFF0300), 0)) r = E_PARAM;
      else { DK(id, 0x202) = per; DK(id, 0x203) = mabs; DK(id, 0x204) = sabs; })
/* a CAM table file: "master slave" pairs, one a line */
API U32 Acm_DevLoadCAMTableFile(H h, const char *file, U32 id, U32 *range, U32 *points)
DV(h, FILE *f = fopen(file, "r"); if (!f) r = E_NOFILE; else { F64 m, s, mx = 0; U32 n = 0; char l[256];
       while (fgets(l, sizeof l, f)) if (sscanf(l, "%lf %lf", &m, &s) == 2) { n++; if (m > mx) mx = m; } fclose(f);
       *points = n; *range = (U32)mx; kput(&o->store, CHKEY(id, 0x7FFF0300), &n, 4); })
API U32 Acm_Dev2DCompensateTable(H h, H ax, H rel, F64 ox, F64 oy, F64 px, F64 py, F64 *dx, F64 *dy, U32 nx, U32 ny) DV(h, kput(&o->store, 0x7FFF0400, dx, nx * ny * 8))
API U32 Acm_DevDownloadScanData(H h, void *d, U32 n) DV(h, kput(&o->store, 0x7FFF0401, d, n * 24))
/* DEV_IO_MAP_INFO records (192 bytes) kept per map type and handed back */
API U32 Acm_DevDownLoadMapInfo(H h, U16 type, void *d, U32 n) DV(h, kput(&o->store, CHKEY(type, 0x7FFF0402), d, n * 192))
/* until a map is downloaded, each type (0 DO, 1 DI in ports of 8 bits; 2 AO, 3 AI channels) maps the slaves' I/O of the data file,
   then the card's own channels beyond them as ring 15; Name = slave id as text, Port_Chan_Index = ring, Port_Chan_Index_Module = the
   port or channel within its owner */
static U32 defmap(obj *o, U16 type, U8 *d, U32 max)
{
    card *c = o->c; U32 k = 0, total = 0, own[4] = { c->di, c->dout, c->ai, c->ao }, io = 1 ^ type;   /* type 0 DO 1 DI 2 AO 3 AI -> io 1 0 3 2 */
    if (type > 3) return 0;
    U32 unit = type < 2 ? 8 : 1;
    for (int i = 0; i <= c->nsl + c->ngone; i++) {
        slave *s = i < c->nsl ? &c->sl[i] : i < c->nsl + c->ngone ? &c->gone[i - c->nsl] : NULL;
        U32 cnt = s ? s->io[io] / unit : (own[io] > total * unit ? own[io] / unit - total : 0);
        for (U32 j = 0; j < cnt; j++, k++, total++) if (d && k < max) {
            U8 *e = d + 192 * k; memset(e, 0, 192);
            U32 f[6] = { s ? s->ring : 15, k, type < 2 ? 1 : 2, 0, j, 0 };   /* Port_Chan_Index, Offset, ByteLength, SlotID, ..._Module, ModuleID */
            snprintf((char *)e, 50, "%u", s ? s->id : 0); memcpy(e + 52, f, 24);
        }
    }
    return k;
}
API U32 Acm_DevUpLoadMapInfo(H h, U16 type, void *d, U32 *n)
DV(h, kv *p = kfind(&o->store, CHKEY(type, 0x7FFF0402), 0);
      if (!p) { U32 k = defmap(o, type, d, *n); *n = k < *n ? k : *n; }
      else { U32 k = p->len / 192; if (k > *n) k = *n; if (k) memcpy(d, p->raw, k * 192); *n = k; })
static U32 mdq(obj *o, U16 ch, int k) { return (U32)kfind(&o->props, CHKEY(ch, 0x7FFF0500 + k), 1)->v; }
#define MD(ch, k) kfind(&o->props, CHKEY(ch, 0x7FFF0500 + (k)), 1)->v
API U32 Acm_DevMDaqConfig(H h, U16 ch, U32 per, U32 ax, U32 meth, U32 type, U32 cnt) DV(h, MD(ch, 0) = per; MD(ch, 1) = ax; MD(ch, 2) = meth; MD(ch, 3) = type; MD(ch, 4) = cnt)
API U32 Acm_DevMDaqGetConfig(H h, U16 ch, U32 *per, U32 *ax, U32 *meth, U32 *type, U32 *cnt)
DV(h, *per = mdq(o, ch, 0); *ax = mdq(o, ch, 1); *meth = mdq(o, ch, 2); *type = mdq(o, ch, 3); *cnt = mdq(o, ch, 4))
API U32 Acm_DevMDaqStart(H h) DV(h, kfind(&o->props, 0x7FFF0510, 1)->v = 1)
API U32 Acm_DevMDaqStop(H h) DV(h, kfind(&o->props, 0x7FFF0510, 1)->v = 0)
API U32 Acm_DevMDaqReset(H h, U16 ch) NOP(h)
/* status: running (1) or stopped (0); the count is the configured count once started */
API U32 Acm_DevMDaqGetStatus(H h, U16 ch, U16 *cur, U8 *st) DV(h, *st = (U8)pval(o, 0x7FFF0510); *cur = *st ? (U16)mdq(o, ch, 4) : 0)
/* data: the sampled axis's command position */
API U32 Acm_DevMDaqGetData(H h, U16 ch, U16 start, U16 max, I32 *buf)
DV(h, obj *a = o->axes[mdq(o, ch, 1) & 63]; if (a) upd(a); for (U16 i = 0; i < max; i++) buf[i] = a ? (I32)a->cmd : 0)

/* ---------- firmware downloads: step 1 starts, step 2 takes the file, the rate rises by 25 a read to 100 ---------- */
static U32 dlstart(obj *o) { o->rate = 0; return OK; }
static U32 dlfile(obj *o, const char *p) { U32 r = fileok(p); if (!r) o->rate = 1; return r; }
static void dlrate(obj *o, F64 *pc) { if (o->rate > 0 && o->rate < 100) o->rate = o->rate + 25 > 100 ? 100 : o->rate + 25; *pc = o->rate; }
API U32 Acm_DevDownLoadDSPFrmWare_STP1(H h) DV(h, r = dlstart(o))
API U32 Acm_DevDownLoadDSPFrmWare_STP2(H h, const char *p) DV(h, r = dlfile(o, p))
API U32 Acm_DevDownLoadDSPFrmWare_STP3(H h) DV(h, if (o->rate > 0) o->rate = 100)
API U32 Acm_GetDSPFrmWareDwnLoadRate(H h, F64 *pc) DV(h, dlrate(o, pc))
API U32 Acm_DownLoadCPLD_ST1(H h, U16 n) DV(h, r = dlstart(o))
API U32 Acm_DownLoadCPLD_ST2(H h, U16 n, const char *p) DV(h, r = dlfile(o, p))
API U32 Acm_GetCPLDDownLoadRate(H h, F64 *pc) DV(h, dlrate(o, pc))
API U32 Acm_DownLoadMCU_ST1(H h, U16 n) DV(h, r = dlstart(o))
API U32 Acm_DownLoadMCU_ST2(H h, U16 n, const char *p) DV(h, r = dlfile(o, p))
API U32 Acm_GetMCUDownLoadRate(H h, F64 *pc) DV(h, dlrate(o, pc))

/* ---------- EtherCAT: slaves from the data file; SDO, registers, mailbox, EEPROM kept per slave ---------- */
/* a slave by its id on the ring; ring 0xFFFE + n addresses ring n's slaves by position instead */
static slave *findslave(obj *d, U16 ring, U16 id)
{
    int pos = ring >= 0xFFFE, k = 0;
    if (pos) ring -= 0xFFFE;
    for (int i = 0; i < d->c->nsl; i++)
        if (d->c->sl[i].ring == ring && (pos ? k++ == id : d->c->sl[i].id == id)) return &d->c->sl[i];
    return NULL;
}
#define SLV(ring, id) slave *s = findslave(o, ring, id); if (!s) { r = E_PARAM; } else
#define SKEY(s, kind, a, b) (((uint64_t)((s) - o->c->sl) << 48) | ((uint64_t)(kind) << 40) | ((uint64_t)(a) << 16) | (b))
/* ADV_SLAVE_INFO / ADVAPI_SLAVE_INTERNAL_INFO share their first 184 bytes; only those are written */
API U32 Acm_DevGetSlaveInfo(H h, U16 ring, U16 id, U8 *info)
DV(h, SLV(ring, id) {
      U32 pos = 0, n = 0; for (int i = 0; i < o->c->nsl; i++) if (o->c->sl[i].ring == s->ring) { if (&o->c->sl[i] == s) pos = n; n++; }
      U32 head[7] = { s->id, pos, s->vendor, s->product, s->rev, 0, s->axes };
      memset(info, 0, 184); memcpy(info, head, 28); snprintf((char *)info + 112, 64, "%s", s->name);
      /* PORT_INFO { Descriptor, LinkUp, LoopClosed, NextSlave, DelayToNextDC } x 4: a line, port 0 towards the master, port 1 to the next */
      for (int p = 0; p < 4; p++) {
          U32 up = p == 0 || (p == 1 && pos + 1 < n), port[5] = { 0, up, 0, p == 0 && pos ? pos - 1 : p == 1 && up ? pos + 1 : 0xFFFF, 0 };
          memcpy(info + 28 + 20 * p, port, 20);
      } })
API U32 Acm_DevGetMasInfo(H h, U16 *ring, U16 *ids, U32 *n)
DV(h, U32 k = 0; for (int i = 0; i < o->c->nsl; i++) if (o->c->sl[i].ring == *ring) { if (k < *n) ids[k] = o->c->sl[i].id; k++; } *n = k)
API U32 Acm_DevGetModuleInfo(H h, U16 ring, U16 id, U32 *mods, U32 *n) DV(h, SLV(ring, id) { if (*n) mods[0] = s->product; *n = 1; })
API U32 Acm_DevSetSlaveID(H h, U16 ring, U16 id, U16 nid) DV(h, SLV(ring, id) s->id = nid)
API U32 Acm_DevGetSlaveFwVersion(H h, U16 ring, U16 id, char *buf) DV(h, SLV(ring, id) sprintf(buf, "%u.%u", s->rev >> 16, s->rev & 0xFFFF))
API U32 Acm_DevSlaveFwDownload(H h, U16 ring, U16 pos, const char *name, const char *path, U32 pw) DV(h, r = fileok(path); if (!r) o->rate = 100)
/* entries of a type: the whole card's map with ring 0xFFFF, else one slave's ports (DO/DI) or channels (AO/AI) */
API U32 Acm_DevGetSlaveDataCnt(H h, U16 ring, U16 id, U8 type, U32 *n)
DV(h, if (ring == 0xFFFF) { kv *p = kfind(&o->store, CHKEY(type, 0x7FFF0402), 0); *n = p ? p->len / 192 : defmap(o, type, NULL, 0); }
      else { SLV(ring, id) *n = type > 3 ? 0 : s->io[1 ^ type] / (type < 2 ? 8 : 1); })
API U32 Acm_DevReadSlvCommErrCnt(H h, U16 ring, U32 *cnt, U32 *n) DV(h, U32 k = 0; for (int i = 0; i < o->c->nsl; i++) if (o->c->sl[i].ring == ring) { if (k < *n) cnt[k] = 0; k++; } *n = k)
API U32 Acm_DevGetErrorTable(H h, U16 ring, U32 *tab, U32 *n) DV(h, *n = 0)
/* the identity object 0x1018 reads the data file's vendor (:1), product (:2) and revision (:3) */
static void sdoread(obj *o, slave *s, U16 idx, U16 sub, U32 len, void *d)
{
    if (idx == 0x1018 && sub >= 1 && sub <= 3) { U32 v = sub == 1 ? s->vendor : sub == 2 ? s->product : s->rev; memset(d, 0, len); memcpy(d, &v, len < 4 ? len : 4); }
    else kget(&o->store, SKEY(s, 1, idx, sub), d, len);
}
API U32 Acm_DevReadSDOData(H h, U16 ring, U16 id, U16 idx, U16 sub, U32 len, void *d) DV(h, SLV(ring, id) sdoread(o, s, idx, sub, len, d))
API U32 Acm_DevWriteSDOData(H h, U16 ring, U16 id, U16 idx, U16 sub, U32 len, void *d) DV(h, SLV(ring, id) kput(&o->store, SKEY(s, 1, idx, sub), d, len))
/* registers, one byte each: AL status (0x130) reads OP (8) until AL control (0x120) asks for another state */
static void regread(obj *o, slave *s, U16 addr, U32 len, U8 *d)
{
    for (U32 i = 0; i < len; i++) if (!kget(&o->store, SKEY(s, 2, 0, addr + i), d + i, 1) && addr + i == 0x130) d[i] = 8;
}
static void regwrite(obj *o, slave *s, U16 addr, U32 len, const U8 *d)
{
    for (U32 i = 0; i < len; i++) {
        kput(&o->store, SKEY(s, 2, 0, addr + i), d + i, 1);
        if (addr + i == 0x120) { U8 st = d[i] & 0x0F; kput(&o->store, SKEY(s, 2, 0, 0x130), &st, 1); }
    }
}
API U32 Acm_DevReadRegData(H h, U16 ring, U16 id, U16 addr, U32 len, void *d) DV(h, SLV(ring, id) regread(o, s, addr, len, d))
API U32 Acm_DevWriteRegData(H h, U16 ring, U16 id, U16 addr, U32 len, void *d) DV(h, SLV(ring, id) regwrite(o, s, addr, len, d))
API U32 Acm_DevReadMailBox(H h, U16 grp, U32 at, U32 n, U32 *d) DV(h, for (U32 i = 0; i < n; i++) kget(&o->store, ((uint64_t)3 << 40) | ((uint64_t)grp << 32) | (at + i), d + i, 4))
API U32 Acm_DevWriteMailBox(H h, U16 grp, U32 at, U32 n, U32 *d) DV(h, for (U32 i = 0; i < n; i++) kput(&o->store, ((uint64_t)3 << 40) | ((uint64_t)grp << 32) | (at + i), d + i, 4))
API U32 Acm_DevReadEEPROM(H h, U16 addr, U16 *v) DV(h, kget(&o->store, ((uint64_t)4 << 40) | addr, v, 2))
API U32 Acm_DevWriteEEPROM(H h, U16 addr, U16 v) DV(h, kput(&o->store, ((uint64_t)4 << 40) | addr, &v, 2))
/* the private EEPROM area: the first write sets the password, later reads and writes must give it */
static U32 eepw(obj *o, U16 pid, U32 *pw, U32 npw)
{
    kv *p = kfind(&o->store, ((uint64_t)5 << 40) | pid, 0);
    if (!p) { kput(&o->store, ((uint64_t)5 << 40) | pid, pw, npw * 4); return OK; }
    return p->len == npw * 4 && !memcmp(p->raw, pw, p->len) ? OK : E_PARAM;
}
API U32 Acm_DevWriteEEPROM_Ex(H h, U16 pid, U32 *pw, U32 npw, U32 *d, U32 n) DV(h, r = eepw(o, pid, pw, npw); if (!r) kput(&o->store, ((uint64_t)6 << 40) | pid, d, n * 4))
API U32 Acm_DevReadEEPROM_Ex(H h, U16 pid, U32 *pw, U32 npw, U32 *d, U32 n) DV(h, r = eepw(o, pid, pw, npw); if (!r) kget(&o->store, ((uint64_t)6 << 40) | pid, d, n * 4))
/* the ARES runtime (programs on the card) is not simulated */
API U32 Acm_DevGetRunningAresName(H h, U32 id, char *name) DV(h, name[0] = 0; r = E_NOTSUPPORT)
API U32 Acm_DevGetAresErrorMsg(H h, U32 id, U32 *code, U32 *line, char *name) DV(h, *code = 0; *line = 0; name[0] = 0)

/* ---------- errors ---------- */
API U32 Acm_GetLastError(H h) { LK; obj *o = get(h, 0); U32 r = o ? o->lasterr : lasterror; UL; return r; }
static const char *msg(U32 c)
{
    switch (c) {
        case OK: return "Success";
        case E_NOTSUPPORT: return "Function not supported";
        case E_DEVNUM: return "Invalid device number: no such card";
        case E_HANDLE: return "Unknown or closed handle";
        case E_READONLY: return "Property is read-only";
        case E_NOFILE: return "File does not exist";
        case E_SVON: return "Axis not ready: servo off or in motion";
        case E_PARAM: return "Invalid parameter";
        case E_BUFLOW: return "Buffer too small";
        case E_TIMEOUT: return "No event before the timeout";
    }
    return NULL;
}
API I32 Acm_GetErrorMessage(U32 code, char *buf, U32 len)
{
    const char *m = msg(code); char t[64];
    if (!m) { snprintf(t, sizeof t, "Error 0x%08X", code); m = t; }
    if (len) snprintf(buf, len, "%s", m);
    return 1;
}

/* ---------- G-code system ---------- */
/* A job is lines of words: letters (N G M X Y Z A B C I J K R F S T P Q H D L O, or HF LF AC DC) each with its number;
   ';' or '(' start a comment; a line starting with '/' is skipped while OptionSkip is on. */
static const char *gline(const char *job, U32 row, char *l, size_t n)      /* line `row` of the job, without its end */
{
    for (U32 i = 0; job && i < row; i++) { job = strchr(job, '\n'); if (job) job++; }
    l[0] = 0; if (!job) return NULL;
    size_t k = strcspn(job, "\r\n"); if (k >= n) k = n - 1; memcpy(l, job, k); l[k] = 0; return l;
}
typedef struct { int n; char w[24][3]; F64 v[24]; } gwords;
static int gparse(const char *t, gwords *g)                                 /* 0, or -1 for a word it doesn't know */
{
    g->n = 0;
    while (*t) {
        if (*t == ' ' || *t == '\t') { t++; continue; }
        if (*t == ';') break;
        if (*t == '(') { t = strchr(t, ')'); if (!t) return -1; t++; continue; }
        char w[3] = { 0 }; int k = 0;
        while (k < 2 && ((*t >= 'A' && *t <= 'Z') || (*t >= 'a' && *t <= 'z'))) w[k++] = (char)(*t++ & ~0x20);
        if (!k || ((*t | 0x20) >= 'a' && (*t | 0x20) <= 'z')) return -1;
        if (k == 1 ? !strchr("NGMXYZABCIJKRFSTPQHDLO", w[0]) : strcmp(w, "HF") && strcmp(w, "LF") && strcmp(w, "AC") && strcmp(w, "DC")) return -1;
        while (*t == ' ' || *t == '\t') t++;
        char *e; F64 v = strtod(t, &e); if (e == t) return -1;
        if (g->n < 24) { memcpy(g->w[g->n], w, 3); g->v[g->n++] = v; }
        t = e;
    }
    return 0;
}
/* the G words also set the modal patterns (GM_PATTERN_ID): 1 plane G17-G19, 2 unit G20/G21, 3 coordinate G54-G59,
   4 path control G61/G64, 5 distance mode G90/G91 */
static void gmodal(obj *o, int g)
{
    int id = g >= 17 && g <= 19 ? 1 : g == 20 || g == 21 ? 2 : g >= 54 && g <= 59 ? 3 : g == 61 || g == 64 ? 4 : g == 90 || g == 91 ? 5 : 0;
    if (id) kfind(&o->props, CHKEY(id, 0x7FFF0607), 1)->v = g;
    if (g == 90 || g == 91) o->rel = g == 91;
}
/* runs one line: X Y Z A B C move the card's axes 0-5 (absolute, or relative after G91); an axis never opened, stopped on an
   error or running a velocity move refuses the line (ERR_InvalidSv_On);
   returns 1 at M30 / M2 (end), 2 at M1 with OptionPause on, 0 otherwise, or an error code */
static U32 grun(obj *o, const char *line)
{
    gwords g; F64 to[6]; int set[6] = { 0 }, end = 0;
    if (line[strspn(line, " \t")] == '/' && pval(o, 0x7FFF0606)) return 0;
    if (line[strspn(line, " \t")] == '/') line += strspn(line, " \t") + 1;
    if (gparse(line, &g)) return E_PARAM;
    for (int i = 0; i < g.n; i++) {
        const char *w = g.w[i], *ax = strchr("XYZABC", w[0]);
        if (!strcmp(w, "G")) gmodal(o, (int)g.v[i]);
        else if (!strcmp(w, "M") && (g.v[i] == 30 || g.v[i] == 2)) end = 1;
        else if (!strcmp(w, "M") && g.v[i] == 1 && pval(o, 0x7FFF0605)) end = 2;
        else if (!strcmp(w, "F")) kfind(&o->props, 0x7FFF0600, 1)->v = g.v[i];
        else if (!w[1] && ax) { set[ax - "XYZABC"] = 1; to[ax - "XYZABC"] = g.v[i]; }
    }
    for (int a = 0; a < 6; a++) {
        if (!set[a] || pval(o, CHKEY(a, 0x7FFF0609))) continue;            /* an axis taken out of the system stays */
        obj *x = a < 64 ? o->dev->axes[a] : NULL;
        if (!x || (upd(x), x->state == ST_ERRSTOP || x->vdir)) return E_SVON;
    }
    for (int a = 0; a < 6; a++) if (set[a] && !pval(o, CHKEY(a, 0x7FFF0609))) {
        obj *x = o->dev->axes[a]; x->cmd = x->act = o->rel ? x->cmd + to[a] : to[a];
    }
    return end;
}
/* a running job executes one line every 20 ms; an error stops it (GmGetError tells the code and row), a breakpoint pauses it */
static void gmupd(obj *g)
{
    while (g->gms == GM_EXEC && g->next < g->rows && g->next < (U32)((now() - g->gmt) / 0.02) + 1) {
        char l[512];
        if (g->next && pval(g, CHKEY(g->next, 0x7FFF0608))) { kfind(&g->props, CHKEY(g->next, 0x7FFF0608), 1)->v = 0; g->gms = GM_PAUSE; break; }
        U32 r = grun(g, gline(g->job, g->next, l, sizeof l));
        if (r > 2) { g->gerr = g->lasterr = r; g->gerrrow = g->next; g->gms = GM_ERROR; break; }
        g->next++;
        if (r == 1) g->gms = GM_READY;                                 /* M30: the job ends on its line */
        if (r == 2) g->gms = GM_PAUSE;
    }
    if (g->gms == GM_EXEC && g->next >= g->rows) g->gms = GM_READY;
}
#define GM(h, ...) BODY(K_GM, h, gmupd(o); __VA_ARGS__)
API U32 Acm_GmOpen(H dev, H *gm)
{
    LK; obj *d = get(dev, K_DEV); if (!d) return done(NULL, E_HANDLE);
    obj *g = mk(K_GM, d); g->gms = GM_READY; kfind(&g->props, 0x7FFF0600, 1)->v = 100; kfind(&g->props, 0x7FFF0602, 1)->v = 1;
    *gm = g; return done(g, OK);
}
API U32 Acm_GmClose(H h) GM(h, free(o->job); drop(o))
/* a job is checked line by line on loading: an unknown word refuses it, with the line number (from 1) in *errrow */
static U32 loadjob(obj *o, const char *file, U32 *errrow)
{
    FILE *f = fopen(file, "rb"); if (!f) return E_NOFILE;
    fseek(f, 0, SEEK_END); long n = ftell(f); rewind(f);
    char *t = calloc(n + 1, 1); size_t got = fread(t, 1, n, f); fclose(f); t[got] = 0;
    U32 rows = 0; char l[512]; gwords g;
    for (const char *p = t; *p; rows++) { p = strchr(p, '\n'); if (!p) { rows++; break; } p++; }
    for (U32 i = 0; i < rows; i++) {
        const char *x = gline(t, i, l, sizeof l); x += strspn(x, " \t"); if (*x == '/') x++;
        if (gparse(x, &g)) { *errrow = i + 1; free(t); return E_PARAM; }
    }
    free(o->job); o->job = t; o->rows = rows; o->next = 0; o->gms = GM_READY; o->gerr = 0;
    return OK;
}
API U32 Acm_GmLoadJob(H h, const char *file, U32 *errrow) GM(h, r = loadjob(o, file, errrow))
/* the buffer holds *len characters and the terminator; too small: E_BUFLOW with the length needed */
static U32 puttext(const char *t, char *buf, U32 *len)
{
    U32 n = (U32)strlen(t ? t : "");
    if (!buf || *len < n) { *len = n; return E_BUFLOW; }
    memcpy(buf, t ? t : "", n + 1); *len = n; return OK;
}
API U32 Acm_GmUploadJob(H h, char *buf, U32 *len) GM(h, r = puttext(o->job, buf, len))
API U32 Acm_GmResetJob(H h) GM(h, free(o->job); o->job = NULL; o->rows = o->next = 0; o->gms = GM_READY)
/* commands: XQ runs the job from its start, PS pauses, RE resumes, ST stops, SL runs the next line and pauses; any other text is
   one G-code line run at once */
static U32 gmcmd(obj *o, const char *c)
{
    char l[512];
    if (!strcmp(c, "XQ")) { if (!o->job) return E_PARAM; o->gms = GM_EXEC; o->gmt = now(); o->next = 0; o->rel = 0; o->gerr = 0; return OK; }
    if (!strcmp(c, "PS")) { if (o->gms == GM_EXEC) o->gms = GM_PAUSE; return OK; }
    if (!strcmp(c, "RE")) { if (o->gms == GM_PAUSE || o->gms == GM_SPAUSE) { o->gms = GM_EXEC; o->gmt = now() - o->next * 0.02; } return OK; }
    if (!strcmp(c, "ST")) { o->gms = GM_READY; o->next = 0; return OK; }
    if (!strcmp(c, "SL")) {
        if (!o->job) return E_PARAM;
        if (o->gms != GM_SPAUSE && o->gms != GM_PAUSE) { o->next = 0; o->rel = 0; }   /* not within a run: from the start */
        U32 r = grun(o, gline(o->job, o->next, l, sizeof l));
        if (r > 2) { o->gerr = o->lasterr = r; o->gerrrow = o->next; o->gms = GM_ERROR; return OK; }
        o->next++; o->gms = r == 1 || o->next >= o->rows ? GM_READY : GM_SPAUSE; return OK;
    }
    U32 r = grun(o, c); return r > 2 ? r : OK;
}
API U32 Acm_GmCommand(H h, const char *cmd) GM(h, r = gmcmd(o, cmd))
API U32 Acm_GmGetState(H h, U32 *s) GM(h, *s = o->gms)
/* the row: the line running or last run (from 0) */
API U32 Acm_GmGetCurrentRow(H h, U32 *row) GM(h, *row = o->gms == GM_ERROR ? o->gerrrow : o->next ? (o->next < o->rows ? o->next : o->rows) - 1 : 0)
API U32 Acm_GmGetCurrentCommand(H h, char *buf, U32 *len)
GM(h, char l[512]; const char *t = gline(o->job, o->next ? o->next - 1 : 0, l, sizeof l); r = puttext(t ? t : "", buf, len))
/* the error of the run: its code and row, once; 0 when none */
API U32 Acm_GmGetError(H h, U32 *code, U32 *row) GM(h, *code = o->gerr; *row = o->gerrrow; o->gerr = 0)
API U32 Acm_GmGetErrorMessage(H h, char *buf, U32 *len) GM(h, r = puttext(o->gms == GM_ERROR ? msg(o->lasterr) : "", buf, len))
#define GMF(name, key) API U32 Acm_GmSet##name(H h, F64 v) GM(h, kfind(&o->props, key, 1)->v = v) API U32 Acm_GmGet##name(H h, F64 *v) GM(h, *v = pval(o, key))
GMF(FeedRate, 0x7FFF0600)
GMF(FastFeedRate, 0x7FFF0601)
GMF(FeedRateRatio, 0x7FFF0602)
API U32 Acm_GmGetCurrentFeedRate(H h, F64 *v) GM(h, *v = o->gms == GM_EXEC ? pval(o, 0x7FFF0600) * pval(o, 0x7FFF0602) : 0)
API U32 Acm_GmSetFastFeedRateRatio(H h, U32 ax, F64 v) GM(h, kfind(&o->props, CHKEY(ax, 0x7FFF0603), 1)->v = v)
API U32 Acm_GmGetFastFeedRateRatio(H h, U32 ax, F64 *v) GM(h, *v = pval(o, CHKEY(ax, 0x7FFF0603)))
#define GMU(name, key) API U32 Acm_GmSet##name(H h, U32 v) GM(h, kfind(&o->props, key, 1)->v = v) API U32 Acm_GmGet##name(H h, U32 *v) GM(h, *v = (U32)pval(o, key))
GMU(ModuleRange, 0x7FFF0604)
GMU(OptionPause, 0x7FFF0605)
GMU(OptionSkip, 0x7FFF0606)
API U32 Acm_GmGetPattern(H h, U32 id, U32 *v, U32 *len) GM(h, *v = (U32)pval(o, CHKEY(id, 0x7FFF0607)); *len = 4)
API U32 Acm_GmAddBreakPoint(H h, U32 row) GM(h, kfind(&o->props, CHKEY(row, 0x7FFF0608), 1)->v = 1)
API U32 Acm_GmRemoveBreakPoint(H h, U32 row) GM(h, kfind(&o->props, CHKEY(row, 0x7FFF0608), 1)->v = 0)
API U32 Acm_GmClearBreakPoint(H h) GM(h, for (kv *p = o->props; p; p = p->next) if ((U32)p->key == 0x7FFF0608) p->v = 0)
API U32 Acm_GmRemoveAxisFromSystem(H h, U32 ax) GM(h, kfind(&o->props, CHKEY(ax, 0x7FFF0609), 1)->v = 1)
/* macros: text per number; points: 16 doubles per id */
API U32 Acm_GmSetMacro(H h, U32 no, const char *t) GM(h, kput(&o->props, CHKEY(no, 0x7FFF060A), t, (U32)strlen(t) + 1))
API U32 Acm_GmGetMacro(H h, U32 no, char *buf, U32 *len) GM(h, kv *p = kfind(&o->props, CHKEY(no, 0x7FFF060A), 0); r = puttext(p ? (char *)p->raw : "", buf, len))
API U32 Acm_GmGetMacroArray(H h, void **arr, U32 *len) GM(h, *len = 0)
API U32 Acm_GmSetPoint(H h, U32 id, F64 *p) GM(h, kput(&o->props, CHKEY(id, 0x7FFF060B), p, 16 * 8))
API U32 Acm_GmGetPoint(H h, U32 id, F64 *p) GM(h, kget(&o->props, CHKEY(id, 0x7FFF060B), p, 16 * 8))
API U32 Acm_GmResetPoint(H h) GM(h, for (kv *p = o->props; p; p = p->next) if ((U32)p->key == 0x7FFF060B) memset(p->raw, 0, p->len))
/* point file: "id x y z ..." lines */
API U32 Acm_GmSavePoint(H h, const char *file)
GM(h, FILE *f = fopen(file, "w"); if (!f) r = E_NOFILE; else { for (kv *p = o->props; p; p = p->next) if ((U32)p->key == 0x7FFF060B) {
      fprintf(f, "%u", (U32)(p->key >> 32) - 1); for (int i = 0; i < 16; i++) fprintf(f, " %.17g", ((F64 *)p->raw)[i]); fprintf(f, "\n"); } fclose(f); })
API U32 Acm_GmLoadPoint(H h, const char *file)
GM(h, FILE *f = fopen(file, "r"); if (!f) r = E_NOFILE; else { char l[1024]; while (fgets(l, sizeof l, f)) { F64 v[16] = { 0 }; char *s = l, *e; U32 id = (U32)strtoul(s, &e, 10);
      if (e == s) continue; s = e; for (int i = 0; i < 16; i++) { v[i] = strtod(s, &e); if (e == s) break; s = e; } kput(&o->props, CHKEY(id, 0x7FFF060B), v, 16 * 8); } fclose(f); })
/* tool offsets: HToToolLengthOffset / HToToolRadiusOffset are { U32, F64 } (16 bytes) */
API U32 Acm_GmSetToolLengthOffset(H h, U32 no, F64 v) GM(h, kfind(&o->props, CHKEY(no, 0x7FFF060C), 1)->v = v)
API U32 Acm_GmSetCompensationRadius(H h, U32 no, F64 v) GM(h, kfind(&o->props, CHKEY(no, 0x7FFF060D), 1)->v = v)
static U32 offsets(obj *o, U32 key, U8 *arr, U32 *n)
{
    U32 k = 0;
    for (kv *p = o->props; p; p = p->next) if ((U32)p->key == key && k < *n) { U32 no = (U32)(p->key >> 32) - 1; memcpy(arr + 16 * k, &no, 4); memcpy(arr + 16 * k + 8, &p->v, 8); k++; }
    *n = k; return OK;
}
API U32 Acm_GmGetToolLengthOffset(H h, void *arr, U32 *n) GM(h, r = offsets(o, 0x7FFF060C, arr, n))
API U32 Acm_GmGetCompensationRadius(H h, void *arr, U32 *n) GM(h, r = offsets(o, 0x7FFF060D, arr, n))
/* custom function callbacks are kept, and never called: the simulated job runs no motion */
API U32 Acm_GmSetPreCustomFunction(H h, void *cb) GM(h, kput(&o->props, 0x7FFF060E, &cb, sizeof cb))
API U32 Acm_GmSetFinalCustomFunction(H h, void *cb) GM(h, kput(&o->props, 0x7FFF060F, &cb, sizeof cb))
API U32 Acm_GmSetPreMotionCustomFunctionKauto(H h, void *cb) GM(h, kput(&o->props, 0x7FFF0610, &cb, sizeof cb))

/* DXF to G-code: LINE (10/20 start, 11/21 end), ARC (10/20 centre, 40 radius, 50/51 angles) and CIRCLE (10/20 centre, 40 radius, one
   turn from its rightmost point) entities, scaled by the proportion;
   the moves only: the caller frames them (FrmGMSystem adds its preamble and the closing M30) */
static char *dxf(const char *file, F64 k)
{
    FILE *f = fopen(file, "r"); if (!f) return NULL;
    size_t cap = 4096, n = 0; char *out = malloc(cap); out[0] = 0;
    char code[64], val[256], ent[32] = ""; F64 g[64] = { 0 }; int have = 0;
#define EMIT(...) do { char t[256]; int m = snprintf(t, sizeof t, __VA_ARGS__); if (n + m + 1 > cap) out = realloc(out, cap = 2 * (n + m + 1)); memcpy(out + n, t, m + 1); n += m; } while (0)
    for (;;) {
        int eof = !fgets(code, sizeof code, f) || !fgets(val, sizeof val, f);
        int c = eof ? 0 : atoi(code);
        val[strcspn(val, "\r\n")] = 0;
        if (c == 0) {
            if (have && !strcmp(ent, "LINE")) EMIT("G00 X%.4f Y%.4f\nG01 X%.4f Y%.4f\n", g[10] * k, g[20] * k, g[11] * k, g[21] * k);
            if (have && !strcmp(ent, "ARC")) {
                F64 a0 = g[50] * M_PI / 180, a1 = g[51] * M_PI / 180, cx = g[10] * k, cy = g[20] * k, r = g[40] * k;
                F64 sx = cx + r * cos(a0), sy = cy + r * sin(a0), ex = cx + r * cos(a1), ey = cy + r * sin(a1);
                EMIT("G00 X%.4f Y%.4f\nG03 X%.4f Y%.4f I%.4f J%.4f\n", sx, sy, ex, ey, cx - sx, cy - sy);
            }
            if (have && !strcmp(ent, "CIRCLE")) {
                F64 cx = g[10] * k, cy = g[20] * k, r = g[40] * k;
                EMIT("G00 X%.4f Y%.4f\nG03 X%.4f Y%.4f I%.4f J%.4f\n", cx + r, cy, cx + r, cy, -r, 0.0);
            }
            if (eof) break;
            snprintf(ent, sizeof ent, "%s", val); sscanf(ent, "%31s", ent); memset(g, 0, sizeof g); have = 1;
        } else if (c < 64) g[c] = atof(val);
    }
#undef EMIT
    fclose(f); return out;
}
static U32 dxftext(const char *file, F64 k, char *buf, U32 *len) { char *t = dxf(file, k); if (!t) return E_NOFILE; U32 r = puttext(t, buf, len); free(t); return r; }
static U32 dxffile(const char *file, F64 k, const char *gfile, U32 *len)
{
    char *t = dxf(file, k); if (!t) return E_NOFILE;
    FILE *f = fopen(gfile, "w"); U32 r = f ? OK : E_NOFILE;
    if (f) { fputs(t, f); fclose(f); *len = (U32)strlen(t); }
    free(t); return r;
}
API U32 Acm_GmDxfToGCodeText(const char *file, F64 k, char *buf, U32 *len) { LK; U32 r = dxftext(file, k, buf, len); UL; return r; }
API U32 Acm_GmDxfToGCodeTextEx(const char *file, F64 k, U32 ang, U32 step, char *buf, U32 *len) { LK; U32 r = dxftext(file, k, buf, len); UL; return r; }
API U32 Acm_GmDxfToGCodeFile(const char *file, F64 k, const char *gfile, U32 *len) { LK; U32 r = dxffile(file, k, gfile, len); UL; return r; }
API U32 Acm_GmDxfToGCodeFileEx(const char *file, F64 k, U32 ang, U32 step, const char *gfile, U32 *len) { LK; U32 r = dxffile(file, k, gfile, len); UL; return r; }
