namespace PictureAssembler
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbNew = new System.Windows.Forms.ToolStripButton();
			this.tsbOpen = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbGrid = new System.Windows.Forms.ToolStripButton();
			this.cmsTreeViewContext = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmRenameOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSelectInsideGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAlignToRight = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
			this.cdGridColor = new System.Windows.Forms.ColorDialog();
			this.sfdExportToPNG = new System.Windows.Forms.SaveFileDialog();
			this.ofdOpenComposition = new System.Windows.Forms.OpenFileDialog();
			this.sfdSaveComposition = new System.Windows.Forms.SaveFileDialog();
			this.sfdNewFile = new System.Windows.Forms.SaveFileDialog();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.scMasterView = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabControlSideView = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tvPictureStruct = new System.Windows.Forms.TreeView();
			this.tsPicList = new System.Windows.Forms.ToolStrip();
			this.tsbNewFolder = new System.Windows.Forms.ToolStripButton();
			this.tsbDeleteNode = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbExpandAll = new System.Windows.Forms.ToolStripButton();
			this.tsbCollapseAll = new System.Windows.Forms.ToolStripButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pgPartsProperty = new System.Windows.Forms.PropertyGrid();
			this.tbSelectedItemFullPath = new System.Windows.Forms.TextBox();
			this.tsToolBox = new System.Windows.Forms.ToolStrip();
			this.tsbToolSelect = new System.Windows.Forms.ToolStripButton();
			this.tsbToolPlacePicture = new System.Windows.Forms.ToolStripButton();
			this.tsbToolPlaceCutRect = new System.Windows.Forms.ToolStripButton();
			this.msMainMenu = new System.Windows.Forms.MenuStrip();
			this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAutoFill = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmHitRectDialog = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCopyHitRects = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPasteHitRects = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmMakeGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiResetRectSize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmLockSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmUnlockAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmHideObject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmUnhideObject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmPreference = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmView = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmShowGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSnapGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmSelectWholeGraphicGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.ofdPicturePlace = new System.Windows.Forms.OpenFileDialog();
			this.noAutoScrollPanel1 = new PictureAssembler.CustomUI.NoAutoScrollPanel();
			this.pbComposition = new PictureAssembler.CustomUI.exPictureBox();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmCodeGenGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCodeGenAnimeSeq = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCodeGenAnimeLoop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMain.SuspendLayout();
			this.cmsTreeViewContext.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scMasterView)).BeginInit();
			this.scMasterView.Panel1.SuspendLayout();
			this.scMasterView.Panel2.SuspendLayout();
			this.scMasterView.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControlSideView.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tsPicList.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tsToolBox.SuspendLayout();
			this.msMainMenu.SuspendLayout();
			this.noAutoScrollPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbComposition)).BeginInit();
			this.SuspendLayout();
			// 
			// tsMain
			// 
			this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbNew,
			this.tsbOpen,
			this.tsbSave,
			this.tsbExport,
			this.toolStripSeparator3,
			this.tsbDelete,
			this.toolStripSeparator1,
			this.tsbGrid});
			this.tsMain.Location = new System.Drawing.Point(3, 26);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(162, 25);
			this.tsMain.TabIndex = 1;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsbNew
			// 
			this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNew.Image = global::PictureAssembler.Properties.Resources.new_document_16;
			this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNew.Name = "tsbNew";
			this.tsbNew.Size = new System.Drawing.Size(23, 22);
			this.tsbNew.Text = "新規コンポジション";
			this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
			// 
			// tsbOpen
			// 
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = global::PictureAssembler.Properties.Resources.open_document_16;
			this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new System.Drawing.Size(23, 22);
			this.tsbOpen.Text = "コンポジションを開く";
			this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Image = global::PictureAssembler.Properties.Resources.save_16;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(23, 22);
			this.tsbSave.Text = "コンポジションを保存";
			this.tsbSave.ToolTipText = "保存";
			this.tsbSave.Click += new System.EventHandler(this.tsmSave_Click);
			// 
			// tsbExport
			// 
			this.tsbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbExport.Image = global::PictureAssembler.Properties.Resources.export_16;
			this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExport.Name = "tsbExport";
			this.tsbExport.Size = new System.Drawing.Size(23, 22);
			this.tsbExport.Text = "エクスポート";
			this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Image = global::PictureAssembler.Properties.Resources.delete_x_16;
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbDelete.Text = "削除";
			this.tsbDelete.ToolTipText = "削除";
			this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbGrid
			// 
			this.tsbGrid.CheckState = global::PictureAssembler.Properties.Settings.Default.GridVisible;
			this.tsbGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGrid.Image = global::PictureAssembler.Properties.Resources.grid_16;
			this.tsbGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGrid.Name = "tsbGrid";
			this.tsbGrid.Size = new System.Drawing.Size(23, 22);
			this.tsbGrid.ToolTipText = "グリッドの表示";
			this.tsbGrid.Click += new System.EventHandler(this.tsbGrid_Click);
			// 
			// cmsTreeViewContext
			// 
			this.cmsTreeViewContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmRenameOrder,
			this.tsmSelectInsideGroup,
			this.tsmAlignToRight,
			this.toolStripMenuItem1,
			this.tsmCodeGenGroup});
			this.cmsTreeViewContext.Name = "cmsTreeViewContext";
			this.cmsTreeViewContext.Size = new System.Drawing.Size(239, 120);
			this.cmsTreeViewContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTreeViewContext_Opening);
			// 
			// tsmRenameOrder
			// 
			this.tsmRenameOrder.Name = "tsmRenameOrder";
			this.tsmRenameOrder.Size = new System.Drawing.Size(238, 22);
			this.tsmRenameOrder.Text = "このグループ内を連番(&O)";
			this.tsmRenameOrder.Click += new System.EventHandler(this.tsmRenameOrder_Click);
			// 
			// tsmSelectInsideGroup
			// 
			this.tsmSelectInsideGroup.Name = "tsmSelectInsideGroup";
			this.tsmSelectInsideGroup.Size = new System.Drawing.Size(238, 22);
			this.tsmSelectInsideGroup.Text = "このグループを選択(&S)";
			this.tsmSelectInsideGroup.Click += new System.EventHandler(this.tsmSelectInsideGroup_Click);
			// 
			// tsmAlignToRight
			// 
			this.tsmAlignToRight.Name = "tsmAlignToRight";
			this.tsmAlignToRight.Size = new System.Drawing.Size(238, 22);
			this.tsmAlignToRight.Text = "このグループ内で右に整列(&A)";
			this.tsmAlignToRight.Click += new System.EventHandler(this.tsmAlignToRight_Click);
			// 
			// imageListTreeView
			// 
			this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
			this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTreeView.Images.SetKeyName(0, "image.png");
			this.imageListTreeView.Images.SetKeyName(1, "folder_closed_16.png");
			this.imageListTreeView.Images.SetKeyName(2, "folder_open_16.png");
			this.imageListTreeView.Images.SetKeyName(3, "image_locked.png");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "drop_shadow_16.png");
			this.imageList1.Images.SetKeyName(1, "layout_edit.png");
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// imageListDrag
			// 
			this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// sfdExportToPNG
			// 
			this.sfdExportToPNG.DefaultExt = "png";
			this.sfdExportToPNG.Filter = "PNG ファイル(*.png)|*.png|全てのファイル|*.*";
			this.sfdExportToPNG.InitialDirectory = global::PictureAssembler.Properties.Settings.Default.ExportDialogDirectory;
			this.sfdExportToPNG.Title = "PNGで保存";
			this.sfdExportToPNG.FileOk += new System.ComponentModel.CancelEventHandler(this.sfdExportToPNG_FileOk);
			// 
			// ofdOpenComposition
			// 
			this.ofdOpenComposition.DefaultExt = "*.apc";
			this.ofdOpenComposition.Filter = "コンポジション(*.apc)|*.apc|すべてのファイル|*.*";
			this.ofdOpenComposition.InitialDirectory = global::PictureAssembler.Properties.Settings.Default.FileDialogDirectory;
			this.ofdOpenComposition.Title = "コンポジションを開く";
			this.ofdOpenComposition.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdOpenComposition_FileOk);
			// 
			// sfdSaveComposition
			// 
			this.sfdSaveComposition.Filter = "コンポジション(*.apc)|*.apc|すべてのファイル|*.*";
			this.sfdSaveComposition.InitialDirectory = global::PictureAssembler.Properties.Settings.Default.FileDialogDirectory;
			this.sfdSaveComposition.Title = "コンポジションを別名保存";
			this.sfdSaveComposition.FileOk += new System.ComponentModel.CancelEventHandler(this.sfdSaveComposition_FileOk);
			// 
			// sfdNewFile
			// 
			this.sfdNewFile.Filter = "コンポジション(*.apc)|*.apc|すべてのファイル|*.*";
			this.sfdNewFile.Title = "コンポジションを新規作成";
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.scMasterView);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(502, 344);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// toolStripContainer1.LeftToolStripPanel
			// 
			this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.tsToolBox);
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(526, 395);
			this.toolStripContainer1.TabIndex = 6;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.msMainMenu);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsMain);
			// 
			// scMasterView
			// 
			this.scMasterView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMasterView.Location = new System.Drawing.Point(0, 0);
			this.scMasterView.Name = "scMasterView";
			// 
			// scMasterView.Panel1
			// 
			this.scMasterView.Panel1.AutoScroll = true;
			this.scMasterView.Panel1.BackColor = System.Drawing.SystemColors.Window;
			this.scMasterView.Panel1.Controls.Add(this.noAutoScrollPanel1);
			// 
			// scMasterView.Panel2
			// 
			this.scMasterView.Panel2.Controls.Add(this.tableLayoutPanel1);
			this.scMasterView.Size = new System.Drawing.Size(502, 344);
			this.scMasterView.SplitterDistance = 314;
			this.scMasterView.TabIndex = 2;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tabControlSideView, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tbSelectedItemFullPath, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(184, 344);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// tabControlSideView
			// 
			this.tabControlSideView.Controls.Add(this.tabPage1);
			this.tabControlSideView.Controls.Add(this.tabPage2);
			this.tabControlSideView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSideView.ImageList = this.imageList1;
			this.tabControlSideView.Location = new System.Drawing.Point(3, 28);
			this.tabControlSideView.Name = "tabControlSideView";
			this.tabControlSideView.SelectedIndex = 0;
			this.tabControlSideView.Size = new System.Drawing.Size(178, 313);
			this.tabControlSideView.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tvPictureStruct);
			this.tabPage1.Controls.Add(this.tsPicList);
			this.tabPage1.ImageIndex = 0;
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(170, 286);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "ピクチャ リスト";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tvPictureStruct
			// 
			this.tvPictureStruct.AllowDrop = true;
			this.tvPictureStruct.ContextMenuStrip = this.cmsTreeViewContext;
			this.tvPictureStruct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPictureStruct.ImageIndex = 1;
			this.tvPictureStruct.ImageList = this.imageListTreeView;
			this.tvPictureStruct.LabelEdit = true;
			this.tvPictureStruct.Location = new System.Drawing.Point(3, 28);
			this.tvPictureStruct.Name = "tvPictureStruct";
			this.tvPictureStruct.PathSeparator = ".";
			this.tvPictureStruct.SelectedImageIndex = 1;
			this.tvPictureStruct.Size = new System.Drawing.Size(164, 255);
			this.tvPictureStruct.TabIndex = 1;
			this.tvPictureStruct.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvPictureStruct_AfterLabelEdit);
			this.tvPictureStruct.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPictureStruct_ItemDrag);
			this.tvPictureStruct.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvPictureStruct_BeforeSelect);
			this.tvPictureStruct.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPictureStruct_AfterSelect);
			this.tvPictureStruct.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPictureStruct_DragDrop);
			this.tvPictureStruct.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPictureStruct_DragEnter);
			this.tvPictureStruct.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPictureStruct_DragOver);
			this.tvPictureStruct.DragLeave += new System.EventHandler(this.tvPictureStruct_DragLeave);
			this.tvPictureStruct.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.tvPictureStruct_GiveFeedback);
			this.tvPictureStruct.Enter += new System.EventHandler(this.tvPictureStruct_Enter);
			this.tvPictureStruct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvPictureStruct_KeyDown);
			this.tvPictureStruct.Leave += new System.EventHandler(this.tvPictureStruct_Leave);
			this.tvPictureStruct.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvPictureStruct_MouseDown);
			this.tvPictureStruct.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvPictureStruct_MouseUp);
			// 
			// tsPicList
			// 
			this.tsPicList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbNewFolder,
			this.tsbDeleteNode,
			this.toolStripSeparator6,
			this.tsbExpandAll,
			this.tsbCollapseAll});
			this.tsPicList.Location = new System.Drawing.Point(3, 3);
			this.tsPicList.Name = "tsPicList";
			this.tsPicList.Size = new System.Drawing.Size(164, 25);
			this.tsPicList.TabIndex = 0;
			this.tsPicList.Text = "toolStrip2";
			// 
			// tsbNewFolder
			// 
			this.tsbNewFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewFolder.Image = global::PictureAssembler.Properties.Resources.folder_add;
			this.tsbNewFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNewFolder.Name = "tsbNewFolder";
			this.tsbNewFolder.Size = new System.Drawing.Size(23, 22);
			this.tsbNewFolder.Text = "新しいグループ";
			this.tsbNewFolder.Click += new System.EventHandler(this.tsbNewFolder_Click);
			// 
			// tsbDeleteNode
			// 
			this.tsbDeleteNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDeleteNode.Image = global::PictureAssembler.Properties.Resources.treenode_delete_16;
			this.tsbDeleteNode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDeleteNode.Name = "tsbDeleteNode";
			this.tsbDeleteNode.Size = new System.Drawing.Size(23, 22);
			this.tsbDeleteNode.Text = "削除";
			this.tsbDeleteNode.Click += new System.EventHandler(this.tsbDeleteNode_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbExpandAll
			// 
			this.tsbExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbExpandAll.Image = global::PictureAssembler.Properties.Resources.treenode_expand_16;
			this.tsbExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExpandAll.Name = "tsbExpandAll";
			this.tsbExpandAll.Size = new System.Drawing.Size(23, 22);
			this.tsbExpandAll.Text = "toolStripButton1";
			this.tsbExpandAll.ToolTipText = "すべて展開";
			this.tsbExpandAll.Click += new System.EventHandler(this.tsbExpandAll_Click);
			// 
			// tsbCollapseAll
			// 
			this.tsbCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCollapseAll.Image = global::PictureAssembler.Properties.Resources.treenode_collapse_16;
			this.tsbCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCollapseAll.Name = "tsbCollapseAll";
			this.tsbCollapseAll.Size = new System.Drawing.Size(23, 22);
			this.tsbCollapseAll.Text = "すべて折りたたむ";
			this.tsbCollapseAll.ToolTipText = "すべて折りたたむ";
			this.tsbCollapseAll.Click += new System.EventHandler(this.tsbCollapseAll_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.pgPartsProperty);
			this.tabPage2.ImageIndex = 1;
			this.tabPage2.Location = new System.Drawing.Point(4, 23);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(170, 286);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "プロパティ";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// pgPartsProperty
			// 
			this.pgPartsProperty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgPartsProperty.Location = new System.Drawing.Point(3, 3);
			this.pgPartsProperty.Name = "pgPartsProperty";
			this.pgPartsProperty.Size = new System.Drawing.Size(164, 280);
			this.pgPartsProperty.TabIndex = 0;
			this.pgPartsProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgPartsProperty_PropertyValueChanged);
			this.pgPartsProperty.SelectedObjectsChanged += new System.EventHandler(this.pgPartsProperty_SelectedObjectsChanged);
			// 
			// tbSelectedItemFullPath
			// 
			this.tbSelectedItemFullPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSelectedItemFullPath.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tbSelectedItemFullPath.Location = new System.Drawing.Point(3, 3);
			this.tbSelectedItemFullPath.Name = "tbSelectedItemFullPath";
			this.tbSelectedItemFullPath.ReadOnly = true;
			this.tbSelectedItemFullPath.Size = new System.Drawing.Size(178, 19);
			this.tbSelectedItemFullPath.TabIndex = 1;
			this.tbSelectedItemFullPath.Enter += new System.EventHandler(this.tbSelectedItemFullPath_Enter);
			// 
			// tsToolBox
			// 
			this.tsToolBox.Dock = System.Windows.Forms.DockStyle.None;
			this.tsToolBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbToolSelect,
			this.tsbToolPlacePicture,
			this.tsbToolPlaceCutRect});
			this.tsToolBox.Location = new System.Drawing.Point(0, 3);
			this.tsToolBox.Name = "tsToolBox";
			this.tsToolBox.Size = new System.Drawing.Size(24, 80);
			this.tsToolBox.TabIndex = 0;
			this.tsToolBox.Tag = "";
			// 
			// tsbToolSelect
			// 
			this.tsbToolSelect.Checked = true;
			this.tsbToolSelect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbToolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbToolSelect.Image = global::PictureAssembler.Properties.Resources.cursor_16;
			this.tsbToolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbToolSelect.Name = "tsbToolSelect";
			this.tsbToolSelect.Size = new System.Drawing.Size(22, 20);
			this.tsbToolSelect.Tag = "select";
			this.tsbToolSelect.Text = "toolStripButton1";
			this.tsbToolSelect.ToolTipText = "選択";
			this.tsbToolSelect.Click += new System.EventHandler(this.tsbToolItems_Click);
			// 
			// tsbToolPlacePicture
			// 
			this.tsbToolPlacePicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbToolPlacePicture.Image = global::PictureAssembler.Properties.Resources.insert_graphic_16;
			this.tsbToolPlacePicture.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbToolPlacePicture.Name = "tsbToolPlacePicture";
			this.tsbToolPlacePicture.Size = new System.Drawing.Size(22, 20);
			this.tsbToolPlacePicture.Tag = "picture";
			this.tsbToolPlacePicture.ToolTipText = "画像の配置";
			this.tsbToolPlacePicture.Click += new System.EventHandler(this.tsbToolItems_Click);
			// 
			// tsbToolPlaceCutRect
			// 
			this.tsbToolPlaceCutRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbToolPlaceCutRect.Image = global::PictureAssembler.Properties.Resources.square_16;
			this.tsbToolPlaceCutRect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbToolPlaceCutRect.Name = "tsbToolPlaceCutRect";
			this.tsbToolPlaceCutRect.Size = new System.Drawing.Size(22, 20);
			this.tsbToolPlaceCutRect.Tag = "newrect";
			this.tsbToolPlaceCutRect.ToolTipText = "切り出し矩形の配置";
			this.tsbToolPlaceCutRect.Click += new System.EventHandler(this.tsbToolItems_Click);
			// 
			// msMainMenu
			// 
			this.msMainMenu.Dock = System.Windows.Forms.DockStyle.None;
			this.msMainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmFile,
			this.tsmEdit,
			this.tsmView,
			this.tsmSelect,
			this.tsmHelp});
			this.msMainMenu.Location = new System.Drawing.Point(0, 0);
			this.msMainMenu.Name = "msMainMenu";
			this.msMainMenu.Size = new System.Drawing.Size(526, 26);
			this.msMainMenu.TabIndex = 0;
			this.msMainMenu.Text = "menuStrip1";
			// 
			// tsmFile
			// 
			this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmNew,
			this.tsmOpen,
			this.toolStripMenuItem2,
			this.tsmSave,
			this.tsmSaveAs,
			this.toolStripMenuItem3,
			this.tsmExport,
			this.toolStripMenuItem4,
			this.tsmExit});
			this.tsmFile.Name = "tsmFile";
			this.tsmFile.Size = new System.Drawing.Size(85, 22);
			this.tsmFile.Text = "ファイル(&F)";
			// 
			// tsmNew
			// 
			this.tsmNew.Image = global::PictureAssembler.Properties.Resources.new_document_16;
			this.tsmNew.Name = "tsmNew";
			this.tsmNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.tsmNew.Size = new System.Drawing.Size(287, 22);
			this.tsmNew.Text = "新規作成(&N)...";
			this.tsmNew.Click += new System.EventHandler(this.tsbNew_Click);
			// 
			// tsmOpen
			// 
			this.tsmOpen.Image = global::PictureAssembler.Properties.Resources.open_document_16;
			this.tsmOpen.Name = "tsmOpen";
			this.tsmOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.tsmOpen.Size = new System.Drawing.Size(287, 22);
			this.tsmOpen.Text = "開く(&O)...";
			this.tsmOpen.Click += new System.EventHandler(this.tsbOpen_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(284, 6);
			// 
			// tsmSave
			// 
			this.tsmSave.Image = global::PictureAssembler.Properties.Resources.save_16;
			this.tsmSave.Name = "tsmSave";
			this.tsmSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.tsmSave.Size = new System.Drawing.Size(287, 22);
			this.tsmSave.Text = "保存(&S)";
			this.tsmSave.Click += new System.EventHandler(this.tsmSave_Click);
			// 
			// tsmSaveAs
			// 
			this.tsmSaveAs.Name = "tsmSaveAs";
			this.tsmSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.S)));
			this.tsmSaveAs.Size = new System.Drawing.Size(287, 22);
			this.tsmSaveAs.Text = "名前を付けて保存(&A)...";
			this.tsmSaveAs.Click += new System.EventHandler(this.tsbSaveAs_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(284, 6);
			// 
			// tsmExport
			// 
			this.tsmExport.Image = global::PictureAssembler.Properties.Resources.export_16;
			this.tsmExport.Name = "tsmExport";
			this.tsmExport.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.Alt) 
			| System.Windows.Forms.Keys.S)));
			this.tsmExport.Size = new System.Drawing.Size(287, 22);
			this.tsmExport.Text = "エクスポート(&E)...";
			this.tsmExport.Click += new System.EventHandler(this.tsbExport_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(284, 6);
			// 
			// tsmExit
			// 
			this.tsmExit.Name = "tsmExit";
			this.tsmExit.Size = new System.Drawing.Size(287, 22);
			this.tsmExit.Text = "PictureAssembler の終了(&X)";
			this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
			// 
			// tsmEdit
			// 
			this.tsmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmDelete,
			this.toolStripSeparator8,
			this.tsmiAutoFill,
			this.toolStripSeparator2,
			this.tsmHitRectDialog,
			this.tsmCopyHitRects,
			this.tsmPasteHitRects,
			this.tsmMakeGroup,
			this.toolStripSeparator9,
			this.tsmiResetRectSize,
			this.toolStripSeparator5,
			this.tsmLockSelected,
			this.tsmUnlockAll,
			this.toolStripSeparator7,
			this.tsmHideObject,
			this.tsmUnhideObject,
			this.toolStripSeparator4,
			this.tsmProperty,
			this.toolStripMenuItem8,
			this.tsmPreference});
			this.tsmEdit.Name = "tsmEdit";
			this.tsmEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.tsmEdit.Size = new System.Drawing.Size(61, 22);
			this.tsmEdit.Text = "編集(&E)";
			this.tsmEdit.DropDownOpening += new System.EventHandler(this.tsmEdit_DropDownOpening);
			// 
			// tsmDelete
			// 
			this.tsmDelete.Image = global::PictureAssembler.Properties.Resources.delete_x_16;
			this.tsmDelete.Name = "tsmDelete";
			this.tsmDelete.Size = new System.Drawing.Size(298, 22);
			this.tsmDelete.Text = "削除(&D)";
			this.tsmDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmiAutoFill
			// 
			this.tsmiAutoFill.Name = "tsmiAutoFill";
			this.tsmiAutoFill.Size = new System.Drawing.Size(298, 22);
			this.tsmiAutoFill.Text = "自動配置(&F)...";
			this.tsmiAutoFill.Click += new System.EventHandler(this.tsmiAutoFill_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmHitRectDialog
			// 
			this.tsmHitRectDialog.Name = "tsmHitRectDialog";
			this.tsmHitRectDialog.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.tsmHitRectDialog.Size = new System.Drawing.Size(298, 22);
			this.tsmHitRectDialog.Text = "当たり判定(&H)...";
			this.tsmHitRectDialog.Click += new System.EventHandler(this.tsmHitRectDialog_Click);
			// 
			// tsmCopyHitRects
			// 
			this.tsmCopyHitRects.Image = global::PictureAssembler.Properties.Resources.clipboard_copy_unlined_16;
			this.tsmCopyHitRects.Name = "tsmCopyHitRects";
			this.tsmCopyHitRects.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.tsmCopyHitRects.Size = new System.Drawing.Size(298, 22);
			this.tsmCopyHitRects.Text = "当たり判定矩形のコピー(&C)";
			this.tsmCopyHitRects.Click += new System.EventHandler(this.tsmCopyHitRects_Click);
			// 
			// tsmPasteHitRects
			// 
			this.tsmPasteHitRects.Image = global::PictureAssembler.Properties.Resources.paste_clipboard_16;
			this.tsmPasteHitRects.Name = "tsmPasteHitRects";
			this.tsmPasteHitRects.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.tsmPasteHitRects.Size = new System.Drawing.Size(298, 22);
			this.tsmPasteHitRects.Text = "当たり判定矩形のペースト(&P)";
			this.tsmPasteHitRects.Click += new System.EventHandler(this.tsmPasteHitRects_Click);
			// 
			// tsmMakeGroup
			// 
			this.tsmMakeGroup.Enabled = false;
			this.tsmMakeGroup.Name = "tsmMakeGroup";
			this.tsmMakeGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.tsmMakeGroup.Size = new System.Drawing.Size(298, 22);
			this.tsmMakeGroup.Text = "グループ化(&G)";
			this.tsmMakeGroup.Click += new System.EventHandler(this.tsmMakeGroup_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmiResetRectSize
			// 
			this.tsmiResetRectSize.Name = "tsmiResetRectSize";
			this.tsmiResetRectSize.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.R)));
			this.tsmiResetRectSize.Size = new System.Drawing.Size(298, 22);
			this.tsmiResetRectSize.Text = "画像サイズのリセット(&R)";
			this.tsmiResetRectSize.Click += new System.EventHandler(this.tsmiResetRectSize_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmLockSelected
			// 
			this.tsmLockSelected.Image = global::PictureAssembler.Properties.Resources._lock;
			this.tsmLockSelected.Name = "tsmLockSelected";
			this.tsmLockSelected.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.tsmLockSelected.Size = new System.Drawing.Size(298, 22);
			this.tsmLockSelected.Text = "選択オブジェクトをロック(&L)";
			this.tsmLockSelected.Click += new System.EventHandler(this.tsmLockSelected_Click);
			// 
			// tsmUnlockAll
			// 
			this.tsmUnlockAll.Image = global::PictureAssembler.Properties.Resources.lock_open;
			this.tsmUnlockAll.Name = "tsmUnlockAll";
			this.tsmUnlockAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
			| System.Windows.Forms.Keys.L)));
			this.tsmUnlockAll.Size = new System.Drawing.Size(298, 22);
			this.tsmUnlockAll.Text = "ロック解除(&U)";
			this.tsmUnlockAll.Click += new System.EventHandler(this.tsmUnlockAll_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmHideObject
			// 
			this.tsmHideObject.Name = "tsmHideObject";
			this.tsmHideObject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.tsmHideObject.Size = new System.Drawing.Size(298, 22);
			this.tsmHideObject.Text = "選択オブジェクトを非表示(&V)";
			this.tsmHideObject.Click += new System.EventHandler(this.tsmHideObject_Click);
			// 
			// tsmUnhideObject
			// 
			this.tsmUnhideObject.Name = "tsmUnhideObject";
			this.tsmUnhideObject.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
			| System.Windows.Forms.Keys.E)));
			this.tsmUnhideObject.Size = new System.Drawing.Size(298, 22);
			this.tsmUnhideObject.Text = "選択オブジェクトを表示(&S)";
			this.tsmUnhideObject.Click += new System.EventHandler(this.tsmUnhideObject_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmProperty
			// 
			this.tsmProperty.Image = global::PictureAssembler.Properties.Resources.properties_16;
			this.tsmProperty.Name = "tsmProperty";
			this.tsmProperty.Size = new System.Drawing.Size(298, 22);
			this.tsmProperty.Text = "コンポジションのプロパティ(&P)...";
			this.tsmProperty.Click += new System.EventHandler(this.tsmChangeCompositionSize_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(295, 6);
			// 
			// tsmPreference
			// 
			this.tsmPreference.Name = "tsmPreference";
			this.tsmPreference.Size = new System.Drawing.Size(298, 22);
			this.tsmPreference.Text = "環境設定(&R)...";
			this.tsmPreference.Click += new System.EventHandler(this.tsmPreference_Click);
			// 
			// tsmView
			// 
			this.tsmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmShowGrid,
			this.tsmSnapGrid});
			this.tsmView.Name = "tsmView";
			this.tsmView.Size = new System.Drawing.Size(62, 22);
			this.tsmView.Text = "表示(&V)";
			// 
			// tsmShowGrid
			// 
			this.tsmShowGrid.CheckState = global::PictureAssembler.Properties.Settings.Default.GridVisible;
			this.tsmShowGrid.Image = global::PictureAssembler.Properties.Resources.grid_16;
			this.tsmShowGrid.Name = "tsmShowGrid";
			this.tsmShowGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
			this.tsmShowGrid.Size = new System.Drawing.Size(287, 22);
			this.tsmShowGrid.Text = "グリッド(&G)...";
			this.tsmShowGrid.Click += new System.EventHandler(this.tsmShowGrid_Click);
			// 
			// tsmSnapGrid
			// 
			this.tsmSnapGrid.CheckOnClick = true;
			this.tsmSnapGrid.CheckState = global::PictureAssembler.Properties.Settings.Default.GridEnabled;
			this.tsmSnapGrid.Name = "tsmSnapGrid";
			this.tsmSnapGrid.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.H)));
			this.tsmSnapGrid.Size = new System.Drawing.Size(287, 22);
			this.tsmSnapGrid.Text = "グリッドにスナップ(&S)";
			this.tsmSnapGrid.CheckedChanged += new System.EventHandler(this.tsmSnapGrid_CheckedChanged);
			// 
			// tsmSelect
			// 
			this.tsmSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmSelectAll,
			this.tsmUnSelectAll,
			this.tsmInvertSelection,
			this.toolStripMenuItem6,
			this.tsmSelectWholeGraphicGroup});
			this.tsmSelect.Name = "tsmSelect";
			this.tsmSelect.Size = new System.Drawing.Size(62, 22);
			this.tsmSelect.Text = "選択(&S)";
			// 
			// tsmSelectAll
			// 
			this.tsmSelectAll.Name = "tsmSelectAll";
			this.tsmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.tsmSelectAll.Size = new System.Drawing.Size(334, 22);
			this.tsmSelectAll.Text = "すべて選択(&A)";
			this.tsmSelectAll.Click += new System.EventHandler(this.tsmSelectAll_Click);
			// 
			// tsmUnSelectAll
			// 
			this.tsmUnSelectAll.Name = "tsmUnSelectAll";
			this.tsmUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.tsmUnSelectAll.Size = new System.Drawing.Size(334, 22);
			this.tsmUnSelectAll.Text = "選択を解除(&D)";
			this.tsmUnSelectAll.Click += new System.EventHandler(this.tsmUnSelectAll_Click);
			// 
			// tsmInvertSelection
			// 
			this.tsmInvertSelection.Name = "tsmInvertSelection";
			this.tsmInvertSelection.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.tsmInvertSelection.Size = new System.Drawing.Size(334, 22);
			this.tsmInvertSelection.Text = "選択を反転(I)";
			this.tsmInvertSelection.Click += new System.EventHandler(this.tsmInvertSelection_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(331, 6);
			// 
			// tsmSelectWholeGraphicGroup
			// 
			this.tsmSelectWholeGraphicGroup.Name = "tsmSelectWholeGraphicGroup";
			this.tsmSelectWholeGraphicGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.tsmSelectWholeGraphicGroup.Size = new System.Drawing.Size(334, 22);
			this.tsmSelectWholeGraphicGroup.Text = "指定グラフィックのグループを選択(&G)";
			this.tsmSelectWholeGraphicGroup.Click += new System.EventHandler(this.tsmSelectWholeGraphicGroup_Click);
			// 
			// tsmHelp
			// 
			this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmAbout});
			this.tsmHelp.Name = "tsmHelp";
			this.tsmHelp.Size = new System.Drawing.Size(75, 22);
			this.tsmHelp.Text = "ヘルプ(&H)";
			// 
			// tsmAbout
			// 
			this.tsmAbout.Name = "tsmAbout";
			this.tsmAbout.Size = new System.Drawing.Size(190, 22);
			this.tsmAbout.Text = "バージョン情報(&A)...";
			this.tsmAbout.Click += new System.EventHandler(this.tsmAbout_Click);
			// 
			// ofdPicturePlace
			// 
			this.ofdPicturePlace.InitialDirectory = global::PictureAssembler.Properties.Settings.Default.ImportDialogDirectory;
			this.ofdPicturePlace.Multiselect = true;
			this.ofdPicturePlace.Title = "配置する画像の選択";
			this.ofdPicturePlace.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdPicturePlace_FileOk);
			// 
			// noAutoScrollPanel1
			// 
			this.noAutoScrollPanel1.AutoScroll = true;
			this.noAutoScrollPanel1.AutoScrollControlIntoView = false;
			this.noAutoScrollPanel1.Controls.Add(this.pbComposition);
			this.noAutoScrollPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.noAutoScrollPanel1.Location = new System.Drawing.Point(0, 0);
			this.noAutoScrollPanel1.Name = "noAutoScrollPanel1";
			this.noAutoScrollPanel1.Size = new System.Drawing.Size(314, 344);
			this.noAutoScrollPanel1.TabIndex = 1;
			// 
			// pbComposition
			// 
			this.pbComposition.BackColor = System.Drawing.SystemColors.Control;
			this.pbComposition.Location = new System.Drawing.Point(0, 0);
			this.pbComposition.Name = "pbComposition";
			this.pbComposition.Size = new System.Drawing.Size(512, 512);
			this.pbComposition.TabIndex = 0;
			this.pbComposition.TabStop = false;
			this.pbComposition.SizeChanged += new System.EventHandler(this.pbComposition_SizeChanged);
			this.pbComposition.DragDrop += new System.Windows.Forms.DragEventHandler(this.pbComposition_DragDrop);
			this.pbComposition.DragEnter += new System.Windows.Forms.DragEventHandler(this.pbComposition_DragEnter);
			this.pbComposition.Paint += new System.Windows.Forms.PaintEventHandler(this.pbComposition_Paint);
			this.pbComposition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbComposition_MouseDown);
			this.pbComposition.MouseEnter += new System.EventHandler(this.pbComposition_MouseEnter);
			this.pbComposition.MouseLeave += new System.EventHandler(this.pbComposition_MouseLeave);
			this.pbComposition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbComposition_MouseMove);
			this.pbComposition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbComposition_MouseUp);
			this.pbComposition.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pbComposition_PreviewKeyDown);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(235, 6);
			// 
			// tsmCodeGenGroup
			// 
			this.tsmCodeGenGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmCodeGenAnimeSeq,
			this.tsmCodeGenAnimeLoop});
			this.tsmCodeGenGroup.Name = "tsmCodeGenGroup";
			this.tsmCodeGenGroup.Size = new System.Drawing.Size(238, 22);
			this.tsmCodeGenGroup.Text = "コード補助(&C)...";
			// 
			// tsmCodeGenAnimeSeq
			// 
			this.tsmCodeGenAnimeSeq.Name = "tsmCodeGenAnimeSeq";
			this.tsmCodeGenAnimeSeq.Size = new System.Drawing.Size(249, 22);
			this.tsmCodeGenAnimeSeq.Text = "setGraphicAnimeSequence(&S)";
			this.tsmCodeGenAnimeSeq.Click += new System.EventHandler(this.tsmiCodeGenAnimeSeq_Click);
			// 
			// tsmCodeGenAnimeLoop
			// 
			this.tsmCodeGenAnimeLoop.Name = "tsmCodeGenAnimeLoop";
			this.tsmCodeGenAnimeLoop.Size = new System.Drawing.Size(249, 22);
			this.tsmCodeGenAnimeLoop.Text = "setGraphicAnimeLoop(&L)";
			this.tsmCodeGenAnimeLoop.Click += new System.EventHandler(this.tsmCodeGenAnimeLoop_Click);
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(526, 395);
			this.Controls.Add(this.toolStripContainer1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("WindowState", global::PictureAssembler.Properties.Settings.Default, "WindowState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormMain";
			this.Text = "AIMS Picture Assembler";
			this.WindowState = global::PictureAssembler.Properties.Settings.Default.WindowState;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.cmsTreeViewContext.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.scMasterView.Panel1.ResumeLayout(false);
			this.scMasterView.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scMasterView)).EndInit();
			this.scMasterView.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabControlSideView.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tsPicList.ResumeLayout(false);
			this.tsPicList.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tsToolBox.ResumeLayout(false);
			this.tsToolBox.PerformLayout();
			this.msMainMenu.ResumeLayout(false);
			this.msMainMenu.PerformLayout();
			this.noAutoScrollPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbComposition)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbNew;
		private System.Windows.Forms.ToolStripButton tsbOpen;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripButton tsbExport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbGrid;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ImageList imageListTreeView;
		private System.Windows.Forms.ImageList imageListDrag;
		private System.Windows.Forms.ColorDialog cdGridColor;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.SaveFileDialog sfdExportToPNG;
		private System.Windows.Forms.ContextMenuStrip cmsTreeViewContext;
		private System.Windows.Forms.ToolStripMenuItem tsmRenameOrder;
		private System.Windows.Forms.OpenFileDialog ofdOpenComposition;
		private System.Windows.Forms.SaveFileDialog sfdSaveComposition;
		private System.Windows.Forms.SaveFileDialog sfdNewFile;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.SplitContainer scMasterView;
		private PictureAssembler.CustomUI.exPictureBox pbComposition;
		private System.Windows.Forms.TabControl tabControlSideView;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TreeView tvPictureStruct;
		private System.Windows.Forms.ToolStrip tsPicList;
		private System.Windows.Forms.ToolStripButton tsbNewFolder;
		private System.Windows.Forms.ToolStripButton tsbDeleteNode;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.PropertyGrid pgPartsProperty;
		private System.Windows.Forms.MenuStrip msMainMenu;
		private System.Windows.Forms.ToolStripMenuItem tsmFile;
		private System.Windows.Forms.ToolStripMenuItem tsmNew;
		private System.Windows.Forms.ToolStripMenuItem tsmOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem tsmSave;
		private System.Windows.Forms.ToolStripMenuItem tsmSaveAs;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem tsmExport;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem tsmExit;
		private System.Windows.Forms.ToolStripMenuItem tsmEdit;
		private System.Windows.Forms.ToolStripMenuItem tsmDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsmHitRectDialog;
		private System.Windows.Forms.ToolStripMenuItem tsmCopyHitRects;
		private System.Windows.Forms.ToolStripMenuItem tsmPasteHitRects;
		private System.Windows.Forms.ToolStripMenuItem tsmMakeGroup;
		private System.Windows.Forms.ToolStripMenuItem tsmProperty;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem tsmPreference;
		private System.Windows.Forms.ToolStripMenuItem tsmView;
		private System.Windows.Forms.ToolStripMenuItem tsmShowGrid;
		private System.Windows.Forms.ToolStripMenuItem tsmSnapGrid;
		private System.Windows.Forms.ToolStripMenuItem tsmSelect;
		private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
		private System.Windows.Forms.ToolStripMenuItem tsmUnSelectAll;
		private System.Windows.Forms.ToolStripMenuItem tsmInvertSelection;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem tsmSelectWholeGraphicGroup;
		private System.Windows.Forms.ToolStripMenuItem tsmHelp;
		private System.Windows.Forms.ToolStripMenuItem tsmAbout;
		private System.Windows.Forms.ToolStrip tsToolBox;
		private System.Windows.Forms.ToolStripButton tsbToolSelect;
		private System.Windows.Forms.ToolStripButton tsbToolPlacePicture;
		private System.Windows.Forms.ToolStripButton tsbToolPlaceCutRect;
		private System.Windows.Forms.ToolStripMenuItem tsmSelectInsideGroup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsmLockSelected;
		private System.Windows.Forms.ToolStripMenuItem tsmUnlockAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.OpenFileDialog ofdPicturePlace;
		private System.Windows.Forms.ToolStripButton tsbExpandAll;
		private System.Windows.Forms.ToolStripButton tsbCollapseAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem tsmAlignToRight;
		private PictureAssembler.CustomUI.NoAutoScrollPanel noAutoScrollPanel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem tsmHideObject;
		private System.Windows.Forms.ToolStripMenuItem tsmUnhideObject;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox tbSelectedItemFullPath;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem tsmiAutoFill;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem tsmiResetRectSize;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tsmCodeGenGroup;
		private System.Windows.Forms.ToolStripMenuItem tsmCodeGenAnimeSeq;
		private System.Windows.Forms.ToolStripMenuItem tsmCodeGenAnimeLoop;
	}
}
