/*
 * Drives the main window the way a user would, on a fresh shown FormMain for each test. Tests
 * reach the form's private controls and fields by name, raise mouse, key and drop events on the
 * canvas and tree, and click menu and tool bar items. Each dialog's answer is set up before the
 * click that opens it. Each test then checks the parts, the tree nodes and their Lua path tags,
 * user settings or written files. Settings are reset before each test and the modified flag is
 * cleared after it, so tests do not see one another's state.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using NUnit.Framework;
using PartsComposition;

namespace PictureAssembler.Tests
{
	/// <summary>
	/// Each job of the main window, through its menus, tool bars, canvas and tree as the designer wires them.
	/// </summary>
	[TestFixture]
	public class FormMainTests : TempFolderTest
	{
		FormMain form;

		static ApplicationSettingsBase Settings
		{
			// Settings is an internal class of the application assembly, so its Default instance
			// is fetched by reflection and used through ApplicationSettingsBase's string indexer.
			get { return (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("PictureAssembler.Properties.Settings").GetProperty("Default").GetValue(null, null); }
		}
		/// <summary>
		/// Each of these reads a private member of the form by its name, so the strings must match
		/// the form's member names.
		/// </summary>
		Composition Compo { get { return Get<Composition>(form, "compo"); } }
		List<Parts> Selected { get { return Get<List<Parts>>(form, "targetParts"); } }
		TreeView Tree { get { return Get<TreeView>(form, "tvPictureStruct"); } }
		Control Canvas { get { return Get<Control>(form, "pbComposition"); } }
		TreeNode Root { get { return Tree.Nodes[0]; } }

		public override void SetUp()
		{
			base.SetUp();
			// Reset puts user settings such as GridEnabled and GridVisible back to their defaults,
			// so assertions on them do not see values saved by an earlier test.
			Settings.Reset();
			form = new FormMain();
			form.Show();
		}

		public override void TearDown()
		{
			// Cleared before disposal because a modified sheet makes the window ask about unsaved
			// changes when it closes, as the closing test shows.
			Compo.Modified = false;
			form.Dispose();
			base.TearDown();
		}

		Parts Part(string name)
		{
			return Compo.PartsList.Values.First(p => p.Name == name);
		}

		void Click(string item)
		{
			Get<ToolStripItem>(form, item).PerformClick();
		}

		void Mouse(string what, int x, int y)
		{
			// The canvas's protected handler is called directly with the left button and one
			// click, in canvas client coordinates.
			Call(Canvas, "On" + what, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		void ClickAt(int x, int y)
		{
			Mouse("MouseDown", x, y);
			Mouse("MouseUp", x, y);
		}

		void Drag(int x0, int y0, params Point[] moves)
		{
			Mouse("MouseDown", x0, y0);
			foreach (Point m in moves) Mouse("MouseMove", m.X, m.Y);
			// MouseUp lands on the last move point, so the final point decides the dragged
			// rectangle or the offset.
			Mouse("MouseUp", moves.Last().X, moves.Last().Y);
		}

		void Drop(int x, int y, params string[] files)
		{
			// DragEventArgs carries screen coordinates, so the client point is converted to screen
			// coordinates first.
			Point p = Canvas.PointToScreen(new Point(x, y));
			Call(Canvas, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		/// <summary>
		/// Drops 8x8 pictures a (red), b (green) and c (blue) at (0,0), (8,8) and (16,16).
		/// </summary>
		void DropThree()
		{
			Drop(0, 0, Picture("a", 8, 8, Color.Red), Picture("b", 8, 8, Color.Lime), Picture("c", 8, 8, Color.Blue));
		}

		void AssertSelected(params string[] names)
		{
			CollectionAssert.AreEquivalent(names, Selected.Select(p => p.Name));
			// The form's list of target parts and each part's own selected flag must both name the
			// same parts, with order ignored.
			CollectionAssert.AreEquivalent(names, Compo.PartsList.Values.Where(p => p.IsSelected()).Select(p => p.Name));
		}

		/// <summary>
		/// Groups the selected parts as the menu does, and names the group through the tree's label editing.
		/// </summary>
		TreeNode MakeGroup(string name)
		{
			Click("tsmMakeGroup");
			TreeNode group = Root.Nodes.Cast<TreeNode>().First(n => n.Text == "new_group");
			// The new group node is in label editing; writing the tree's edit box and then ending
			// the edit with false commits the name.
			Get<TextBox>(Tree, "edit_text_box").Text = name;
			group.EndEdit(false);
			return group;
		}

		[Test]
		public void NewSheetHasTheSizeGivenAndAnEmptyTree()
		{
			DropThree();
			Compo.Modified = false;
			// The answer fills the new-sheet dialog's size boxes before the click below opens it.
			// Modified is cleared first so that the click is not met by an unsaved-changes
			// question.
			Answer(f => { Find<NumericUpDown>(f, "nudWidth").Value = 100; Find<NumericUpDown>(f, "nudHeight").Value = 60; return DialogResult.OK; });
			Click("tsbNew");
			Assert.AreEqual(new Size(100, 60), Compo.Size);
			Assert.AreEqual(new Size(100, 60), Canvas.Size);
			Assert.IsEmpty(Compo.PartsList);
			Assert.AreEqual("@G", Root.Tag);
			Assert.AreEqual(0, Root.Nodes.Count);
			Assert.AreEqual("無題 - PictureAssembler", form.Text);
		}

		[Test]
		public void DroppedPicturesAreAddedOnceAndCascaded()
		{
			string a = Picture("a", 8, 8, Color.Red);
			Drop(32, 32, a, Picture("b", 8, 8, Color.Blue));
			// Dropping a again, even at (0,0), adds nothing: the count stays 2 and a stays at
			// (32,32). Within one drop the files cascade, with b landing 8 pixels right of and
			// below a, at (40,40).
			Drop(0, 0, a);
			Assert.AreEqual(2, Compo.PartsList.Count);
			Assert.AreEqual(new Point(32, 32), Part("a").Location);
			Assert.AreEqual(new Point(40, 40), Part("b").Location);
			// FileName is kept as a.png, not as the full path.
			Assert.AreEqual("a.png", Part("a").FileName);
			CollectionAssert.AreEqual(new[] { "G.a", "G.b" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Tag));
			// The asterisk in the title marks an unsaved sheet.
			Assert.AreEqual("無題* - PictureAssembler", form.Text);
		}

		[Test]
		public void PictureToolPlacesTheChosenPictureWhereClicked()
		{
			Click("tsbToolPlacePicture");
			Get<OpenFileDialog>(form, "ofdPicturePlace").FileName = Picture("a", 8, 8, Color.Red);
			Answer(Reply(DialogResult.OK));
			ClickAt(20, 30);
			Assert.AreEqual(new Point(20, 30), Part("a").Location);
			Assert.AreEqual("G.a", Part("a").ReferenceNode.Tag);
			// The folder the picture came from is remembered in ImportDialogDirectory.
			Assert.AreEqual(Dir, Settings["ImportDialogDirectory"]);
		}

		[Test]
		public void CutRectangleToolMakesAPartOfTheDraggedRectangle()
		{
			Drop(0, 0, Picture("a", 32, 32, Color.Red));
			Click("tsbToolPlaceCutRect");
			Drag(4, 4, new Point(6, 5));
			Assert.AreEqual(1, Compo.PartsList.Count, "a move of 3 px or less makes nothing");
			// The rectangle follows only the last mouse point. From the anchor (4,4) to (12,20) it
			// is 8 by 16, and the earlier point (20,12) leaves no trace.
			Drag(4, 4, new Point(20, 12), new Point(12, 20));
			Parts cut = Part("unnamed");
			Assert.IsTrue(cut.IsNullPicture);
			Assert.AreEqual(new Rectangle(4, 4, 8, 16), new Rectangle(cut.Location, cut.Size));
			AssertSelected("unnamed");
			Assert.AreEqual("G.unnamed", Tree.SelectedNode.Tag);
			// a is moved away before rendering, yet (5,5) is still red, so the cut part keeps the
			// pixels taken when it was made.
			Part("a").Location = new Point(100, 100);
			using (Bitmap bmp = Render(Compo, false))
				Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(5, 5).ToArgb(), "it shows what lay below it");
		}

		[Test]
		public void ClickShiftClickAndRubberbandSelect()
		{
			DropThree();
			// Picture a covers (0,0) to (7,7), so (1,1) hits only a.
			ClickAt(1, 1);
			AssertSelected("a");
			Assert.AreSame(Part("a").ReferenceNode, Tree.SelectedNode);
			Shift(true);
			try
			{
				ClickAt(9, 9);
				AssertSelected("a", "b");
				// Shift-clicking a part that is already selected drops it from the selection.
				ClickAt(1, 1);
				AssertSelected("b");
			}
			finally
			{
				Shift(false);
			}
			// The band runs from (7,7) to (60,60). a overlaps it only at its last pixel yet is
			// left out, while b and c lie wholly inside.
			Drag(60, 60, new Point(7, 7));
			AssertSelected("b", "c");
			// Selecting the root node in the tree clears the canvas selection.
			Tree.SelectedNode = Root;
			AssertSelected();
		}

		[Test]
		public void SelectAllNoneAndInvertLeaveLockedPartsOut()
		{
			DropThree();
			// Select all skips the locked c, and invert turns a's selection into b alone.
			Part("c").Locked = true;
			Click("tsmSelectAll");
			AssertSelected("a", "b");
			Click("tsmUnSelectAll");
			AssertSelected();
			ClickAt(1, 1);
			Click("tsmInvertSelection");
			AssertSelected("b");
		}

		[Test]
		public void WholeGroupAndInsideGroupSelectTheGroupsParts()
		{
			DropThree();
			// The band (0,0)-(16,16) holds a and b but not c at (16,16), so the group gets a and
			// b.
			Drag(16, 0, new Point(0, 16));
			MakeGroup("walk");
			ClickAt(1, 1);
			Click("tsmSelectWholeGraphicGroup");
			AssertSelected("a", "b");
			Tree.SelectedNode = Root;
			// With the root selected, select inside group picks only c, the root's own part,
			// because a and b sit in walk.
			Click("tsmSelectInsideGroup");
			AssertSelected("c");
		}

		[Test]
		public void DraggingMovesSelectedPartsButNotThoseLockedInPlace()
		{
			DropThree();
			Part("b").PositionLocked = true;
			Click("tsmSelectAll");
			// The offset is the last point minus the start, (10,5). a goes from (0,0) to (10,5)
			// and c from (16,16) to (26,21), while the position-locked b stays at (8,8) though
			// selected.
			Drag(1, 1, new Point(5, 8), new Point(11, 6));
			Assert.AreEqual(new Point(10, 5), Part("a").Location);
			Assert.AreEqual(new Point(8, 8), Part("b").Location);
			Assert.AreEqual(new Point(26, 21), Part("c").Location);
		}

		[Test]
		public void DraggingWithTheGridSnapsASinglePart()
		{
			DropThree();
			Click("tsmSnapGrid");
			Assert.AreEqual(CheckState.Checked, Settings["GridEnabled"]);
			ClickAt(1, 1);
			// a is dragged by (20,2) and snapped, and the expected points fit a 16-pixel grid.
			// 20/16 rounds to 1, giving 16, and 2/16 rounds to 0. The later drop at (25,25) rounds
			// 25/16 to 2, giving 32.
			Drag(1, 1, new Point(20, 3), new Point(21, 3));
			Assert.AreEqual(new Point(16, 0), Part("a").Location);
			Drop(25, 25, Picture("d", 8, 8, Color.Red));
			Assert.AreEqual(new Point(32, 32), Part("d").Location);
		}

		[Test]
		public void ArrowKeysNudgeAndLettersSwitchTools()
		{
			DropThree();
			ClickAt(9, 9);
			// Each arrow key moves the selected part one pixel: b goes from (8,8) to (9,8) and
			// then to (9,7).
			Call(Canvas, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Right));
			Call(Canvas, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Up));
			Assert.AreEqual(new Point(9, 7), Part("b").Location);
			// R switches to the cut rectangle tool and unchecks the select tool.
			Call(Canvas, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.R));
			Assert.IsTrue(Get<ToolStripButton>(form, "tsbToolPlaceCutRect").Checked);
			Assert.IsFalse(Get<ToolStripButton>(form, "tsbToolSelect").Checked);
		}

		[Test]
		public void DeleteRemovesSelectedPartsOnlyWhenConfirmed()
		{
			DropThree();
			ClickAt(1, 1);
			// No leaves all three parts. Yes then removes only the selected a, from both the part
			// list and the tree.
			Answer(Reply(DialogResult.No));
			Click("tsbDelete");
			Assert.AreEqual(3, Compo.PartsList.Count);
			Answer(Reply(DialogResult.Yes));
			Click("tsbDelete");
			CollectionAssert.AreEqual(new[] { "b", "c" }, Compo.PartsList.Values.Select(p => p.Name));
			CollectionAssert.AreEqual(new[] { "b", "c" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Test]
		public void DeleteNodeRemovesAGroupWithItsParts()
		{
			DropThree();
			Drag(16, 0, new Point(0, 16));
			TreeNode group = MakeGroup("walk");
			Tree.SelectedNode = Root;
			// The root node cannot be deleted, and no answer is set up for this click.
			Click("tsbDeleteNode");
			Assert.AreEqual(1, Tree.Nodes.Count, "the root stays");
			Tree.SelectedNode = Part("a").ReferenceNode;
			Answer(Reply(DialogResult.Yes));
			// Deleting a single part node removes just that part from the group.
			Click("tsbDeleteNode");
			CollectionAssert.AreEqual(new[] { "b" }, group.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Tree.SelectedNode = group;
			Answer(Reply(DialogResult.Yes));
			// Deleting the group takes its remaining part b with it, leaving only c.
			Click("tsbDeleteNode");
			CollectionAssert.AreEqual(new[] { "c" }, Compo.PartsList.Values.Select(p => p.Name));
			CollectionAssert.AreEqual(new[] { "c" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Test]
		public void GroupsAreMadeRenamedAndMovedInTheTree()
		{
			DropThree();
			Click("tsbNewFolder");
			TreeNode folder = Root.Nodes.Cast<TreeNode>().Last();
			Assert.AreEqual("new_node", folder.Text);
			Get<TextBox>(Tree, "edit_text_box").Text = "run";
			folder.EndEdit(false);
			// Group nodes are tagged with @ before their name, and parts with their Lua path.
			Assert.AreEqual("@run", folder.Tag);
			ClickAt(1, 1);
			Click("tsmMakeGroup");
			TreeNode walk = Root.Nodes.Cast<TreeNode>().First(n => n.Text == "new_group");
			// EndEdit(true) cancels the edit, so the group keeps the name new_group and a's path
			// runs through it.
			walk.EndEdit(true);
			Assert.AreEqual("G.new_group.a", Part("a").ReferenceNode.Tag);
			walk.BeginEdit();
			Get<TextBox>(Tree, "edit_text_box").Text = "walk";
			walk.EndEdit(false);
			Assert.AreEqual("@walk", walk.Tag);
			// Renaming the group updates the Lua names of the parts under it.
			Assert.AreEqual("G.walk.a", Part("a").LuaName);
			Tree.SelectedNode = Part("a").ReferenceNode;
			Part("a").ReferenceNode.BeginEdit();
			Get<TextBox>(Tree, "edit_text_box").Text = "stand";
			Part("a").ReferenceNode.EndEdit(false);
			// Renaming a part node renames the part too, so from here on it is looked up as stand.
			Assert.AreEqual("G.walk.stand", Part("stand").ReferenceNode.Tag);
			// The drag source is put in the form's private field, as a real drag would have set
			// it. The drop point lies inside folder's row, in screen coordinates.
			Set(form, "_dragNode", Part("b").ReferenceNode);
			Rectangle r = folder.Bounds;
			Point p = Tree.PointToScreen(new Point(r.X + 2, r.Y + r.Height / 2));
			Call(Tree, "OnDragDrop", new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
			Assert.AreSame(folder, Part("b").ReferenceNode.Parent);
			Assert.AreEqual("G.run.b", Part("b").ReferenceNode.Tag);
			// The form is shrunk until the tree is 40 pixels tall so that it can scroll. The timer
			// tick, with the pointer on the top row, then scrolls up one node.
			form.Height -= Tree.Height - 40;
			Tree.TopNode = folder;
			r = Tree.TopNode.Bounds;
			PointerTo(Tree.PointToScreen(new Point(r.X + 2, r.Y + r.Height / 2)));
			Call(form, "timer_Tick", form, EventArgs.Empty);
			Assert.AreSame(folder.PrevVisibleNode, Tree.TopNode, "a drag at the tree's top edge scrolls it up");
			Click("tsbCollapseAll");
			// Collapse all leaves the root open.
			Assert.IsTrue(Root.IsExpanded);
			Assert.IsFalse(walk.IsExpanded);
			Click("tsbExpandAll");
			Assert.IsTrue(walk.IsExpanded && folder.IsExpanded);
		}

		[Test]
		public void RenameOrderNumbersAGroupsChildren()
		{
			DropThree();
			Drag(16, 0, new Point(0, 16));
			TreeNode walk = MakeGroup("walk");
			Tree.SelectedNode = walk;
			Click("tsmRenameOrder");
			// Children are numbered in tree order, and numeric names become bracketed keys. So b,
			// the second child, is named 2 and has the path G.walk[2].
			CollectionAssert.AreEqual(new[] { "1", "2" }, walk.Nodes.Cast<TreeNode>().Select(n => n.Text));
			CollectionAssert.AreEqual(new[] { "G.walk[1]", "G.walk[2]" }, walk.Nodes.Cast<TreeNode>().Select(n => n.Tag));
			Assert.AreEqual("G.walk[2]", Part("2").LuaName);
		}

		[Test]
		public void AlignToRightLinesSiblingsUpAfterTheFirst()
		{
			DropThree();
			// b gets a smaller size, yet the expected rectangle is 8 by 8 at (8,0), next to a's
			// right edge. c then follows at 8+8=16 on the same top line.
			Part("b").Size = new Size(4, 2);
			Tree.SelectedNode = Part("a").ReferenceNode;
			Compo.Modified = false;
			Click("tsmAlignToRight");
			Assert.AreEqual(new Rectangle(8, 0, 8, 8), new Rectangle(Part("b").Location, Part("b").Size));
			Assert.AreEqual(new Point(16, 0), Part("c").Location);
			Assert.AreEqual(Color.Blue.ToArgb(), Get<Bitmap>(form, "_cache").GetPixel(17, 1).ToArgb(), "the canvas shows c moved");
			Assert.IsTrue(Compo.Modified);
		}

		[Test]
		public void HitRectanglesAreCopiedAndPastedAsCopies()
		{
			DropThree();
			Part("a").HitAreas.Add(new HitRect() { X = 1, Y = 2, Width = 3, Height = 4 });
			ClickAt(1, 1);
			Click("tsmCopyHitRects");
			// Changing a's rectangle after copying does not reach the copied data: the pasted
			// rectangle still has X 1 and is a different object.
			Part("a").HitAreas[0].X = 9;
			ClickAt(9, 9);
			Compo.Modified = false;
			Click("tsmPasteHitRects");
			Assert.IsTrue(Compo.Modified);
			HitRect h = Part("b").HitAreas.Single();
			Assert.AreNotSame(Part("a").HitAreas[0], h);
			Assert.AreEqual(new[] { 1, 2, 3, 4 }, new[] { h.X, h.Y, h.Width, h.Height });
			// b already has hit rectangles, so the paste asks first, and its No answer is set up
			// here.
			Answer(Reply(DialogResult.No));
			Part("a").HitAreas.Clear();
			Click("tsmPasteHitRects");
			Assert.AreSame(h, Part("b").HitAreas.Single(), "No keeps b's own");
		}

		[Test]
		public void HitRectDialogKeepsOkAndUndoesCancel()
		{
			DropThree();
			ClickAt(1, 1);
			// The answer presses the dialog's Add button, which adds a rectangle of a's full size,
			// before closing with OK.
			Func<Form, DialogResult> add = f => { Find<Button>(f, "btnAdd").PerformClick(); return DialogResult.OK; };
			Answer(add);
			Click("tsmHitRectDialog");
			Assert.AreEqual(1, Part("a").HitAreas.Count);
			// Cancel after another Add leaves the count at 1, so the list is put back from the
			// copy the dialog took when it opened.
			Answer(f => { add(f); return DialogResult.Cancel; });
			Click("tsmHitRectDialog");
			Assert.AreEqual(1, Part("a").HitAreas.Count);
		}

		[Test]
		public void LockedPartsCannotBePickedUntilUnlocked()
		{
			DropThree();
			ClickAt(1, 1);
			Click("tsmLockSelected");
			Assert.IsTrue(Part("a").Locked);
			// Locking changes the node image to index 3 and deselects the part; clicking the part
			// afterwards selects nothing.
			Assert.AreEqual(3, Part("a").ReferenceNode.ImageIndex);
			Assert.AreEqual(4, Get<ImageList>(form, "imageListTreeView").Images.Count);
			Assert.AreEqual(2, Get<ImageList>(form, "imageList1").Images.Count);
			AssertSelected();
			ClickAt(1, 1);
			AssertSelected();
			Click("tsmUnlockAll");
			Assert.AreEqual(0, Part("a").ReferenceNode.ImageIndex);
			ClickAt(1, 1);
			AssertSelected("a");
		}

		[Test]
		public void HiddenPartsLeaveTheCanvasUntilShown()
		{
			DropThree();
			ClickAt(1, 1);
			Click("tsmHideObject");
			Assert.IsFalse(Part("a").Visible);
			// A hidden part cannot be picked at its place.
			Assert.IsNull(Compo.Pick(new Point(1, 1)));
			Click("tsmUnhideObject");
			Assert.IsTrue(Part("a").Visible);
		}

		[Test]
		public void AutoFillPacksEveryPartApart()
		{
			Drop(0, 0, Picture("a", 16, 16, Color.Red), Picture("b", 16, 16, Color.Lime), Picture("c", 16, 16, Color.Blue));
			Click("tsmiAutoFill");
			Rectangle[] rs = Compo.PartsList.Values.Select(p => new Rectangle(p.Location, p.Size)).ToArray();
			// The drop cascade leaves all three pictures overlapping; after auto fill no two
			// rectangles intersect.
			Assert.IsFalse(rs[0].IntersectsWith(rs[1]) || rs[0].IntersectsWith(rs[2]) || rs[1].IntersectsWith(rs[2]));
		}

		[Test]
		public void ResetSizeGivesPicturesTheirOriginalSize()
		{
			DropThree();
			Part("a").Size = new Size(2, 3);
			ClickAt(1, 1);
			// Reset size asks first, and Yes gives a back the 8 by 8 of its picture.
			Answer(Reply(DialogResult.Yes));
			Click("tsmiResetRectSize");
			Assert.AreEqual(new Size(8, 8), Part("a").Size);
		}

		[Test]
		public void SheetSizeAndPreferencesChangeFromTheirDialogs()
		{
			Answer(f => { Find<NumericUpDown>(f, "nudWidth").Value = 300; Find<NumericUpDown>(f, "nudHeight").Value = 200; return DialogResult.OK; });
			Click("tsmProperty");
			Assert.AreEqual(new Size(300, 200), Compo.Size);
			Assert.AreEqual(new Size(300, 200), Canvas.Size);
			Answer(f => { Find<NumericUpDown>(f, "nudGridWidth").Value = 8; Find<NumericUpDown>(f, "nudGridHeight").Value = 4; return DialogResult.OK; });
			Click("tsmPreference");
			// Reload reads the stored settings back, so the check shows that the preference dialog
			// saved GridSize rather than only changing it in memory.
			Settings.Reload();
			Assert.AreEqual(new Size(8, 4), Settings["GridSize"]);
		}

		[Test]
		public void GridButtonAndMenuShowTheGridTogether()
		{
			Click("tsbGrid");
			Assert.AreEqual(CheckState.Checked, Settings["GridVisible"]);
			Assert.IsTrue(Get<ToolStripMenuItem>(form, "tsmShowGrid").Checked);
			Canvas.Refresh();
			// The menu item and the button share the GridVisible setting, and each one unchecks
			// the other.
			Click("tsmShowGrid");
			Assert.AreEqual(CheckState.Unchecked, Settings["GridVisible"]);
			Assert.IsFalse(Get<ToolStripButton>(form, "tsbGrid").Checked);
		}

		[Test]
		public void CodeHelpersCopyTheGroupsLuaPath()
		{
			DropThree();
			Drag(16, 0, new Point(0, 16));
			// A group named 1 gets the Lua path G[1], which the generated calls use.
			Tree.SelectedNode = MakeGroup("1");
			Answer(Reply(DialogResult.OK));
			Click("tsmCodeGenAnimeSeq");
			Assert.AreEqual("setGraphicAnimeSequence(G[1],1);", Clipboard.GetText());
			Answer(Reply(DialogResult.OK));
			Click("tsmCodeGenAnimeLoop");
			Assert.AreEqual("setGraphicAnimeLoop(G[1],1,1);", Clipboard.GetText());
		}

		[Test]
		public void SavedFileOpensFromTheMenuAndAtStart()
		{
			DropThree();
			ClickAt(1, 1);
			MakeGroup("walk");
			ClickAt(17, 17);
			Click("tsmLockSelected");
			string file = Path.Combine(Dir, "x.apc");
			Get<SaveFileDialog>(form, "sfdSaveComposition").FileName = file;
			Answer(Reply(DialogResult.OK));
			Click("tsmSave");
			Assert.AreEqual("x.apc - PictureAssembler", form.Text);
			Drop(30, 30, Picture("d", 8, 8, Color.Red));
			Get<OpenFileDialog>(form, "ofdOpenComposition").FileName = file;
			// Adding d made the sheet modified, so opening asks about saving first. No skips
			// saving, then OK takes the open dialog's file, and d is gone after the load.
			Answer(Reply(DialogResult.No), Reply(DialogResult.OK));
			Click("tsmOpen");
			Assert.AreEqual("x.apc - PictureAssembler", form.Text);
			CollectionAssert.AreEquivalent(new[] { "a", "b", "c" }, Compo.PartsList.Values.Select(p => p.Name));
			Assert.AreEqual("G.walk.a", Part("a").ReferenceNode.Tag);
			// c was locked before saving, and its locked node image comes back.
			Assert.AreEqual(3, Part("c").ReferenceNode.ImageIndex);
			// The form is started from the temp folder with a path relative to it, and it sets the
			// current folder to the file's folder.
			Environment.CurrentDirectory = Path.GetTempPath();
			using (FormMain started = new FormMain(Path.Combine(Path.GetFileName(Dir), "x.apc")))
			{
				started.Show();
				Composition c = Get<Composition>(started, "compo");
				Assert.AreEqual(Dir, Environment.CurrentDirectory);
				Assert.AreEqual("G.walk.a", c.PartsList.Values.First(p => p.Name == "a").ReferenceNode.Tag);
				// The file is deleted, and Save writes it again without a dialog because the
				// opened file's path is kept.
				File.Delete(file);
				Get<ToolStripItem>(started, "tsmSave").PerformClick();
				Assert.IsTrue(File.Exists(file));
			}
		}

		[Test]
		public void ExportWritesThePngAndAShiftJisLuaScript()
		{
			Drop(0, 0, Picture("立ち", 8, 8, Color.Red));
			Drop(8, 0, Picture("skip", 8, 8, Color.Blue));
			// The first rectangle keeps the default flags, so its addGraphicHit line has four
			// numbers; the second, with flags 2, gets a fifth.
			Part("立ち").HitAreas.Add(new HitRect() { Width = 8, Height = 4 });
			Part("立ち").HitAreas.Add(new HitRect() { Y = 4, Width = 8, Height = 4, Flags = 2 });
			// skip is still drawn into the PNG (blue at (9,1)) but gets no Lua lines.
			Part("skip").IgnoreExport = true;
			string png = Path.Combine(Dir, "out.png");
			Get<SaveFileDialog>(form, "sfdExportToPNG").FileName = png;
			// The export dialog's graphic path gfx/ is put before the PNG's file name in
			// loadGraphic. The second answer closes a further dialog that opens during the export.
			Answer(f => { Find<TextBox>(f, "tbGfxPath").Text = "gfx/"; return DialogResult.OK; }, Reply(DialogResult.OK));
			Click("tsbExport");
			using (Bitmap bmp = new Bitmap(png))
			{
				Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
				Assert.AreEqual(Color.Blue.ToArgb(), bmp.GetPixel(9, 1).ToArgb());
				// Pixels that no part covers are fully transparent.
				Assert.AreEqual(0, bmp.GetPixel(20, 20).A);
			}
			// The script is read as Shift-JIS so that the Japanese part name compares equal. It
			// starts by making the root table only when it is absent, and loads the sheet into the
			// local variable base.
			Assert.AreEqual(string.Join(Environment.NewLine, new[] {
				"G = G or {}",
				"local base = loadGraphic(\"gfx/out.png\")",
				"G.立ち = cutGraphic(base,0,0,8,8)",
				"setGraphicCenter(G.立ち,0,0,0);",
				"setGraphicCenter(G.立ち,1,0,0);",
				"addGraphicHit(G.立ち,0,0,8,4);",
				"addGraphicHit(G.立ち,0,4,8,4,2);",
				"" }), File.ReadAllText(png + ".import.lua", Encoding.GetEncoding("shift-jis")));
		}

		[Test]
		public void ClosingAsksAboutUnsavedChanges()
		{
			DropThree();
			Compo.Modified = false;
			ClickAt(1, 1);
			Drag(1, 1, new Point(20, 20), new Point(21, 21));
			Answer(Reply(DialogResult.Cancel));
			// Cancel on the unsaved-changes question keeps the window open.
			form.Close();
			Assert.IsFalse(form.IsDisposed);
			form.Size = new Size(600, 500);
			int asks = 0;
			// Exit from the menu asks once: No closes without saving, and the second answer is
			// never used.
			using (Answer(f => { asks++; return DialogResult.No; }, f => { asks++; return DialogResult.Cancel; }))
				Click("tsmExit");
			Assert.AreEqual(1, asks, "File > exit asks once");
			Assert.IsTrue(form.IsDisposed);
			// The window size at closing is saved to settings.
			Assert.AreEqual(new Size(600, 500), Settings["WindowSize"]);
		}
	}
}
