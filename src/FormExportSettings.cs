/*
 * Shows the base graphic name and graphics path it is given for editing; after the dialog closes,
 * callers read the edited text and the Lua checkbox through its getters.
 */
using System;
using System.Windows.Forms;

namespace PictureAssembler
{
	public partial class FormExportSettings : Form
	{
		public FormExportSettings(string baseGraphicName, string gfxPath)
		{
			InitializeComponent();
			tbBaseGraphicName.Text = baseGraphicName;
			tbGfxPath.Text = gfxPath;
		}

		public string BaseGraphicName
		{
			get { return tbBaseGraphicName.Text; }
		}

		/// <summary>
		/// Path put before the PNG's file name in loadGraphic.
		/// </summary>
		public string GfxPath
		{
			get { return tbGfxPath.Text; }
		}

		public bool LuaExportEnabled
		{
			get { return cbLuaExportEnabled.Checked; }
		}
	}
}
