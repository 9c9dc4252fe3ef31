/*
 * The window registry of the Windows stand-in: one folder ($K2X_WINAPI_DIR, else
 * /tmp/k2x-winapi-<uid>) in which each window is a UNIX socket "<hwnd>.sock", with
 * "<hwnd>.info" beside it holding its class, title and owner's pid, one a line. A window's
 * handle is its owner's pid. A message to a window is one request on its socket, answered with
 * the message's result.
 */
#ifndef K2X_WINDOWS_H
#define K2X_WINDOWS_H
#include <stddef.h>
#include <stdint.h>

struct k2x_request {
	uint32_t msg;
	int64_t wparam;
	int64_t lparam;
	uint32_t len; /* bytes of data that follow: what a WM_COPYDATA carries */
};

const char *k2x_registry_dir(void);
/* 1 when the window is registered and its socket answers. */
int k2x_window_info(intptr_t hwnd, char *cls, size_t ncls, char *title, size_t ntitle, int *pid);
/* Calls cb for each live window until it returns 0. */
void k2x_enum_windows(int (*cb)(intptr_t hwnd, void *ctx), void *ctx);
/* Delivers a message; 0 for a window that is gone. */
int64_t k2x_send(intptr_t hwnd, uint32_t msg, int64_t wparam, int64_t lparam, const void *data, uint32_t len);

#endif
