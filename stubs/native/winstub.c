/*
 * Stand-in, for running under Mono on Linux, for the Windows DLL entry points TortaVo calls:
 * user32 (RegisterHotKey, UnregisterHotKey, SetWindowLong, GetWindowLong, CallWindowProc, PostMessage),
 * shell32 (ShellExecute) and the JD2000 caller-ID box (JD2000DLL.dll, see Common/Function/declareJD.cs).
 * Each call succeeds and does nothing more; the caller-ID calls only keep the callbacks they are given.
 * The DLL names are mapped to this library by dllmap lines in App.config.
 */
#include <stdint.h>

typedef intptr_t (*wndproc_t)(intptr_t, int, intptr_t, intptr_t);
typedef void (*jd_keypress_t)(const char *key, const char *devid);
typedef int (*jd_readno_t)(const char *teleno, const char *time, const char *devid);

/* user32 */
int RegisterHotKey(intptr_t hwnd, int id, int modifiers, int vk) { return 1; }
int UnregisterHotKey(intptr_t hwnd, int id) { return 1; }
intptr_t SetWindowLong(intptr_t hwnd, int index, intptr_t value) { return 0; }
intptr_t GetWindowLong(intptr_t hwnd, int index) { return 0; }
intptr_t CallWindowProc(intptr_t proc, intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
intptr_t PostMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 1; }

/* shell32: a value over 32 means success */
int ShellExecute(intptr_t hwnd, void *op, void *file, void *params, void *dir, int show) { return 33; }

/* JD2000DLL */
static jd_keypress_t jd_keypress;
static jd_readno_t jd_readno;

void SetKeyPress(jd_keypress_t callback) { jd_keypress = callback; }
int SetReadNo(jd_readno_t callback) { jd_readno = callback; return 1; }
int SetPort(void) { return 1; }
int FindJDDevs(void *ports) { return 1; }
int OpenDevice(void) { return 1; }
int Closedev(void) { return 1; }
int LineStatusChanl(int chanl) { return 0; }
int SetHandup(int ishandup, int chanl) { return 1; }
int DialupChanl(void *telno, int chanl) { return 1; }
