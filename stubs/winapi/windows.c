/* The window registry of the Windows stand-in (see windows.h). */
#include "windows.h"
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

const char *k2x_registry_dir(void)
{
	static char dir[256];
	const char *env = getenv("K2X_WINAPI_DIR");
	if (env && *env)
		return env;
	snprintf(dir, sizeof(dir), "/tmp/k2x-winapi-%u", (unsigned)getuid());
	return dir;
}

static int k2x_connect(intptr_t hwnd)
{
	struct sockaddr_un addr = { .sun_family = AF_UNIX };
	snprintf(addr.sun_path, sizeof(addr.sun_path), "%s/%ld.sock", k2x_registry_dir(), (long)hwnd);
	int fd = socket(AF_UNIX, SOCK_STREAM, 0);
	if (fd < 0)
		return -1;
	if (connect(fd, (struct sockaddr *)&addr, sizeof(addr)) != 0) {
		close(fd);
		return -1;
	}
	return fd;
}

static void read_line(FILE *f, char *buf, size_t n)
{
	if (!buf || n == 0)
		return;
	buf[0] = 0;
	if (fgets(buf, (int)n, f))
		buf[strcspn(buf, "\n")] = 0;
}

int k2x_window_info(intptr_t hwnd, char *cls, size_t ncls, char *title, size_t ntitle, int *pid)
{
	char path[512], line[32];
	snprintf(path, sizeof(path), "%s/%ld.info", k2x_registry_dir(), (long)hwnd);
	FILE *f = fopen(path, "r");
	if (!f)
		return 0;
	char c[256], t[256];
	read_line(f, c, sizeof(c));
	read_line(f, t, sizeof(t));
	read_line(f, line, sizeof(line));
	fclose(f);
	int fd = k2x_connect(hwnd);
	if (fd < 0)
		return 0;
	close(fd);
	if (cls)
		snprintf(cls, ncls, "%s", c);
	if (title)
		snprintf(title, ntitle, "%s", t);
	if (pid)
		*pid = atoi(line);
	return 1;
}

void k2x_enum_windows(int (*cb)(intptr_t hwnd, void *ctx), void *ctx)
{
	DIR *d = opendir(k2x_registry_dir());
	if (!d)
		return;
	struct dirent *e;
	while ((e = readdir(d)) != NULL) {
		char *end;
		long hwnd = strtol(e->d_name, &end, 10);
		if (end == e->d_name || strcmp(end, ".info") != 0)
			continue;
		if (k2x_window_info(hwnd, NULL, 0, NULL, 0, NULL) && !cb(hwnd, ctx))
			break;
	}
	closedir(d);
}

static int write_all(int fd, const void *p, size_t n)
{
	const char *c = p;
	while (n > 0) {
		ssize_t w = write(fd, c, n);
		if (w <= 0)
			return -1;
		c += w;
		n -= (size_t)w;
	}
	return 0;
}

int64_t k2x_send(intptr_t hwnd, uint32_t msg, int64_t wparam, int64_t lparam, const void *data, uint32_t len)
{
	int fd = k2x_connect(hwnd);
	if (fd < 0)
		return 0;
	struct k2x_request req = { msg, wparam, lparam, len };
	int64_t result = 0;
	if (write_all(fd, &req, sizeof(req)) == 0 && (len == 0 || write_all(fd, data, len) == 0)) {
		if (read(fd, &result, sizeof(result)) != sizeof(result))
			result = 0;
	}
	close(fd);
	return result;
}
