/*
 * Tests the demo's main window. It opens the catalogue's 23 entries by Tag in turn, and each must
 * open the named sample as an MDI child and show its description. Further tests cover the Window
 * menu's tile commands, the About dialog, Exit, and the Source Code button showing a sample's file
 * text. Fields and menu items are reached by name through the Demo helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting.WinForms.Samples.CS.Demo;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Sample form type names in Tag order: Tag n opens forms[n - 1], so Tag 1 is HDDForm and
		/// Tag 23 is Legend.
		/// </summary>
		static readonly string[] forms = { "HDDForm", "MemoryForm", "ProcessorForm", "SalesForm", "TimeSalesForm", "BarTypes",
			"DirSummaryForm", "CurrenciesForm", "SharesForm", "VisitorsForm", "PagesForm", "SineForm", "ProfitForm", "ClientsForm",
			"PieTypes", "RadarTypes", "MultipleSeries", "Export", "Axes", "Grid", "LineBarLabels", "PieRadarLabels", "Legend" };

		[Fact]
		public void EachEntryOpensItsSampleOnceAndShowsItsDescription()
		{
			Ui.Run(() => WithDatabase(() =>
			{
				var main = Start();
				var descr = F<string[]>(main, "descr");
				for (int tag = 1; tag <= 23; tag++)
				{
					Form child = Open(main, tag);
					Assert.Equal(forms[tag - 1], child.GetType().Name);
					Assert.Same(main, child.MdiParent);
					// The description label must show descr[tag - 1], the entry of the main form's
					// own array for that Tag.
					Assert.Equal(descr[tag - 1], F<Label>(main, "lblDescr").Text);
				}
				Assert.Equal(23, main.MdiChildren.Length);
				// Reopening Tag 1 must return an HDDForm without adding a child, so the count
				// stays at 23.
				Form hdd = Open(main, 1);
				Assert.Equal("HDDForm", hdd.GetType().Name);
				Assert.Equal(23, main.MdiChildren.Length);
				main.Close();
			}));
		}

		[Fact]
		public void WindowMenuLaysOutHelpAboutShowsAndExitCloses()
		{
			Ui.Run(() =>
			{
				var main = Start();
				Open(main, 6);
				Open(main, 15);
				// Vertical tiling puts the two children side by side (same Top, different Left);
				// horizontal tiling stacks them.
				F<MenuItem>(main, "_menuItemTileV").PerformClick();
				Ui.Pump(100);
				var children = main.MdiChildren;
				Assert.Equal(children[0].Top, children[1].Top);
				Assert.NotEqual(children[0].Left, children[1].Left);
				F<MenuItem>(main, "_menuItemTileH").PerformClick();
				Ui.Pump(100);
				Assert.Equal(children[0].Left, children[1].Left);
				Assert.NotEqual(children[0].Top, children[1].Top);
				bool about = false;
				// The handler is set up before the click. If the dialog is shown modally,
				// PerformClick does not return until it closes, and the timer ticking during the
				// modal loop is what closes it.
				WhenShown<AboutForm>(f => { about = f.Modal; f.Close(); });
				F<MenuItem>(main, "_menuItemAbout").PerformClick();
				Assert.True(about);
				F<MenuItem>(main, "_menuItemExit").PerformClick();
				Ui.Pump(100);
				Assert.True(main.IsDisposed);
			});
		}

		[Fact]
		public void SourceCodeShowsTheChosenSamplesFile()
		{
			Ui.Run(() =>
			{
				string demo = Folder();
				// The main form runs with bin/Debug under the demo folder as its current
				// directory, created if missing. The old directory is restored in finally even if
				// an assertion fails.
				Directory.CreateDirectory(Path.Combine(demo, "bin/Debug"));
				string cwd = Environment.CurrentDirectory;
				Environment.CurrentDirectory = Path.Combine(demo, "bin/Debug");
				try
				{
					var main = Start();
					Open(main, 8);
					F<Button>(main, "btnCode").PerformClick();
					var source = main.OwnedForms.OfType<SourceForm>().Single();
					// The source box must hold exactly the file's text and be read-only.
					Assert.Equal(File.ReadAllText(Path.Combine(demo, "LineTypesForm.cs")), source.tbSource.Text);
					Assert.True(source.tbSource.ReadOnly);
					main.Close();
				}
				finally
				{
					Environment.CurrentDirectory = cwd;
				}
			});
		}
	}
}
