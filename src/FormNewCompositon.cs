using System;
using System.Windows.Forms;

namespace PictureAssembler
{
	/// <summary>
	/// シートの幅と高さを入力する。change が true ならサイズ変更、false なら新規作成。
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
