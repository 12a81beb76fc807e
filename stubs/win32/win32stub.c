/*
 * Stand-in for Windows and the mouse, for running the program where neither exists (Linux,
 * Mono, Xvfb). Built as one library, reached as libuser32.so, libkernel32.so, libhid.so and
 * libsetupapi.so, so the program's own wrappers keep their real DllImports. It exports only the
 * functions those wrappers import.
 *
 * The device: the mouse, one HID device with the VID/PID of the program's App.config
 * (1A81/220A), four interfaces whose paths look like Windows' (the last with "col04"), 8-byte
 * reports. It keeps its light mode, wheel light, speed, DPI level, report rate and firmware
 * version; answers LightColor's 04 cd 08 mode off wheel speed by storing them and sending its
 * 0x03 report; sends its 0x05 and 0x03 status reports when a read handle first reads; and on
 * 04 cc cc leaves and comes back as the bootloader (04B4/E006, 65-byte reports), which checks
 * and programs the packets CUSBBootloader sends and comes back as the mouse on exit.
 * MG400_STUB_DEVICE (mouse, none, bootloader) picks what is plugged in at the start;
 * MG400_STUB_LOG names a file that logs every report written and every change of state.
 *
 * Windows: device arrival and removal post WM_DEVICECHANGE to the windows registered with
 * RegisterDeviceNotification, and with wParam 7 (DBT_DEVNODES_CHANGED) to every top-level
 * window; MG400Stub_Plug plugs a device in or out while the program runs, and MG400Stub_Send
 * makes the mouse send a report; PostMessage reaches a Mono window through an X11 ClientMessage
 * of the atom _SWF_PostMessageAtom; FindWindow finds a form by its title; the low-level
 * keyboard and mouse hooks get real X input through the RECORD extension; keybd_event types
 * through XTest; ReleaseCapture and SendMessage do nothing.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <sys/mman.h>
#include <poll.h>
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <X11/extensions/record.h>

#ifndef MAP_32BIT /* x86-64 only: elsewhere the low 2 GB are asked for by address */
#define MAP_32BIT 0
#endif

#define EXPORT __attribute__((visibility("default")))
#define ALIAS(name, target) EXPORT __typeof__(target) name __attribute__((alias(#target)));
typedef int BOOL;

enum { NONE = 0, MOUSE = 1, BOOTLOADER = 2 };
enum { MAXHANDLES = 4096, QUEUE = 16, REPORT = 65 };

static const unsigned char HID_GUID[16] = {0xb2, 0x55, 0x1e, 0x4d, 0x6f, 0xf1, 0xcf, 0x11, 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30};
static const char *MOUSE_PATHS[] = {
    "\\\\?\\hid#vid_1a81&pid_220a&mi_01&col01#7&2f1e3a4b&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}",
    "\\\\?\\hid#vid_1a81&pid_220a&mi_01&col02#7&2f1e3a4b&0&0001#{4d1e55b2-f16f-11cf-88cb-001111000030}",
    "\\\\?\\hid#vid_1a81&pid_220a&mi_01&col03#7&2f1e3a4b&0&0002#{4d1e55b2-f16f-11cf-88cb-001111000030}",
    "\\\\?\\hid#vid_1a81&pid_220a&mi_01&col04#7&2f1e3a4b&0&0003#{4d1e55b2-f16f-11cf-88cb-001111000030}"};
static const char *BOOT_PATH = "\\\\?\\hid#vid_04b4&pid_e006#8&1c2d3e4f&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";

struct handle {
    int kind;            /* 0 free, 1 file, 2 event, 3 device set */
    int device;          /* which device the file belongs to */
    int generation;      /* the plug-in it was opened on */
    int iface;           /* interface index */
    int readonce;        /* status reports sent on first read */
    unsigned char queue[QUEUE][REPORT];
    int qlen[QUEUE], qhead, qcount;
    void *pending_buf;   /* an overlapped read waiting for a report */
    int pending_len;
    intptr_t *pending_ov;
    int signaled, manual; /* events */
    char **paths;         /* device sets */
    int npaths;
};

