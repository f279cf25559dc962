// 019 Scheduling BaseForm, through the example sample built on it: the menus added on first
// activation, File > Exit, Help > About. Activation needs a window manager: when none raises it
// on this display, Ui.ShowActivated starts openbox for the rest of the run.
using System;
using System.Linq;
using System.Windows.Forms;
using BaseFormExample;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.WinForms.Samples;
using Xunit;

namespace MindFusion.Tests
{
	public class BaseFormTests
	{
		/// <summary>
		/// Single throws unless the form holds exactly one MenuStrip.
		/// </summary>
		static ToolStripMenuItem[] Menus(Form form)
		{
			return form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripMenuItem>().ToArray();
		}

		/// <summary>
		/// Single throws unless exactly one menu and one item match, so a bare call works as an
		/// assertion.
		/// </summary>
		static ToolStripItem Find(Form form, string menu, string item)
		{
			return Menus(form).Single(m => m.Text == menu).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item);
		}

		[Fact]
		public void FirstActivationCreatesFileExitAndHelpAbout()
		{
			Ui.Run(() =>
			{
				using (var form = new ExampleForm())
				{
					// The menus are added on first activation, so they are read only after the
					// form has been activated.
					Ui.ShowActivated(form);
					Assert.Equal(new[] { "&File", "&Help" }, Menus(form).Select(m => m.Text));
					Find(form, "&File", "E&xit");
					Find(form, "&Help", "&About");
				}
			});
		}

		/// <summary>
		/// Stands for a sample with its own strip, whose F&amp;ile menu differs in text from
		/// &amp;File.
		/// </summary>
		class WithMenus : BaseForm
		{
			public WithMenus()
			{
				var strip = new MenuStrip();
				strip.Items.Add(new ToolStripMenuItem("Tools"));
				strip.Items.Add(new ToolStripMenuItem("F&ile"));
				Controls.Add(strip);
			}
		}

		[Fact]
		public void ASamplesOwnFileMenuGetsExitAndHelpGoesLast()
		{
			Ui.Run(() =>
			{
				using (var form = new WithMenus())
				{
					Ui.ShowActivated(form);
					// The sample's own menus keep their order and Help is appended. The sample's
					// file menu gets Exit, and no second file menu is added.
					Assert.Equal(new[] { "Tools", "F&ile", "&Help" }, Menus(form).Select(m => m.Text));
					Find(form, "F&ile", "E&xit");
					Find(form, "&Help", "&About");
				}
			});
		}

		[Fact]
		public void ExitCloses()
		{
			Ui.Run(() =>
			{
				var form = new ExampleForm();
				Ui.ShowActivated(form);
				Find(form, "&File", "E&xit").PerformClick();
				// Closing runs through queued messages, so they are pumped before the disposal
				// check.
				Ui.Pump();
				Assert.True(form.IsDisposed);
			});
		}

		[Fact]
		public void AboutOpensTheAboutForm()
		{
			Ui.Run(() =>
			{
				using (var form = new ExampleForm())
				{
					Ui.ShowActivated(form);
					Form shown = null;
					// PerformClick on About blocks while the about form is modal. This timer polls
					// every 100 ms and closes that form once it appears.
					var timer = new System.Windows.Forms.Timer { Interval = 100 };
					timer.Tick += (s, e) =>
					{
						shown = Application.OpenForms.OfType<AboutForm>().FirstOrDefault();
						if (shown != null)
						{
							timer.Stop();
							shown.Close();
						}
					};
					timer.Start();
					Find(form, "&Help", "&About").PerformClick();
					timer.Dispose();
					Assert.NotNull(shown);
					// The about form must be owned by the main form.
					Assert.Same(form, shown.Owner);
				}
			});
		}
	}
}
