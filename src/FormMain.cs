/*
 * Main editor window for building a composition: image parts and empty cut rectangles are placed
 * on a canvas, arranged in a tree of groups, saved as a composition file, and exported as a PNG
 * with a matching Lua import script. Canvas painting copies an offscreen cache, which UpdateCache
 * rebuilds after any change to the parts, and then draws the grid, selection and rubberband
 * overlays on top. The selection is held in three places: each part's select state, the
 * targetParts list and the property grid. The Sync methods copy one into the others, and
 * _treeview_initiative keeps the tree's select handlers from resetting the selection while code
 * changes the tree itself. Mouse events go to per-tool handlers chosen by _selectedtool, and these
 * share the state, anchorpoint and endpoint fields. Tree nodes whose Tag starts with "@" are
 * groups, and every other node's Name is its part's key in compo.PartsList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using PartsComposition;
using PictureAssembler.Properties;
using TorlaRio;
using PartsComposition.CustomUI;

namespace PictureAssembler
{
	public partial class FormMain : Form
	{
		#region Win32API
		/// <summary>
		/// Returns the live state of a virtual key; the 0x8000 bit is set while the key is held
		/// down.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		static extern short GetAsyncKeyState(int vKey);

		/// <summary>
		/// Virtual-key codes passed to GetAsyncKeyState.
		/// </summary>
		const int VK_SHIFT = 0x10;
		const int VK_CONTROL = 0x11;
		#endregion

		/// <summary>
		/// Node picked up by ItemDrag. DragOver uses it to refuse drops inside its own subtree, and
		/// DragDrop moves it to the drop point.
		/// </summary>
		TreeNode _dragNode = null;
		/// <summary>
		/// Node most recently highlighted under the cursor during a drag, so the tree selection
		/// changes only when the cursor reaches a different node.
		/// </summary>
		TreeNode _tempDropNode = null;
		/// <summary>
		/// One of "select", "picture" or "newrect", the same strings as the toolbox buttons' Tag
		/// values; the mouse handlers switch on it.
		/// </summary>
		string _selectedtool;
		/// <summary>
		/// Rectangle drawn by the new-rect tool while state is 11; on mouse up it becomes a new
		/// part.
		/// </summary>
		Rubberband _rubberband = new Rubberband();
		/// <summary>
		/// Offscreen image of the checker background plus all parts. Paint blits it and then draws
		/// overlays (grid, selection, rubberbands), so overlays can be redrawn without re-rendering
		/// the parts. Export uses a separate bitmap without the background.
		/// </summary>
		Image _cache = null;
		/// <summary>
		/// Path given on the command line; Load opens it when it is not blank.
		/// </summary>
		string _bootfilename = "";
		/// <summary>
		/// Hit rects from Copy. CopyFrom deep-copies them on copy and again on every paste, so no
		/// two parts ever share HitRect objects.
		/// </summary>
		List<HitRect> copyBuffer = new List<HitRect>();
		/// <summary>
		/// Current selection. SyncTargetPartsListWithPartsList rebuilds it from the parts' select
		/// states in PartsList order without duplicates.
		/// </summary>
		List<Parts> targetParts = new List<Parts>();

		/// <summary>
		/// Point where the left button went down; while parts are moving it is re-snapped to the
		/// grid on each move.
		/// </summary>
		Point anchorpoint;
		/// <summary>
		/// Moving corner of the selection rubberband, stored unsnapped.
		/// </summary>
		Point endpoint;
		/// <summary>
		/// Mouse gesture state shared by the select and new-rect tools: 0 idle, 1 button down but
		/// not yet dragged, 2 moving parts, 10 selection rubberband, 11 new-rect rubberband.
		/// </summary>
		int state;

		/// <summary>
		/// Document being edited. New and Open replace it wholesale, and Load guarantees it exists
		/// before the other handlers run.
		/// </summary>
		Composition compo;

		bool IsMouseInCompositionEditor;

		/// <summary>
		/// Default constructor; the overload taking a file path chains to it.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();
			this.tsmDelete.ShortcutKeyDisplayString = "Del";
			// Gives fixed names to the tool strip container's panels, which the designer leaves
			// unnamed.
			toolStripContainer1.TopToolStripPanel.Name = "tsc1_top";
			toolStripContainer1.BottomToolStripPanel.Name = "tsc1_bottom";
			toolStripContainer1.LeftToolStripPanel.Name = "tsc1_left";
			toolStripContainer1.RightToolStripPanel.Name = "tsc1_right";
			// Cache created at the canvas's designer size; pbComposition_SizeChanged replaces it
			// whenever the canvas is resized.
			_cache = new Bitmap(pbComposition.Size.Width, pbComposition.Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

		}

		/// <summary>
		/// Records a file for Load to open; chaining to the default constructor means the controls
		/// exist first.
		/// </summary>
		public FormMain(string s):this()
		{
			_bootfilename = s;
		}

		#region プロパティ・フィールド

		/// <summary>
		/// While true, the tree's BeforeSelect and AfterSelect handlers turn a tree click into a
		/// canvas selection. Code that sets SelectedNode or removes nodes sets it false around the
		/// change so the current selection survives.
		/// </summary>
		bool _treeview_initiative = true;

		#endregion

		private void FormMain_Load(object sender, EventArgs e)
		{
			// Settings.Upgrade runs only once, because the updated flag is set right after it.
			if (!Settings.Default.updated)
			{
				Settings.Default.Upgrade();
				Settings.Default.updated = true;
			}
			Location = Settings.Default.WindowLocation;
			Size = Settings.Default.WindowSize;
			// The three strips' visibility is captured before ToolStripManager2.LoadSettings and
			// put back afterwards, so loading the strip layout can only move them, never hide or
			// show them.
			bool ismainvisible = tsMain.Visible;
			bool istoolvisible = tsToolBox.Visible;
			bool ispiclistvisible = tsPicList.Visible;
			Dobon.ToolStripManager2.LoadSettings(this);
			tsMain.Visible = ismainvisible;
			tsToolBox.Visible = istoolvisible;
			tsPicList.Visible = ispiclistvisible;

			if (!string.IsNullOrWhiteSpace(_bootfilename))
			{
				// ファイルが指定されていれば読み込む
				OpenComposition(_bootfilename);
			}
			else
			{
				// newfile
				targetParts = new List<Parts>();
				// A new composition takes the canvas's current size, 512x512 from the designer,
				// and gets a single root group "G". Image indices 1 and 2 are the closed and open
				// folder icons.
				compo = new Composition();
				compo.FileName = "";
				compo.Size = pbComposition.Size;
				TreeNode newnode = new TreeNode("G",1,2);
				newnode.Tag = "@G";
				newnode.Name = "G";
				tvPictureStruct.Nodes.Add(newnode);
			}

			// No parts are selected yet, so every selection-dependent command starts out disabled.
			UpdateToolBarsEnabled();

			pbComposition.AllowDrop = true;
			_selectedtool = "select";

			// Runs after both branches because UpdateCache draws from compo, which each branch has
			// just set.
			UpdateCache();
			UpdateTitleBar();
		}

		private void UpdateTitleBar()
		{
			// Produces, for example, "name* - ProductName"; the asterisk appears only while
			// compo.Modified is true.
			Text = string.Format("{0}{1} - {2}", compo.FileTitle, compo.Modified ? "*" : "", Application.ProductName);
		}

		private void tsbNew_Click(object sender, EventArgs e)
		{
			// Stops if the user cancels the save prompt, or cancels Save As from inside it.
			if (!ConfirmDiscardChanges()) return;
			// The size dialog is prefilled with the current canvas size.
			FormNewCompositon form1 = new FormNewCompositon(pbComposition.Width, pbComposition.Height, false);
			if (form1.ShowDialog() == DialogResult.OK)
			{
				targetParts = new List<Parts>();
				compo = new Composition(form1.returnedWidth, form1.returnedHeight);
				compo.FileName = "";
				// Resizing the canvas raises SizeChanged, which reallocates and redraws the cache.
				pbComposition.Size = compo.Size;
				pgPartsProperty.SelectedObject = null;
				tvPictureStruct.Nodes.Clear();
				// Tree reset to the single root group, just as Load creates it.
				TreeNode newnode = new TreeNode("G", 1, 2) { Tag = "@G", Name="G"};
				tvPictureStruct.Nodes.Add(newnode);
				sfdExportToPNG.FileName = "";
				UpdateCache();
				UpdateTitleBar();
				pbComposition.Refresh();
				Environment.CurrentDirectory = compo.BasePath;
			}
		}

		private void pbComposition_DragEnter(object sender, DragEventArgs e)
		{
			// Any drag is accepted as a copy here; pbComposition_DragDrop acts only on file drops.
			e.Effect = DragDropEffects.Copy;
		}

		private void pgPartsProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// スナップショット保存
			if (e.ChangedItem.Label == "Size" || e.ChangedItem.Label == "Location")
			{
				foreach (Parts p in ((PropertyGrid)s).SelectedObjects)
				{
					compo.SnapshotParts(p);
				}
			}

			// Any property may change how the parts render, so the cache is rebuilt for every
			// edit.
			UpdateCache();
			pbComposition.Refresh();
			MarkAsModified();
		}

		/// <summary>
		/// Fills the composition area with the tiled background texture and then draws every part
		/// on top, both into _cache. Call it after any change that affects how parts look. Paint
		/// only copies the result.
		/// </summary>
		private void UpdateCache()
		{
			Graphics g = Graphics.FromImage(_cache);
			Image background = Resource1.background;
			Brush brush = new TextureBrush(background);
			g.FillRectangle(brush, new Rectangle(new Point(0, 0), compo.Size));
			compo.DrawTo(g, true);
			brush.Dispose();
			background.Dispose();
			g.Dispose();
		}

		private void pbComposition_Paint(object sender, PaintEventArgs e)
		{
			// The cache can be null when Paint runs, so this guard keeps Paint from drawing with
			// it.
			if (_cache == null) return;  // ? なんで呼ばれるの

			// 作業領域の描画
			e.Graphics.DrawImageUnscaled(_cache, 0, 0);

			// グリッドの描画
			if (Settings.Default.GridVisible == CheckState.Checked)
			{
				int gridw = Settings.Default.GridSize.Width;
				int gridh = Settings.Default.GridSize.Height;
				Pen gridpen = new Pen(Settings.Default.GridColor, 1);
				gridpen.DashPattern = new float[] { 1, 1 };
				// Lines start at 0 and step by the grid size, so they stay aligned to the canvas
				// origin whatever the clip is. For example, with a grid of 16 and a clip from x=40
				// to x=100, lines go at 0, 16, …, 96, and the ones outside the clip are cut off.
				for (int x = 0; x < e.ClipRectangle.Right; x += gridw)
				{
					e.Graphics.DrawLine(gridpen, x, e.ClipRectangle.Y, x, e.ClipRectangle.Bottom);
				}
				for (int y = 0; y < e.ClipRectangle.Bottom; y += gridh)
				{
					e.Graphics.DrawLine(gridpen, e.ClipRectangle.X, y, e.ClipRectangle.Right, y);
				}
				gridpen.Dispose();
			}

			if (compo == null) return;
			// Overlays are drawn in this order: composition bounds, each selected part's outline
			// and hit rects, then any rubberband.
			compo.DrawBoundsTo(e.Graphics); //全体領域

			// 選択部品の描画
			foreach (var p in targetParts)
			{
				p.DrawSelectedLine(e.Graphics);
				p.DrawHitRects(e.Graphics, Color.OrangeRed);
			}

			// ラバーバンドの描画
			if (state == 10)
			{
				Pen pen = new Pen(Color.Purple);
				pen.DashPattern = new float[] { 2, 2 };
				// A closed path through all four corners, so the band draws correctly whichever
				// way it was dragged.
				e.Graphics.DrawLines(pen, new Point[] { anchorpoint, new Point(endpoint.X, anchorpoint.Y), endpoint, new Point(anchorpoint.X, endpoint.Y), anchorpoint });
				pen.Dispose();
			}

			if (state == 11)
			{
				Pen pen = new Pen(Color.Red, 2);
				pen.DashPattern = new float[] { 2, 2 };
				// Inset alignment keeps the 2 px stroke inside the rubberband rectangle.
				pen.Alignment = PenAlignment.Inset;
				e.Graphics.DrawRectangle(pen, this._rubberband.Rectangle);
				pen.Dispose();
			}
		}

		private void tvPictureStruct_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// During a move the tree shows a plain arrow instead of the system move cursor; the
			// dragged label image is drawn separately through DragHelper.
			if (e.Effect == DragDropEffects.Move)
			{
				e.UseDefaultCursors = false;
				tvPictureStruct.Cursor = Cursors.Default;
			}
			else
				e.UseDefaultCursors = true;
		}

		/// <summary>
		/// Auto-scrolls the tree while a node is dragged; DragEnter enables the timer, and
		/// DragLeave and DragDrop disable it.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			// The point is taken relative to the tree, as GetNodeAt and the edge test are.
			Point p = tvPictureStruct.PointToClient(Control.MousePosition);
			TreeNode selectedNode = tvPictureStruct.GetNodeAt(p);
			if (selectedNode == null) return;

			// Inside the top 30 px the previous visible node is scrolled into view. Inside the
			// bottom 30 px the next one is, so with a 255 px tall tree that starts below y=225.
			if (p.Y < 30)
			{
				if (selectedNode.PrevVisibleNode != null)
				{
					selectedNode = selectedNode.PrevVisibleNode;
					// The drag image is hidden while the tree repaints and shown again afterwards,
					// so the repaint does not leave a stale copy behind.
					DragHelper.ImageList_DragShowNolock(false);
					selectedNode.EnsureVisible();
					tvPictureStruct.Refresh();
					DragHelper.ImageList_DragShowNolock(true);
				}
			}
			else if (p.Y > tvPictureStruct.Size.Height - 30)
			{
				if (selectedNode.NextVisibleNode != null)
				{
					selectedNode = selectedNode.NextVisibleNode;
					DragHelper.ImageList_DragShowNolock(false);
					selectedNode.EnsureVisible();
					tvPictureStruct.Refresh();
					DragHelper.ImageList_DragShowNolock(true);
				}
			}
		}

		private void tvPictureStruct_DragDrop(object sender, DragEventArgs e)
		{
			// Drop coordinates arrive in screen space and are converted to tree-client
			// coordinates.
			DragHelper.ImageList_DragLeave(tvPictureStruct.Handle);

			// 移動先のノードを取得
			TreeNode dropNode = this.tvPictureStruct.GetNodeAt(tvPictureStruct.PointToClient(new Point(e.X, e.Y)));

			// ドラッグされているTreeNodeを取得
			if (this._dragNode != dropNode)
			{
				//ドラッグしたノードを元の位置から削除する 
				if (_dragNode.Parent == null)
					tvPictureStruct.Nodes.Remove(_dragNode);
				else
					_dragNode.Parent.Nodes.Remove(_dragNode);
				// ドラッグしたTreeNodeを相手のノードに追加する

				//ドロップ先の子要素にする
				if (((string)dropNode.Tag).StartsWith("@"))
				{
					// Dropped on a group, the node is appended as its last child; dropped on a
					// part, it goes in just before that part among its siblings.
					dropNode.Nodes.Add(_dragNode);
					dropNode.Expand();
				}
				else
				{
					//ドロップ先の兄弟要素にする
					dropNode.Parent.Nodes.Insert(dropNode.Index, _dragNode);
				}
				// Lua names are recomputed for every part because moving a node changes tree
				// paths.
				compo.UpdateAllLuaName();
				// 選択ノードを変更する
				this._dragNode = null;
				timer.Enabled = false;
				MarkAsModified();
			}
		}

		private void tvPictureStruct_DragEnter(object sender, DragEventArgs e)
		{
			// Starts showing the drag image relative to the desktop window, and starts the
			// auto-scroll timer.
			DragHelper.ImageList_DragEnter(DragHelper.GetDesktopWindow(), Cursor.Position.X, Cursor.Position.Y);
			timer.Enabled = true;
		}

		private void tvPictureStruct_DragLeave(object sender, EventArgs e)
		{
			// Hides the drag image and stops auto-scrolling when the cursor leaves the tree.
			DragHelper.ImageList_DragLeave(DragHelper.GetDesktopWindow());
			timer.Enabled = false;
		}

		private void tvPictureStruct_DragOver(object sender, DragEventArgs e)
		{
			// Keeps the drag image under the cursor.
			DragHelper.ImageList_DragMove(Control.MousePosition.X, Cursor.Position.Y);

			// 移動先のノードを取得する
			TreeNode dropNode = tvPictureStruct.GetNodeAt(tvPictureStruct.PointToClient(new Point(e.X, e.Y)));
			if (dropNode == null)
			{
				// ドロップできない場所に来た場合はeffectをnoneにする
				e.Effect = DragDropEffects.None;
				return;
			}
			else if (dropNode != null)
			{
				// effectにMoveをセットする
				e.Effect = DragDropEffects.Move;
				// Highlights the hovered node as the drop target. Setting SelectedNode here runs
				// the select handlers, which move the canvas selection to the hovered node.
				if (_tempDropNode != dropNode)
				{
					DragHelper.ImageList_DragShowNolock(false);
					tvPictureStruct.SelectedNode = dropNode;
					DragHelper.ImageList_DragShowNolock(true);
					_tempDropNode = dropNode;
				}
				// ドロップ先のノードから親ノードをたどっていき、
				// ドロップ要素が移動要素の子ジョブでないか調べる
				for (TreeNode node = dropNode; node.Parent != null; node = node.Parent)
				{
					// ドロップしようとしているノードの親が、
					// ドラッグしているノードならばドロップを許可しない
					if (node.Parent == _dragNode)
						e.Effect = DragDropEffects.None;
				}
			}
		}

		/// <summary>
		/// Builds the drag image from the node's icon and label, then runs a modal DoDragDrop; the
		/// later drag events run while that call is still waiting.
		/// </summary>
		private void tvPictureStruct_ItemDrag(object sender, ItemDragEventArgs e)
		{
			_dragNode = (TreeNode)e.Item;
			// Selecting the node runs the select handlers, so the canvas selection follows the
			// dragged part.
			tvPictureStruct.SelectedNode = _dragNode;
			imageListDrag.Images.Clear();

			// ドラッグ中に表示するイメージを作り、ドラッグを開始する
			imageListDrag.ImageSize = new Size(_dragNode.Bounds.Size.Width + tvPictureStruct.Indent, _dragNode.Bounds.Height);
			// The image is the label width plus the tree indent, with the icon at 0 and the text
			// at x=Indent. For example, a 60x16 label with an indent of 19 gives a 79x16 image.
			Bitmap bitmap = new Bitmap(_dragNode.Bounds.Size.Width + tvPictureStruct.Indent, _dragNode.Bounds.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.DrawImage(imageListTreeView.Images[_dragNode.ImageIndex], 0, 0);
			graphics.DrawString(_dragNode.Text,
								tvPictureStruct.Font,
								new SolidBrush(tvPictureStruct.ForeColor),
								tvPictureStruct.Indent, 1);
			graphics.Dispose();
			imageListDrag.Images.Add(bitmap);

			Point p = tvPictureStruct.PointToClient(Control.MousePosition);
			// Hotspot offsets keep the cursor at the same spot on the label as where the drag
			// began, shifted by the indent to allow for the icon.
			int dragX = p.X + tvPictureStruct.Indent - _dragNode.Bounds.Left;
			int dragY = p.Y - _dragNode.Bounds.Top;
			// カーソル位置にDrag&Dropのとき表示するイメージを追加する
			DragHelper.ImageList_BeginDrag(this.imageListDrag.Handle, 0, dragX, dragY);
			// Drag&Dropを開始する
			tvPictureStruct.DoDragDrop(bitmap,	DragDropEffects.Move);
			// Drag&Dropが終わったとき、ImageListのドラッグを終了する
			DragHelper.ImageList_EndDrag();
			// DoDragDrop returns only after the drop or cancel, so the bitmap can be released
			// here.
			bitmap.Dispose();

		}

		/// <summary>
		/// Turns files dropped on the canvas into new parts at the drop point, placed in the tree
		/// relative to the current tree selection.
		/// </summary>
		private void pbComposition_DragDrop(object sender, DragEventArgs e)
		{
			Point loc = ((PictureBox)sender).PointToClient(new Point(e.X, e.Y));

			// Type 0 adds the new parts as children of a group: the root when nothing is selected,
			// or the selected group. Type 1 inserts each one before the selected part among its
			// siblings.
			int type = 0;
			TreeNode node;
			if (tvPictureStruct.SelectedNode == null)
			{
				type = 0;
				node = tvPictureStruct.Nodes[0];
			}
			else if (tvPictureStruct.SelectedNode.Tag.ToString().StartsWith("@"))
			{
				type = 0;
				node = tvPictureStruct.SelectedNode;
			}
			else
			{
				type = 1;
				node = tvPictureStruct.SelectedNode;
			}

			loc = AlignToGrid(loc);

			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				foreach (var s in (string[])e.Data.GetData(DataFormats.FileDrop))
				{
					Parts p;
					// A file is skipped when PartsList already holds an entry under that path.
					if (compo.PartsList.TryGetValue(s, out p))
					{
						// すでに登録済みのパーツは処理しない
						continue;
					}

					p = new Parts(s, loc);
					// The stored file name is made relative to the composition's base path.
					p.FileName = PathConverter.AbsolutePathToRelativePath(p.FileName, compo.BasePath);
					compo.PartsList.Add(p.Key, p);
					// Each further file is offset by 8,8 so the parts cascade. For example, a drop
					// at (100,50) of three files gives (100,50), (108,58) and (116,66).
					loc.X += 8;
					loc.Y += 8;

					p.Name = Path.GetFileNameWithoutExtension(s);
					// The node's Name is the part's key, which is how the tree and PartsList are
					// linked.
					TreeNode newnode = new TreeNode(p.Name, 0, 0) { Name = p.Key };
					if (type == 0) node.Nodes.Add(newnode);
					else node.Parent.Nodes.Insert(node.Index, newnode);
					
					// The node is attached and linked before UpdateLuaName runs, and the resulting
					// Lua name becomes the node's Tag.
					p.ReferenceNode = newnode;
					p.UpdateLuaName();
					newnode.Tag = p.LuaName;
					MarkAsModified();
				}
			}
			UpdateCache();
			pbComposition.Refresh();
		}

		private void tvPictureStruct_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Clicking a new tree node clears the canvas selection and unhighlights every selected
			// part.
			if (_treeview_initiative)
			{
				// Clears both the list and every part's select state, so the two stay in step.
				targetParts.Clear();
				foreach (Parts p in compo.PartsList.Values)
				{
					p.SetSelectState(false);
				}
				pbComposition.Refresh();
			}
		}

		private void tvPictureStruct_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (_treeview_initiative)
			{
				// For a part node the selection becomes just that part. For a group node
				// everything stays deselected after BeforeSelect, so the property grid ends up
				// empty.
				if (!e.Node.Tag.ToString().StartsWith("@"))
				{
					foreach (var p in compo.PartsList.Values)
					{
						p.SetSelectState(false);
					}
					compo.PartsList[e.Node.Name].SetSelectState(true);
					pgPartsProperty.SelectedObject = compo.PartsList[e.Node.Name];
				}
				// Rebuilds targetParts and the property grid from the select states set above.
				SyncTargetPartsListWithPartsList();
				pbComposition.Refresh();
			}
		}

		private void pbComposition_MouseDown(object sender, MouseEventArgs e)
		{
			Point loc = e.Location;
			// Focusing the canvas routes later key presses to pbComposition_PreviewKeyDown, which
			// handles nudging and tool keys.
			pbComposition.Focus();

			switch (_selectedtool)
			{
				case "select":
					toolSelect_MouseDown(sender, e, loc);
					break;
				case "picture":
					toolPlacePicture_MouseDown(sender, e, loc);
					break;
				case "newrect":
					toolNewRect_MouseDown(sender, e, loc);
					break;
			}
		}

		private void toolNewRect_MouseDown(object sender, MouseEventArgs e, Point loc)
		{
			// Left press enters state 1, waiting for a drag. Right press abandons any rectangle in
			// progress.
			if (e.Button == MouseButtons.Left)
			{
				this.state = 1;
				anchorpoint = loc;
			}
			if (e.Button == MouseButtons.Right)
			{
				this.state = 0;
				_rubberband.Clear();
			}
		}

		/// <summary>
		/// When snapping is on, rounds each coordinate to the nearest grid multiple. With a 16 px
		/// grid, x=23 gives 16 and x=25 gives 32. Math.Round rounds halves to even, so x=24 gives
		/// 32 and x=8 gives 0.
		/// </summary>
		private Point AlignToGrid(Point src)
		{
			if (Settings.Default.GridEnabled == CheckState.Checked)
			{
				return new Point(
					(int)Math.Round((float)src.X / Settings.Default.GridSize.Width) * Settings.Default.GridSize.Width,
					(int)Math.Round((float)src.Y / Settings.Default.GridSize.Height) * Settings.Default.GridSize.Height
					);
			}
			else return src;
		}
		/// <summary>
		/// Same as AlignToGrid but floors. With a 16 px grid, 31 gives 16 and -1 gives -16.
		/// </summary>
		private Point AlignDownToGrid(Point src)
		{
			if (Settings.Default.GridEnabled == CheckState.Checked)
			{
				return new Point(
					(int)Math.Floor((float)src.X / Settings.Default.GridSize.Width) * Settings.Default.GridSize.Width,
					(int)Math.Floor((float)src.Y / Settings.Default.GridSize.Height) * Settings.Default.GridSize.Height
					);
			}
			else return src;
		}
		/// <summary>
		/// Any button press with this tool opens the picture file dialog, and a cancel leaves
		/// everything unchanged. The chosen files are placed like dropped files: same tree rules,
		/// skip of known paths and 8,8 cascade.
		/// </summary>
		private void toolPlacePicture_MouseDown(object sender, MouseEventArgs e, Point loc)
		{
			if (ofdPicturePlace.ShowDialog() != DialogResult.OK) return;

			int type = 0;
			TreeNode node;
			if (tvPictureStruct.SelectedNode == null)
			{
				type = 0;
				node = tvPictureStruct.Nodes[0];
			}
			else if (tvPictureStruct.SelectedNode.Tag.ToString().StartsWith("@"))
			{
				type = 0;
				node = tvPictureStruct.SelectedNode;
			}
			else
			{
				type = 1;
				node = tvPictureStruct.SelectedNode;
			}

			loc = AlignToGrid(loc);

			foreach (string s in ofdPicturePlace.FileNames)
			{
				Parts p;
				if (compo.PartsList.TryGetValue(s, out p))
				{
					// すでに登録済みのパーツは処理しない
					continue;
				}

				p = new Parts(s, loc);
				p.FileName = PathConverter.AbsolutePathToRelativePath(p.FileName, compo.BasePath);
				compo.PartsList.Add(p.Key, p);
				loc.X += 8;
				loc.Y += 8;

				p.Name = Path.GetFileNameWithoutExtension(s);
				TreeNode newnode = new TreeNode(p.Name, 0, 0) { Name = p.Key };
				if (type == 0) node.Nodes.Add(newnode);
				else node.Parent.Nodes.Insert(node.Index, newnode);

				p.ReferenceNode = newnode;
				// Here the Lua names of all parts are recomputed for each added file, rather than
				// only the new part's.
				compo.UpdateAllLuaName();
				newnode.Tag = p.LuaName;
				MarkAsModified();
			}
			UpdateCache();
			pbComposition.Refresh();
		}

		/// <summary>
		/// Left press only. The clicked part, or the empty spot, decides whether the gesture
		/// becomes a move (state 1, then 2) or a rubberband selection (state 10).
		/// </summary>
		private void toolSelect_MouseDown(object sender, MouseEventArgs e, Point loc)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Set false so the tree selection changes below do not reset the selection. Every
				// exit sets it back to true.
				_treeview_initiative = false;
				anchorpoint = loc;
				Parts found = compo.Pick(anchorpoint);
				if (found != null)
				{
					if (found.IsSelected())
					{
						// If SHIFT key clicked, deselect this parts
						if ((GetAsyncKeyState(VK_SHIFT) & 0x8000) != 0)
						{
							UnSelectParts(found);
							pgPartsProperty.SelectedObjects = targetParts.ToArray();
							pbComposition.Refresh();
							_treeview_initiative = true;
							return;
						}
						// else
						this.state = 1;  // parts drag shift state
						_treeview_initiative = true;
						return;
					}
					else
					{
						// ClearPartsSelection sets _treeview_initiative back to true, so without
						// Shift the tree selection below runs the handlers and leaves only this
						// part selected. With Shift the flag stays false and the existing
						// selection is kept.
						if ((GetAsyncKeyState(VK_SHIFT) & 0x8000) == 0)
							ClearPartsSelection();
						SelectParts(found);
						SelectTreeViewItemByParts(found);
						pgPartsProperty.SelectedObjects = targetParts.ToArray();
						this.state = 1;  // parts drag shift state
					}
				}
				else
				{
					if ((GetAsyncKeyState(VK_SHIFT) & 0x8000) == 0)
						ClearPartsSelection();
					// A click on empty space starts a zero-size rubberband at the anchor.
					this.state = 10;  // rubberband state
					endpoint = anchorpoint;
				}
				pbComposition.Refresh();
			}
			_treeview_initiative = true;
		}

		/// <summary>
		/// Whether the tree handlers react depends on _treeview_initiative at the time of the call.
		/// </summary>
		private void SelectTreeViewItemByParts(Parts pt)
		{
			tvPictureStruct.SelectedNode = pt.ReferenceNode;
		}

		/// <summary>
		/// Deselects every part, empties the list and clears the tree selection. It always leaves
		/// _treeview_initiative true, even if the caller had set it false.
		/// </summary>
		private void ClearPartsSelection()
		{
			_treeview_initiative = false;
			foreach (Parts p in compo.PartsList.Values)
			{
				p.SetSelectState(false);
			}
			targetParts.Clear();
			tvPictureStruct.SelectedNode = null;
			UpdateToolBarsEnabled();
			_treeview_initiative = true;
		}

		private void pbComposition_MouseLeave(object sender, EventArgs e)
		{
			IsMouseInCompositionEditor = false;
		}

		private void pbComposition_MouseMove(object sender, MouseEventArgs e)
		{
			Point loc = e.Location;

			switch (_selectedtool)
			{
				case "select":
					toolSelect_MouseMove(sender, e, loc);
					break;
				case "picture":
					break;
				case "newrect":
					toolNewRect_MouseMove(sender, e, loc);
					break;
			}
		}

		/// <summary>
		/// Needs the left button held down. In state 1 the band starts only after the cursor moves
		/// more than 3 px, with the anchor floored and the cursor rounded to the grid. For example,
		/// with a 16 px grid, a press at (37,20) and a move to (60,45) give (32,16) and (64,48).
		/// </summary>
		private void toolNewRect_MouseMove(object sender, MouseEventArgs e, Point loc)
		{
			if (e.Button != MouseButtons.Left) return;
			switch (state)
			{
				case 1: //ドラッグ中
					if (loc.DistanceFrom(anchorpoint) > 3)
					{
						state = 11;  //ラバーバンド矩形移動中じゃあ むしろ移動じゃないlast;
						anchorpoint = AlignDownToGrid(anchorpoint);
						loc = AlignToGrid(loc);
						_rubberband.Setup(anchorpoint, Size.Empty);
						_rubberband.ResizeSW(loc);
						pbComposition.Refresh();
					}
					break;
				case 11:  //ラバーバンド矩形移動中
					if (Settings.Default.GridEnabled == CheckState.Checked)
					{
						loc = AlignToGrid(loc);
					}
					_rubberband.ResizeSW(loc);
					pbComposition.Refresh();
					break;
			}
		}

		/// <summary>
		/// Needs the left button held down. State 1 turns into a move after more than 8 px of
		/// travel, but only if at least one selected part is not position-locked. A selection that
		/// is all locked stays in state 1.
		/// </summary>
		private void toolSelect_MouseMove(object sender, MouseEventArgs e, Point loc)
		{
			if (e.Button != MouseButtons.Left) return;
			switch (this.state)
			{
				case 1: //ドラッグ中
					if (loc.DistanceFrom(anchorpoint) > 8)
					{
						foreach (var p in targetParts)
						{
							if (!p.PositionLocked)
								state = 2;  //パーツ移動中
						}
					}
					break;
				case 2:  //パーツ移動中

					int gridwidth = Settings.Default.GridSize.Width;
					int gridheight = Settings.Default.GridSize.Height;

					if (Settings.Default.GridEnabled == CheckState.Checked)
					{
						anchorpoint = AlignToGrid(anchorpoint);
						loc = AlignToGrid(loc);
					}

					// The offset is always measured from the press point to the cursor, because
					// parts keep their real Location until mouse up. For example, a press at
					// (100,100) and a cursor at (130,95) move a part at (40,60) to a temporary
					// (70,55). With a 16 px grid the offset becomes (32,0).
					Size dragsize = new Size(loc.X - anchorpoint.X, loc.Y - anchorpoint.Y);
					foreach (var p in targetParts.Distinct())
					{
						if (!p.PositionLocked)
						{
							p.SetTempLocation(Point.Add(p.Location, dragsize));
							// Temporary positions are clamped into the composition. Only a single
							// dragged part is also snapped to the grid.
							p.AlignInBound(new Rectangle(new Point(0, 0), compo.Size));
							if (Settings.Default.GridEnabled == CheckState.Checked && targetParts.Count == 1)
								p.AlignToGrid(gridwidth, gridheight);
						}
					}

					break;
				case 10:  // ラバーバンド領域変更中
					// The rubberband corner follows the raw cursor, without snapping.
					this.endpoint = e.Location;
					break;
			}
			pbComposition.Refresh();
		}

		private void pbComposition_MouseUp(object sender, MouseEventArgs e)
		{
			Point loc = e.Location;
			switch (_selectedtool)
			{
				case "select":
					toolSelect_MouseUp(sender, e, loc);
					break;
				case "picture":
					break;
				case "newrect":
					toolNewRect_MouseUp(sender, e, loc);
					break;
			}
		}


		/// <summary>
		/// Finishes a new rectangle only if a band was actually dragged (state 11). A band with
		/// zero width or zero height is thrown away.
		/// </summary>
		private void toolNewRect_MouseUp(object sender, MouseEventArgs e, Point loc)
		{
			if (e.Button != MouseButtons.Left) return;
			if (state != 11) return;
			if (_rubberband.Width != 0 && _rubberband.Height != 0)
			{
				int type = 0;
				TreeNode node = null;
				if (tvPictureStruct.SelectedNode == null)
				{
					type = 0;
					node = tvPictureStruct.Nodes[0];
				}
				else if (tvPictureStruct.SelectedNode.Tag.ToString().StartsWith("@"))
				{
					type = 0;
					node = tvPictureStruct.SelectedNode;
				}
				else
				{
					type = 1;
					node = tvPictureStruct.SelectedNode;
				}

				// A part with an empty file name has no picture and covers only the rectangle.
				Parts p = new Parts(_rubberband.Location, _rubberband.Size) { FileName = "" };
				compo.PartsList.Add(p.Key, p);
				compo.SnapshotParts(p);
				p.Name = "unnamed";
				TreeNode newnode = new TreeNode(p.Name, 0, 0) { Name = p.Key };
				// Unlike dropped or placed pictures, a new rectangle goes right after the selected
				// part node.
				if (type == 0) node.Nodes.Add(newnode);
				else node.Parent.Nodes.Insert(node.Index + 1, newnode);

				p.ReferenceNode = newnode;
				p.UpdateLuaName();
				newnode.Tag = p.LuaName;

				ClearPartsSelection();
				SelectParts(p);
				// _treeview_initiative is true at this point, so the select handlers run and
				// confirm the new part as the only selection.
				tvPictureStruct.SelectedNode = newnode;

				UpdateCache();
				SyncTargetPartsListWithPartsList();
				MarkAsModified();
			}
			// Every left release resets the gesture, kept or not.
			this.state = 0;
			this._rubberband.Clear();
			pbComposition.Refresh();
		}

		private void SelectParts(Parts pt)
		{
			// Duplicates are ignored, so each part appears in targetParts at most once through
			// this path.
			if (targetParts.Contains(pt)) return;
			targetParts.Add(pt);
			pt.SetSelectState(true);
			UpdateToolBarsEnabled();
		}

		private void UnSelectParts(Parts pt)
		{
			targetParts.Remove(pt);
			pt.SetSelectState(false);
			UpdateToolBarsEnabled();
		}

		/// <summary>
		/// State 2 commits the temporary positions. State 10 adds the parts inside the band. A
		/// plain click (state 1) only resets. A right release cancels any gesture without applying
		/// temporary positions.
		/// </summary>
		private void toolSelect_MouseUp(object sender, MouseEventArgs e, Point loc)
		{
			if (e.Button == MouseButtons.Left)
			{
				switch (this.state)
				{
					case 2:  // 移動完了
						foreach (var p in targetParts.Distinct().Where(p => !p.PositionLocked))
							p.ApplyTempLocation();
						UpdateCache();
						MarkAsModified();
						break;
					case 10:  // ラバーバンド領域選択
						// With Shift held, the band's parts are added on top of the existing
						// selection; the sync below removes any duplicates.
						targetParts.AddRange(compo.PickRegion(CreateRubberbandRectangle()));
						foreach (var p in targetParts)
						{
							p.SetSelectState(true);
							if (p.IsNullPicture) compo.SnapshotParts(p);
						}
						SyncTargetPartsListWithPartsList();
						break;
					default:
						break;
				}
				this.state = 0;
				pbComposition.Refresh();
			}
			if (e.Button == MouseButtons.Right)
			{
				this.state = 0;
				pbComposition.Refresh();
			}
		}

		private void pbComposition_MouseEnter(object sender, EventArgs e)
		{
			// Resets the gesture so one begun before the cursor left cannot continue. Clearing
			// ActiveControl takes focus away from the tree and the property grid.
			this.state = 0;
			IsMouseInCompositionEditor = true;
			this.ActiveControl = null;
		}

		/// <summary>
		/// Normalizes anchor and endpoint into a rectangle with non-negative size. For example,
		/// (50,80) and (20,100) give x=20, y=80, 30 wide and 20 high.
		/// </summary>
		private Rectangle CreateRubberbandRectangle()
		{
			Point a = new Point(); Size s = new Size();
			if (anchorpoint.X <= endpoint.X)
			{
				a.X = anchorpoint.X; s.Width = endpoint.X - anchorpoint.X;
			}
			else
			{
				a.X = endpoint.X; s.Width = anchorpoint.X - endpoint.X;
			}
			if (anchorpoint.Y <= endpoint.Y)
			{
				a.Y = anchorpoint.Y; s.Height = endpoint.Y - anchorpoint.Y;
			}
			else
			{
				a.Y = endpoint.Y; s.Height = anchorpoint.Y - endpoint.Y;
			}
			return new Rectangle(a, s);
		}

		private void tsbExport_Click(object sender, EventArgs e)
		{
			// The export settings are stored on the composition before the PNG dialog appears, so
			// they stay even if that dialog is cancelled.
			FormExportSettings form1 = new FormExportSettings(compo.BaseGraphicName, compo.ExportGfxPath);
			if (form1.ShowDialog() != DialogResult.OK) return;

			compo.BaseGraphicName = form1.BaseGraphicName;
			compo.ExportGfxPath = form1.GfxPath;

			if (sfdExportToPNG.ShowDialog() != DialogResult.OK) return;

			// Renders onto a transparent bitmap the size of the composition, without the checker
			// background used on screen.
			Bitmap bmp = new Bitmap(compo.Size.Width, compo.Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics graphics = Graphics.FromImage(bmp);
			graphics.Clear(Color.FromArgb(0, 0, 0, 0));
			compo.DrawTo(graphics, false);
			graphics.Dispose();
			bmp.Save(sfdExportToPNG.FileName);
			bmp.Dispose();
			compo.ExportFileName = sfdExportToPNG.FileName;

			if (form1.LuaExportEnabled)
			{
				// ネストしたLuaのテーブル形式でエンコード
				LuaExporter le = new LuaExporter();
				// The outer Lua table is named after the root node. Its first entry loads the
				// exported PNG from the configured graphics path, and the expression returned for
				// that entry is passed down to every cutGraphic call.
				le.NewTableIfBlank(tvPictureStruct.Nodes[0].Text);  // root
				string basename = le.NewTableEntry(compo.BaseGraphicName, "loadGraphic(\"" + compo.ExportGfxPath + new FileInfo(compo.ExportFileName).Name + "\")", true);

				foreach (TreeNode s in tvPictureStruct.Nodes[0].Nodes)
				{
					ExportToLua(le, s, basename);
				}
				le.CloseTable();

				// The script is written next to the image, for example out.png gives
				// out.png.import.lua, in Shift-JIS.
				using (StreamWriter sw = new StreamWriter(sfdExportToPNG.FileName + ".import.lua", false, Encoding.GetEncoding("shift-jis")))
				{
					sw.Write(le.ToString());
				}
			}
		}

		/// <summary>
		/// Writes one tree node to the Lua output: a group becomes a nested table, and a part
		/// becomes a cutGraphic entry followed by its center and hit statements.
		/// </summary>
		private void ExportToLua(LuaExporter le, TreeNode n, string basename)
		{
			// A group whose Tag starts with "@!" is skipped with its whole subtree. Renaming a
			// group to "!name" produces such a Tag, because AfterLabelEdit puts "@" in front of
			// the label.
			if (n.Tag.ToString().StartsWith("@!"))
			{
				return;//nop
			}
			if (n.Tag.ToString().StartsWith("@"))
			{
				le.NewTableIfBlank(n.Text);
				foreach (TreeNode ch in n.Nodes)
				{
					ExportToLua(le, ch, basename);
				}
				le.CloseTable();
			}
			else
			{
				Parts p = compo.PartsList[n.Name];
				if (!p.IgnoreExport)
				{
					// 起点とサイズがなんか逆な表記になっているが元祖がそうなのでこのままとする
					string v = le.NewTableEntry(n.Text, "cutGraphic(" + basename + "," + p.Location.X + "," + p.Location.Y + "," + p.Size.Width + "," + p.Size.Height + ")");
					// Center type 0 takes the zoom center and type 1 the rotation center.
					le.AddStatement("setGraphicCenter(" + v + ",0," + p.ZoomCenter.X.ToString() + "," + p.ZoomCenter.Y.ToString() + ");");
					le.AddStatement("setGraphicCenter(" + v + ",1," + p.RotateCenter.X.ToString() + "," + p.RotateCenter.Y.ToString() + ");");
					foreach (HitRect h in p.HitAreas)
					{
						// The flags argument is left out when it is 0xFFFFFFFF. For example, hit
						// rect 2,2,12,12 with those flags gives "addGraphicHit(v,2,2,12,12);".
						// Other flags are written in decimal.
						le.AddStatement(h.Flags == 0xFFFFFFFF ?
							"addGraphicHit(" + v + "," + h.X + "," + h.Y + "," + h.Width + "," + h.Height + ");" :
							"addGraphicHit(" + v + "," + h.X + "," + h.Y + "," + h.Width + "," + h.Height + "," + h.Flags + ");");
						
					}
				}
			}
		}

		

		private void tsbDelete_Click(object sender, EventArgs e)
		{
			// パーツ一覧でF2を押すと削除ボタンが←になってるっぽい
			if (pgPartsProperty.Focused) return;

			// Asks before deleting; the default button is No.
			if (MessageBox.Show(String.Format("指定された {0} 個のグラフィックを削除します。", targetParts.Count), "削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

			// Removing a selected node changes the tree selection, so the handlers are held off
			// until the loop ends.
			_treeview_initiative = false;
			foreach (TreeNode n in targetParts.Select(p=>p.ReferenceNode))
			{
				// Each part is removed from PartsList under its node's Name, which is its key, and
				// its node is removed from the tree.
				compo.PartsList.Remove(n.Name);
				n.Parent.Nodes.Remove(n);
			}
			targetParts.Clear();
			_treeview_initiative = true;

			UpdateToolBarsEnabled();
			SyncPropertyViewWithTargetPartsList();
			UpdateCache();
			Update();
			MarkAsModified();
			pbComposition.Refresh();
		}

		private void MarkAsModified()
		{
			compo.Modified = true;
			UpdateTitleBar();
		}

		private void tsmAbout_Click(object sender, EventArgs e)
		{
			AboutBox ab = new AboutBox();
			ab.ShowDialog();
		}

		/// <summary>
		/// Resizes the composition and the canvas only; parts keep their positions even if they now
		/// fall outside the bounds.
		/// </summary>
		private void tsmChangeCompositionSize_Click(object sender, EventArgs e)
		{
			FormNewCompositon form1 = new FormNewCompositon(compo.Size.Width, compo.Size.Height, true);
			if (form1.ShowDialog() == DialogResult.OK)
			{
				compo.Size = new Size(form1.returnedWidth, form1.returnedHeight);
				// The canvas resize rebuilds the cache through pbComposition_SizeChanged.
				pbComposition.Size = compo.Size;
				MarkAsModified();
			}
		}

		private void tsbDeleteNode_Click(object sender, EventArgs e)
		{
			if (tvPictureStruct.SelectedNode == null) return;
			// The root group cannot be deleted.
			if (tvPictureStruct.SelectedNode == tvPictureStruct.Nodes[0]) return;

			if (MessageBox.Show(String.Format("{1} {0} を削除します。",
				 tvPictureStruct.SelectedNode.FullPath,
				 ((string)tvPictureStruct.SelectedNode.Tag).StartsWith("@") ? "グループ" : "画像"),
				 "削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

			// PartsList entries for the node and everything below it are removed before the node
			// leaves the tree.
			DeletePartsInNode(tvPictureStruct.SelectedNode);
			_treeview_initiative = false;
			tvPictureStruct.SelectedNode.Remove();
			_treeview_initiative = true;
			MarkAsModified();

			// Deleted parts are no longer in PartsList, so rebuilding from the select states drops
			// them from the selection.
			SyncTargetPartsListWithPartsList();
			UpdateCache();
			this.Update();
			pbComposition.Refresh();
		}

		/// <summary>
		/// Recurses into child groups first, then removes the entry named by each node, whether it
		/// is a group or a part, and finally the node's own.
		/// </summary>
		private void DeletePartsInNode(TreeNode node)
		{
			foreach (var childnode in node.Nodes.Cast<TreeNode>())
			{
				if (childnode.Nodes.Count > 0)
					DeletePartsInNode(childnode);
				compo.PartsList.Remove(childnode.Name);
			}
			compo.PartsList.Remove(node.Name);
		}

		private void tsbNewFolder_Click(object sender, EventArgs e)
		{
			// A new group starts with Tag "@" and gets its full Tag when the label edit below
			// finishes. It goes under the root, inside the selected group, or before the selected
			// part.
			TreeNode newnode = new TreeNode("new_node",1,2) { Tag = "@" };
			newnode.Name = newnode.Text;
			if (tvPictureStruct.SelectedNode == null)
			{
				tvPictureStruct.Nodes[0].Nodes.Add(newnode);
				if (!tvPictureStruct.Nodes[0].IsExpanded)
					tvPictureStruct.Nodes[0].Expand();
			}
			else if (((string)tvPictureStruct.SelectedNode.Tag).StartsWith("@"))
			{
				tvPictureStruct.SelectedNode.Nodes.Add(newnode);
				tvPictureStruct.SelectedNode.Expand();
			}
			else
			{
				tvPictureStruct.SelectedNode.Parent.Nodes.Insert(tvPictureStruct.SelectedNode.Index, newnode);
			}
			MarkAsModified();
			newnode.BeginEdit();
		}

		private void tvPictureStruct_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
				// Label is null when the edit was cancelled, and then nothing changes.
				if (e.Label == null) return;

				// グループノードであれば
				if (e.Node.Tag.ToString().StartsWith("@"))
				{
					// Renaming a group changes its children's paths, so Lua names are recomputed
					// for all parts.
					e.Node.Name = e.Label;
					e.Node.Tag = "@" + e.Label;
					e.Node.Text = e.Label;
					compo.UpdateAllLuaName();
				}
				else
				{
					Parts tempPt = compo.PartsList[e.Node.Name];
					tempPt.Name = e.Label;
					tempPt.UpdateLuaName();
				}
				MarkAsModified();
		}

		private void tvPictureStruct_MouseUp(object sender, MouseEventArgs e)
		{
			// tvPictureStruct_MouseDown has already selected the node under the cursor. Clicking
			// empty space leaves no selection, so no menu appears.
			if (e.Button == MouseButtons.Right && tvPictureStruct.SelectedNode != null)
				cmsTreeViewContext.Show(tvPictureStruct, e.Location);
		}

		private void cmsTreeViewContext_Opening(object sender, CancelEventArgs e)
		{
			if (tvPictureStruct.SelectedNode == null)
			{
				e.Cancel = true;
				return;
			}
			// The renumbering, group-select and code-helper items need a group; right-aligning
			// works from a group or a part.
			bool grouped = ((string)tvPictureStruct.SelectedNode.Tag).StartsWith("@");
			tsmRenameOrder.Enabled = tsmSelectInsideGroup.Enabled = tsmCodeGenAnimeLoop.Enabled = tsmCodeGenAnimeSeq.Enabled =  grouped;
		}

		private void tsbSaveAs_Click(object sender, EventArgs e)
		{
			SaveAsFunction();
		}

		private void tsmRenameOrder_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < tvPictureStruct.SelectedNode.Nodes.Count; i++)
			{
				tvPictureStruct.SelectedNode.Nodes[i].Text = (i + 1).ToString(CultureInfo.InvariantCulture);
				if (((string)tvPictureStruct.SelectedNode.Nodes[i].Tag).StartsWith("@"))
				{
					tvPictureStruct.SelectedNode.Nodes[i].Tag = "@" + (i + 1);
				}
				else
				{
					tvPictureStruct.SelectedNode.Nodes[i].Tag = (i + 1).ToString(CultureInfo.InvariantCulture);
					Parts p = compo.PartsList[tvPictureStruct.SelectedNode.Nodes[i].Name];
					p.Name = tvPictureStruct.SelectedNode.Nodes[i].Text;
					p.UpdateLuaName();
				}
			}
			MarkAsModified(); //改名しているのか順序しているのか分かりづらい
		}

		private void tsbOpen_Click(object sender, EventArgs e)
		{
			if (!ConfirmDiscardChanges()) return;
			if (ofdOpenComposition.ShowDialog() == DialogResult.OK)
			{
				OpenComposition(ofdOpenComposition.FileName);
			}
			pbComposition.Refresh();
		}

		/// <summary>
		/// Loads a saved composition and rebuilds the tree from it. Each part is then linked to the
		/// node whose Name equals its key, and locked parts get the lock icon (index 3).
		/// </summary>
		private void OpenComposition(string filename)
		{
			compo = Composition.FromCompositionExport(CompositionExport.FromFile(filename), true);
			tvPictureStruct.Nodes.Clear();
			TreeNode root = compo.Tree.ToTreeNode();
			tvPictureStruct.Nodes.Add(root);
			foreach (Parts p in compo.PartsList.Values)
			{
				p.ReloadPicture();
				TreeNode tn;
				// Depth-first search by Name; the first node found becomes the part's
				// ReferenceNode.
				SearchNodes(p.Key, tvPictureStruct.Nodes, out tn);
				p.ReferenceNode = tn;
				p.UpdateLuaName();
				tn.Tag = p.LuaName;

				if (p.Locked)
				{
					tn.SelectedImageIndex = tn.ImageIndex = 3;
				}
			}

			// The canvas resize reallocates the cache, and UpdateCache then draws the loaded parts
			// into it.
			pbComposition.Size = compo.Size;
			UpdateCache();
			UpdateTitleBar();
			targetParts.Clear();
			SyncPropertyViewWithTargetPartsList();
		}

		private void SaveComposition(string filename)
		{
			// Tree edits happen on the TreeView itself, so the tree is copied back into the
			// composition just before saving.
			compo.Tree = new TreeNodeData(tvPictureStruct.Nodes[0]);
			compo.Save(filename);
			compo.Modified = false;
			UpdateTitleBar();
		}

		/// <summary>
		/// new Bitmap(image, size) scales the old cache into a bitmap of the new size, and
		/// UpdateCache then redraws it completely.
		/// </summary>
		private void pbComposition_SizeChanged(object sender, EventArgs e)
		{
			Image old = _cache;
			_cache = new Bitmap(_cache, pbComposition.Size);
			old.Dispose();
			UpdateCache();
		}

		/// <summary>
		/// Returns true when the caller may go on. Yes saves and returns false if Save As is
		/// cancelled, No discards, and Cancel aborts.
		/// </summary>
		private bool ConfirmDiscardChanges()
		{
			// 内容が変更されている可能性がある場合は保存の確認をする
			if (compo.Modified)
			{
				switch (MessageBox.Show(string.Format("{0}は変更されています。変更を保存しますか？", compo.FileTitle), Application.ProductName,
								MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
				{
					case DialogResult.Yes:
						return SaveFunction();

					case DialogResult.No:
						return true;

					case DialogResult.Cancel:
						return false;
				}
			}
			// 内容が変更されていない場合はそのまま閉じる
			return true;
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!ConfirmDiscardChanges())
			{
				e.Cancel = true;
				return;
			}

			// Size and location are stored only for a normal window, so maximized bounds are never
			// saved. WindowState itself is data-bound to the settings.
			if (this.WindowState == FormWindowState.Normal)
			{
				// set the window location before closing
				Settings.Default.WindowSize = Size;
				Settings.Default.WindowLocation = Location;
			}

			Dobon.ToolStripManager2.SaveSettings(this);
			Settings.Default.Save();
		}

		private void tvPictureStruct_KeyDown(object sender, KeyEventArgs e)
		{
			// F2 starts a label edit unless one is already running.
			if (e.KeyCode == Keys.F2)
				if (tvPictureStruct.SelectedNode != null)
					if (!tvPictureStruct.SelectedNode.IsEditing)
					{
						tvPictureStruct.SelectedNode.BeginEdit();
					}
		}

		private void tsmSave_Click(object sender, EventArgs e)
		{
			SaveFunction();
		}

		/// <summary>
		/// A composition that has never been saved has an empty FileName and goes through Save As.
		/// </summary>
		private bool SaveFunction()
		{
			// 開いた時点で名前がない（新規作成直後）の時は名前を付けて保存する
			if (String.IsNullOrEmpty(compo.FileName))
			{
				return SaveAsFunction();
			}
			else
			{
				SaveComposition(compo.FileName);
				return true;
			}
		}

		private bool SaveAsFunction()
		{
			if (sfdSaveComposition.ShowDialog() == DialogResult.OK)
			{
				SaveComposition(sfdSaveComposition.FileName);
				return true;
			}
			return false;
		}

		private void tsmPreference_Click(object sender, EventArgs e)
		{
			FormPreferences form1 = new FormPreferences();
			if (form1.ShowDialog() == DialogResult.OK)
			{
				UpdateCache();
				pbComposition.Refresh();
			}
		}

		/// <summary>
		/// The menu item uses CheckOnClick, so its CheckState has already flipped and is copied to
		/// the setting that AlignToGrid reads.
		/// </summary>
		private void tsmSnapGrid_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.GridEnabled = this.tsmSnapGrid.CheckState;
			pbComposition.Refresh();
		}

		private void tsbGrid_Click(object sender, EventArgs e)
		{
			// The toolbar button and the View menu item toggle the same setting and mirror each
			// other's state.
			tsbGrid.Checked = !tsbGrid.Checked;
			tsmShowGrid.CheckState = tsbGrid.CheckState;
			Settings.Default.GridVisible = this.tsbGrid.CheckState;
			pbComposition.Refresh();
		}

		private void tsmShowGrid_Click(object sender, EventArgs e)
		{
			tsmShowGrid.Checked = !tsmShowGrid.Checked;
			tsbGrid.CheckState = tsmShowGrid.CheckState;
			Settings.Default.GridVisible = this.tsmShowGrid.CheckState;
			pbComposition.Refresh();
		}

		private void tsmSelectAll_Click(object sender, EventArgs e)
		{
			foreach (Parts p in compo.PartsList.Values)
			{
				// Locked parts are left out of Select All.
				if (!p.Locked)
					p.SetSelectState(true);
			}
			SyncTargetPartsListWithPartsList();
			pbComposition.Refresh();
			UpdateToolBarsEnabled();
		}

		private void tsmUnSelectAll_Click(object sender, EventArgs e)
		{
			foreach (Parts p in compo.PartsList.Values)
			{
				p.SetSelectState(false);
			}
			SyncTargetPartsListWithPartsList();
			pbComposition.Refresh();
			UpdateToolBarsEnabled();
		}

		private void tsmInvertSelection_Click(object sender, EventArgs e)
		{
			foreach (Parts p in compo.PartsList.Values)
			{
				// Locked parts always end up deselected, selected parts become deselected, and the
				// other unlocked parts become selected.
				p.SetSelectState(!(p.Locked || p.IsSelected()));
			}
			SyncTargetPartsListWithPartsList();
			pbComposition.Refresh();
			UpdateToolBarsEnabled();
		}

		/// <summary>
		/// Treats the parts' select states as the truth, rebuilds targetParts from them, then
		/// refreshes the property grid and the command states.
		/// </summary>
		private void SyncTargetPartsListWithPartsList()
		{
			// Sync targetPart
			targetParts.Clear();
			foreach (Parts p in compo.PartsList.Values)
			{
				if (p.IsSelected()) targetParts.Add(p);
			}
			SyncPropertyViewWithTargetPartsList();
			UpdateToolBarsEnabled();
		}

		/// <summary>
		/// The reverse direction: targetParts decides which parts are marked selected.
		/// </summary>
		private void SyncPartsListWithTargetPartsList()
		{
			foreach (Parts p in compo.PartsList.Values)
			{
				p.SetSelectState(false);
			}
			foreach (var p in targetParts)
			{
				p.SetSelectState(true);
			}
			SyncPropertyViewWithTargetPartsList();
		}

		private void SyncPropertyViewWithTargetPartsList()
		{
			pgPartsProperty.SelectedObjects = targetParts.ToArray();
		}

		private void tsmSelectWholeGraphicGroup_Click(object sender, EventArgs e)
		{
			if (targetParts.Count != 1) return;
			Parts p = targetParts[0];
			targetParts.Clear();
			// The one selected part is replaced by every part that shares its parent group;
			// subgroups are not included.
			foreach (TreeNode n in p.ReferenceNode.Parent.Nodes.Cast<TreeNode>().Where(n => !((string)n.Tag).StartsWith("@")))
			{
				targetParts.Add(compo.PartsList[n.Name]);
			}
			SyncPartsListWithTargetPartsList();
			SyncPropertyViewWithTargetPartsList();
			pbComposition.Refresh();
		}

		/// <summary>
		/// Pre-order depth-first search over the collection. It stops at the first node whose Name
		/// matches, and sets answer to null when none does.
		/// </summary>
		private static bool SearchNodes(string name, TreeNodeCollection root, out TreeNode answer)
		{
			foreach (TreeNode n in root)
			{
				if (n.Name == name)
				{
					answer = n;
					return true;
				}
				else if (SearchNodes(name, n.Nodes, out answer))
				{
					return true;
				}
			}
			answer = null;
			return false;
		}

		private void tsmMakeGroup_Click(object sender, EventArgs e)
		{
			// Creates a group placed by the same rules as tsbNewFolder_Click, moves each selected
			// part's node into it in selection order, then starts renaming it.
			TreeNode newnode = new TreeNode("new_group", 1, 2) { Tag = "@" };
			newnode.Name = newnode.Text;
			if (tvPictureStruct.SelectedNode == null)
			{
				tvPictureStruct.Nodes[0].Nodes.Add(newnode);
				if (!tvPictureStruct.Nodes[0].IsExpanded)
					tvPictureStruct.Nodes[0].Expand();
			}
			else if (((string)tvPictureStruct.SelectedNode.Tag).StartsWith("@"))
			{
				tvPictureStruct.SelectedNode.Nodes.Add(newnode);
				tvPictureStruct.SelectedNode.Expand();
			}
			else
			{
				tvPictureStruct.SelectedNode.Parent.Nodes.Insert(tvPictureStruct.SelectedNode.Index, newnode);
			}

			// Removing nodes that may be selected would otherwise run the tree handlers and clear
			// targetParts in the middle of the loop.
			_treeview_initiative = false;
			foreach (Parts p in targetParts)
			{
				p.ReferenceNode.Remove();
				newnode.Nodes.Add(p.ReferenceNode);
			}
			_treeview_initiative = true;
			compo.UpdateAllLuaName();
			MarkAsModified();

			newnode.Expand();
			newnode.BeginEdit();
		}

		private void tsmEdit_DropDownOpening(object sender, EventArgs e)
		{
			// Re-checks the selection count each time the Edit menu opens.
			tsmMakeGroup.Enabled = (targetParts.Count > 0);
			tsmHitRectDialog.Enabled = (targetParts.Count == 1);
		}

		private void tsmHitRectDialog_Click(object sender, EventArgs e)
		{
			// The editor receives the part's own hit-rect list. OK keeps ReturnValue, and any
			// other result puts BackupValue back in place of whatever the dialog left.
			FormHitRectEditor he = new FormHitRectEditor(targetParts[0], targetParts[0].HitAreas);
			if (he.ShowDialog() == DialogResult.OK)
			{
				targetParts[0].HitAreas = he.ReturnValue;
				MarkAsModified();
				pbComposition.Refresh();
			}
			else
			{
				targetParts[0].HitAreas = he.BackupValue;
			}
		}

		private void tsmCopyHitRects_Click(object sender, EventArgs e)
		{
			// Copies the single selected part's hit rects; the command is enabled only when
			// exactly one part is selected.
			copyBuffer = CopyFrom(targetParts[0].HitAreas);
		}

		private void tsmPasteHitRects_Click(object sender, EventArgs e)
		{
			if (copyBuffer.Count == 0) return;

			foreach (Parts p in targetParts)
			{
				// A part that already has hit rects asks first: No skips that part, and Cancel
				// stops the rest while keeping pastes already made.
				if (p.HitAreas != null && p.HitAreas.Count > 0)
				{
					switch (MessageBox.Show(string.Format("パーツ {0} の当たり判定を上書きしますか？", p.ReferenceNode.FullPath), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
					{
						case DialogResult.No:
							continue;
						case DialogResult.Yes:
							break;
						case DialogResult.Cancel:
							return;
					}
				}
				// Each part gets its own fresh copy of the buffer.
				p.HitAreas = CopyFrom(copyBuffer);
				MarkAsModified();
				pbComposition.Refresh();
			}
		}

		/// <summary>
		/// Copies each HitRect through its copy constructor into a new list.
		/// </summary>
		private List<HitRect> CopyFrom(List<HitRect> source)
		{
			List<HitRect> hrs = new List<HitRect>();
			foreach (HitRect h in source)
			{
				hrs.Add(new HitRect(h));
			}
			return hrs;
		}

		/// <summary>
		/// Makes the toolbox act like radio buttons. The clicked button's Tag string becomes the
		/// active tool.
		/// </summary>
		private void tsbToolItems_Click(object sender, EventArgs e)
		{
			var b = (ToolStripButton)sender;
			foreach (ToolStripButton c in this.tsToolBox.Items)
			{
				c.Checked = false;
			}
			b.Checked = true;
			this._selectedtool = (string)b.Tag;
		}

		private void tsmExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void UpdateToolBarsEnabled()
		{
			// "single" means exactly one part and "plural" means at least one.
			bool single = (targetParts.Count == 1);
			bool plural = (targetParts.Count > 0);
			tsbDelete.Enabled = tsmDelete.Enabled = plural;
			tsmHitRectDialog.Enabled = single;
			tsmCopyHitRects.Enabled = single;
			tsmPasteHitRects.Enabled = plural;
			tsmSelectWholeGraphicGroup.Enabled = single;
			tsmLockSelected.Enabled = plural;
			tsmMakeGroup.Enabled = plural;
			tsmHideObject.Enabled = plural;
			tsmUnhideObject.Enabled = plural;
			tsmiResetRectSize.Enabled = plural;
		}

		/// <summary>
		/// Selects only the part nodes directly inside the chosen group.
		/// </summary>
		private void tsmSelectInsideGroup_Click(object sender, EventArgs e)
		{
			_treeview_initiative = false;
			targetParts.Clear();
			foreach (TreeNode n in tvPictureStruct.SelectedNode.Nodes)
			{
				if (!((string)n.Tag).StartsWith("@")) targetParts.Add(compo.PartsList[n.Name]);
			}

			SyncPartsListWithTargetPartsList();
			SyncPropertyViewWithTargetPartsList();
			UpdateToolBarsEnabled();
			pbComposition.Refresh();
			_treeview_initiative = true;
		}

		/// <summary>
		/// Locks the selected parts, swaps their tree icon for the locked one (index 3) and removes
		/// them from the selection.
		/// </summary>
		private void tsmLockSelected_Click(object sender, EventArgs e)
		{
			foreach (Parts p in targetParts)
			{
				p.Locked = true;
				p.SetSelectState(false);
				p.ReferenceNode.ImageIndex = 3;
				p.ReferenceNode.SelectedImageIndex = 3;
			}
			ClearPartsSelection();
			UpdateToolBarsEnabled();
			pgPartsProperty.SelectedObjects = null;
			pbComposition.Refresh();
			MarkAsModified();
		}

		/// <summary>
		/// Unlocks every part, not only the selected ones, and restores the plain image icon.
		/// </summary>
		private void tsmUnlockAll_Click(object sender, EventArgs e)
		{
			foreach (Parts p in compo.PartsList.Values)
			{
				p.Locked = false;
				p.ReferenceNode.ImageIndex = 0;
				p.ReferenceNode.SelectedImageIndex = 0;
			}
			pbComposition.Refresh();
			MarkAsModified();
		}

		private void tsbExpandAll_Click(object sender, EventArgs e)
		{
			tvPictureStruct.ExpandAll();
		}


		private void tsbCollapseAll_Click(object sender, EventArgs e)
		{
			tvPictureStruct.CollapseAll();
			// The root is expanded again so its direct children remain visible.
			tvPictureStruct.Nodes[0].Expand();
		}

		private void tvPictureStruct_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// A right click selects the node under the cursor, or nothing on empty space,
				// before MouseUp decides whether to show the menu.
				this.tvPictureStruct.SelectedNode = tvPictureStruct.GetNodeAt(e.Location);
			}
		}

		/// <summary>
		/// Uses the first child of the selected group, or the selected part, as the reference.
		/// Every other part in that group gets the reference's size and goes one reference width
		/// further right, in tree order. For example, a reference at (10,20) sized 32x16 puts the
		/// others at (42,20), (74,20) and so on.
		/// </summary>
		private void tsmAlignToRight_Click(object sender, EventArgs e)
		{
			Parts primaryPt;
			TreeNode parentNode;

			if (tvPictureStruct.SelectedNode.Tag.ToString().StartsWith("@"))
			{
				primaryPt = compo.PartsList[tvPictureStruct.SelectedNode.Nodes[0].Name];
				parentNode = tvPictureStruct.SelectedNode;
			}
			else
			{
				primaryPt = compo.PartsList[tvPictureStruct.SelectedNode.Name];
				parentNode = tvPictureStruct.SelectedNode.Parent;
			}

			Point newPos = primaryPt.Location;
			Size primarySize = primaryPt.Size;

			for (int i = 0; i < parentNode.Nodes.Count; i++)
			{
				Parts targetPt = compo.PartsList[parentNode.Nodes[i].Name];
				if (targetPt.Key == primaryPt.Key) continue;
				newPos.Offset(primarySize.Width, 0);
				targetPt.Location = newPos;
				targetPt.Size = primarySize;
				compo.SnapshotParts(targetPt);
				//Take snapshot but No need to update Reference Node
			}
			UpdateCache();
			pbComposition.Refresh();
			MarkAsModified();
		}

		private void tvPictureStruct_Enter(object sender, EventArgs e)
		{
			// The Delete menu item is disabled while the tree has focus and re-enabled on leaving
			// when parts are selected.
			tsmDelete.Enabled = false;
		}

		private void tvPictureStruct_Leave(object sender, EventArgs e)
		{
			tsmDelete.Enabled = (targetParts.Count > 0);
		}

		private void FormMain_KeyDown(object sender, KeyEventArgs e)
		{
		}
		/// <summary>
		/// Keeps the toolbox check marks in step when the tool is changed from the keyboard.
		/// </summary>
		private void UpdateSelectedTool()
		{
			foreach (ToolStripButton c in this.tsToolBox.Items)
			{
				c.Checked = (string)c.Tag == this._selectedtool;
			}
		}

		private void pbComposition_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// With no modifier held, M, P and R switch tools. Every other unmodified key leaves
			// the tool unchanged but still refreshes the toolbox.
			if (e.Modifiers == 0)
			{
				switch (e.KeyCode)
				{
					case Keys.M:
						this._selectedtool = "select";
						break;
					case Keys.P:
						this._selectedtool = "picture";
						break;
					case Keys.R:
						this._selectedtool = "newrect";
						break;
					case Keys.Q:
						break;
				}
				UpdateSelectedTool();
			}
			if (targetParts.Count > 0)
			{
				int dx = 0;
				int dy = 0;
				switch (e.KeyCode)
				{
					case Keys.Left:
						dx = -1;
						break;
					case Keys.Right:
						dx = 1;
						break;
					case Keys.Up:
						dy = -1;
						break;
					case Keys.Down:
						dy = 1;
						break;
					// Delete goes through the normal delete command, confirmation included.
					case Keys.Delete:
						tsbDelete_Click(this, new EventArgs());
						break;
				}
				if (dx != 0 || dy != 0)
				{
					// Arrow keys move each selected part that is not position-locked by 1 px,
					// ignoring the grid and the bounds, and take a snapshot.
					foreach (var p in targetParts.Where(pt => !pt.PositionLocked))
					{
						p.X += dx;
						p.Y += dy;
						compo.SnapshotParts(p);
					}
					MarkAsModified();
				}
				// Runs for any key while parts are selected, whether or not anything moved.
				UpdateCache();
				pbComposition.Refresh();
			}
		}

		private void tsmHideObject_Click(object sender, EventArgs e)
		{
			foreach (Parts p in targetParts)
			{
				// Only the Visible flag changes; the cache rebuild then leaves hidden parts out of
				// the canvas image.
				p.Visible = false;
			}
			UpdateCache();
			pbComposition.Refresh();
			MarkAsModified();
		}

		private void tsmUnhideObject_Click(object sender, EventArgs e)
		{
			foreach (Parts p in targetParts)
			{
				p.Visible = true;
			}
			UpdateCache();
			pbComposition.Refresh();
			MarkAsModified();
		}

		private void ofdOpenComposition_FileOk(object sender, CancelEventArgs e)
		{
			// store default dir
			Settings.Default.FileDialogDirectory = Path.GetDirectoryName(ofdOpenComposition.FileName);
			// share initial dir with SaveDialog
			sfdSaveComposition.InitialDirectory = Settings.Default.FileDialogDirectory;
		}

		private void ofdPicturePlace_FileOk(object sender, CancelEventArgs e)
		{
			// store default dir
			Settings.Default.ImportDialogDirectory = Path.GetDirectoryName(ofdPicturePlace.FileName);
		}


		private void sfdSaveComposition_FileOk(object sender, CancelEventArgs e)
		{
			// store default dir
			Settings.Default.FileDialogDirectory = Path.GetDirectoryName(sfdSaveComposition.FileName);
			// share initial dir with OpenDialog
			ofdOpenComposition.InitialDirectory = Settings.Default.FileDialogDirectory;
		}

		private void sfdExportToPNG_FileOk(object sender, CancelEventArgs e)
		{
			// store default dir
			Settings.Default.ExportDialogDirectory = Path.GetDirectoryName(sfdExportToPNG.FileName);
		}

		private void pgPartsProperty_SelectedObjectsChanged(object sender, EventArgs e)
		{
			var p = (PropertyGrid)sender;
			if (p.SelectedObjects.Length > 1)
			{
				// Several objects show a fixed multi-selection label. A single part shows its
				// node's Tag, and anything else clears the box.
				this.tbSelectedItemFullPath.Text = "(複数選択)";
			}
			else
			{
				Parts pt = p.SelectedObject as Parts;
				this.tbSelectedItemFullPath.Text = pt == null ? "" : (string)pt.ReferenceNode.Tag;
			}
		}

		private void tsmiAutoFill_Click(object sender, EventArgs e)
		{
			// Packs every part in the composition, not only the selected ones, into the
			// composition area using the best-area-fit rule; Apply writes the resulting positions.
			var mrb = new MaxRectsBinPack(compo.Size.Width, compo.Size.Height, false);
			foreach (var p in compo.PartsList.Values)
				mrb.Insert(p, MaxRectsBinPack.FreeRectChoiceHeuristic.RectBestAreaFit);
			mrb.Apply();
			UpdateCache();
			MarkAsModified();
			pbComposition.Refresh();

			SyncPropertyViewWithTargetPartsList();
		}

		private void tsmiResetRectSize_Click(object sender, EventArgs e)
		{
			// 危ないので確認
			if (MessageBox.Show("指定画像の切り抜きサイズを元に戻します。", "矩形のリセット", MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes) return;
			// Parts without a picture have no original size, so only picture parts are reset to
			// their image's size.
			foreach (var p in targetParts.Where(pt => !pt.IsNullPicture))
			{
				p.Width = p.OriginalSize.Width;
				p.Height = p.OriginalSize.Height;
			}
			UpdateCache();
			pbComposition.Refresh();
			MarkAsModified();
		}

		private void tbSelectedItemFullPath_Enter(object sender, EventArgs e)
		{
			var t = sender as TextBox;
			if (t == null) return;
			t.SelectAll();
		}

		private void tsmiCodeGenAnimeSeq_Click(object sender, EventArgs e)
		{
			// Builds the Lua call for the selected group's path, copies it to the clipboard and
			// shows it; non-group nodes are ignored.
			if (!tvPictureStruct.SelectedNode.Tag.ToString().StartsWith("@")) return;
			string resulttext = string.Format("setGraphicAnimeSequence({0},1);", GetTreePathInLuaFormat(tvPictureStruct.SelectedNode));
			Clipboard.SetText(resulttext);
			MessageBox.Show(string.Format("クリップボードにコピーしました：\n{0}", resulttext), "PictureAssembler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void tsmCodeGenAnimeLoop_Click(object sender, EventArgs e)
		{
			if (!tvPictureStruct.SelectedNode.Tag.ToString().StartsWith("@")) return;
			string resulttext = string.Format("setGraphicAnimeLoop({0},1,1);", GetTreePathInLuaFormat(tvPictureStruct.SelectedNode));
			Clipboard.SetText(resulttext);
			MessageBox.Show(string.Format("クリップボードにコピーしました：\n{0}", resulttext), "PictureAssembler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Builds a Lua access path from the root down to the node. A numeric name becomes [n], a
		/// name with a dot becomes ["name"], true or false become [true] or [false], and any other
		/// name becomes .name, or just the name at the root. For example, root G, group enemy and
		/// child group 3 give G.enemy[3].
		/// </summary>
		private static string GetTreePathInLuaFormat(TreeNode t, int level = 0)
		{
			int i = 0;
			if (int.TryParse(t.Text, out i)) 	return (t.Parent != null ? GetTreePathInLuaFormat(t.Parent, level++) : "") + string.Format("[{0}]", i);
			if (t.Text.Contains(".")) return (t.Parent != null ? GetTreePathInLuaFormat(t.Parent, level++) : "") + string.Format("[\"{0}\"]", t.Text);
			return (t.Parent != null ? GetTreePathInLuaFormat(t.Parent, level++) : "") + ((t.Text == "true" || t.Text == "false") ? string.Format("[{0}]", t.Text) : string.Format("{1}{0}", t.Text, t.Parent == null ? "" : "."));
		}
	}

}
