/* Stand-in for Win32's user32 and gdi32 under Mono: the five calls that GDI.cs makes, on X11
   and libgdiplus. */
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>

int GdipReleaseDC(void *graphics, void *hdc);
int GdipGetDC(void *graphics, void **hdc);
int GdipCreateSolidFill(unsigned int argb, void **brush);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int width, int height);
int GdipDeleteBrush(void *brush);

typedef struct { int left, top, right, bottom; } RECT;
struct dc { void *hdc; int mode; struct dc *next; };

static Display *display;
static struct dc *dcs;
static const KeySym sides[] = { XK_Shift_L, XK_Shift_R, XK_Control_L, XK_Control_R, XK_Alt_L, XK_Alt_R };

static int held(const char *keys, KeySym sym)
{
  KeyCode code = XKeysymToKeycode(display, sym);
  return code && (keys[code / 8] >> (code % 8) & 1);
}

short GetKeyState(int vk)
{
  char keys[32];
  Window root, child;
  int x, y, wx, wy, down = 0, on = 0;
  unsigned int mask;
  if (!display && !(display = XOpenDisplay(NULL)))
    return 0;
  XQueryKeymap(display, keys);
  XQueryPointer(display, DefaultRootWindow(display), &root, &child, &x, &y, &wx, &wy, &mask);
  if (vk == 1 || vk == 2)
    down = mask & (vk == 1 ? Button1Mask : Button3Mask);
  else if (vk >= 16 && vk <= 18)
    down = held(keys, sides[vk * 2 - 32]) || held(keys, sides[vk * 2 - 31]);
  else if (vk >= 160 && vk <= 165)
    down = held(keys, sides[vk - 160]);
  else if (vk == 32)
    down = held(keys, XK_space);
  else if (vk == 20 || vk == 144)
  {
    down = held(keys, vk == 20 ? XK_Caps_Lock : XK_Num_Lock);
    on = mask & (vk == 20 ? LockMask : Mod2Mask);
  }
  return (down ? 0x8000 : 0) | (on ? 1 : 0);
}

void *CreateSolidBrush(int color)
{
  int *brush = malloc(sizeof *brush);
  *brush = color;
  return brush;
}

int DeleteObject(void *object)
{
  free(object);
  return 1;
}

int SetROP2(void *hdc, int mode)
{
  struct dc *d = dcs;
  int old;
  while (d && d->hdc != hdc)
    d = d->next;
  if (!d)
  {
    d = malloc(sizeof *d);
    d->hdc = hdc;
    d->mode = 13;
    d->next = dcs;
    dcs = d;
  }
  old = d->mode;
  d->mode = mode;
  return old;
}

/* Under Mono the HDC is libgdiplus's Graphics, which refuses to draw while the HDC is out. */
int FillRect(void *hdc, const RECT *r, const int *brush)
{
  void *fill, *again;
  unsigned int c = *brush;
  GdipReleaseDC(hdc, hdc);
  GdipCreateSolidFill(0xFF000000 | (c & 0xFF) << 16 | (c & 0xFF00) | (c >> 16 & 0xFF), &fill);
  GdipFillRectangleI(hdc, fill, r->left, r->top, r->right - r->left, r->bottom - r->top);
  GdipDeleteBrush(fill);
  GdipGetDC(hdc, &again);
  return 1;
}