static struct handle handles[MAXHANDLES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;
static __thread int last_error;
static int plugged = MOUSE, generation = 1;
static int light_mode = 0, light_off = 0, light_wheel = 0, light_speed = 3, dpi_level = 2, report_rate = 1, version = 0x0100;
static int boot_entered, boot_bytes;
static long boot_next = -1;
static intptr_t windows[8];
static FILE *logfile;
static char logpath[4096];

/* The log follows MG400_STUB_LOG as it is now, so a program may name it after starting. */
static void logline(const char *fmt, ...)
{
    const char *path = getenv("MG400_STUB_LOG");
    if (!path || !*path) return;
    if (!logfile || strcmp(path, logpath)) {
        if (logfile) fclose(logfile);
        snprintf(logpath, sizeof logpath, "%s", path);
        logfile = fopen(logpath, "a");
        if (!logfile) return;
    }
    va_list ap;
    va_start(ap, fmt);
    vfprintf(logfile, fmt, ap);
    va_end(ap);
    fputc('\n', logfile);
    fflush(logfile);
}

static void hexlog(const char *what, const unsigned char *b, int n)
{
    char text[REPORT * 3 + 1] = "";
    for (int i = 0; i < n && i < REPORT; i++) sprintf(text + 3 * i, "%02x ", b[i]);
    logline("%s %s", what, text);
}

__attribute__((constructor)) static void init(void)
{
    const char *device = getenv("MG400_STUB_DEVICE");
    if (device && !strcmp(device, "none")) plugged = NONE;
    if (device && !strcmp(device, "bootloader")) plugged = BOOTLOADER;
}

static void set_error(int e) { last_error = e; errno = e; }

/* Handles start high so they never meet a value Mono uses for its own files. */
static intptr_t new_handle(int kind)
{
    for (int i = 1; i < MAXHANDLES; i++)
        if (!handles[i].kind) {
            memset(&handles[i], 0, sizeof handles[i]);
            handles[i].kind = kind;
            return 0x100000 + i * 4;
        }
    return -1;
}

static struct handle *get(intptr_t h, int kind)
{
    intptr_t i = (h - 0x100000) / 4;
    if (h < 0x100000 || i <= 0 || i >= MAXHANDLES || handles[i].kind != kind) return NULL;
    return &handles[i];
}

static int device_paths(int device, const char ***paths)
{
    if (device == MOUSE) { *paths = MOUSE_PATHS; return 4; }
    if (device == BOOTLOADER) { *paths = &BOOT_PATH; return 1; }
    return 0;
}

static int report_length(struct handle *f) { return f->device == BOOTLOADER ? REPORT : (f->iface == 3 ? 8 : 5); }

/* ---- X11: posting messages, finding windows, hooks and key injection ---- */

static Display *display, *record_keys;
static pthread_mutex_t xlock = PTHREAD_MUTEX_INITIALIZER;

static XErrorHandler program_handler;

/* A window can go away between the stand-in's look and its message: the X error that follows
 * is the stand-in's own and is dropped; errors of the program's own connection go to its handler. */
static int on_x_error(Display *d, XErrorEvent *e)
{
    if (d == display || d == record_keys) return 0;
    return program_handler ? program_handler(d, e) : 0;
}

static Display *x(void)
{
    if (!display) {
        XInitThreads();
        display = XOpenDisplay(NULL);
    }
    XErrorHandler current = XSetErrorHandler(on_x_error);
    if (current != on_x_error) program_handler = current;
    return display;
}

EXPORT BOOL PostMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    if (!hwnd) return 0;
    pthread_mutex_lock(&xlock);
    Display *d = x();
    XWindowAttributes live;
    int sent = d && XGetWindowAttributes(d, (Window)hwnd, &live); /* a window that is gone: 0 */
    if (sent) {
        XEvent ev;
        memset(&ev, 0, sizeof ev);
        ev.xclient.type = ClientMessage;
        ev.xclient.display = d;
        ev.xclient.window = (Window)hwnd;
        ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = hwnd;
        ev.xclient.data.l[1] = msg;
        ev.xclient.data.l[2] = wparam;
        ev.xclient.data.l[3] = lparam;
        XSendEvent(d, (Window)hwnd, False, NoEventMask, &ev);
        XFlush(d);
    }
    pthread_mutex_unlock(&xlock);
    return sent;
}
ALIAS(PostMessageA, PostMessage)
ALIAS(PostMessageW, PostMessage)

static Window find_title(Display *d, Window w, const char *title, int depth)
{
    char *name = NULL;
    if (XFetchName(d, w, &name) && name) {
        int match = !strcmp(name, title);
        XFree(name);
        if (match) return w;
    }
    Window root, parent, *children = NULL, found = 0;
    unsigned int n = 0;
    if (depth < 2 && XQueryTree(d, w, &root, &parent, &children, &n)) {
        for (unsigned int i = 0; i < n && !found; i++) found = find_title(d, children[i], title, depth + 1);
        if (children) XFree(children);
    }
    return found;
}

/* Mono gives a form two X windows: the titled frame and, inside it, the client window whose id
 * is the form's Handle and receives its messages. That inner one is returned, or 0. */
