/*
 * Stand-in for Windows' COM activation (CoCreateInstance of ole32.dll) and for the native 2D
 * cutting component, built into libole32.so for Mono's COM interop. It lays pieces out plainly,
 * in one row, and is no optimiser; every answer is computed from what the caller gave it.
 * Licence registration always fails.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define MAXN 256

static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_ICut2DX = { 0x8F0B32C2, 0xF6F0, 0x11D9, { 0x9D, 0x7E, 0, 0x30, 0x84, 0x3F, 0x15, 0xE6 } };
static const GUID IID_ICut2DXEvents = { 0x8F0B32C4, 0xF6F0, 0x11D9, { 0x9D, 0x7E, 0, 0x30, 0x84, 0x3F, 0x15, 0xE6 } };
static const GUID CLSID_Cut2DXClass = { 0x8F0B32C6, 0xF6F0, 0x11D9, { 0x9D, 0x7E, 0, 0x30, 0x84, 0x3F, 0x15, 0xE6 } };
static const GUID IID_IConnectionPointContainer = { 0xB196B284, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0, 0xAA, 0, 0x34, 0x1D, 0x07 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0, 0xAA, 0, 0x34, 0x1D, 0x07 } };

/* A COM interface pointer: a pointer to a pointer to the table of its methods. */
typedef struct Unknown { void **vtbl; } Unknown;
typedef HRESULT (*QueryInterfaceFn)(Unknown *, const GUID *, void **);
typedef uint32_t (*RefFn)(Unknown *);
typedef HRESULT (*EventFn)(Unknown *);

/* A rectangle covers tx <= x < bx, ty <= y < by; a cut is a line (ty == by across, tx == bx along). */
typedef struct { int tx, ty, bx, by; } Rect;
typedef struct { int set, length, width, canRotate, externalId, priority; } Piece;
typedef struct { Rect r; int rotated, inputIndex, externalId, sheet; } Placed;
typedef struct { Rect r; int thickness; } Cut;

typedef struct {
    int nPlaced, nCuts, nWaste;
    Placed placed[MAXN];
    Cut cuts[MAXN];
    Rect waste[MAXN];
} Layout;

typedef struct {
    void **cut, **container, **point; /* the three interface pointers */
    uint32_t refs;
    int nPieces, nRegions, running, stopping;
    Piece pieces[MAXN];
    Rect regions[MAXN];
    int regionSet[MAXN];
    Layout l;
    int nSinks, nextCookie;
    struct { uint32_t cookie; Unknown *sink; } sinks[MAXN];
} Obj;

#define FROM(p, field) ((Obj *)((char *)(p) - offsetof(Obj, field)))
#define IN_LIST(i, n) ((i) >= 0 && (i) < (n))

/* ---- IUnknown, shared by the three interfaces ---- */

static HRESULT query(Obj *o, const GUID *iid, void **out) {
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID)) || !memcmp(iid, &IID_ICut2DX, sizeof(GUID))) *out = &o->cut;
    else if (!memcmp(iid, &IID_IConnectionPointContainer, sizeof(GUID))) *out = &o->container;
    else if (!memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) *out = &o->point;
    else { *out = NULL; return E_NOINTERFACE; }
    o->refs++;
    return S_OK;
}

static uint32_t release(Obj *o) {
    if (--o->refs) return o->refs;
    for (int i = 0; i < o->nSinks; i++) ((RefFn)o->sinks[i].sink->vtbl[2])(o->sinks[i].sink);
    free(o);
    return 0;
}

