/*
 * Stand-in for Windows CE's coredll, not the real library. ControlInput calls these three
 * functions to set the phone keypad's input mode of a text box, which has no meaning on a
 * desktop: they do nothing. Built with gcc into libcoredll.so beside the program.
 */

void *GetCapture(void)
{
	return 0;
}

void *GetWindow(void *hWnd, int uCmd)
{
	return 0;
}

void *SendMessage(void *hWnd, unsigned short msg, unsigned short wParam, unsigned short lParam)
{
	return 0;
}
