/*
 * Exercises the demo's context menus for cells, row and column headers, sheet tabs and drawing
 * objects through simulated mouse input on the workbook view. Each right-click goes through
 * RightClick, which raises the button events, pumps messages so the demo can show its menu, and
 * asserts that the named menu became visible. Choose then clicks one item and closes the menu
 * before the next step. Points are found by scanning the view with Ui.PointWhere, and any dialog
 * an item opens is answered with Answering and Fill within the same step.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.Charts;
using Xunit;

namespace MindFusion.Tests
{
	public partial class SpreadsheetJobsTests
	{
		ContextMenuStrip Context(string name) { return F<ContextMenuStrip>(name); }

		/// <summary>Right-clicks the view at a point and returns the context menu the demo shows.</summary>
		ContextMenuStrip RightClick(Point p, string menu)
		{
			// Both events go to the same point with no move between, as in a real right-click; the
			// pump that follows lets the menu appear before its Visible is checked.
			Ui.Mouse(view, "MouseDown", MouseButtons.Right, p.X, p.Y);
			Ui.Mouse(view, "MouseUp", MouseButtons.Right, p.X, p.Y);
			Ui.Pump(50);
			var ctx = Context(menu);
			Assert.True(ctx.Visible, menu + " shown");
			return ctx;
		}

		void Choose(ContextMenuStrip ctx, string item)
		{
			// Single fails the test if the menu has no item of that name or more than one, so a
			// renamed item shows up at once.
			var i = ctx.Items.Cast<ToolStripItem>().Single(x => x.Name == item);
			i.PerformClick();
			// The menu is closed after the click so it cannot stay open into the next RightClick,
			// whose Visible check would then pass even if the right-click had shown nothing.
			ctx.Close();
			Ui.Pump(50);
		}

		/// <summary>A point of the object where no other object lies over it.</summary>
		Point On(InteractiveObject o)
		{
			// The point must fall inside the object's screen bounds and over a cell rather than a
			// header or tab, and the last entry of PaintedObjects covering it must be this object,
			// which the method takes as the one lying above all others.
			return Ui.PointWhere(view, (x, y) => view.ToScreen(o.Bounds).Contains(x, y) && view.CellAt(new Point(x, y)) != null &&
				view.PaintedObjects.Last(k => view.ToScreen(k.Bounds).Contains(x, y)) == o);
		}

		/// <summary>Runs the action as if the user held Ctrl (Mono reads modifiers from its X11 keyboard state).</summary>
		static void HoldingControl(Action action)
		{
			// Mono keeps its X11 keyboard state in a static Keyboard field of XplatUIX11, reached
			// here by reflection, so this works only under Mono's X11 backend.
			var keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			var state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
			// Index 0x11 equals Keys.ControlKey and the 0x80 bit marks a key as down; the finally
			// clears only that bit, so Ctrl is released even when the action throws.
			state[0x11] |= 0x80;
			try { action(); }
			finally { state[0x11] &= 0x7f; }
		}

		[Fact]
		public void CellContextMenuForCommentsAndLinks()
		{
			Demo(() =>
			{
				Show("Objects");
				// At(10, 8) is zero-based column 10 and row 8, which is cell K9, where the Objects
				// sheet keeps a comment that is always shown.
				var ctx = RightClick(At(10, 8), "ctxCells");
				Assert.Equal("K9", form.ActiveCell.ToString());
				Assert.Equal("Edit Comment", Item("insertCmntCellContextItem").Text);
				Assert.True(Item("showCmntCellContextItem").Available && ((ToolStripMenuItem)Item("showCmntCellContextItem")).Checked);
				Assert.False(Item("deleteHypCellContextItem").Available);
				// Unchecking the show item turns ShowAlways off; the comment itself remains until
				// the delete item runs next.
				Choose(ctx, "showCmntCellContextItem");
				Assert.False(Sheet.Cells["K9"].Annotation.ShowAlways);
				Choose(RightClick(At(10, 8), "ctxCells"), "deleteCmntCellContextItem");
				Assert.Null(Sheet.Cells["K9"].Annotation);
				// Opening the menu on K9 again, now that it has no comment, returns the insert
				// item's text to its plain form.
				RightClick(At(10, 8), "ctxCells").Close();
				Assert.Equal("Insert Comment", Item("insertCmntCellContextItem").Text);
				Show("Formula Examples");
				ctx = RightClick(At(4, 2), "ctxCells");
				Assert.True(Item("deleteHypCellContextItem").Available);
				Choose(ctx, "deleteHypCellContextItem");
				Assert.Null(Sheet.Cells["E3"].Hyperlink);
				Choose(RightClick(At(4, 2), "ctxCells"), "clearFmtCellContextItem");
				Assert.Null(Sheet.Cells["E3"].Style.Background);
				// At(1, 3) is B4; inserting with a right shift moves its "Two" to C4, and deleting
				// with a left shift brings it back to B4.
				Answering(() => Choose(RightClick(At(1, 3), "ctxCells"), "insertCellContextItem"), "InsertCellsForm", Fill("Insert", "CellsShiftedRight"));
				Assert.Equal("Two", Value("C4"));
				Answering(() => Choose(RightClick(At(1, 3), "ctxCells"), "deleteCellContextItem"), "DeleteCellsForm", Fill("Delete", "CellsShiftedLeft"));
				Assert.Equal("Two", Value("B4"));
			});
		}

		[Fact]
		public void RowAndColumnContextMenus()
		{
			Demo(() =>
			{
				Select("B3");
				Type("x");
				// A column header point: no cell lies under it, but the cell 3 pixels lower is (1,
				// 0), B1, so the point is on column B's header just above the first row.
				var header = Ui.PointWhere(view, (x, y) => view.CellAt(new Point(x, y)) == null && view.CellAt(new Point(x, y + 3)) == new Point(1, 0));
				var ctx = RightClick(header, "ctxColumns");
				// The selection spans column 1 from row 0 to row 1048575, the whole of column B,
				// and the active cell moves to its top.
				Assert.Equal(new[] { 1, 1, 0, 1048575 }, new[] { view.Selection.Left, view.Selection.Right, view.Selection.Top, view.Selection.Bottom });
				Assert.Equal("B1", form.ActiveCell.ToString());
				Answering(() => Choose(ctx, "widthColumnsContextItem"), "HeaderSizeForm", Fill("Width", "90px"));
				Assert.Equal(new Measure(90), Sheet.Columns[1].Width);
				Choose(RightClick(header, "ctxColumns"), "pageBreakColumnsContextItem");
				Assert.True(Sheet.Columns[1].PageBreak);
				Choose(RightClick(header, "ctxColumns"), "hideColumnsContextItem");
				Assert.True(Sheet.Columns[1].IsHidden);
				Choose(Context("ctxColumns"), "showColumnsContextItem");
				Assert.False(Sheet.Columns[1].IsHidden);
				// Inserting a column at B pushes the "x" typed into B3 over to C3; deleting the
				// column then brings it back.
				Choose(RightClick(header, "ctxColumns"), "insertColumnsContextItem");
				Assert.Equal("x", Value("C3"));
				Choose(RightClick(header, "ctxColumns"), "deleteColumnsContextItem");
				Assert.Equal("x", Value("B3"));
				var texts = new[] { Value("A8"), Value("A9") };
				// This mirrors the column header search, but the cell 3 pixels to the right is (0,
				// 7), A8, so the point is on row 8's header.
				var rowHeader = Ui.PointWhere(view, (x, y) => view.CellAt(new Point(x, y)) == null && view.CellAt(new Point(x + 3, y)) == new Point(0, 7));
				ctx = RightClick(rowHeader, "ctxRows");
				Assert.Equal("A8", form.ActiveCell.ToString());
				// A right column index of 1023 shows that the whole row is selected.
				Assert.Equal(1023, form.SelectedCells.Right);
				Answering(() => Choose(ctx, "heightRowContextItem"), "HeaderSizeForm", Fill("Height", "25pt"));
				Assert.Equal(Measure.Point(25), Sheet.Rows[7].Height);
				Choose(RightClick(rowHeader, "ctxRows"), "pageBreakRowsContextItem");
				Assert.True(Sheet.Rows[7].PageBreak);
				// Deleting row 8 moves the old A9 text up to A8; inserting a row there afterwards
				// leaves A8 empty.
				Choose(RightClick(rowHeader, "ctxRows"), "deleteRowsContextItem");
				Assert.Equal(texts[1], Value("A8"));
				Choose(RightClick(rowHeader, "ctxRows"), "insertRowsCotnextItem");
				Assert.Null(Value("A8"));
				// The Apps key opens the menu for the current row selection without any mouse
				// click.
				Key(Keys.Apps);
				Assert.True(Context("ctxRows").Visible);
				Context("ctxRows").Close();
			});
		}

		[Fact]
		public void SheetTabContextMenuAndMiddleClick()
		{
			Demo(() =>
			{
				var support = Book.Worksheets["Support"];
				var tab = Ui.PointWhere(view, (x, y) => view.TabAt(new Point(x, y)) == support);
				var ctx = RightClick(tab, "ctxSheets");
				Assert.Same(support, Sheet);
				Assert.False(Item("unhideSheetContextItem").Enabled);
				Choose(ctx, "hideSheetContextItem");
				Assert.False(support.Visible);
				// Once Support is hidden it has no tab, so the next menu opens on the Objects tab,
				// where unhide is now enabled.
				tab = Ui.PointWhere(view, (x, y) => view.TabAt(new Point(x, y)) == Book.Worksheets["Objects"]);
				ctx = RightClick(tab, "ctxSheets");
				Assert.True(Item("unhideSheetContextItem").Enabled);
				Answering(() => Choose(ctx, "unhideSheetContextItem"), "UnhideSheetsForm", Click("OK"));
				Assert.True(support.Visible);
				// The pump lets the tabs lay out again after the unhide, before the Objects tab is
				// searched for anew.
				Ui.Pump(100);
				tab = Ui.PointWhere(view, (x, y) => view.TabAt(new Point(x, y)) == Book.Worksheets["Objects"]);
				Answering(() => Choose(RightClick(tab, "ctxSheets"), "renameSheetContextItem"), "WorksheetRenameForm", Fill("Name", "Things"));
				// Objects sits at index 2, so the renamed sheet is read back from there.
				Assert.Equal("Things", Book.Worksheets[2].Name);
				Choose(RightClick(tab, "ctxSheets"), "deleteSheetContextItem");
				Assert.Equal(new[] { "Welcome", "Formula Examples", "Support" }, Book.Worksheets.Select(w => w.Name));
				// Middle-clicking a tab removes its sheet: the first two go, while Welcome, by
				// then the only sheet left, stays.
				foreach (var name in new[] { "Support", "Formula Examples", "Welcome" })
				{
					tab = Ui.PointWhere(view, (x, y) => view.TabAt(new Point(x, y)) == Book.Worksheets[name]);
					Ui.Mouse(view, "MouseDown", MouseButtons.Middle, tab.X, tab.Y);
					Ui.Mouse(view, "MouseUp", MouseButtons.Middle, tab.X, tab.Y);
				}
				Assert.Equal(new[] { "Welcome" }, Book.Worksheets.Select(w => w.Name));
			});
		}

		[Fact]
		public void ObjectContextMenuAndChartProperties()
		{
			Demo(() =>
			{
				Show("Objects");
				var charts = Sheet.Drawing.OfType<Chart>().ToList();
				// charts[1] is the second chart in drawing order; the right-click also makes it
				// the only selected object.
				var ctx = RightClick(On(charts[1]), "ctxObjects");
				Assert.Same(charts[1], view.Selection.Objects.Single());
				Assert.True(Item("chartPropertiesObjectContextItem").Available);
				Answering(() => Choose(ctx, "chartPropertiesObjectContextItem"), "ChartForm", Fill("Type", "Bar"));
				Assert.Equal(ChartType.Bar, charts[1].Type);
				// Ctrl+Z undoes the type change, so the last drawing object is expected to be a
				// Pie chart again.
				Key(Keys.Control | Keys.Z);
				Assert.Equal(ChartType.Pie, ((Chart)Sheet.Drawing.Last()).Type);
				var picture = Sheet.Drawing.OfType<Picture>().Last();
				ctx = RightClick(On(picture), "ctxObjects");
				Assert.False(Item("chartPropertiesObjectContextItem").Available);
				Choose(ctx, "deleteObjectContextItem");
				// Deleting one picture leaves two of the three that the Objects sheet starts with.
				Assert.Equal(2, Sheet.Drawing.OfType<Picture>().Count());
				var note = Sheet.Cells["K9"].Annotation.CellAnnotation;
				// K9's comment is itself a drawing object, so deleting it from the object menu
				// removes the cell's annotation.
				Choose(RightClick(On(note), "ctxObjects"), "deleteObjectContextItem");
				Assert.Null(Sheet.Cells["K9"].Annotation);
				var chart = Sheet.Drawing.OfType<Chart>().First();
				var p = On(chart);
				// A MouseDown with a click count of 2 opens the chart dialog modally, so only it
				// runs inside Answering; the matching MouseUp is sent after the dialog has closed.
				Answering(() => Ui.Mouse(view, "MouseDown", MouseButtons.Left, p.X, p.Y, 2), "ChartForm", Fill("Title", "Twice"));
				Ui.Mouse(view, "MouseUp", MouseButtons.Left, p.X, p.Y);
				Assert.Equal("Twice", chart.Title);
			});
		}
	}
}
