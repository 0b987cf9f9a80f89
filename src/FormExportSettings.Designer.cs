namespace PictureAssembler
{
	partial class FormExportSettings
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
			this.lblBaseGraphicName = new System.Windows.Forms.Label();
			this.tbBaseGraphicName = new System.Windows.Forms.TextBox();
			this.lblGfxPath = new System.Windows.Forms.Label();
			this.tbGfxPath = new System.Windows.Forms.TextBox();
			this.cbLuaExportEnabled = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBaseGraphicName
			// 
			this.lblBaseGraphicName.AutoSize = true;
			this.lblBaseGraphicName.Location = new System.Drawing.Point(12, 15);
			this.lblBaseGraphicName.Name = "lblBaseGraphicName";
			this.lblBaseGraphicName.Size = new System.Drawing.Size(80, 12);
			this.lblBaseGraphicName.TabIndex = 0;
			this.lblBaseGraphicName.Text = "ベース画像名";
			// 
			// tbBaseGraphicName
			// 
			this.tbBaseGraphicName.Location = new System.Drawing.Point(110, 12);
			this.tbBaseGraphicName.Name = "tbBaseGraphicName";
			this.tbBaseGraphicName.Size = new System.Drawing.Size(192, 19);
			this.tbBaseGraphicName.TabIndex = 1;
			// 
			// lblGfxPath
			// 
			this.lblGfxPath.AutoSize = true;
			this.lblGfxPath.Location = new System.Drawing.Point(12, 40);
			this.lblGfxPath.Name = "lblGfxPath";
			this.lblGfxPath.Size = new System.Drawing.Size(80, 12);
			this.lblGfxPath.TabIndex = 2;
			this.lblGfxPath.Text = "画像のパス";
			// 
			// tbGfxPath
			// 
			this.tbGfxPath.Location = new System.Drawing.Point(110, 37);
			this.tbGfxPath.Name = "tbGfxPath";
			this.tbGfxPath.Size = new System.Drawing.Size(192, 19);
			this.tbGfxPath.TabIndex = 3;
			// 
			// cbLuaExportEnabled
			// 
			this.cbLuaExportEnabled.AutoSize = true;
			this.cbLuaExportEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLuaExportEnabled.Checked = true;
			this.cbLuaExportEnabled.Location = new System.Drawing.Point(14, 64);
			this.cbLuaExportEnabled.Name = "cbLuaExportEnabled";
			this.cbLuaExportEnabled.Size = new System.Drawing.Size(170, 16);
			this.cbLuaExportEnabled.TabIndex = 4;
			this.cbLuaExportEnabled.Text = "Lua スクリプトも書き出す";
			this.cbLuaExportEnabled.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(146, 91);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(227, 91);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FormExportSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 126);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cbLuaExportEnabled);
			this.Controls.Add(this.tbGfxPath);
			this.Controls.Add(this.lblGfxPath);
			this.Controls.Add(this.tbBaseGraphicName);
			this.Controls.Add(this.lblBaseGraphicName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExportSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "書き出しの設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblBaseGraphicName;
		private System.Windows.Forms.TextBox tbBaseGraphicName;
		private System.Windows.Forms.Label lblGfxPath;
		private System.Windows.Forms.TextBox tbGfxPath;
		private System.Windows.Forms.CheckBox cbLuaExportEnabled;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
