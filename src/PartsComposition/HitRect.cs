using System;

namespace PartsComposition
{
	/// <summary>
	/// A hit rectangle, relative to the part's top left.
	/// </summary>
	public class HitRect
	{
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		/// <summary>
		/// 0xFFFFFFFF means no flags, and is left out of addGraphicHit.
		/// </summary>
		public uint Flags { get; set; }

		public HitRect()
		{
			Flags = 0xFFFFFFFF;
		}

		public HitRect(HitRect src)
		{
			X = src.X;
			Y = src.Y;
			Width = src.Width;
			Height = src.Height;
			Flags = src.Flags;
		}
	}
}
