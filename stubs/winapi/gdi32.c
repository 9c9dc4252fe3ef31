/*
 * Stand-in for the Windows library gdi32, for running the program under Mono on Linux.
 * Only the calls the program makes: CreateRoundRectRgn gives a libgdiplus region (the handle
 * that Mono's Region.FromHrgn takes), rounded as asked; DeleteObject frees it.
 */
#include <stdint.h>

typedef void GpPath;
typedef void GpRegion;

/* libgdiplus, already loaded by System.Drawing. */
extern int GdipCreatePath(int fillMode, GpPath **path);
extern int GdipAddPathArc(GpPath *path, float x, float y, float width, float height, float startAngle, float sweepAngle);
extern int GdipClosePathFigure(GpPath *path);
extern int GdipDeletePath(GpPath *path);
extern int GdipCreateRegionPath(GpPath *path, GpRegion **region);
extern int GdipDeleteRegion(GpRegion *region);

/* Like Windows, the rectangle excludes its right and bottom edges, and w and h are the width
 * and height of the ellipse that rounds the corners. */
void *CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
{
	GpPath *path = 0;
	GpRegion *region = 0;
	float width = (float)(x2 - x1), height = (float)(y2 - y1);
	float ew = w > width ? width : (float)w, eh = h > height ? height : (float)h;

	if (GdipCreatePath(0, &path) != 0)
		return 0;
	if (ew < 1 || eh < 1) {
		ew = eh = 0.001f;
	}
	GdipAddPathArc(path, x1, y1, ew, eh, 180, 90);
	GdipAddPathArc(path, x2 - ew, y1, ew, eh, 270, 90);
	GdipAddPathArc(path, x2 - ew, y2 - eh, ew, eh, 0, 90);
	GdipAddPathArc(path, x1, y2 - eh, ew, eh, 90, 90);
	GdipClosePathFigure(path);
	GdipCreateRegionPath(path, &region);
	GdipDeletePath(path);
	return region;
}

int DeleteObject(void *handle)
{
	return handle != 0 && GdipDeleteRegion(handle) == 0;
}
