using System;
using System.Drawing;

namespace PartsComposition.CustomUI
{
	/// <summary>
	/// A rectangle between an anchor and the dragged corner across from it.
	/// </summary>
	public class Rubberband
	{
		Point _anchor;

		public Rectangle Rectangle { get; private set; }
		public Point Location { get { return Rectangle.Location; } }
		public Size Size { get { return Rectangle.Size; } }
		public int Width { get { return Rectangle.Width; } }
		public int Height { get { return Rectangle.Height; } }

		public void Setup(Point anchor, Size size)
		{
			_anchor = anchor;
			Rectangle = new Rectangle(anchor, size);
		}

		/// <summary>
		/// Moves the corner across from the anchor to p. The size stays non-negative whichever way it is dragged.
		/// </summary>
		public void ResizeSW(Point p)
		{
			Rectangle = Rectangle.FromLTRB(Math.Min(_anchor.X, p.X), Math.Min(_anchor.Y, p.Y), Math.Max(_anchor.X, p.X), Math.Max(_anchor.Y, p.Y));
		}

		public void Clear()
		{
			_anchor = Point.Empty;
			Rectangle = Rectangle.Empty;
		}
	}
}
