using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PartsComposition.CustomUI
{
	/// <summary>
	/// A dialog that edits a part's list of hit rectangles in place.
	/// </summary>
	public partial class FormHitRectEditor : Form
	{
		Parts _part;

		/// <summary>
		/// The edited list: the list that was passed in.
		/// </summary>
		public List<HitRect> ReturnValue { get; private set; }
		/// <summary>
		/// A copy of the list taken when the dialog opened, put back by the caller on Cancel.
		/// </summary>
		public List<HitRect> BackupValue { get; private set; }

		public FormHitRectEditor(Parts part, List<HitRect> hitAreas)
		{
			InitializeComponent();
			_part = part;
			ReturnValue = hitAreas;
			BackupValue = hitAreas.Select(h => new HitRect(h)).ToList();
			pbPreview.Size = part.Size;
			UpdateList();
		}

		private void UpdateList()
		{
			int index = lbHitRects.SelectedIndex;
			lbHitRects.Items.Clear();
			foreach (HitRect h in ReturnValue)
				lbHitRects.Items.Add(string.Format("({0}, {1}) {2}x{3}", h.X, h.Y, h.Width, h.Height));
			lbHitRects.SelectedIndex = Math.Min(index, lbHitRects.Items.Count - 1);
			pbPreview.Invalidate();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			ReturnValue.Add(new HitRect() { Width = _part.Width, Height = _part.Height });
			UpdateList();
			lbHitRects.SelectedIndex = ReturnValue.Count - 1;
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (lbHitRects.SelectedIndex < 0) return;
			ReturnValue.RemoveAt(lbHitRects.SelectedIndex);
			UpdateList();
		}

		private void lbHitRects_SelectedIndexChanged(object sender, EventArgs e)
		{
			pgHitRect.SelectedObject = lbHitRects.SelectedIndex < 0 ? null : ReturnValue[lbHitRects.SelectedIndex];
		}

		private void pgHitRect_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			UpdateList();
		}

		private void pbPreview_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.TranslateTransform(-_part.X, -_part.Y);
			Composition.DrawPicture(e.Graphics, _part, _part.Location);
			_part.DrawHitRects(e.Graphics, System.Drawing.Color.OrangeRed);
		}
	}
}
