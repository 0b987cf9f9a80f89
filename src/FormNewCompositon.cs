using System;
using System.Windows.Forms;

namespace PictureAssembler
{
	/// <summary>
	/// Asks for the sheet's width and height: a change of its size when change is true, else a new sheet.
	/// </summary>
	public partial class FormNewCompositon : Form
	{
		public int returnedWidth;
		public int returnedHeight;

		public FormNewCompositon(int width, int height, bool change)
		{
			InitializeComponent();
			nudWidth.Value = width;
			nudHeight.Value = height;
			Text = change ? "コンポジションのプロパティ" : "新規作成";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			returnedWidth = (int)nudWidth.Value;
			returnedHeight = (int)nudHeight.Value;
		}
	}
}
