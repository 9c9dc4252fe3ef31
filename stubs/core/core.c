/*
 * Stand-in for the remapping core (keys2xinput_core.exe), for running the program on Linux.
 * It remaps nothing: it registers the core's window (class Keys2XInputClass, title
 * Keys2XInputCore) in the Windows stand-in's window registry (../winapi/windows.h) and answers
 * the core's messages from its own state: the profile path it was handed, remapping on or off,
 * status K2X_STATUS_OK while that path names a file that exists and K2X_STATUS_NONE otherwise,
 * player 1. It prints each message it gets, and ends on WM_CLOSE, SIGTERM or when the process
 * that started it ends.
 */
#include "../winapi/windows.h"
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/prctl.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/un.h>
#include <unistd.h>

#define WM_CLOSE 0x0010
#define WM_COPYDATA 0x004A
#define WM_COPYDATA__WPARAM__K2X_FILE 1
#define WM_K2X__CORE_GET_STATUS 1024
#define WM_K2X__CORE_GET_ENABLE 1025
#define WM_K2X__CORE_SET_ENABLE 1026
#define WM_K2X__CORE_UPDATE_CONFIG 1027
#define WM_K2X__CORE_GET_PLAYER_NUMBER 1028
#define K2X_STATUS_OK 0
#define K2X_STATUS_NONE 0xFFFF

static char sock_path[sizeof(((struct sockaddr_un *)0)->sun_path)], info_path[300];
static char profile[1024];
static int enabled = 1;

static void unregister(void)
{
	unlink(sock_path);
	unlink(info_path);
}

static void on_signal(int sig)
{
	(void)sig;
	unregister();
	_exit(0);
}

static int read_all(int fd, void *p, size_t n)
{
	char *c = p;
	while (n > 0) {
		ssize_t r = read(fd, c, n);
		if (r <= 0)
			return -1;
		c += r;
		n -= (size_t)r;
	}
	return 0;
}

/* The profile path arrives as a Windows path in UTF-16; here its backslashes are folder
 * separators. */
static void set_profile(const uint16_t *s, size_t chars)
{
	size_t i = 0;
	for (; i < chars && s[i] && i < sizeof(profile) - 1; i++)
		profile[i] = s[i] == '\\' ? '/' : (char)(s[i] < 0x80 ? s[i] : '?');
	profile[i] = 0;
}

static int64_t handle(const struct k2x_request *req, const void *data)
{
	struct stat st;
	switch (req->msg) {
	case WM_COPYDATA:
		if (req->wparam != WM_COPYDATA__WPARAM__K2X_FILE)
			return 0;
		set_profile(data, req->len / 2);
		printf("WM_COPYDATA profile %s\n", profile);
		return 1;
	case WM_K2X__CORE_GET_STATUS:
		printf("GET_STATUS\n");
		return (profile[0] && stat(profile, &st) == 0 && S_ISREG(st.st_mode)) ? K2X_STATUS_OK : K2X_STATUS_NONE;
	case WM_K2X__CORE_GET_ENABLE:
		printf("GET_ENABLE\n");
		return enabled;
	case WM_K2X__CORE_SET_ENABLE:
		enabled = req->wparam != 0;
		printf("SET_ENABLE %d\n", enabled);
		return 1;
	case WM_K2X__CORE_UPDATE_CONFIG:
		printf("UPDATE_CONFIG %s\n", profile);
		return 1;
	case WM_K2X__CORE_GET_PLAYER_NUMBER:
		printf("GET_PLAYER_NUMBER\n");
		return 1;
	case WM_CLOSE:
		printf("WM_CLOSE\n");
		return 0;
	}
	printf("message %u\n", req->msg);
	return 0;
}

int main(void)
{
	prctl(PR_SET_PDEATHSIG, SIGTERM);
	signal(SIGTERM, on_signal);
	signal(SIGINT, on_signal);
	signal(SIGPIPE, SIG_IGN);
	setvbuf(stdout, NULL, _IOLBF, 0);

	const char *dir = k2x_registry_dir();
	mkdir(dir, 0700);
	int pid = (int)getpid();
	snprintf(sock_path, sizeof(sock_path), "%s/%d.sock", dir, pid);
	snprintf(info_path, sizeof(info_path), "%s/%d.info", dir, pid);

	struct sockaddr_un addr = { .sun_family = AF_UNIX };
	snprintf(addr.sun_path, sizeof(addr.sun_path), "%s", sock_path);
	int srv = socket(AF_UNIX, SOCK_STREAM, 0);
	unlink(sock_path);
	if (srv < 0 || bind(srv, (struct sockaddr *)&addr, sizeof(addr)) != 0 || listen(srv, 8) != 0) {
		perror("core stand-in: socket");
		return 1;
	}
	FILE *info = fopen(info_path, "w");
	if (!info) {
		perror("core stand-in: info");
		unregister();
		return 1;
	}
	fprintf(info, "Keys2XInputClass\nKeys2XInputCore\n%d\n", pid);
	fclose(info);
	printf("core stand-in: window %d in %s\n", pid, dir);

	for (;;) {
		int fd = accept(srv, NULL, NULL);
		if (fd < 0)
			continue;
		struct k2x_request req;
		char *data = NULL;
		int got = (read_all(fd, &req, sizeof(req)) == 0);
		if (got && req.len < (1u << 20)) {
			data = calloc(1, req.len + 2);
			if (data && (req.len == 0 || read_all(fd, data, req.len) == 0)) {
				int64_t result = handle(&req, data);
				if (write(fd, &result, sizeof(result)) != sizeof(result))
					perror("core stand-in: answer");
			}
		}
		free(data);
		close(fd);
		if (got && req.msg == WM_CLOSE)
			break;
	}
	unregister();
	return 0;
}
