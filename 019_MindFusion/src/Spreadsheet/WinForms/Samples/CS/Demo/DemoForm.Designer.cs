namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo {
	partial class DemoForm {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoForm));
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.localizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearUndoHistroyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.fillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillAcrossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.fillSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearFormatsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAnnotationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCellsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolbarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.standardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formattingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formulaBarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
			this.columnRowHeadersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
			this.gridLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
			this.pageBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.namedRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defineNewaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manageNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.annToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hyperlinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.pictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearDirectFormattingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.formatCellsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.formatRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowAutoFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowUnhideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formatColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnAutoFitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.columnHideToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.columnUnhideToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.formatSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sheetRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sheetHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sheetUnhideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.formatMergeCellsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.conditinalFormattingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterParentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.applyFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.validationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.outlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ungroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.freezeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleWorkbookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tstStandard = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.sortToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.sortUpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
			this.pictureToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.hyperlinkToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.chartToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.stsMain = new System.Windows.Forms.ToolStrip();
			this.selectionToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
			this.sumToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.wbview = new MindFusion.Spreadsheet.WorkbookView();
			this.tstFormat = new System.Windows.Forms.ToolStrip();
			this.formatToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.fontNameToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fontSizeToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.boldToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.italicToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.underlineToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
			this.leftAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.centerAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.rightAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.valignSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.valignTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.valignMiddleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.valignBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mergeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.currencyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.percentToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.decIncreaseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.decDecreaseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.idtDecreaseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.idtIncreaseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.bordersToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.bordersNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersOuterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersDiagonalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bordersAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.backgroundToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.fontColorToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
			this.showGridToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.tstObjectProperties = new System.Windows.Forms.ToolStrip();
			this.objectLineStyleToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.objectLineSizeToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.objectLineColorToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
			this.objectFillColorToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
			this.objectAnchorToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.objectAnchorToPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectAnchorToCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectForwardToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.objectBackwardsToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.objectToFrontToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.objectToBackToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ctxCells = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.clearFmtCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.formatCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.cutCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.insertCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.insertCmntCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCmntCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showCmntCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.insertHypCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteHypCellContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxRows = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.formatCellsRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
			this.heightRowContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoFitRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
			this.insertRowsCotnextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
			this.hideRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
			this.pageBreakRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
			this.cutRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteRowsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.formatCellsColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
			this.widthColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoFitColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
			this.insertColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
			this.hideColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
			this.pageBreakColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
			this.cutColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteColumnsContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxSheets = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.renameSheetContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteSheetContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideSheetContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unhideSheetContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteObjectContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chartPropertiesObjectContextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMain.SuspendLayout();
			this.tstStandard.SuspendLayout();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.stsMain.SuspendLayout();
			this.tstFormat.SuspendLayout();
			this.tstObjectProperties.SuspendLayout();
			this.ctxCells.SuspendLayout();
			this.ctxRows.SuspendLayout();
			this.ctxColumns.SuspendLayout();
			this.ctxSheets.SuspendLayout();
			this.ctxObjects.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.formatToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(1189, 24);
			this.mnuMain.TabIndex = 0;
			this.mnuMain.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeToolStripMenuItem,
            this.toolStripSeparator2,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator4,
            this.localizeToolStripMenuItem,
            this.toolStripSeparator47,
            this.printPreviewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.DocumentHS;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += OnNewWorkbook;
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.openHS;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.openToolStripMenuItem.Text = "&Open...";
			this.openToolStripMenuItem.Click += OnOpenWorkbook;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.closeToolStripMenuItem.Text = "&Close";
			this.closeToolStripMenuItem.Click += OnCloseWorkbook;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.Click += OnSaveWorkbook;
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.saveAsToolStripMenuItem.Text = "Save &As...";
			this.saveAsToolStripMenuItem.Click += OnSaveWorkbookAs;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(192, 6);
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.importToolStripMenuItem.Text = "&Import...";
			this.importToolStripMenuItem.Click += OnImportWorkbook;
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.exportToolStripMenuItem.Text = "&Export...";
			this.exportToolStripMenuItem.Click += OnExportWorkbook;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(192, 6);
			// 
			// printPreviewToolStripMenuItem
			// 
			this.printPreviewToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PrintPreviewHS;
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
			this.printPreviewToolStripMenuItem.Click += OnPrintPreview;
			// 
			// localizeToolStripMenuItem
			// 
			this.localizeToolStripMenuItem.Name = "localizeToolStripMenuItem";
			this.localizeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.localizeToolStripMenuItem.Text = "Language";
			this.localizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.spanishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.koreanToolStripMenuItem,
            this.portugueseToolStripMenuItem,
			this.russianToolStripMenuItem,
			this.chineseToolStripMenuItem});
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += OnEnglish;
			// 
			// germanToolStripMenuItem
			// 
			this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
			this.germanToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.germanToolStripMenuItem.Text = "Deutsch";
			this.germanToolStripMenuItem.Click += OnGerman;
			// 
			// spanishToolStripMenuItem
			// 
			this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
			this.spanishToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.spanishToolStripMenuItem.Text = "Español";
			this.spanishToolStripMenuItem.Click += OnSpanish;
			// 
			// frenchToolStripMenuItem
			// 
			this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
			this.frenchToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.frenchToolStripMenuItem.Text = "Français";
			this.frenchToolStripMenuItem.Click += OnFrench;
			// 
			// koreanToolStripMenuItem
			// 
			this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
			this.koreanToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.koreanToolStripMenuItem.Text = "한국어";
			this.koreanToolStripMenuItem.Click += OnKorean;
			// 
			// portugueseToolStripMenuItem
			// 
			this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
			this.portugueseToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.portugueseToolStripMenuItem.Text = "Português";
			this.portugueseToolStripMenuItem.Click += OnPortuguese;
			// 
			// russianToolStripMenuItem
			// 
			this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
			this.russianToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.russianToolStripMenuItem.Text = "Русский";
			this.russianToolStripMenuItem.Click += OnRussian;
			// 
			// chineseToolStripMenuItem
			// 
			this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
			this.chineseToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.chineseToolStripMenuItem.Text = "中文";
			this.chineseToolStripMenuItem.Click += OnChinese;
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PrintHS;
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.printToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.printToolStripMenuItem.Text = "&Print...";
			this.printToolStripMenuItem.Click += OnPrint;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(192, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += OnExit;
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.clearUndoHistroyToolStripMenuItem,
            this.toolStripSeparator6,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator12,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator13,
            this.fillToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.deleteSheetToolStripMenuItem,
            this.deleteCellsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.findToolStripMenuItem,
            this.replaceToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem.Text = "&Edit";
			this.editToolStripMenuItem.DropDownOpening += OnEditMenuItemOpening;
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Edit_UndoHS;
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.undoToolStripMenuItem.Text = "&Undo";
			this.undoToolStripMenuItem.Click += OnUndo;
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Edit_RedoHS;
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.redoToolStripMenuItem.Text = "Re&do";
			this.redoToolStripMenuItem.Click += OnRedo;
			// 
			// clearUndoHistroyToolStripMenuItem
			// 
			this.clearUndoHistroyToolStripMenuItem.Name = "clearUndoHistroyToolStripMenuItem";
			this.clearUndoHistroyToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.clearUndoHistroyToolStripMenuItem.Text = "Clear Undo Histroy";
			this.clearUndoHistroyToolStripMenuItem.Click += OnClearUndoHistory;
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(171, 6);
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CutHS;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.cutToolStripMenuItem.Text = "Cu&t";
			this.cutToolStripMenuItem.Click += OnCut;
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CopyHS;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.copyToolStripMenuItem.Text = "&Copy";
			this.copyToolStripMenuItem.Click += OnCopy;
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PasteHS;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.pasteToolStripMenuItem.Text = "&Paste";
			this.pasteToolStripMenuItem.Click += OnPaste;
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(171, 6);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.selectAllToolStripMenuItem.Text = "Select &All";
			this.selectAllToolStripMenuItem.Click += OnSelectAll;
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(171, 6);
			// 
			// fillToolStripMenuItem
			// 
			this.fillToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fillDownToolStripMenuItem,
            this.fillAcrossToolStripMenuItem,
            this.toolStripSeparator26,
            this.fillSeriesToolStripMenuItem});
			this.fillToolStripMenuItem.Name = "fillToolStripMenuItem";
			this.fillToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.fillToolStripMenuItem.Text = "F&ill";
			// 
			// fillDownToolStripMenuItem
			// 
			this.fillDownToolStripMenuItem.Name = "fillDownToolStripMenuItem";
			this.fillDownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.fillDownToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.fillDownToolStripMenuItem.Text = "&Down";
			this.fillDownToolStripMenuItem.Click += OnFillDownSeries;
			// 
			// fillAcrossToolStripMenuItem
			// 
			this.fillAcrossToolStripMenuItem.Name = "fillAcrossToolStripMenuItem";
			this.fillAcrossToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.fillAcrossToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.fillAcrossToolStripMenuItem.Text = "Ac&ross";
			this.fillAcrossToolStripMenuItem.Click += OnFillAcrossSeries;
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(147, 6);
			// 
			// fillSeriesToolStripMenuItem
			// 
			this.fillSeriesToolStripMenuItem.Name = "fillSeriesToolStripMenuItem";
			this.fillSeriesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.fillSeriesToolStripMenuItem.Text = "&Series...";
			this.fillSeriesToolStripMenuItem.Click += OnFillSeriesShow;
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearAllToolStripMenuItem,
            this.clearContentsToolStripMenuItem,
            this.clearFormatsToolStripMenuItem1,
            this.clearAnnotationsToolStripMenuItem});
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			this.clearToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.clearToolStripMenuItem.Text = "Clea&r";
			// 
			// clearAllToolStripMenuItem
			// 
			this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
			this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.clearAllToolStripMenuItem.Text = "&All";
			this.clearAllToolStripMenuItem.Click += OnClearAll;
			// 
			// clearContentsToolStripMenuItem
			// 
			this.clearContentsToolStripMenuItem.Name = "clearContentsToolStripMenuItem";
			this.clearContentsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.clearContentsToolStripMenuItem.Text = "&Contents";
			this.clearContentsToolStripMenuItem.Click += OnClearContents;
			// 
			// clearFormatsToolStripMenuItem1
			// 
			this.clearFormatsToolStripMenuItem1.Name = "clearFormatsToolStripMenuItem1";
			this.clearFormatsToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
			this.clearFormatsToolStripMenuItem1.Text = "&Formats";
			this.clearFormatsToolStripMenuItem1.Click += OnClearFormats;
			// 
			// clearAnnotationsToolStripMenuItem
			// 
			this.clearAnnotationsToolStripMenuItem.Name = "clearAnnotationsToolStripMenuItem";
			this.clearAnnotationsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.clearAnnotationsToolStripMenuItem.Text = "A&nnotations";
			this.clearAnnotationsToolStripMenuItem.Click += OnClearAnnotations;
			// 
			// deleteSheetToolStripMenuItem
			// 
			this.deleteSheetToolStripMenuItem.Name = "deleteSheetToolStripMenuItem";
			this.deleteSheetToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.deleteSheetToolStripMenuItem.Text = "De&lete Sheet";
			this.deleteSheetToolStripMenuItem.Click += OnDeleteSheet;
			// 
			// deleteCellsToolStripMenuItem
			// 
			this.deleteCellsToolStripMenuItem.Name = "deleteCellsToolStripMenuItem";
			this.deleteCellsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.deleteCellsToolStripMenuItem.Text = "&Delete Cells...";
			this.deleteCellsToolStripMenuItem.Click += OnDeleteCells;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 6);
			// 
			// findToolStripMenuItem
			// 
			this.findToolStripMenuItem.Name = "findToolStripMenuItem";
			this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.findToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.findToolStripMenuItem.Text = "&Find...";
			this.findToolStripMenuItem.Click += OnFind;
			// 
			// replaceToolStripMenuItem
			// 
			this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
			this.replaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
			this.replaceToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.replaceToolStripMenuItem.Text = "R&eplace...";
			this.replaceToolStripMenuItem.Click += OnReplace;
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarsToolStripMenuItem,
            this.formulaBarToolStripMenuItem1,
            this.statusBarToolStripMenuItem,
            this.toolStripSeparator39,
            this.columnRowHeadersToolStripMenuItem,
            this.toolStripSeparator45,
            this.gridLinesToolStripMenuItem,
            this.viewFilterToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// toolbarsToolStripMenuItem
			// 
			this.toolbarsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardToolStripMenuItem,
            this.formattingToolStripMenuItem,
            this.objectPropertiesToolStripMenuItem});
			this.toolbarsToolStripMenuItem.Name = "toolbarsToolStripMenuItem";
			this.toolbarsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.toolbarsToolStripMenuItem.Text = "&Toolbars";
			// 
			// standardToolStripMenuItem
			// 
			this.standardToolStripMenuItem.Checked = true;
			this.standardToolStripMenuItem.CheckOnClick = true;
			this.standardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
			this.standardToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.standardToolStripMenuItem.Text = "&Standard";
			this.standardToolStripMenuItem.CheckedChanged += OnStandardToolbarCheckChanged;
			// 
			// formattingToolStripMenuItem
			// 
			this.formattingToolStripMenuItem.Checked = true;
			this.formattingToolStripMenuItem.CheckOnClick = true;
			this.formattingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.formattingToolStripMenuItem.Name = "formattingToolStripMenuItem";
			this.formattingToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.formattingToolStripMenuItem.Text = "Forma&tting";
			this.formattingToolStripMenuItem.CheckedChanged += OnFormattingToolbarCheckChanged;
			// 
			// objectPropertiesToolStripMenuItem
			// 
			this.objectPropertiesToolStripMenuItem.Checked = true;
			this.objectPropertiesToolStripMenuItem.CheckOnClick = true;
			this.objectPropertiesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objectPropertiesToolStripMenuItem.Name = "objectPropertiesToolStripMenuItem";
			this.objectPropertiesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.objectPropertiesToolStripMenuItem.Text = "&Object Properties";
			this.objectPropertiesToolStripMenuItem.CheckedChanged += OnObjectPropertiesToolbarCheckChanged;
			// 
			// formulaBarToolStripMenuItem1
			// 
			this.formulaBarToolStripMenuItem1.Checked = true;
			this.formulaBarToolStripMenuItem1.CheckOnClick = true;
			this.formulaBarToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.formulaBarToolStripMenuItem1.Name = "formulaBarToolStripMenuItem1";
			this.formulaBarToolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
			this.formulaBarToolStripMenuItem1.Text = "&Formula Bar";
			this.formulaBarToolStripMenuItem1.CheckedChanged += OnFormulaToolBarCheckedChanged;
			// 
			// statusBarToolStripMenuItem
			// 
			this.statusBarToolStripMenuItem.Checked = true;
			this.statusBarToolStripMenuItem.CheckOnClick = true;
			this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
			this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.statusBarToolStripMenuItem.Text = "Status &Bar";
			this.statusBarToolStripMenuItem.CheckedChanged += OnStatusToolbarCheckChanged;
			// 
			// toolStripSeparator39
			// 
			this.toolStripSeparator39.Name = "toolStripSeparator39";
			this.toolStripSeparator39.Size = new System.Drawing.Size(194, 6);
			// 
			// columnRowHeadersToolStripMenuItem
			// 
			this.columnRowHeadersToolStripMenuItem.Checked = true;
			this.columnRowHeadersToolStripMenuItem.CheckOnClick = true;
			this.columnRowHeadersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.columnRowHeadersToolStripMenuItem.Name = "columnRowHeadersToolStripMenuItem";
			this.columnRowHeadersToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.columnRowHeadersToolStripMenuItem.Text = "&Column && row headers";
			this.columnRowHeadersToolStripMenuItem.CheckedChanged += OnShowHeadersChanged;
			// 
			// toolStripSeparator45
			// 
			this.toolStripSeparator45.Name = "toolStripSeparator45";
			this.toolStripSeparator45.Size = new System.Drawing.Size(194, 6);
			// 
			// gridLinesToolStripMenuItem
			// 
			this.gridLinesToolStripMenuItem.Checked = true;
			this.gridLinesToolStripMenuItem.CheckOnClick = true;
			this.gridLinesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.gridLinesToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.ShowGridlines2HS;
			this.gridLinesToolStripMenuItem.Name = "gridLinesToolStripMenuItem";
			this.gridLinesToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.gridLinesToolStripMenuItem.Text = "&Grid lines";
			this.gridLinesToolStripMenuItem.CheckedChanged += OnShowGridChanged;
			// 
			// viewFilterToolStripMenuItem
			// 
			this.viewFilterToolStripMenuItem.Checked = true;
			this.viewFilterToolStripMenuItem.CheckOnClick = true;
			this.viewFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewFilterToolStripMenuItem.Name = "viewFilterToolStripMenuItem";
			this.viewFilterToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.viewFilterToolStripMenuItem.Text = "F&ilter";
			this.viewFilterToolStripMenuItem.CheckedChanged += OnViewFilterChanged;
			// 
			// insertToolStripMenuItem
			// 
			this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cellsToolStripMenuItem,
            this.rowsToolStripMenuItem,
            this.columnsToolStripMenuItem,
            this.sheetToolStripMenuItem,
            this.toolStripSeparator37,
            this.pageBreakToolStripMenuItem,
            this.namedRangeToolStripMenuItem,
            this.toolStripSeparator14,
            this.annToolStripMenuItem,
            this.hyperlinkToolStripMenuItem,
            this.toolStripSeparator15,
            this.pictureToolStripMenuItem,
            this.chartToolStripMenuItem});
			this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
			this.insertToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.insertToolStripMenuItem.Text = "&Insert";
			this.insertToolStripMenuItem.DropDownOpening += OnInsertMenuOpening;
			// 
			// cellsToolStripMenuItem
			// 
			this.cellsToolStripMenuItem.Name = "cellsToolStripMenuItem";
			this.cellsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.cellsToolStripMenuItem.Text = "&Cells...";
			this.cellsToolStripMenuItem.Click += OnInsertCells;
			// 
			// rowsToolStripMenuItem
			// 
			this.rowsToolStripMenuItem.Name = "rowsToolStripMenuItem";
			this.rowsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.rowsToolStripMenuItem.Text = "&Rows";
			this.rowsToolStripMenuItem.Click += OnInsertRows;
			// 
			// columnsToolStripMenuItem
			// 
			this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
			this.columnsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.columnsToolStripMenuItem.Text = "Co&lumns";
			this.columnsToolStripMenuItem.Click += OnInsertColumns;
			// 
			// sheetToolStripMenuItem
			// 
			this.sheetToolStripMenuItem.Name = "sheetToolStripMenuItem";
			this.sheetToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.sheetToolStripMenuItem.Text = "&Sheet...";
			this.sheetToolStripMenuItem.Click += OnInsertSheet;
			// 
			// toolStripSeparator37
			// 
			this.toolStripSeparator37.Name = "toolStripSeparator37";
			this.toolStripSeparator37.Size = new System.Drawing.Size(199, 6);
			// 
			// pageBreakToolStripMenuItem
			// 
			this.pageBreakToolStripMenuItem.CheckOnClick = true;
			this.pageBreakToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnBreakToolStripMenuItem,
            this.rowBreakToolStripMenuItem});
			this.pageBreakToolStripMenuItem.Name = "pageBreakToolStripMenuItem";
			this.pageBreakToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.pageBreakToolStripMenuItem.Text = "Page &Break";
			this.pageBreakToolStripMenuItem.CheckedChanged += OnInsertPageBreak;
			// 
			// columnBreakToolStripMenuItem
			// 
			this.columnBreakToolStripMenuItem.CheckOnClick = true;
			this.columnBreakToolStripMenuItem.Name = "columnBreakToolStripMenuItem";
			this.columnBreakToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.columnBreakToolStripMenuItem.Text = "&Column Break";
			this.columnBreakToolStripMenuItem.CheckedChanged += OnInsertColumnBreak;
			// 
			// rowBreakToolStripMenuItem
			// 
			this.rowBreakToolStripMenuItem.CheckOnClick = true;
			this.rowBreakToolStripMenuItem.Name = "rowBreakToolStripMenuItem";
			this.rowBreakToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.rowBreakToolStripMenuItem.Text = "&Row Break";
			this.rowBreakToolStripMenuItem.CheckedChanged += OnInsertRowBreak;
			// 
			// namedRangeToolStripMenuItem
			// 
			this.namedRangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defineNewaToolStripMenuItem,
            this.manageNamesToolStripMenuItem});
			this.namedRangeToolStripMenuItem.Name = "namedRangeToolStripMenuItem";
			this.namedRangeToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.namedRangeToolStripMenuItem.Text = "&Named Range";
			// 
			// defineNewaToolStripMenuItem
			// 
			this.defineNewaToolStripMenuItem.Name = "defineNewaToolStripMenuItem";
			this.defineNewaToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.defineNewaToolStripMenuItem.Text = "&Define New...";
			this.defineNewaToolStripMenuItem.Click += OnDefineNamedRange;
			// 
			// manageNamesToolStripMenuItem
			// 
			this.manageNamesToolStripMenuItem.Name = "manageNamesToolStripMenuItem";
			this.manageNamesToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.manageNamesToolStripMenuItem.Text = "&Manage...";
			this.manageNamesToolStripMenuItem.Click += OnManageNames;
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(199, 6);
			// 
			// annToolStripMenuItem
			// 
			this.annToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CommentHS;
			this.annToolStripMenuItem.Name = "annToolStripMenuItem";
			this.annToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.C)));
			this.annToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.annToolStripMenuItem.Text = "Co&mment...";
			this.annToolStripMenuItem.Click += OnInsertComment;
			// 
			// hyperlinkToolStripMenuItem
			// 
			this.hyperlinkToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.InsertHyperlinkHS;
			this.hyperlinkToolStripMenuItem.Name = "hyperlinkToolStripMenuItem";
			this.hyperlinkToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
			this.hyperlinkToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.hyperlinkToolStripMenuItem.Text = "&Hyperlink...";
			this.hyperlinkToolStripMenuItem.Click += OnInsertHyperlink;
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(199, 6);
			// 
			// pictureToolStripMenuItem
			// 
			this.pictureToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.InsertPictureHS;
			this.pictureToolStripMenuItem.Name = "pictureToolStripMenuItem";
			this.pictureToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.pictureToolStripMenuItem.Text = "&Picture...";
			this.pictureToolStripMenuItem.Click += OnInsertPicture;
			// 
			// chartToolStripMenuItem
			// 
			this.chartToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PieChartHS;
			this.chartToolStripMenuItem.Name = "chartToolStripMenuItem";
			this.chartToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.chartToolStripMenuItem.Text = "Char&t...";
			this.chartToolStripMenuItem.Click += OnInsertChart;
			// 
			// formatToolStripMenuItem
			// 
			this.formatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearDirectFormattingToolStripMenuItem,
            this.toolStripSeparator17,
            this.formatCellsToolStripMenuItem1,
            this.formatRowToolStripMenuItem,
            this.formatColumnToolStripMenuItem,
            this.formatSheetToolStripMenuItem,
            this.toolStripSeparator18,
            this.formatMergeCellsToolStripMenuItem,
            this.toolStripSeparator27,
            this.conditinalFormattingToolStripMenuItem});
			this.formatToolStripMenuItem.Name = "formatToolStripMenuItem";
			this.formatToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.formatToolStripMenuItem.Text = "F&ormat";
			// 
			// clearDirectFormattingToolStripMenuItem
			// 
			this.clearDirectFormattingToolStripMenuItem.Name = "clearDirectFormattingToolStripMenuItem";
			this.clearDirectFormattingToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.clearDirectFormattingToolStripMenuItem.Text = "Clear &Direct Formatting";
			this.clearDirectFormattingToolStripMenuItem.Click += OnClearFormatting;
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(204, 6);
			// 
			// formatCellsToolStripMenuItem1
			// 
			this.formatCellsToolStripMenuItem1.Name = "formatCellsToolStripMenuItem1";
			this.formatCellsToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
			this.formatCellsToolStripMenuItem1.Text = "&Cells...";
			this.formatCellsToolStripMenuItem1.Click += OnFormatCells;
			// 
			// formatRowToolStripMenuItem
			// 
			this.formatRowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rowHeightToolStripMenuItem,
            this.rowAutoFitToolStripMenuItem,
            this.rowHideToolStripMenuItem,
            this.rowUnhideToolStripMenuItem});
			this.formatRowToolStripMenuItem.Name = "formatRowToolStripMenuItem";
			this.formatRowToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.formatRowToolStripMenuItem.Text = "&Row";
			// 
			// rowHeightToolStripMenuItem
			// 
			this.rowHeightToolStripMenuItem.Name = "rowHeightToolStripMenuItem";
			this.rowHeightToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.rowHeightToolStripMenuItem.Text = "&Height...";
			this.rowHeightToolStripMenuItem.Click += OnHeaderSize;
			// 
			// rowAutoFitToolStripMenuItem
			// 
			this.rowAutoFitToolStripMenuItem.Name = "rowAutoFitToolStripMenuItem";
			this.rowAutoFitToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.rowAutoFitToolStripMenuItem.Text = "&Auto Fit";
			this.rowAutoFitToolStripMenuItem.Click += OnFitRows;
			// 
			// rowHideToolStripMenuItem
			// 
			this.rowHideToolStripMenuItem.Name = "rowHideToolStripMenuItem";
			this.rowHideToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.rowHideToolStripMenuItem.Text = "Hi&de";
			this.rowHideToolStripMenuItem.Click += OnHideRows;
			// 
			// rowUnhideToolStripMenuItem
			// 
			this.rowUnhideToolStripMenuItem.Name = "rowUnhideToolStripMenuItem";
			this.rowUnhideToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.rowUnhideToolStripMenuItem.Text = "&Unhide";
			this.rowUnhideToolStripMenuItem.Click += OnUnhideRows;
			// 
			// formatColumnToolStripMenuItem
			// 
			this.formatColumnToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnWidthToolStripMenuItem,
            this.columnAutoFitToolStripMenuItem1,
            this.columnHideToolStripMenuItem1,
            this.columnUnhideToolStripMenuItem1});
			this.formatColumnToolStripMenuItem.Name = "formatColumnToolStripMenuItem";
			this.formatColumnToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.formatColumnToolStripMenuItem.Text = "Co&lumn";
			// 
			// columnWidthToolStripMenuItem
			// 
			this.columnWidthToolStripMenuItem.Name = "columnWidthToolStripMenuItem";
			this.columnWidthToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.columnWidthToolStripMenuItem.Text = "&Width...";
			this.columnWidthToolStripMenuItem.Click += OnHeaderSize;
			// 
			// columnAutoFitToolStripMenuItem1
			// 
			this.columnAutoFitToolStripMenuItem1.Name = "columnAutoFitToolStripMenuItem1";
			this.columnAutoFitToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
			this.columnAutoFitToolStripMenuItem1.Text = "&Auto Fit";
			this.columnAutoFitToolStripMenuItem1.Click += OnFitColumns;
			// 
			// columnHideToolStripMenuItem1
			// 
			this.columnHideToolStripMenuItem1.Name = "columnHideToolStripMenuItem1";
			this.columnHideToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
			this.columnHideToolStripMenuItem1.Text = "Hi&de";
			this.columnHideToolStripMenuItem1.Click += OnHideColums;
			// 
			// columnUnhideToolStripMenuItem1
			// 
			this.columnUnhideToolStripMenuItem1.Name = "columnUnhideToolStripMenuItem1";
			this.columnUnhideToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
			this.columnUnhideToolStripMenuItem1.Text = "&Unhide";
			this.columnUnhideToolStripMenuItem1.Click += OnUnhideColums;
			// 
			// formatSheetToolStripMenuItem
			// 
			this.formatSheetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sheetRenameToolStripMenuItem,
            this.sheetHideToolStripMenuItem,
            this.sheetUnhideToolStripMenuItem});
			this.formatSheetToolStripMenuItem.Name = "formatSheetToolStripMenuItem";
			this.formatSheetToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.formatSheetToolStripMenuItem.Text = "&Sheet";
			this.formatSheetToolStripMenuItem.DropDownOpening += OnFormatSheetMenuOpening;
			// 
			// sheetRenameToolStripMenuItem
			// 
			this.sheetRenameToolStripMenuItem.Name = "sheetRenameToolStripMenuItem";
			this.sheetRenameToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.sheetRenameToolStripMenuItem.Text = "&Rename...";
			this.sheetRenameToolStripMenuItem.Click += OnRenameSheet;
			// 
			// sheetHideToolStripMenuItem
			// 
			this.sheetHideToolStripMenuItem.Name = "sheetHideToolStripMenuItem";
			this.sheetHideToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.sheetHideToolStripMenuItem.Text = "Hi&de";
			this.sheetHideToolStripMenuItem.Click += OnHideSheet;
			// 
			// sheetUnhideToolStripMenuItem
			// 
			this.sheetUnhideToolStripMenuItem.Name = "sheetUnhideToolStripMenuItem";
			this.sheetUnhideToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.sheetUnhideToolStripMenuItem.Text = "&Unhide...";
			this.sheetUnhideToolStripMenuItem.Click += OnUnhideSheet;
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(204, 6);
			// 
			// formatMergeCellsToolStripMenuItem
			// 
			this.formatMergeCellsToolStripMenuItem.CheckOnClick = true;
			this.formatMergeCellsToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.MergeHS;
			this.formatMergeCellsToolStripMenuItem.Name = "formatMergeCellsToolStripMenuItem";
			this.formatMergeCellsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.formatMergeCellsToolStripMenuItem.Text = "&Merge Cells";
			this.formatMergeCellsToolStripMenuItem.CheckedChanged += OnMergreCells;
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			this.toolStripSeparator27.Size = new System.Drawing.Size(204, 6);
			// 
			// conditinalFormattingToolStripMenuItem
			// 
			this.conditinalFormattingToolStripMenuItem.Name = "conditinalFormattingToolStripMenuItem";
			this.conditinalFormattingToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.conditinalFormattingToolStripMenuItem.Text = "Conditional &Formatting...";
			this.conditinalFormattingToolStripMenuItem.Click += OnConditionalFormat;
			// 
			// dataToolStripMenuItem
			// 
			this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortToolStripMenuItem,
            this.filterParentToolStripMenuItem,
            this.validationToolStripMenuItem,
            this.toolStripMenuItem2,
            this.outlineToolStripMenuItem});
			this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
			this.dataToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
			this.dataToolStripMenuItem.Text = "&Data";
			this.dataToolStripMenuItem.DropDownOpening += OnDataMenuOpening;
			// 
			// sortToolStripMenuItem
			// 
			this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
			this.sortToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.sortToolStripMenuItem.Text = "&Sort...";
			this.sortToolStripMenuItem.Click += OnSort;
			// 
			// filterParentToolStripMenuItem
			// 
			this.filterParentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterToolStripMenuItem,
            this.clearFilterToolStripMenuItem,
            this.applyFilterToolStripMenuItem});
			this.filterParentToolStripMenuItem.Name = "filterParentToolStripMenuItem";
			this.filterParentToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.filterParentToolStripMenuItem.Text = "&Filter";
			// 
			// filterToolStripMenuItem
			// 
			this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
			this.filterToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
			this.filterToolStripMenuItem.Text = "&Filter";
			this.filterToolStripMenuItem.Click += OnFilter;
			// 
			// clearFilterToolStripMenuItem
			// 
			this.clearFilterToolStripMenuItem.Name = "clearFilterToolStripMenuItem";
			this.clearFilterToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
			this.clearFilterToolStripMenuItem.Text = "&Clear";
			this.clearFilterToolStripMenuItem.Click += OnFilterClear;
			// 
			// applyFilterToolStripMenuItem
			// 
			this.applyFilterToolStripMenuItem.Name = "applyFilterToolStripMenuItem";
			this.applyFilterToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
			this.applyFilterToolStripMenuItem.Text = "&Apply";
			this.applyFilterToolStripMenuItem.Click += OnFilterApply;
			// 
			// validationToolStripMenuItem
			// 
			this.validationToolStripMenuItem.Name = "validationToolStripMenuItem";
			this.validationToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.validationToolStripMenuItem.Text = "&Validation...";
			this.validationToolStripMenuItem.Click += OnValidation;
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(133, 6);
			// 
			// outlineToolStripMenuItem
			// 
			this.outlineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupToolStripMenuItem,
            this.ungroupToolStripMenuItem,
            this.clearToolStripMenuItem1});
			this.outlineToolStripMenuItem.Name = "outlineToolStripMenuItem";
			this.outlineToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.outlineToolStripMenuItem.Text = "&Outline";
			this.outlineToolStripMenuItem.DropDownOpening += OnOutlineDropDownOpening;
			// 
			// groupToolStripMenuItem
			// 
			this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
			this.groupToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.groupToolStripMenuItem.Text = "&Group";
			this.groupToolStripMenuItem.Click += OnOutlineGroup;
			// 
			// ungroupToolStripMenuItem
			// 
			this.ungroupToolStripMenuItem.Name = "ungroupToolStripMenuItem";
			this.ungroupToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.ungroupToolStripMenuItem.Text = "&Ungroup";
			this.ungroupToolStripMenuItem.Click += OnOutlineUngroup;
			// 
			// clearToolStripMenuItem1
			// 
			this.clearToolStripMenuItem1.Name = "clearToolStripMenuItem1";
			this.clearToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
			this.clearToolStripMenuItem1.Text = "&Clear";
			this.clearToolStripMenuItem1.Click += OnOutlineClear;
			// 
			// windowToolStripMenuItem
			// 
			this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freezeToolStripMenuItem});
			this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
			this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
			this.windowToolStripMenuItem.Text = "&Window";
			// 
			// freezeToolStripMenuItem
			// 
			this.freezeToolStripMenuItem.CheckOnClick = true;
			this.freezeToolStripMenuItem.Name = "freezeToolStripMenuItem";
			this.freezeToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.freezeToolStripMenuItem.Text = "&Freeze";
			this.freezeToolStripMenuItem.CheckedChanged += OnFreeze;
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpAboutToolStripMenuItem,
            this.helpTopicsToolStripMenuItem,
            this.sampleWorkbookToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// helpAboutToolStripMenuItem
			// 
			this.helpAboutToolStripMenuItem.Name = "helpAboutToolStripMenuItem";
			this.helpAboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.helpAboutToolStripMenuItem.Text = "&About";
			this.helpAboutToolStripMenuItem.Click += OnAbout;
			// 
			// helpTopicsToolStripMenuItem
			// 
			this.helpTopicsToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Help;
			this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
			this.helpTopicsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.helpTopicsToolStripMenuItem.Text = "Help";
			this.helpTopicsToolStripMenuItem.Click += OnHelp;
			// 
			// sampleWorkbookToolStripMenuItem
			// 
			this.sampleWorkbookToolStripMenuItem.Name = "sampleWorkbookToolStripMenuItem";
			this.sampleWorkbookToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.sampleWorkbookToolStripMenuItem.Text = "Sample &Workbook";
			this.sampleWorkbookToolStripMenuItem.Click += OnOpenSample;
			// 
			// tstStandard
			// 
			this.tstStandard.Dock = System.Windows.Forms.DockStyle.None;
			this.tstStandard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator8,
            this.printPreviewToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator7,
            this.undoToolStripButton,
            this.redoToolStripButton,
            this.toolStripSeparator9,
            this.sortToolStripButton,
            this.sortUpToolStripButton,
            this.toolStripSeparator44,
            this.pictureToolStripButton,
            this.hyperlinkToolStripButton,
            this.chartToolStripButton,
            this.toolStripSeparator10,
            this.helpToolStripButton});
			this.tstStandard.Location = new System.Drawing.Point(3, 0);
			this.tstStandard.Name = "tstStandard";
			this.tstStandard.Size = new System.Drawing.Size(416, 25);
			this.tstStandard.TabIndex = 3;
			this.tstStandard.Text = "toolStrip1";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.DocumentHS;
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.newToolStripButton.Text = "&New";
			this.newToolStripButton.ToolTipText = "New (Ctrl+N)";
			this.newToolStripButton.Click += OnNewWorkbook;
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.openHS;
			this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.openToolStripButton.Text = "&Open";
			this.openToolStripButton.ToolTipText = "Open (Ctrl+O)";
			this.openToolStripButton.Click += OnOpenWorkbook;
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.saveHS;
			this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.saveToolStripButton.Text = "&Save";
			this.saveToolStripButton.ToolTipText = "Save (Ctrl+S)";
			this.saveToolStripButton.Click += OnSaveWorkbook;
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// printPreviewToolStripButton
			// 
			this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printPreviewToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PrintPreviewHS;
			this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
			this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printPreviewToolStripButton.Text = "Print Preview";
			this.printPreviewToolStripButton.Click += OnPrintPreview;
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PrintHS;
			this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printToolStripButton.Text = "&Print";
			this.printToolStripButton.ToolTipText = "Print (Ctrl+P)";
			this.printToolStripButton.Click += OnPrint;
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// cutToolStripButton
			// 
			this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cutToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CutHS;
			this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cutToolStripButton.Name = "cutToolStripButton";
			this.cutToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.cutToolStripButton.Text = "C&ut";
			this.cutToolStripButton.ToolTipText = "Cut (Ctrl+X)";
			this.cutToolStripButton.Click += OnCut;
			// 
			// copyToolStripButton
			// 
			this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CopyHS;
			this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyToolStripButton.Name = "copyToolStripButton";
			this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.copyToolStripButton.Text = "&Copy";
			this.copyToolStripButton.ToolTipText = "Copy (Ctrl+C)";
			this.copyToolStripButton.Click += OnCopy;
			// 
			// pasteToolStripButton
			// 
			this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pasteToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PasteHS;
			this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pasteToolStripButton.Name = "pasteToolStripButton";
			this.pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.pasteToolStripButton.Text = "&Paste";
			this.pasteToolStripButton.ToolTipText = "Paste (Ctrl+V)";
			this.pasteToolStripButton.Click += OnPaste;
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// undoToolStripButton
			// 
			this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Edit_UndoHS;
			this.undoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.undoToolStripButton.Name = "undoToolStripButton";
			this.undoToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.undoToolStripButton.Text = "&Undo";
			this.undoToolStripButton.ToolTipText = "Undo (Ctrl+Z)";
			this.undoToolStripButton.Click += OnUndo;
			// 
			// redoToolStripButton
			// 
			this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Edit_RedoHS;
			this.redoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.redoToolStripButton.Name = "redoToolStripButton";
			this.redoToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.redoToolStripButton.Text = "Re&do";
			this.redoToolStripButton.ToolTipText = "Redo (Ctrl+Y)";
			this.redoToolStripButton.Click += OnRedo;
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// sortToolStripButton
			// 
			this.sortToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sortToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SortHS;
			this.sortToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sortToolStripButton.Name = "sortToolStripButton";
			this.sortToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.sortToolStripButton.Text = "Sort Ascending";
			this.sortToolStripButton.Click += OnSortAscending;
			// 
			// sortUpToolStripButton
			// 
			this.sortUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sortUpToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SortUp;
			this.sortUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sortUpToolStripButton.Name = "sortUpToolStripButton";
			this.sortUpToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.sortUpToolStripButton.Text = "Sort Descending";
			this.sortUpToolStripButton.Click += OnSortDescending;
			// 
			// toolStripSeparator44
			// 
			this.toolStripSeparator44.Name = "toolStripSeparator44";
			this.toolStripSeparator44.Size = new System.Drawing.Size(6, 25);
			// 
			// pictureToolStripButton
			// 
			this.pictureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pictureToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.InsertPictureHS;
			this.pictureToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pictureToolStripButton.Name = "pictureToolStripButton";
			this.pictureToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.pictureToolStripButton.Text = "Add Picture...";
			this.pictureToolStripButton.Click += OnInsertPicture;
			// 
			// hyperlinkToolStripButton
			// 
			this.hyperlinkToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.hyperlinkToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.InsertHyperlinkHS;
			this.hyperlinkToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.hyperlinkToolStripButton.Name = "hyperlinkToolStripButton";
			this.hyperlinkToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.hyperlinkToolStripButton.Text = "Add Hyperlink...";
			this.hyperlinkToolStripButton.Click += OnInsertHyperlink;
			// 
			// chartToolStripButton
			// 
			this.chartToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.chartToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PieChartHS;
			this.chartToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.chartToolStripButton.Name = "chartToolStripButton";
			this.chartToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.chartToolStripButton.Text = "Add Chart...";
			this.chartToolStripButton.Click += OnInsertChart;
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Help;
			this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.helpToolStripButton.Text = "Help";
			this.helpToolStripButton.ToolTipText = "Help (F1)";
			this.helpToolStripButton.Click += OnHelp;
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.stsMain);
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.wbview);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1189, 459);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(1189, 534);
			this.toolStripContainer1.TabIndex = 4;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tstStandard);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tstFormat);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tstObjectProperties);
			// 
			// stsMain
			// 
			this.stsMain.AllowMerge = false;
			this.stsMain.CanOverflow = false;
			this.stsMain.Dock = System.Windows.Forms.DockStyle.None;
			this.stsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectionToolStripStatusLabel,
            this.toolStripSeparator36,
            this.sumToolStripStatusLabel});
			this.stsMain.Location = new System.Drawing.Point(3, 0);
			this.stsMain.Name = "stsMain";
			this.stsMain.Size = new System.Drawing.Size(809, 25);
			this.stsMain.TabIndex = 0;
			// 
			// selectionToolStripStatusLabel
			// 
			this.selectionToolStripStatusLabel.AutoSize = false;
			this.selectionToolStripStatusLabel.Name = "selectionToolStripStatusLabel";
			this.selectionToolStripStatusLabel.Size = new System.Drawing.Size(400, 20);
			this.selectionToolStripStatusLabel.Text = "Selection placeholder text";
			this.selectionToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectionToolStripStatusLabel.ToolTipText = "Selection";
			// 
			// toolStripSeparator36
			// 
			this.toolStripSeparator36.Name = "toolStripSeparator36";
			this.toolStripSeparator36.Size = new System.Drawing.Size(6, 25);
			// 
			// sumToolStripStatusLabel
			// 
			this.sumToolStripStatusLabel.AutoSize = false;
			this.sumToolStripStatusLabel.Name = "sumToolStripStatusLabel";
			this.sumToolStripStatusLabel.Size = new System.Drawing.Size(400, 20);
			this.sumToolStripStatusLabel.Text = "Sum placeholder text";
			this.sumToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.sumToolStripStatusLabel.ToolTipText = "Sum Values";
			// 
			// wbview
			// 
			this.wbview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbview.LicenseKey = null;
			this.wbview.Location = new System.Drawing.Point(0, 0);
			this.wbview.Name = "wbview";
			this.wbview.Size = new System.Drawing.Size(1189, 459);
			this.wbview.TabIndex = 0;
			// 
			// tstFormat
			// 
			this.tstFormat.Dock = System.Windows.Forms.DockStyle.None;
			this.tstFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatToolStripButton,
            this.fontNameToolStripComboBox,
            this.fontSizeToolStripComboBox,
            this.boldToolStripButton,
            this.italicToolStripButton,
            this.underlineToolStripButton,
            this.toolStripSeparator11,
            this.zoomToolStripComboBox,
            this.toolStripSeparator46,
            this.leftAlignToolStripButton,
            this.centerAlignToolStripButton,
            this.rightAlignToolStripButton,
            this.valignSplitButton,
            this.mergeToolStripButton,
            this.toolStripSeparator16,
            this.currencyToolStripButton,
            this.percentToolStripButton,
            this.decIncreaseToolStripButton,
            this.decDecreaseToolStripButton,
            this.toolStripSeparator19,
            this.idtDecreaseToolStripButton,
            this.idtIncreaseToolStripButton,
            this.bordersToolStripSplitButton,
            this.toolStripSeparator20,
            this.backgroundToolStripSplitButton,
            this.fontColorToolStripSplitButton,
            this.toolStripSeparator38,
            this.showGridToolStripButton});
			this.tstFormat.Location = new System.Drawing.Point(3, 25);
			this.tstFormat.Name = "tstFormat";
			this.tstFormat.Size = new System.Drawing.Size(686, 25);
			this.tstFormat.TabIndex = 4;
			// 
			// formatToolStripButton
			// 
			this.formatToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.formatToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("formatToolStripButton.Image")));
			this.formatToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.formatToolStripButton.Name = "formatToolStripButton";
			this.formatToolStripButton.Size = new System.Drawing.Size(49, 22);
			this.formatToolStripButton.Text = "Format";
			this.formatToolStripButton.Click += OnFormatCells;
			// 
			// fontNameToolStripComboBox
			// 
			this.fontNameToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.fontNameToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.fontNameToolStripComboBox.Name = "fontNameToolStripComboBox";
			this.fontNameToolStripComboBox.Size = new System.Drawing.Size(121, 25);
			this.fontNameToolStripComboBox.ToolTipText = "Font Name";
			this.fontNameToolStripComboBox.TextChanged += OnFontNameChanged;
			// 
			// fontSizeToolStripComboBox
			// 
			this.fontSizeToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.fontSizeToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.fontSizeToolStripComboBox.AutoSize = false;
			this.fontSizeToolStripComboBox.Name = "fontSizeToolStripComboBox";
			this.fontSizeToolStripComboBox.Size = new System.Drawing.Size(61, 23);
			this.fontSizeToolStripComboBox.ToolTipText = "Font Size";
			this.fontSizeToolStripComboBox.SelectedIndexChanged += OnFontSizeChanged;
			// 
			// boldToolStripButton
			// 
			this.boldToolStripButton.CheckOnClick = true;
			this.boldToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.boldToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.boldhs;
			this.boldToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.boldToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.boldToolStripButton.Name = "boldToolStripButton";
			this.boldToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.boldToolStripButton.Text = "Bold";
			this.boldToolStripButton.ToolTipText = "Bold";
			this.boldToolStripButton.CheckedChanged += OnBoldChecked;
			// 
			// italicToolStripButton
			// 
			this.italicToolStripButton.CheckOnClick = true;
			this.italicToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.italicToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.ItalicHS;
			this.italicToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.italicToolStripButton.Name = "italicToolStripButton";
			this.italicToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.italicToolStripButton.Text = "Italic";
			this.italicToolStripButton.CheckedChanged += OnItalicChecked;
			// 
			// underlineToolStripButton
			// 
			this.underlineToolStripButton.CheckOnClick = true;
			this.underlineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.underlineToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.underlinehs;
			this.underlineToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.underlineToolStripButton.Name = "underlineToolStripButton";
			this.underlineToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.underlineToolStripButton.Text = "Underline";
			this.underlineToolStripButton.CheckedChanged += OnUnderlineChecked;
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			// 
			// zoomToolStripComboBox
			// 
			this.zoomToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.zoomToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.zoomToolStripComboBox.AutoSize = false;
			this.zoomToolStripComboBox.Name = "zoomToolStripComboBox";
			this.zoomToolStripComboBox.Size = new System.Drawing.Size(61, 23);
			this.zoomToolStripComboBox.ToolTipText = "Zoom";
			this.zoomToolStripComboBox.SelectedIndexChanged += OnZoomChanged;
			this.zoomToolStripComboBox.KeyDown += OnZoomKeyDown;
			// 
			// toolStripSeparator46
			// 
			this.toolStripSeparator46.Name = "toolStripSeparator46";
			this.toolStripSeparator46.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator47
			// 
			this.toolStripSeparator47.Name = "toolStripSeparator47";
			this.toolStripSeparator47.Size = new System.Drawing.Size(6, 25);
			// 
			// leftAlignToolStripButton
			// 
			this.leftAlignToolStripButton.CheckOnClick = true;
			this.leftAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.leftAlignToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignTableCellMiddleLeftJustHS;
			this.leftAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.leftAlignToolStripButton.Name = "leftAlignToolStripButton";
			this.leftAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.leftAlignToolStripButton.Text = "Align Left";
			this.leftAlignToolStripButton.CheckedChanged += OnAlignChanged;
			// 
			// centerAlignToolStripButton
			// 
			this.centerAlignToolStripButton.CheckOnClick = true;
			this.centerAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.centerAlignToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignTableCellMiddleCenterHS;
			this.centerAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.centerAlignToolStripButton.Name = "centerAlignToolStripButton";
			this.centerAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.centerAlignToolStripButton.Text = "Align Center";
			this.centerAlignToolStripButton.CheckedChanged += OnAlignChanged;
			// 
			// rightAlignToolStripButton
			// 
			this.rightAlignToolStripButton.CheckOnClick = true;
			this.rightAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.rightAlignToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignTableCellMiddleRightHS;
			this.rightAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rightAlignToolStripButton.Name = "rightAlignToolStripButton";
			this.rightAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.rightAlignToolStripButton.Text = "Align Right";
			this.rightAlignToolStripButton.CheckedChanged += OnAlignChanged;
			// 
			// valignSplitButton
			// 
			this.valignSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.valignSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valignTopToolStripMenuItem,
            this.valignMiddleToolStripMenuItem,
            this.valignBottomToolStripMenuItem});
			this.valignSplitButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignMiddle;
			this.valignSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.valignSplitButton.Name = "valignSplitButton";
			this.valignSplitButton.Size = new System.Drawing.Size(32, 22);
			this.valignSplitButton.Text = "Vertical Align";
			// 
			// valignTopToolStripMenuItem
			// 
			this.valignTopToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignTop;
			this.valignTopToolStripMenuItem.Name = "valignTopToolStripMenuItem";
			this.valignTopToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.valignTopToolStripMenuItem.Text = "Top";
			this.valignTopToolStripMenuItem.Click += OnVAlignClicked;
			// 
			// valignMiddleToolStripMenuItem
			// 
			this.valignMiddleToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignMiddle;
			this.valignMiddleToolStripMenuItem.Name = "valignMiddleToolStripMenuItem";
			this.valignMiddleToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.valignMiddleToolStripMenuItem.Text = "Middle";
			this.valignMiddleToolStripMenuItem.Click += OnVAlignClicked;
			// 
			// valignBottomToolStripMenuItem
			// 
			this.valignBottomToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AlignBottom;
			this.valignBottomToolStripMenuItem.Name = "valignBottomToolStripMenuItem";
			this.valignBottomToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.valignBottomToolStripMenuItem.Text = "Bottom";
			this.valignBottomToolStripMenuItem.Click += OnVAlignClicked;
			// 
			// mergeToolStripButton
			// 
			this.mergeToolStripButton.CheckOnClick = true;
			this.mergeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mergeToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.MergeHS;
			this.mergeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mergeToolStripButton.Name = "mergeToolStripButton";
			this.mergeToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.mergeToolStripButton.Text = "Merge Cells";
			this.mergeToolStripButton.CheckedChanged += OnMergreCells;
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
			// 
			// currencyToolStripButton
			// 
			this.currencyToolStripButton.CheckOnClick = true;
			this.currencyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.currencyToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.currencyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("currencyToolStripButton.Image")));
			this.currencyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.currencyToolStripButton.Name = "currencyToolStripButton";
			this.currencyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.currencyToolStripButton.Text = "$";
			this.currencyToolStripButton.ToolTipText = "Format As Currency";
			this.currencyToolStripButton.CheckedChanged += OnQuickFormatChanged;
			// 
			// percentToolStripButton
			// 
			this.percentToolStripButton.CheckOnClick = true;
			this.percentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.percentToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.percentToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("percentToolStripButton.Image")));
			this.percentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.percentToolStripButton.Name = "percentToolStripButton";
			this.percentToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.percentToolStripButton.Text = "%";
			this.percentToolStripButton.ToolTipText = "Format As Percentage";
			this.percentToolStripButton.CheckedChanged += OnQuickFormatChanged;
			// 
			// decIncreaseToolStripButton
			// 
			this.decIncreaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.decIncreaseToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("decIncreaseToolStripButton.Image")));
			this.decIncreaseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.decIncreaseToolStripButton.Name = "decIncreaseToolStripButton";
			this.decIncreaseToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.decIncreaseToolStripButton.Text = "Increase Decimal Places";
			this.decIncreaseToolStripButton.Visible = false;
			// 
			// decDecreaseToolStripButton
			// 
			this.decDecreaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.decDecreaseToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("decDecreaseToolStripButton.Image")));
			this.decDecreaseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.decDecreaseToolStripButton.Name = "decDecreaseToolStripButton";
			this.decDecreaseToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.decDecreaseToolStripButton.Text = "Decrease Decimal Places";
			this.decDecreaseToolStripButton.Visible = false;
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
			// 
			// idtDecreaseToolStripButton
			// 
			this.idtDecreaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.idtDecreaseToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.OutdentHS;
			this.idtDecreaseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.idtDecreaseToolStripButton.Name = "idtDecreaseToolStripButton";
			this.idtDecreaseToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.idtDecreaseToolStripButton.Text = "Decrease Indent";
			this.idtDecreaseToolStripButton.Click += OnDecreaseIndent;
			// 
			// idtIncreaseToolStripButton
			// 
			this.idtIncreaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.idtIncreaseToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.IndentHS;
			this.idtIncreaseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.idtIncreaseToolStripButton.Name = "idtIncreaseToolStripButton";
			this.idtIncreaseToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.idtIncreaseToolStripButton.Text = "Increase Indent";
			this.idtIncreaseToolStripButton.Click += OnIncreaseIndent;
			// 
			// bordersToolStripSplitButton
			// 
			this.bordersToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bordersToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bordersNoneToolStripMenuItem,
            this.bordersOuterToolStripMenuItem,
            this.bordersDiagonalsToolStripMenuItem,
            this.bordersLeftToolStripMenuItem,
            this.bordersTopToolStripMenuItem,
            this.bordersRightToolStripMenuItem,
            this.bordersBottomToolStripMenuItem,
            this.bordersAllToolStripMenuItem});
			this.bordersToolStripSplitButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SideBorders;
			this.bordersToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bordersToolStripSplitButton.Name = "bordersToolStripSplitButton";
			this.bordersToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.bordersToolStripSplitButton.Text = "Borders";
			// 
			// bordersNoneToolStripMenuItem
			// 
			this.bordersNoneToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.NoBorders;
			this.bordersNoneToolStripMenuItem.Name = "bordersNoneToolStripMenuItem";
			this.bordersNoneToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersNoneToolStripMenuItem.Text = "None";
			this.bordersNoneToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersOuterToolStripMenuItem
			// 
			this.bordersOuterToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SideBorders;
			this.bordersOuterToolStripMenuItem.Name = "bordersOuterToolStripMenuItem";
			this.bordersOuterToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersOuterToolStripMenuItem.Text = "Outer";
			this.bordersOuterToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersDiagonalsToolStripMenuItem
			// 
			this.bordersDiagonalsToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.DiagonalBorders;
			this.bordersDiagonalsToolStripMenuItem.Name = "bordersDiagonalsToolStripMenuItem";
			this.bordersDiagonalsToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersDiagonalsToolStripMenuItem.Text = "Diagonals";
			this.bordersDiagonalsToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersLeftToolStripMenuItem
			// 
			this.bordersLeftToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.LeftBorder;
			this.bordersLeftToolStripMenuItem.Name = "bordersLeftToolStripMenuItem";
			this.bordersLeftToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersLeftToolStripMenuItem.Text = "Left";
			this.bordersLeftToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersTopToolStripMenuItem
			// 
			this.bordersTopToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.TopBorder;
			this.bordersTopToolStripMenuItem.Name = "bordersTopToolStripMenuItem";
			this.bordersTopToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersTopToolStripMenuItem.Text = "Top";
			this.bordersTopToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersRightToolStripMenuItem
			// 
			this.bordersRightToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.RightBorder;
			this.bordersRightToolStripMenuItem.Name = "bordersRightToolStripMenuItem";
			this.bordersRightToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersRightToolStripMenuItem.Text = "Right";
			this.bordersRightToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersBottomToolStripMenuItem
			// 
			this.bordersBottomToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.BottomBorder;
			this.bordersBottomToolStripMenuItem.Name = "bordersBottomToolStripMenuItem";
			this.bordersBottomToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersBottomToolStripMenuItem.Text = "Bottom";
			this.bordersBottomToolStripMenuItem.Click += OnBordersClick;
			// 
			// bordersAllToolStripMenuItem
			// 
			this.bordersAllToolStripMenuItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.AllBorders;
			this.bordersAllToolStripMenuItem.Name = "bordersAllToolStripMenuItem";
			this.bordersAllToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.bordersAllToolStripMenuItem.Text = "All";
			this.bordersAllToolStripMenuItem.Click += OnBordersClick;
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
			// 
			// backgroundToolStripSplitButton
			// 
			this.backgroundToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.backgroundToolStripSplitButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Color_fillHS;
			this.backgroundToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.backgroundToolStripSplitButton.Name = "backgroundToolStripSplitButton";
			this.backgroundToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.backgroundToolStripSplitButton.Text = "Background color";
			// 
			// fontColorToolStripSplitButton
			// 
			this.fontColorToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fontColorToolStripSplitButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Color_fontHS;
			this.fontColorToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.fontColorToolStripSplitButton.Name = "fontColorToolStripSplitButton";
			this.fontColorToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.fontColorToolStripSplitButton.Text = "Font color";
			// 
			// toolStripSeparator38
			// 
			this.toolStripSeparator38.Name = "toolStripSeparator38";
			this.toolStripSeparator38.Size = new System.Drawing.Size(6, 25);
			// 
			// showGridToolStripButton
			// 
			this.showGridToolStripButton.Checked = true;
			this.showGridToolStripButton.CheckOnClick = true;
			this.showGridToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showGridToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.showGridToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.ShowGridlines2HS;
			this.showGridToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.showGridToolStripButton.Name = "showGridToolStripButton";
			this.showGridToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.showGridToolStripButton.Text = "Show Grid Lines";
			this.showGridToolStripButton.CheckedChanged += OnShowGridChanged;
			// 
			// tstObjectProperties
			// 
			this.tstObjectProperties.Dock = System.Windows.Forms.DockStyle.None;
			this.tstObjectProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objectLineStyleToolStripComboBox,
            this.objectLineSizeToolStripTextBox,
            this.objectLineColorToolStripSplitButton,
            this.toolStripSeparator40,
            this.objectFillColorToolStripSplitButton,
            this.toolStripSeparator41,
            this.objectAnchorToolStripDropDownButton,
            this.objectForwardToolStripButton,
            this.objectBackwardsToolStripButton,
            this.objectToFrontToolStripButton,
            this.objectToBackToolStripButton});
			this.tstObjectProperties.Location = new System.Drawing.Point(693, 25);
			this.tstObjectProperties.Name = "tstObjectProperties";
			this.tstObjectProperties.Size = new System.Drawing.Size(395, 25);
			this.tstObjectProperties.TabIndex = 5;
			this.tstObjectProperties.Visible = false;
			// 
			// objectLineStyleToolStripComboBox
			// 
			this.objectLineStyleToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.objectLineStyleToolStripComboBox.Name = "objectLineStyleToolStripComboBox";
			this.objectLineStyleToolStripComboBox.Size = new System.Drawing.Size(121, 25);
			this.objectLineStyleToolStripComboBox.ToolTipText = "Line Style";
			this.objectLineStyleToolStripComboBox.SelectedIndexChanged += OnLineStyleChanged;
			// 
			// objectLineSizeToolStripTextBox
			// 
			this.objectLineSizeToolStripTextBox.Name = "objectLineSizeToolStripTextBox";
			this.objectLineSizeToolStripTextBox.Size = new System.Drawing.Size(61, 25);
			this.objectLineSizeToolStripTextBox.TextBox.MinimumSize = new System.Drawing.Size(61, 0); // for Mono, which sizes a ToolStripTextBox to its text
			this.objectLineSizeToolStripTextBox.ToolTipText = "Line Size";
			this.objectLineSizeToolStripTextBox.Leave += OnLineSizeTextBoxLeave;
			this.objectLineSizeToolStripTextBox.TextChanged += OnLineSizeChanged;
			// 
			// objectLineColorToolStripSplitButton
			// 
			this.objectLineColorToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectLineColorToolStripSplitButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.LineColorHS;
			this.objectLineColorToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectLineColorToolStripSplitButton.Name = "objectLineColorToolStripSplitButton";
			this.objectLineColorToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.objectLineColorToolStripSplitButton.Text = "Line Color";
			this.objectLineColorToolStripSplitButton.ToolTipText = "Line Color";
			// 
			// toolStripSeparator40
			// 
			this.toolStripSeparator40.Name = "toolStripSeparator40";
			this.toolStripSeparator40.Size = new System.Drawing.Size(6, 25);
			// 
			// objectFillColorToolStripSplitButton
			// 
			this.objectFillColorToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectFillColorToolStripSplitButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Color_fillHS;
			this.objectFillColorToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectFillColorToolStripSplitButton.Name = "objectFillColorToolStripSplitButton";
			this.objectFillColorToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.objectFillColorToolStripSplitButton.Text = "Fill color";
			// 
			// toolStripSeparator41
			// 
			this.toolStripSeparator41.Name = "toolStripSeparator41";
			this.toolStripSeparator41.Size = new System.Drawing.Size(6, 25);
			// 
			// objectAnchorToolStripDropDownButton
			// 
			this.objectAnchorToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectAnchorToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objectAnchorToPageToolStripMenuItem,
            this.objectAnchorToCellToolStripMenuItem});
			this.objectAnchorToolStripDropDownButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.Anchor;
			this.objectAnchorToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectAnchorToolStripDropDownButton.Name = "objectAnchorToolStripDropDownButton";
			this.objectAnchorToolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
			this.objectAnchorToolStripDropDownButton.Text = "Object Anchor";
			// 
			// objectAnchorToPageToolStripMenuItem
			// 
			this.objectAnchorToPageToolStripMenuItem.CheckOnClick = true;
			this.objectAnchorToPageToolStripMenuItem.Name = "objectAnchorToPageToolStripMenuItem";
			this.objectAnchorToPageToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.objectAnchorToPageToolStripMenuItem.Text = "To &Page";
			this.objectAnchorToPageToolStripMenuItem.CheckedChanged += OnObjectAnchorChecked;
			// 
			// objectAnchorToCellToolStripMenuItem
			// 
			this.objectAnchorToCellToolStripMenuItem.CheckOnClick = true;
			this.objectAnchorToCellToolStripMenuItem.Name = "objectAnchorToCellToolStripMenuItem";
			this.objectAnchorToCellToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.objectAnchorToCellToolStripMenuItem.Text = "To &Cell";
			this.objectAnchorToCellToolStripMenuItem.CheckedChanged += OnObjectAnchorChecked;
			// 
			// objectForwardToolStripButton
			// 
			this.objectForwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectForwardToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.BringForwardHS;
			this.objectForwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectForwardToolStripButton.Name = "objectForwardToolStripButton";
			this.objectForwardToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.objectForwardToolStripButton.Text = "Bring Forward";
			this.objectForwardToolStripButton.Click += OnObjectOrder;
			// 
			// objectBackwardsToolStripButton
			// 
			this.objectBackwardsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectBackwardsToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SendBackwardHS;
			this.objectBackwardsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectBackwardsToolStripButton.Name = "objectBackwardsToolStripButton";
			this.objectBackwardsToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.objectBackwardsToolStripButton.Text = "Send Backwards";
			this.objectBackwardsToolStripButton.Click += OnObjectOrder;
			// 
			// objectToFrontToolStripButton
			// 
			this.objectToFrontToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectToFrontToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.BringToFrontHS;
			this.objectToFrontToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectToFrontToolStripButton.Name = "objectToFrontToolStripButton";
			this.objectToFrontToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.objectToFrontToolStripButton.Text = "Bring To Front";
			this.objectToFrontToolStripButton.Click += OnObjectOrder;
			// 
			// objectToBackToolStripButton
			// 
			this.objectToBackToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.objectToBackToolStripButton.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SendToBackHS;
			this.objectToBackToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.objectToBackToolStripButton.Name = "objectToBackToolStripButton";
			this.objectToBackToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.objectToBackToolStripButton.Text = "Send To Back";
			this.objectToBackToolStripButton.Click += OnObjectOrder;
			// 
			// ctxCells
			// 
			this.ctxCells.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearFmtCellContextItem,
            this.toolStripSeparator24,
            this.formatCellContextItem,
            this.toolStripSeparator25,
            this.cutCellContextItem,
            this.copyCellContextItem,
            this.pasteCellContextItem,
            this.toolStripSeparator21,
            this.insertCellContextItem,
            this.deleteCellContextItem,
            this.toolStripSeparator22,
            this.insertCmntCellContextItem,
            this.deleteCmntCellContextItem,
            this.showCmntCellContextItem,
            this.toolStripSeparator23,
            this.insertHypCellContextItem,
            this.deleteHypCellContextItem});
			this.ctxCells.Name = "ctxCells";
			this.ctxCells.Size = new System.Drawing.Size(198, 298);
			this.ctxCells.Opening += OnCellContextOpening;
			// 
			// clearFmtCellContextItem
			// 
			this.clearFmtCellContextItem.Name = "clearFmtCellContextItem";
			this.clearFmtCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.clearFmtCellContextItem.Text = "Clear Direct Formatting";
			this.clearFmtCellContextItem.Click += OnClearFormatting;
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(194, 6);
			// 
			// formatCellContextItem
			// 
			this.formatCellContextItem.Name = "formatCellContextItem";
			this.formatCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.formatCellContextItem.Text = "Format Cells...";
			this.formatCellContextItem.Click += OnFormatCells;
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(194, 6);
			// 
			// cutCellContextItem
			// 
			this.cutCellContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CutHS;
			this.cutCellContextItem.Name = "cutCellContextItem";
			this.cutCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.cutCellContextItem.Text = "Cut";
			this.cutCellContextItem.Click += OnCut;
			// 
			// copyCellContextItem
			// 
			this.copyCellContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CopyHS;
			this.copyCellContextItem.Name = "copyCellContextItem";
			this.copyCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.copyCellContextItem.Text = "Copy";
			this.copyCellContextItem.Click += OnCopy;
			// 
			// pasteCellContextItem
			// 
			this.pasteCellContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PasteHS;
			this.pasteCellContextItem.Name = "pasteCellContextItem";
			this.pasteCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.pasteCellContextItem.Text = "Paste";
			this.pasteCellContextItem.Click += OnPaste;
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(194, 6);
			// 
			// insertCellContextItem
			// 
			this.insertCellContextItem.Name = "insertCellContextItem";
			this.insertCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.insertCellContextItem.Text = "Insert...";
			this.insertCellContextItem.Click += OnInsertCells;
			// 
			// deleteCellContextItem
			// 
			this.deleteCellContextItem.Name = "deleteCellContextItem";
			this.deleteCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.deleteCellContextItem.Text = "Delete...";
			this.deleteCellContextItem.Click += OnDeleteCells;
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(194, 6);
			// 
			// insertCmntCellContextItem
			// 
			this.insertCmntCellContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CommentHS;
			this.insertCmntCellContextItem.Name = "insertCmntCellContextItem";
			this.insertCmntCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.insertCmntCellContextItem.Text = "Insert Comment";
			this.insertCmntCellContextItem.Click += OnInsertComment;
			// 
			// deleteCmntCellContextItem
			// 
			this.deleteCmntCellContextItem.Name = "deleteCmntCellContextItem";
			this.deleteCmntCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.deleteCmntCellContextItem.Text = "Remove Comment";
			this.deleteCmntCellContextItem.Click += OnRemoveComment;
			// 
			// showCmntCellContextItem
			// 
			this.showCmntCellContextItem.CheckOnClick = true;
			this.showCmntCellContextItem.Name = "showCmntCellContextItem";
			this.showCmntCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.showCmntCellContextItem.Text = "Show Comment";
			this.showCmntCellContextItem.Click += OnShowComment;
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(194, 6);
			// 
			// insertHypCellContextItem
			// 
			this.insertHypCellContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.InsertHyperlinkHS;
			this.insertHypCellContextItem.Name = "insertHypCellContextItem";
			this.insertHypCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.insertHypCellContextItem.Text = "Hyperlink...";
			this.insertHypCellContextItem.Click += OnInsertHyperlink;
			// 
			// deleteHypCellContextItem
			// 
			this.deleteHypCellContextItem.Name = "deleteHypCellContextItem";
			this.deleteHypCellContextItem.Size = new System.Drawing.Size(197, 22);
			this.deleteHypCellContextItem.Text = "Delete Hyperlink";
			this.deleteHypCellContextItem.Visible = false;
			this.deleteHypCellContextItem.Click += OnDeleteHyperlink;
			// 
			// ctxRows
			// 
			this.ctxRows.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatCellsRowsContextItem,
            this.toolStripSeparator28,
            this.heightRowContextItem,
            this.autoFitRowsContextItem,
            this.toolStripSeparator32,
            this.insertRowsCotnextItem,
            this.deleteRowsContextItem,
            this.toolStripSeparator29,
            this.hideRowsContextItem,
            this.showRowsContextItem,
            this.toolStripSeparator33,
            this.pageBreakRowsContextItem,
            this.toolStripSeparator42,
            this.cutRowsContextItem,
            this.copyRowsContextItem,
            this.pasteRowsContextItem});
			this.ctxRows.Name = "ctxHeader";
			this.ctxRows.Size = new System.Drawing.Size(150, 276);
			this.ctxRows.Opening += OnRowContextOpening;
			// 
			// formatCellsRowsContextItem
			// 
			this.formatCellsRowsContextItem.Name = "formatCellsRowsContextItem";
			this.formatCellsRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.formatCellsRowsContextItem.Text = "Format Cells...";
			this.formatCellsRowsContextItem.Click += OnFormatCells;
			// 
			// toolStripSeparator28
			// 
			this.toolStripSeparator28.Name = "toolStripSeparator28";
			this.toolStripSeparator28.Size = new System.Drawing.Size(146, 6);
			// 
			// heightRowContextItem
			// 
			this.heightRowContextItem.Name = "heightRowContextItem";
			this.heightRowContextItem.Size = new System.Drawing.Size(149, 22);
			this.heightRowContextItem.Text = "Height...";
			this.heightRowContextItem.Click += OnHeaderSize;
			// 
			// autoFitRowsContextItem
			// 
			this.autoFitRowsContextItem.Name = "autoFitRowsContextItem";
			this.autoFitRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.autoFitRowsContextItem.Text = "Auto Fit";
			this.autoFitRowsContextItem.Click += OnFitRows;
			// 
			// toolStripSeparator32
			// 
			this.toolStripSeparator32.Name = "toolStripSeparator32";
			this.toolStripSeparator32.Size = new System.Drawing.Size(146, 6);
			// 
			// insertRowsCotnextItem
			// 
			this.insertRowsCotnextItem.Name = "insertRowsCotnextItem";
			this.insertRowsCotnextItem.Size = new System.Drawing.Size(149, 22);
			this.insertRowsCotnextItem.Text = "Insert";
			this.insertRowsCotnextItem.Click += OnInsertRows;
			// 
			// deleteRowsContextItem
			// 
			this.deleteRowsContextItem.Name = "deleteRowsContextItem";
			this.deleteRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.deleteRowsContextItem.Text = "Delete";
			this.deleteRowsContextItem.Click += OnDeleteRows;
			// 
			// toolStripSeparator29
			// 
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			this.toolStripSeparator29.Size = new System.Drawing.Size(146, 6);
			// 
			// hideRowsContextItem
			// 
			this.hideRowsContextItem.Name = "hideRowsContextItem";
			this.hideRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.hideRowsContextItem.Text = "Hide";
			this.hideRowsContextItem.Click += OnHideRows;
			// 
			// showRowsContextItem
			// 
			this.showRowsContextItem.Name = "showRowsContextItem";
			this.showRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.showRowsContextItem.Text = "Unhide";
			this.showRowsContextItem.Click += OnUnhideRows;
			// 
			// toolStripSeparator33
			// 
			this.toolStripSeparator33.Name = "toolStripSeparator33";
			this.toolStripSeparator33.Size = new System.Drawing.Size(146, 6);
			// 
			// pageBreakRowsContextItem
			// 
			this.pageBreakRowsContextItem.CheckOnClick = true;
			this.pageBreakRowsContextItem.Name = "pageBreakRowsContextItem";
			this.pageBreakRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.pageBreakRowsContextItem.Text = "Page Break";
			this.pageBreakRowsContextItem.CheckedChanged += OnInsertRowBreak;
			// 
			// toolStripSeparator42
			// 
			this.toolStripSeparator42.Name = "toolStripSeparator42";
			this.toolStripSeparator42.Size = new System.Drawing.Size(146, 6);
			// 
			// cutRowsContextItem
			// 
			this.cutRowsContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CutHS;
			this.cutRowsContextItem.Name = "cutRowsContextItem";
			this.cutRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.cutRowsContextItem.Text = "Cut";
			this.cutRowsContextItem.Click += OnCut;
			// 
			// copyRowsContextItem
			// 
			this.copyRowsContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CopyHS;
			this.copyRowsContextItem.Name = "copyRowsContextItem";
			this.copyRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.copyRowsContextItem.Text = "Copy";
			this.copyRowsContextItem.Click += OnCopy;
			// 
			// pasteRowsContextItem
			// 
			this.pasteRowsContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PasteHS;
			this.pasteRowsContextItem.Name = "pasteRowsContextItem";
			this.pasteRowsContextItem.Size = new System.Drawing.Size(149, 22);
			this.pasteRowsContextItem.Text = "Paste";
			this.pasteRowsContextItem.Click += OnPaste;
			// 
			// ctxColumns
			// 
			this.ctxColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatCellsColumnsContextItem,
            this.toolStripSeparator30,
            this.widthColumnsContextItem,
            this.autoFitColumnsContextItem,
            this.toolStripSeparator31,
            this.insertColumnsContextItem,
            this.deleteColumnsContextItem,
            this.toolStripSeparator34,
            this.hideColumnsContextItem,
            this.showColumnsContextItem,
            this.toolStripSeparator43,
            this.pageBreakColumnsContextItem,
            this.toolStripSeparator35,
            this.cutColumnsContextItem,
            this.copyColumnsContextItem,
            this.pasteColumnsContextItem});
			this.ctxColumns.Name = "ctxHeader";
			this.ctxColumns.Size = new System.Drawing.Size(141, 276);
			this.ctxColumns.Opening += OnColumnContextOpening;
			// 
			// formatCellsColumnsContextItem
			// 
			this.formatCellsColumnsContextItem.Name = "formatCellsColumnsContextItem";
			this.formatCellsColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.formatCellsColumnsContextItem.Text = "Format Cells";
			this.formatCellsColumnsContextItem.Click += OnFormatCells;
			// 
			// toolStripSeparator30
			// 
			this.toolStripSeparator30.Name = "toolStripSeparator30";
			this.toolStripSeparator30.Size = new System.Drawing.Size(137, 6);
			// 
			// widthColumnsContextItem
			// 
			this.widthColumnsContextItem.Name = "widthColumnsContextItem";
			this.widthColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.widthColumnsContextItem.Text = "Width...";
			this.widthColumnsContextItem.Click += OnHeaderSize;
			// 
			// autoFitColumnsContextItem
			// 
			this.autoFitColumnsContextItem.Name = "autoFitColumnsContextItem";
			this.autoFitColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.autoFitColumnsContextItem.Text = "Auto Fit";
			this.autoFitColumnsContextItem.Click += OnFitColumns;
			// 
			// toolStripSeparator31
			// 
			this.toolStripSeparator31.Name = "toolStripSeparator31";
			this.toolStripSeparator31.Size = new System.Drawing.Size(137, 6);
			// 
			// insertColumnsContextItem
			// 
			this.insertColumnsContextItem.Name = "insertColumnsContextItem";
			this.insertColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.insertColumnsContextItem.Text = "Insert";
			this.insertColumnsContextItem.Click += OnInsertColumns;
			// 
			// deleteColumnsContextItem
			// 
			this.deleteColumnsContextItem.Name = "deleteColumnsContextItem";
			this.deleteColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.deleteColumnsContextItem.Text = "Delete";
			this.deleteColumnsContextItem.Click += OnDeleteColumns;
			// 
			// toolStripSeparator34
			// 
			this.toolStripSeparator34.Name = "toolStripSeparator34";
			this.toolStripSeparator34.Size = new System.Drawing.Size(137, 6);
			// 
			// hideColumnsContextItem
			// 
			this.hideColumnsContextItem.Name = "hideColumnsContextItem";
			this.hideColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.hideColumnsContextItem.Text = "Hide";
			this.hideColumnsContextItem.Click += OnHideColums;
			// 
			// showColumnsContextItem
			// 
			this.showColumnsContextItem.Name = "showColumnsContextItem";
			this.showColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.showColumnsContextItem.Text = "Unhide";
			this.showColumnsContextItem.Click += OnUnhideColums;
			// 
			// toolStripSeparator43
			// 
			this.toolStripSeparator43.Name = "toolStripSeparator43";
			this.toolStripSeparator43.Size = new System.Drawing.Size(137, 6);
			// 
			// pageBreakColumnsContextItem
			// 
			this.pageBreakColumnsContextItem.CheckOnClick = true;
			this.pageBreakColumnsContextItem.Name = "pageBreakColumnsContextItem";
			this.pageBreakColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.pageBreakColumnsContextItem.Text = "Page Break";
			this.pageBreakColumnsContextItem.CheckedChanged += OnInsertColumnBreak;
			// 
			// toolStripSeparator35
			// 
			this.toolStripSeparator35.Name = "toolStripSeparator35";
			this.toolStripSeparator35.Size = new System.Drawing.Size(137, 6);
			// 
			// cutColumnsContextItem
			// 
			this.cutColumnsContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CutHS;
			this.cutColumnsContextItem.Name = "cutColumnsContextItem";
			this.cutColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.cutColumnsContextItem.Text = "Cut";
			this.cutColumnsContextItem.Click += OnCut;
			// 
			// copyColumnsContextItem
			// 
			this.copyColumnsContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.CopyHS;
			this.copyColumnsContextItem.Name = "copyColumnsContextItem";
			this.copyColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.copyColumnsContextItem.Text = "Copy";
			this.copyColumnsContextItem.Click += OnCopy;
			// 
			// pasteColumnsContextItem
			// 
			this.pasteColumnsContextItem.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.PasteHS;
			this.pasteColumnsContextItem.Name = "pasteColumnsContextItem";
			this.pasteColumnsContextItem.Size = new System.Drawing.Size(140, 22);
			this.pasteColumnsContextItem.Text = "Paste";
			this.pasteColumnsContextItem.Click += OnPaste;
			// 
			// ctxSheets
			// 
			this.ctxSheets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameSheetContextItem,
            this.deleteSheetContextItem,
            this.hideSheetContextItem,
            this.unhideSheetContextItem});
			this.ctxSheets.Name = "ctxSheets";
			this.ctxSheets.Size = new System.Drawing.Size(127, 92);
			this.ctxSheets.Opening += OnSheetContextOpening;
			// 
			// renameSheetContextItem
			// 
			this.renameSheetContextItem.Name = "renameSheetContextItem";
			this.renameSheetContextItem.Size = new System.Drawing.Size(126, 22);
			this.renameSheetContextItem.Text = "Rename...";
			this.renameSheetContextItem.Click += OnRenameSheet;
			// 
			// deleteSheetContextItem
			// 
			this.deleteSheetContextItem.Name = "deleteSheetContextItem";
			this.deleteSheetContextItem.Size = new System.Drawing.Size(126, 22);
			this.deleteSheetContextItem.Text = "Delete";
			this.deleteSheetContextItem.Click += OnDeleteSheet;
			// 
			// hideSheetContextItem
			// 
			this.hideSheetContextItem.Name = "hideSheetContextItem";
			this.hideSheetContextItem.Size = new System.Drawing.Size(126, 22);
			this.hideSheetContextItem.Text = "Hide";
			this.hideSheetContextItem.Click += OnHideSheet;
			// 
			// unhideSheetContextItem
			// 
			this.unhideSheetContextItem.Name = "unhideSheetContextItem";
			this.unhideSheetContextItem.Size = new System.Drawing.Size(126, 22);
			this.unhideSheetContextItem.Text = "Unhide...";
			this.unhideSheetContextItem.Click += OnUnhideSheet;
			// 
			// ctxObjects
			// 
			this.ctxObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteObjectContextItem,
            this.chartPropertiesObjectContextItem});
			this.ctxObjects.Name = "ctxObjects";
			this.ctxObjects.Size = new System.Drawing.Size(169, 48);
			this.ctxObjects.Opening += OnObjectContextOpening;
			// 
			// deleteObjectContextItem
			// 
			this.deleteObjectContextItem.Name = "deleteObjectContextItem";
			this.deleteObjectContextItem.Size = new System.Drawing.Size(168, 22);
			this.deleteObjectContextItem.Text = "Delete";
			this.deleteObjectContextItem.Click += OnDeleteObject;
			// 
			// chartPropertiesObjectContextItem
			// 
			this.chartPropertiesObjectContextItem.Name = "chartPropertiesObjectContextItem";
			this.chartPropertiesObjectContextItem.Size = new System.Drawing.Size(168, 22);
			this.chartPropertiesObjectContextItem.Text = "Chart Properties...";
			this.chartPropertiesObjectContextItem.Visible = false;
			this.chartPropertiesObjectContextItem.Click += OnChartProperties;
			// 
			// DemoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1189, 558);
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.mnuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mnuMain;
			this.Name = "DemoForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Spreadsheet for WinForms Demo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.tstStandard.ResumeLayout(false);
			this.tstStandard.PerformLayout();
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.stsMain.ResumeLayout(false);
			this.stsMain.PerformLayout();
			this.tstFormat.ResumeLayout(false);
			this.tstFormat.PerformLayout();
			this.tstObjectProperties.ResumeLayout(false);
			this.tstObjectProperties.PerformLayout();
			this.ctxCells.ResumeLayout(false);
			this.ctxRows.ResumeLayout(false);
			this.ctxColumns.ResumeLayout(false);
			this.ctxSheets.ResumeLayout(false);
			this.ctxObjects.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
