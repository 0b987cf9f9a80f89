using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PartsComposition
{
	/// <summary>
	/// MaxRects 法でパーツをシートの空き領域に詰める。
	/// </summary>
	public class MaxRectsBinPack
	{
		public enum FreeRectChoiceHeuristic
		{
			/// <summary>
			/// 入れたあとに残る面積が最も小さい空き矩形を選ぶ。
			/// </summary>
			RectBestAreaFit,
		}

		List<Rectangle> _freeRects = new List<Rectangle>();
		List<KeyValuePair<Parts, Point>> _placed = new List<KeyValuePair<Parts, Point>>();

		/// <summary>
		/// allowRotations は受け取るだけで、パーツを回転させることはない。
		/// </summary>
		public MaxRectsBinPack(int width, int height, bool allowRotations)
		{
			_freeRects.Add(new Rectangle(0, 0, width, height));
		}

		/// <summary>
		/// パーツの Size が入る場所を探して予約する。入らなければ false。
		/// </summary>
		public bool Insert(Parts p, FreeRectChoiceHeuristic method)
		{
			Rectangle best = Rectangle.Empty;
			long bestArea = long.MaxValue;
			int bestShort = int.MaxValue;
			foreach (Rectangle f in _freeRects.Where(f => f.Width >= p.Width && f.Height >= p.Height))
			{
				long area = (long)f.Width * f.Height - (long)p.Width * p.Height;
				int shortSide = Math.Min(f.Width - p.Width, f.Height - p.Height);
				if (area < bestArea || (area == bestArea && shortSide < bestShort))
				{
					best = new Rectangle(f.Location, p.Size);
					bestArea = area;
					bestShort = shortSide;
				}
			}
			if (bestArea == long.MaxValue) return false;

			List<Rectangle> next = new List<Rectangle>();
			foreach (Rectangle f in _freeRects)
			{
				if (!f.IntersectsWith(best))
				{
					next.Add(f);
					continue;
				}
				// 置いた矩形の外側に残る4方向の部分を新しい空き矩形にする
				if (best.Left > f.Left) next.Add(new Rectangle(f.Left, f.Top, best.Left - f.Left, f.Height));
				if (best.Right < f.Right) next.Add(new Rectangle(best.Right, f.Top, f.Right - best.Right, f.Height));
				if (best.Top > f.Top) next.Add(new Rectangle(f.Left, f.Top, f.Width, best.Top - f.Top));
				if (best.Bottom < f.Bottom) next.Add(new Rectangle(f.Left, best.Bottom, f.Width, f.Bottom - best.Bottom));
			}
			// ほかの空き矩形に含まれるものは除く
			_freeRects = next.Where((f, i) => !next.Where((o, j) => j != i && o.Contains(f) && (o != f || j < i)).Any()).ToList();
			_placed.Add(new KeyValuePair<Parts, Point>(p, best.Location));
			return true;
		}

		/// <summary>
		/// 場所の決まったパーツをその位置に動かす。
		/// </summary>
		public void Apply()
		{
			foreach (var kv in _placed)
				kv.Key.Location = kv.Value;
		}
	}
}
