/*
 * Edit-menu scenarios for the spreadsheet demo: each test runs inside Demo, drives the form
 * through menu paths, toolbar buttons and shortcut keys, and then checks cell values, the sheet
 * list or whether items are enabled. Dialogs that a command opens are answered by Answering, given
 * a named form and a handler such as Fill.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MindFusion.Tests
{
	public partial class SpreadsheetJobsTests
	{
		/// <summary>
		/// Menu items and toolbar buttons are checked in turn, so both must follow the same undo
		/// history.
		/// </summary>
		[Fact]
		public void UndoRedoAndClearingTheHistory()
		{
			Demo(() =>
			{
				Select("C12");
				Type("7");
				Assert.True(Item("undoToolStripButton").Enabled);
				Key(Keys.Control | Keys.Z);
				Assert.Null(Value("C12"));
				Assert.True(Item("redoToolStripMenuItem").Enabled);
				Item("redoToolStripButton").PerformClick();
				Assert.Equal("7", Value("C12"));
				Menu("editToolStripMenuItem", "clearUndoHistroyToolStripMenuItem");
				Assert.False(Item("undoToolStripMenuItem").Enabled);
				Assert.False(Item("redoToolStripButton").Enabled);
			});
		}

		/// <summary>
		/// The captured A8 and A9 texts must appear at C12:C13 after copy and paste, and then at
		/// D14:D15 after cut and Ctrl+V.
		/// </summary>
		[Fact]
		public void CutCopyAndPasteGoToTheViewAsKeys()
		{
			Demo(() =>
			{
				Ui.Activate(form);
				view.Focus();
				var texts = new[] { Value("A8"), Value("A9") };
				Select("A8:A9");
				Ui.Activate(form);
				Menu("editToolStripMenuItem", "copyToolStripMenuItem");
				Select("C12");
				Ui.Activate(form);
				Item("pasteToolStripButton").PerformClick();
				Ui.Pump(100);
				// Select(Value) turns the addresses into their cell values, in order.
				Assert.Equal(texts, new[] { "C12", "C13" }.Select(Value));
				Select("C12:C13");
				Ui.Activate(form);
				Item("cutToolStripButton").PerformClick();
				Ui.Pump(100);
				Assert.Null(Value("C12"));
				Select("D14");
				Key(Keys.Control | Keys.V);
				Assert.Equal(texts, new[] { "D14", "D15" }.Select(Value));
			});
		}

		[Fact]
		public void SelectAllAndFillingSeries()
		{
			Demo(() =>
			{
				Key(Keys.Control | Keys.A);
				Assert.True(form.IsSheetSelected);
				Select("C12");
				Type("5");
				Select("C12:C14");
				// Fill Down from a single 5 is expected to give 5, 6, 7.
				Key(Keys.Control | Keys.D);
				Assert.Equal(new[] { "5", "6", "7" }, new[] { "C12", "C13", "C14" }.Select(Value));
				Select("C12:E12");
				Menu("editToolStripMenuItem", "fillToolStripMenuItem", "fillAcrossToolStripMenuItem");
				Assert.Equal(new[] { "5", "6", "7" }, new[] { "C12", "D12", "E12" }.Select(Value));
				Select("C12:C15");
				// With a step of 2.5 starting from 5 over C12:C15, the series reads 5, 7.5, 10,
				// 12.5.
				Answering(() => Menu("editToolStripMenuItem", "fillToolStripMenuItem", "fillSeriesToolStripMenuItem"), "FillSeriesForm", Fill("Step value", "2.5"));
				Assert.Equal(new[] { "5", "7.5", "10", "12.5" }, new[] { "C12", "C13", "C14", "C15" }.Select(Value));
			});
		}

		[Fact]
		public void ClearingAllContentsFormatsAndComments()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("A1:A2");
				Menu("editToolStripMenuItem", "clearToolStripMenuItem", "clearFormatsToolStripMenuItem1");
				Assert.Equal("Commonly used formulas", Value("A1"));
				Assert.Null(Sheet.Cells["A1"].Style.Background);
				Menu("editToolStripMenuItem", "clearToolStripMenuItem", "clearContentsToolStripMenuItem");
				Assert.Null(Value("A1"));
				Select("E3");
				// On E3 the first Clear All is expected to drop only the hyperlink, and the second
				// to remove the value.
				Menu("editToolStripMenuItem", "clearToolStripMenuItem", "clearAllToolStripMenuItem");
				Assert.Null(Sheet.Cells["E3"].Hyperlink);
				Assert.NotNull(Value("E3"));
				Menu("editToolStripMenuItem", "clearToolStripMenuItem", "clearAllToolStripMenuItem");
				Assert.Null(Value("E3"));
				Show("Objects");
				Assert.NotNull(Sheet.Cells["K9"].Annotation);
				// K9 is made active by setting ActiveCell directly rather than through Select.
				form.ActiveCell = Sheet.Cells["K9"];
				Menu("editToolStripMenuItem", "clearToolStripMenuItem", "clearAnnotationsToolStripMenuItem");
				Assert.Null(Sheet.Cells["K9"].Annotation);
				Key(Keys.Control | Keys.Z);
				Assert.NotNull(Sheet.Cells["K9"].Annotation);
			});
		}

		[Fact]
		public void DeletingSheetsAndCells()
		{
			Demo(() =>
			{
				Show("Support");
				Menu("editToolStripMenuItem", "deleteSheetToolStripMenuItem");
				Assert.Equal(new[] { "Welcome", "Formula Examples", "Objects" }, Book.Worksheets.Select(w => w.Name));
				Show("Formula Examples");
				Select("B3:B4");
				Answering(() => Menu("editToolStripMenuItem", "deleteCellsToolStripMenuItem"), "DeleteCellsForm", Fill("Delete", "CellsShiftedUp"));
				// Shifting B3:B4 up brings B5's "Three" to B3 while A3 keeps "1". Deleting rows 3
				// and 4 then lifts A5 ("3") and the value shifted into B5 ("Five") up to row 3.
				Assert.Equal(new[] { "1", "Three" }, new[] { "A3", "B3" }.Select(Value));
				Answering(() => Menu("editToolStripMenuItem", "deleteCellsToolStripMenuItem"), "DeleteCellsForm", Fill("Delete", "EntireRow"));
				Assert.Equal(new[] { "3", "Five" }, new[] { "A3", "B3" }.Select(Value));
				Menu("editToolStripMenuItem", "deleteSheetToolStripMenuItem");
				Menu("editToolStripMenuItem", "deleteSheetToolStripMenuItem");
				Assert.Single(Book.Worksheets);
				((ToolStripMenuItem)Item("editToolStripMenuItem")).ShowDropDown();
				// Enabled is read while the Edit drop-down is open.
				Assert.False(Item("deleteSheetToolStripMenuItem").Enabled);
				((ToolStripMenuItem)Item("editToolStripMenuItem")).HideDropDown();
			});
		}

		[Fact]
		public void FindingAndReplacingText()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Answering(() => Key(Keys.Control | Keys.F), "FindReplaceForm", (Action<Form>)(f =>
				{
					// Each button's rectangle is mapped to screen coordinates and back to the
					// form's client coordinates, so a button laid out outside the visible area
					// fails with its text in the message.
					Assert.All(All(f).OfType<Button>(), b => Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))), b.Text + " inside"));
					Field(f, "Find what").Text = "seven";
					Press(f, "Find Next");
					Assert.Equal("B9", form.ActiveCell.ToString());
					Field(f, "Replace with").Text = "Sieben";
					Press(f, "Replace All");
					Press(f, "Cancel");
				}));
				Assert.Equal("Sieben", Value("B9"));
			});
		}
	}
}
