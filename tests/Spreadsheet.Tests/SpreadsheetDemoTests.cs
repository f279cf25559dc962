/*
 * Checks the demo window as it first appears. Each test runs its body on the shared UI thread
 * through Ui.Run, opens a new DemoForm, pumps messages for 300 ms so it can load and lay out, and
 * reaches the WorkbookView and status labels by reflection on the form's non-public fields. Mouse
 * input is raised on the view at points found by scanning it, and every test closes its form at
 * the end.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.Charts;
using MindFusion.Spreadsheet.WinForms.Samples.CS.Demo;
using Xunit;

namespace MindFusion.Tests
{
	public class SpreadsheetDemoTests
	{
		static T Field<T>(DemoForm form, string name)
		{
			// Only non-public instance fields are searched; a name matching none makes GetField
			// return null, so the call throws.
			return (T)typeof(DemoForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		static DemoForm Start(out WorkbookView view)
		{
			var form = new DemoForm();
			form.Show();
			Ui.Pump(300);
			view = Field<WorkbookView>(form, "wbview");
			return form;
		}

		static string Status(DemoForm form, string label) { return Field<ToolStripStatusLabel>(form, label).Text; }

		static Point CellPoint(WorkbookView view, int column, int row)
		{
			// Returns the first point, in PointWhere's 2-pixel steps from the top left, whose cell
			// is the zero-based (column, row); for example, (0, 2) is A3.
			return Ui.PointWhere(view, (x, y) => view.CellAt(new Point(x, y)) == new Point(column, row));
		}

		[Fact]
		public void StartsShowingTheSampleWorkbook()
		{
			Ui.Run(() =>
			{
				WorkbookView view;
				var form = Start(out view);
				var book = view.Workbook;
				Assert.Equal(new[] { "Welcome", "Formula Examples", "Objects", "Support" }, book.Worksheets.Select(w => w.Name));
				Assert.Equal("Welcome", view.ActiveWorksheet.Name);
				Assert.Equal(100, view.ActiveWorksheet.Zoom);
				Assert.Equal("Arial", view.ActiveWorksheet.Cells["A1"].Style.FontName);
				Assert.True(view.ActiveWorksheet.Cells["A21"].IsMerged);
				var formulas = book.Worksheets["Formula Examples"];
				Assert.Equal(55.0, formulas.Cells["C3"].Value);
				Assert.Equal(6.0, formulas.Cells["C6"].Value);
				Assert.Equal("/SUM_0.htm", formulas.Cells["E3"].Hyperlink.SubTarget);
				Assert.Equal(Color.Red, formulas.Cells["A32"].Style.TextColor);
				var objects = book.Worksheets["Objects"];
				Assert.Equal(3, objects.Drawing.OfType<Picture>().Count());
				Assert.Equal(new[] { ChartType.Column, ChartType.Pie }, objects.Drawing.OfType<Chart>().Select(c => c.Type).ToArray());
				Assert.True(objects.Cells["K9"].Annotation.ShowAlways);
				// Assert.All checks each of the three Support cells separately, so a failure
				// reports the address that lacks a Web link.
				Assert.All(new[] { "A4", "A9", "A11" }, a => Assert.Equal(HyperlinkType.Web, book.Worksheets["Support"].Cells[a].Hyperlink.Type));
				Assert.Equal("Welcome!A1", Status(form, "selectionToolStripStatusLabel"));
				Assert.EndsWith("Demo Sample - Untitled", form.Text);
				form.Close();
			});
		}

		[Fact]
		public void ClickingASheetTabShowsThatSheet()
		{
			Ui.Run(() =>
			{
				WorkbookView view;
				var form = Start(out view);
				var objects = view.Workbook.Worksheets["Objects"];
				var tab = Ui.PointWhere(view, (x, y) => view.TabAt(new Point(x, y)) == objects);
				Ui.Mouse(view, "MouseDown", MouseButtons.Left, tab.X, tab.Y);
				Ui.Mouse(view, "MouseUp", MouseButtons.Left, tab.X, tab.Y);
				Assert.Same(objects, view.ActiveWorksheet);
				// Showing the Objects sheet selects its K9 comment as the only object, while the
				// status bar still names A1 as the active cell.
				Assert.Same(objects.Cells["K9"].Annotation.CellAnnotation, view.Selection.Objects.Single());
				Assert.Equal("Objects!A1", Status(form, "selectionToolStripStatusLabel"));
				Assert.Equal("100", Field<ToolStripComboBox>(form, "zoomToolStripComboBox").Text);
				form.Close();
			});
		}

		[Fact]
		public void ToolbarButtonsLieWhereTheyAreClicked()
		{
			Ui.Run(() =>
			{
				WorkbookView view;
				var form = Start(out view);
				form.ActiveSheet = view.Workbook.Worksheets["Objects"];
				Ui.Pump(100);
				var panel = Field<ToolStripContainer>(form, "toolStripContainer1").TopToolStripPanel;
				foreach (var strip in new[] { "tstStandard", "tstFormat", "tstObjectProperties" }.Select(n => Field<ToolStrip>(form, n)))
				{
					Assert.True(panel.ClientRectangle.Contains(strip.Bounds), strip.Name + " lies in its panel");
					// For every visible item other than a separator, hit-testing the centre of its
					// bounds must return that same item, so no item is covered by another or
					// placed away from where it is drawn.
					foreach (ToolStripItem item in strip.Items)
						if (item.Visible && !(item is ToolStripSeparator))
							Assert.Same(item, strip.GetItemAt(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
				}
				form.Close();
			});
		}

		[Fact]
		public void SelectingCellsShowsTheirAddressAndSum()
		{
			Ui.Run(() =>
			{
				WorkbookView view;
				var form = Start(out view);
				form.ActiveSheet = view.Workbook.Worksheets["Formula Examples"];
				Ui.Pump(100);
				// Zero-based (0, 2) and (0, 5) are A3 and A6; dragging from one to the other
				// selects A3:A6, whose values the status bar sums to 10.
				Point from = CellPoint(view, 0, 2), to = CellPoint(view, 0, 5);
				Ui.Mouse(view, "MouseDown", MouseButtons.Left, from.X, from.Y);
				Ui.Mouse(view, "MouseMove", MouseButtons.Left, to.X, to.Y);
				Ui.Mouse(view, "MouseUp", MouseButtons.Left, to.X, to.Y);
				Assert.Equal("Formula Examples!A3:A6", Status(form, "selectionToolStripStatusLabel"));
				Assert.Equal("Sum = 10", Status(form, "sumToolStripStatusLabel"));
				form.Close();
			});
		}
	}
}
