using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictureAssembler.CustomUI
{
	/// <summary>
	/// A Panel that, while AutoScrollControlIntoView is false, does not scroll when a child control takes the focus.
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