static Window form_window(Display *d, Window frame)
{
    Window root, parent, *children = NULL, form = 0;
    unsigned int n = 0;
    if (XQueryTree(d, frame, &root, &parent, &children, &n) && n > 0) form = children[0];
    if (children) XFree(children);
    return form;
}

EXPORT intptr_t FindWindow(const char *cls, const char *title)
{
    Window found = 0, form;
    pthread_mutex_lock(&xlock);
    Display *d = x();
    if (d && title) found = find_title(d, DefaultRootWindow(d), title, 0);
    if (found && (form = form_window(d, found))) found = form;
    pthread_mutex_unlock(&xlock);
    return (intptr_t)found;
}
ALIAS(FindWindowA, FindWindow)
ALIAS(FindWindowW, FindWindow)

EXPORT BOOL ReleaseCapture(void) { return 1; }
EXPORT intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
ALIAS(SendMessageA, SendMessage)
ALIAS(SendMessageW, SendMessage)

static const struct { KeySym sym; int vk; int extended; } KEYS[] = {
    {XK_BackSpace, 0x08}, {XK_Tab, 0x09}, {XK_Return, 0x0D}, {XK_KP_Enter, 0x0D, 1}, {XK_Pause, 0x13},
    {XK_Caps_Lock, 0x14}, {XK_Escape, 0x1B}, {XK_space, 0x20}, {XK_Prior, 0x21, 1}, {XK_Next, 0x22, 1},
    {XK_End, 0x23, 1}, {XK_Home, 0x24, 1}, {XK_Left, 0x25, 1}, {XK_Up, 0x26, 1}, {XK_Right, 0x27, 1},
    {XK_Down, 0x28, 1}, {XK_Print, 0x2C}, {XK_Insert, 0x2D, 1}, {XK_Delete, 0x2E, 1}, {XK_Super_L, 0x5B, 1},
    {XK_Super_R, 0x5C, 1}, {XK_Menu, 0x5D, 1}, {XK_KP_Multiply, 0x6A}, {XK_KP_Add, 0x6B},
    {XK_KP_Subtract, 0x6D}, {XK_KP_Decimal, 0x6E}, {XK_KP_Divide, 0x6F, 1}, {XK_Num_Lock, 0x90},
    {XK_Scroll_Lock, 0x91}, {XK_Shift_L, 0xA0}, {XK_Shift_R, 0xA1}, {XK_Control_L, 0xA2},
    {XK_Control_R, 0xA3, 1}, {XK_Alt_L, 0xA4}, {XK_Alt_R, 0xA5, 1}, {XK_semicolon, 0xBA},
    {XK_equal, 0xBB}, {XK_comma, 0xBC}, {XK_minus, 0xBD}, {XK_period, 0xBE}, {XK_slash, 0xBF},
    {XK_grave, 0xC0}, {XK_bracketleft, 0xDB}, {XK_backslash, 0xDC}, {XK_bracketright, 0xDD},
    {XK_apostrophe, 0xDE}};

static int keysym_to_vk(KeySym s, int *extended)
{
    *extended = 0;
    if (s >= XK_a && s <= XK_z) return 'A' + (int)(s - XK_a);
    if (s >= XK_A && s <= XK_Z) return 'A' + (int)(s - XK_A);
    if (s >= XK_0 && s <= XK_9) return '0' + (int)(s - XK_0);
    if (s >= XK_F1 && s <= XK_F12) return 0x70 + (int)(s - XK_F1);
    if (s >= XK_KP_0 && s <= XK_KP_9) return 0x60 + (int)(s - XK_KP_0);
    for (size_t i = 0; i < sizeof KEYS / sizeof KEYS[0]; i++)
        if (KEYS[i].sym == s) { *extended = KEYS[i].extended; return KEYS[i].vk; }
    return 0;
}

static KeySym vk_to_keysym(int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    if (vk >= 0x60 && vk <= 0x69) return XK_KP_0 + (vk - 0x60);
    for (size_t i = 0; i < sizeof KEYS / sizeof KEYS[0]; i++)
        if (KEYS[i].vk == vk) return KEYS[i].sym;
    return NoSymbol;
}

EXPORT void keybd_event(unsigned char vk, unsigned char scan, int flags, intptr_t extra)
{
    pthread_mutex_lock(&xlock);
    Display *d = x();
    KeySym s = vk_to_keysym(vk);
    if (d && s != NoSymbol) {
        XTestFakeKeyEvent(d, XKeysymToKeycode(d, s), !(flags & 2), CurrentTime);
        XFlush(d);
    }
    pthread_mutex_unlock(&xlock);
}

