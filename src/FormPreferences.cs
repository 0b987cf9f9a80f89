/*
 * Edits the grid size and color kept in the application settings: the constructor loads them, the
 * color button shows the chosen color in a panel, and OK writes both back and saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PictureAssembler.Properties;

namespace PictureAssembler
{
	public partial class FormPreferences : Form
	{
		public FormPreferences()
		{
			InitializeComponent();
			nudGridWidth.Value = Settings.Default.GridSize.Width;
			nudGridHeight.Value = Settings.Default.GridSize.Height;
			pnlGridColor.BackColor = Settings.Default.GridColor;
		}

		private void btnGridColor_Click(object sender, EventArgs e)
		{
			cdGridColor.Color = pnlGridColor.BackColor;
			if (cdGridColor.ShowDialog() == DialogResult.OK)
				pnlGridColor.BackColor = cdGridColor.Color;
		}

		/// <summary>
		/// Cancel has no handler, so only OK changes the stored settings.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			Settings.Default.GridSize = new Size((int)nudGridWidth.Value, (int)nudGridHeight.Value);
			Settings.Default.GridColor = pnlGridColor.BackColor;
			Settings.Default.Save();
		}
	}
}
