namespace PartsComposition.CustomUI
{
	partial class FormHitRectEditor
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
			this.lbHitRects = new System.Windows.Forms.ListBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.pgHitRect = new System.Windows.Forms.PropertyGrid();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lbHitRects
			// 
			this.lbHitRects.FormattingEnabled = true;
			this.lbHitRects.ItemHeight = 12;
			this.lbHitRects.Location = new System.Drawing.Point(12, 12);
			this.lbHitRects.Name = "lbHitRects";
			this.lbHitRects.Size = new System.Drawing.Size(180, 112);
			this.lbHitRects.TabIndex = 0;
			this.lbHitRects.SelectedIndexChanged += new System.EventHandler(this.lbHitRects_SelectedIndexChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(12, 130);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(87, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "追加(&A)";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(105, 130);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(87, 23);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "削除(&D)";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// pgHitRect
			// 
			this.pgHitRect.HelpVisible = false;
			this.pgHitRect.Location = new System.Drawing.Point(12, 159);
			this.pgHitRect.Name = "pgHitRect";
			this.pgHitRect.Size = new System.Drawing.Size(180, 160);
			this.pgHitRect.TabIndex = 3;
			this.pgHitRect.ToolbarVisible = false;
			this.pgHitRect.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgHitRect_PropertyValueChanged);
			// 
			// pnlPreview
			// 
			this.pnlPreview.AutoScroll = true;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlPreview.Controls.Add(this.pbPreview);
			this.pnlPreview.Location = new System.Drawing.Point(198, 12);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(274, 307);
			this.pnlPreview.TabIndex = 4;
			// 
			// pbPreview
			// 
			this.pbPreview.Location = new System.Drawing.Point(0, 0);
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size(100, 100);
			this.pbPreview.TabIndex = 0;
			this.pbPreview.TabStop = false;
			this.pbPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(304, 326);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(81, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(391, 326);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(81, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FormHitRectEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 361);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.pgHitRect);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lbHitRects);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormHitRectEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "当たり判定";
			this.pnlPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox lbHitRects;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.PropertyGrid pgHitRect;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.PictureBox pbPreview;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
