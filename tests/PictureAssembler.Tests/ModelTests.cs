/*
 * Checks the composition model on a sample that pictures written into a fresh temporary folder
 * make up. Sample builds parts and a tree the way the main form does, and saving then reopening
 * must give back every property, hit rectangle, pixel and tree state. The other tests use the same
 * sample to check picking, drag and grid placement, the Lua names taken from the tree, the
 * snapshots of cut rectangles, and the difference between the editor canvas and export drawing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using NUnit.Framework;
using PartsComposition;
using TorlaRio;

namespace PictureAssembler.Tests
{
	/// <summary>
	/// The base class makes a new temporary folder the current directory for each test and restores
	/// the old one afterwards.
	/// </summary>
	[TestFixture]
	public class ModelTests : TempFolderTest
	{
		/// <summary>
		/// Two pictures (a in group grp), a cut rectangle with hit rectangles, and edited properties, as
		/// FormMain builds them.
		/// </summary>
		Composition Sample()
		{
			Composition c = new Composition(64, 48) { FileName = "" };
			// Folder nodes carry image indexes 1 and 2 and an "@" tag, and the reopening check
			// compares both.
			TreeNode root = new TreeNode("G", 1, 2) { Tag = "@G", Name = "G" };
			TreeNode grp = new TreeNode("grp", 1, 2) { Tag = "@grp", Name = "grp" };
			root.Nodes.Add(grp);
			Parts a = Add(c, new Parts(Picture("a", 8, 8, Color.Red), new Point(0, 0)), "a", grp);
			Parts b = Add(c, new Parts(Picture("b", 16, 8, Color.Blue), new Point(16, 0)), "b", root);
			// The cut rectangle has a size but no picture, so it reopens as a null picture.
			Parts cut = Add(c, new Parts(new Point(4, 4), new Size(8, 8)) { FileName = "" }, "cut", root);
			// The names are stored relative to the base path, so reopening from another directory
			// can still find the files.
			a.FileName = PathConverter.AbsolutePathToRelativePath(a.FileName, c.BasePath);
			b.FileName = PathConverter.AbsolutePathToRelativePath(b.FileName, c.BasePath);
			a.Locked = true;
			b.Visible = false;
			b.IgnoreExport = true;
			b.PositionLocked = true;
			// The size is smaller than the 16 by 8 picture, so drawing cuts b to 12 by 6.
			b.Size = new Size(12, 6);
			b.ZoomCenter = new Point(2, 3);
			b.RotateCenter = new Point(4, 5);
			cut.HitAreas.Add(new HitRect() { X = 1, Y = 2, Width = 3, Height = 4 });
			// Only the second rectangle sets flags, and the first keeps the default 0xFFFFFFFF.
			cut.HitAreas.Add(new HitRect() { Width = 8, Height = 8, Flags = 5 });
			c.BaseGraphicName = "sheet";
			c.ExportGfxPath = "gfx/";
			// Only grp is expanded, and reopening must keep root collapsed and grp open.
			grp.Expand();
			// The tree is captured only after every node has been added.
			c.Tree = new TreeNodeData(root);
			return c;
		}

		static Parts Add(Composition c, Parts p, string name, TreeNode parent)
		{
			p.Name = name;
			c.PartsList.Add(p.Key, p);
			// The node's Name is the part's key, which links the tree node back to the entry in
			// PartsList.
			p.ReferenceNode = new TreeNode(name, 0, 0) { Name = p.Key };
			parent.Nodes.Add(p.ReferenceNode);
			// The Lua name is read from the node's path, so it is set only after the node is
			// placed under its parent.
			p.UpdateLuaName();
			return p;
		}

		/// <summary>
		/// Opens the file from another current directory, as FormMain.OpenComposition does, and compares it.
		/// </summary>
		void OpenAndCompare(string file)
		{
			// Starting from the temporary path shows that opening moves the current directory to
			// the file's folder.
			Environment.CurrentDirectory = Path.GetTempPath();
			Composition c = Composition.FromCompositionExport(CompositionExport.FromFile(file), true);
			Assert.AreEqual(Path.GetDirectoryName(Path.GetFullPath(file)), Environment.CurrentDirectory);
			Assert.AreEqual(file, c.FileName);
			Assert.IsFalse(c.Modified);
			// The pictures are reloaded after opening, when their relative names resolve against
			// the new current directory.
			foreach (Parts p in c.PartsList.Values) p.ReloadPicture();
			Assert.AreEqual(new Size(64, 48), c.Size);
			Assert.AreEqual("sheet", c.BaseGraphicName);
			Assert.AreEqual("gfx/", c.ExportGfxPath);
			Parts[] ps = c.PartsList.Values.ToArray();
			CollectionAssert.AreEqual(new[] { "a", "b", "cut" }, ps.Select(p => p.Name));
			Assert.IsTrue(ps[0].Locked);
			Assert.AreEqual(new Size(8, 8), ps[0].OriginalSize);
			Assert.IsFalse(ps[1].Visible);
			Assert.IsTrue(ps[1].IgnoreExport && ps[1].PositionLocked);
			Assert.AreEqual(new Point(16, 0), ps[1].Location);
			Assert.AreEqual(new Size(12, 6), ps[1].Size);
			Assert.AreEqual(new Point(2, 3), ps[1].ZoomCenter);
			Assert.AreEqual(new Point(4, 5), ps[1].RotateCenter);
			Assert.IsTrue(ps[2].IsNullPicture);
			Assert.AreEqual(new[] { 1, 2, 3, 4 }, new[] { ps[2].HitAreas[0].X, ps[2].HitAreas[0].Y, ps[2].HitAreas[0].Width, ps[2].HitAreas[0].Height });
			Assert.AreEqual(0xFFFFFFFF, ps[2].HitAreas[0].Flags);
			Assert.AreEqual(5u, ps[2].HitAreas[1].Flags);
			// Part a is red from (0,0) to (8,8), so pixel (1,1) shows that its picture loaded.
			using (Bitmap bmp = Render(c, false))
				Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
			TreeNode root = c.Tree.ToTreeNode();
			Assert.AreEqual("@G", root.Tag);
			Assert.AreEqual(ps[0].Key, root.Nodes[0].Nodes[0].Name);
			Assert.AreEqual("@grp", root.Nodes[0].Tag);
			Assert.AreEqual(new[] { 1, 2 }, new[] { root.Nodes[0].ImageIndex, root.Nodes[0].SelectedImageIndex });
			// A node's expansion shows only once it is in a TreeView, so the restored state is
			// checked after adding it.
			new TreeView().Nodes.Add(root);
			Assert.IsTrue(root.Nodes[0].IsExpanded);
			Assert.IsFalse(root.IsExpanded);
		}

		[Test]
		public void SavedCompositionOpensAgainFromAnotherDirectory()
		{
			Composition c = Sample();
			c.Save(Path.Combine(Dir, "x.apc"));
			Assert.AreEqual("x.apc", c.FileTitle);
			OpenAndCompare(Path.Combine(Dir, "x.apc"));
		}

		[Test]
		public void SaveAsIntoAnotherFolderStillFindsThePictures()
		{
			Composition c = Sample();
			Assert.AreEqual("無題", c.FileTitle);
			c.Save(Path.Combine(Dir, "x.apc"));
			string file = Path.Combine(Dir, "sub", "deeper", "y.apc");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			// Saving into a deeper folder must rewrite the relative names, since the pictures stay
			// in Dir.
			c.Save(file);
			OpenAndCompare(file);
		}

		[Test]
		public void PickSkipsLockedAndHiddenParts()
		{
			Composition c = Sample();
			Parts[] ps = c.PartsList.Values.ToArray();
			// Point (5,5) lies in both a (0..8) and the cut rectangle (4..12), and a is locked.
			Assert.AreSame(ps[2], c.Pick(new Point(5, 5)), "the cut rectangle lies on top of locked a");
			Assert.IsNull(c.Pick(new Point(1, 1)), "a is locked");
			Assert.IsNull(c.Pick(new Point(20, 2)), "b is hidden");
			ps[1].Visible = true;
			Assert.AreSame(ps[1], c.Pick(new Point(20, 2)));
			// The whole canvas holds b and the cut rectangle, while locked a is left out.
			CollectionAssert.AreEqual(new[] { ps[1], ps[2] }, c.PickRegion(new Rectangle(0, 0, 64, 48)));
			// Neither b (x 16..28) nor the cut rectangle (from 4) lies wholly inside 5,5,20,20.
			Assert.IsEmpty(c.PickRegion(new Rectangle(5, 5, 20, 20)), "only parts wholly inside are picked");
		}

		[Test]
		public void DragMovesTheShownRectangleUntilApplied()
		{
			Parts p = new Parts(new Point(0, 0), new Size(10, 10));
			p.HitAreas.Add(new HitRect() { Width = 10, Height = 10 });
			p.SetTempLocation(new Point(95, 50));
			// The part is 10 wide, so the x of 95 is pulled back to 90 to stay inside the 100 by
			// 100 bound.
			p.AlignInBound(new Rectangle(0, 0, 100, 100));
			using (Bitmap bmp = new Bitmap(120, 120))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				p.DrawSelectedLine(g);
				Assert.AreNotEqual(0, bmp.GetPixel(90, 50).A, "shown at (90,50), kept inside the bound");
				Assert.AreEqual(0, bmp.GetPixel(95, 55).A);
			}
			// Only the shown rectangle moved, and Location changes on ApplyTempLocation.
			Assert.AreEqual(new Point(0, 0), p.Location);
			// The grid rounds to the nearest multiple: 90/16 is 5.6, giving 96, and 50/16 is 3.1,
			// giving 48.
			p.AlignToGrid(16, 16);
			p.ApplyTempLocation();
			Assert.AreEqual(new Point(96, 48), p.Location);
			// A negative position is clamped to the bound's corner, 0,0.
			p.SetTempLocation(new Point(-5, -5));
			p.AlignInBound(new Rectangle(0, 0, 100, 100));
			p.ApplyTempLocation();
			Assert.AreEqual(new Point(0, 0), p.Location);
		}

		[Test]
		public void LuaNameFollowsTheTree()
		{
			TreeNode root = new TreeNode("G");
			TreeNode walk = new TreeNode("walk");
			TreeNode dotted = new TreeNode("v1.0");
			root.Nodes.AddRange(new[] { walk, dotted });
			string[] names = { "1", "stand", "true" };
			// A numeric name becomes [1], a plain one .stand, a dotted folder a quoted key, and
			// "true" a boolean key.
			string[] expected = { "G.walk[1]", "G.walk.stand", "G[\"v1.0\"][true]" };
			for (int i = 0; i < names.Length; i++)
			{
				Parts p = new Parts(Point.Empty, new Size(1, 1)) { Name = names[i] };
				p.ReferenceNode = new TreeNode(names[i]);
				(i < 2 ? walk : dotted).Nodes.Add(p.ReferenceNode);
				p.UpdateLuaName();
				Assert.AreEqual(expected[i], p.LuaName);
				// UpdateLuaName also writes the name into the node's Tag.
				Assert.AreEqual(expected[i], p.ReferenceNode.Tag);
			}
		}

		[Test]
		public void SnapshotGivesACutRectangleWhatLiesBelowIt()
		{
			Composition c = Sample();
			Parts[] ps = c.PartsList.Values.ToArray();
			// The cut rectangle is taken first, while a still lies below it.
			c.SnapshotParts(ps[2]);
			c.SnapshotParts(ps[0]);
			ps[0].Location = new Point(40, 40);
			using (Bitmap bmp = Render(c, false))
			{
				Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(5, 5).ToArgb(), "the cut rectangle keeps a's pixels");
				// Pixel (11,11) is inside the cut rectangle (4..12) but outside a's old area
				// (0..8).
				Assert.AreEqual(0, bmp.GetPixel(11, 11).A, "a did not lie there");
				// Part a now covers 40..48 and still draws its own red.
				Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(47, 47).ToArgb(), "a keeps its own picture");
			}
		}

		[Test]
		public void CanvasLeavesHiddenPartsOutAndOutlinesCutRectangles()
		{
			Composition c = Sample();
			// Moving a away leaves the pixels of b and the cut rectangle clear.
			c.PartsList.Values.First().Location = new Point(40, 20);
			using (Bitmap canvas = Render(c, true))
			using (Bitmap export = Render(c, false))
			{
				// The editor canvas leaves out hidden b, but export still draws it.
				Assert.AreEqual(0, canvas.GetPixel(17, 1).A, "b is hidden on the canvas");
				Assert.AreEqual(Color.Blue.ToArgb(), export.GetPixel(17, 1).ToArgb(), "and exported");
				Assert.AreEqual(Color.Blue.ToArgb(), export.GetPixel(27, 5).ToArgb());
				// Part b covers x 16..27 and y 0..5, so (27,5) is blue and (28,6) is empty.
				Assert.AreEqual(0, export.GetPixel(28, 6).A, "b is cut to its size");
				// The outline appears only on the canvas, at the cut rectangle's corner (4,4).
				Assert.AreNotEqual(0, canvas.GetPixel(4, 4).A, "the cut rectangle is outlined");
				Assert.AreEqual(0, export.GetPixel(4, 4).A);
			}
		}
	}
}