static HRESULT cutQuery(void *p, const GUID *iid, void **out) { return query(FROM(p, cut), iid, out); }
static uint32_t cutAddRef(void *p) { return ++FROM(p, cut)->refs; }
static uint32_t cutRelease(void *p) { return release(FROM(p, cut)); }
static HRESULT containerQuery(void *p, const GUID *iid, void **out) { return query(FROM(p, container), iid, out); }
static uint32_t containerAddRef(void *p) { return ++FROM(p, container)->refs; }
static uint32_t containerRelease(void *p) { return release(FROM(p, container)); }
static HRESULT pointQuery(void *p, const GUID *iid, void **out) { return query(FROM(p, point), iid, out); }
static uint32_t pointAddRef(void *p) { return ++FROM(p, point)->refs; }
static uint32_t pointRelease(void *p) { return release(FROM(p, point)); }
static HRESULT notImplemented(void) { return E_NOTIMPL; }

/* ---- Connection point ---- */

static HRESULT findConnectionPoint(void *p, const GUID *iid, void **out) {
    Obj *o = FROM(p, container);
    *out = NULL;
    if (memcmp(iid, &IID_ICut2DXEvents, sizeof(GUID))) return CONNECT_E_NOCONNECTION;
    return query(o, &IID_IConnectionPoint, out);
}

static HRESULT advise(void *p, Unknown *sink, uint32_t *cookie) {
    Obj *o = FROM(p, point);
    if (o->nSinks == MAXN) return E_FAIL;
    ((RefFn)sink->vtbl[1])(sink);
    o->sinks[o->nSinks].sink = sink;
    o->sinks[o->nSinks++].cookie = *cookie = ++o->nextCookie;
    return S_OK;
}

static HRESULT unadvise(void *p, uint32_t cookie) {
    Obj *o = FROM(p, point);
    for (int i = 0; i < o->nSinks; i++) {
        if (o->sinks[i].cookie != cookie) continue;
        Unknown *sink = o->sinks[i].sink;
        memmove(&o->sinks[i], &o->sinks[i + 1], (o->nSinks - i - 1) * sizeof(o->sinks[0]));
        o->nSinks--;
        ((RefFn)sink->vtbl[2])(sink);
        return S_OK;
    }
    return CONNECT_E_NOCONNECTION;
}

/* Calls OnFinish (slot 7) or OnIteration (slot 8) of ICut2DXEvents on every sink advised now. */
static void raiseEvent(Obj *o, int slot) {
    int n = o->nSinks;
    Unknown *sinks[MAXN];
    for (int i = 0; i < n; i++) {
        sinks[i] = o->sinks[i].sink;
        ((RefFn)sinks[i]->vtbl[1])(sinks[i]);
    }
    for (int i = 0; i < n; i++) {
        Unknown *events;
        if (((QueryInterfaceFn)sinks[i]->vtbl[0])(sinks[i], &IID_ICut2DXEvents, (void **)&events) == S_OK) {
            ((EventFn)events->vtbl[slot])(events);
            ((RefFn)events->vtbl[2])(events);
        }
        ((RefFn)sinks[i]->vtbl[2])(sinks[i]);
    }
}

/* ---- Automatic layout ---- */

static int overlaps(Rect a, Rect b) { return a.tx < b.bx && b.tx < a.bx && a.ty < b.by && b.ty < a.by; }
static int holdsInside(Rect r, int x, int y) { return r.tx < x && x < r.bx && r.ty < y && y < r.by; }
static int isAcross(Cut c) { return c.r.ty == c.r.by; }

static HRESULT start(Obj *o) {
    int x = 0;
    memset(&o->l, 0, sizeof(o->l));
    o->running = 1;
    o->stopping = 0;
    for (int i = 0; i < o->nPieces && !o->stopping; i++) {
        Piece *p = &o->pieces[i];
        if (!p->set) continue;
        Rect r = { x, 0, x + p->length, p->width };
        for (int k = 0; k < o->nRegions; k++) {
            if (o->regionSet[k] && overlaps(r, o->regions[k])) {
                r.bx += o->regions[k].bx - r.tx;
                r.tx = o->regions[k].bx;
                k = -1;
            }
        }
        o->l.placed[o->l.nPlaced++] = (Placed){ r, 0, i, p->externalId, 0 };
        x = r.bx;
        raiseEvent(o, 8);
    }
    o->running = 0;
    raiseEvent(o, 7);
    return S_OK;
}

