namespace PictureAssembler
{
	partial class FormPreferences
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
			this.lblGridWidth = new System.Windows.Forms.Label();
			this.nudGridWidth = new System.Windows.Forms.NumericUpDown();
			this.lblGridHeight = new System.Windows.Forms.Label();
			this.nudGridHeight = new System.Windows.Forms.NumericUpDown();
			this.btnGridColor = new System.Windows.Forms.Button();
			this.pnlGridColor = new System.Windows.Forms.Panel();
			this.cdGridColor = new System.Windows.Forms.ColorDialog();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudGridWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGridHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// lblGridWidth
			// 
			this.lblGridWidth.AutoSize = true;
			this.lblGridWidth.Location = new System.Drawing.Point(12, 14);
			this.lblGridWidth.Name = "lblGridWidth";
			this.lblGridWidth.Size = new System.Drawing.Size(80, 12);
			this.lblGridWidth.TabIndex = 0;
			this.lblGridWidth.Text = "グリッドの幅";
			// 
			// nudGridWidth
			// 
			this.nudGridWidth.Location = new System.Drawing.Point(118, 12);
			this.nudGridWidth.Maximum = new decimal(new int[] {
			1024,
			0,
			0,
			0});
			this.nudGridWidth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudGridWidth.Name = "nudGridWidth";
			this.nudGridWidth.Size = new System.Drawing.Size(80, 19);
			this.nudGridWidth.TabIndex = 1;
			this.nudGridWidth.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// lblGridHeight
			// 
			this.lblGridHeight.AutoSize = true;
			this.lblGridHeight.Location = new System.Drawing.Point(12, 39);
			this.lblGridHeight.Name = "lblGridHeight";
			this.lblGridHeight.Size = new System.Drawing.Size(80, 12);
			this.lblGridHeight.TabIndex = 2;
			this.lblGridHeight.Text = "グリッドの高さ";
			// 
			// nudGridHeight
			// 
			this.nudGridHeight.Location = new System.Drawing.Point(118, 37);
			this.nudGridHeight.Maximum = new decimal(new int[] {
			1024,
			0,
			0,
			0});
			this.nudGridHeight.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudGridHeight.Name = "nudGridHeight";
			this.nudGridHeight.Size = new System.Drawing.Size(80, 19);
			this.nudGridHeight.TabIndex = 3;
			this.nudGridHeight.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// btnGridColor
			// 
			this.btnGridColor.Location = new System.Drawing.Point(12, 62);
			this.btnGridColor.Name = "btnGridColor";
			this.btnGridColor.Size = new System.Drawing.Size(75, 23);
			this.btnGridColor.TabIndex = 4;
			this.btnGridColor.Text = "グリッドの色...";
			this.btnGridColor.UseVisualStyleBackColor = true;
			this.btnGridColor.Click += new System.EventHandler(this.btnGridColor_Click);
			// 
			// pnlGridColor
			// 
			this.pnlGridColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGridColor.Location = new System.Drawing.Point(118, 62);
			this.pnlGridColor.Name = "pnlGridColor";
			this.pnlGridColor.Size = new System.Drawing.Size(80, 23);
			this.pnlGridColor.TabIndex = 5;
			// 
			// cdGridColor
			// 
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(66, 91);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(147, 91);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FormPreferences
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(234, 126);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlGridColor);
			this.Controls.Add(this.btnGridColor);
			this.Controls.Add(this.nudGridHeight);
			this.Controls.Add(this.lblGridHeight);
			this.Controls.Add(this.nudGridWidth);
			this.Controls.Add(this.lblGridWidth);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPreferences";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "環境設定";
			((System.ComponentModel.ISupportInitialize)(this.nudGridWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGridHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblGridWidth;
		private System.Windows.Forms.NumericUpDown nudGridWidth;
		private System.Windows.Forms.Label lblGridHeight;
		private System.Windows.Forms.NumericUpDown nudGridHeight;
		private System.Windows.Forms.Button btnGridColor;
		private System.Windows.Forms.Panel pnlGridColor;
		private System.Windows.Forms.ColorDialog cdGridColor;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
