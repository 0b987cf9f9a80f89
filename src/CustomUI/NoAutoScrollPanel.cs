using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictureAssembler.CustomUI
{
	/// <summary>
	/// AutoScrollControlIntoView が false の間、子コントロールにフォーカスが移ってもスクロールしない Panel。
	/// </summary>
	public class NoAutoScrollPanel : Panel
	{
		public bool AutoScrollControlIntoView { get; set; }

		public NoAutoScrollPanel()
		{
			AutoScrollControlIntoView = true;
		}

		protected override Point ScrollToControl(Control activeControl)
		{
			return AutoScrollControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;
		}
	}
}
