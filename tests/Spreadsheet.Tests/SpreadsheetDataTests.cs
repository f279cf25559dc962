/*
 * Tests the demo's data commands: sorting, auto filters, validation, outline grouping, frozen
 * panes and the Help menu, each within one Demo run. Menu commands go through Menu with a path of
 * item names, and the dialogs they open are filled in and confirmed with Answering and Fill.
 * Filter drop-downs are opened by clicking inside the filter button's screen rectangle, and menu
 * item states are read while their menu is dropped down.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using Xunit;

namespace MindFusion.Tests
{
	public partial class SpreadsheetJobsTests
	{
		[Fact]
		public void SortingWithTheDialogAndTheButtons()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("B3:B12");
				// Sorting B3:B12 ascending by text puts Eight first and Two last; the up button
				// then sorts descending, with Two ahead of Three.
				Item("sortToolStripButton").PerformClick();
				Assert.Equal(new[] { "Eight", "Five", "Two" }, new[] { "B3", "B4", "B12" }.Select(Value));
				Item("sortUpToolStripButton").PerformClick();
				Assert.Equal(new[] { "Two", "Three" }, new[] { "B3", "B4" }.Select(Value));
				Select("A3:B12");
				// Sorting A3:B12 by column A descending moves whole rows, so B3 holds Eight beside
				// A3's 10 and B12 holds Two beside A12's 1.
				Answering(() => Menu("dataToolStripMenuItem", "sortToolStripMenuItem"), "SortForm", Fill("Sort by column", "A", "Order", "Descending"));
				Assert.Equal(new[] { "10", "Eight", "1", "Two" }, new[] { "A3", "B3", "A12", "B12" }.Select(Value));
			});
		}

		void ChooseFilter(int column, string text)
		{
			var button = view.ToScreen(view.FilterButton(column));
			// The click lands 7 pixels in from the button's top-left corner, inside its rectangle.
			Ui.Mouse(view, "MouseDown", MouseButtons.Left, button.X + 7, button.Y + 7);
			Ui.Mouse(view, "MouseUp", MouseButtons.Left, button.X + 7, button.Y + 7);
			// Single fails if the filter menu lists the text other than once; afterwards the menu
			// is closed and messages are pumped so the rows are hidden before they are checked.
			view.FilterMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
			view.FilterMenu.Close();
			Ui.Pump(50);
		}

		bool Enabled(string menu, string item)
		{
			((ToolStripMenuItem)Item(menu)).ShowDropDown();
			bool on = Item(item).Enabled;
			((ToolStripMenuItem)Item(menu)).HideDropDown();
			return on;
		}

		[Fact]
		public void FilteringOnClearingAndApplying()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("A2:B12");
				Menu("dataToolStripMenuItem", "filterParentToolStripMenuItem", "filterToolStripMenuItem");
				Assert.True(Sheet.AutoFilterMode);
				// With the filter on but no criteria chosen yet, there is nothing to apply.
				Assert.False(Enabled("dataToolStripMenuItem", "applyFilterToolStripMenuItem"));
				ChooseFilter(1, "Two");
				// Indexes 1 to 4 are rows 2 to 5; filtering column B to "Two" hides rows 3 and 5,
				// while header row 2 and row 4 stay visible.
				Assert.Equal(new[] { false, true, false, true }, new[] { 1, 2, 3, 4 }.Select(r => Sheet.Rows[r].IsHidden));
				Assert.True(Enabled("dataToolStripMenuItem", "clearFilterToolStripMenuItem"));
				// Setting B5 behind the filter does not unhide row 5; only applying the filter
				// again does.
				Sheet.Cells["B5"].Data = "Two";
				Menu("dataToolStripMenuItem", "filterParentToolStripMenuItem", "applyFilterToolStripMenuItem");
				Assert.False(Sheet.Rows[4].IsHidden);
				Menu("dataToolStripMenuItem", "filterParentToolStripMenuItem", "clearFilterToolStripMenuItem");
				Assert.False(Sheet.Rows[2].IsHidden);
				ChooseFilter(0, "3");
				Assert.True(Sheet.Rows[2].IsHidden);
				Menu("dataToolStripMenuItem", "filterParentToolStripMenuItem", "filterToolStripMenuItem");
				// Turning the filter off also shows the rows it had hidden.
				Assert.False(Sheet.AutoFilterMode || Sheet.Rows[2].IsHidden);
			});
		}

		[Fact]
		public void ValidationRejectsOtherValues()
		{
			Demo(() =>
			{
				Select("C12:C13");
				Answering(() => Menu("dataToolStripMenuItem", "validationToolStripMenuItem"), "ValidationForm",
					Fill("Allow", "WholeNumber", "Minimum (or list a,b,c)", "1", "Maximum", "10", "Error message", "From 1 to 10"));
				Select("C13");
				// Typing 20 into C13 breaks the 1 to 10 rule: the message box shows the error text
				// and the value is not stored.
				Answering(() => Type("20"), MessageBoxForm, (Action<Form>)(f => { Assert.Contains("From 1 to 10", Texts(f)); Press(f, "OK"); }));
				Assert.Null(Value("C13"));
				Select("C13");
				Type("7");
				Assert.Equal("7", Value("C13"));
			});
		}

		[Fact]
		public void GroupingUngroupingAndClearingOutlines()
		{
			Demo(() =>
			{
				Select("B3:C5");
				Answering(() => Menu("dataToolStripMenuItem", "outlineToolStripMenuItem", "groupToolStripMenuItem"), "GroupForm", Fill("Group", "Rows"));
				// Grouping the rows of B3:C5 gives rows 3 to 5 (indexes 2 to 4) outline level 1,
				// leaving rows 2 and 6 ungrouped.
				Assert.Equal(new int?[] { null, 1, 1, 1, null }, new[] { 1, 2, 3, 4, 5 }.Select(r => Sheet.Rows[r].OutlineLevel));
				Answering(() => Menu("dataToolStripMenuItem", "outlineToolStripMenuItem", "ungroupToolStripMenuItem"), "GroupForm", Fill("Ungroup", "Rows"));
				Assert.Null(Sheet.Rows[3].OutlineLevel);
				view.Selection.SelectColumns(3);
				// With column D selected as a whole, grouping runs with no dialog, since no
				// Answering surrounds it, and sets the level of column index 3.
				Menu("dataToolStripMenuItem", "outlineToolStripMenuItem", "groupToolStripMenuItem");
				Assert.Equal("&Group", Item("groupToolStripMenuItem").Text);
				Assert.Equal(1, Sheet.Columns[3].OutlineLevel);
				Menu("dataToolStripMenuItem", "outlineToolStripMenuItem", "clearToolStripMenuItem1");
				Assert.Null(Sheet.Columns[3].OutlineLevel);
			});
		}

		[Fact]
		public void FreezingPanesAtTheActiveCell()
		{
			Demo(() =>
			{
				Select("C12");
				Menu("windowToolStripMenuItem", "freezeToolStripMenuItem");
				// Freezing at C12 freezes the 11 rows above it and the 2 columns to its left.
				Assert.Equal(new[] { 11, 2 }, new[] { Sheet.FrozenRowCount, Sheet.FrozenColumnCount });
				var corner = At(0, 0);
				// Five wheel steps of -120 scroll down; A1 stays under the corner point because it
				// lies in the frozen part.
				for (int i = 0; i < 5; i++)
					typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.None, 0, corner.X, corner.Y, -120) });
				Assert.Equal(new System.Drawing.Point(0, 0), view.CellAt(corner));
				// The scan runs top to bottom, so this finds the first visible row below the
				// frozen ones; index 15 there means rows 12 to 15 have scrolled out of view.
				var after = Ui.PointWhere(view, (x, y) => view.CellAt(new System.Drawing.Point(x, y)) is System.Drawing.Point c && c.Y > 10);
				Assert.Equal(new System.Drawing.Point(0, 15), view.CellAt(after));
				Show("Objects");
				// The menu's check follows the active sheet's freeze: off on Objects, on again
				// back on Welcome.
				Assert.False(Checked("freezeToolStripMenuItem"));
				Show("Welcome");
				Assert.True(Checked("freezeToolStripMenuItem"));
				Menu("windowToolStripMenuItem", "freezeToolStripMenuItem");
				Assert.Equal(new[] { 0, 0 }, new[] { Sheet.FrozenRowCount, Sheet.FrozenColumnCount });
			});
		}

		[Fact]
		public void HelpAboutTopicsAndTheSampleWorkbook()
		{
			Demo(() =>
			{
				Answering(() => Menu("helpToolStripMenuItem", "helpAboutToolStripMenuItem"), "AboutForm", (Action<Form>)(f =>
				{
					Assert.Contains("1.0.0.0", Texts(f));
					f.Close();
				}));
				Answering(() => Key(Keys.F1), MessageBoxForm, (Action<Form>)(f => { Assert.Contains("Could not find help file.", Texts(f)); Press(f, "OK"); }));
				Menu("fileToolStripMenuItem", "closeToolStripMenuItem");
				// After the workbook is closed, the sample command reloads it without asking, and
				// the data menu becomes available again.
				Menu("helpToolStripMenuItem", "sampleWorkbookToolStripMenuItem");
				Assert.Equal(new[] { "Welcome", "Formula Examples", "Objects", "Support" }, Book.Worksheets.Select(w => w.Name));
				Assert.True(Item("dataToolStripMenuItem").Available);
				Select("C12");
				Type("1");
				// With an edit made, reloading asks first: No keeps the typed 1, while Yes
				// reloads, leaving C12 empty and undo disabled.
				Answering(() => Menu("helpToolStripMenuItem", "sampleWorkbookToolStripMenuItem"), MessageBoxForm, Click("No"));
				Assert.Equal("1", Value("C12"));
				Answering(() => Menu("helpToolStripMenuItem", "sampleWorkbookToolStripMenuItem"), MessageBoxForm, Click("Yes"));
				Assert.Null(Value("C12"));
				Assert.False(Item("undoToolStripButton").Enabled);
			});
		}
	}
}