EXPORT unsigned int MapVirtualKey(unsigned int code, unsigned int type)
{
    pthread_mutex_lock(&xlock);
    Display *d = x();
    unsigned int scan = d && type == 0 && vk_to_keysym(code) != NoSymbol ? XKeysymToKeycode(d, vk_to_keysym(code)) - 8 : 0;
    pthread_mutex_unlock(&xlock);
    return scan;
}
ALIAS(MapVirtualKeyA, MapVirtualKey)
ALIAS(MapVirtualKeyW, MapVirtualKey)

typedef int (*hookproc)(int code, int wparam, void *lparam);
struct kbdll { int vk, scan, flags, time; intptr_t extra; };
struct msll { int x, y, data, flags, time; intptr_t extra; };
static struct { int id; hookproc proc; } hooks[8];
static pthread_t record_thread;
static int recording;

static void call_hooks(int id, int wparam, void *data)
{
    for (int i = 0; i < 8; i++) {
        pthread_mutex_lock(&lock);
        hookproc p = hooks[i].id == id ? hooks[i].proc : NULL;
        pthread_mutex_unlock(&lock);
        if (p) p(0, wparam, data);
    }
}

static void on_record(XPointer closure, XRecordInterceptData *r)
{
    if (r->category == XRecordFromServer && r->data) {
        unsigned char *e = r->data;
        int type = e[0] & 0x7f, detail = e[1];
        int time = *(int *)(e + 4);
        int rx = *(int16_t *)(e + 20), ry = *(int16_t *)(e + 22);
        if (type == KeyPress || type == KeyRelease) {
            int extended;
            struct kbdll k = {keysym_to_vk(XkbKeycodeToKeysym(record_keys, detail, 0, 0), &extended), detail - 8, 0, time, 0};
            k.flags = extended | (type == KeyRelease ? 0x80 : 0);
            if (k.vk) call_hooks(13, type == KeyPress ? 0x100 : 0x101, &k);
        } else if (type == ButtonPress || type == ButtonRelease) {
            struct msll m = {rx, ry, 0, 0, time, 0};
            int msg = 0, down = type == ButtonPress;
            if (detail == 1) msg = down ? 0x201 : 0x202;
            if (detail == 2) msg = down ? 0x207 : 0x208;
            if (detail == 3) msg = down ? 0x204 : 0x205;
            if ((detail == 4 || detail == 5) && down) { msg = 0x20A; m.data = (detail == 4 ? 120 : -120) * 65536; }
            if (msg) call_hooks(14, msg, &m);
        }
    }
    XRecordFreeData(r);
}

/* Runs while a hook is installed: the program's process can only end once no thread of its
 * own sits in a hook. */
static void *record_main(void *arg)
{
    Display *data = XOpenDisplay(NULL), *control = XOpenDisplay(NULL);
    record_keys = XOpenDisplay(NULL);
    XRecordContext context = 0;
    if (data && control && record_keys) {
        XRecordRange *range = XRecordAllocRange();
        range->device_events.first = KeyPress;
        range->device_events.last = ButtonRelease;
        XRecordClientSpec clients = XRecordAllClients;
        context = XRecordCreateContext(control, 0, &clients, 1, &range, 1);
        XFree(range);
        XSync(control, False);
        XRecordEnableContextAsync(data, context, on_record, NULL);
    }
    for (;;) {
        int any = 0;
        pthread_mutex_lock(&lock);
        for (int i = 0; i < 8; i++) any |= hooks[i].proc != NULL;
        if (!any || !context) recording = 0;
        pthread_mutex_unlock(&lock);
        if (!any || !context) break;
        struct pollfd p = {ConnectionNumber(data), POLLIN, 0};
        poll(&p, 1, 50);
        /* The server hands on recorded input only when it next sends some client a reply. */
        XSync(control, False);
        XRecordProcessReplies(data);
    }
    if (context) {
        XRecordDisableContext(control, context);
        XRecordFreeContext(control, context);
        XSync(control, False);
    }
    if (data) XCloseDisplay(data);
    if (control) XCloseDisplay(control);
    if (record_keys) XCloseDisplay(record_keys);
    return NULL;
}

EXPORT intptr_t SetWindowsHookEx(int id, hookproc proc, intptr_t module, int thread)
{
    if (id != 13 && id != 14) return 0;
    intptr_t result = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 8 && !result; i++)
        if (!hooks[i].proc) { hooks[i].id = id; hooks[i].proc = proc; result = i + 1; }
    int start = result && !recording;
    if (start) recording = 1;
    pthread_mutex_unlock(&lock);
    if (start && !pthread_create(&record_thread, NULL, record_main, NULL)) pthread_detach(record_thread);
    return result;
}
ALIAS(SetWindowsHookExA, SetWindowsHookEx)
ALIAS(SetWindowsHookExW, SetWindowsHookEx)

