/*
 * Event handlers for the demo form's formatting toolbar and menus. They turn button, menu and list
 * choices into style changes on the selected cell range or the selected drawing objects, and they
 * owner-draw the color and line-style lists. Cell edits read the range through SelectedCells,
 * which comes from the view's current selection, and wrap the writes in a workbook change
 * operation on the active sheet. The shared ignoreChanges flag stops handlers from reacting to
 * Checked or value changes that the handlers make themselves. The properties at the end give the
 * other handlers the active sheet, active cell and selection state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.WinForms;
using MindFusion.Spreadsheet.WinForms.StandardForms;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
    public partial class DemoForm : Form
    {
        #region Layout events

        /// <summary>
        /// Makes the three horizontal alignment buttons act like a radio group that can also be
        /// cleared: checking one unchecks the other two, and unchecking the active one resets the
        /// range to General alignment.
        /// </summary>
        private void OnAlignChanged(object sender, EventArgs e)
		{
			// Setting Checked on the sibling buttons below can raise this handler again; the flag
			// makes those nested calls return at once instead of writing alignment a second time.
			if (ignoreChanges)
				return;

			ignoreChanges = true;

            if (sender == leftAlignToolStripButton)
            {
				centerAlignToolStripButton.Checked = false;
				rightAlignToolStripButton.Checked = false;

				// The using block groups the style write on the active sheet into one change
				// operation, which ends when the block disposes it.
				using (workbook.StartChangeOperation(ActiveSheet))
				{
					// Reads the button's new Checked state: checked gives Left, unchecked gives
					// General, so clicking an already checked button removes the explicit
					// alignment.
					SelectedCells.Style.HorizontalAlignment =
						leftAlignToolStripButton.Checked ? HorizontalAlignment.Left : HorizontalAlignment.General;
				}
            }
            else if (sender == centerAlignToolStripButton)
			{
				leftAlignToolStripButton.Checked = false;
				rightAlignToolStripButton.Checked = false;

				using (workbook.StartChangeOperation(ActiveSheet))
				{
					SelectedCells.Style.HorizontalAlignment =
						centerAlignToolStripButton.Checked ? HorizontalAlignment.Center : HorizontalAlignment.General;
				}
            }
            else if (sender == rightAlignToolStripButton)
			{
				leftAlignToolStripButton.Checked = false;
				centerAlignToolStripButton.Checked = false;

				using (workbook.StartChangeOperation(ActiveSheet))
				{
					SelectedCells.Style.HorizontalAlignment =
						rightAlignToolStripButton.Checked ? HorizontalAlignment.Right : HorizontalAlignment.General;
				}
            }
			
			// Cleared on every path that set it, because no branch returns early.
			ignoreChanges = false;
		}

        /// <summary>
        /// Handles the items of the vertical alignment split button. The item chosen last becomes
        /// the button's default item and icon, so a later click on the button itself repeats that
        /// alignment.
        /// </summary>
        private void OnVAlignClicked(object sender, EventArgs e)
		{
			valignSplitButton.DefaultItem = sender as ToolStripItem;
			valignSplitButton.Image = (sender as ToolStripItem).Image;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
				IStyle style = SelectedCells.Style;

                // The Middle menu item maps to VerticalAlignment.Center; a sender matching none of
                // the three items still opens the change operation but changes nothing.
                if (sender == valignTopToolStripMenuItem)
                {
                    style.VerticalAlignment = VerticalAlignment.Top;
                }
                else if (sender == valignMiddleToolStripMenuItem)
                {
                    style.VerticalAlignment = VerticalAlignment.Center;
                }
                else if (sender == valignBottomToolStripMenuItem)
                {
                    style.VerticalAlignment = VerticalAlignment.Bottom;
                }
            }
		}

        /// <summary>
        /// Treats the currency and percent buttons as mutually exclusive number formats; unchecking
        /// either one sets the range format back to "General".
        /// </summary>
        private void OnQuickFormatChanged(object sender, EventArgs e)
		{
			// Unchecking the other button below can raise this handler again, and the flag skips
			// that nested call.
			if (ignoreChanges)
				return;

			ignoreChanges = true;

            if (sender == currencyToolStripButton)
			{
				percentToolStripButton.Checked = false;

				using (workbook.StartChangeOperation(ActiveSheet))
				{
					SelectedCells.Style.Format =
						currencyToolStripButton.Checked ? GetCurrencyFormat() : "General";
				}
            }
            else if (sender == percentToolStripButton)
			{
				currencyToolStripButton.Checked = false;

				using (workbook.StartChangeOperation(ActiveSheet))
				{
					// Uses the second entry of the workbook's default percent formats, so that
					// list must hold at least two entries.
					SelectedCells.Style.Format =
						percentToolStripButton.Checked ? workbook.DefaultNumericFormats.PercentFormats[1].Format : "General";
				}
            }

			ignoreChanges = false;
        }

        /// <summary>
        /// Lowers the indent of the selected range by 5 pixels, converted into whatever unit the
        /// current indent uses, so the step looks the same on screen whatever the unit. For
        /// example, at 96 dpi, 5 pixels become 3.75 points when the indent is stored in points.
        /// </summary>
        private void OnDecreaseIndent(object sender, EventArgs e)
        {
            Measure m = new Measure(5, MeasureUnit.Pixel).ConvertTo(
                SelectedCells.Style.Indent.Unit, resolution);

            // The conversion happens before the change operation starts; only the write to the
            // style is inside it.
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                SelectedCells.Style.Indent =
                    SelectedCells.Style.Indent - m.Amount;
            }
        }

        /// <summary>
        /// Mirror of OnDecreaseIndent: adds the same 5-pixel step, expressed in the indent's own
        /// unit, to the selected range.
        /// </summary>
        private void OnIncreaseIndent(object sender, EventArgs e)
        {
            Measure m = new Measure(5, MeasureUnit.Pixel).ConvertTo(
                SelectedCells.Style.Indent.Unit, resolution);

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                SelectedCells.Style.Indent =
                    SelectedCells.Style.Indent + m.Amount;
            }
        }

        #endregion

        #region Borders events

        /// <summary>
        /// Applies a border preset to the selected range and makes the chosen menu item the split
        /// button's default item and icon. Each border edge has three parts: color, dash style and
        /// size. The four sides and the two diagonals are set together or cleared together,
        /// depending on the preset.
        /// </summary>
        private void OnBordersClick(object sender, EventArgs e)
        {
            bordersToolStripSplitButton.DefaultItem = sender as ToolStripItem;
            bordersToolStripSplitButton.Image = (sender as ToolStripItem).Image;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                IStyle style = SelectedCells.Style;

                // None sets all three parts of all six edges to null.
                if (sender == bordersNoneToolStripMenuItem)
                {
                    style.BorderBottomColor =
                    style.BorderLeftColor =
                    style.BorderRightColor =
                    style.BorderTopColor =
                    style.PrimaryDiagonalColor =
                    style.SecondaryDiagonalColor = null;

                    style.BorderBottomStyle =
                    style.BorderLeftStyle =
                    style.BorderRightStyle =
                    style.BorderTopStyle =
                    style.PrimaryDiagonalStyle =
                    style.SecondaryDiagonalStyle = null;

                    style.BorderBottomSize =
                    style.BorderLeftSize =
                    style.BorderRightSize =
                    style.BorderTopSize =
                    style.PrimaryDiagonalSize =
                    style.SecondaryDiagonalSize = null;
                }
                else if (sender == bordersOuterToolStripMenuItem)
                {
                    // Outer gives the four sides a black solid line of size 1 and clears both
                    // diagonals.
                    style.BorderBottomColor =
                    style.BorderLeftColor =
                    style.BorderRightColor =
                    style.BorderTopColor = Color.Black;

                    style.PrimaryDiagonalColor =
                    style.SecondaryDiagonalColor = null;

                    style.BorderBottomStyle =
                    style.BorderLeftStyle =
                    style.BorderRightStyle =
                    style.BorderTopStyle = DashStyle.Solid;

                    style.PrimaryDiagonalStyle =
                    style.SecondaryDiagonalStyle = null;

                    style.BorderBottomSize =
                    style.BorderLeftSize =
                    style.BorderRightSize =
                    style.BorderTopSize = new Measure(1);

                    style.PrimaryDiagonalSize =
                    style.SecondaryDiagonalSize = null;
                }
                else if (sender == bordersDiagonalsToolStripMenuItem)
                {
                    // Diagonals is the reverse of Outer: both diagonals get a black solid line and
                    // all four sides are cleared.
                    style.BorderBottomColor =
                    style.BorderLeftColor =
                    style.BorderRightColor =
                    style.BorderTopColor = null;

                    style.PrimaryDiagonalColor =
                    style.SecondaryDiagonalColor = Color.Black;

                    style.BorderBottomStyle =
                    style.BorderLeftStyle =
                    style.BorderRightStyle =
                    style.BorderTopStyle = null;

                    style.PrimaryDiagonalStyle =
                    style.SecondaryDiagonalStyle = DashStyle.Solid;

                    style.BorderBottomSize =
                    style.BorderLeftSize =
                    style.BorderRightSize =
                    style.BorderTopSize = null;

                    style.PrimaryDiagonalSize = style.SecondaryDiagonalSize = new Measure(1);
                }
                else if (sender == bordersLeftToolStripMenuItem)
                {
                    // The single-side presets set only their own side and leave every other edge
                    // as it was, so using them one after another adds up to a combined border.
                    style.BorderLeftColor = Color.Black;
                    style.BorderLeftStyle = DashStyle.Solid;
                    style.BorderLeftSize = new Measure(1);
                }
                else if (sender == bordersTopToolStripMenuItem)
                {
                    style.BorderTopColor = Color.Black;
                    style.BorderTopStyle = DashStyle.Solid;
                    style.BorderTopSize = new Measure(1);
                }
                else if (sender == bordersRightToolStripMenuItem)
                {
                    style.BorderRightColor = Color.Black;
                    style.BorderRightStyle = DashStyle.Solid;
                    style.BorderRightSize = new Measure(1);
                }
                else if (sender == bordersBottomToolStripMenuItem)
                {
                    style.BorderBottomColor = Color.Black;
                    style.BorderBottomStyle = DashStyle.Solid;
                    style.BorderBottomSize = new Measure(1);
                }
                else if (sender == bordersAllToolStripMenuItem)
                {
                    // All draws every edge, the diagonals included, as a black solid line of size
                    // 1.
                    style.BorderBottomColor =
                    style.BorderLeftColor =
                    style.BorderRightColor =
                    style.BorderTopColor =
                    style.PrimaryDiagonalColor =
                    style.SecondaryDiagonalColor = Color.Black;

                    style.BorderBottomStyle =
                    style.BorderLeftStyle =
                    style.BorderRightStyle =
                    style.BorderTopStyle =
                    style.PrimaryDiagonalStyle =
                    style.SecondaryDiagonalStyle = DashStyle.Solid;

                    style.BorderBottomSize =
                    style.BorderLeftSize =
                    style.BorderRightSize =
                    style.BorderTopSize =
                    style.PrimaryDiagonalSize =
                    style.SecondaryDiagonalSize = new Measure(1);
                }
            }
        }

        #endregion

        #region Color SplitButtons

        /// <summary>
        /// Paints the currently chosen color as a 16 by 4 strip near the bottom of a color split
        /// button's icon area, so the button shows the color a click will apply.
        /// </summary>
        private void OnColorSplitButtonPaint(object sender, PaintEventArgs e)
        {
            // splits maps each color split button to the ListBox holding its colors; this cast
            // throws if the entry is not a ListBox.
            ListBox colors = (ListBox)splits[sender as ToolStripSplitButton];

            if (colors.SelectedItem == null) return;

            Color c = (Color)colors.SelectedItem;
            // An empty Color in the list stands for the Automatic choice, and the list's Tag holds
            // the color to show for it.
            if (c.IsEmpty)
                c = (Color)colors.Tag;

            Rectangle rect = new Rectangle(2, 15, 16, 4);

            using (Brush b = new SolidBrush(c))
            {
                e.Graphics.FillRectangle(b, rect);
            }
        }

        #endregion  

        #region Color drop downs

        /// <summary>
        /// Builds a new drop-down on each opening and hosts the given list in it, inside a bordered
        /// 210 by 440 panel. The list is re-parented into that new panel every time the drop-down
        /// opens.
        /// </summary>
        private void OnToolStripDropDownOpening(ToolStripDropDownItem btn, ListBox lst)
        {
			Panel p = new Panel();
            p.Size = new Size(210, 440);
			p.Padding = new Padding(0);
			p.Margin = new Padding(0);
			p.BorderStyle = BorderStyle.FixedSingle;
			lst.Size = p.Size;
			

            // A ToolStripControlHost is what lets an ordinary WinForms control sit inside a
            // ToolStripDropDown.
            ToolStripControlHost hst = new ToolStripControlHost(p);
            hst.Size = p.Size;
			hst.Margin = p.Margin;

            ToolStripDropDown dropDown = new ToolStripDropDown();
            // Closing applies the list's color here rather than on the list's LostFocus, which Mono does not raise in a drop-down.
            dropDown.Closed += (s, e) => ((ToolStripSplitButton)btn).PerformButtonClick();
			dropDown.Padding = p.Padding;
			
            dropDown.Items.Add(hst);
			p.Controls.Add(lst);
			
			// A click on a list entry closes the drop-down, and the Closed handler above then
			// fires the split button's click.
			lst.Click += (object s, EventArgs e) =>
			{
				dropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
			};

            // The point is in form coordinates: the button's bounds are relative to its owning
            // strip, so the strip's offset is added, and the button's height is added once more to
            // place the drop-down lower.
            dropDown.Show(this, new Point(
                btn.Bounds.Left + btn.Owner.Left,
                btn.Bounds.Bottom + btn.Owner.Top + btn.Height));
        }

        /// <summary>
        /// Owner-draw handler for the color lists. Each row shows a 20-pixel swatch inset 2 pixels
        /// from the row's edge, framed in black, followed by the color's name.
        /// </summary>
        private void OnColorDropDownDrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example in an empty list.
            if (e.Index == -1) return;

            ListBox c = sender as ListBox;

            e.DrawBackground();
            e.DrawFocusRectangle();

            Brush back2;
            Brush fore2;

            // Disabled takes precedence over Selected; the chosen brushes paint over the default
            // background drawn just above.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                back2 = new SolidBrush(SystemColors.Control);
                fore2 = new SolidBrush(SystemColors.ControlDark);
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                back2 = new SolidBrush(SystemColors.Highlight);
                fore2 = new SolidBrush(SystemColors.HighlightText);
            }
            else
            {
                back2 = new SolidBrush(c.BackColor);
                fore2 = new SolidBrush(c.ForeColor);
            }

            e.Graphics.FillRectangle(back2, e.Bounds);

            Color color = (Color)c.Items[e.Index];
            Rectangle areaRect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
            if (!color.IsEmpty)
            {
                using (SolidBrush sb = new SolidBrush(color))
                    e.Graphics.FillRectangle(sb, areaRect);
            }
            else
            {
                // An empty color is drawn with the fallback color held in the list's Tag and
                // labelled "Automatic", matching OnColorSplitButtonPaint.
                using (SolidBrush sb = new SolidBrush((Color)c.Tag))
                    e.Graphics.FillRectangle(sb, areaRect);
            }
            e.Graphics.DrawRectangle(Pens.Black, areaRect);

            e.Graphics.DrawString(color.IsEmpty ? "Automatic" : color.Name, Font, fore2, areaRect.Right + 5, e.Bounds.Top + 4);

            // The brushes are disposed by hand because they are created in branches rather than in
            // a using block.
            fore2.Dispose();
            back2.Dispose();
        }
        
        #endregion

        #region Line style drop down

        /// <summary>
        /// Owner-draw handler for the line-style combo. Row 0 is the text "Automatic"; every other
        /// row is drawn as a 2-pixel sample line in its dash style, inset 5 pixels from each side
        /// and 10 pixels below the row's top.
        /// </summary>
        private void OnStyleComboDrawItem(object sender, DrawItemEventArgs e)
        {
			if (e.Index == -1)
				return;

			ComboBox cb = sender as ComboBox;

			e.DrawBackground();
			e.DrawFocusRectangle();

			Brush back2;
			Brush fore2;

			if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
			{
				back2 = new SolidBrush(SystemColors.Control);
				fore2 = new SolidBrush(SystemColors.ControlDark);
			}
			else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				back2 = new SolidBrush(SystemColors.Highlight);
				fore2 = new SolidBrush(SystemColors.HighlightText);
			}
			else
			{
				back2 = new SolidBrush(cb.BackColor);
				fore2 = new SolidBrush(cb.ForeColor);
			}

			e.Graphics.FillRectangle(back2, e.Bounds);

			if (e.Index == 0)
			{
				e.Graphics.DrawString("Automatic", Font, fore2, e.Bounds.Left, e.Bounds.Top + 3);
			}
			else
			{
				// The item's text must match a DashStyle member name, or Enum.Parse throws;
				// OnLineStyleChanged relies on the same convention.
				DashStyle dash = (DashStyle)Enum.Parse(typeof(DashStyle), cb.Items[e.Index].ToString());
				using (Pen pen = new Pen(fore2, 2))
				{
					pen.DashStyle = dash;
					e.Graphics.DrawLine(pen, e.Bounds.Left + 5, e.Bounds.Top + 10, e.Bounds.Right - 5, e.Bounds.Top + 10);
				}
			}

			fore2.Dispose();
			back2.Dispose();
        }

        #endregion
		
        #region Object events

		/// <summary>
		/// Applies the line-style combo's choice to every selected drawing object. Index 0
		/// ("Automatic") clears the style to null, and any other choice is parsed from the combo's
		/// text.
		/// </summary>
		private void OnLineStyleChanged(object sender, EventArgs e)
        {
            // The ignoreChanges check lets other code set the combo without pushing the value back
            // onto the objects.
            if (wbview.Selection.Objects.Count == 0 || ignoreChanges) 
                return;

			using (workbook.StartChangeOperation(ActiveSheet))
			{
				foreach (InteractiveObject o in wbview.Selection.Objects)
				{
					if (objectLineStyleToolStripComboBox.SelectedIndex == 0)
					{
						o.LineStyle = null;
					}
					else
					{
						o.LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), objectLineStyleToolStripComboBox.Text);
					}
				}
			}
        }

        /// <summary>
        /// Re-parses the line-size text for each selected object, passing that object's current
        /// size to ParseMeasure along with the text.
        /// </summary>
        private void OnLineSizeChanged(object sender, EventArgs e)
        {
            if (wbview.Selection.Objects.Count == 0 || ignoreChanges) 
                return;

            using (workbook.StartChangeOperation(ActiveSheet))
			{
				foreach (InteractiveObject o in wbview.Selection.Objects)
				{
					o.LineSize = ParseMeasure(objectLineSizeToolStripTextBox.Text, o.LineSize);
				}
			}
        }

        /// <summary>
        /// When focus leaves the size box, the box is reset to show the size of the last selected
        /// object, or is left empty if that object has no size set.
        /// </summary>
        private void OnLineSizeTextBoxLeave(object sender, EventArgs e)
        {
            if (wbview.Selection.Objects.Count == 0)
                return;

            string txt = wbview.Selection.Objects[wbview.Selection.Objects.Count - 1].LineSize != null ?
                wbview.Selection.Objects[wbview.Selection.Objects.Count - 1].LineSize.ToString() : "";

            objectLineSizeToolStripTextBox.Text = txt;
        }

        /// <summary>
        /// Switches the selected objects between cell and page anchoring. The two menu items are
        /// kept opposite to each other, and the offsets of each object are converted so that it
        /// keeps its position.
        /// </summary>
        private void OnObjectAnchorChecked(object sender, EventArgs e)
        {
            if (wbview.Selection.Objects.Count == 0 || ignoreChanges) return;

            ignoreChanges = true;

            // Only the first selected object is checked for being a CellAnnotation; in that case
            // the menu is forced to show cell anchoring and nothing changes.
            InteractiveObject obj = wbview.Selection.Objects[0];
            if (obj is CellAnnotation)
            {
                objectAnchorToCellToolStripMenuItem.Checked = true;
                objectAnchorToPageToolStripMenuItem.Checked = false;
                // Cleared here because this early return skips the reset at the end of the method.
                ignoreChanges = false;
                return;
            }

            // Setting one item from the other's state raises this handler again, and ignoreChanges
            // makes that nested call return.
            if (sender == objectAnchorToCellToolStripMenuItem)
            {
                objectAnchorToPageToolStripMenuItem.Checked = !objectAnchorToCellToolStripMenuItem.Checked;
            }
            else
            {
                objectAnchorToCellToolStripMenuItem.Checked = !objectAnchorToPageToolStripMenuItem.Checked;
            }

            // The anchor follows the new Checked state, so it matches the check marks.
            ObjectAnchor anchor = objectAnchorToCellToolStripMenuItem.Checked ? ObjectAnchor.ToCell : ObjectAnchor.ToPage;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                foreach (InteractiveObject o in wbview.Selection.Objects)
                {
                    // Objects that already have the target anchor keep their offsets untouched.
                    if (o.Anchor != anchor)
                    {
                        if (anchor == ObjectAnchor.ToCell)
                        {
                            // For cell anchoring, the object's page offsets find the cell under
                            // its origin. The offsets are then re-expressed relative to that cell,
                            // and the cell becomes the object's FromColumn and FromRow.
                            Cell c = wbview.GetCellAt(o.HorizontalOffset, o.VerticalOffset);

                            Measure offsX = wbview.ToLocalX(o.HorizontalOffset, c.Column, c.Row);
                            Measure offsY = wbview.ToLocalY(o.VerticalOffset, c.Column, c.Row);

                            o.FromColumn = c.Column;
                            o.FromRow = c.Row;

                            o.HorizontalOffset = offsX;
                            o.VerticalOffset = offsY;
                        }
                        else
                        {
                            // For page anchoring, the offsets, which are relative to the stored
                            // From cell, are turned back into page-wide offsets.
                            Measure offsX = wbview.ToGlobalX(o.HorizontalOffset, o.FromColumn, o.FromRow);
                            Measure offsY = wbview.ToGlobalY(o.VerticalOffset, o.FromColumn, o.FromRow);

                            o.HorizontalOffset = offsX;
                            o.VerticalOffset = offsY;
                        }

                        // The anchor is assigned after the offsets, once they have been converted.
                        o.Anchor = anchor;
                    }
                }
            }

            ignoreChanges = false;
        }

        /// <summary>
        /// Moves each selected object one step or all the way forward or backward in the stacking
        /// order, according to the button that sent the event.
        /// </summary>
        private void OnObjectOrder(object sender, EventArgs e)
        {
            if (wbview.Selection.Objects.Count == 0)
                return;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // ToList takes a snapshot, so the loop does not depend on the selection collection
                // staying unchanged while the objects are reordered.
                foreach (InteractiveObject o in wbview.Selection.Objects.ToList())
                {
                    if (sender == objectForwardToolStripButton)
                    {
                        o.BringForward();
                    }
                    else if (sender == objectBackwardsToolStripButton)
                    {
                        o.SendBackward();
                    }
                    else if (sender == objectToFrontToolStripButton)
                    {
                        o.BringToFront();
                    }
                    else if (sender == objectToBackToolStripButton)
                    {
                        o.SendToBack();
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Passes through to the view, so setting it changes the sheet the view shows.
        /// </summary>
        public Worksheet ActiveSheet
        {
            get { return wbview.ActiveWorksheet; }
            set { wbview.ActiveWorksheet = value; }
        }

        public Cell ActiveCell
        {
            get { return wbview.ActiveCell; }
            set { wbview.ActiveCell = value; }
        }

        /// <summary>
        /// Null when the view has no active sheet; otherwise the range of the view's current
        /// selection.
        /// </summary>
        public CellRange SelectedCells
        {
            get
            {
                if (ActiveSheet == null) return null;

                return wbview.Selection.Range;
            }
        }

        /// <summary>
        /// True only when the selection starts at row and column 0 and ends exactly at column index
        /// 1023 and row index 1048575; a selection that stops one short on any edge gives false.
        /// </summary>
        public bool IsSheetSelected
        {
            get
            {
                return
                    wbview.Selection.Left == 0 &&
                    wbview.Selection.Right == 1023 &&
                    wbview.Selection.Top == 0 &&
                    wbview.Selection.Bottom == 1048575;
            }
        }

        /// <summary>
        /// True when the selection's left and right columns are equal and its top and bottom rows
        /// are equal.
        /// </summary>
        public bool IsSingleCellSelected
        {
            get
            {
                return
                    wbview.Selection.Left == wbview.Selection.Right &&
                    wbview.Selection.Top == wbview.Selection.Bottom;
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's components container when called from Dispose, not from a
        /// finalizer, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
