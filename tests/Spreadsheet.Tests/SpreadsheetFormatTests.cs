/*
 * Format-menu and formatting-toolbar scenarios: the Format Cells dialog, row and column sizing,
 * fitting and hiding, sheet hiding and renaming, merging, conditional formats and direct toolbar
 * styling of the selection. After each command the test reads the cell's Style, the row and column
 * objects and, through Checked, the checked state of the matching toolbar buttons. PickColor
 * drives the colour split buttons, whose list boxes it finds through the form's "splits"
 * dictionary.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using Xunit;

namespace MindFusion.Tests
{
	public partial class SpreadsheetJobsTests
	{
		/// <summary>
		/// dynamic lets one helper read Checked from either a button or a menu item; an item
		/// without that property fails at run time.
		/// </summary>
		bool Checked(string name) { return ((dynamic)Item(name)).Checked; }

		[Fact]
		public void FormatCellsDialogAndClearingFormatting()
		{
			Demo(() =>
			{
				Select("C12:D12");
				Answering(() => Item("formatToolStripButton").PerformClick(), "FormatForm", Fill("Bold", "true", "Size", "14", "Horizontal", "Center"));
				// The expected size is 14.0 because the boxed values are compared with Equals, and
				// an int 14 would not equal a double.
				Assert.Equal(new object[] { true, 14.0, MindFusion.Spreadsheet.HorizontalAlignment.Center }, new object[] { Sheet.Cells["D12"].Style.FontBold, Sheet.Cells["D12"].Style.FontSize, Sheet.Cells["D12"].Style.HorizontalAlignment });
				Assert.True(Checked("boldToolStripButton") && Checked("centerAlignToolStripButton"));
				Assert.Equal("14", F<ToolStripComboBox>("fontSizeToolStripComboBox").Text);
				Menu("formatToolStripMenuItem", "clearDirectFormattingToolStripMenuItem");
				// Clearing direct formatting leaves FontBold unset (null), not false.
				Assert.Null(Sheet.Cells["C12"].Style.FontBold);
			});
		}

		[Fact]
		public void SizingFittingHidingRowsAndColumns()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				Select("B3:C4");
				Answering(() => Menu("formatToolStripMenuItem", "formatRowToolStripMenuItem", "rowHeightToolStripMenuItem"), "HeaderSizeForm", Fill("Height", "30pt"));
				// B3:C4 covers zero-based rows 2 and 3 and columns 1 and 2, so Rows[3] is row 4
				// and Columns[2] is column C.
				Assert.Equal(new Measure(30, MeasureUnit.Point), Sheet.Rows[3].Height);
				Answering(() => Menu("formatToolStripMenuItem", "formatColumnToolStripMenuItem", "columnWidthToolStripMenuItem"), "HeaderSizeForm", Fill("Width", "100px"));
				Assert.Equal(new Measure(100), Sheet.Columns[2].Width);
				Select("E3");
				var width = Sheet.Columns[4].Width;
				Menu("formatToolStripMenuItem", "formatColumnToolStripMenuItem", "columnAutoFitToolStripMenuItem1");
				Assert.NotEqual(width, Sheet.Columns[4].Width);
				Menu("formatToolStripMenuItem", "formatRowToolStripMenuItem", "rowAutoFitToolStripMenuItem");
				// Rows[2] is row 3, which got 30pt above; the autofit for E3 must change it.
				Assert.NotEqual(new Measure(30, MeasureUnit.Point), Sheet.Rows[2].Height);
				Select("B5:C6");
				Menu("formatToolStripMenuItem", "formatRowToolStripMenuItem", "rowHideToolStripMenuItem");
				Menu("formatToolStripMenuItem", "formatColumnToolStripMenuItem", "columnHideToolStripMenuItem1");
				// B5:C6 covers rows 4 and 5 and columns 1 and 2, and all four must be hidden.
				Assert.True(Sheet.Rows[4].IsHidden && Sheet.Rows[5].IsHidden && Sheet.Columns[1].IsHidden && Sheet.Columns[2].IsHidden);
				Menu("formatToolStripMenuItem", "formatRowToolStripMenuItem", "rowUnhideToolStripMenuItem");
				Menu("formatToolStripMenuItem", "formatColumnToolStripMenuItem", "columnUnhideToolStripMenuItem1");
				Assert.False(Sheet.Rows[4].IsHidden || Sheet.Columns[2].IsHidden);
			});
		}

		[Fact]
		public void HidingUnhidingAndRenamingSheets()
		{
			Demo(() =>
			{
				Show("Objects");
				Menu("formatToolStripMenuItem", "formatSheetToolStripMenuItem", "sheetHideToolStripMenuItem");
				Assert.False(Book.Worksheets["Objects"].Visible);
				Assert.NotEqual("Objects", Sheet.Name);
				Answering(() => Menu("formatToolStripMenuItem", "formatSheetToolStripMenuItem", "sheetUnhideToolStripMenuItem"), "UnhideSheetsForm", Click("OK"));
				Assert.True(Book.Worksheets["Objects"].Visible);
				((ToolStripMenuItem)Item("formatToolStripMenuItem")).ShowDropDown();
				((ToolStripMenuItem)Item("formatSheetToolStripMenuItem")).ShowDropDown();
				// Unhide must be disabled once no sheet is hidden; it is read while both
				// drop-downs are open.
				Assert.False(Item("sheetUnhideToolStripMenuItem").Enabled);
				((ToolStripMenuItem)Item("formatToolStripMenuItem")).HideDropDown();
				Answering(() => Menu("formatToolStripMenuItem", "formatSheetToolStripMenuItem", "sheetRenameToolStripMenuItem"), "WorksheetRenameForm", Fill("Name", "Renamed"));
				Assert.Equal("Renamed", Sheet.Name);
			});
		}

		[Fact]
		public void MergingCellsAndConditionalFormatting()
		{
			Demo(() =>
			{
				Select("C12");
				// A single cell cannot be merged, so the merge button is disabled; once checked,
				// the same button unmerges.
				Assert.False(Item("mergeToolStripButton").Enabled);
				Select("C12:D13");
				Menu("formatToolStripMenuItem", "formatMergeCellsToolStripMenuItem");
				Assert.True(Sheet.Cells["D13"].IsMerged);
				Assert.True(Checked("mergeToolStripButton"));
				Item("mergeToolStripButton").PerformClick();
				Assert.False(Sheet.Cells["D13"].IsMerged);
				Show("Formula Examples");
				Select("A3:A12");
				Answering(() => Menu("formatToolStripMenuItem", "conditinalFormattingToolStripMenuItem"), "ConditionalFormatForm",
					Fill("Cell value is", "LessThan", "Value", "3", "Text color", "Green"));
				// A3 to A5 hold 1, 2 and 3, so under "less than 3" A3 and A4 turn green and A5
				// keeps no text colour.
				Assert.Equal(new Color?[] { Color.Green, Color.Green, null }, new[] { "A3", "A4", "A5" }.Select(a => Sheet.Cells[a].Style.TextColor));
			});
		}
	
		/// <summary>
		/// Shows the split button's drop-down, selects the colour in its list box and raises the
		/// list's click, then expects the list to close; the list box is returned.
		/// </summary>
		ListBox PickColor(string button, Color color)
		{
			var split = F<ToolStripSplitButton>(button);
			// The list is not reached through the split button, so it is taken from the form's
			// "splits" dictionary, keyed by the button.
			var list = F<System.Collections.Generic.Dictionary<ToolStripSplitButton, ListBox>>("splits")[split];
			split.ShowDropDown();
			Ui.Pump(50);
			Assert.True(list.Visible, "colour list shown");
			list.SelectedItem = color;
			// Control.OnClick is protected, so reflection is used to raise Click the way a user's
			// click would.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
			Ui.Pump(50);
			Assert.False(list.Visible, "colour list closed");
			return list;
		}

		[Fact]
		public void FormattingToolbarStylesTheSelection()
		{
			Demo(() =>
			{
				Select("C12:D12");
				// The style is captured once; the later assertions read that same object and so
				// expect each change to appear in it.
				var style = Sheet.Cells["D12"].Style;
				var names = F<ToolStripComboBox>("fontNameToolStripComboBox");
				names.SelectedIndex = names.Items.Count - 1;
				// Picking the last font name must set FontName on D12 to that item.
				Assert.Equal(names.Items[names.Items.Count - 1], style.FontName);
				var sizes = F<ToolStripComboBox>("fontSizeToolStripComboBox");
				sizes.SelectedIndex = sizes.Items.IndexOf(16);
				Assert.Equal(16.0, style.FontSize);
				Key(Keys.Control | Keys.B);
				Item("italicToolStripButton").PerformClick();
				Key(Keys.Control | Keys.U);
				Assert.Equal(new bool?[] { true, true, true }, new[] { style.FontBold, style.FontItalic, style.FontUnderline });
				Item("leftAlignToolStripButton").PerformClick();
				Item("rightAlignToolStripButton").PerformClick();
				Assert.Equal(MindFusion.Spreadsheet.HorizontalAlignment.Right, style.HorizontalAlignment);
				Assert.False(Checked("leftAlignToolStripButton"));
				// A second click on the checked right-align button turns the alignment back to
				// General.
				Item("rightAlignToolStripButton").PerformClick();
				Assert.Equal(MindFusion.Spreadsheet.HorizontalAlignment.General, style.HorizontalAlignment);
				Item("valignTopToolStripMenuItem").PerformClick();
				Assert.Equal(VerticalAlignment.Top, style.VerticalAlignment);
				Item("valignMiddleToolStripMenuItem").PerformClick();
				Assert.Equal(VerticalAlignment.Middle, style.VerticalAlignment);
				Item("currencyToolStripButton").PerformClick();
				Assert.Contains("#,##0.00", style.Format);
				Item("percentToolStripButton").PerformClick();
				Assert.Equal("0.00%", style.Format);
				Assert.False(Checked("currencyToolStripButton"));
				Item("idtIncreaseToolStripButton").PerformClick();
				Item("idtIncreaseToolStripButton").PerformClick();
				Item("idtDecreaseToolStripButton").PerformClick();
				Assert.Equal(new Measure(5), style.Indent);
				Item("bordersAllToolStripMenuItem").PerformClick();
				// Borders All is expected to set the primary diagonal colour along with the edge
				// colours.
				Assert.Equal(new Color?[] { Color.Black, Color.Black }, new[] { style.BorderLeftColor, style.PrimaryDiagonalColor });
				Item("bordersNoneToolStripMenuItem").PerformClick();
				Assert.Null(style.BorderTopColor);
				Select("C14");
				Item("bordersLeftToolStripMenuItem").PerformClick();
				Assert.Equal(Color.Black, Sheet.Cells["C14"].Style.BorderLeftColor);
				Assert.Null(Sheet.Cells["C14"].Style.BorderTopColor);
				PickColor("backgroundToolStripSplitButton", Color.Yellow);
				Assert.Equal("Yellow", ((MindFusion.Drawing.SolidBrush)Sheet.Cells["C14"].Style.Background).Color.Name);
				PickColor("fontColorToolStripSplitButton", Color.Red);
				Assert.Equal(Color.Red, Sheet.Cells["C14"].Style.TextColor);
				var zoom = F<ToolStripComboBox>("zoomToolStripComboBox");
				zoom.SelectedIndex = zoom.Items.IndexOf(150);
				Assert.Equal(150, Sheet.Zoom);
				// Typing 120 and pressing Enter in the zoom box must apply the typed text, not
				// only a listed item.
				zoom.ComboBox.Text = "120";
				KeyIn(zoom.ComboBox, Keys.Enter);
				Assert.Equal(120, Sheet.Zoom);
			});
		}
}
}