EXPORT BOOL UnhookWindowsHookEx(intptr_t h)
{
    if (h < 1 || h > 8) return 0;
    pthread_mutex_lock(&lock);
    hooks[h - 1].proc = NULL;
    pthread_mutex_unlock(&lock);
    return 1;
}

EXPORT int CallNextHookEx(intptr_t h, int code, int wparam, void *lparam) { return 0; }

/* ---- device change notifications ---- */

/* The eight windows registered last are told of device changes. */
EXPORT intptr_t RegisterDeviceNotification(intptr_t hwnd, void *filter, int flags)
{
    static int next;
    pthread_mutex_lock(&lock);
    int i = 0;
    while (i < 8 && windows[i] != hwnd) i++;
    if (i == 8) windows[i = next++ % 8] = hwnd;
    pthread_mutex_unlock(&lock);
    return 0x200000 + i;
}
ALIAS(RegisterDeviceNotificationA, RegisterDeviceNotification)
ALIAS(RegisterDeviceNotificationW, RegisterDeviceNotification)

/* Windows also tells every top-level window, registered or not, that the devices changed
 * (DBT_DEVNODES_CHANGED, 7). It is posted to the form's own window inside each. */
static void notify_top_level(void)
{
    Window root, parent, *top = NULL, forms[256];
    unsigned int n = 0, count = 0;
    pthread_mutex_lock(&xlock);
    Display *d = x();
    if (d && XQueryTree(d, DefaultRootWindow(d), &root, &parent, &top, &n))
        for (unsigned int i = 0; i < n && count < 256; i++)
            if ((forms[count] = form_window(d, top[i]))) count++;
    if (top) XFree(top);
    pthread_mutex_unlock(&xlock);
    for (unsigned int i = 0; i < count; i++) PostMessage(forms[i], 0x219, 7, 0);
}

/* Posts WM_DEVICECHANGE for each interface with a DEV_BROADCAST_DEVICEINTERFACE naming it in
 * UTF-16, as Windows does. The structure stays allocated: the window reads it later. It lies in
 * the low 2 GB, as an X11 ClientMessage carries only 32 bits of each value: where MAP_32BIT is
 * missing, an address there is asked for, and an answer above is given back. */
