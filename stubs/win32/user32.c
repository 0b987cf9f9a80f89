/*
 * Stand-in for Windows' user32.dll on Linux, built as libuser32.so beside PictureAssembler.exe.
 * GetAsyncKeyState reads the real key state from the X server; GetDesktopWindow gives its root window.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>

#define VK_SHIFT 0x10
#define VK_CONTROL 0x11

static Display *display(void)
{
	static Display *d = NULL;
	if (d == NULL)
		d = XOpenDisplay(NULL);
	return d;
}

static int key_down(Display *d, const char *keys, KeySym sym)
{
	KeyCode code = XKeysymToKeycode(d, sym);
	return code != 0 && (keys[code / 8] & (1 << (code % 8)));
}

short GetAsyncKeyState(int vKey)
{
	char keys[32];
	Display *d = display();
	KeySym left, right;
	if (d == NULL)
		return 0;
	switch (vKey)
	{
	case VK_SHIFT:
		left = XK_Shift_L;
		right = XK_Shift_R;
		break;
	case VK_CONTROL:
		left = XK_Control_L;
		right = XK_Control_R;
		break;
	default:
		return 0;
	}
	XQueryKeymap(d, keys);
	return (key_down(d, keys, left) || key_down(d, keys, right)) ? (short)0x8000 : 0;
}

void *GetDesktopWindow(void)
{
	Display *d = display();
	return d == NULL ? NULL : (void *)DefaultRootWindow(d);
}
