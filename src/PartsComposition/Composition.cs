using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

using TorlaRio;

namespace PartsComposition
{
	/// <summary>
	/// One sheet and the parts laid out on it.
	/// </summary>
	public class Composition
	{
		public Composition()
		{
			PartsList = new Dictionary<string, Parts>();
			BaseGraphicName = "base";
			ExportGfxPath = "";
			ExportFileName = "";
		}

		public Composition(int width, int height) : this()
		{
			Size = new Size(width, height);
		}

		public string FileName { get; set; }
		public string FileTitle
		{
			get { return string.IsNullOrEmpty(FileName) ? "無題" : Path.GetFileName(FileName); }
		}
		public bool Modified { get; set; }
		/// <summary>
		/// The folder of FileName, or the current directory while there is no file name.
		/// </summary>
		public string BasePath
		{
			get { return string.IsNullOrEmpty(FileName) ? Environment.CurrentDirectory : Path.GetDirectoryName(Path.GetFullPath(FileName)); }
		}
		public Size Size { get; set; }
		/// <summary>
		/// Parts by Key. They are drawn and picked in this order, later ones on top.
		/// </summary>
		public Dictionary<string, Parts> PartsList { get; set; }
		public string BaseGraphicName { get; set; }
		public string ExportGfxPath { get; set; }
		public string ExportFileName { get; set; }
		public TreeNodeData Tree { get; set; }

		/// <summary>
		/// With editor true it draws the canvas (hidden parts left out, cut rectangles outlined); with false, the exported sheet.
		/// </summary>
		public void DrawTo(Graphics g, bool editor)
		{
			using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dot })
			{
				foreach (Parts p in PartsList.Values)
				{
					if (editor && !p.Visible) continue;
					DrawPicture(g, p, p.Location);
					if (editor && p.IsNullPicture)
						g.DrawRectangle(pen, p.X, p.Y, p.Width - 1, p.Height - 1);
				}
			}
		}

		/// <summary>
		/// Draws the part's picture, cut to its Size, at location.
		/// </summary>
		internal static void DrawPicture(Graphics g, Parts p, Point location)
		{
			if (p.Picture == null) return;
			Rectangle src = Rectangle.Intersect(new Rectangle(Point.Empty, p.Size), new Rectangle(Point.Empty, p.Picture.Size));
			g.DrawImage(p.Picture, new Rectangle(location, src.Size), src, GraphicsUnit.Pixel);
		}

		public void DrawBoundsTo(Graphics g)
		{
			g.DrawRectangle(Pens.Black, 0, 0, Size.Width - 1, Size.Height - 1);
		}

		/// <summary>
		/// The topmost visible, unlocked part under the point, or null.
		/// </summary>
		public Parts Pick(Point p)
		{
			return PartsList.Values.Reverse().FirstOrDefault(pt => pt.Visible && !pt.Locked && new Rectangle(pt.Location, pt.Size).Contains(p));
		}

		/// <summary>
		/// The visible, unlocked parts that lie wholly inside the rectangle.
		/// </summary>
		public List<Parts> PickRegion(Rectangle r)
		{
			return PartsList.Values.Where(pt => pt.Visible && !pt.Locked && r.Contains(new Rectangle(pt.Location, pt.Size))).ToList();
		}

		/// <summary>
		/// Gives a cut rectangle the picture that the other parts show inside it. A part with a picture file keeps its own.
		/// </summary>
		public void SnapshotParts(Parts p)
		{
			if (!p.IsNullPicture || p.Width <= 0 || p.Height <= 0) return;
			Bitmap bmp = new Bitmap(p.Width, p.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				foreach (Parts other in PartsList.Values.Where(o => !o.IsNullPicture))
					DrawPicture(g, other, new Point(other.X - p.X, other.Y - p.Y));
			}
			p.Picture = bmp;
		}

		public void UpdateAllLuaName()
		{
			foreach (Parts p in PartsList.Values)
				p.UpdateLuaName();
		}

		/// <summary>
		/// Saves as XML. Picture file names are made relative to the new file's folder.
		/// </summary>
		public void Save(string file)
		{
			string oldBase = BasePath;
			string newBase = Path.GetDirectoryName(Path.GetFullPath(file));
			foreach (Parts p in PartsList.Values.Where(pt => !pt.IsNullPicture))
				p.FileName = PathConverter.AbsolutePathToRelativePath(Path.Combine(oldBase, p.FileName), newBase);
			FileName = file;
			new CompositionExport
			{
				Size = Size,
				BaseGraphicName = BaseGraphicName,
				ExportGfxPath = ExportGfxPath,
				ExportFileName = ExportFileName,
				Tree = Tree,
				Parts = PartsList.Values.ToList(),
			}.Save(file);
		}

		/// <summary>
		/// Makes the composition that was read. With setCurrentDirectory true, the current directory becomes its
		/// BasePath, so that relative picture names are found.
		/// </summary>
		public static Composition FromCompositionExport(CompositionExport ce, bool setCurrentDirectory)
		{
			Composition c = new Composition()
			{
				FileName = Path.GetFullPath(ce.FileName),
				Size = ce.Size,
				BaseGraphicName = ce.BaseGraphicName,
				ExportGfxPath = ce.ExportGfxPath,
				ExportFileName = ce.ExportFileName,
				Tree = ce.Tree,
				PartsList = ce.Parts.ToDictionary(p => p.Key),
			};
			if (setCurrentDirectory) Environment.CurrentDirectory = c.BasePath;
			return c;
		}
	}
}