static void notify(int device, int event)
{
    static uintptr_t low = 0x10000000;
    const char **paths;
    int n = device_paths(device, &paths);
    for (int p = 0; p < n; p++) {
        size_t len = strlen(paths[p]) + 1, size = 28 + 2 * len;
        unsigned char *b = MAP_FAILED;
        for (int tries = 0; tries < 64 && b == MAP_FAILED; tries++) {
            b = mmap((void *)low, size, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
            if (b != MAP_FAILED && (uintptr_t)b + size > 0x80000000u) { munmap(b, size); b = MAP_FAILED; low += 0x100000; }
        }
        if (b == MAP_FAILED) continue;
        low = (uintptr_t)b + 0x10000; /* a page boundary past it, whatever the page size */
        *(int *)b = (int)size;
        *(int *)(b + 4) = 5;
        memcpy(b + 12, HID_GUID, 16);
        for (size_t i = 0; i < len; i++) b[28 + 2 * i] = (unsigned char)paths[p][i];
        for (int w = 0; w < 8; w++)
            if (windows[w]) PostMessage(windows[w], 0x219, event, (intptr_t)b);
    }
    notify_top_level();
}

static void plug(int device)
{
    int old = plugged;
    plugged = device;
    generation++;
    logline("device %s -> %s", old == MOUSE ? "mouse" : old == BOOTLOADER ? "bootloader" : "none",
         device == MOUSE ? "mouse" : device == BOOTLOADER ? "bootloader" : "none");
    if (old != NONE) notify(old, 0x8004);
    if (device != NONE) notify(device, 0x8000);
    pthread_cond_broadcast(&changed);
}

/* For tests: plug in the mouse (1), the bootloader (2) or nothing (0). */
EXPORT void MG400Stub_Plug(int device)
{
    pthread_mutex_lock(&lock);
    plug(device);
    pthread_mutex_unlock(&lock);
}

/* ---- kernel32: files, events, errors ---- */

static void complete(struct handle *f, const unsigned char *data, int len)
{
    memcpy(f->pending_buf, data, len < f->pending_len ? len : f->pending_len);
    f->pending_ov[0] = 0;
    f->pending_ov[1] = len < f->pending_len ? len : f->pending_len;
    struct handle *ev = get(f->pending_ov[3], 2);
    if (ev) ev->signaled = 1;
    f->pending_buf = NULL;
}

/* The device sends an input report to every handle open on the interface. */
static void send_report(int device, int iface, const unsigned char *data, int len)
{
    for (int i = 1; i < MAXHANDLES; i++) {
        struct handle *f = &handles[i];
        if (f->kind != 1 || f->device != device || f->iface != iface || f->generation != generation) continue;
        if (f->pending_buf) { complete(f, data, len); continue; }
        int slot = (f->qhead + f->qcount) % QUEUE;
        if (f->qcount == QUEUE) { f->qhead = (f->qhead + 1) % QUEUE; f->qcount--; }
        memcpy(f->queue[slot], data, len);
        f->qlen[slot] = len;
        f->qcount++;
    }
    pthread_cond_broadcast(&changed);
}

/* For tests: the mouse sends an 8-byte input report of their own. */
EXPORT void MG400Stub_Send(const unsigned char *report)
{
    pthread_mutex_lock(&lock);
    if (plugged == MOUSE) send_report(MOUSE, 3, report, 8);
    pthread_mutex_unlock(&lock);
}

static void send_light(void)
{
    unsigned char r[8] = {4, 0, (unsigned char)report_rate, 3, (unsigned char)light_mode, (unsigned char)light_wheel, (unsigned char)light_speed, 0};
    send_report(MOUSE, 3, r, 8);
}

static void send_status(void)
{
    unsigned char dpi[8] = {4, (unsigned char)dpi_level, 4, 5, 8, 16, 32, 64};
    send_report(MOUSE, 3, dpi, 8);
    send_light();
}

EXPORT intptr_t CreateFile(const char *path, unsigned int access, unsigned int share, void *sec, unsigned int disposition, unsigned int flags, intptr_t tmpl)
{
    pthread_mutex_lock(&lock);
    const char **paths;
    int n = device_paths(plugged, &paths), iface = -1;
    for (int i = 0; i < n && path; i++)
        if (!strcasecmp(path, paths[i])) iface = i;
    intptr_t h = iface < 0 ? -1 : new_handle(1);
    if (h != -1) {
        struct handle *f = get(h, 1);
        f->device = plugged;
        f->generation = generation;
        f->iface = iface;
    }
    pthread_mutex_unlock(&lock);
    if (h == -1) set_error(2);
    return h;
}
ALIAS(CreateFileA, CreateFile)
ALIAS(CreateFileW, CreateFile)

static void bootloader_packet(const unsigned char *p)
{
    unsigned char reply[REPORT] = {0, p[1], 0};
    int n = p[2];
    unsigned char sum = 0;
    for (int i = 1; i < 8 + n && i < REPORT; i++) sum += p[i];
    long address = (long)p[3] << 24 | p[4] << 16 | p[5] << 8 | p[6];
    if (n > 32 || sum != 0) reply[2] = 1;
    else if (p[1] == 1) { boot_entered = 1; boot_bytes = 0; boot_next = -1; logline("bootloader enter"); }
    else if (p[1] == 2 && !boot_entered) reply[2] = 3;
    else if (p[1] == 2 && boot_next >= 0 && address != boot_next) reply[2] = 2;
    else if (p[1] == 2) {
        char text[32 * 2 + 1] = "";
        for (int i = 0; i < n; i++) sprintf(text + 2 * i, "%02x", p[7 + i]);
        logline("bootloader program %08lx %s", address, text);
        boot_bytes += n;
        boot_next = address + n;
    } else if (p[1] == 3 && boot_entered) logline("bootloader exit %d bytes", boot_bytes);
    else reply[2] = 3;
    if (reply[2]) logline("bootloader refused command %d: status %d", p[1], reply[2]);
    send_report(BOOTLOADER, 0, reply, REPORT);
    if (p[1] == 3 && !reply[2]) {
        boot_entered = 0;
        version++;
        plug(MOUSE);
    }
}

EXPORT BOOL WriteFile(intptr_t h, const unsigned char *buf, int n, int *written, void *ov)
{
    pthread_mutex_lock(&lock);
    struct handle *f = get(h, 1);
    int ok = f && f->generation == generation;
    if (ok) {
        hexlog(f->device == MOUSE ? "write mouse" : "write bootloader", buf, n);
        if (f->device == BOOTLOADER) bootloader_packet(buf);
        else if (n >= 8 && buf[1] == 0xcd && buf[2] == 0x08) {
            light_mode = buf[3]; light_off = buf[4]; light_wheel = buf[5]; light_speed = buf[6];
            logline("state light mode=%d off=%d wheel=%d speed=%d", light_mode, light_off, light_wheel, light_speed);
            send_light();
        } else if (n >= 3 && buf[1] == 0xcc && buf[2] == 0xcc) plug(BOOTLOADER);
        if (written) *written = n;
    }
    pthread_mutex_unlock(&lock);
    if (!ok) set_error(1167);
    return ok;
}

/* With an OVERLAPPED (Internal, InternalHigh, Offset, hEvent) the read completes now or when
 * the next report comes; without one it waits up to five seconds for a report. */
EXPORT BOOL ReadFile(intptr_t h, void *buf, int n, int *read, intptr_t *ov)
{
    pthread_mutex_lock(&lock);
    struct handle *f = get(h, 1);
    if (f && !f->readonce && f->device == MOUSE && f->iface == 3 && f->generation == generation) {
        f->readonce = 1;
        send_status();
    }
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += 5;
    while (f && !ov && !f->qcount && f->generation == generation)
        if (pthread_cond_timedwait(&changed, &lock, &until) == ETIMEDOUT) break;
    int result = 0, error = 6;
    if (f && f->qcount) {
        int len = f->qlen[f->qhead] < n ? f->qlen[f->qhead] : n;
        memcpy(buf, f->queue[f->qhead], len);
        f->qhead = (f->qhead + 1) % QUEUE;
        f->qcount--;
        if (read) *read = len;
        if (ov) {
            ov[0] = 0;
            ov[1] = len;
            struct handle *ev = get(ov[3], 2);
            if (ev) ev->signaled = 1;
            pthread_cond_broadcast(&changed);
        }
        result = 1;
    } else if (f && ov && f->generation == generation) {
        f->pending_buf = buf;
        f->pending_len = n;
        f->pending_ov = ov;
        error = 997;
    } else if (f) error = f->generation == generation ? 121 : 1167;
    pthread_mutex_unlock(&lock);
    if (!result) set_error(error);
    return result;
}

EXPORT BOOL CancelIo(intptr_t h)
{
    pthread_mutex_lock(&lock);
    struct handle *f = get(h, 1);
    if (f) f->pending_buf = NULL;
    pthread_mutex_unlock(&lock);
    return f != NULL;
}

EXPORT BOOL GetOverlappedResult(intptr_t h, intptr_t *ov, int *transferred, BOOL wait)
{
    if (transferred) *transferred = (int)ov[1];
    return 1;
}

EXPORT intptr_t CreateEvent(void *sec, BOOL manual, BOOL initial, const char *name)
{
    pthread_mutex_lock(&lock);
    intptr_t h = new_handle(2);
    struct handle *e = get(h, 2);
    if (e) { e->manual = manual; e->signaled = initial; }
    pthread_mutex_unlock(&lock);
    return h == -1 ? 0 : h;
}
ALIAS(CreateEventA, CreateEvent)
ALIAS(CreateEventW, CreateEvent)

EXPORT int WaitForSingleObject(intptr_t h, int ms)
{
    pthread_mutex_lock(&lock);
    struct handle *e = get(h, 2);
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += ms / 1000;
    until.tv_nsec += (ms % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    while (e && !e->signaled)
        if (pthread_cond_timedwait(&changed, &lock, &until) == ETIMEDOUT) break;
    int result = !e ? -1 : e->signaled ? 0 : 258;
    if (e && e->signaled && !e->manual) e->signaled = 0;
    pthread_mutex_unlock(&lock);
    return result;
}

/* Only the program's events come here: Mono closes a SafeFileHandle without CloseHandle. */
EXPORT BOOL CloseHandle(intptr_t h)
{
    pthread_mutex_lock(&lock);
    struct handle *e = get(h, 2);
    if (e) e->kind = 0;
    pthread_mutex_unlock(&lock);
    return e != NULL;
}

EXPORT int GetLastError(void) { return last_error; }
EXPORT intptr_t GetModuleHandle(const char *name) { return 0x400000; }
ALIAS(GetModuleHandleA, GetModuleHandle)
ALIAS(GetModuleHandleW, GetModuleHandle)

/* ---- hid.dll ---- */

EXPORT void HidD_GetHidGuid(unsigned char *guid) { memcpy(guid, HID_GUID, 16); }

EXPORT BOOL HidD_GetAttributes(intptr_t h, unsigned char *attributes)
{
    pthread_mutex_lock(&lock);
    struct handle *f = get(h, 1);
    if (f) {
        unsigned short ids[3] = {f->device == MOUSE ? 0x1a81 : 0x04b4, f->device == MOUSE ? 0x220a : 0xe006, (unsigned short)version};
        memcpy(attributes + 4, ids, sizeof ids);
    }
    pthread_mutex_unlock(&lock);
    return f != NULL;
}

EXPORT BOOL HidD_GetPreparsedData(intptr_t h, intptr_t *data)
{
    pthread_mutex_lock(&lock);
    struct handle *f = get(h, 1);
    if (f) *data = report_length(f);
    pthread_mutex_unlock(&lock);
    return f != NULL;
}

EXPORT BOOL HidD_FreePreparsedData(intptr_t data) { return 1; }

EXPORT int HidP_GetCaps(intptr_t data, short *caps)
{
    memset(caps, 0, 64);
    caps[0] = 1;           /* usage */
    caps[1] = (short)0xff00; /* vendor page */
    caps[2] = (short)data; /* input report length */
    caps[3] = (short)data; /* output report length */
    return 0x110000;
}

EXPORT BOOL HidD_GetNumInputBuffers(intptr_t h, int *n) { *n = QUEUE; return 1; }

EXPORT BOOL HidD_FlushQueue(intptr_t h)
{
    pthread_mutex_lock(&lock);
    struct handle *f = get(h, 1);
    if (f) f->qcount = 0;
    pthread_mutex_unlock(&lock);
    return f != NULL;
}

/* Feature report 06 c1: the reply says the firmware is of the new kind (0x0e) and its version. */
static unsigned char feature[8];

EXPORT BOOL HidD_SetFeature(intptr_t h, const unsigned char *buf, int n)
{
    memcpy(feature, buf, n < 8 ? n : 8);
    return get(h, 1) != NULL;
}

EXPORT BOOL HidD_GetFeature(intptr_t h, unsigned char *buf, int n)
{
    if (feature[1] == 0xc1 && n >= 4) { buf[0] = feature[0]; buf[1] = 0xc1; buf[2] = 0x0e; buf[3] = (unsigned char)version; }
    return get(h, 1) != NULL;
}

/* ---- setupapi: the present interfaces of the HID class ---- */

EXPORT intptr_t SetupDiGetClassDevs(const unsigned char *guid, void *enumerator, intptr_t hwnd, int flags)
{
    pthread_mutex_lock(&lock);
    intptr_t h = new_handle(3);
    struct handle *set = get(h, 3);
    const char **paths;
    int n = memcmp(guid, HID_GUID, 16) ? 0 : device_paths(plugged, &paths);
    set->paths = calloc(n + 1, sizeof(char *));
    for (int i = 0; i < n; i++) set->paths[i] = strdup(paths[i]);
    set->npaths = n;
    pthread_mutex_unlock(&lock);
    return h;
}
ALIAS(SetupDiGetClassDevsA, SetupDiGetClassDevs)
ALIAS(SetupDiGetClassDevsW, SetupDiGetClassDevs)

struct interface_data { int cbSize; unsigned char guid[16]; int flags; intptr_t reserved; };

EXPORT BOOL SetupDiEnumDeviceInterfaces(intptr_t h, void *info, const unsigned char *guid, int index, struct interface_data *data)
{
    struct handle *set = get(h, 3);
    if (!set || index < 0 || index >= set->npaths) { set_error(259); return 0; }
    memcpy(data->guid, guid, 16);
    data->flags = 1;
    data->reserved = index;
    return 1;
}

/* The detail is cbSize then the path, in the program's own (8-bit) characters. */
EXPORT BOOL SetupDiGetDeviceInterfaceDetail(intptr_t h, struct interface_data *data, unsigned char *detail, int size, int *required, void *info)
{
    struct handle *set = get(h, 3);
    if (!set || data->reserved < 0 || data->reserved >= set->npaths) { set_error(259); return 0; }
    const char *path = set->paths[data->reserved];
    int need = 4 + (int)strlen(path) + 1;
    if (required) *required = need;
    if (!detail || size < need) { set_error(122); return 0; }
    memcpy(detail + 4, path, strlen(path) + 1);
    return 1;
}
ALIAS(SetupDiGetDeviceInterfaceDetailA, SetupDiGetDeviceInterfaceDetail)
ALIAS(SetupDiGetDeviceInterfaceDetailW, SetupDiGetDeviceInterfaceDetail)

EXPORT int SetupDiDestroyDeviceInfoList(intptr_t h)
{
    pthread_mutex_lock(&lock);
    struct handle *set = get(h, 3);
    if (set) {
        for (int i = 0; i < set->npaths; i++) free(set->paths[i]);
        free(set->paths);
        set->kind = 0;
    }
    pthread_mutex_unlock(&lock);
    return set != NULL;
}
