/* Stand-in for the two gdi32 functions that Form_main.SaveScreen calls: Mono maps gdi32.dll to
 * libgdiplus, which has neither. The program's App.config maps gdi32.dll to this library. CreateDC
 * returns the graphics of a 1x1 bitmap, which Mono's Graphics.FromHdc accepts; GetDeviceCaps answers
 * the X display's height for both resolution indexes it is asked (VERTRES, 10, and DESKTOPVERTRES,
 * 117), as on an unscaled display. */
typedef struct _XDisplay Display;
extern Display *XOpenDisplay(const char *name);
extern int XDefaultScreen(Display *display);
extern int XDisplayHeight(Display *display, int screen);
extern int XCloseDisplay(Display *display);
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
extern int GdipGetImageGraphicsContext(void *image, void **graphics);

#define PixelFormat32bppARGB 0x26200A

void *CreateDC(const char *driver, const char *device, const char *output, const void *initData)
{
    void *bitmap = 0, *graphics = 0;

    if (GdipCreateBitmapFromScan0(1, 1, 0, PixelFormat32bppARGB, 0, &bitmap) != 0)
        return 0;
    if (GdipGetImageGraphicsContext(bitmap, &graphics) != 0)
        return 0;
    return graphics;
}

int GetDeviceCaps(void *hdc, int index)
{
    Display *display = XOpenDisplay(0);
    int height;

    if (!display)
        return 0;
    height = XDisplayHeight(display, XDefaultScreen(display));
    XCloseDisplay(display);
    return height;
}
