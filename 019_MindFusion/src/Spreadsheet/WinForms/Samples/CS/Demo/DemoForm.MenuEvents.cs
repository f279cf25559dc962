/*
 * Event handlers for the demo form's menus, toolbars and workbook events: editing cells and
 * hyperlinks, file load, save, import and export, localization, printing, clearing, inserting and
 * deleting cells and sheets, find and replace, view toggles and page breaks. Most handlers act on
 * the shared workbook, its view wbview, the ActiveSheet and the current selection. Edits are
 * wrapped in the workbook's change or composite operations, so each handler's steps are grouped as
 * one unit. currentFileName links Open, Save and Save As. The ignoreChanges flag lets a handler
 * set Checked on linked menu items and buttons without running toggle logic a second time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;

using MindFusion.Spreadsheet;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
  public partial class DemoForm : Form
  {
    #region Event delegates

    /// <summary>
    /// Turns a typed value into a hyperlink when urlRegex matches the whole new text and the cell
    /// has no link yet. A partial match, such as a sentence that only contains an address, leaves
    /// the cell plain.
    /// </summary>
    private void OnCellChanged(object sender, CellChangedEventArgs e)
    {
      if (e.Cell.Hyperlink == null && e.NewData != null)
      {
        string newData = e.NewData.ToString();
        string data = e.Cell.Value.ToString();
        if (urlRegex.IsMatch(newData))
        {
          string match = urlRegex.Match(newData).Value;
          if (match.Length == newData.Length)
          {
            if (match.Contains("@") && !match.Contains("mailto:"))
              match = match.Insert(0, "mailto:");
            else if (!match.Contains("://"))
              match = match.Insert(0, "http://");

            e.Cell.SetHyperlink(match.StartsWith("mailto:") ? HyperlinkType.Email : HyperlinkType.Url, match);
            e.Cell.Hyperlink.ToolTip = "CTRL + Click to follow link.";
          }
        }
      }

      // The sum label is refreshed only when the changed cell lies inside the current selection,
      // because cells outside it cannot change the shown sum.
      if (wbview.Selection.Contains(e.Cell.Column, e.Cell.Row))
        UpdateSumLabel();
    }

    /// <summary>
    /// Clearing a single selected cell that holds an explicit (non-implicit) hyperlink removes only
    /// the link. Cancelling the edit keeps the cell's value, so a second clear is needed to empty
    /// the cell.
    /// </summary>
    private void OnCellChanging(object sender, CellValidationEventArgs e)
    {
      if (e.Cell.Hyperlink != null && e.Cell.Hyperlink.IsImplicit == false && e.NewData == null && IsSingleCellSelected)
      {
        using (this.workbook.StartChangeOperation(this.ActiveSheet))
        {
          e.Cell.RemoveHyperlink();
        }
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Links are followed only while Ctrl is held, which matches the tooltip set in OnCellChanged.
    /// Any exception thrown while following a link is shown in a message box instead of escaping
    /// the handler.
    /// </summary>
    private void OnHyperlinkClicked(object sender, CellEventArgs e)
    {
      if ((Control.ModifierKeys & Keys.Control) != 0)
      {
        Hyperlink link = e.Cell.Hyperlink;

        try
        {
          // A File link whose target is "HelpFile" opens the help topic named by SubTarget rather
          // than starting a process.
          if (link.Type == HyperlinkType.File && link.Target == "HelpFile")
          {
            OpenHelpLink(link.SubTarget);
          }
          else if (link.Type == HyperlinkType.Document)
          {
            // For document links, sheetNameRegex pulls the sheet part out of the target. If that
            // part is empty, the range is looked up on the sheet that is already active.
            string sheetName = sheetNameRegex.Match(link.Target).Value;
            if (!string.IsNullOrEmpty(sheetName))
            ActiveSheet = workbook.Worksheets[sheetName];
            wbview.Selection.Set(ActiveSheet.CellRanges[link.Target]);
          }
          else if (link.Type == HyperlinkType.Url || link.Type == HyperlinkType.Email)
          {
            // Url and Email targets must pass GetAddressUri before being started. A null result is
            // turned into an exception, so the catch below reports it to the user.
            Uri uri = GetAddressUri(link.Type, link.Target);
            if (uri == null)
              throw new InvalidOperationException("The link target is not a valid address.");
            System.Diagnostics.Process.Start(uri.AbsoluteUri);
          }
          else if (MessageBox.Show(string.Format("Do you want to open \"{0}\"?", link.Target), "Open Link",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            System.Diagnostics.Process.Start(link.Target);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
      }
    }

    /// <summary>
    /// Returns an absolute Uri for a link target, or null when the target is null, empty or can't
    /// be parsed after trimming. An Email link is accepted only with the mailto scheme. For other
    /// types, file and UNC addresses are refused, while any other absolute scheme is returned as it
    /// is.
    /// </summary>
    private static Uri GetAddressUri(HyperlinkType type, string target)
    {
      Uri uri;
      if (string.IsNullOrEmpty(target) || !Uri.TryCreate(target.Trim(), UriKind.Absolute, out uri))
        return null;
      bool isMail = uri.Scheme == Uri.UriSchemeMailto;
      if (type == HyperlinkType.Email)
        return isMail ? uri : null;
      if (uri.IsFile || uri.IsUnc || uri.Scheme == Uri.UriSchemeFile)
        return null;
      return uri;
    }

    /// <summary>
    /// Confirmation is asked only when the view already shows a workbook. The header is refreshed
    /// whether or not the user agrees.
    /// </summary>
    private void OnNewWorkbook(object sender, EventArgs e)
    {
      if (this.wbview.Workbook == null || MessageBox.Show(string.Format("This will discard all data in the present workbook.{0}Are you sure you want to continue?", Environment.NewLine),
        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
      {
        InitWorkbook();
      }
      UpdateFormHeader();
    }

    /// <summary>
    /// InitWorkbook runs before loading. If the load throws, the form keeps the workbook
    /// InitWorkbook set up, and currentFileName is cleared so that a later Save asks for a new
    /// name.
    /// </summary>
    private void OnOpenWorkbook(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "MindFusion Workbook (*.mwb)|*.mwb|XML (*.xml)|*.xml";
      ofd.Title = "Open Workbook";
      if (ofd.ShowDialog(this) == DialogResult.OK)
      {
        this.InitWorkbook();
        try
        {
          this.currentFileName = ofd.FileName;
          // The extension is the text from the last dot onward, compared case-insensitively.
          // ".xml" and ".XML" both load as XML, and every other extension goes through
          // LoadFromFile. A name with no dot makes Substring throw, which the catch reports as a
          // failed load.
          string fileext = currentFileName.Substring(currentFileName.LastIndexOf('.'));
          if (fileext.ToLower() == ".xml")
            this.workbook.LoadFromXml(currentFileName);
          else
            this.workbook.LoadFromFile(currentFileName);
        }
        catch (Exception ex)
        {
          this.currentFileName = null;
          MessageBox.Show(string.Format("Load failed.{0}{1}", Environment.NewLine, ex.ToString()),
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        UpdateFormHeader();
        UpdateObjectToolstripVisibility();
      }
    }

    private void OnCloseWorkbook(object sender, EventArgs e)
    {
      CloseWorkbook();
      UpdateFormHeader();
    }

    /// <summary>
    /// With no file name yet, Save falls through to Save As. Otherwise the extension of
    /// currentFileName picks XML or the native format, using the same rule as OnOpenWorkbook.
    /// </summary>
    private void OnSaveWorkbook(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(currentFileName))
      {
        OnSaveWorkbookAs(null, EventArgs.Empty);
        return;
      }

      try
      {
        string fileext = currentFileName.Substring(currentFileName.LastIndexOf('.'));
        if (fileext.ToLower() == ".xml")
          this.workbook.SaveToXml(currentFileName);
        else
          this.workbook.SaveToFile(currentFileName);
      }
      catch (Exception ex)
      {
        MessageBox.Show(string.Format("Save failed.{0}{1}", Environment.NewLine, ex.ToString()),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void OnSaveWorkbookAs(object sender, EventArgs e)
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.Filter = "Workbook (*.mwb)|*.mwb|XML (*.xml)|*.xml";
      sfd.Title = "Save Workbook As";
      if (sfd.ShowDialog(this) == DialogResult.OK)
      {
        // currentFileName is set before saving, so it keeps the new name even when the save
        // throws. The early return in the catch skips only the header update.
        this.currentFileName = sfd.FileName;
        try
        {
          string fileext = currentFileName.Substring(currentFileName.LastIndexOf('.'));
          if (fileext.ToLower() == ".xml")
            this.workbook.SaveToXml(currentFileName);
          else
            this.workbook.SaveToFile(currentFileName);
        }
        catch (Exception ex)
        {
          MessageBox.Show(string.Format("Save failed.{0}{1}", Environment.NewLine, ex.ToString()),
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        UpdateFormHeader();
      }
    }

    /// <summary>
    /// Import replaces the current workbook through InitWorkbook before reading. currentFileName is
    /// not changed, so a later Save goes through Save As unless a name was already set.
    /// </summary>
    private void OnImportWorkbook(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "Office Open XML Workbook (*.xlsx)|*.xlsx|OpenDocument Spreadsheet (*.ods)|*.ods|CSV Text (*.csv)|*.csv";
      ofd.Title = "Import Workbook";
      if (ofd.ShowDialog(this) == DialogResult.OK)
      {
        this.InitWorkbook();

        string well = ofd.FileName;
        // The lowercase extension selects the importer. Anything that is neither ".xlsx" nor
        // ".ods" is treated as CSV and goes through a dialog. If that dialog is cancelled, the
        // form is left with the freshly initialised workbook.
        string fileext = well.Substring(well.LastIndexOf('.')).ToLowerInvariant();
        try
        {
          if (fileext == ".xlsx")
          {
            ExcelImporter importer = new ExcelImporter();
            importer.Import(ofd.FileName, this.workbook);
          }
          else if (fileext == ".ods")
          {
            CalcImporter importer = new CalcImporter();
            importer.Import(ofd.FileName, this.workbook);
          }
          else
          {
            using (CsvImportForm dlg = new CsvImportForm(this.workbook, ofd.FileName))
            {
              if (dlg.ShowDialog() == DialogResult.OK)
                dlg.Import(this.ActiveSheet);
            }
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(string.Format("Import failed.{0}{1}", Environment.NewLine, ex.ToString()),
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        UpdateFormHeader();
      }
    }

    /// <summary>
    /// The extension chooses the exporter. PDF, CSV and image export only write ActiveSheet, while
    /// xlsx, ods, xhtml and mhtml write the whole workbook shown in wbview.
    /// </summary>
    private void OnExportWorkbook(object sender, EventArgs e)
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.Filter = "Image (*.png)|*.png|PDF (*.pdf)|*.pdf|CSV Text (*.csv)|*.csv" +
                           "|XHTML File (*.xhtml)|*.xhtml|MHTML File (*.mhtml)|*.mhtml" +
                           "|Office Open XML Workbook (*.xlsx)|*.xlsx|OpenDocument Spreadsheet (*.ods)|*.ods";
      sfd.Title = "Export Active Worksheet";
      if (sfd.ShowDialog(this) == DialogResult.OK)
      {
        string well = sfd.FileName;
        string fileext = well.Substring(well.LastIndexOf('.')).ToLowerInvariant();
        try
        {
          if (fileext == ".pdf")
          {
            PdfExporter exporter = new PdfExporter();
            exporter.Export(ActiveSheet, sfd.FileName);
          }
          else if (fileext == ".xlsx")
          {
            ExcelExporter exporter = new ExcelExporter();
            exporter.Export(wbview.Workbook, sfd.FileName);
          }
          else if (fileext == ".ods")
          {
            CalcExporter exporter = new CalcExporter();
            exporter.Export(wbview.Workbook, sfd.FileName);
          }
          else if (fileext == ".csv")
          {
            using (CsvExportForm dlg = new CsvExportForm(this.workbook, sfd.FileName))
            {
              if (dlg.ShowDialog() == DialogResult.OK)
                dlg.Export(this.ActiveSheet);
            }
          }
          else if (fileext == ".xhtml")
          {
            HtmlExporter exporter = new HtmlExporter();
            exporter.Export(wbview.Workbook, sfd.FileName);
          }
          else if (fileext == ".mhtml")
          {
            MhtmlExporter exporter = new MhtmlExporter();
            exporter.Export(wbview.Workbook, sfd.FileName);
          }
          else
          {
            // Any extension not matched above, including ".png", ends here as an image of the
            // active sheet with zoom applied.
            ImageExporter exporter = new ImageExporter();
            exporter.EnableZoom = true;
            exporter.Export(ActiveSheet, sfd.FileName);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(string.Format("Export failed.{0}{1}", Environment.NewLine, ex.ToString()),
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// When languagesFolder exists, the result is built from the language code without checking
    /// that the file exists: "DE" gives languagesFolder\Localization.DE.xml. When the folder is
    /// missing, the user may pick any file, and that file is returned whatever lang was asked for.
    /// Null means the user cancelled.
    /// </summary>
    private string GetLocalizationFile(string lang)
    {
      if (Directory.Exists(this.languagesFolder) == false)
      {
        DialogResult result = MessageBox.Show(this,
          "The localization file could not be found. Would you like to search for it manually?", "File not found",
          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (result != DialogResult.OK)
        {
          return null;
        }
        else
        {
          OpenFileDialog dlg = new OpenFileDialog();
          dlg.Filter = "Localization Files (*.xml)|*.xml|All Files|*.*||";
          result = dlg.ShowDialog(this);
          if (result != DialogResult.OK)
          {
            return null;
          }
          else
            return dlg.FileName;
        }
      }
      else
        return Path.Combine(this.languagesFolder, string.Format("Localization.{0}.xml", lang));
    }

    private void OnEnglish(object sender, EventArgs e)
    {
      // A null file means the user cancelled, and the workbook's localization stays as it was. The
      // language handlers below follow the same pattern with their own codes.
      string file = GetLocalizationFile("EN");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnGerman(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("DE");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnSpanish(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("ES");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnFrench(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("FR");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnKorean(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("KO");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnPortuguese(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("PT");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnRussian(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("RU");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    private void OnChinese(object sender, EventArgs e)
    {
      string file = GetLocalizationFile("ZH");
      if (file != null)
      {
        this.workbook.SetLocalizationInfo(file);
      }
    }

    /// <summary>
    /// The printer is created with currentFileName, or "Untitled" when no file name is set.
    /// </summary>
    private void OnPrintPreview(object sender, EventArgs e)
    {
      IWorkbookPrinter printer = CreatePrinter(!string.IsNullOrEmpty(this.currentFileName) ? this.currentFileName : "Untitled");
      printer.PrintPreview(this.workbook);
    }

    private void OnPrint(object sender, EventArgs e)
    {
      IWorkbookPrinter printer = CreatePrinter(!string.IsNullOrEmpty(this.currentFileName) ? this.currentFileName : "Untitled");
      printer.Print(this.workbook);
    }

    private void OnExit(object sender, EventArgs e)
    {
      Application.Exit();
    }

    /// <summary>
    /// Delete Sheet is enabled whenever there is more than one sheet, counting hidden ones.
    /// OnDeleteSheet applies its own stricter check on visible sheets.
    /// </summary>
    private void OnEditMenuItemOpening(object sender, EventArgs e)
    {
      this.deleteSheetToolStripMenuItem.Enabled = this.workbook.Worksheets.Count > 1;
    }

    private void OnUndo(object sender, EventArgs e)
    {
      this.workbook.Undo();
    }

    private void OnRedo(object sender, EventArgs e)
    {
      this.workbook.Redo();
    }

    private void OnSortAscending(object sender, EventArgs e)
    {
      this.SelectedCells.Sort(FastSortOptions(SortOrder.Ascending));
    }

    private void OnSortDescending(object sender, EventArgs e)
    {
      this.SelectedCells.Sort(FastSortOptions(SortOrder.Descending));
    }

    /// <summary>
    /// Undo is switched off and straight back on. Ending on true leaves undo enabled after the
    /// handler finishes.
    /// </summary>
    private void OnClearUndoHistory(object sender, EventArgs e)
    {
      this.workbook.UndoEnabled = false;
      this.workbook.UndoEnabled = true;
    }

    /// <summary>
    /// Cut, copy and paste send the matching Ctrl key strokes, so the control that has focus
    /// carries out the action.
    /// </summary>
    private void OnCut(object sender, EventArgs e)
    {
      SendKeys.Send("^x");
    }

    private void OnCopy(object sender, EventArgs e)
    {
      SendKeys.Send("^c");
    }

    private void OnPaste(object sender, EventArgs e)
    {
      SendKeys.Send("^v");
    }

    private void OnSelectAll(object sender, EventArgs e)
    {
      this.wbview.Selection.SelectAll();
    }

    private void OnFillDownSeries(object sender, EventArgs e)
    {
      // Both quick-fill commands use a linear series with a step of 1. They differ only in
      // direction: down here, right in the next handler.
      this.SelectedCells.FillData(FillType.LinearSeries, FillDirection.Down, FillDate.Day, 1);
    }

    private void OnFillAcrossSeries(object sender, EventArgs e)
    {
      this.SelectedCells.FillData(FillType.LinearSeries, FillDirection.Right, FillDate.Day, 1);
    }

    private void OnFillSeriesShow(object sender, EventArgs e)
    {
      // The dialog is given the current selection, and its chosen type, direction, date unit,
      // step, stop value and trend are passed to FillData only when it closes with OK.
      FillSeriesForm dialog = new FillSeriesForm(this.workbook, this.SelectedCells);
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        this.SelectedCells.FillData(dialog.FillType, dialog.FillDirection, dialog.FillDate, dialog.FillStep, dialog.FillStop, dialog.FillTrend);
      }
    }

    /// <summary>
    /// The composite operation groups the style reset, content clear and the removal of annotations
    /// and hyperlinks. The selection is copied to a list first, so the loop works over a fixed set
    /// of cells while they are changed.
    /// </summary>
    private void OnClearAll(object sender, EventArgs e)
    {
      using (this.workbook.StartCompositeOperation())
      {
        this.SelectedCells.Style.Reset();
        this.SelectedCells.Clear();
        List<Cell> cells = this.SelectedCells.ToList();
        for (int i = cells.Count - 1; i >= 0; --i)
        {
          Cell cell = cells[i];
          if (cell.Annotation != null)
            cell.RemoveAnnotation();
          if (cell.Hyperlink != null)
            cell.RemoveHyperlink();
        }
      }
    }

    private void OnClearContents(object sender, EventArgs e)
    {
      using (this.workbook.StartChangeOperation(this.ActiveSheet))
      {
        this.SelectedCells.Clear();
      }
    }

    private void OnClearFormats(object sender, EventArgs e)
    {
      using (this.workbook.StartChangeOperation(this.ActiveSheet))
      {
        this.SelectedCells.Style.Reset();
      }
    }

    /// <summary>
    /// Only annotations are removed; values, styles and hyperlinks stay. The selection is copied to
    /// a list before the loop, as in OnClearAll.
    /// </summary>
    private void OnClearAnnotations(object sender, EventArgs e)
    {
      using (this.workbook.StartChangeOperation(this.ActiveSheet))
      {
        List<Cell> cells = this.SelectedCells.ToList();
        for (int i = cells.Count - 1; i >= 0; --i)
        {
          Cell cell = cells[i];
          if (cell.Annotation != null)
            cell.RemoveAnnotation();
        }
      }
    }

    /// <summary>
    /// The sheet is removed only if at least two sheets are visible, so the last visible sheet can
    /// never be deleted.
    /// </summary>
    private void OnDeleteSheet(object sender, EventArgs e)
    {
      if (this.workbook.Worksheets.Where(w => w.Visible).Count() > 1)
      {
        this.workbook.Worksheets.Remove(this.ActiveSheet);
      }
    }

    /// <summary>
    /// Row and column counts come from the selection's extent, with Math.Abs so the order of the
    /// edges does not matter. For example, Top 3 and Bottom 5 remove 1 + 2 = 3 rows starting at row
    /// 3. A dialog result not listed leaves the sheet untouched.
    /// </summary>
    private void OnDeleteCells(object sender, EventArgs e)
    {
      var dlg = new DeleteCellsForm(this.workbook);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        using (this.workbook.StartChangeOperation(this.ActiveSheet))
        {
          switch (dlg.Result)
          {
            case CellsFormResult.CellsShiftedLeft:
              SelectedCells.Remove(ShiftDirection.Left);
              break;
            case CellsFormResult.CellsShiftedUp:
              SelectedCells.Remove(ShiftDirection.Up);
              break;
            case CellsFormResult.EntireRow:
              ActiveSheet.Rows.Remove(SelectedCells.Top, 1 + Math.Abs(SelectedCells.Top - SelectedCells.Bottom));
              break;
            case CellsFormResult.EntireColumn:
              ActiveSheet.Columns.Remove(SelectedCells.Left, 1 + Math.Abs(SelectedCells.Right - SelectedCells.Left));
              break;
          }
        }
      }
    }

    private void OnFind(object sender, EventArgs e)
    {
      ShowFindReplaceForm();
    }

    private void OnReplace(object sender, EventArgs e)
    {
      ShowFindReplaceForm();
    }

    /// <summary>
    /// Find and Replace both open the same modal dialog, starting from the active cell.
    /// </summary>
    private void ShowFindReplaceForm()
    {
      FindReplaceForm dlg = new FindReplaceForm(this.workbook, this.ActiveCell);
      // A found cell may sit on another sheet, so the view switches to that sheet first, then
      // makes the cell active and scrolls to it. The cell is then stored back in the dialog's
      // CurrentCell, so the dialog holds the last cell found.
      dlg.CellFound += delegate(object s1, CellEventArgs e1)
                         {
                           if (e1.Cell.Worksheet != ActiveSheet)
                             this.ActiveSheet = e1.Cell.Worksheet;
                           this.ActiveCell = e1.Cell;
                           wbview.BringIntoView(e1.Cell);
                           ((FindReplaceForm)s1).CurrentCell = e1.Cell;
                         };
      // Activation moves the view in the same way, but leaves the dialog's CurrentCell unchanged.
      dlg.CellActivated += delegate(object s1, CellEventArgs e1)
                         {
                           if (e1.Cell.Worksheet != ActiveSheet)
                             this.ActiveSheet = e1.Cell.Worksheet;
                           this.ActiveCell = e1.Cell;
                           wbview.BringIntoView(e1.Cell);
                         };
      dlg.ShowDialog(this);
    }

    private void OnStandardToolbarCheckChanged(object sender, EventArgs e)
    {
      this.tstStandard.Visible = (sender as ToolStripMenuItem).Checked;
    }

    private void OnFormulaToolBarCheckedChanged(object sender, EventArgs e)
    {
      this.wbview.ShowFormulaBar = (sender as ToolStripMenuItem).Checked;
    }

    private void OnFormattingToolbarCheckChanged(object sender, EventArgs e)
    {
      this.tstFormat.Visible = (sender as ToolStripMenuItem).Checked;
    }

    /// <summary>
    /// The object properties toolbar shows only when its menu item is checked and at least one
    /// object is selected.
    /// </summary>
    private void OnObjectPropertiesToolbarCheckChanged(object sender, EventArgs e)
    {
      this.tstObjectProperties.Visible =
        (sender as ToolStripMenuItem).Checked && wbview.Selection.Objects.Count > 0;
    }

    private void OnStatusToolbarCheckChanged(object sender, EventArgs e)
    {
      this.stsMain.Visible = (sender as ToolStripMenuItem).Checked;
    }

    private void OnShowHeadersChanged(object sender, EventArgs e)
    {
      this.wbview.ShowHeaders = this.columnRowHeadersToolStripMenuItem.Checked;
    }

    /// <summary>
    /// The grid toggle exists both as a toolbar button and as a menu item. Whichever raised the
    /// event sets ShowGridLines and copies its state to the other. The ignoreChanges guard stops
    /// that copied Checked value from running this handler again.
    /// </summary>
    private void OnShowGridChanged(object sender, EventArgs e)
    {
      if (this.ignoreChanges) return;

      this.ignoreChanges = true;
      if (sender == this.showGridToolStripButton)
      {
        this.wbview.ShowGridLines = this.showGridToolStripButton.Checked;
        this.gridLinesToolStripMenuItem.Checked = this.showGridToolStripButton.Checked;
      }
      else if (sender == this.gridLinesToolStripMenuItem)
      {
        this.wbview.ShowGridLines = this.gridLinesToolStripMenuItem.Checked;
        this.showGridToolStripButton.Checked = this.gridLinesToolStripMenuItem.Checked;
      }
      this.ignoreChanges = false;
    }

    private void OnViewFilterChanged(object sender, EventArgs e)
    {
      if (this.ignoreChanges) return;
      this.ignoreChanges = true;
        this.wbview.ShowAutoFilterRange = this.viewFilterToolStripMenuItem.Checked;
      this.ignoreChanges = false;
    }

    /// <summary>
    /// Column and row breaks are disabled on column 0 and row 0, where OnInsertPageBreak refuses to
    /// place a break. The combined page-break item counts as checked only when both the active
    /// cell's column and its row have a break. ignoreChanges is set while the items are filled in,
    /// so the break handlers don't rewrite the sheet.
    /// </summary>
    private void OnInsertMenuOpening(object sender, EventArgs e)
    {
      this.columnBreakToolStripMenuItem.Enabled = this.ActiveCell.Column != 0;
      this.rowBreakToolStripMenuItem.Enabled = this.ActiveCell.Row != 0;

      this.ignoreChanges = true;
      this.pageBreakToolStripMenuItem.Checked = this.ActiveSheet.Columns[this.ActiveCell.Column].PageBreak &&
        this.ActiveSheet.Rows[this.ActiveCell.Row].PageBreak;

      this.columnBreakToolStripMenuItem.Checked = 
        this.ActiveSheet.Columns[this.ActiveCell.Column].PageBreak;

      this.rowBreakToolStripMenuItem.Checked = 
        this.ActiveSheet.Rows[this.ActiveCell.Row].PageBreak;
      this.ignoreChanges = false;
    }

    /// <summary>
    /// The insert size follows the same rule as deleting cells. An InvalidOperationException from
    /// the insert is shown to the user, and the return still disposes the change operation through
    /// the using block.
    /// </summary>
    private void OnInsertCells(object sender, EventArgs e)
    {
      var dlg = new InsertCellsForm(this.workbook);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        using (this.workbook.StartChangeOperation(this.ActiveSheet))
        {
          try
          {
            switch (dlg.Result)
            {
              case CellsFormResult.CellsShiftedRight:
                SelectedCells.Insert(PushDirection.Right);
                break;
              case CellsFormResult.CellsShiftedDown:
                SelectedCells.Insert(PushDirection.Down);
                break;
              case CellsFormResult.EntireRow:
                ActiveSheet.Rows.Insert(SelectedCells.Top, 1 + Math.Abs(SelectedCells.Top - SelectedCells.Bottom));
                break;
              case CellsFormResult.EntireColumn:
                ActiveSheet.Columns.Insert(SelectedCells.Left, 1 + Math.Abs(SelectedCells.Right - SelectedCells.Left));
                break;
            }
          }
          catch (InvalidOperationException ex)
          {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }
      }
    }

    /// <summary>
    /// As many rows are inserted as the selection is tall, at its top row. For example, Top 2 and
    /// Bottom 4 insert 3 rows at row 2 and push the selected rows down.
    /// </summary>
    private void OnInsertRows(object sender, EventArgs e)
    {
      using (this.workbook.StartChangeOperation(this.ActiveSheet))
      {
        try
        {
          ActiveSheet.Rows.Insert(SelectedCells.Top, 1 + Math.Abs(SelectedCells.Top - SelectedCells.Bottom));
        }
        catch (InvalidOperationException ex)
        {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }
    }

    private void OnInsertColumns(object sender, EventArgs e)
    {
      using (this.workbook.StartChangeOperation(this.ActiveSheet))
      {
        try
        {
          ActiveSheet.Columns.Insert(SelectedCells.Left, 1 + Math.Abs(SelectedCells.Right - SelectedCells.Left));
        }
        catch (InvalidOperationException ex)
        {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }
    }

    /// <summary>
    /// The insert index comes from the chosen position. AfterCurrent uses the active sheet's index
    /// + 1, BeforeCurrent uses the active sheet's index, and SelectedIndex uses the dialog's index.
    /// </summary>
    private void OnInsertSheet(object sender, EventArgs e)
    {
      var dlg = new InsertWorksheetForm(this.workbook);
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        Worksheet sheet = null;
        using (this.workbook.StartCompositeOperation())
        {
          int index = -1;
          switch (dlg.Position)
          {
            case InsertWorksheetPosition.AfterCurrent:
              index = this.workbook.Worksheets.IndexOf(ActiveSheet) + 1;
              break;
            case InsertWorksheetPosition.BeforeCurrent:
              index = this.workbook.Worksheets.IndexOf(ActiveSheet);
              break;
            case InsertWorksheetPosition.SelectedIndex:
              index = dlg.Index;
              break;
          }

          // One sheet takes the name typed in the dialog. Several sheets get default names and go
          // into consecutive indices, which keeps them in order. For example, with the active
          // sheet at index 1 and AfterCurrent, three sheets land at indices 2, 3 and 4.
          if (dlg.NumberOfSheets == 1)
          {
            sheet = this.workbook.Worksheets.Insert(index, dlg.SheetName);
          }
          else
          {
            for (int i = 0; i < dlg.NumberOfSheets; ++i)
            {
              sheet = this.workbook.Worksheets.Insert(index++);
            }
          }
        }
        // After the composite operation has closed, the last inserted sheet becomes the active
        // one.
        this.wbview.ActiveWorksheet = sheet;
      }
    }

    /// <summary>
    /// The break goes on the bottom-right cell of a merged range, so it falls after the whole
    /// merge.
    /// </summary>
    private void OnInsertPageBreak(object sender, EventArgs e)
    {
      if (ignoreChanges) return;
      ignoreChanges = true;

      int row = ActiveCell.Row;
      int col = ActiveCell.Column;

      if (ActiveCell.IsMerged)
      {
        var rng = ActiveSheet.GetMergedCell(ActiveCell);
        row = rng.Bottom;
        col = rng.Right;
      }

      // Row 0 or column 0 cannot take this break. The item is unchecked and the sheet is left
      // unchanged.
      if (col == 0 || row == 0)
      {
        pageBreakToolStripMenuItem.Checked = false;
        ignoreChanges = false;
        return;
      }

      // The combined item sets both the column break and the row break. The separate column and
      // row items are then updated from the sheet to match.
      ActiveSheet.Columns[col].PageBreak = pageBreakToolStripMenuItem.Checked;
      ActiveSheet.Rows[row].PageBreak = pageBreakToolStripMenuItem.Checked;
      columnBreakToolStripMenuItem.Checked = ActiveSheet.Columns[col].PageBreak;
      rowBreakToolStripMenuItem.Checked = ActiveSheet.Rows[row].PageBreak;
      ignoreChanges = false;
    }

    /// <summary>
    /// The menu item and the context menu item for column breaks are kept in step, whichever of
    /// them raised the event. The combined page-break item is then rechecked from the sheet's own
    /// column and row break state.
    /// </summary>
    private void OnInsertColumnBreak(object sender, EventArgs e)
    {
      if (ignoreChanges) return;
      ignoreChanges = true;

      if (sender == this.columnBreakToolStripMenuItem)
        this.pageBreakColumnsContextItem.Checked = this.columnBreakToolStripMenuItem.Checked;
      else
        this.columnBreakToolStripMenuItem.Checked = this.pageBreakColumnsContextItem.Checked;

      int r = ActiveCell.Row;
      int c = ActiveCell.Column;
      if (ActiveCell.IsMerged)
      {
        var rng = ActiveSheet.GetMergedCell(ActiveCell);
        r = rng.Bottom;
        c = rng.Right;
      }
      ActiveSheet.Columns[c].PageBreak = columnBreakToolStripMenuItem.Checked;
      pageBreakToolStripMenuItem.Checked = ActiveSheet.Columns[c].PageBreak && ActiveSheet.Rows[r].PageBreak;
      ignoreChanges = false;
    }

    /// <summary>
    /// Works like OnInsertColumnBreak, but for the row break below a merged range's bottom row. The
    /// menu item and its context menu twin are kept in step.
    /// </summary>
    private void OnInsertRowBreak(object sender, EventArgs e)
    {
      if (ignoreChanges) return;
      ignoreChanges = true;

      if (sender == this.rowBreakToolStripMenuItem)
        this.pageBreakRowsContextItem.Checked = this.rowBreakToolStripMenuItem.Checked;
      else
        this.rowBreakToolStripMenuItem.Checked = this.pageBreakRowsContextItem.Checked;

      int r = ActiveCell.Row;
      int c = ActiveCell.Column;
      if (ActiveCell.IsMerged)
      {
        var rng = ActiveSheet.GetMergedCell(ActiveCell);
        r = rng.Bottom;
        c = rng.Right;
      }
      ActiveSheet.Rows[r].PageBreak = rowBreakToolStripMenuItem.Checked;
      pageBreakToolStripMenuItem.Checked = ActiveSheet.Columns[c].PageBreak && ActiveSheet.Rows[r].PageBreak;
      ignoreChanges = false;
    }

    #endregion
  }
}