static HRESULT stop(Obj *o) {
    if (o->running) o->stopping = 1;
    return S_OK;
}

static HRESULT setPiece(Obj *o, int i, int length, int width, int canRotate, int externalId, int priority) {
    if (!IN_LIST(i, MAXN)) return E_INVALIDARG;
    o->pieces[i] = (Piece){ 1, length, width, canRotate, externalId, priority };
    if (i >= o->nPieces) o->nPieces = i + 1;
    return S_OK;
}

static HRESULT getPiece(Obj *o, int i, int *length, int *width, int *canRotate, int *externalId, int *priority) {
    if (!IN_LIST(i, o->nPieces) || !o->pieces[i].set) return E_INVALIDARG;
    Piece *p = &o->pieces[i];
    *length = p->length; *width = p->width; *canRotate = p->canRotate; *externalId = p->externalId; *priority = p->priority;
    return S_OK;
}

static int placedIndexOfInput(Obj *o, int input) {
    for (int k = 0; k < o->l.nPlaced; k++) if (o->l.placed[k].inputIndex == input) return k;
    return -1;
}

static HRESULT pieceUtilised(Obj *o, int i, int *used) {
    if (!IN_LIST(i, o->nPieces)) return E_INVALIDARG;
    *used = placedIndexOfInput(o, i) >= 0;
    return S_OK;
}

static HRESULT pieceUtilizedBySheet(Obj *o, int i, int *sheet) {
    if (!IN_LIST(i, o->nPieces)) return E_INVALIDARG;
    int k = placedIndexOfInput(o, i);
    *sheet = k < 0 ? -1 : o->l.placed[k].sheet;
    return S_OK;
}

static void putRect(Rect r, int *tx, int *ty, int *bx, int *by) { *tx = r.tx; *ty = r.ty; *bx = r.bx; *by = r.by; }

static HRESULT getCut(Obj *o, int i, int *tx, int *ty, int *bx, int *by, int *thickness) {
    if (!IN_LIST(i, o->l.nCuts)) return E_INVALIDARG;
    putRect(o->l.cuts[i].r, tx, ty, bx, by);
    *thickness = o->l.cuts[i].thickness;
    return S_OK;
}

static void putPlaced(Placed *p, int *tx, int *ty, int *bx, int *by, int *rotated, int *input, int *externalId) {
    putRect(p->r, tx, ty, bx, by);
    *rotated = p->rotated; *input = p->inputIndex; *externalId = p->externalId;
}

static HRESULT getUtilizedPiece(Obj *o, int i, int *tx, int *ty, int *bx, int *by, int *rotated, int *input, int *externalId) {
    if (!IN_LIST(i, o->l.nPlaced)) return E_INVALIDARG;
    putPlaced(&o->l.placed[i], tx, ty, bx, by, rotated, input, externalId);
    return S_OK;
}

static HRESULT getUtilizedPieceBySheet(Obj *o, int i, int sheet, int *tx, int *ty, int *bx, int *by, int *rotated, int *input, int *externalId) {
    for (int k = 0; k < o->l.nPlaced; k++) {
        if (o->l.placed[k].sheet == sheet && i-- == 0) {
            putPlaced(&o->l.placed[k], tx, ty, bx, by, rotated, input, externalId);
            return S_OK;
        }
    }
    return E_INVALIDARG;
}

static HRESULT getWasteRectangle(Obj *o, int i, int *tx, int *ty, int *bx, int *by) {
    if (!IN_LIST(i, o->l.nWaste)) return E_INVALIDARG;
    putRect(o->l.waste[i], tx, ty, bx, by);
    return S_OK;
}

static HRESULT refuseRegistration(void) { return E_FAIL; }

