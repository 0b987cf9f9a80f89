using System;
using System.Windows.Forms;

namespace PictureAssembler.CustomUI
{
	/// <summary>
	/// A PictureBox that takes the focus and hands arrow keys to PreviewKeyDown.
	/// </summary>
	public class exPictureBox : PictureBox
	{
		public exPictureBox()
		{
			SetStyle(ControlStyles.Selectable, true);
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					e.IsInputKey = true;
					break;
			}
			base.OnPreviewKeyDown(e);
		}
	}
}
