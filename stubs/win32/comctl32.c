/*
 * Plain stand-in for the drag-image calls of Windows' comctl32.dll, built as libcomctl32.so
 * beside PictureAssembler.exe. No drag image is drawn; every call answers success.
 */
int ImageList_BeginDrag(void *himlTrack, int iTrack, int dxHotspot, int dyHotspot)
{
	return 1;
}

int ImageList_DragEnter(void *hwndLock, int x, int y)
{
	return 1;
}

int ImageList_DragMove(int x, int y)
{
	return 1;
}

int ImageList_DragLeave(void *hwndLock)
{
	return 1;
}

int ImageList_DragShowNolock(int fShow)
{
	return 1;
}

void ImageList_EndDrag(void)
{
}
