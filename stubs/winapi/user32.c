/*
 * Stand-in for the Windows library user32, for running the program under Mono on Linux.
 * Only the calls the program makes: no key is ever held, and a message to a window this
 * stand-in does not know is answered with 0.
 */
#include <errno.h>
#include <stdint.h>

short GetAsyncKeyState(int vKey)
{
	(void)vKey;
	return 0;
}

intptr_t SendMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
	(void)hWnd; (void)msg; (void)wParam; (void)lParam;
	errno = 0;
	return 0;
}
