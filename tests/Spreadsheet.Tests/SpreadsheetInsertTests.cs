/*
 * View-menu and Insert-menu scenarios: toggling the bars, headers, grid lines and filter range,
 * and inserting cells, rows, columns, sheets, page breaks, named ranges, comments, hyperlinks,
 * pictures and charts. Each test drives menu paths, toolbar buttons or shortcuts, answers the
 * dialogs through Answering, and reads the view, worksheet and drawing objects to check the
 * result. Several also check that one Ctrl+Z undoes the whole command.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.Charts;
using Xunit;

namespace MindFusion.Tests
{
	public partial class SpreadsheetJobsTests
	{
		[Fact]
		public void ViewMenuShowsAndHidesTheBarsHeadersGridAndFilter()
		{
			Demo(() =>
			{
				// The demo starts with everything shown, so the first pass of toggles must hide
				// all of it and the second must show it all again.
				foreach (var on in new[] { false, true })
				{
					Menu("viewToolStripMenuItem", "toolbarsToolStripMenuItem", "standardToolStripMenuItem");
					Menu("viewToolStripMenuItem", "toolbarsToolStripMenuItem", "formattingToolStripMenuItem");
					Menu("viewToolStripMenuItem", "formulaBarToolStripMenuItem1");
					Menu("viewToolStripMenuItem", "statusBarToolStripMenuItem");
					Menu("viewToolStripMenuItem", "columnRowHeadersToolStripMenuItem");
					Menu("viewToolStripMenuItem", "gridLinesToolStripMenuItem");
					Menu("viewToolStripMenuItem", "viewFilterToolStripMenuItem");
					Assert.Equal(on, F<ToolStrip>("tstStandard").Visible);
					Assert.Equal(on, F<ToolStrip>("tstFormat").Visible);
					Assert.Equal(on, F<ToolStrip>("stsMain").Visible);
					// The grid toolbar button's Checked state must follow the grid lines menu item
					// both ways.
					Assert.Equal(new[] { on, on, on, on, on }, new[] { view.ShowFormulaBar, view.ShowHeaders, view.ShowGridLines, view.ShowAutoFilterRange,
						((ToolStripButton)Item("showGridToolStripButton")).Checked });
				}
				Item("showGridToolStripButton").PerformClick();
				Assert.False(view.ShowGridLines);
				Assert.False(((ToolStripMenuItem)Item("gridLinesToolStripMenuItem")).Checked);
				Show("Objects");
				Assert.True(F<ToolStrip>("tstObjectProperties").Visible);
				Menu("viewToolStripMenuItem", "toolbarsToolStripMenuItem", "objectPropertiesToolStripMenuItem");
				Assert.False(F<ToolStrip>("tstObjectProperties").Visible);
			});
		}

		[Fact]
		public void InsertingCellsRowsColumnsAndSheets()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("B3");
				Answering(() => Menu("insertToolStripMenuItem", "cellsToolStripMenuItem"), "InsertCellsForm", Fill("Insert", "CellsShiftedDown"));
				// Inserting a cell at B3 with cells shifted down moves "One" to B4 and leaves A3
				// with "1".
				Assert.Equal(new[] { null, "One", "1" }, new[] { "B3", "B4", "A3" }.Select(Value));
				Select("A3:A4");
				Menu("insertToolStripMenuItem", "rowsToolStripMenuItem");
				// Two rows are inserted for A3:A4, so "1" moves from A3 to A5.
				Assert.Equal(new[] { null, "1" }, new[] { "A3", "A5" }.Select(Value));
				Select("A5");
				Menu("insertToolStripMenuItem", "columnsToolStripMenuItem");
				Assert.Equal(new[] { null, "1" }, new[] { "A5", "B5" }.Select(Value));
				// The new sheet goes after the current Formula Examples and becomes active.
				Answering(() => Menu("insertToolStripMenuItem", "sheetToolStripMenuItem"), "InsertWorksheetForm", Fill("Name", "Extra"));
				Assert.Equal(new[] { "Welcome", "Formula Examples", "Extra", "Objects", "Support" }, Book.Worksheets.Select(w => w.Name));
				Assert.Equal("Extra", Sheet.Name);
				Answering(() => Menu("insertToolStripMenuItem", "sheetToolStripMenuItem"), "InsertWorksheetForm", Fill("Position", "BeforeCurrent", "Number of sheets", "2"));
				Assert.Equal(7, Book.Worksheets.Count);
				// Two sheets inserted before Extra push it from index 2 to 4; one Ctrl+Z then
				// removes both.
				Assert.Equal(4, Book.Worksheets.IndexOf(Book.Worksheets["Extra"]));
				Key(Keys.Control | Keys.Z);
				Assert.Equal(5, Book.Worksheets.Count);
			});
		}

		[Fact]
		public void InsertingPageBreaks()
		{
			Demo(() =>
			{
				Select("C12");
				// Mono raises no Click for a menu item that has a drop-down, so its CheckOnClick is done here.
				((ToolStripMenuItem)Item("pageBreakToolStripMenuItem")).Checked = true;
				// Checking the item sets both breaks for C12: column index 2 and row index 11.
				Assert.True(Sheet.Columns[2].PageBreak && Sheet.Rows[11].PageBreak);
				Menu("insertToolStripMenuItem", "pageBreakToolStripMenuItem", "rowBreakToolStripMenuItem");
				Assert.False(Sheet.Rows[11].PageBreak);
				Assert.True(Sheet.Columns[2].PageBreak);
				((ToolStripMenuItem)Item("insertToolStripMenuItem")).ShowDropDown();
				// With only the column break left, the parent item reads unchecked and Column
				// Break reads checked.
				Assert.False(((ToolStripMenuItem)Item("pageBreakToolStripMenuItem")).Checked);
				Assert.True(((ToolStripMenuItem)Item("columnBreakToolStripMenuItem")).Checked);
				((ToolStripMenuItem)Item("insertToolStripMenuItem")).HideDropDown();
				Select("A1");
				((ToolStripMenuItem)Item("insertToolStripMenuItem")).ShowDropDown();
				// At A1, Column Break must be disabled.
				Assert.False(Item("columnBreakToolStripMenuItem").Enabled);
				((ToolStripMenuItem)Item("insertToolStripMenuItem")).HideDropDown();
			});
		}

		[Fact]
		public void DefiningAndManagingNamedRanges()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("A3:A12");
				Answering(() => Menu("insertToolStripMenuItem", "namedRangeToolStripMenuItem", "defineNewaToolStripMenuItem"), "DefineNamedRangeForm", Fill("Name", "Numbers"));
				// The name gets a sheet-qualified range, with the sheet name quoted because it
				// contains a space.
				Assert.Equal("'Formula Examples'!A3:A12", Book.NamedRanges["Numbers"].Range);
				Answering(() => Menu("insertToolStripMenuItem", "namedRangeToolStripMenuItem", "manageNamesToolStripMenuItem"), "ManageNamedRangesForm", (Action<Form>)(f =>
				{
					((ListBox)Field(f, "Names")).SelectedIndex = 0;
					Press(f, "Delete");
					Field(f, "New name").Text = "Again";
					Press(f, "Add");
					Press(f, "OK");
				}));
				// After deleting Numbers and adding Again, only one name remains.
				Assert.Equal(new[] { "Again" }, Book.NamedRanges.Select(n => n.Name));
			});
		}

		[Fact]
		public void InsertingACommentIsOneUndoStep()
		{
			Demo(() =>
			{
				Select("C12");
				// Ctrl+Alt+C opens an editor for the comment; Ctrl+Enter in it commits the text,
				// and one Ctrl+Z removes the whole comment.
				Key(Keys.Control | Keys.Alt | Keys.C);
				Assert.True(view.IsEditing);
				// The last visible TextBox among the view's controls is taken as the comment
				// editor.
				var editor = view.Controls.OfType<TextBox>().Last(t => t.Visible);
				editor.Text = "A note";
				KeyIn(editor, Keys.Control | Keys.Enter);
				Assert.Equal("A note", Sheet.Cells["C12"].Annotation.Text);
				Key(Keys.Control | Keys.Z);
				Assert.Null(Sheet.Cells["C12"].Annotation);
				Select("C13");
				Menu("insertToolStripMenuItem", "annToolStripMenuItem");
				// Escape cancels, so no annotation is created on C13.
				KeyIn(view.Controls.OfType<TextBox>().Last(t => t.Visible), Keys.Escape);
				Assert.Null(Sheet.Cells["C13"].Annotation);
			});
		}

		[Fact]
		public void InsertingHyperlinksPicturesAndCharts()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("G12");
				Answering(() => Key(Keys.Control | Keys.K), "HyperlinkForm", Fill("Address", "http://example.com/", "Tooltip", "Example"));
				Assert.Equal(new object[] { HyperlinkType.Url, "http://example.com/", "Example" },
					new object[] { Sheet.Cells["G12"].Hyperlink.Type, Sheet.Cells["G12"].Hyperlink.Target, Sheet.Cells["G12"].Hyperlink.ToolTip });
				// An empty address removes the hyperlink.
				Answering(() => Item("hyperlinkToolStripButton").PerformClick(), "HyperlinkForm", Fill("Address", ""));
				Assert.Null(Sheet.Cells["G12"].Hyperlink);
				using (var bmp = new Bitmap(30, 20)) bmp.Save(Temp("pic.png"));
				Answering(() => Item("pictureToolStripButton").PerformClick(), FileDialog, Pick(Temp("pic.png")));
				var picture = Sheet.Drawing.OfType<Picture>().Single();
				// The 30 by 20 picture is placed at G12, which is column 6 and row 11 counted from
				// zero, and keeps its 30 pixel width.
				Assert.Equal(new[] { 6, 11, 30 }, new[] { picture.FromColumn, picture.FromRow, picture.Source.Width });
				Select("A3:A6");
				Answering(() => Menu("insertToolStripMenuItem", "chartToolStripMenuItem"), "ChartForm", Fill("Title", "Four"));
				var chart = Sheet.Drawing.OfType<Chart>().Single();
				// The chart is anchored at zero-based column 1, row 2, which is B3, just right of
				// the A3:A6 data.
				Assert.Equal(new object[] { "A3:A6", "Four", 1, 2 }, new object[] { chart.DataSource, chart.Title, chart.FromColumn, chart.FromRow });
				// With the chart selected, the chart button edits it, and Single() below shows
				// that no second chart was added.
				view.Selection.Change(chart);
				Answering(() => Item("chartToolStripButton").PerformClick(), "ChartForm", Fill("Type", "Pie"));
				Assert.Equal(ChartType.Pie, Sheet.Drawing.OfType<Chart>().Single().Type);
				Key(Keys.Control | Keys.Z);
				// Ctrl+Z brings back the Column type, so the edit is one undo step.
				Assert.Equal(ChartType.Column, Sheet.Drawing.OfType<Chart>().Single().Type);
			});
		}
	}
}
