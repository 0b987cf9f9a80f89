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
	/// 1枚のシートと、その上に置かれたパーツ。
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
		/// FileName のフォルダ。ファイル名がまだなければカレントディレクトリ。
		/// </summary>
		public string BasePath
		{
			get { return string.IsNullOrEmpty(FileName) ? Environment.CurrentDirectory : Path.GetDirectoryName(Path.GetFullPath(FileName)); }
		}
		public Size Size { get; set; }
		/// <summary>
		/// Key で引けるパーツ。描画と選択はこの順で重なる（後のものが上）。
		/// </summary>
		public Dictionary<string, Parts> PartsList { get; set; }
		public string BaseGraphicName { get; set; }
		public string ExportGfxPath { get; set; }
		public string ExportFileName { get; set; }
		public TreeNodeData Tree { get; set; }

		/// <summary>
		/// editor が true ならキャンバス用（非表示のパーツを除き、切り出し矩形を枠で示す）、false なら書き出し用。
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
		/// パーツの画像を Size で切り取って location に描く。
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
		/// 点の下にある、表示されていてロックされていない一番上のパーツ。なければ null。
		/// </summary>
		public Parts Pick(Point p)
		{
			return PartsList.Values.Reverse().FirstOrDefault(pt => pt.Visible && !pt.Locked && new Rectangle(pt.Location, pt.Size).Contains(p));
		}

		/// <summary>
		/// 矩形の内側にある、表示されていてロックされていないパーツ。
		/// </summary>
		public List<Parts> PickRegion(Rectangle r)
		{
			return PartsList.Values.Where(pt => pt.Visible && !pt.Locked && r.Contains(new Rectangle(pt.Location, pt.Size))).ToList();
		}

		/// <summary>
		/// 切り出し矩形に、その範囲で他のパーツが見せている画像を持たせる。画像ファイルを持つパーツはそのまま。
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
		/// XML で保存する。画像のファイル名は保存先のフォルダからの相対パスにする。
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
		/// 読み込んだ内容からコンポジションを作る。setCurrentDirectory が true なら、相対パスの画像が見つかるよう
		/// カレントディレクトリを BasePath にする。
		/// </summary>
		public static Composition FromCompositionExport(CompositionExport ce, bool setCurrentDirectory)
		{
			Composition c = new Composition()
			{
				FileName = ce.FileName,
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
