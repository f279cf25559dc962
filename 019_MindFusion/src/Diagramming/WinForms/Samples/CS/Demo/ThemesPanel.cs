/*
 * A panel that lists named themes and applies the chosen one to the panel's Diagram. Each list
 * entry pairs a display name with theme text taken from the resources. Choosing an entry builds a
 * new Theme from that text, while the "(none)" entry carries no text and clears the diagram's
 * theme.
 */
using System;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	public partial class ThemesPanel : LayoutPanel
	{
		/// <summary>
		/// A list entry. ToString returns the name so the ListBox displays it, and Theme holds the
		/// text passed to LoadFromString, or null for no theme.
		/// </summary>
		private class ThemeItem
		{
			private string name;
			private string theme;

			public ThemeItem(string name, string theme)
			{
				this.name = name;
				this.theme = theme;
			}

			public override string ToString()
			{
				return name;
			}

			public string Name
			{
				get { return name; }
			}

			public string Theme
			{
				get { return theme; }
			}
		}

		public ThemesPanel()
		{
			InitializeComponent();

			listBoxThemes.Items.Add(new ThemeItem("(none)", null));
			listBoxThemes.Items.Add(new ThemeItem("Aqua", Properties.Resources.ThemeAqua));
			listBoxThemes.Items.Add(new ThemeItem("Emerald", Properties.Resources.ThemeEmerald));
			listBoxThemes.Items.Add(new ThemeItem("Ruby", Properties.Resources.ThemeRuby));
			listBoxThemes.Items.Add(new ThemeItem("Slate", Properties.Resources.ThemeSlate));
			listBoxThemes.Items.Add(new ThemeItem("Vista", Properties.Resources.ThemeVista));

			// Selecting the first entry raises SelectedIndexChanged. If Diagram is still null at
			// that point, the handler returns without changing anything.
			listBoxThemes.SelectedIndex = 0;
		}


		private void listBoxThemes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing is applied until a diagram is attached. A null selection, meaning
			// SelectedIndex is -1, is ignored as well.
			if (this.Diagram == null)
				return;

			if (listBoxThemes.SelectedItem == null)
				return;

			ThemeItem item = (listBoxThemes.SelectedItem as ThemeItem);
			// A fresh Theme is assigned to the diagram first, and the entry's text is then loaded
			// into that assigned object.
			if (item.Theme != null)
			{
				this.Diagram.Theme = new Theme();
				this.Diagram.Theme.LoadFromString(item.Theme);
			}
			else
				this.Diagram.Theme = null;
		}
	}
}
