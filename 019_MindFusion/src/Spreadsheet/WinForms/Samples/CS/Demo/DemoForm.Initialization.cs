/*
 * Connects a spreadsheet demo form to its workbook. It builds the color drop-downs for the
 * toolbar, creates, detaches and closes the workbook, and keeps toolbar buttons, menus and
 * status-bar labels in step with the active cell, the selection, the sheets and the undo state.
 * Workbook and view events lead into a small set of Update helpers, and several of these set the
 * shared ignoreChanges flag while they write control values. InitWorkbook detaches the old
 * workbook first, then hooks the new workbook's events before creating sheets, so each added sheet
 * gets its cell handlers through OnAddWorksheets. The currency format is worked out once and
 * cached until the workbook's Locale property changes. Static helpers parse measures and search
 * upward from a directory for folders and files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Drawing;
using MindFusion.Spreadsheet.Charts;
using Brush = MindFusion.Drawing.Brush;
using SolidBrush = MindFusion.Drawing.SolidBrush;
using MindFusion.Spreadsheet.WinForms.Samples.CS.Demo;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
    public partial class DemoForm
    {
        /// <summary>
        /// Pairs each of the four color split buttons with its own owner-drawn ListBox in splits.
        /// The Update* methods later read the chosen color from that ListBox's SelectedItem, looked
        /// up by button.
        /// </summary>
        void InitColorSplitButtons()
        {
            // Color.Empty is placed first, so index 0, selected below, means no color. The
            // background and chart fill updates turn it into a null value.
            var predefinedColors = new[] { Color.Empty }
                .Union(Enum.GetValues(typeof(KnownColor))
                           .OfType<KnownColor>()
                           .Select(kc => Color.FromKnownColor(kc)));

            this.splits.Add(backgroundToolStripSplitButton, new ListBox() { Tag = Color.Transparent });
            // Closing the drop-down list applies the chosen color through the main button
            // (OnToolStripDropDownOpening). Clicking the main button applies the current choice again.
            backgroundToolStripSplitButton.ButtonClick += (s, e) => UpdateCellBackgroundColor();

            this.splits.Add(fontColorToolStripSplitButton, new ListBox() { Tag = Color.Black });
            fontColorToolStripSplitButton.ButtonClick += (s, e) => UpdateCellTextColor();

            this.splits.Add(objectLineColorToolStripSplitButton, new ListBox() { Tag = Color.Transparent });
            objectLineColorToolStripSplitButton.ButtonClick += (s, e) => UpdateObjectLineColor();

            this.splits.Add(objectFillColorToolStripSplitButton, new ListBox() { Tag = Color.White });
            objectFillColorToolStripSplitButton.ButtonClick += (s, e) => UpdateObjectFill();

            foreach (var p in this.splits)
            {
                // Looking the value up by key gives the same ListBox as p.Value.
                var lst = this.splits[p.Key];
                // The button and list are loop-local, so each lambda below captures its own pair.
                var btn = p.Key;

                // With fixed owner drawing, OnColorDropDownDrawItem paints every 20-pixel row
                // itself.
                lst.DrawMode = DrawMode.OwnerDrawFixed;
                lst.SelectionMode = SelectionMode.One;
                lst.BorderStyle = BorderStyle.None;
                lst.ItemHeight = 20;
                // OfType<object> boxes each Color so AddRange accepts it. Readers unbox it again
                // with "as Color?".
                lst.Items.AddRange(predefinedColors.OfType<object>().ToArray());
                lst.DrawItem += OnColorDropDownDrawItem;
                // The first selection is set before SelectedIndexChanged is hooked, so it triggers
                // no repaint.
                lst.SelectedIndex = 0;
                // Repaints the split button so OnColorSplitButtonPaint can show the newly chosen
                // color.
                lst.SelectedIndexChanged += (s, e) => btn.Invalidate();

                btn.DropDownOpening += (s, e) => OnToolStripDropDownOpening((ToolStripDropDownItem)s, lst);
                btn.Paint += OnColorSplitButtonPaint;
            }
        }

        /// <summary>
        /// The order matters. The old workbook is detached first, and the new one's worksheet
        /// collection is hooked before CreateSheets, so every new sheet's Add event attaches the
        /// cell handlers.
        /// </summary>
        private void InitWorkbook()
        {
            DatachWorkbook();

            workbook = new Workbook();
            workbook.PropertyValueChanged += OnWorkbookChanged;
            workbook.Worksheets.CollectionChanged += OnWorkbookWorksheetsCollectionChanged;
            workbook.ActionRedone += OnWorkbookActionRedone;
            workbook.ActionUndone += OnWorkbookActionUndone;

            this.wbview.Workbook = workbook;
            this.wbview.ShowTabs = true;

            // With a count of 3 this gives Sheet1, Sheet2 and Sheet3.
            CreateSheets(3);

            // Note that the UndoEnabled flag should only be set after all the worksheets of the workbook are ready
            // Undo is used internally to manage operations involving structural changes
            workbook.UndoEnabled = true;
            // Enables the file commands that CloseWorkbook disables.
            this.closeToolStripMenuItem.Enabled =
                this.saveToolStripMenuItem.Enabled =
                this.saveAsToolStripMenuItem.Enabled =
                this.exportToolStripMenuItem.Enabled =
                this.printToolStripMenuItem.Enabled =
                this.printPreviewToolStripMenuItem.Enabled = true;

            this.editToolStripMenuItem.Visible =
                this.insertToolStripMenuItem.Visible =
                this.formatToolStripMenuItem.Visible =
                this.viewToolStripMenuItem.Visible =
                this.dataToolStripMenuItem.Visible =
                this.windowToolStripMenuItem.Visible = true;

            this.toolStripContainer1.TopToolStripPanelVisible = true;
            // The undo and redo state is read directly here, because OnWorkbookChanged only
            // reports later changes to CanUndo and CanRedo.
            this.undoToolStripButton.Enabled = this.workbook.CanUndo;
            this.undoToolStripMenuItem.Enabled = this.workbook.CanUndo;
            this.redoToolStripButton.Enabled = this.workbook.CanRedo;
            this.redoToolStripMenuItem.Enabled = this.workbook.CanRedo;

            UpdateFromActiveCell();
        }

        /// <summary>
        /// Clears the existing sheets first. The loop header has no increment. The ++i inside the
        /// name both advances the loop and makes names start at 1, so count 2 gives Sheet1 and
        /// Sheet2. A count of 0 or less leaves the workbook empty.
        /// </summary>
        private void CreateSheets(int count)
        {
            workbook.Worksheets.Clear();
            for (int i = 0; i < count;)
                workbook.Worksheets.Add(string.Format("Sheet{0}", ++i));
        }

        /// <summary>
        /// Resets the current file name, empties the sheets of the workbook the view shows, and
        /// removes the four workbook-level handlers, so that workbook no longer updates the form.
        /// It does not unset wbview.Workbook: InitWorkbook replaces it and CloseWorkbook sets it to
        /// null.
        /// </summary>
        private void DatachWorkbook()
        {
            this.currentFileName = "";

            if (this.wbview.Workbook != null)
            {
                this.wbview.Workbook.Worksheets.Clear();

                this.wbview.Workbook.PropertyValueChanged -= OnWorkbookChanged;
                this.wbview.Workbook.Worksheets.CollectionChanged -= OnWorkbookWorksheetsCollectionChanged;
                this.wbview.Workbook.ActionRedone -= OnWorkbookActionRedone;
                this.wbview.Workbook.ActionUndone -= OnWorkbookActionUndone;
            }
        }

        /// <summary>
        /// Reverses what InitWorkbook enabled: it disables the file commands, hides the editing
        /// menus and toolbars, and blanks both status-bar labels.
        /// </summary>
        private void CloseWorkbook()
        {
            DatachWorkbook();
            this.wbview.ShowTabs = false;
            this.wbview.Workbook = null;

            this.closeToolStripMenuItem.Enabled =
                this.saveToolStripMenuItem.Enabled =
                this.saveAsToolStripMenuItem.Enabled =
                this.exportToolStripMenuItem.Enabled =
                this.printToolStripMenuItem.Enabled =
                this.printPreviewToolStripMenuItem.Enabled = false;

            this.editToolStripMenuItem.Visible =
                this.insertToolStripMenuItem.Visible =
                this.formatToolStripMenuItem.Visible =
                this.viewToolStripMenuItem.Visible =
                this.dataToolStripMenuItem.Visible =
                this.windowToolStripMenuItem.Visible = false;

            this.toolStripContainer1.TopToolStripPanelVisible = false;
            this.selectionToolStripStatusLabel.Text = "";
            this.sumToolStripStatusLabel.Text = "";
        }

        /// <summary>
        /// Returns at once when there is no workbook. Otherwise it mirrors the active cell's style
        /// into the toolbar and merge controls, with ignoreChanges set during the writes.
        /// </summary>
        private void UpdateFromActiveCell()
        {
            if (workbook == null)
                return;

            this.ignoreChanges = true;

            this.fontNameToolStripComboBox.ComboBox.Text = ActiveCell.Style.FontName;
            this.fontSizeToolStripComboBox.ComboBox.Text = ActiveCell.Style.FontSize.ToString();
            // Comparing with true leaves the button unchecked for any value other than true.
            this.boldToolStripButton.Checked = ActiveCell.Style.FontBold == true;
            this.italicToolStripButton.Checked = ActiveCell.Style.FontItalic == true;
            this.underlineToolStripButton.Checked = ActiveCell.Style.FontUnderline == true;
            this.leftAlignToolStripButton.Checked = ActiveCell.Style.HorizontalAlignment == HorizontalAlignment.Left;
            this.centerAlignToolStripButton.Checked = ActiveCell.Style.HorizontalAlignment == HorizontalAlignment.Center;
            this.rightAlignToolStripButton.Checked = ActiveCell.Style.HorizontalAlignment == HorizontalAlignment.Right;
            // The currency button is checked only when the cell's format string equals the cached
            // format from GetCurrencyFormat. The percent button compares against PercentFormats
            // entry 1.
            this.currencyToolStripButton.Checked = ActiveCell.Style.Format == GetCurrencyFormat();
            this.percentToolStripButton.Checked = ActiveCell.Style.Format == workbook.DefaultNumericFormats.PercentFormats[1].Format;
            // The merge toolbar button and the Format menu item always share one checked state.
            this.mergeToolStripButton.Checked = this.formatMergeCellsToolStripMenuItem.Checked = ActiveCell.IsMerged;
            this.ignoreChanges = false;
        }

        /// <summary>
        /// Returns an empty string with no workbook. Otherwise it returns the cached format, or
        /// builds it and caches it. OnWorkbookChanged clears the cache when the Locale property
        /// changes.
        /// </summary>
        private string GetCurrencyFormat()
        {
            if (workbook == null)
                return string.Empty;

            if (!string.IsNullOrEmpty(cachedCurrencyFormat))
                return cachedCurrencyFormat;

            // The following block tries to determine ISOCurrencySymbol and CurrencySymbol
            // from workbook locale id, in case both are not set. This is done because some currency forats need
            // the ISO currency symbol to compose the proper %2 pattern. The operation is only done once and the
            // results are cached. 
            var lcid = workbook.Locale.LCID;
            
            // RegionInfo throws for an LCID that names a neutral or unknown culture. The empty
            // catch leaves ri null, so the code falls back to USD and $.
            System.Globalization.RegionInfo ri = null;
            try
            {
                ri = new System.Globalization.RegionInfo(lcid);
            }
            catch
            {}

            string currencyCode;
            string currencySymbol;

            if (ri != null)
            {
                currencyCode = ri.ISOCurrencySymbol;
                currencySymbol = ri.CurrencySymbol;
            }
            else
            {
                currencyCode = "USD";
                currencySymbol = "$";
            }

            // Combines the locale id with the region's ISO code and symbol, so the library can
            // build currency formats for that locale.
            var liCcy = new CurrencyCodeInfo(lcid, currencyCode, currencySymbol);

            // retrieve two formats: one that prepends the currency symbol and 
            // another one that appends it.
            var ccyFormats =
                workbook.DefaultNumericFormats.GetCurrencyFormats(liCcy);

            // Entry 1 is the format cached here. UpdateFromActiveCell compares against it exactly.
            cachedCurrencyFormat = ccyFormats[1].Format;
            return cachedCurrencyFormat;
        }

        /// <summary>
        /// Does nothing when the selection has no range. Otherwise it writes the range into the
        /// status bar and enables merging only for a selection of more than one cell.
        /// </summary>
        private void UpdateSelectionLabel()
        {
            if (this.wbview.Selection.Range == null)
                return;

            string rangeText = this.wbview.Selection.Range.ToString();
            // A range text that sheetNameRegex does not match gets the active sheet's name added,
            // so "A1:B3" shows as "Sheet1!A1:B3".
            if (!sheetNameRegex.IsMatch(rangeText))
                rangeText = this.ActiveSheet.Name + "!" + rangeText;

            this.selectionToolStripStatusLabel.Text = rangeText;

            // A single cell has Left equal to Right and Top equal to Bottom, which disables
            // merging. A 1x2 range such as A1:A2 enables it.
            this.mergeToolStripButton.Enabled = this.formatMergeCellsToolStripMenuItem.Enabled
                = this.wbview.Selection.Left != this.wbview.Selection.Right || this.wbview.Selection.Top != this.wbview.Selection.Bottom;
        }

        /// <summary>
        /// Shows the total of SelectedCells.Sum(). The selection, sheet, undo, redo and clear
        /// handlers call this so the total stays current.
        /// </summary>
        private void UpdateSumLabel()
        {
            this.sumToolStripStatusLabel.Text = string.Format("Sum = {0}", this.SelectedCells.Sum());
        }

        /// <summary>
        /// Checks Freeze when the active sheet has any frozen rows or columns. Shows the sheet's
        /// zoom, or "100" when there is no active sheet. The ignoreChanges flag is set around both
        /// writes.
        /// </summary>
        private void UpdateControlsState()
        {
            this.ignoreChanges = true;
            this.freezeToolStripMenuItem.Checked = this.ActiveSheet != null && (this.ActiveSheet.FrozenColumnCount != 0 || this.ActiveSheet.FrozenRowCount != 0);
            this.zoomToolStripComboBox.ComboBox.Text = this.ActiveSheet != null ? this.ActiveSheet.Zoom.ToString() : "100";
            this.ignoreChanges = false;
        }

        private void UpdateObjectToolstripVisibility()
        {
            // The properties menu item appears only while objects are selected. The toolbar also
            // needs that menu item to be checked.
            this.objectPropertiesToolStripMenuItem.Visible = this.wbview.Selection.Objects.Count > 0;
            this.tstObjectProperties.Visible = this.objectPropertiesToolStripMenuItem.Checked && this.wbview.Selection.Objects.Count > 0;
        }

        /// <summary>
        /// Returns when nothing is selected. Otherwise it applies the background list's choice
        /// inside a change operation on the active sheet. The early return inside the using block
        /// still disposes the operation.
        /// </summary>
        private void UpdateCellBackgroundColor()
        {
            if (SelectedCells == null)
                return;

            // Gives null when no list item is selected. The next check treats that the same as
            // Color.Empty and clears the background.
            var clr = splits[backgroundToolStripSplitButton].SelectedItem as Color?;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                if (!clr.HasValue || clr.Value.IsEmpty)
                {
                    this.SelectedCells.Style.Background = null;
                    return;
                }

                this.SelectedCells.Style.Background = new SolidBrush(clr.Value);
            }
        }

        /// <summary>
        /// Assigns the chosen color as a nullable value, so having no list item selected gives
        /// null.
        /// </summary>
        private void UpdateCellTextColor()
        {
            if (SelectedCells == null)
                return;

            var clr = splits[fontColorToolStripSplitButton].SelectedItem as Color?;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                this.SelectedCells.Style.TextColor = clr;
            }
        }

        /// <summary>
        /// Runs only with selected objects. Charts receive a Brush, or null for no or empty color.
        /// Cell annotations receive the nullable color as it is. Other object types are left
        /// unchanged.
        /// </summary>
        private void UpdateObjectFill()
        {
            if (this.wbview.Selection.Objects.Count == 0)
                return;

            var clr = splits[objectFillColorToolStripSplitButton].SelectedItem as Color?;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                foreach (var o in this.wbview.Selection.Objects)
                {
                    if (o is Chart)
                    {
                        // chart doesn't accept nulable Color type so it would's be updated when the new fill is transparent
                        // this is the reason we have to seev the fill properly

                        if (!clr.HasValue || clr.Value.IsEmpty)
                            (o as Chart).Fill = null;
                        else
                            (o as Chart).Fill = new SolidBrush(clr.Value);
                    }
                    else if (o is CellAnnotation)
                        (o as CellAnnotation).BackColor = clr;
                }
            }
        }

        /// <summary>
        /// Sets LineColor on every selected object, whatever its type, inside one change operation
        /// on the active sheet.
        /// </summary>
        private void UpdateObjectLineColor()
        {
            if (this.wbview.Selection.Objects.Count == 0)
                return;

            var clr = splits[objectLineColorToolStripSplitButton].SelectedItem as Color?;

            using (workbook.StartChangeOperation(ActiveSheet))
            {
                foreach (var o in this.wbview.Selection.Objects)
                    o.LineColor = clr;
            }
        }

        /// <summary>
        /// Plain numeric text keeps the unit of target: "12" with a target in points gives 12
        /// points. Text that fails TryParse, or any text when target is null, is parsed as a full
        /// Measure string. An exception there returns target unchanged, which may be null.
        /// </summary>
        private static Measure ParseMeasure(string text, Measure target)
        {
            try
            {
                double value;
                if (Double.TryParse(text, out value) && target != null)
                    return new Measure(value, target.Unit);

                return new Measure(text);        
            }
            catch
            {
                return target;
            }
        }

        /// <summary>
        /// Starts the upward search at the application's startup folder.
        /// </summary>
        private static string FindDirectoryLocation(string dirName)
        {
            return FindDirectoryLocation(new DirectoryInfo(Application.StartupPath), dirName);
        }

        /// <summary>
        /// Looks for a matching subdirectory only one level below dir. If none is found, it repeats
        /// from the parent, up to the root, and returns null there. With several matches, it
        /// returns the first one GetDirectories lists.
        /// </summary>
        private static string FindDirectoryLocation(DirectoryInfo dir, string dirName)
        {
            var dirs = dir.GetDirectories(dirName);
            if (dirs == null || dirs.Length == 0)
            {
                var parent = dir.Parent;
                if (parent != null)
                    return FindDirectoryLocation(parent, dirName);
                else
                    return null;
            }
            return dirs[0].FullName;
        }

        /// <summary>
        /// When fileName contains '*', each directory is searched with the pattern *.chm, and the
        /// first hit in the nearest directory is returned. Otherwise the exact fileName is checked
        /// in path and then in each parent. Both branches return null once Directory.GetParent
        /// reaches the root.
        /// </summary>
        private static string FindFileLocation(string path, string fileName)
        {
            if (fileName.Contains('*'))
            {
                var files = Directory.GetFiles(path, "*.chm", SearchOption.TopDirectoryOnly);
                if (files.Length == 0)
                {
                    var parent = Directory.GetParent(path);
                    if (parent == null)
                        return null;

                    return FindFileLocation(parent.FullName, fileName);
                }
                else
                    return files[0];
            }

            if (File.Exists(Path.Combine(path, fileName)))
                return Path.Combine(path, fileName);

            var parentDir = Directory.GetParent(path);
            if (parentDir == null)
                return null;

            return FindFileLocation(parentDir.FullName, fileName);
        }

        /// <summary>
        /// Names the print document after title and sets a header whose \n splits it into two
        /// lines.
        /// </summary>
        private WorkbookPrinter CreatePrinter(string title)
        {
            return new WorkbookPrinter()
            {
                DocumentName = title,
                HeaderFormat = "%D, %W\nPage %P"
            };
        }

        /// <summary>
        /// Uses "Untitled" when there is no file name, and otherwise only the name part, so
        /// "reports\q1.xlsx" becomes "q1.xlsx". A path that FileInfo rejects gives an empty name,
        /// and the title then has no " - " suffix.
        /// </summary>
        private void UpdateFormHeader()
        {
            string curFile;
            if (string.IsNullOrEmpty(this.currentFileName))
                curFile = "Untitled";
            else
            {
                try
                {
                    curFile = new FileInfo(this.currentFileName).Name;
                }
                catch
                {
                    curFile = "";
                }
            }
            this.Text = string.Format("MindFusion.Spreadsheet for WinForms: Demo Sample{0}", string.IsNullOrEmpty(curFile) ? "" : " - " + curFile);
        }

        /// <summary>
        /// Builds case-insensitive options that sort rows with one key per selected column, all in
        /// sortOrder. For selected columns 2 to 4 the keys are 2, 3 and 4, in column order, because
        /// the bounds are inclusive.
        /// </summary>
        private SortOptions FastSortOptions(MindFusion.Spreadsheet.SortOrder sortOrder)
        {
            var sortOptions = new MindFusion.Spreadsheet.SortOptions
            {
                CaseSensitive = false,
                Direction = MindFusion.Spreadsheet.SortDirection.Rows,
            };

            sortOptions.Keys.AddRange(
                ActiveSheet.Columns
                    .Where(c => c.Index >= SelectedCells.Left && c.Index <= SelectedCells.Right)
                    .Select(c => new MindFusion.Spreadsheet.SortKey(c.Index)
                    {
                        Order = sortOrder
                    }).ToList());

            return sortOptions;
        }

        /// <summary>
        /// Refreshes the range label, the sum and the object toolbars after every selection change.
        /// </summary>
        void OnWorkbookViewSelectionChanged(object sender, EventArgs e)
        {
            UpdateSelectionLabel();
            UpdateSumLabel();
            UpdateObjectToolstripVisibility();
        }

        /// <summary>
        /// On a single right click, a cell outside the current selection replaces it and becomes
        /// active. A cell inside it keeps the whole selection for the context menu.
        /// </summary>
        private void OnWorkbookViewCellClicked(object sender, CellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                if (this.wbview.Selection.Contains(e.Cell.Column, e.Cell.Row) == false)
                {
                    this.wbview.Selection.Set(e.Cell.Column, e.Cell.Row);
                    this.wbview.ActiveCell = e.Cell;
                }
                this.ctxCells.Show(this.wbview, e.X, e.Y);
            }
        }

        /// <summary>
        /// Selects the whole clicked column unless the selection already contains it, starts at row
        /// 0 and spans more than one row. The active cell becomes the column's top cell; Cells is
        /// indexed by column first.
        /// </summary>
        private void OnWorkbookViewColumnClicked(object sender, ColumnMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                if (this.wbview.Selection.InColumn(e.Column.Index) == false ||
                    this.wbview.Selection.Top != 0 ||
                    this.wbview.Selection.Top == this.wbview.Selection.Bottom // this is added because the range cannot be of one column
                  )
                {
                    this.wbview.Selection.SelectColumns(e.Column.Index);
                    this.wbview.ActiveCell = ActiveSheet.Cells[e.Column.Index, 0];
                }
                this.ctxColumns.Show(this.wbview, e.X, e.Y);
            }
        }

        /// <summary>
        /// Works like the column case: the whole row is selected unless the selection already
        /// contains it, starts at column 0 and spans more than one column. The active cell becomes
        /// Cells[0, row].
        /// </summary>
        private void OnWorkbookViewRowClicked(object sender, RowMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                if (this.wbview.Selection.InRow(e.Row.Index) == false ||
                    this.wbview.Selection.Left != 0 ||
                    this.wbview.Selection.Left == this.wbview.Selection.Right // this is added because the range cannot be of one row
                   )
                {
                    this.wbview.Selection.SelectRows(e.Row.Index);
                    this.wbview.ActiveCell = ActiveSheet.Cells[0, e.Row.Index];
                }
                this.ctxRows.Show(this.wbview, e.X, e.Y);
            }
        }

        /// <summary>
        /// A single right click on an unselected object adds it to the selection with Ctrl held,
        /// and replaces the selection otherwise. Every click then loads that object's line and
        /// anchor settings into the toolbar under ignoreChanges.
        /// </summary>
        private void OnWorkbookViewObjectClicked(object sender, ObjectMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1 && this.wbview.Selection.ContainsObject(e.Object) == false)
            {
                if ((ModifierKeys & Keys.Control) != 0) // add to the selection
                    this.wbview.Selection.Toggle(e.Object);
                else // replace the selection
                    this.wbview.Selection.Change(e.Object);
            }

            this.ignoreChanges = true;
            UpdateObjectToolstripVisibility();
            // An object with no line style shows "Automatic".
            this.objectLineStyleToolStripComboBox.SelectedItem = e.Object.LineStyle.HasValue ? e.Object.LineStyle.Value.ToString() : "Automatic";
            this.objectLineSizeToolStripTextBox.Text = e.Object.LineSize != null ? e.Object.LineSize.ToString() : "";
            this.objectAnchorToPageToolStripMenuItem.Checked = e.Object.Anchor == ObjectAnchor.AbsolutePosition;
            this.objectAnchorToCellToolStripMenuItem.Checked = e.Object.Anchor == ObjectAnchor.RelativeToCell;
            // Anchoring cannot be changed for cell annotations.
            this.objectAnchorToolStripDropDownButton.Enabled = !(e.Object is CellAnnotation);
            this.ignoreChanges = false;



            // Double-clicking a chart with the left button opens ChartForm modally. The dialog's
            // edits happen inside both operations, which close only after the dialog returns.
            if (e.Button == MouseButtons.Left && e.Clicks == 2 && e.Object is Chart)
            {
                using (workbook.StartCompositeOperation())
                using (workbook.StartChangeOperation(ActiveSheet))
                {
                    var chartForm = new ChartForm(e.Object as Chart);
                    chartForm.ShowDialog(this);
                }
            }
            else if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                this.ctxObjects.Show(this.wbview, e.X, e.Y);
            }
        }

        /// <summary>
        /// Acts only when the edit that ended belongs to the annotation just created and a pending
        /// create command exists. Accepting runs that command, and cancelling cancels the composite
        /// operation. Both fields are cleared afterwards, so a later edit does not reuse them.
        /// </summary>
        private void OnWorkbookViewInplaceEditEnded(object sender, InplaceEditEventArgs e)
        {
            if (e.Item == createdAnnotation && annotationCreateCommand != null)
            {
                if (e.Accepted == true)
                {
                    // the undo command could merge the comment add command
                    workbook.ExecuteCommand(annotationCreateCommand);
                }
                else
                {
                    // cancel the annotation add; no need to check if command has been executed
                    // because if it hasn't the command will be deleted anyway
                    workbook.CancelCompositeOperation();
                }

                createdAnnotation = null;
                annotationCreateCommand = null;
            }
        }

        void OnWorkbookViewActiveCellChanged(object sender, EventArgs e)
        {
            UpdateFromActiveCell();
        }

        /// <summary>
        /// Skips the refresh when there is no workbook or it has no sheets, for example after
        /// Worksheets.Clear.
        /// </summary>
        void OnWorkbookViewActiveWorksheetChanged(object sender, EventArgs e)
        {
            if (this.wbview.Workbook == null ||
                this.wbview.Workbook.Worksheets.Count == 0)
                return;

            UpdateControlsState();
            UpdateFromActiveCell();
            UpdateObjectToolstripVisibility();
        }

        /// <summary>
        /// A single right click activates the tab's sheet, if needed, before showing the sheet
        /// menu. A single middle click removes the sheet unless exactly one visible sheet exists.
        /// Every click refreshes the labels and object toolbars.
        /// </summary>
        void OnWorkbookViewWorksheetTabClicked(object sender, WorksheetMouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Right)
            {
                if (ActiveSheet != e.Worksheet)
                    ActiveSheet = e.Worksheet;

                this.ctxSheets.Show(this.wbview, e.X, e.Y);
            }
            else if(e.Clicks == 1 && e.Button == MouseButtons.Middle)
            {
                if (workbook.Worksheets.Where(w => w.Visible).Count() != 1)
                    workbook.Worksheets.Remove(e.Worksheet);
            }

            UpdateSelectionLabel();
            UpdateSumLabel();
            UpdateObjectToolstripVisibility();
        }

        private void OnWorkbookViewWorksheetRemoved(object sender, WorksheetEventArgs e)
        {
            UpdateObjectToolstripVisibility();
            UpdateSelectionLabel();
            UpdateSumLabel();
        }

        /// <summary>
        /// Cancels any removal while exactly one sheet is visible, including the removal of a
        /// hidden sheet.
        /// </summary>
        private void OnWorkbookViewWorksheetRemoving(object sender, WorksheetValidationEventArgs e)
        {
            if(workbook.Worksheets.Where(w => w.Visible).Count() == 1)
                e.Cancel = true;
        }

        private void OnWorkbookViewWorksheetAdded(object sender, WorksheetEventArgs e)
        {
            UpdateObjectToolstripVisibility();
            UpdateSelectionLabel();
            UpdateSumLabel();
        }

        /// <summary>
        /// NewValue is cast to bool for CanUndo and CanRedo. A Locale change only drops the cached
        /// currency format, so the next GetCurrencyFormat call rebuilds it. Other property names
        /// are ignored.
        /// </summary>
        private void OnWorkbookChanged(object sender, PropertyEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CanUndo":
                    this.undoToolStripMenuItem.Enabled = (bool)e.NewValue;
                    this.undoToolStripButton.Enabled = (bool)e.NewValue;
                    break;
                case "CanRedo":
                    this.redoToolStripMenuItem.Enabled = (bool)e.NewValue;
                    this.redoToolStripButton.Enabled = (bool)e.NewValue;
                    break;
                case "Locale":
                    cachedCurrencyFormat = null;
                    break;
            }
        }

        /// <summary>
        /// Only Add and Remove are handled. Any other collection action attaches or detaches no
        /// cell handlers.
        /// </summary>
        private void OnWorkbookWorksheetsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                OnAddWorksheets(e.NewItems.OfType<Worksheet>());
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                OnRemoveWorksheets(e.OldItems.OfType<Worksheet>());
        }

        /// <summary>
        /// Hooks each new sheet's cell-change and clear events. OnRemoveWorksheets mirrors this.
        /// </summary>
        private void OnAddWorksheets(IEnumerable<Worksheet> collection)
        {
            foreach (var w in collection)
            {
                w.CellChanged += OnCellChanged;
                w.CellChanging += OnCellChanging;
                w.CellsCleared += OnCellCleared;
            }
        }

        /// <summary>
        /// Unhooks the same three handlers that OnAddWorksheets attached.
        /// </summary>
        private void OnRemoveWorksheets(IEnumerable<Worksheet> collection)
        {
            foreach (var w in collection)
            {
                w.CellChanged -= OnCellChanged;
                w.CellChanging -= OnCellChanging;
                w.CellsCleared -= OnCellCleared;
            }
        }

        /// <summary>
        /// Undo can change cell styles, values, freezing and zoom without any selection event, so
        /// the toolbar, sum and view controls are refreshed here.
        /// </summary>
        private void OnWorkbookActionUndone(object sender, UndoEventArgs e)
        {
            UpdateFromActiveCell();
            UpdateSumLabel();
            UpdateControlsState();
        }

        /// <summary>
        /// Redo can change the same state as undo, so the same three refreshes run.
        /// </summary>
        private void OnWorkbookActionRedone(object sender, UndoEventArgs e)
        {
            UpdateFromActiveCell();
            UpdateSumLabel();
            UpdateControlsState();
        }

        /// <summary>
        /// Clearing cells changes their values, so the selection sum is recalculated.
        /// </summary>
        private void OnCellCleared(object sender, EventArgs e)
        {
            UpdateSumLabel();
        }
    }
}
