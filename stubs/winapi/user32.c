/*
 * Stand-in for the Windows library user32, for running the program under Mono on Linux.
 * Only the calls the program makes. Windows are those of the stand-in's registry (windows.h):
 * the remapping core's stand-in registers its window there. No key is ever held, and the
 * window of the program itself is not in the registry.
 */
#include "windows.h"
#include <errno.h>
#include <string.h>

#define WM_COPYDATA 0x004A

typedef struct {
	intptr_t dwData;
	int cbData;
	void *lpData;
} COPYDATASTRUCT;

/* UTF-16 strings of the Unicode calls; the registry holds ASCII names. */
static void to_utf16(const char *s, uint16_t *out, int max)
{
	int i = 0;
	for (; s[i] && i < max - 1; i++)
		out[i] = (uint16_t)(unsigned char)s[i];
	out[i] = 0;
}

static void from_utf16(const uint16_t *s, char *out, size_t max)
{
	size_t i = 0;
	for (; s && s[i] && i < max - 1; i++)
		out[i] = (char)(s[i] < 0x80 ? s[i] : '?');
	out[i] = 0;
}

short GetAsyncKeyState(int vKey)
{
	(void)vKey;
	return 0;
}

intptr_t SendMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
	int64_t r;
	if (msg == WM_COPYDATA && lParam) {
		const COPYDATASTRUCT *cds = (const COPYDATASTRUCT *)lParam;
		r = k2x_send(hWnd, msg, wParam, cds->dwData, cds->lpData, cds->cbData > 0 ? (uint32_t)cds->cbData : 0);
	} else {
		r = k2x_send(hWnd, msg, wParam, lParam, NULL, 0);
	}
	errno = 0; /* GetLastError: success */
	return (intptr_t)r;
}

struct find_ctx {
	const char *cls, *title;
	intptr_t found;
};

static int find_cb(intptr_t hwnd, void *p)
{
	struct find_ctx *ctx = p;
	char cls[256], title[256];
	if (!k2x_window_info(hwnd, cls, sizeof(cls), title, sizeof(title), NULL))
		return 1;
	if ((ctx->cls && strcmp(ctx->cls, cls) != 0) || (ctx->title && strcmp(ctx->title, title) != 0))
		return 1;
	ctx->found = hwnd;
	return 0;
}

intptr_t FindWindowW(const uint16_t *lpClassName, const uint16_t *lpWindowName)
{
	char cls[256], title[256];
	from_utf16(lpClassName, cls, sizeof(cls));
	from_utf16(lpWindowName, title, sizeof(title));
	struct find_ctx ctx = { lpClassName ? cls : NULL, lpWindowName ? title : NULL, 0 };
	k2x_enum_windows(find_cb, &ctx);
	return ctx.found;
}

typedef int (*WNDENUMPROC)(intptr_t hwnd, intptr_t lParam);

struct enum_ctx {
	WNDENUMPROC proc;
	intptr_t lParam;
};

static int enum_cb(intptr_t hwnd, void *p)
{
	struct enum_ctx *ctx = p;
	return ctx->proc(hwnd, ctx->lParam);
}

int EnumWindows(WNDENUMPROC lpEnumFunc, intptr_t lParam)
{
	struct enum_ctx ctx = { lpEnumFunc, lParam };
	k2x_enum_windows(enum_cb, &ctx);
	return 1;
}

int GetWindowTextW(intptr_t hWnd, uint16_t *lpString, int nMaxCount)
{
	char title[256];
	if (nMaxCount <= 0 || !k2x_window_info(hWnd, NULL, 0, title, sizeof(title), NULL))
		return 0;
	to_utf16(title, lpString, nMaxCount);
	return (int)strlen(title) < nMaxCount ? (int)strlen(title) : nMaxCount - 1;
}

int GetClassNameW(intptr_t hWnd, uint16_t *lpClassName, int nMaxCount)
{
	char cls[256];
	if (nMaxCount <= 0 || !k2x_window_info(hWnd, cls, sizeof(cls), NULL, 0, NULL))
		return 0;
	to_utf16(cls, lpClassName, nMaxCount);
	return (int)strlen(cls) < nMaxCount ? (int)strlen(cls) : nMaxCount - 1;
}

unsigned int GetWindowThreadProcessId(intptr_t hWnd, unsigned int *lpdwProcessId)
{
	int pid = 0;
	if (!k2x_window_info(hWnd, NULL, 0, NULL, 0, &pid))
		return 0;
	if (lpdwProcessId)
		*lpdwProcessId = (unsigned int)pid;
	return (unsigned int)pid;
}
