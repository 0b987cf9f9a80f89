// Stand-in for the outside ToolStripManager2 helper (not available here): it keeps each tool
// strip's panel, location and visibility in user settings, which Mono's own
// ToolStripManager.SaveSettings does not.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dobon
{
	public static class ToolStripManager2
	{
		/// <summary>
		/// 1つのツールストリップの配置。SettingsKey がフォームとツールストリップの名前。
		/// </summary>
		class ToolStripSettings : ApplicationSettingsBase
		{
			public ToolStripSettings(string key) : base(key) { }

			[UserScopedSetting, DefaultSettingValue("")]
			public string PanelName
			{
				get { return (string)this["PanelName"]; }
				set { this["PanelName"] = value; }
			}

			[UserScopedSetting, DefaultSettingValue("0, 0")]
			public Point Location
			{
				get { return (Point)this["Location"]; }
				set { this["Location"] = value; }
			}

			[UserScopedSetting, DefaultSettingValue("True")]
			public bool Visible
			{
				get { return (bool)this["Visible"]; }
				set { this["Visible"] = value; }
			}
		}

		static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control ch in AllControls(c))
					yield return ch;
			}
		}

		static IEnumerable<ToolStrip> PanelToolStrips(Form form)
		{
			return AllControls(form).OfType<ToolStrip>().Where(ts => ts.Parent is ToolStripPanel).ToList();
		}

		public static void SaveSettings(Form form)
		{
			foreach (ToolStrip ts in PanelToolStrips(form))
			{
				ToolStripSettings s = new ToolStripSettings(form.Name + "." + ts.Name);
				s.PanelName = ts.Parent.Name;
				s.Location = ts.Location;
				s.Visible = ts.Visible;
				s.Save();
			}
		}

		public static void LoadSettings(Form form)
		{
			List<ToolStripPanel> panels = AllControls(form).OfType<ToolStripPanel>().ToList();
			foreach (ToolStrip ts in PanelToolStrips(form))
			{
				ToolStripSettings s = new ToolStripSettings(form.Name + "." + ts.Name);
				ToolStripPanel panel = panels.FirstOrDefault(p => p.Name == s.PanelName);
				if (panel == null) continue;
				panel.Join(ts, s.Location);
				ts.Visible = s.Visible;
			}
		}
	}
}