static HRESULT setForbiddenRegion(Obj *o, int i, int tx, int ty, int bx, int by) {
    if (!IN_LIST(i, MAXN)) return E_INVALIDARG;
    o->regions[i] = (Rect){ tx, ty, bx, by };
    o->regionSet[i] = 1;
    if (i >= o->nRegions) o->nRegions = i + 1;
    return S_OK;
}

static HRESULT getForbiddenRegion(Obj *o, int i, int *tx, int *ty, int *bx, int *by) {
    if (!IN_LIST(i, o->nRegions) || !o->regionSet[i]) return E_INVALIDARG;
    putRect(o->regions[i], tx, ty, bx, by);
    return S_OK;
}

/* ---- Loading a layout by hand ---- */

static HRESULT setCut(Obj *o, int i, int tx, int ty, int bx, int by, int thickness) {
    if (!IN_LIST(i, MAXN)) return E_INVALIDARG;
    o->l.cuts[i] = (Cut){ { tx, ty, bx, by }, thickness };
    if (i >= o->l.nCuts) o->l.nCuts = i + 1;
    return S_OK;
}

static HRESULT setPiecePosition(Obj *o, int i, int tx, int ty, int bx, int by, int rotated, int externalId) {
    if (!IN_LIST(i, MAXN)) return E_INVALIDARG;
    for (int k = o->l.nPlaced; k < i; k++) o->l.placed[k] = (Placed){ { 0, 0, 0, 0 }, 0, -1, 0, 0 };
    o->l.placed[i] = (Placed){ { tx, ty, bx, by }, rotated, -1, externalId, 0 };
    if (i >= o->l.nPlaced) o->l.nPlaced = i + 1;
    return S_OK;
}

static HRESULT setWasteRectangle(Obj *o, int i, int tx, int ty, int bx, int by) {
    if (!IN_LIST(i, MAXN)) return E_INVALIDARG;
    o->l.waste[i] = (Rect){ tx, ty, bx, by };
    if (i >= o->l.nWaste) o->l.nWaste = i + 1;
    return S_OK;
}

/* ---- Editing a guillotine layout by hand ---- */

static int positive(Rect r) { return r.bx > r.tx && r.by > r.ty; }

static void removeWaste(Layout *l, int i) {
    memmove(&l->waste[i], &l->waste[i + 1], (l->nWaste - i - 1) * sizeof(Rect));
    l->nWaste--;
}

static void removeCut(Layout *l, int i) {
    memmove(&l->cuts[i], &l->cuts[i + 1], (l->nCuts - i - 1) * sizeof(Cut));
    l->nCuts--;
}

static int appendWaste(Layout *l, Rect r) {
    if (!positive(r) || l->nWaste == MAXN) return -1;
    l->waste[l->nWaste] = r;
    return l->nWaste++;
}

static int appendCut(Layout *l, Rect r, int thickness) {
    if ((r.bx - r.tx) + (r.by - r.ty) <= 0 || l->nCuts == MAXN) return -1;
    l->cuts[l->nCuts] = (Cut){ r, thickness };
    return l->nCuts++;
}

/* The waste rectangle whose top-left corner is that of r and that contains r, or -1. */
static int wasteForPiece(Layout *l, Rect r) {
    if (!positive(r)) return -1;
    for (int k = 0; k < l->nWaste; k++) {
        Rect w = l->waste[k];
        if (w.tx == r.tx && w.ty == r.ty && r.bx <= w.bx && r.by <= w.by) return k;
    }
    return -1;
}

static HRESULT isValidPositionForAPiece(Obj *o, int tx, int ty, int bx, int by, int cutType, int *allow) {
    *allow = wasteForPiece(&o->l, (Rect){ tx, ty, bx, by }) >= 0;
    return S_OK;
}

