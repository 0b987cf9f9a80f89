using System;

namespace PartsComposition
{
	/// <summary>
	/// 当たり判定の矩形。座標はパーツの左上からの相対位置。
	/// </summary>
	public class HitRect
	{
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		/// <summary>
		/// 0xFFFFFFFF はフラグなしを表し、addGraphicHit に渡されない。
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
