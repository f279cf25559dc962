/*
 * Event handlers for the demo form's menus, context menus and toolbar, each turning a user action
 * into a change on the workbook, the active sheet, the active cell or the current selection in
 * wbview. Most edits follow one pattern: a modal dialog is built from the current state, and on OK
 * its result is applied inside a StartChangeOperation scope for the active sheet, or a
 * StartCompositeOperation scope when several steps belong together. The Opening handlers refresh
 * the enabled, checked, visible and text states of menu items from the sheet just before the menu
 * shows. The shared ignoreChanges flag is raised while the code itself sets control states, so
 * handlers that see it return without editing the sheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.Charts;
using MindFusion.Spreadsheet.WinForms;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
    public partial class DemoForm : Form
    {
        #region Spreadsheet Events

        /// <summary>
        /// Opens the define-name dialog pre-filled with the current selection's address and an
        /// empty name; the range is added only on OK with a non-null result.
        /// </summary>
        private void OnDefineNamedRange(object sender, EventArgs e)
        {
            var dlg = new DefineNamedRangeForm(workbook, ActiveSheet, "", wbview.Selection.Range.ToString());
            if (dlg.ShowDialog(this) == DialogResult.OK && dlg.NamedRange != null)
                workbook.NamedRanges.Add(dlg.NamedRange);
        }

        /// <summary>
        /// The manage-names dialog gets the whole workbook and the current selection; all its edits
        /// are applied in one composite scope, so several added, renamed or deleted names form a
        /// single operation.
        /// </summary>
        private void OnManageNames(object sender, EventArgs e)
        {
            var dlg = new ManageNamedRangesForm(workbook, wbview.Selection.Range);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (workbook.StartCompositeOperation())
                {
                    dlg.Apply(workbook);
                }
            }
        }

        /// <summary>
        /// Starts editing the active cell's comment, creating an empty one first if the cell has
        /// none.
        /// </summary>
        private void OnInsertComment(object sender, EventArgs e)
        {
            // This composite operation is stored in annotationCreateCommand instead of being
            // disposed here, so it stays open after the method returns, until whatever disposes
            // that field closes it.
            annotationCreateCommand = workbook.StartCompositeOperation();
            if (ActiveCell.Annotation == null)
            {
                // Only a missing annotation needs this change scope; both branches then record the
                // annotation in createdAnnotation and open it for in-place editing.
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    ActiveCell.SetAnnotation("");
                }
                createdAnnotation = ActiveCell.Annotation;
                wbview.BeginEdit(ActiveCell.Annotation);
            }
            else
            {
                createdAnnotation = ActiveCell.Annotation;
                wbview.BeginEdit(ActiveCell.Annotation);
            }
        }

        /// <summary>
        /// The dialog starts from the cell's current hyperlink, which may be null.
        /// </summary>
        private void OnInsertHyperlink(object sender, EventArgs e)
        {
            var dlg = new HyperlinkForm(workbook, ActiveCell.Hyperlink);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    // An empty or null target means "remove". The return still leaves through the
                    // using block, so the change operation is disposed.
                    if (string.IsNullOrEmpty(dlg.Target))
                    {
                        ActiveCell.RemoveHyperlink();
                        return;
                    }
                    // An existing hyperlink is updated in place; otherwise a new one is created.
                    // Either way Hyperlink is non-null afterwards, which the ToolTip line relies
                    // on.
                    if (ActiveCell.Hyperlink != null)
                    {
                        ActiveCell.Hyperlink.Type = dlg.Type;
                        ActiveCell.Hyperlink.Target = dlg.Target;
                        ActiveCell.Hyperlink.SubTarget = dlg.SubTarget;
                    }
                    else
                    {
                        ActiveCell.SetHyperlink(dlg.Type, dlg.Target, dlg.SubTarget);
                    }
                    ActiveCell.Hyperlink.ToolTip = dlg.ToolTip;
                }
            }
        }

        private void OnInsertPicture(object sender, EventArgs e)
        {
            // The file filter limits the choice to PNG, BMP and JPG files.
            var dlg = new OpenFileDialog();
            dlg.Filter = "images|*.png;*.bmp;*.jpg";
            dlg.Title = "Insert Picture";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The picture is anchored at the active cell's column and row.
                ActiveSheet.Drawing.AddPicture(dlg.FileName, ActiveCell.Column, ActiveCell.Row);
            }
        }

        /// <summary>
        /// Edits the first chart in the selected objects if there is one, otherwise creates a new
        /// chart from the selected cells.
        /// </summary>
        private void OnInsertChart(object sender, EventArgs e)
        {
            using (workbook.StartCompositeOperation())
            {
                var edited = false;
                if (wbview.Selection.Objects.Count > 0)
                {
                    // OfType skips non-chart objects such as comments, so a selection mixing a
                    // comment and a chart still edits the chart.
                    var chart = wbview.Selection.Objects.OfType<Chart>().FirstOrDefault();
                    if (chart != null)
                    {
                        new ChartForm(chart).ShowDialog(this);
                        edited = true;
                    }
                }
                // A new chart takes its data from the selected range, plotted by rows, and is
                // placed one column to the right of the selection at its top row. For example, a
                // selection over columns 1 to 3 and rows 1 to 4 puts the chart at column 4, row 1.
                if (!edited)
                    new ChartForm(
                        ActiveSheet,
                        SelectedCells.ToString(),
                        PlotBy.Rows,
                        SelectedCells.Right + 1,
                        SelectedCells.Top
                    ).ShowDialog(this);
            }
        }

        /// <summary>
        /// Resets the style of every selected cell within one change operation.
        /// </summary>
        private void OnClearFormatting(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                SelectedCells.Style.Reset();
            }
        }

        private void OnFormatCells(object sender, EventArgs e)
        {
            // The format dialog starts from the selection's style and the workbook locale.
            var dlg = new FormatForm(workbook, SelectedCells.Style, workbook.Locale);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    dlg.Apply(SelectedCells.Style);
                }
                // Refreshes the toolbar and controls tied to the active cell, so they show the
                // newly applied format.
                UpdateFromActiveCell();
            }
        }

        /// <summary>
        /// One handler serves both row height and column width; the sender decides which. Senders
        /// matching neither branch do nothing.
        /// </summary>
        private void OnHeaderSize(object sender, EventArgs e)
        {
            // Stays null if every selected row or column is hidden, and the dialog then receives
            // null.
            Measure currHeaderSize = null;
            if (sender == rowHeightToolStripMenuItem || sender == heightRowContextItem)
            {
                // Sample how the sizes of selected rows differ
                for (int row = wbview.Selection.Top; row <= wbview.Selection.Bottom; row++)
                {
                    // Hidden rows are skipped while sampling. The first visible height becomes the
                    // candidate, and the first one that differs switches to the sheet default and
                    // ends the loop. For example, heights 15, 15, 20 give the default, while 15,
                    // 15, 15 give 15.
                    var rowHeader = ActiveSheet.Rows[row];
                    if (!rowHeader.IsHidden)
                    {
                        if (currHeaderSize == null)
                        {
                            currHeaderSize = rowHeader.Height;
                        }
                        else if (currHeaderSize != rowHeader.Height)
                        {
                            // Heights are not the same because an explicit value was
                            // assigned, assigning the default value and displaying it
                            // in the dialog.
                            currHeaderSize = ActiveSheet.DefaultRowHeight;
                            break;
                        }
                    }
                }

                var dlg = new HeaderSizeForm(workbook, "Row Height", "Height", currHeaderSize);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    using (workbook.StartChangeOperation(ActiveSheet))
                    {
                        // The chosen height is set on the whole selected row span, hidden rows
                        // included.
                        ActiveSheet.Rows[wbview.Selection.Top, wbview.Selection.Bottom].Height = dlg.HeaderSize;
                    }
                }
            }
            else if (sender == columnWidthToolStripMenuItem || sender == widthColumnsContextItem)
            {
                // Sample how the sizes of selected columns differ
                for (int col = wbview.Selection.Left; col <= wbview.Selection.Right; col++)
                {
                    // Same sampling as for rows: hidden columns are skipped, and mixed widths fall
                    // back to the sheet's default width.
                    var colHeader = ActiveSheet.Columns[col];
                    if (!colHeader.IsHidden)
                    {
                        if (currHeaderSize == null)
                        {
                            currHeaderSize = colHeader.Width;
                        }
                        else if (currHeaderSize != colHeader.Width)
                        {
                            // Widths are not the same because an explicit value was
                            // assigned, assigning the default value and displaying it
                            // in the dialog.
                            currHeaderSize = ActiveSheet.DefaultColumnWidth;
                            break;
                        }
                    }
                }

                var dlg = new HeaderSizeForm(workbook, "Column Width", "Width", currHeaderSize);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    using (workbook.StartChangeOperation(ActiveSheet))
                    {
                        // The chosen width is set on every column from the selection's left to its
                        // right edge.
                        ActiveSheet.Columns[wbview.Selection.Left, wbview.Selection.Right].Width = dlg.HeaderSize;
                    }
                }
            }
        }

        /// <summary>
        /// Row auto-fit runs through the view for the selected rows and is not wrapped in a change
        /// operation here.
        /// </summary>
        private void OnFitRows(object sender, EventArgs e)
        {
            wbview.ResizeRowsToFit(wbview.Selection.Top, wbview.Selection.Bottom);
        }

        private void OnHideRows(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Hides every row from the selection's top to its bottom.
                ActiveSheet.Rows[wbview.Selection.Top, wbview.Selection.Bottom].IsHidden = true;
            }
        }

        private void OnUnhideRows(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                ActiveSheet.Rows[wbview.Selection.Top, wbview.Selection.Bottom].IsHidden = false;
            }
        }

        private void OnFitColumns(object sender, EventArgs e)
        {
            // Column auto-fit runs through the view for the selected columns, like the row
            // version.
            wbview.ResizeColumnsToFit(wbview.Selection.Left, wbview.Selection.Right);
        }

        private void OnHideColums(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Hides every column from the selection's left to its right edge.
                ActiveSheet.Columns[wbview.Selection.Left, wbview.Selection.Right].IsHidden = true;
            }
        }

        private void OnUnhideColums(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                ActiveSheet.Columns[wbview.Selection.Left, wbview.Selection.Right].IsHidden = false;
            }
        }

        private void OnFormatSheetMenuOpening(object sender, EventArgs e)
        {
            // "Unhide" is enabled only when at least one worksheet is hidden.
            sheetUnhideToolStripMenuItem.Enabled =
                (workbook.Worksheets.Where(w => !w.Visible).Count()) > 0;
        }

        private void OnRenameSheet(object sender, EventArgs e)
        {
            // The rename dialog starts with the active sheet's current name.
            var dlg = new WorksheetRenameForm(workbook, ActiveSheet.Name);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    ActiveSheet.Name = dlg.WorksheetName;
                }
            }
        }

        private void OnHideSheet(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Hides the active sheet. The sheet context menu enables hiding only while more
                // than one sheet is visible.
                ActiveSheet.Visible = false;
            }
        }

        private void OnUnhideSheet(object sender, EventArgs e)
        {
            // This dialog is shown without an owner, and its Apply runs outside any change scope
            // here.
            var dlg = new UnhideSheetsForm(workbook);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.Apply();
            }
        }

        /// <summary>
        /// Keeps the merge toolbar button and the Format menu item checked in step, then toggles
        /// merging of the selection.
        /// </summary>
        private void OnMergreCells(object sender, EventArgs e)
        {
            // Setting Checked on one control can raise its event again and re-enter this handler;
            // the flag makes that nested call return at once.
            if (ignoreChanges) return;

            ignoreChanges = true;
            if (sender == mergeToolStripButton)
                formatMergeCellsToolStripMenuItem.Checked = mergeToolStripButton.Checked;
            else if (sender == formatMergeCellsToolStripMenuItem)
                mergeToolStripButton.Checked = formatMergeCellsToolStripMenuItem.Checked;
            ignoreChanges = false;

            // The active cell's merged state picks the direction: a merged active cell unmerges
            // the selection, otherwise the selection is merged.
            if (ActiveCell.IsMerged)
                SelectedCells.Unmerge();
            else if (!SelectedCells.Merge())
            {
                // Merge returned false, so the user is warned.
                MessageBox.Show(
                   "Cells could not be merged.",
                   "Merge failed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                // Both controls are unchecked under ignoreChanges, so they stop showing "merged"
                // and the change does not re-enter this handler.
                ignoreChanges = true;
                formatMergeCellsToolStripMenuItem.Checked = false;
                mergeToolStripButton.Checked = false;
                ignoreChanges = false;
            }
        }

        private void OnConditionalFormat(object sender, EventArgs e)
        {
            // The dialog starts from the active cell's style only, but its result is applied to
            // the whole selection.
            var dlg = new ConditionalFormatForm(workbook, ActiveCell.Style);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    dlg.Apply(SelectedCells.Style);
                }
            }
        }

        private void OnSort(object sender, EventArgs e)
        {
            // Sorting runs inside the dialog on OK; no change scope is opened here.
            var dlg = new SortForm(ActiveSheet, SelectedCells);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                dlg.Sort();
            }
        }

        /// <summary>
        /// Without an active sheet every filter item is disabled; otherwise the Filter item is
        /// enabled and checked to match AutoFilterMode.
        /// </summary>
        private void OnDataMenuOpening(object sender, EventArgs e)
        {
            if (ActiveSheet == null)
            {
                filterToolStripMenuItem.Enabled = false;
                applyFilterToolStripMenuItem.Enabled = false;
                clearFilterToolStripMenuItem.Enabled = false;
                return;
            }
            
            filterToolStripMenuItem.Enabled = true;
            filterToolStripMenuItem.Checked = ActiveSheet.AutoFilterMode;
            filterParentToolStripMenuItem.Checked = ActiveSheet.AutoFilterMode;
            // Apply and Clear make sense only when AutoFilter mode is on and its filter is active
            // (On).
            if (!ActiveSheet.AutoFilterMode || !ActiveSheet.AutoFilter.On)
            {
                applyFilterToolStripMenuItem.Enabled = false;
                clearFilterToolStripMenuItem.Enabled = false;
            }
            else
            {
                applyFilterToolStripMenuItem.Enabled = true;
                clearFilterToolStripMenuItem.Enabled = true;

            }
        }

        /// <summary>
        /// Toggles AutoFilter: turns it off if it is on, otherwise tries to add it to the selected
        /// range.
        /// </summary>
        private void OnFilter(object sender, EventArgs e)
        {
            if (ActiveSheet == null) return;

            if (ActiveSheet.AutoFilterMode)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    ActiveSheet.AutoFilterMode = false;
                }
            }
            else
            {
                // AutoFilter on the range returns false when filtering can't be set up for this
                // selection, and an error box is shown.
                if (!wbview.Selection.Range.AutoFilter())
                {
                    MessageBox.Show(
                        this,
                        "Unable to apply autofiltering to the selected range.",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }
            }
        }

        private void OnFilterClear(object sender, EventArgs e)
        {
            if (ActiveSheet == null) return;

            // ShowAllData shows all filtered-out rows again.
            ActiveSheet.AutoFilter.ShowAllData();
        }

        private void OnFilterApply(object sender, EventArgs e)
        {
            if (ActiveSheet == null) return;

            // Re-applies the current filter criteria to the sheet's AutoFilter.
            ActiveSheet.AutoFilter.ApplyFilter();
        }

        private void OnValidation(object sender, EventArgs e)
        {
            // The dialog starts from the active cell's validation rule, and on OK it writes to the
            // validation of every selected cell.
            var dlg = new ValidationForm(workbook, ActiveCell.Style.Validation);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    dlg.Apply(SelectedCells.Validation);
                }
            }
        }

        /// <summary>
        /// A selection spanning all rows or all columns is grouped directly, so the labels drop the
        /// ellipsis; any other selection opens a dialog asking rows or columns.
        /// </summary>
        private void OnOutlineDropDownOpening(object sender, EventArgs e)
        {
            CellRange cellRange = wbview.Selection.Range;
            if (cellRange.Top == 0 && cellRange.Bottom == ActiveSheet.Rows.Count - 1 ||
                cellRange.Left == 0 && cellRange.Right == ActiveSheet.Columns.Count - 1)
            {
                groupToolStripMenuItem.Text = "&Group";
                ungroupToolStripMenuItem.Text = "&Ungroup";
            }
            else
            {
                groupToolStripMenuItem.Text = "&Group...";
                ungroupToolStripMenuItem.Text = "&Ungroup...";
            }
        }

        /// <summary>
        /// A selection covering every row means whole columns are selected, so columns are grouped.
        /// One covering every column falls through with isColumn false, which groups rows. Anything
        /// else asks the user. A full-sheet selection matches the first test and groups columns.
        /// For example, with 100 rows, a selection of rows 0 to 99 and columns 2 to 4 groups
        /// columns 2 to 4.
        /// </summary>
        private void OnOutlineGroup(object sender, EventArgs e)
        {
            CellRange cellRange = wbview.Selection.Range;
            bool isColumn = false;
            if (cellRange.Top == 0 && cellRange.Bottom == ActiveSheet.Rows.Count - 1)
            {
                isColumn = true;
            }
            else if (cellRange.Left != 0 || cellRange.Right != ActiveSheet.Columns.Count - 1)
            {
                // Cancelling the dialog returns before any change operation starts.
                var groupForm = new GroupForm();
                if (groupForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                isColumn = groupForm.IsColumn;
            }
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                if (isColumn)
                {
                    ActiveSheet.Columns[cellRange.Left, cellRange.Right].Group();
                }
                else
                {
                    ActiveSheet.Rows[cellRange.Top, cellRange.Bottom].Group();
                }
            }
        }

        /// <summary>
        /// Mirrors OnOutlineGroup's choice between rows and columns, but ungroups; GroupForm is
        /// built with true for this case.
        /// </summary>
        private void OnOutlineUngroup(object sender, EventArgs e)
        {
            CellRange cellRange = wbview.Selection.Range;
            bool isColumn = false;
            if (cellRange.Top == 0 && cellRange.Bottom == ActiveSheet.Rows.Count - 1)
            {
                isColumn = true;
            }
            else if (cellRange.Left != 0 || cellRange.Right != ActiveSheet.Columns.Count - 1)
            {
                var groupForm = new GroupForm(true);
                if (groupForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                isColumn = groupForm.IsColumn;
            }
            
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                if (isColumn)
                {
                    ActiveSheet.Columns[cellRange.Left, cellRange.Right].Ungroup();
                }
                else
                {
                    ActiveSheet.Rows[cellRange.Top, cellRange.Bottom].Ungroup();
                }
            }
        }

        /// <summary>
        /// Clears every outline level on all columns and rows of the active sheet, which removes
        /// all grouping.
        /// </summary>
        private void OnOutlineClear(object sender, EventArgs e)
        {
            ActiveSheet.Columns[0, ActiveSheet.Columns.Count-1].OutlineLevel = null;
            ActiveSheet.Rows[0, ActiveSheet.Rows.Count-1].OutlineLevel = null;
        }

        /// <summary>
        /// ignoreChanges lets the code set the menu item's Checked state without refreezing panes.
        /// </summary>
        private void OnFreeze(object sender, EventArgs e)
        {
            if (ignoreChanges)
                return;

            if (freezeToolStripMenuItem.Checked)
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    // Freezes the rows above and the columns left of the active cell, capped at 20
                    // each. For example, an active cell at row 35, column 3 gives 20 frozen rows
                    // and 3 frozen columns, and one at row 0 freezes no rows.
                    ActiveSheet.FrozenRowCount = Math.Min(ActiveCell.Row, 20);
                    ActiveSheet.FrozenColumnCount = Math.Min(ActiveCell.Column, 20);
                }
            }
            else
            {
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    ActiveSheet.FrozenRowCount = 0;
                    ActiveSheet.FrozenColumnCount = 0;
                }
            }
        }

        private void OnAbout(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog(this);
        }

        private void OnHelp(object sender, EventArgs e)
        {
            // Opens the help page at this relative path.
            OpenHelpLink("/Introduction_0.htm");
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// Loads the sample workbook; an already open workbook is closed only if the user confirms,
        /// and "No" leaves everything unchanged.
        /// </summary>
        private void OnOpenSample(object sender, EventArgs e)
        {
            if (wbview.Workbook != null)
            {
                var res = MessageBox.Show(
                    "This will discard all data in the present workbook.\nAre you sure you want to continue?",
                    "Warning",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning
                );

                if (res == DialogResult.Yes)
                    CloseWorkbook();
                else
                    return;
            }

            InitWorkbook();
            // UndoEnabled is off while CreateData fills the new workbook and is switched back on
            // afterwards.
            workbook.UndoEnabled = false;
            CreateData();
            workbook.UndoEnabled = true;

            // The selection label, sum label and form header are refreshed for the new workbook.
            UpdateSelectionLabel();
            UpdateSumLabel();
            UpdateFormHeader();
        }

        /// <summary>
        /// Adjusts the cell context menu to the active cell: with a comment, Insert becomes Edit,
        /// and the Delete and Show items appear, the latter checked from ShowAlways.
        /// </summary>
        private void OnCellContextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ActiveCell.Annotation != null)
            {
                insertCmntCellContextItem.Text = "Edit Comment";
                deleteCmntCellContextItem.Visible = true;
                showCmntCellContextItem.Visible = true;
                showCmntCellContextItem.Checked = ActiveCell.Annotation.ShowAlways;
            }
            else
            {
                insertCmntCellContextItem.Text = "Insert Comment";
                deleteCmntCellContextItem.Visible = false;
                showCmntCellContextItem.Visible = false;
            }

            if (ActiveCell.Hyperlink != null)
            {
                // Delete Hyperlink is visible only when the cell has a hyperlink.
                deleteHypCellContextItem.Visible = true;
            }
            else
            {
                deleteHypCellContextItem.Visible = false;
            }
        }

        private void OnRemoveComment(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                ActiveCell.RemoveAnnotation();
            }
        }

        private void OnShowComment(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // The Show item is visible only when the cell has a comment, so Annotation is
                // expected to be non-null here.
                ActiveCell.Annotation.ShowAlways = showCmntCellContextItem.Checked;
            }
        }

        private void OnDeleteHyperlink(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                ActiveCell.RemoveHyperlink();
            }
        }

        private void OnColumnContextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Page breaks are disabled on the first column; the check mirrors the active column's
            // PageBreak.
            pageBreakColumnsContextItem.Enabled = ActiveCell.Column != 0;

            // ignoreChanges is raised so setting Checked here does not trigger a page-break
            // change.
            ignoreChanges = true;
            pageBreakColumnsContextItem.Checked = ActiveSheet.Columns[ActiveCell.Column].PageBreak;
            ignoreChanges = false;
        }

        private void OnDeleteColumns(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Count is the inclusive span of the selection. For example, Left 2 and Right 4
                // remove 3 columns starting at column 2.
                ActiveSheet.Columns.Remove(SelectedCells.Left, 1 + Math.Abs(SelectedCells.Right - SelectedCells.Left));
            }
        }

        private void OnRowContextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same as the column menu: no page break on the first row, and the check shows the
            // active row's state under ignoreChanges.
            pageBreakRowsContextItem.Enabled = ActiveCell.Row != 0;

            ignoreChanges = true;
            pageBreakRowsContextItem.Checked = ActiveSheet.Rows[ActiveCell.Row].PageBreak;
            ignoreChanges = false;
        }

        private void OnDeleteRows(object sender, EventArgs e)
        {
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Removes Bottom - Top + 1 rows starting at the selection's top row.
                ActiveSheet.Rows.Remove(SelectedCells.Top, 1 + Math.Abs(SelectedCells.Bottom - SelectedCells.Top));
            }
        }

        private void OnSheetContextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delete and Hide need more than one visible sheet, so at least one visible sheet
            // always remains; Unhide needs a hidden sheet.
            deleteSheetContextItem.Enabled = workbook.Worksheets.Where(w => w.Visible).Count() > 1;
            hideSheetContextItem.Enabled = workbook.Worksheets.Where(w => w.Visible).Count() > 1;
            unhideSheetContextItem.Enabled = workbook.Worksheets.Where(w => !w.Visible).Count() > 0;
        }

        private void OnObjectContextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Chart Properties appears only when exactly one object is selected and it is a chart.
            this.chartPropertiesObjectContextItem.Visible
                = this.wbview.Selection.Objects.Count == 1 && this.wbview.Selection.Objects[0] is Chart;
        }

        private void OnChartProperties(object sender, EventArgs e)
        {
            // Repeats the context-menu test, since the handler may be reached while the selection
            // no longer holds a single chart.
            if (wbview.Selection.Objects.Count != 1 || !(wbview.Selection.Objects[0] is Chart))
                return;

            var chart = wbview.Selection.Objects[0] as Chart;

            // The dialog runs inside both a composite and a change scope, so its chart edits are
            // closed together when the dialog returns.
            using (workbook.StartCompositeOperation())
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                new ChartForm(chart).ShowDialog(this);
            }
        }

        /// <summary>
        /// Deletes every selected drawing object, all in one composite scope.
        /// </summary>
        private void OnDeleteObject(object sender, EventArgs e)
        {
            if (wbview.Selection.Objects.Count == 0)
                return;

            // This using has no braces and covers the whole loop. The loop runs from the last
            // index down, so indexes still to be visited stay valid if removing an object also
            // drops it from the selection.
            using (workbook.StartCompositeOperation())
            for (var i = wbview.Selection.Objects.Count - 1; i >= 0; i--)
            {
                var current = wbview.Selection.Objects[i];
                // A comment is removed through its parent cell inside a sheet change scope; any
                // other object is removed from the sheet's drawing.
                if (current is CellAnnotation)
                {
                    using (workbook.StartChangeOperation(ActiveSheet))
                    {
                        (current as CellAnnotation).Parent.Remove();
                    }
                }
                else
                {
                    ActiveSheet.Drawing.Remove(current);
                }
            }
        }

        #endregion

        #region Toolbar

        private void OnFontNameChanged(object sender, EventArgs e)
        {
            if (workbook == null || ignoreChanges)
                return;
            // The font is applied only if it differs from the current one and the typed text
            // exactly matches an item in the list, so partial names typed into the box are
            // ignored.
            if (SelectedCells.Style.FontName != fontNameToolStripComboBox.Text)
            {
                if (fontNameToolStripComboBox.Items.Contains(fontNameToolStripComboBox.Text))
                {
                    using (workbook.StartChangeOperation(ActiveSheet))
                    {
                        SelectedCells.Style.FontName = fontNameToolStripComboBox.Text;
                    }
                }
            }
        }

        private void OnFontSizeChanged(object sender, EventArgs e)
        {
            if (workbook == null || ignoreChanges)
                return;

            // Text that doesn't parse as a number changes nothing; an equal size is not
            // reassigned.
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                double fontSize;
                if (double.TryParse(fontSizeToolStripComboBox.Text, out fontSize))
                {
                    if (SelectedCells.Style.FontSize != fontSize)
                        SelectedCells.Style.FontSize = fontSize;
                }
            }
        }

        private void OnBoldChecked(object sender, EventArgs e)
        {
            if (ignoreChanges)
                return;
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // The selection's bold state follows the button's checked state; ignoreChanges
                // skips this while the button is refreshed from the active cell.
                SelectedCells.Style.FontBold = boldToolStripButton.Checked;
            }
        }

        private void OnItalicChecked(object sender, EventArgs e)
        {
            if (ignoreChanges)
                return;
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Italic follows its toolbar button like bold does.
                SelectedCells.Style.FontItalic = italicToolStripButton.Checked;
            }
        }

        private void OnUnderlineChecked(object sender, EventArgs e)
        {
            if (ignoreChanges)
                return;
            using (workbook.StartChangeOperation(ActiveSheet))
            {
                // Underline follows its toolbar button like bold does.
                SelectedCells.Style.FontUnderline = underlineToolStripButton.Checked;
            }
        }

        /// <summary>
        /// Selecting a zoom value from the list applies it at once.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e)
        {
            ApplyZoom();
        }

        /// <summary>
        /// Typed zoom text is applied only when Enter is pressed.
        /// </summary>
        private void OnZoomKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ApplyZoom();
            }
        }

        /// <summary>
        /// Parses the zoom box as a whole number; non-numeric text is ignored.
        /// </summary>
        private void ApplyZoom()
        {
            if (workbook == null || ActiveSheet == null || ignoreChanges)
                return;

            int value;
            if (int.TryParse(zoomToolStripComboBox.ComboBox.Text, out value))
            {
                ActiveSheet.Zoom = value;
                // The box is rewritten from ActiveSheet.Zoom, so it shows the value the sheet
                // holds after the assignment, and the text is selected so the next typing replaces
                // it.
                zoomToolStripComboBox.ComboBox.Text = ActiveSheet.Zoom.ToString();
                zoomToolStripComboBox.ComboBox.SelectAll();
            }
        }

        #endregion
    }
}
