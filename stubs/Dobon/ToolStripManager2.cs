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
		/// The tool strips' places, one line a strip: form and strip name, panel name, X, Y and visibility,
		/// separated by tabs. One setting holds them all, as Mono's settings provider ignores SettingsKey.
		/// </summary>
		class ToolStripSettings : ApplicationSettingsBase
		{
			[UserScopedSetting, DefaultSettingValue("")]
			public string Layout
			{
				get { return (string)this["Layout"]; }
				set { this["Layout"] = value; }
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

		static List<ToolStrip> PanelToolStrips(Form form)
		{
			return AllControls(form).OfType<ToolStrip>().Where(ts => ts.Parent is ToolStripPanel).ToList();
		}

		public static void SaveSettings(Form form)
		{
			ToolStripSettings s = new ToolStripSettings();
			List<string> lines = s.Layout.Split('\n').Where(l => l != "" && !l.StartsWith(form.Name + ".")).ToList();
			foreach (ToolStrip ts in PanelToolStrips(form))
				lines.Add(string.Join("\t", form.Name + "." + ts.Name, ts.Parent.Name, ts.Location.X, ts.Location.Y, ts.Visible));
			s.Layout = string.Join("\n", lines);
			s.Save();
		}

		public static void LoadSettings(Form form)
		{
			List<ToolStripPanel> panels = AllControls(form).OfType<ToolStripPanel>().ToList();
			List<ToolStrip> strips = PanelToolStrips(form);
			foreach (string[] f in new ToolStripSettings().Layout.Split('\n').Select(l => l.Split('\t')).Where(f => f.Length == 5))
			{
				ToolStrip ts = strips.FirstOrDefault(t => form.Name + "." + t.Name == f[0]);
				ToolStripPanel panel = panels.FirstOrDefault(p => p.Name == f[1]);
				if (ts == null || panel == null) continue;
				panel.Join(ts, new Point(int.Parse(f[2]), int.Parse(f[3])));
				ts.Visible = bool.Parse(f[4]);
			}
		}
	}
}
