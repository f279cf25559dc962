/*
 * Drives the demo's object toolbar and its cell links as a user would, through the shared form
 * helpers. On the Objects sheet, a clicked picture, chart or cell note is selected; toolbar edits
 * must then change only that selection, with line style, size, colour, anchoring and stacking
 * order read back from the object or from the order of Sheet.Drawing. Later steps click the same
 * picture again, so they depend on the earlier settings. The link test types addresses into cells
 * and checks the message boxes that a Ctrl+click opens.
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
		/// <summary>
		/// Down and up at the same point, with no move between them, so the view gets a click and
		/// not a drag; the pump lets it finish before the caller checks anything.
		/// </summary>
		void LeftClick(Point p)
		{
			Ui.Mouse(view, "MouseDown", MouseButtons.Left, p.X, p.Y);
			Ui.Mouse(view, "MouseUp", MouseButtons.Left, p.X, p.Y);
			Ui.Pump(50);
		}

		[Fact]
		public void ObjectToolbarSetsLinesFillAnchorAndOrder()
		{
			Demo(() =>
			{
				Show("Objects");
				var pictures = Sheet.Drawing.OfType<Picture>().ToList();
				var pic = pictures[2];
				LeftClick(On(pic));
				Assert.True(F<ToolStrip>("tstObjectProperties").Visible);
				var styles = F<ToolStripComboBox>("objectLineStyleToolStripComboBox");
				Assert.Equal("Automatic", styles.SelectedItem);
				styles.SelectedItem = "Dash";
				Assert.Equal(DashStyle.Dash, pic.LineStyle);
				var size = F<ToolStripTextBox>("objectLineSizeToolStripTextBox");
				size.Text = "3px";
				Assert.Equal(new Measure(3), pic.LineSize);
				// A text with a partial unit keeps the 3 set by the previous entry, since the
				// assertion expects an unchanged size.
				size.Text = "3p";
				Assert.Equal(new Measure(3), pic.LineSize);
				// Leave is protected, so it is raised on the inner text box by reflection; the box
				// is then expected to hold the size's formatted text in place of "3p".
				typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(size.TextBox, new object[] { EventArgs.Empty });
				Assert.Equal(new Measure(3).ToString(), size.Text);
				PickColor("objectLineColorToolStripSplitButton", Color.Blue);
				Assert.Equal(Color.Blue, pic.LineColor);
				var bounds = pic.Bounds;
				var toPage = (ToolStripMenuItem)Item("objectAnchorToPageToolStripMenuItem");
				var toCell = (ToolStripMenuItem)Item("objectAnchorToCellToolStripMenuItem");
				Assert.True(toCell.Checked && !toPage.Checked);
				toPage.PerformClick();
				Assert.Equal(ObjectAnchor.AbsolutePosition, pic.Anchor);
				Assert.Equal(bounds, pic.Bounds);
				Assert.True(toPage.Checked && !toCell.Checked);
				// The second click is on the item that is already checked, so the test asks only
				// that the checks still agree with the anchor and that the bounds have not moved.
				toPage.PerformClick();
				Assert.Equal(toCell.Checked, pic.Anchor == ObjectAnchor.RelativeToCell);
				Assert.Equal(toPage.Checked, pic.Anchor == ObjectAnchor.AbsolutePosition);
				Assert.Equal(bounds, pic.Bounds);
				// The first object in Drawing is the one at the back, so each step is checked by
				// the picture's index in that order.
				Item("objectToBackToolStripButton").PerformClick();
				Assert.Same(pic, Sheet.Drawing.First());
				Item("objectForwardToolStripButton").PerformClick();
				Assert.Same(pic, Sheet.Drawing.ElementAt(1));
				Item("objectToFrontToolStripButton").PerformClick();
				Item("objectBackwardsToolStripButton").PerformClick();
				Assert.Same(pic, Sheet.Drawing.ElementAt(3));
				var chart = Sheet.Drawing.OfType<Chart>().Last();
				LeftClick(On(chart));
				PickColor("objectFillColorToolStripSplitButton", Color.Green);
				Assert.Equal(Color.Green, ((MindFusion.Drawing.SolidBrush)chart.Fill).Color);
				var note = Sheet.Cells["K9"].Annotation.CellAnnotation;
				LeftClick(On(note));
				// A cell note has no anchor choice, while its fill colour can still be set.
				Assert.False(Item("objectAnchorToolStripDropDownButton").Enabled);
				PickColor("objectFillColorToolStripSplitButton", Color.Orange);
				Assert.Equal(Color.Orange, note.BackColor);
			});
		}

		[Fact]
		public void ClickingOneOfTheSelectedObjectsLeavesTheOthersAsTheyAre()
		{
			Demo(() =>
			{
				Show("Objects");
				var pictures = Sheet.Drawing.OfType<Picture>().ToList();
				LeftClick(On(pictures[0]));
				F<ToolStripComboBox>("objectLineStyleToolStripComboBox").SelectedItem = "Dot";
				F<ToolStripTextBox>("objectLineSizeToolStripTextBox").Text = "4px";
				LeftClick(On(pictures[2]));
				HoldingControl(() => LeftClick(On(pictures[0])));
				// Control+click adds the first picture back and keeps the third, so two objects
				// are selected; the third keeps no line style or size, because the Dot and 4px
				// settings were made while only the first was selected.
				Assert.Equal(2, view.Selection.Objects.Count);
				Assert.Null(pictures[2].LineStyle);
				Assert.Null(pictures[2].LineSize);
			});
		}

		[Fact]
		public void TypedAddressesBecomeLinksAndCtrlClickFollowsThem()
		{
			Demo(() =>
			{
				Select("C12");
				Type("www.example.com");
				Select("C13");
				Type("someone@example.com");
				var web = Sheet.Cells["C12"].Hyperlink;
				var mail = Sheet.Cells["C13"].Hyperlink;
				Assert.Equal(new object[] { HyperlinkType.Url, "http://www.example.com", "CTRL + Click to follow link.", HyperlinkType.Email, "mailto:someone@example.com" },
					new object[] { web.Type, web.Target, web.ToolTip, mail.Type, mail.Target });
				// Ctrl+click follows a web link with the desktop's opener; Mono finds none here and the demo shows why.
				Show("Support");
				// Without Control the click must not follow the link, so no window may open while
				// the pump runs.
				LeftClick(At(0, 3));
				Ui.Pump(300);
				Assert.Empty(unexpected);
				Answering(() => HoldingControl(() => LeftClick(At(0, 3))), MessageBoxForm, (Action<Form>)(f =>
				{
					Assert.Equal("Error", f.Text);
					Assert.DoesNotContain("help file", Texts(f));
					Press(f, "OK");
				}));
				Show("Formula Examples");
				Answering(() => HoldingControl(() => LeftClick(At(4, 2))), MessageBoxForm, (Action<Form>)(f =>
				{
					Assert.Contains("Could not find help file.", Texts(f));
					Press(f, "OK");
				}));
			});
		}
	}
}
