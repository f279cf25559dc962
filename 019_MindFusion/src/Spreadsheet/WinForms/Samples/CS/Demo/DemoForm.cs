/*
 * Hosts a WorkbookView inside a form with menus, toolbars, context menus and a status strip, and
 * drives spreadsheet editing from them. The constructor runs in a fixed order: it creates the
 * controls, fixes the top strip layout, resolves the help file and localization paths, and fills
 * the font, size, zoom and line-style combo boxes. It then subscribes to the view's events, builds
 * the workbook and its sample data with undo turned off, and refreshes the status labels and
 * caption. ProcessCmdKey maps formatting shortcuts to toolbar buttons and sends the Apps key to
 * ProcessContextMenuKey, which picks a context menu from the shape of the selection. OpenHelpLink
 * repeats the help file lookup if the first one found nothing, then opens the requested topic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
	public partial class DemoForm : Form
	{
        /// <summary>
        /// The constructor uses this right after InitWorkbook, to turn undo off and back on around
        /// CreateData, so it must be non-null by then.
        /// </summary>
        private Workbook workbook;
        private Annotation createdAnnotation;
        private Command annotationCreateCommand;
        private bool ignoreChanges;
        private string cachedCurrencyFormat;
        /// <summary>
        /// Set only once, in the constructor, to an anonymous object holding the form's horizontal
        /// and vertical DPI. It is typed as object, so its DpiX and DpiY members are not reachable
        /// through static typing outside the constructor.
        /// </summary>
        private readonly object resolution;
        /// <summary>
        /// Filled by InitializePaths. If that finds nothing, the value is null or empty, and
        /// OpenHelpLink tries the lookup again before showing help.
        /// </summary>
        private string helpFilePath;
        /// <summary>
        /// Holds the Localization directory found at startup, or its Spreadsheet subfolder when one
        /// exists. It stays null when no Localization directory is found.
        /// </summary>
        private string languagesFolder;
        /// <summary>
        /// Container for the form's designer components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The controls from here on belong to the form's layout. The constructor reads many of
        /// them right after InitializeComponent, so they must all exist once that call returns.
        /// </summary>
        private MenuStrip mnuMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private ToolStripMenuItem localizeToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem germanToolStripMenuItem;
        private ToolStripMenuItem spanishToolStripMenuItem;
        private ToolStripMenuItem frenchToolStripMenuItem;
        private ToolStripMenuItem koreanToolStripMenuItem;
        private ToolStripMenuItem portugueseToolStripMenuItem;
        private ToolStripMenuItem russianToolStripMenuItem;
        private ToolStripMenuItem chineseToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem toolbarsToolStripMenuItem;
        private ToolStripMenuItem standardToolStripMenuItem;
        private ToolStripMenuItem formulaBarToolStripMenuItem1;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripMenuItem cellsToolStripMenuItem;
        private ToolStripMenuItem rowsToolStripMenuItem;
        private ToolStripMenuItem columnsToolStripMenuItem;
        private ToolStripMenuItem sheetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem hyperlinkToolStripMenuItem;
        private ToolStripMenuItem annToolStripMenuItem;
        private ToolStripMenuItem clearUndoHistroyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem pictureToolStripMenuItem;
        private ToolStripMenuItem chartToolStripMenuItem;
        private ToolStripMenuItem formatToolStripMenuItem;
        private ToolStrip tstStandard;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton helpToolStripButton;
        private ToolStripContainer toolStripContainer1;
        /// <summary>
        /// The spreadsheet view itself. The constructor subscribes to its events, and ProcessCmdKey
        /// and ProcessContextMenuKey read its IsEditing and Selection.
        /// </summary>
        private WorkbookView wbview;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton printPreviewToolStripButton;
        private ToolStripButton undoToolStripButton;
        private ToolStripButton redoToolStripButton;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton pictureToolStripButton;
        private ToolStripButton hyperlinkToolStripButton;
        private ToolStripButton chartToolStripButton;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpAboutToolStripMenuItem;
        private ToolStrip tstFormat;
        private ToolStripButton formatToolStripButton;
        private ToolStripComboBox fontNameToolStripComboBox;
        private ToolStripComboBox fontSizeToolStripComboBox;
        private ToolStripButton boldToolStripButton;
        private ToolStripButton italicToolStripButton;
        private ToolStripMenuItem clearDirectFormattingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem formatCellsToolStripMenuItem1;
        private ToolStripMenuItem formatRowToolStripMenuItem;
        private ToolStripMenuItem formatColumnToolStripMenuItem;
        private ToolStripMenuItem formatSheetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem formatMergeCellsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Zoom percentages. The list is bound in the constructor and shows 100 at startup.
        /// </summary>
        private ToolStripComboBox zoomToolStripComboBox;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripSeparator toolStripSeparator47;
        private ToolStripButton leftAlignToolStripButton;
        private ToolStripButton centerAlignToolStripButton;
        private ToolStripButton rightAlignToolStripButton;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton mergeToolStripButton;
        private ToolStripButton currencyToolStripButton;
        private ToolStripButton percentToolStripButton;
        private ToolStripButton decIncreaseToolStripButton;
        private ToolStripButton decDecreaseToolStripButton;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton idtDecreaseToolStripButton;
        private ToolStripButton idtIncreaseToolStripButton;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem formattingToolStripMenuItem;
        /// <summary>
        /// Context menu for ordinary cell ranges. ProcessContextMenuKey falls back to it when the
        /// selection is not a sheet, whole rows or whole columns.
        /// </summary>
        private ContextMenuStrip ctxCells;
        private ToolStripMenuItem insertCellContextItem;
        /// <summary>
        /// Context menu for selections that span every column, that is, whole rows.
        /// </summary>
        private ContextMenuStrip ctxRows;
        private ToolStripMenuItem insertRowsCotnextItem;
        /// <summary>
        /// Context menu for selections that span every row, that is, whole columns.
        /// </summary>
        private ContextMenuStrip ctxColumns;
        private ToolStripMenuItem insertColumnsContextItem;
        private ToolStripMenuItem cutCellContextItem;
        private ToolStripMenuItem copyCellContextItem;
        private ToolStripMenuItem pasteCellContextItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem deleteCellContextItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem insertCmntCellContextItem;
        private ToolStripMenuItem deleteCmntCellContextItem;
        private ToolStripMenuItem showCmntCellContextItem;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem insertHypCellContextItem;
        private ToolStripMenuItem deleteHypCellContextItem;
        private ToolStripMenuItem clearFmtCellContextItem;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem formatCellContextItem;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem fillToolStripMenuItem;
        private ToolStripMenuItem fillDownToolStripMenuItem;
        private ToolStripMenuItem fillAcrossToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem clearAllToolStripMenuItem;
        private ToolStripMenuItem clearContentsToolStripMenuItem;
        private ToolStripMenuItem clearFormatsToolStripMenuItem1;
        private ToolStripMenuItem clearAnnotationsToolStripMenuItem;
        private ToolStripMenuItem deleteSheetToolStripMenuItem;
        private ToolStripMenuItem deleteCellsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem fillSeriesToolStripMenuItem;
        private ToolStripMenuItem rowHeightToolStripMenuItem;
        private ToolStripMenuItem rowAutoFitToolStripMenuItem;
        private ToolStripMenuItem rowHideToolStripMenuItem;
        private ToolStripMenuItem rowUnhideToolStripMenuItem;
        private ToolStripMenuItem columnWidthToolStripMenuItem;
        private ToolStripMenuItem columnAutoFitToolStripMenuItem1;
        private ToolStripMenuItem columnHideToolStripMenuItem1;
        private ToolStripMenuItem columnUnhideToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem formatCellsRowsContextItem;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem heightRowContextItem;
        private ToolStripMenuItem autoFitRowsContextItem;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem deleteRowsContextItem;
        private ToolStripMenuItem formatCellsColumnsContextItem;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem widthColumnsContextItem;
        private ToolStripMenuItem autoFitColumnsContextItem;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem deleteColumnsContextItem;
        private ToolStripMenuItem cutRowsContextItem;
        private ToolStripMenuItem copyRowsContextItem;
        private ToolStripMenuItem pasteRowsContextItem;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem hideRowsContextItem;
        private ToolStripMenuItem showRowsContextItem;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripMenuItem hideColumnsContextItem;
        private ToolStripMenuItem showColumnsContextItem;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripMenuItem cutColumnsContextItem;
        private ToolStripMenuItem copyColumnsContextItem;
        private ToolStripMenuItem pasteColumnsContextItem;
        private ToolStripMenuItem sheetRenameToolStripMenuItem;
        /// <summary>
        /// Context menu for sheet tabs. ProcessContextMenuKey shows it when IsSheetSelected is
        /// true.
        /// </summary>
        private ContextMenuStrip ctxSheets;
        private ToolStripMenuItem renameSheetContextItem;
        private ToolStripMenuItem conditinalFormattingToolStripMenuItem;
        private ToolStrip stsMain;
        private ToolStripStatusLabel selectionToolStripStatusLabel;
        private ToolStripStatusLabel sumToolStripStatusLabel;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem namedRangeToolStripMenuItem;
        private ToolStripMenuItem defineNewaToolStripMenuItem;
        private ToolStripMenuItem manageNamesToolStripMenuItem;
        private ToolStripMenuItem dataToolStripMenuItem;
        private ToolStripMenuItem validationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripButton showGridToolStripButton;
        private ToolStripMenuItem gridLinesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem freezeToolStripMenuItem;
        private ToolStrip tstObjectProperties;
        private ToolStripMenuItem objectPropertiesToolStripMenuItem;
        private ToolStripComboBox objectLineStyleToolStripComboBox;
        private ToolStripTextBox objectLineSizeToolStripTextBox;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripDropDownButton objectAnchorToolStripDropDownButton;
        private ToolStripMenuItem objectAnchorToPageToolStripMenuItem;
        private ToolStripMenuItem objectAnchorToCellToolStripMenuItem;
        private ToolStripButton objectForwardToolStripButton;
        private ToolStripButton objectBackwardsToolStripButton;
        private ToolStripButton objectToFrontToolStripButton;
        private ToolStripButton objectToBackToolStripButton;
        private ToolStripSplitButton bordersToolStripSplitButton;
        private ToolStripMenuItem bordersNoneToolStripMenuItem;
        private ToolStripMenuItem bordersOuterToolStripMenuItem;
        private ToolStripMenuItem bordersDiagonalsToolStripMenuItem;
        private ToolStripMenuItem bordersAllToolStripMenuItem;
        private ToolStripSplitButton objectLineColorToolStripSplitButton;
        private ToolStripSplitButton objectFillColorToolStripSplitButton;
        private ToolStripSplitButton backgroundToolStripSplitButton;
        private ToolStripSplitButton fontColorToolStripSplitButton;
        private ToolStripButton underlineToolStripButton;
        private ToolStripMenuItem deleteSheetContextItem;
        private ToolStripMenuItem helpTopicsToolStripMenuItem;
        private ContextMenuStrip ctxObjects;
        private ToolStripMenuItem deleteObjectContextItem;
        private ToolStripSplitButton valignSplitButton;
        private ToolStripMenuItem valignTopToolStripMenuItem;
        private ToolStripMenuItem valignMiddleToolStripMenuItem;
        private ToolStripMenuItem valignBottomToolStripMenuItem;
        private ToolStripMenuItem sampleWorkbookToolStripMenuItem;
        private ToolStripMenuItem bordersLeftToolStripMenuItem;
        private ToolStripMenuItem bordersTopToolStripMenuItem;
        private ToolStripMenuItem bordersRightToolStripMenuItem;
        private ToolStripMenuItem bordersBottomToolStripMenuItem;
        private ToolStripMenuItem sheetHideToolStripMenuItem;
        private ToolStripMenuItem sheetUnhideToolStripMenuItem;
        private ToolStripMenuItem hideSheetContextItem;
        private ToolStripMenuItem unhideSheetContextItem;
        private ToolStripMenuItem pageBreakToolStripMenuItem;
        private ToolStripMenuItem columnBreakToolStripMenuItem;
        private ToolStripMenuItem rowBreakToolStripMenuItem;
        private ToolStripMenuItem pageBreakRowsContextItem;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem pageBreakColumnsContextItem;
        private ToolStripMenuItem chartPropertiesObjectContextItem;
        private ToolStripMenuItem sortToolStripMenuItem;
        private ToolStripButton sortToolStripButton;
        private ToolStripButton sortUpToolStripButton;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripMenuItem columnRowHeadersToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripMenuItem replaceToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem outlineToolStripMenuItem;
        private ToolStripMenuItem groupToolStripMenuItem;
        private ToolStripMenuItem ungroupToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem1;
        private ToolStripMenuItem filterParentToolStripMenuItem;
        private ToolStripMenuItem filterToolStripMenuItem;
        private ToolStripMenuItem clearFilterToolStripMenuItem;
        private ToolStripMenuItem applyFilterToolStripMenuItem;
        private ToolStripMenuItem viewFilterToolStripMenuItem;

        /// <summary>
        /// Starts as an empty string rather than null, so code that reads it before any file is
        /// named gets a non-null value.
        /// </summary>
        string currentFileName = "";

        /// <summary>
        /// Defines a dictionary, where the key is the <see cref="ToolStripSplitButton"/> 
        /// object of the <see cref="DemoForm"/>, and the value is an associated <see cref="ListBox"/>.
        /// </summary>
        Dictionary<ToolStripSplitButton, ListBox> splits =
            new Dictionary<ToolStripSplitButton, ListBox>();

		/// <summary>
		/// Each step below relies on the ones before it: controls first, then paths and DPI, then
		/// data sources, then event wiring, then the workbook and its data, then label and caption
		/// refresh.
		/// </summary>
		public DemoForm()
		{
			// Must come first, because every later line touches controls that this call creates.
			InitializeComponent();
            // For Mono, which lays the top strips out before they have their widths and then keeps items and strips where they were.
            foreach (ToolStrip strip in this.toolStripContainer1.TopToolStripPanel.Controls)
            {
                // GetPreferredSize with Size.Empty asks for the width the strip needs with no
                // constraint. PerformLayout then places the items again at that width.
                strip.Width = strip.GetPreferredSize(Size.Empty).Width;
                strip.PerformLayout();
            }

            // Resolves the help file and localization paths before any menu or key handler can
            // need them.
            InitializePaths();
            
            // Reading Handle forces the window handle to be created if it does not exist yet. The
            // using block disposes the Graphics once the DPI values are copied out.
            using (Graphics graphics = Graphics.FromHwnd(this.Handle))
            {
                // DpiX and DpiY are copied into an anonymous object. For example, a display at
                // 100% scaling typically reports 96 for both.
                this.resolution = new { graphics.DpiX, graphics.DpiY };
            }     
            
            // Keeps only families that support the Regular style. Distinct drops any repeated
            // family name. The query is lazy and is first enumerated by ToList when it is bound
            // below.
            IEnumerable<string> fontNames = FontFamily.Families
                .Cast<FontFamily>()
                .Where((ff) => ff.IsStyleAvailable(FontStyle.Regular))
                .Select((ff) => ff.Name)
                .Distinct();

            // Mono parents a strip's hosted combo boxes only at the strip's first layout and binds their
            // lists then, selecting entry 0 again; with the form's binding context they bind here.
            this.fontNameToolStripComboBox.ComboBox.BindingContext = this.fontSizeToolStripComboBox.ComboBox.BindingContext =
                this.zoomToolStripComboBox.ComboBox.BindingContext = this.BindingContext;
            // ToList turns the lazy query into a concrete list, so the combo box binds to a fixed
            // snapshot of the installed fonts.
            this.fontNameToolStripComboBox.ComboBox.DataSource = fontNames.ToList();
            // Fixed point sizes offered in the font size box. They are bound as ints, not strings.
            this.fontSizeToolStripComboBox.ComboBox.DataSource = new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            this.zoomToolStripComboBox.ComboBox.DataSource = new int[] { 20, 50, 75, 100, 150, 200, 300, 400 };
            // Set after DataSource, because binding selects the first entry, 20. Setting Text
            // afterwards makes the box show 100 instead.
            this.zoomToolStripComboBox.ComboBox.Text = "100";

            // DefaultItem is the item whose click fires when the button part of the split button
            // is pressed, so the bare button applies middle vertical alignment.
            this.valignSplitButton.DefaultItem = this.valignMiddleToolStripMenuItem;
            // Likewise, a click on the bare borders button applies outer borders.
            this.bordersToolStripSplitButton.DefaultItem = this.bordersOuterToolStripMenuItem;

            InitColorSplitButtons();

            // Union puts "Automatic" first and the DashStyle names after it in enum order,
            // removing any duplicates. Index 0 therefore means automatic, and index n maps to the
            // DashStyle with value n - 1. For example, index 1 is Solid (0) and index 2 is Dash
            // (1).
            this.objectLineStyleToolStripComboBox.ComboBox.DataSource = 
                new string[] { "Automatic" }
                .Union(Enum.GetNames(typeof(DashStyle)))
                .ToList();
            // Owner-draw fixed mode hands the painting of each entry to OnStyleComboDrawItem,
            // while every item keeps the same height.
            this.objectLineStyleToolStripComboBox.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.objectLineStyleToolStripComboBox.ComboBox.DrawItem += new DrawItemEventHandler(OnStyleComboDrawItem);

            // These handlers are attached before InitWorkbook and CreateData run, so any of these
            // events raised while the workbook is built and filled already reach them.
            this.wbview.SelectionChanged += new EventHandler(this.OnWorkbookViewSelectionChanged);
            this.wbview.CellClicked += new EventHandler<CellMouseEventArgs>(this.OnWorkbookViewCellClicked);
            this.wbview.ColumnClicked += new EventHandler<ColumnMouseEventArgs>(this.OnWorkbookViewColumnClicked);
            this.wbview.RowClicked += new EventHandler<RowMouseEventArgs>(this.OnWorkbookViewRowClicked);
            this.wbview.ObjectClicked += new EventHandler<ObjectMouseEventArgs>(this.OnWorkbookViewObjectClicked);
            this.wbview.InplaceEditEnded += new EventHandler<InplaceEditEventArgs>(this.OnWorkbookViewInplaceEditEnded);
            this.wbview.ActiveCellChanged += new EventHandler(this.OnWorkbookViewActiveCellChanged);
            this.wbview.ActiveWorksheetChanged += new EventHandler(this.OnWorkbookViewActiveWorksheetChanged);
            this.wbview.WorksheetTabClicked += new EventHandler<WorksheetMouseEventArgs>(this.OnWorkbookViewWorksheetTabClicked);
            this.wbview.WorksheetRemoved += new EventHandler<WorksheetEventArgs>(this.OnWorkbookViewWorksheetRemoved);
            this.wbview.WorksheetRemoving += new EventHandler<WorksheetValidationEventArgs>(this.OnWorkbookViewWorksheetRemoving);
            this.wbview.WorksheetAdded += new EventHandler<WorksheetEventArgs>(this.OnWorkbookViewWorksheetAdded);
            this.wbview.HyperlinkClicked += new EventHandler<CellEventArgs>(this.OnHyperlinkClicked);

            // Must assign this.workbook, since the next statement dereferences it.
            this.InitWorkbook();
            
            // Undo is off while the sample data is written, so those edits are not recorded as
            // undoable steps. It is switched back on right after, so the user's own edits are
            // recorded.
            this.workbook.UndoEnabled = false;
            this.CreateData();
            this.workbook.UndoEnabled = true;

            // Runs only after the data exists, so the selection text, the sum and the caption
            // reflect the filled workbook.
            this.UpdateSelectionLabel();
            this.UpdateSumLabel();
            this.UpdateFormHeader();
		}

        /// <summary>
        /// Finds the help file and the localization directory.
        /// </summary>
        private void InitializePaths()
        {
            // May leave helpFilePath null or empty when the file is not found. OpenHelpLink
            // handles that case by searching again.
            helpFilePath = FindFileLocation(Application.StartupPath, helpFileName);

            // Prefers a Spreadsheet subfolder of the Localization directory. For example,
            // Localization becomes Localization\Spreadsheet when that subfolder exists; otherwise
            // the Localization folder itself is kept.
            languagesFolder = FindDirectoryLocation("Localization");
            if (languagesFolder != null)
            {
                string path = System.IO.Path.Combine(languagesFolder, "Spreadsheet");
                if (System.IO.Directory.Exists(path))
                {
                    languagesFolder = path;
                }
            }
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A Message, passed by reference, that represents the window message to process.</param>
        /// <param name="keyData">One of the Keys values that represents the key to process.</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries the modifier flags, so each case matches only that exact
            // combination. Ctrl+Shift+B, for example, does not match the Ctrl+B case.
            switch (keyData)
            {
                case Keys.Control | Keys.B:
                    // PerformClick raises the bold button's Click event, so the shortcut runs the
                    // same code as clicking the button. Returning true marks the key as handled,
                    // so no other control sees it.
                    this.boldToolStripButton.PerformClick();
                    return true;

                case Keys.Control | Keys.I:
                    this.italicToolStripButton.PerformClick();
                    return true;

                case Keys.Control | Keys.U:
                    this.underlineToolStripButton.PerformClick();
                    return true;

                // The Apps key is the keyboard's context menu key. There is no mouse position for
                // it, so the menu is placed by ProcessContextMenuKey.
                case Keys.Apps:
                    this.ProcessContextMenuKey();
                    return true;

                // WorkbookView handles itself copy-cut-paste-selectAll-undo keys
                case Keys.Control | Keys.C:
                case Keys.Control | Keys.X:
                case Keys.Control | Keys.V:
                    // Returning false without calling base skips the form-level shortcut handling.
                    // The key then reaches the focused WorkbookView, which does its own clipboard
                    // work.
                    return false;

                case Keys.Control | Keys.A:
                case Keys.Control | Keys.Z:
                    // During in-place editing, Ctrl+A and Ctrl+Z are left to the editor, so they
                    // select or undo text within the cell instead of acting on the sheet.
                    if (this.wbview.IsEditing)
                    {
                        return false;
                    }
                    // Outside editing, these keys fall through to base.ProcessCmdKey, where
                    // form-level shortcuts such as menu item shortcut keys are matched.
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Determine which context menu should be shown based on the current selection.
        /// </summary>
        private void ProcessContextMenuKey()
        {
            // The checks run in order, and the first match wins. Sheet selection comes first, and
            // rows are tested before columns, so a selection covering the whole sheet gets the
            // rows menu.
            if (this.IsSheetSelected)
            {
                this.ctxSheets.Show(this.wbview, 0, 0);
            }
            else if (this.wbview.Selection.Left == 0 && this.wbview.Selection.Right == 1023)
            {
                this.ctxRows.Show(this.wbview, 0, 0);
            }
            else if (this.wbview.Selection.Top == 0 && this.wbview.Selection.Bottom == 1048575)
            {
                this.ctxColumns.Show(this.wbview, 0, 0);
            }
            else
            {
                // Every menu is shown at the view's top-left corner, because a key press gives no
                // pointer position to use.
                this.ctxCells.Show(this.wbview, 0, 0);
            }
        }

        /// <summary>
        /// Opens a help link.
        /// </summary>
        /// <param name="link">The help link.</param>
        private void OpenHelpLink(string link)
        {
            // Tries the lookup again only when the startup attempt found nothing. A path that was
            // already found is reused without checking that the file still exists.
            if (string.IsNullOrEmpty(helpFilePath))
            {
                helpFilePath = FindFileLocation(Application.StartupPath, helpFileName);

                if (string.IsNullOrEmpty(helpFilePath))
                {
                    // Gives up before calling ShowHelp, so no attempt is made with a missing path.
                    MessageBox.Show("Could not find help file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            try
            {
                // HelpNavigator.Topic makes ShowHelp treat the link argument as the topic to open
                // inside the help file.
                Help.ShowHelp(this, this.helpFilePath, HelpNavigator.Topic, link);
            }
            catch
            {
                // Any exception from ShowHelp is caught and reported as a missing topic, whatever
                // its actual cause.
                MessageBox.Show("Could not find help topic.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
	}
}
