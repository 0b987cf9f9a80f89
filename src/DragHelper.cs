/*
 * Declares the comctl32 image-list drag calls and the desktop window lookup as platform calls, so
 * a dragged image can be drawn over the windows under the cursor.
 */
using System;
using System.Runtime.InteropServices;

namespace PictureAssembler
{
	/// <summary>
	/// Win32 calls that show the drag image while a tree node is dragged.
	/// </summary>
	public static class DragHelper
	{
		/// <summary>
		/// The drag runs in order: BeginDrag with the hotspot offset from the cursor, DragEnter,
		/// DragMove while moving, DragLeave, then EndDrag.
		/// </summary>
		[DllImport("comctl32.dll")]
		public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragMove(int x, int y);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragLeave(IntPtr hwndLock);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragShowNolock(bool fShow);

		[DllImport("comctl32.dll")]
		public static extern void ImageList_EndDrag();

		[DllImport("user32.dll")]
		public static extern IntPtr GetDesktopWindow();
	}
}
