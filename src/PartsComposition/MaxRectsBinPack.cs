using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PartsComposition
{
	/// <summary>
	/// Packs parts into the sheet's free space by the MaxRects method.
	/// </summary>
	public class MaxRectsBinPack
	{
		public enum FreeRectChoiceHeuristic
		{
			/// <summary>
			/// Picks the free rectangle that leaves the least area.
			/// </summary>
			RectBestAreaFit,
		}

		List<Rectangle> _freeRects = new List<Rectangle>();
		List<KeyValuePair<Parts, Point>> _placed = new List<KeyValuePair<Parts, Point>>();

		/// <summary>
		/// allowRotations is taken but parts are never turned.
		/// </summary>
		public MaxRectsBinPack(int width, int height, bool allowRotations)
		{
			_freeRects.Add(new Rectangle(0, 0, width, height));
		}

		/// <summary>
		/// Finds and reserves room for the part's Size; false where it does not fit.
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
				// The parts of the free rectangle left on each side of the placed one become free rectangles.
				if (best.Left > f.Left) next.Add(new Rectangle(f.Left, f.Top, best.Left - f.Left, f.Height));
				if (best.Right < f.Right) next.Add(new Rectangle(best.Right, f.Top, f.Right - best.Right, f.Height));
				if (best.Top > f.Top) next.Add(new Rectangle(f.Left, f.Top, f.Width, best.Top - f.Top));
				if (best.Bottom < f.Bottom) next.Add(new Rectangle(f.Left, best.Bottom, f.Width, f.Bottom - best.Bottom));
			}
			// Free rectangles inside another one are dropped.
			_freeRects = next.Where((f, i) => !next.Where((o, j) => j != i && o.Contains(f) && (o != f || j < i)).Any()).ToList();
			_placed.Add(new KeyValuePair<Parts, Point>(p, best.Location));
			return true;
		}

		/// <summary>
		/// Moves every placed part to its place.
		/// </summary>
		public void Apply()
		{
			foreach (var kv in _placed)
				kv.Key.Location = kv.Value;
		}
	}
}
