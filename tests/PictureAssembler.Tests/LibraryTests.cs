/*
 * Checks several library pieces, each driven directly with no saved composition. One test checks
 * the Lua text the exporter writes for nested tables, and one checks MaxRects packing into a fixed
 * bin. Another checks the rubberband rectangle as a drag crosses its anchor. The last checks the
 * hit rectangle editor, which edits the caller's list in place and keeps a separate backup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using NUnit.Framework;
using PartsComposition;
using PartsComposition.CustomUI;

namespace PictureAssembler.Tests
{
	[TestFixture]
	public class LibraryTests
	{
		[Test]
		public void LuaExporterWritesNestedTablesWithTheTreesKeys()
		{
			LuaExporter le = new LuaExporter();
			// At the top level a table line reads "G = G or {}", so a table that already exists is
			// kept, not replaced.
			le.NewTableIfBlank("G");
			// With the third argument true the entry becomes a local variable, and its bare name
			// is returned for later use.
			Assert.AreEqual("base", le.NewTableEntry("base", "loadGraphic(\"a.png\")", true));
			le.NewTableIfBlank("walk");
			// A numeric key goes in brackets unquoted, giving G.walk[1], not G.walk.1.
			Assert.AreEqual("G.walk[1]", le.NewTableEntry("1", "cutGraphic(base,0,0,8,8)"));
			le.NewTableIfBlank("v1.0");
			// A key with a dot is quoted in brackets, while "false" stays a literal boolean key.
			Assert.AreEqual("G.walk[\"v1.0\"][false]", le.NewTableEntry("false", "1"));
			// Closing returns to G.walk, so a statement added next is written as it is, after the
			// inner table.
			le.CloseTable();
			le.AddStatement("setGraphicCenter(G.walk[1],0,0,0);");
			le.CloseTable();
			// After two closes the entry belongs to G itself, giving G.stand.
			Assert.AreEqual("G.stand", le.NewTableEntry("stand", "2"));
			le.CloseTable();
			// Every line ends with a newline, hence the empty last element.
			Assert.AreEqual(string.Join(Environment.NewLine, new[] {
				"G = G or {}",
				"local base = loadGraphic(\"a.png\")",
				"G.walk = G.walk or {}",
				"G.walk[1] = cutGraphic(base,0,0,8,8)",
				"G.walk[\"v1.0\"] = G.walk[\"v1.0\"] or {}",
				"G.walk[\"v1.0\"][false] = 1",
				"setGraphicCenter(G.walk[1],0,0,0);",
				"G.stand = 2",
				"" }), le.ToString());
		}

		[Test]
		public void MaxRectsPacksWithoutOverlapAndLeavesWhatDoesNotFit()
		{
			// The first three areas add up to 256 + 512 + 256 = 1024, which fills the 32 by 32 bin
			// exactly, and 40 by 8 is wider than the bin.
			Size[] sizes = { new Size(16, 16), new Size(32, 16), new Size(16, 16), new Size(40, 8) };
			Parts[] ps = sizes.Select(s => new Parts(new Point(100, 100), s)).ToArray();
			MaxRectsBinPack mrb = new MaxRectsBinPack(32, 32, false);
			bool[] placed = ps.Select(p => mrb.Insert(p, MaxRectsBinPack.FreeRectChoiceHeuristic.RectBestAreaFit)).ToArray();
			Assert.AreEqual(new[] { true, true, true, false }, placed);
			// Insert only records a placement, and the parts keep their locations until Apply.
			Assert.AreEqual(new Point(100, 100), ps[0].Location, "nothing moves before Apply");
			mrb.Apply();
			Rectangle[] rs = ps.Take(3).Select(p => new Rectangle(p.Location, p.Size)).ToArray();
			foreach (Rectangle r in rs)
				Assert.IsTrue(new Rectangle(0, 0, 32, 32).Contains(r), r.ToString());
			for (int i = 0; i < rs.Length; i++)
				for (int j = i + 1; j < rs.Length; j++)
					Assert.IsFalse(rs[i].IntersectsWith(rs[j]), rs[i] + " " + rs[j]);
			// A part that did not fit keeps its location and size, so it was neither moved nor
			// turned to 8 by 40.
			Assert.AreEqual(new Point(100, 100), ps[3].Location);
			Assert.AreEqual(new Size(40, 8), ps[3].Size, "never turned");
		}

		[Test]
		public void RubberbandFollowsADragInEveryDirection()
		{
			Rubberband rb = new Rubberband();
			Point anchor = new Point(50, 40);
			// The ends lie in each quadrant around the anchor, so the drag crosses it both ways.
			Point[] ends = { new Point(60, 70), new Point(10, 70), new Point(10, 20), new Point(60, 20) };
			// For example, the end (10,20) gives the location (10,20) and the size 50-10 by 40-20,
			// that is 40 by 20.
			Rectangle[] expected = { new Rectangle(50, 40, 10, 30), new Rectangle(10, 40, 40, 30), new Rectangle(10, 20, 40, 20), new Rectangle(50, 20, 10, 20) };
			rb.Setup(anchor, Size.Empty);
			for (int i = 0; i < ends.Length; i++)
			{
				// The anchor stays fixed, the location is the smaller corner, and the size is the
				// absolute difference.
				rb.ResizeSW(ends[i]);
				Assert.AreEqual(expected[i], rb.Rectangle);
				Assert.AreEqual(expected[i].Location, rb.Location);
				Assert.AreEqual(expected[i].Size, rb.Size);
			}
			rb.Clear();
			Assert.AreEqual(0, rb.Width + rb.Height);
		}

		[Test]
		public void HitRectEditorEditsTheListInPlaceAndKeepsABackup()
		{
			// The part sits at (5,5), but the hit rectangles are in its own coordinates.
			Parts part = new Parts(new Point(5, 5), new Size(20, 10));
			List<HitRect> list = new List<HitRect>() { new HitRect() { Width = 4, Height = 4 } };
			using (FormHitRectEditor he = new FormHitRectEditor(part, list))
			{
				he.Show();
				Control.ControlCollection cs = he.Controls;
				ListBox lb = (ListBox)cs["lbHitRects"];
				PropertyGrid pg = (PropertyGrid)cs["pgHitRect"];
				((Button)cs["btnAdd"]).PerformClick();
				Assert.AreEqual(2, list.Count);
				Assert.AreEqual(new[] { 0, 0, 20, 10 }, new[] { list[1].X, list[1].Y, list[1].Width, list[1].Height }, "the whole part");
				Assert.AreSame(list[1], pg.SelectedObject);
				// Selecting in the list box shows that entry in the property grid.
				lb.SelectedIndex = 0;
				Assert.AreSame(list[0], pg.SelectedObject);
				((HitRect)pg.SelectedObject).Flags = 3;
				((Button)cs["btnRemove"]).PerformClick();
				// Remove deleted the selected first entry, leaving the added one with width 20.
				Assert.AreEqual(1, list.Count);
				Assert.AreEqual(20, list[0].Width);
				Assert.AreSame(list, he.ReturnValue);
				// The backup is a copy taken when the form opened, so it keeps width 4 and the
				// default flags 0xFFFFFFFF, not the 3 set through the grid.
				Assert.AreEqual(1, he.BackupValue.Count);
				Assert.AreEqual(4, he.BackupValue[0].Width);
				Assert.AreEqual(0xFFFFFFFF, he.BackupValue[0].Flags);
			}
		}
	}
}
