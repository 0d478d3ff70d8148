/* Stand-in for Gdi32.dll: CreateRoundRectRgn, which FrmControlCenter hands to Region.FromHrgn.
 * Mono's Region.FromHrgn clones the handle as a libgdiplus region (GdipCloneRegion), so the
 * "HRGN" made here is a libgdiplus GpRegion: the rectangle with rounded corners, built as a
 * path of four arcs. It is never freed, as on Windows when the caller does not DeleteObject it. */
#include <dlfcn.h>
#include <stddef.h>

typedef int (*CreatePath_t)(int fillMode, void **path);
typedef int (*AddPathArcI_t)(void *path, int x, int y, int w, int h, float start, float sweep);
typedef int (*ClosePathFigure_t)(void *path);
typedef int (*CreateRegionPath_t)(void *path, void **region);
typedef int (*CreateRegionRectI_t)(void *rect, void **region);
typedef int (*DeletePath_t)(void *path);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
{
	static void *lib;
	if (!lib && !(lib = dlopen("libgdiplus.so.0", RTLD_NOW)))
		return NULL;
	CreatePath_t createPath = (CreatePath_t)dlsym(lib, "GdipCreatePath");
	AddPathArcI_t addArc = (AddPathArcI_t)dlsym(lib, "GdipAddPathArcI");
	ClosePathFigure_t closeFigure = (ClosePathFigure_t)dlsym(lib, "GdipClosePathFigure");
	CreateRegionPath_t regionFromPath = (CreateRegionPath_t)dlsym(lib, "GdipCreateRegionPath");
	CreateRegionRectI_t regionFromRect = (CreateRegionRectI_t)dlsym(lib, "GdipCreateRegionRectI");
	DeletePath_t deletePath = (DeletePath_t)dlsym(lib, "GdipDeletePath");
	int w = right - left, h = bottom - top;
	int ew = widthEllipse < w ? widthEllipse : w, eh = heightEllipse < h ? heightEllipse : h;
	void *region = NULL, *path = NULL;
	if (ew < 2 || eh < 2) {
		int rect[4] = { left, top, w, h };
		return regionFromRect && regionFromRect(rect, &region) == 0 ? region : NULL;
	}
	if (!createPath || !addArc || !closeFigure || !regionFromPath || createPath(0, &path) != 0)
		return NULL;
	addArc(path, left, top, ew, eh, 180, 90);
	addArc(path, right - ew, top, ew, eh, 270, 90);
	addArc(path, right - ew, bottom - eh, ew, eh, 0, 90);
	addArc(path, left, bottom - eh, ew, eh, 90, 90);
	closeFigure(path);
	if (regionFromPath(path, &region) != 0)
		region = NULL;
	deletePath(path);
	return region;
}