static HRESULT addPiece(Obj *o, int tx, int ty, int bx, int by, int rotated, int cutType, int externalId,
                        int *wasteRemoved, int *waste1, int *waste2, int *cut1, int *cut2, int *allow) {
    Layout *l = &o->l;
    Rect r = { tx, ty, bx, by };
    int k = wasteForPiece(l, r);
    *wasteRemoved = *waste1 = *waste2 = *cut1 = *cut2 = -1;
    *allow = k >= 0 && l->nPlaced < MAXN;
    if (!*allow) return S_OK;
    Rect w = l->waste[k];
    removeWaste(l, k);
    *wasteRemoved = k;
    l->placed[l->nPlaced++] = (Placed){ r, rotated, -1, externalId, 0 };
    if (cutType == 0) {
        *cut1 = appendCut(l, (Rect){ w.tx, by, w.bx, by }, 0);
        *cut2 = appendCut(l, (Rect){ bx, w.ty, bx, by }, 0);
        *waste1 = appendWaste(l, (Rect){ bx, w.ty, w.bx, by });
        *waste2 = appendWaste(l, (Rect){ w.tx, by, w.bx, w.by });
    } else {
        *cut1 = appendCut(l, (Rect){ bx, w.ty, bx, w.by }, 0);
        *cut2 = appendCut(l, (Rect){ w.tx, by, bx, by }, 0);
        *waste1 = appendWaste(l, (Rect){ bx, w.ty, w.bx, w.by });
        *waste2 = appendWaste(l, (Rect){ w.tx, by, bx, w.by });
    }
    return S_OK;
}

static HRESULT addPiece2Stages(Obj *o, int tx, int ty, int bx, int by, int rotated, int externalId,
                               int *wasteRemoved, int *waste1, int *waste2, int *cut1, int *cut2, int *allow) {
    return addPiece(o, tx, ty, bx, by, rotated, 0, externalId, wasteRemoved, waste1, waste2, cut1, cut2, allow);
}

static HRESULT removePiece(Obj *o, int i) {
    Layout *l = &o->l;
    if (!IN_LIST(i, l->nPlaced)) return E_INVALIDARG;
    Rect r = l->placed[i].r;
    memmove(&l->placed[i], &l->placed[i + 1], (l->nPlaced - i - 1) * sizeof(Placed));
    l->nPlaced--;
    appendWaste(l, r);
    return S_OK;
}

static HRESULT movePiece(Obj *o, int i, int tx, int ty, int bx, int by, int rotated, int cutType, int *allow) {
    if (!IN_LIST(i, o->l.nPlaced)) return E_INVALIDARG;
    Layout saved = o->l;
    int externalId = o->l.placed[i].externalId, a, b, c, d, e;
    removePiece(o, i);
    addPiece(o, tx, ty, bx, by, rotated, cutType, externalId, &a, &b, &c, &d, &e, allow);
    if (!*allow) o->l = saved;
    return S_OK;
}

static HRESULT addCut(Obj *o, int x, int y, int cutType, int thickness,
                      int *allow, int *cut, int *wasteRemoved, int *waste1, int *waste2) {
    Layout *l = &o->l;
    *allow = 0;
    *cut = *wasteRemoved = *waste1 = *waste2 = -1;
    for (int k = 0; k < l->nWaste; k++) {
        Rect w = l->waste[k];
        if (!holdsInside(w, x, y) || l->nCuts == MAXN) continue;
        Rect line = cutType == 0 ? (Rect){ w.tx, y, w.bx, y } : (Rect){ x, w.ty, x, w.by };
        Rect before = cutType == 0 ? (Rect){ w.tx, w.ty, w.bx, y } : (Rect){ w.tx, w.ty, x, w.by };
        Rect after = cutType == 0 ? (Rect){ w.tx, y + thickness, w.bx, w.by } : (Rect){ x + thickness, w.ty, w.bx, w.by };
        *allow = 1;
        *cut = appendCut(l, line, thickness);
        removeWaste(l, k);
        *wasteRemoved = k;
        *waste1 = appendWaste(l, before);
        *waste2 = appendWaste(l, after);
        return S_OK;
    }
    return S_OK;
}

