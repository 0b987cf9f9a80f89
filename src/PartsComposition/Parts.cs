using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PartsComposition
{
	/// <summary>
	/// One picture on the sheet, or a cut rectangle with no picture file.
	/// </summary>
	public class Parts
	{
		Point _location;
		/// <summary>
		/// Where the part is shown during a drag. ApplyTempLocation makes it the Location.
		/// </summary>
		Point _tempLocation;
		bool _selected;

		/// <summary>
		/// An empty part, filled in when a .apc file is read.
		/// </summary>
		public Parts()
		{
			Visible = true;
			HitAreas = new List<HitRect>();
		}

		/// <summary>
		/// Loads the picture from path, which is its Key and FileName.
		/// </summary>
		public Parts(string path, Point location) : this()
		{
			Key = path;
			FileName = path;
			Location = location;
			ReloadPicture();
			Size = OriginalSize;
		}

		/// <summary>
		/// A cut rectangle with no picture file. Its Key is a new unique string.
		/// </summary>
		public Parts(Point location, Size size) : this()
		{
			Key = Guid.NewGuid().ToString();
			Location = location;
			Size = size;
			OriginalSize = size;
		}

		[Browsable(false)]
		public string Name { get; set; }
		public string FileName { get; set; }
		[Browsable(false)]
		public string Key { get; set; }
		[Browsable(false)]
		public string LuaName { get; set; }
		[Browsable(false), XmlIgnore]
		public TreeNode ReferenceNode { get; set; }
		/// <summary>
		/// The picture shown. For a cut rectangle SnapshotParts makes it.
		/// </summary>
		[XmlIgnore]
		internal Image Picture { get; set; }

		public Point Location
		{
			get { return _location; }
			set { _location = _tempLocation = value; }
		}
		public Size Size { get; set; }
		[Browsable(false), XmlIgnore]
		public int X
		{
			get { return Location.X; }
			set { Location = new Point(value, Location.Y); }
		}
		[Browsable(false), XmlIgnore]
		public int Y
		{
			get { return Location.Y; }
			set { Location = new Point(Location.X, value); }
		}
		[Browsable(false), XmlIgnore]
		public int Width
		{
			get { return Size.Width; }
			set { Size = new Size(value, Size.Height); }
		}
		[Browsable(false), XmlIgnore]
		public int Height
		{
			get { return Size.Height; }
			set { Size = new Size(Size.Width, value); }
		}
		public Size OriginalSize { get; set; }
		/// <summary>
		/// Cannot be picked on the canvas.
		/// </summary>
		public bool Locked { get; set; }
		/// <summary>
		/// Can be selected but not moved.
		/// </summary>
		public bool PositionLocked { get; set; }
		public bool Visible { get; set; }
		public bool IgnoreExport { get; set; }
		public Point ZoomCenter { get; set; }
		public Point RotateCenter { get; set; }
		public List<HitRect> HitAreas { get; set; }
		public bool IsNullPicture
		{
			get { return string.IsNullOrEmpty(FileName); }
		}

		/// <summary>
		/// The shown rectangle; during a drag, where the part is being moved.
		/// </summary>
		Rectangle ShownRectangle
		{
			get { return new Rectangle(_tempLocation, Size); }
		}

		/// <summary>
		/// Sets LuaName, and the node's Tag, to the Lua access path through ReferenceNode's parents, with Name last.
		/// </summary>
		public void UpdateLuaName()
		{
			List<string> names = new List<string>() { Name };
			for (TreeNode n = ReferenceNode == null ? null : ReferenceNode.Parent; n != null; n = n.Parent)
				names.Insert(0, n.Text);
			string path = "";
			foreach (string name in names)
				path = LuaExporter.KeyPath(path, name);
			LuaName = path;
			if (ReferenceNode != null) ReferenceNode.Tag = LuaName;
		}

		public void SetSelectState(bool selected)
		{
			_selected = selected;
		}

		public bool IsSelected()
		{
			return _selected;
		}

		public void SetTempLocation(Point p)
		{
			_tempLocation = p;
		}

		/// <summary>
		/// Keeps the shown rectangle inside bound.
		/// </summary>
		public void AlignInBound(Rectangle bound)
		{
			_tempLocation.X = Math.Max(bound.Left, Math.Min(_tempLocation.X, bound.Right - Size.Width));
			_tempLocation.Y = Math.Max(bound.Top, Math.Min(_tempLocation.Y, bound.Bottom - Size.Height));
		}

		/// <summary>
		/// Snaps the shown position to the nearest grid point.
		/// </summary>
		public void AlignToGrid(int w, int h)
		{
			_tempLocation = new Point((int)Math.Round((float)_tempLocation.X / w) * w, (int)Math.Round((float)_tempLocation.Y / h) * h);
		}

		public void ApplyTempLocation()
		{
			Location = _tempLocation;
		}

		public void DrawSelectedLine(Graphics g)
		{
			Rectangle r = ShownRectangle;
			g.DrawRectangle(Pens.Blue, r.X, r.Y, r.Width - 1, r.Height - 1);
		}

		public void DrawHitRects(Graphics g, Color color)
		{
			using (Pen pen = new Pen(color))
			{
				foreach (HitRect h in HitAreas)
					g.DrawRectangle(pen, _tempLocation.X + h.X, _tempLocation.Y + h.Y, h.Width - 1, h.Height - 1);
			}
		}

		/// <summary>
		/// Loads the picture again from FileName. Relative names resolve against the current directory.
		/// </summary>
		public void ReloadPicture()
		{
			if (IsNullPicture) return;
			using (FileStream fs = File.OpenRead(FileName))
			using (Image img = Image.FromStream(fs))
			{
				Picture = new Bitmap(img);
			}
			OriginalSize = Picture.Size;
		}
	}
}