static HRESULT isValidAddCut(Obj *o, int x, int y, int cutType, int thickness, int *allow) {
    Layout saved = o->l;
    int a, b, c, d;
    addCut(o, x, y, cutType, thickness, allow, &a, &b, &c, &d);
    o->l = saved;
    return S_OK;
}

static HRESULT removeCutByHand(Obj *o, int i, int *removed1, int *removed2, int *inserted) {
    Layout *l = &o->l;
    if (!IN_LIST(i, l->nCuts)) return E_INVALIDARG;
    *removed1 = *removed2 = *inserted = -1;
    Cut c = l->cuts[i];
    int across = isAcross(c);
    for (int a = 0; a < l->nWaste; a++) {
        for (int b = 0; b < l->nWaste; b++) {
            Rect wa = l->waste[a], wb = l->waste[b];
            int joins = across
                ? wa.by == c.r.ty && wb.ty == c.r.ty + c.thickness && wa.tx == wb.tx && wa.bx == wb.bx
                : wa.bx == c.r.tx && wb.tx == c.r.tx + c.thickness && wa.ty == wb.ty && wa.by == wb.by;
            if (a == b || !joins) continue;
            removeCut(l, i);
            removeWaste(l, a > b ? a : b);
            removeWaste(l, a > b ? b : a);
            *removed1 = a;
            *removed2 = b;
            *inserted = appendWaste(l, (Rect){ wa.tx, wa.ty, wb.bx, wb.by });
            return S_OK;
        }
    }
    return S_OK;
}

static HRESULT isValidRemoveCut(Obj *o, int i, int *allow) {
    Layout saved = o->l;
    int a, b, c = -1;
    HRESULT hr = removeCutByHand(o, i, &a, &b, &c);
    o->l = saved;
    *allow = c >= 0;
    return hr;
}

static HRESULT removeUselessCuts(Obj *o) {
    int a, b, c;
    for (int i = 0; i < o->l.nCuts; i++) {
        removeCutByHand(o, i, &a, &b, &c);
        if (c >= 0) i = -1;
    }
    return S_OK;
}

/* Where a cut lies: its line (the y of a cut across, the x of one along) and its span on it. */
static int lineOf(Cut c) { return isAcross(c) ? c.r.ty : c.r.tx; }
static int spanStart(Cut c) { return isAcross(c) ? c.r.tx : c.r.ty; }
static int spanEnd(Cut c) { return isAcross(c) ? c.r.bx : c.r.by; }

static HRESULT glueCuts(Obj *o, int i1, int i2, int i3, int *new1, int *new2, int *new3, int *allow) {
    Layout *l = &o->l;
    int idx[3] = { i1, i2, i3 }, n = i3 == -1 ? 2 : 3;
    for (int k = 0; k < n; k++) if (!IN_LIST(idx[k], l->nCuts)) return E_INVALIDARG;
    *new1 = *new2 = *new3 = -1;
    *allow = 0;
    Cut first = l->cuts[idx[0]];
    int across = isAcross(first), start = spanStart(first), end = spanEnd(first), joined = 1;
    for (int k = 1; k < n; k++) {
        Cut c = l->cuts[idx[k]];
        if (isAcross(c) != across || lineOf(c) != lineOf(first) || c.thickness != first.thickness) return S_OK;
    }
    /* Grow the span from the first cut while another given cut starts where it ends or ends where it starts. */
    for (int grew = 1; grew; ) {
        grew = 0;
        for (int k = 1; k < n; k++) {
            Cut c = l->cuts[idx[k]];
            if (spanStart(c) == end && !(joined & 1 << k)) { end = spanEnd(c); joined |= 1 << k; grew = 1; }
            else if (spanEnd(c) == start && !(joined & 1 << k)) { start = spanStart(c); joined |= 1 << k; grew = 1; }
        }
    }
    if (joined != (1 << n) - 1) return S_OK;
    for (int a = 0; a < n; a++)
        for (int b = a + 1; b < n; b++)
            if (idx[b] > idx[a]) { int t = idx[a]; idx[a] = idx[b]; idx[b] = t; }
    for (int k = 0; k < n; k++) removeCut(l, idx[k]);
    Rect r = across ? (Rect){ start, first.r.ty, end, first.r.ty } : (Rect){ first.r.tx, start, first.r.tx, end };
    *new1 = appendCut(l, r, first.thickness);
    *allow = 1;
    return S_OK;
}

static HRESULT switchCut(Obj *o, int i, int *joined) {
    if (!IN_LIST(i, o->l.nCuts)) return E_INVALIDARG;
    int a, b, c;
    *joined = 0;
    for (int k = 0; k < o->l.nCuts && !*joined; k++) if (k != i) glueCuts(o, i, k, -1, &a, &b, &c, joined);
    return S_OK;
}

static HRESULT isValidSwitchCut(Obj *o, int i, int *allow) {
    Layout saved = o->l;
    HRESULT hr = switchCut(o, i, allow);
    o->l = saved;
    return hr;
}

static HRESULT switchCutOrientation(Obj *o, int i, int x, int y, int *allow) {
    if (!IN_LIST(i, o->l.nCuts)) return E_INVALIDARG;
    Layout saved = o->l;
    Cut c = o->l.cuts[i];
    int a, b, merged, d, e;
    *allow = 0;
    removeCutByHand(o, i, &a, &b, &merged);
    if (merged >= 0 && holdsInside(o->l.waste[merged], x, y))
        addCut(o, x, y, isAcross(c) ? 1 : 0, c.thickness, allow, &a, &b, &d, &e);
    if (!*allow) o->l = saved;
    return S_OK;
}

static HRESULT isValidSwitchCutOrientation(Obj *o, int i, int x, int y, int *allow) {
    Layout saved = o->l;
    HRESULT hr = switchCutOrientation(o, i, x, y, allow);
    o->l = saved;
    return hr;
}

/* ---- Tables and activation ---- */

/* ICut2DX: IUnknown, IDispatch (never called), then the methods in the interface's order. */
static void *cutTable[] = {
    cutQuery, cutAddRef, cutRelease,
    notImplemented, notImplemented, notImplemented, notImplemented,
    start, stop, setPiece, getPiece, pieceUtilised, getCut, getUtilizedPiece, getWasteRectangle,
    refuseRegistration, start, start, refuseRegistration, pieceUtilizedBySheet, getUtilizedPieceBySheet,
    setCut, setPiecePosition, setWasteRectangle, isValidPositionForAPiece, addPiece, removePiece, movePiece,
    setForbiddenRegion, getForbiddenRegion, addCut, glueCuts, removeUselessCuts, removeCutByHand, switchCut,
    isValidRemoveCut, isValidSwitchCut, switchCutOrientation, isValidSwitchCutOrientation, isValidAddCut,
    start, addPiece2Stages, start,
};
static void *containerTable[] = { containerQuery, containerAddRef, containerRelease, notImplemented, findConnectionPoint };
static void *pointTable[] = { pointQuery, pointAddRef, pointRelease, notImplemented, notImplemented, advise, unadvise, notImplemented };

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out) {
    *out = NULL;
    if (memcmp(clsid, &CLSID_Cut2DXClass, sizeof(GUID))) return REGDB_E_CLASSNOTREG;
    Obj *o = calloc(1, sizeof(Obj));
    if (!o) return E_FAIL;
    o->cut = cutTable;
    o->container = containerTable;
    o->point = pointTable;
    HRESULT hr = query(o, iid, out);
    if (hr != S_OK) free(o);
    return hr;
}
