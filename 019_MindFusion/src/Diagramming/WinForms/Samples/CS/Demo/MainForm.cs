/*
 * Creates the demo window's menus, toolbar, diagram view, per-example option panels and property
 * grids, wires their events to handlers, and nests them into docked containers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Diagramming;
using MindFusion.Diagramming.WinForms;
using MindFusion.Diagramming.WinForms.Controls;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Represents the application's main window.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Layout stays suspended while controls are configured, so docking is resolved only at the
		/// closing ResumeLayout calls.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			_menuItemExit = new ToolStripMenuItem();
			_menuItemSep1 = new ToolStripSeparator();
			_menuItemFile = new ToolStripMenuItem();
			_menuItemClear = new ToolStripMenuItem();
			_menuItemOpen = new ToolStripMenuItem();
			_menuItemSave = new ToolStripMenuItem();
			_menuItemSep5 = new ToolStripSeparator();
			_menuItemImport = new ToolStripMenuItem();
			_menuItemImportDropDown = new ToolStripDropDown();
			_menuItemImportXML = new ToolStripMenuItem();
			_menuItemImportVisio = new ToolStripMenuItem();
			_menuItemExport = new ToolStripMenuItem();
			_menuItemExportDropDown = new ToolStripDropDown();
			_menuItemExportXML = new ToolStripMenuItem();
			_menuItemExportVisio = new ToolStripMenuItem();
			_menuItemExportSVG = new ToolStripMenuItem();
			_menuItemExportPDF = new ToolStripMenuItem();
			_menuItemPrintPreview = new ToolStripMenuItem();
			_menuItemPrint = new ToolStripMenuItem();
			_menuItemSep2 = new ToolStripSeparator();
			_mainMenu = new MenuStrip();
			_menuItemEdit = new ToolStripMenuItem();
			_menuItemUndo = new ToolStripMenuItem();
			_menuItemRedo = new ToolStripMenuItem();
			_menuSep3 = new ToolStripSeparator();
			_menuCut = new ToolStripMenuItem();
			_menuCopy = new ToolStripMenuItem();
			_menuPaste = new ToolStripMenuItem();
			_menuItemObject = new ToolStripMenuItem();
			_menuItemDelete = new ToolStripMenuItem();
			_menuItemSep4 = new ToolStripSeparator();
			_menuItemGroup = new ToolStripMenuItem();
			_menuItemUngroup = new ToolStripMenuItem();
			_menuSep2 = new ToolStripSeparator();
			_menuUnlock = new ToolStripMenuItem();
			_menuItemArrow = new ToolStripMenuItem();
			_menuItemRouteAll = new ToolStripMenuItem();
			_menuItemView = new ToolStripMenuItem();
			_menuItemOverview = new ToolStripMenuItem();
			_menuItemRuler = new ToolStripMenuItem();
			_menuItemHelp = new ToolStripMenuItem();
			_menuItemPurchase = new ToolStripMenuItem();
			_menuItemSep3 = new ToolStripSeparator();
			_menuItemAbout = new ToolStripMenuItem();
			_descriptionPanel = new Panel();
			_description = new WebBrowser();
			_purchaseBtnBig = new Button();
			_mainSplitter = new Splitter();
			_mainPanel = new Panel();
			_topPanelFrame = new Panel();
			_tab = new TabList();
			_tabImages = new ImageList(components);
			_topPanel = new Panel();
			_panelCode = new Panel();
			_sourceCode = new WebBrowser();
			_line = new Label();
			_panelCodeSettings = new Panel();
			_btnCopySource = new Button();
			_languageCombo = new ComboBox();
			_languageLabel = new Label();
			_btnShow = new Button();
			_panelDiagram = new Panel();
			_ruler = new Ruler();
			_menuRuler = new ContextMenuStrip();
			_menuMillimeters = new ToolStripMenuItem();
			_menuPixels = new ToolStripMenuItem();
			_menuInches = new ToolStripMenuItem();
			_menuPoints = new ToolStripMenuItem();
			_menuSep1 = new ToolStripSeparator();
			_menuPercents = new ToolStripMenuItem();
			_diagramView = new DiagramView();
			_diagram = new Diagram();
			_toolBar = new ToolStrip();
			_toolBarZoomIn = new ToolStripButton();
			_toolBarZoomOut = new ToolStripButton();
			_toolBarNoZoom = new ToolStripButton();
			_toolBarMagnifier = new ToolStripButton();
			_toolBarSep2 = new ToolStripSeparator();
			_toolBarNodes = new ToolStripButton();
			_toolBarTables = new ToolStripButton();
			_toolBarControls = new ToolStripButton();
			_toolBarContainers = new ToolStripButton();
			_toolBarSep3 = new ToolStripSeparator();
			_toolBarGrid = new ToolStripButton();
			_toolBarSep4 = new ToolStripSeparator();
			_toolBarShadows = new ToolStripButton();
			_toolBarEmboss = new ToolStripButton();
			_toolBarSep5 = new ToolStripSeparator();
			_toolBarGlass1 = new ToolStripButton();
			_toolBarGlass2 = new ToolStripButton();
			_toolBarGlass3 = new ToolStripButton();
			_toolBarSep6 = new ToolStripSeparator();
			_toolBarAero = new ToolStripButton();
			_toolImages = new ImageList(components);
			_vSplitter2 = new Splitter();
			_bottomPanelFrame = new Panel();
			_bottomPanel = new Panel();
			_triangularLayoutPanel = new TriangularLayoutPanel();
			_oneWayLayoutPanel = new OneWayLayoutPanel();
			_cascadeLayoutPanel = new CascadeLayoutPanel();
			_hierarchicalLayoutPanel = new HierarchicalLayoutPanel();
			_orthogonalRouterPanel = new Panel();
			_layoutBtn8 = new Button();
			_orthogonalLayoutPanel = new Panel();
			_layoutBtn10 = new Button();
			_topologicalLayoutPanel = new Panel();
			_layoutBtn13 = new Button();
			_circularLayoutPanel = new Panel();
			_layoutBtn11 = new Button();
			_xmlPanel = new Panel();
			_showSampleBtn = new Button();
			_loadXMLBtn = new Button();
			_photoAlbumPanel = new Panel();
			_createRecordBtn = new Button();
			_patientPanel = new Panel();
			_addPatientBtn = new Button();
			_oviewPanel = new Panel();
			_purchaseBtn = new Button();
			_vesselsPanel = new Panel();
			_animateBtn = new Button();
			_dbPanel = new Panel();
			_addFieldBtn = new Button();
			_addTableBtn = new Button();
			_netSamplePanel = new Panel();
			_textEdit = new TextBox();
			_textCheck = new CheckBox();
			_objectsCombo = new ComboBox();
			_objectsLabel = new Label();
			_dialoguePanel = new Panel();
			_takeATourBtn = new Button();
			_dragPanel = new Panel();
			_dragList = new ListBox();
			_dragPicture = new PictureBox();
			_genealogyPanel = new Panel();
			_addPersonBtn = new Button();
			_genderLabel = new Label();
			_genderCombo = new ComboBox();
			_graphPanel = new Panel();
			_parentsBtn = new Button();
			_successorsBtn = new Button();
			_childrenBtn = new Button();
			_incomingBtn = new Button();
			_outgoingBtn = new Button();
			_predecessorsBtn = new Button();
			_clusteredLayoutPanel = new Panel();
			_layoutBtn6 = new Button();
			_layeredLayoutPanel = new Panel();
			_keepGroupsCheck4 = new CheckBox();
			_levelSpacingEdit2 = new TextBox();
			_levelSpacingLabel2 = new Label();
			_nodeSpacingLabel = new Label();
			_nodeSpacingEdit = new TextBox();
			_compactCheck = new CheckBox();
			_horizontalRadio = new RadioButton();
			_verticalRadio = new RadioButton();
			_layoutBtn4 = new Button();
			_minAreaCheck4 = new CheckBox();
			_cascadingLinksCheck = new CheckBox();
			_svgNodesPanel = new Panel();
			_createSvgNodeBtn = new Button();
			_treeNodesPanel = new Panel();
			_createTreeNodeBtn = new Button();
			_compositeNodesPanel = new CompositeNodesPanel();
			_themesPanel = new ThemesPanel();
			_gridLayoutPanel = new Panel();
			_keepGroupsCheck5 = new CheckBox();
			_gridSizeEdit = new TextBox();
			_gridSizeLabel = new Label();
			_iterationsEdit2 = new TextBox();
			_iterationsLabel2 = new Label();
			_layoutBtn5 = new Button();
			_minAreaCheck5 = new CheckBox();
			_springLayoutPanel = new Panel();
			_keepGroupsCheck3 = new CheckBox();
			_iterationsEdit = new TextBox();
			_iterationsLabel = new Label();
			_nodeDistanceEdit = new TextBox();
			_nodeDistanceLabel = new Label();
			_layoutBtn2 = new Button();
			_minAreaCheck3 = new CheckBox();
			_binaryTreePanel = new Panel();
			_balanceLabel = new Label();
			_balanceCombo = new ComboBox();
			_layoutBtn9 = new Button();
			_treeLayoutPanel = new Panel();
			_keepGroupsCheck1 = new CheckBox();
			_layoutBtn = new Button();
			_levelSpacingEdit = new TextBox();
			_levelSpacingLabel = new Label();
			_directionLabel = new Label();
			_typeCombo = new ComboBox();
			_typeLabel = new Label();
			_directionCombo = new ComboBox();
			_arrowsLabel = new Label();
			_arrowsCombo = new ComboBox();
			_itemSpacingLabel = new Label();
			_itemSpacingEdit = new TextBox();
			_keepRootCheck = new CheckBox();
			_minAreaCheck = new CheckBox();
			_annealLayoutPanel = new Panel();
			_layoutBtn7 = new Button();
			_loadGraphBtn1 = new Button();
			_loadGraphBtn2 = new Button();
			_loadGraphBtn3 = new Button();
			_loadGraphBtn4 = new Button();
			_rotationPanel = new Panel();
			_picture10 = new PictureControl();
			_picture14 = new PictureControl();
			_picture13 = new PictureControl();
			_picture12 = new PictureControl();
			_picture11 = new PictureControl();
			_picture1 = new PictureControl();
			_picture2 = new PictureControl();
			_picture3 = new PictureControl();
			_picture4 = new PictureControl();
			_picture5 = new PictureControl();
			_picture6 = new PictureControl();
			_picture7 = new PictureControl();
			_picture8 = new PictureControl();
			_picture9 = new PictureControl();
			_label14 = new Label();
			_label13 = new Label();
			_label12 = new Label();
			_label11 = new Label();
			_label10 = new Label();
			_label1 = new Label();
			_label2 = new Label();
			_label3 = new Label();
			_label4 = new Label();
			_label5 = new Label();
			_label6 = new Label();
			_label7 = new Label();
			_label8 = new Label();
			_label9 = new Label();
			_spanTablePannel = new Panel();
			_dummy1 = new PictureBox();
			_createBtn = new Button();
			_dummy2 = new PictureBox();
			_dummy3 = new PictureBox();
			_controlHostingPanel = new Panel();
			_controlTypeLabel = new Label();
			_controlTypeCombo = new ComboBox();
			_testFormBtn = new Button();
			_findPathPanel = new Panel();
			_tracePathBtn = new Button();
			_findAllPathsBtn = new Button();
			_detectCycleBtn = new Button();
			_findCycleBtn = new Button();
			_findAllCyclesBtn = new Button();
			_ermPanel = new Panel();
			_visioNodesPanel = new Panel();
			_createEntityBtn = new Button();
			_loadStencilBtn = new Button();
			_bigRadialPanel = new Panel();
			_layoutBtn3 = new Button();
			_depthLabel = new Label();
			_depthEdit = new TextBox();
			_flowchartLayoutPanel = new Panel();
			_horizontalRadio2 = new RadioButton();
			_verticalRadio2 = new RadioButton();
			_layoutBtn12 = new Button();
			_ignoreRepeatingLinksCheck = new CheckBox();
			_flowchartCombo = new ComboBox();
			_previousFlowchartBtn = new Button();
			_nextFlowchartBtn = new Button();
			_hSplitter = new Splitter();
			_leftPanel = new Panel();
			_propertyGrid = new PropertyGrid();
			_selectedPropsLabelFrame = new Panel();
			_selectedPropsLabel = new Label();
			_line2 = new Label();
			_vSplitter3 = new Splitter();
			_propertyGridView = new PropertyGrid();
			_diagramViewPropsLabelFrame = new Panel();
			_diagramViewPropsLabel = new Label();
			_line1 = new Label();
			_vSplitter1 = new Splitter();
			_stepsListFrame = new Panel();
			_stepsList = new TreeView();
			_stepImages = new ImageList(components);
			_examplesLabelFrame = new Panel();
			_btnRight = new Button();
			_btnPrevious = new Button();
			_examplesLabel = new Label();
			_line0 = new Label();
			_generalImageList = new ImageList(components);
			_openFileDialog = new OpenFileDialog();
			_saveFileDialog = new SaveFileDialog();
			_openXMLFileDialog = new OpenFileDialog();
			_tracePathTimer = new System.Windows.Forms.Timer(components);
			_exportFileDialog = new SaveFileDialog();
			_importFileDialog = new OpenFileDialog();
			_ermTimer = new System.Windows.Forms.Timer(components);
			_backgroundImageList3 = new ImageList(components);
			_backgroundImageList2 = new ImageList(components);
			_backgroundImageList = new ImageList(components);
			_genderImageList = new ImageList(components);
			_netImageList = new ImageList(components);
			_frameImageList = new ImageList(components);
			_icons = new ImageList(components);
			_descriptionPanel.SuspendLayout();
			_mainPanel.SuspendLayout();
			_topPanelFrame.SuspendLayout();
			_topPanel.SuspendLayout();
			_panelCode.SuspendLayout();
			_panelCodeSettings.SuspendLayout();
			_panelDiagram.SuspendLayout();
			_ruler.SuspendLayout();
			_bottomPanelFrame.SuspendLayout();
			_bottomPanel.SuspendLayout();
			_orthogonalRouterPanel.SuspendLayout();
			_orthogonalLayoutPanel.SuspendLayout();
			_topologicalLayoutPanel.SuspendLayout();
			_circularLayoutPanel.SuspendLayout();
			_xmlPanel.SuspendLayout();
			_photoAlbumPanel.SuspendLayout();
			_patientPanel.SuspendLayout();
			_oviewPanel.SuspendLayout();
			_vesselsPanel.SuspendLayout();
			_dbPanel.SuspendLayout();
			_netSamplePanel.SuspendLayout();
			_dialoguePanel.SuspendLayout();
			_dragPanel.SuspendLayout();
			((ISupportInitialize)_dragPicture).BeginInit();
			_genealogyPanel.SuspendLayout();
			_graphPanel.SuspendLayout();
			_clusteredLayoutPanel.SuspendLayout();
			_layeredLayoutPanel.SuspendLayout();
			_svgNodesPanel.SuspendLayout();
			_treeNodesPanel.SuspendLayout();
			_gridLayoutPanel.SuspendLayout();
			_springLayoutPanel.SuspendLayout();
			_binaryTreePanel.SuspendLayout();
			_treeLayoutPanel.SuspendLayout();
			_annealLayoutPanel.SuspendLayout();
			_rotationPanel.SuspendLayout();
			_spanTablePannel.SuspendLayout();
			((ISupportInitialize)_dummy1).BeginInit();
			((ISupportInitialize)_dummy2).BeginInit();
			((ISupportInitialize)_dummy3).BeginInit();
			_controlHostingPanel.SuspendLayout();
			_findPathPanel.SuspendLayout();
			_ermPanel.SuspendLayout();
			_visioNodesPanel.SuspendLayout();
			_bigRadialPanel.SuspendLayout();
			_flowchartLayoutPanel.SuspendLayout();
			_leftPanel.SuspendLayout();
			_selectedPropsLabelFrame.SuspendLayout();
			_diagramViewPropsLabelFrame.SuspendLayout();
			_stepsListFrame.SuspendLayout();
			_examplesLabelFrame.SuspendLayout();
			this.SuspendLayout();
			//
			// _menuItemExit
			//
			_menuItemExit.Text = "E&xit";
			_menuItemExit.Click += new EventHandler(OnExit);
			//
			// _menuItemFile
			//
			_menuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemClear, _menuItemOpen, _menuItemSave, _menuItemSep5,
				_menuItemImport, _menuItemExport, _menuItemSep1,
				_menuItemPrintPreview, _menuItemPrint, _menuItemSep2, _menuItemExit});
			_menuItemFile.Text = "&File";
			//
			// _menuItemClear
			//
			_menuItemClear.ShortcutKeys = Keys.N | Keys.Control;
			_menuItemClear.Text = "&Clear";
			_menuItemClear.Click += new EventHandler(OnClear);
			//
			// _menuItemOpen
			//
			_menuItemOpen.ShortcutKeys = Keys.O | Keys.Control;
			_menuItemOpen.Text = "&Open...";
			_menuItemOpen.Click += new EventHandler(OnOpen);
			//
			// _menuItemSave
			//
			_menuItemSave.ShortcutKeys = Keys.S | Keys.Control;
			_menuItemSave.Text = "&Save...";
			_menuItemSave.Click += new EventHandler(OnSave);
			//
			// _menuItemImport
			//
			_menuItemImport.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemImportXML, _menuItemImportVisio});
			_menuItemImport.Text = "&Import...";
			_menuItemImportXML.Text = "&XML...";
			_menuItemImportXML.Click += new EventHandler(_menuItemImportXML_Click);
			_menuItemImportVisio.Text = "&Visio...";
			_menuItemImportVisio.Click += new EventHandler(_menuItemImportVisio_Click);
			//
			// _menuItemExport
			//
			_menuItemExport.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemExportXML, _menuItemExportVisio, _menuItemExportSVG, _menuItemExportPDF});
			_menuItemExport.Text = "&Export...";
			_menuItemExportXML.Text = "&XML...";
			_menuItemExportXML.Click += new EventHandler(_menuItemExportXML_Click);
			_menuItemExportVisio.Text = "&Visio...";
			_menuItemExportVisio.Click += new EventHandler(_menuItemExportVisio_Click);
			_menuItemExportSVG.Text = "&SVG...";
			_menuItemExportSVG.Click += new EventHandler(_menuItemExportSVG_Click);
			_menuItemExportPDF.Text = "&PDF...";
			_menuItemExportPDF.Click += new EventHandler(_menuItemExportPDF_Click);
			//
			// _menuItemPrintPreview
			//
			_menuItemPrintPreview.Text = "P&rint Preview...";
			_menuItemPrintPreview.Click += new EventHandler(OnPrintPreview);
			//
			// _menuItemPrint
			//
			_menuItemPrint.ShortcutKeys = Keys.P | Keys.Control;
			_menuItemPrint.Text = "&Print";
			_menuItemPrint.Click += new EventHandler(OnPrint);
			//
			// _mainMenu
			//
			_mainMenu.Dock = DockStyle.Top;
			_mainMenu.Items.AddRange(new ToolStripItem[] {
				_menuItemFile, _menuItemEdit, _menuItemObject, _menuItemArrow, _menuItemView, _menuItemHelp});
			//
			// _menuItemEdit
			//
			_menuItemEdit.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemUndo, _menuItemRedo, _menuSep3, _menuCut, _menuCopy, _menuPaste});
			_menuItemEdit.Text = "&Edit";
			_menuItemEdit.DropDownOpened += new EventHandler(OnEditPopup);
			_menuItemUndo.ShortcutKeys = Keys.Z | Keys.Control;
			_menuItemUndo.Text = "&Undo";
			_menuItemUndo.Click += new EventHandler(OnUndo);
			_menuItemRedo.ShortcutKeys = Keys.Y | Keys.Control;
			_menuItemRedo.Text = "&Redo";
			_menuItemRedo.Click += new EventHandler(OnRedo);
			_menuCut.ShortcutKeys = Keys.X | Keys.Control;
			_menuCut.Text = "Cu&t";
			_menuCut.Click += new EventHandler(OnCut);
			_menuCopy.ShortcutKeys = Keys.C | Keys.Control;
			_menuCopy.Text = "&Copy";
			_menuCopy.Click += new EventHandler(OnCopy);
			_menuPaste.ShortcutKeys = Keys.V | Keys.Control;
			_menuPaste.Text = "&Paste";
			_menuPaste.Click += new EventHandler(OnPaste);
			//
			// _menuItemObject
			//
			_menuItemObject.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemDelete, _menuItemSep4, _menuItemGroup, _menuItemUngroup, _menuSep2, _menuUnlock});
			_menuItemObject.Text = "&Object";
			_menuItemObject.DropDownOpened += new EventHandler(OnObjectPopup);
			_menuItemDelete.Text = "&Delete";
			_menuItemDelete.Click += new EventHandler(OnDelete);
			_menuItemGroup.ShortcutKeys = Keys.G | Keys.Control;
			_menuItemGroup.Text = "&Group";
			_menuItemGroup.Click += new EventHandler(OnGroup);
			_menuItemUngroup.ShortcutKeys = Keys.U | Keys.Control;
			_menuItemUngroup.Text = "&Ungroup";
			_menuItemUngroup.Click += new EventHandler(OnUngroup);
			_menuUnlock.Text = "&Unlock All";
			_menuUnlock.Click += new EventHandler(OnUnlock);
			//
			// _menuItemArrow
			//
			_menuItemArrow.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemRouteAll});
			_menuItemArrow.Text = "&Link";
			_menuItemRouteAll.Text = "&Route All";
			_menuItemRouteAll.Click += new EventHandler(OnRouteAll);
			//
			// _menuItemView
			//
			_menuItemView.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemOverview, _menuItemRuler});
			_menuItemView.Text = "&View";
			_menuItemView.DropDownOpened += new EventHandler(OnViewPopup);
			_menuItemOverview.Checked = true;
			_menuItemOverview.Text = "&Overview";
			_menuItemOverview.Click += new EventHandler(OnOverview);
			_menuItemRuler.Checked = true;
			_menuItemRuler.ShortcutKeys = Keys.R | Keys.Control;
			_menuItemRuler.Text = "&Ruler";
			_menuItemRuler.Click += new EventHandler(OnRuler);
			//
			// _menuItemHelp
			//
			_menuItemHelp.DropDownItems.AddRange(new ToolStripItem[] {
				_menuItemPurchase, _menuItemSep3, _menuItemAbout});
			_menuItemHelp.Text = "&Help";
			_menuItemPurchase.Text = "&Purchase...";
			_menuItemPurchase.Click += new EventHandler(OnPurchaseBtn);
			_menuItemAbout.Text = "&About...";
			_menuItemAbout.Click += new EventHandler(OnAbout);
			//
			// _descriptionPanel
			//
			_descriptionPanel.Controls.Add(_description);
			_descriptionPanel.Controls.Add(_purchaseBtnBig);
			_descriptionPanel.Dock = DockStyle.Top;
			_descriptionPanel.Location = new Point(0, 0);
			_descriptionPanel.Name = "_descriptionPanel";
			_descriptionPanel.Size = new Size(768, 82);
			_descriptionPanel.TabIndex = 0;
			//
			// _description
			//
			_description.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_description.IsWebBrowserContextMenuEnabled = false;
			_description.Location = new Point(3, 3);
			_description.MinimumSize = new Size(20, 20);
			_description.Name = "_description";
			_description.Size = new Size(685, 76);
			_description.TabIndex = 3;
			//
			// _purchaseBtnBig
			//
			_purchaseBtnBig.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_purchaseBtnBig.BackColor = Color.PaleGreen;
			_purchaseBtnBig.Location = new Point(694, 0);
			_purchaseBtnBig.Name = "_purchaseBtnBig";
			_purchaseBtnBig.Size = new Size(72, 64);
			_purchaseBtnBig.TabIndex = 2;
			_purchaseBtnBig.Text = "&Purchase...";
			_purchaseBtnBig.UseVisualStyleBackColor = false;
			_purchaseBtnBig.Click += new EventHandler(OnPurchaseBtn);
			//
			// _mainSplitter
			//
			_mainSplitter.Dock = DockStyle.Top;
			_mainSplitter.Location = new Point(0, 82);
			_mainSplitter.MinExtra = 0;
			_mainSplitter.MinSize = 0;
			_mainSplitter.Name = "_mainSplitter";
			_mainSplitter.Size = new Size(768, 3);
			_mainSplitter.TabIndex = 1;
			_mainSplitter.TabStop = false;
			//
			// _mainPanel
			//
			_mainPanel.Controls.Add(_topPanelFrame);
			_mainPanel.Controls.Add(_vSplitter2);
			_mainPanel.Controls.Add(_bottomPanelFrame);
			_mainPanel.Controls.Add(_hSplitter);
			_mainPanel.Controls.Add(_leftPanel);
			_mainPanel.Dock = DockStyle.Fill;
			_mainPanel.Location = new Point(0, 85);
			_mainPanel.Name = "_mainPanel";
			_mainPanel.Size = new Size(768, 433);
			_mainPanel.TabIndex = 2;
			//
			// _topPanelFrame
			//
			_topPanelFrame.BackColor = Color.Gray;
			_topPanelFrame.Controls.Add(_tab);
			_topPanelFrame.Controls.Add(_topPanel);
			_topPanelFrame.Dock = DockStyle.Fill;
			_topPanelFrame.Location = new Point(220, 0);
			_topPanelFrame.Name = "_topPanelFrame";
			_topPanelFrame.Size = new Size(548, 333);
			_topPanelFrame.TabIndex = 7;
			//
			// _tab
			//
			_tab.BackColor = SystemColors.Control;
			_tab.Dock = DockStyle.Bottom;
			_tab.ForeColor = Color.Gray;
			_tab.ImageList = _tabImages;
			_tab.Location = new Point(0, 311);
			_tab.Name = "_tab";
			_tab.SelectedIndex = 0;
			_tab.Size = new Size(548, 22);
			_tab.TabIndex = 5;
			_tab.Text = "tabList1";
			_tab.TextColor = SystemColors.ControlText;
			_tab.SelectedIndexChanged += new EventHandler(_tab_SelectedIndexChanged);
			//
			// _tabImages
			//
			_tabImages.ImageStream = (ImageListStreamer)resources.GetObject("_tabImages.ImageStream");
			_tabImages.TransparentColor = Color.Transparent;
			_tabImages.Images.SetKeyName(0, "");
			_tabImages.Images.SetKeyName(1, "");
			//
			// _topPanel
			//
			_topPanel.AllowDrop = true;
			_topPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_topPanel.BackColor = SystemColors.Control;
			_topPanel.Controls.Add(_panelCode);
			_topPanel.Controls.Add(_panelDiagram);
			_topPanel.Location = new Point(1, 1);
			_topPanel.Name = "_topPanel";
			_topPanel.Size = new Size(546, 310);
			_topPanel.TabIndex = 12;
			//
			// _panelCode
			//
			_panelCode.Controls.Add(_sourceCode);
			_panelCode.Controls.Add(_line);
			_panelCode.Controls.Add(_panelCodeSettings);
			_panelCode.Dock = DockStyle.Fill;
			_panelCode.Location = new Point(0, 0);
			_panelCode.Name = "_panelCode";
			_panelCode.Padding = new Padding(2);
			_panelCode.Size = new Size(546, 310);
			_panelCode.TabIndex = 7;
			_panelCode.Visible = false;
			//
			// _sourceCode
			//
			_sourceCode.Dock = DockStyle.Fill;
			_sourceCode.IsWebBrowserContextMenuEnabled = false;
			_sourceCode.Location = new Point(2, 39);
			_sourceCode.Name = "_sourceCode";
			_sourceCode.ScriptErrorsSuppressed = true;
			_sourceCode.Size = new Size(542, 269);
			_sourceCode.TabIndex = 0;
			//
			// _line
			//
			_line.BackColor = Color.Gray;
			_line.Dock = DockStyle.Top;
			_line.Location = new Point(2, 38);
			_line.Name = "_line";
			_line.Size = new Size(542, 1);
			_line.TabIndex = 5;
			//
			// _panelCodeSettings
			//
			_panelCodeSettings.Controls.Add(_btnCopySource);
			_panelCodeSettings.Controls.Add(_languageCombo);
			_panelCodeSettings.Controls.Add(_languageLabel);
			_panelCodeSettings.Controls.Add(_btnShow);
			_panelCodeSettings.Dock = DockStyle.Top;
			_panelCodeSettings.Location = new Point(2, 2);
			_panelCodeSettings.Name = "_panelCodeSettings";
			_panelCodeSettings.Size = new Size(542, 36);
			_panelCodeSettings.TabIndex = 4;
			//
			// _btnCopySource
			//
			_btnCopySource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnCopySource.FlatStyle = FlatStyle.Popup;
			_btnCopySource.Location = new Point(430, 8);
			_btnCopySource.Name = "_btnCopySource";
			_btnCopySource.Size = new Size(104, 21);
			_btnCopySource.TabIndex = 3;
			_btnCopySource.Text = "Copy to Clipboard";
			_btnCopySource.Click += new EventHandler(OnCopySourceBtn);
			//
			// _languageCombo
			//
			_languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_languageCombo.Items.AddRange(new object[] { "C#", "VB.NET" });
			_languageCombo.Location = new Point(72, 8);
			_languageCombo.Name = "_languageCombo";
			_languageCombo.Size = new Size(120, 21);
			_languageCombo.TabIndex = 2;
			_languageCombo.SelectedIndexChanged += new EventHandler(OnLanguageChanged);
			//
			// _languageLabel
			//
			_languageLabel.Location = new Point(8, 10);
			_languageLabel.Name = "_languageLabel";
			_languageLabel.Size = new Size(64, 16);
			_languageLabel.TabIndex = 1;
			_languageLabel.Text = "Language:";
			//
			// _btnShow
			//
			_btnShow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnShow.FlatStyle = FlatStyle.Popup;
			_btnShow.Location = new Point(368, 8);
			_btnShow.Name = "_btnShow";
			_btnShow.Size = new Size(48, 21);
			_btnShow.TabIndex = 3;
			_btnShow.Text = "Show";
			_btnShow.Click += new EventHandler(OnShowBtn);
			//
			// _panelDiagram
			//
			_panelDiagram.Controls.Add(_ruler);
			_panelDiagram.Controls.Add(_toolBar);
			_panelDiagram.Dock = DockStyle.Fill;
			_panelDiagram.Location = new Point(0, 0);
			_panelDiagram.Name = "_panelDiagram";
			_panelDiagram.Padding = new Padding(2);
			_panelDiagram.Size = new Size(546, 310);
			_panelDiagram.TabIndex = 6;
			//
			// _ruler
			//
			_ruler.AllowDrop = true;
			_ruler.BackColor = Color.White;
			_ruler.ContextMenuStrip = _menuRuler;
			_ruler.Controls.Add(_diagramView);
			_ruler.Dock = DockStyle.Fill;
			_ruler.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			_ruler.ForeColor = Color.Gray;
			_ruler.Location = new Point(2, 30);
			_ruler.Name = "_ruler";
			_ruler.ShowIcon = false;
			_ruler.Size = new Size(542, 278);
			_ruler.TabIndex = 0;
			_ruler.TextColor = SystemColors.ControlText;
			//
			// _menuRuler
			//
			_menuRuler.Items.AddRange(new ToolStripItem[] {
				_menuMillimeters, _menuPixels, _menuInches, _menuPoints, _menuSep1, _menuPercents});
			_menuRuler.Opened += new EventHandler(OnMenuRulerPopup);
			_menuMillimeters.Text = "&Millimeters";
			_menuMillimeters.Click += new EventHandler(OnMillimeters);
			_menuPixels.Text = "&Pixels";
			_menuPixels.Click += new EventHandler(OnPixels);
			_menuInches.Text = "&Inches";
			_menuInches.Click += new EventHandler(OnInches);
			_menuPoints.Text = "&Points";
			_menuPoints.Click += new EventHandler(OnPoints);
			_menuPercents.Text = "Pe&rcents";
			_menuPercents.Click += new EventHandler(OnPercents);
			//
			// _diagramView
			//
			_diagramView.AllowDrop = true;
			_diagramView.ControlMouseAction = ControlMouseAction.SelectNode;
			_diagramView.Diagram = _diagram;
			_diagramView.Dock = DockStyle.Fill;
			_diagramView.Location = new Point(18, 18);
			_diagramView.Name = "_diagramView";
			_diagramView.Size = new Size(524, 260);
			_diagramView.TabIndex = 1;
			_diagramView.Text = "diagramView1";
			_diagramView.DeserializeControl += new EventHandler<ControlNodeEventArgs>(diagramView_DeserializeControl);
			_diagramView.DragOver += new DragEventHandler(diagramView_DragOver);
			_diagramView.DragDrop += new DragEventHandler(diagramView_DragDrop);
			_diagramView.SerializeControl += new EventHandler<ControlNodeEventArgs>(diagramView_SerializeControl);
			_diagramView.PaintControl += new EventHandler<PaintControlEventArgs>(diagramView_PaintControl);
			//
			// _diagram
			//
			_diagram.TableRowHeight = 5f;
			_diagram.SelectionChanged += new EventHandler(diagram_SelectionChanged);
			_diagram.LinkActivated += new EventHandler<LinkEventArgs>(diagram_LinkActivated);
			_diagram.NodeClicked += new EventHandler<NodeEventArgs>(diagram_NodeClicked);
			_diagram.NodeCreated += new EventHandler<NodeEventArgs>(diagram_NodeCreated);
			_diagram.LinkCreated += new EventHandler<LinkEventArgs>(diagram_LinkCreated);
			_diagram.Clicked += new EventHandler<DiagramEventArgs>(diagram_Clicked);
			_diagram.NodeActivated += new EventHandler<NodeEventArgs>(diagram_NodeActivated);
			_diagram.NodeDeactivated += new EventHandler<NodeEventArgs>(diagram_NodeDeactivated);
			_diagram.TreeExpanded += new EventHandler<NodeEventArgs>(diagram_TreeExpanded);
			_diagram.DrawNode += new EventHandler<DrawNodeEventArgs>(diagram_DrawNode);
			_diagram.TreeCollapsed += new EventHandler<NodeEventArgs>(diagram_TreeCollapsed);
			_diagram.DrawForeground += new EventHandler<DiagramEventArgs>(_diagram_DrawForeground);
			_diagram.DrawLink += new EventHandler<DrawLinkEventArgs>(diagram_DrawLink);
			_diagram.LinkDeactivated += new EventHandler<LinkEventArgs>(diagram_LinkDeactivated);
			_diagram.CellTextEditing += new EventHandler<CellValidationEventArgs>(diagram_CellTextEditing);
			_diagram.NodeDoubleClicked += new EventHandler<NodeEventArgs>(diagram_NodeDoubleClicked);
			_diagram.NodeDeleting += new EventHandler<NodeValidationEventArgs>(diagram_NodeDeleting);
			_diagram.LinkCreating += new EventHandler<LinkValidationEventArgs>(diagram_LinkCreating);
			_diagram.CellClicked += new EventHandler<CellEventArgs>(diagram_CellClicked);
			_diagram.CellDoubleClicked += new EventHandler<CellEventArgs>(diagram_CellDoubleClicked);
			//
			// _toolBar
			//
			_toolBar.Items.AddRange(new ToolStripItem[] {
				_toolBarZoomIn, _toolBarZoomOut, _toolBarNoZoom, _toolBarMagnifier, _toolBarSep2,
				_toolBarNodes, _toolBarTables, _toolBarControls, _toolBarContainers, _toolBarSep3,
				_toolBarGrid, _toolBarSep4, _toolBarShadows, _toolBarEmboss, _toolBarSep5,
				_toolBarGlass1, _toolBarGlass2, _toolBarGlass3, _toolBarSep6, _toolBarAero});
			_toolBar.ImageList = _toolImages;
			_toolBar.Location = new Point(2, 2);
			_toolBar.Name = "_toolBar";
			_toolBar.Size = new Size(542, 28);
			_toolBar.TabIndex = 3;
			_toolBar.ItemClicked += new ToolStripItemClickedEventHandler(_toolBar_ButtonClick);
			_toolBarZoomIn.ImageIndex = 0;
			_toolBarZoomIn.Name = "_toolBarZoomIn";
			_toolBarZoomIn.ToolTipText = "Zoom In";
			_toolBarZoomOut.ImageIndex = 1;
			_toolBarZoomOut.Name = "_toolBarZoomOut";
			_toolBarZoomOut.ToolTipText = "Zoom Out";
			_toolBarNoZoom.ImageIndex = 2;
			_toolBarNoZoom.Name = "_toolBarNoZoom";
			_toolBarNoZoom.ToolTipText = "No Zoom";
			_toolBarMagnifier.ImageIndex = 2;
			_toolBarMagnifier.Name = "_toolBarMagnifier";
			_toolBarMagnifier.ToolTipText = "Magnifier";
			_toolBarSep2.Name = "_toolBarSep2";
			_toolBarNodes.ImageIndex = 3;
			_toolBarNodes.Name = "_toolBarNodes";
			_toolBarNodes.ToolTipText = "Create Shape Nodes";
			_toolBarTables.ImageIndex = 4;
			_toolBarTables.Name = "_toolBarTables";
			_toolBarTables.ToolTipText = "Create Tables";
			_toolBarControls.ImageIndex = 5;
			_toolBarControls.Name = "_toolBarControls";
			_toolBarControls.ToolTipText = "Create Controls";
			_toolBarContainers.ImageIndex = 6;
			_toolBarContainers.Name = "_toolBarContainers";
			_toolBarContainers.ToolTipText = "Create Containers";
			_toolBarSep3.Name = "_toolBarSep3";
			_toolBarGrid.ImageIndex = 7;
			_toolBarGrid.Name = "_toolBarGrid";
			_toolBarGrid.ToolTipText = "Toggle Grid";
			_toolBarSep4.Name = "_toolBarSep4";
			_toolBarShadows.ImageIndex = 8;
			_toolBarShadows.Name = "_toolBarShadows";
			_toolBarShadows.Checked = true;
			_toolBarShadows.ToolTipText = "Toggle Shadow Effects";
			_toolBarEmboss.ImageIndex = 9;
			_toolBarEmboss.Name = "_toolBarEmboss";
			_toolBarEmboss.Checked = true;
			_toolBarEmboss.ToolTipText = "Toggle Emboss Effects";
			_toolBarSep5.Name = "_toolBarSep5";
			_toolBarGlass1.ImageIndex = 10;
			_toolBarGlass1.Name = "_toolBarGlass1";
			_toolBarGlass1.Checked = true;
			_toolBarGlass1.ToolTipText = "Toggle Glass Effects (#1)";
			_toolBarGlass2.ImageIndex = 11;
			_toolBarGlass2.Name = "_toolBarGlass2";
			_toolBarGlass2.Checked = true;
			_toolBarGlass2.ToolTipText = "Toggle Glass Effects (#2)";
			_toolBarGlass3.ImageIndex = 12;
			_toolBarGlass3.Name = "_toolBarGlass3";
			_toolBarGlass3.Checked = true;
			_toolBarGlass3.ToolTipText = "Toggle Glass Effects (#3)";
			_toolBarSep6.Name = "_toolBarSep6";
			_toolBarAero.ImageIndex = 13;
			_toolBarAero.Name = "_toolBarAero";
			_toolBarAero.Checked = true;
			_toolBarAero.ToolTipText = "Toggle Aero Effects";
			//
			// _toolImages
			//
			_toolImages.ColorDepth = ColorDepth.Depth32Bit;
			_toolImages.ImageSize = new Size(16, 16);
			_toolImages.TransparentColor = Color.Transparent;
			//
			// _vSplitter2
			//
			_vSplitter2.Dock = DockStyle.Bottom;
			_vSplitter2.Location = new Point(220, 333);
			_vSplitter2.MinExtra = 0;
			_vSplitter2.MinSize = 0;
			_vSplitter2.Name = "_vSplitter2";
			_vSplitter2.Size = new Size(548, 5);
			_vSplitter2.TabIndex = 11;
			_vSplitter2.TabStop = false;
			_vSplitter2.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);
			//
			// _bottomPanelFrame
			//
			_bottomPanelFrame.BackColor = Color.Gray;
			_bottomPanelFrame.Controls.Add(_bottomPanel);
			_bottomPanelFrame.Dock = DockStyle.Bottom;
			_bottomPanelFrame.Location = new Point(220, 338);
			_bottomPanelFrame.Name = "_bottomPanelFrame";
			_bottomPanelFrame.Size = new Size(548, 95);
			_bottomPanelFrame.TabIndex = 10;
			//
			// _bottomPanel
			//
			_bottomPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_bottomPanel.BackColor = SystemColors.Control;
			_bottomPanel.Controls.Add(_oneWayLayoutPanel);
			_bottomPanel.Controls.Add(_triangularLayoutPanel);
			_bottomPanel.Controls.Add(_cascadeLayoutPanel);
			_bottomPanel.Controls.Add(_hierarchicalLayoutPanel);
			_bottomPanel.Controls.Add(_orthogonalRouterPanel);
			_bottomPanel.Controls.Add(_orthogonalLayoutPanel);
			_bottomPanel.Controls.Add(_topologicalLayoutPanel);
			_bottomPanel.Controls.Add(_circularLayoutPanel);
			_bottomPanel.Controls.Add(_xmlPanel);
			_bottomPanel.Controls.Add(_photoAlbumPanel);
			_bottomPanel.Controls.Add(_patientPanel);
			_bottomPanel.Controls.Add(_oviewPanel);
			_bottomPanel.Controls.Add(_vesselsPanel);
			_bottomPanel.Controls.Add(_dbPanel);
			_bottomPanel.Controls.Add(_netSamplePanel);
			_bottomPanel.Controls.Add(_dialoguePanel);
			_bottomPanel.Controls.Add(_dragPanel);
			_bottomPanel.Controls.Add(_genealogyPanel);
			_bottomPanel.Controls.Add(_graphPanel);
			_bottomPanel.Controls.Add(_clusteredLayoutPanel);
			_bottomPanel.Controls.Add(_layeredLayoutPanel);
			_bottomPanel.Controls.Add(_svgNodesPanel);
			_bottomPanel.Controls.Add(_treeNodesPanel);
			_bottomPanel.Controls.Add(_compositeNodesPanel);
			_bottomPanel.Controls.Add(_themesPanel);
			_bottomPanel.Controls.Add(_gridLayoutPanel);
			_bottomPanel.Controls.Add(_springLayoutPanel);
			_bottomPanel.Controls.Add(_binaryTreePanel);
			_bottomPanel.Controls.Add(_treeLayoutPanel);
			_bottomPanel.Controls.Add(_annealLayoutPanel);
			_bottomPanel.Controls.Add(_rotationPanel);
			_bottomPanel.Controls.Add(_spanTablePannel);
			_bottomPanel.Controls.Add(_controlHostingPanel);
			_bottomPanel.Controls.Add(_findPathPanel);
			_bottomPanel.Controls.Add(_ermPanel);
			_bottomPanel.Controls.Add(_visioNodesPanel);
			_bottomPanel.Controls.Add(_bigRadialPanel);
			_bottomPanel.Controls.Add(_flowchartLayoutPanel);
			_bottomPanel.ForeColor = SystemColors.WindowText;
			_bottomPanel.Location = new Point(1, 1);
			_bottomPanel.Name = "_bottomPanel";
			_bottomPanel.Size = new Size(546, 93);
			_bottomPanel.TabIndex = 10;
			//
			// _triangularLayoutPanel
			//
			_triangularLayoutPanel.Diagram = null;
			_triangularLayoutPanel.Location = new Point(10, 9);
			_triangularLayoutPanel.Name = "_triangularLayoutPanel";
			_triangularLayoutPanel.Padding = new Padding(6);
			_triangularLayoutPanel.Size = new Size(550, 82);
			_triangularLayoutPanel.TabIndex = 54;
			//
			// _oneWayLayoutPanel
			//
			_oneWayLayoutPanel.Diagram = null;
			_oneWayLayoutPanel.Location = new Point(10, 9);
			_oneWayLayoutPanel.Name = "_oneWayLayoutPanel";
			_oneWayLayoutPanel.Padding = new Padding(6);
			_oneWayLayoutPanel.Size = new Size(550, 82);
			_oneWayLayoutPanel.TabIndex = 54;
			//
			// _cascadeLayoutPanel
			//
			_cascadeLayoutPanel.Diagram = null;
			_cascadeLayoutPanel.Location = new Point(40, 5);
			_cascadeLayoutPanel.Name = "_cascadeLayoutPanel";
			_cascadeLayoutPanel.Padding = new Padding(6);
			_cascadeLayoutPanel.Size = new Size(296, 82);
			_cascadeLayoutPanel.TabIndex = 53;
			//
			// _hierarchicalLayoutPanel
			//
			_hierarchicalLayoutPanel.Diagram = null;
			_hierarchicalLayoutPanel.Location = new Point(171, 6);
			_hierarchicalLayoutPanel.Name = "_hierarchicalLayoutPanel";
			_hierarchicalLayoutPanel.Padding = new Padding(6);
			_hierarchicalLayoutPanel.Size = new Size(372, 79);
			_hierarchicalLayoutPanel.TabIndex = 52;
			//
			// _orthogonalRouterPanel
			//
			_orthogonalRouterPanel.Controls.Add(_layoutBtn8);
			_orthogonalRouterPanel.Location = new Point(32, 32);
			_orthogonalRouterPanel.Name = "_orthogonalRouterPanel";
			_orthogonalRouterPanel.Size = new Size(88, 80);
			_orthogonalRouterPanel.TabIndex = 19;
			_layoutBtn8.Location = new Point(8, 8);
			_layoutBtn8.Name = "_layoutBtn8";
			_layoutBtn8.Size = new Size(70, 62);
			_layoutBtn8.TabIndex = 5;
			_layoutBtn8.Text = "Layout";
			_layoutBtn8.Click += new EventHandler(_layoutBtn8_Click);
			//
			// _orthogonalLayoutPanel
			//
			_orthogonalLayoutPanel.Controls.Add(_layoutBtn10);
			_orthogonalLayoutPanel.Location = new Point(32, 32);
			_orthogonalLayoutPanel.Name = "_orthogonalLayoutPanel";
			_orthogonalLayoutPanel.Size = new Size(88, 80);
			_orthogonalLayoutPanel.TabIndex = 20;
			_layoutBtn10.Location = new Point(8, 8);
			_layoutBtn10.Name = "_layoutBtn10";
			_layoutBtn10.Size = new Size(70, 62);
			_layoutBtn10.TabIndex = 5;
			_layoutBtn10.Text = "Layout";
			_layoutBtn10.Click += new EventHandler(_layoutBtn10_Click);
			//
			// _topologicalLayoutPanel
			//
			_topologicalLayoutPanel.Controls.Add(_layoutBtn13);
			_topologicalLayoutPanel.Location = new Point(32, 32);
			_topologicalLayoutPanel.Name = "_topologicalLayoutPanel";
			_topologicalLayoutPanel.Size = new Size(88, 80);
			_topologicalLayoutPanel.TabIndex = 20;
			_layoutBtn13.Location = new Point(8, 8);
			_layoutBtn13.Name = "_layoutBtn13";
			_layoutBtn13.Size = new Size(70, 62);
			_layoutBtn13.TabIndex = 5;
			_layoutBtn13.Text = "Layout";
			_layoutBtn13.Click += new EventHandler(_layoutBtn13_Click);
			//
			// _circularLayoutPanel
			//
			_circularLayoutPanel.Controls.Add(_layoutBtn11);
			_circularLayoutPanel.Location = new Point(32, 32);
			_circularLayoutPanel.Name = "_circularLayoutPanel";
			_circularLayoutPanel.Size = new Size(88, 80);
			_circularLayoutPanel.TabIndex = 21;
			_layoutBtn11.Location = new Point(8, 8);
			_layoutBtn11.Name = "_layoutBtn11";
			_layoutBtn11.Size = new Size(70, 62);
			_layoutBtn11.TabIndex = 5;
			_layoutBtn11.Text = "Layout";
			_layoutBtn11.Click += new EventHandler(_layoutBtn11_Click);
			//
			// _xmlPanel
			//
			_xmlPanel.Controls.Add(_showSampleBtn);
			_xmlPanel.Controls.Add(_loadXMLBtn);
			_xmlPanel.Location = new Point(8, 9);
			_xmlPanel.Name = "_xmlPanel";
			_xmlPanel.Size = new Size(137, 80);
			_xmlPanel.TabIndex = 0;
			_xmlPanel.Visible = false;
			_showSampleBtn.Location = new Point(8, 44);
			_showSampleBtn.Name = "_showSampleBtn";
			_showSampleBtn.Size = new Size(121, 26);
			_showSampleBtn.TabIndex = 1;
			_showSampleBtn.Text = "Show sample";
			_showSampleBtn.Click += new EventHandler(ShowSampleBtn);
			_loadXMLBtn.Location = new Point(8, 9);
			_loadXMLBtn.Name = "_loadXMLBtn";
			_loadXMLBtn.Size = new Size(121, 25);
			_loadXMLBtn.TabIndex = 0;
			_loadXMLBtn.Text = "Load XML";
			_loadXMLBtn.Click += new EventHandler(OnLoadXMLBtn);
			//
			// _photoAlbumPanel
			//
			_photoAlbumPanel.Controls.Add(_createRecordBtn);
			_photoAlbumPanel.Location = new Point(368, 8);
			_photoAlbumPanel.Name = "_photoAlbumPanel";
			_photoAlbumPanel.Size = new Size(285, 80);
			_photoAlbumPanel.TabIndex = 15;
			_createRecordBtn.BackColor = SystemColors.Control;
			_createRecordBtn.Location = new Point(8, 8);
			_createRecordBtn.Name = "_createRecordBtn";
			_createRecordBtn.Size = new Size(72, 64);
			_createRecordBtn.TabIndex = 2;
			_createRecordBtn.Text = "Create record";
			_createRecordBtn.UseVisualStyleBackColor = false;
			_createRecordBtn.Click += new EventHandler(OnCreateRecordBtn);
			//
			// _patientPanel
			//
			_patientPanel.Controls.Add(_addPatientBtn);
			_patientPanel.Location = new Point(26, 9);
			_patientPanel.Name = "_patientPanel";
			_patientPanel.Size = new Size(137, 80);
			_patientPanel.TabIndex = 10;
			_addPatientBtn.Location = new Point(8, 9);
			_addPatientBtn.Name = "_addPatientBtn";
			_addPatientBtn.Size = new Size(121, 25);
			_addPatientBtn.TabIndex = 0;
			_addPatientBtn.Text = "Add patient";
			_addPatientBtn.Click += new EventHandler(AddPatientBtn);
			//
			// _oviewPanel
			//
			_oviewPanel.Controls.Add(_purchaseBtn);
			_oviewPanel.Location = new Point(85, 9);
			_oviewPanel.Name = "_oviewPanel";
			_oviewPanel.Size = new Size(137, 80);
			_oviewPanel.TabIndex = 3;
			_purchaseBtn.Location = new Point(8, 9);
			_purchaseBtn.Name = "_purchaseBtn";
			_purchaseBtn.Size = new Size(121, 25);
			_purchaseBtn.TabIndex = 0;
			_purchaseBtn.Text = "Purchase...";
			_purchaseBtn.Click += new EventHandler(OnPurchaseBtn);
			//
			// _vesselsPanel
			//
			_vesselsPanel.Controls.Add(_animateBtn);
			_vesselsPanel.Location = new Point(85, 9);
			_vesselsPanel.Name = "_vesselsPanel";
			_vesselsPanel.Size = new Size(140, 80);
			_vesselsPanel.TabIndex = 4;
			_animateBtn.Location = new Point(8, 9);
			_animateBtn.Name = "_animateBtn";
			_animateBtn.Size = new Size(70, 62);
			_animateBtn.TabIndex = 0;
			_animateBtn.Text = "Animate";
			_animateBtn.Click += new EventHandler(OnAnimateBtn);
			//
			// _dbPanel
			//
			_dbPanel.Controls.Add(_addFieldBtn);
			_dbPanel.Controls.Add(_addTableBtn);
			_dbPanel.Location = new Point(171, 9);
			_dbPanel.Name = "_dbPanel";
			_dbPanel.Size = new Size(137, 80);
			_dbPanel.TabIndex = 1;
			_dbPanel.Visible = false;
			_addFieldBtn.Location = new Point(8, 44);
			_addFieldBtn.Name = "_addFieldBtn";
			_addFieldBtn.Size = new Size(121, 26);
			_addFieldBtn.TabIndex = 1;
			_addFieldBtn.Text = "Add field";
			_addFieldBtn.Click += new EventHandler(OnAddFieldBtn);
			_addTableBtn.Location = new Point(8, 9);
			_addTableBtn.Name = "_addTableBtn";
			_addTableBtn.Size = new Size(121, 25);
			_addTableBtn.TabIndex = 0;
			_addTableBtn.Text = "Add table";
			_addTableBtn.Click += new EventHandler(OnAddTableBtn);
			//
			// _netSamplePanel
			//
			_netSamplePanel.Controls.Add(_textEdit);
			_netSamplePanel.Controls.Add(_textCheck);
			_netSamplePanel.Controls.Add(_objectsCombo);
			_netSamplePanel.Controls.Add(_objectsLabel);
			_netSamplePanel.Location = new Point(111, 9);
			_netSamplePanel.Name = "_netSamplePanel";
			_netSamplePanel.Size = new Size(231, 80);
			_netSamplePanel.TabIndex = 4;
			_textEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_textEdit.Location = new Point(116, 44);
			_textEdit.Name = "_textEdit";
			_textEdit.Size = new Size(106, 20);
			_textEdit.TabIndex = 3;
			_textCheck.Location = new Point(8, 48);
			_textCheck.Name = "_textCheck";
			_textCheck.Size = new Size(95, 17);
			_textCheck.TabIndex = 2;
			_textCheck.Text = "Attach text";
			_objectsCombo.BackColor = SystemColors.Info;
			_objectsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_objectsCombo.Items.AddRange(new object[] {
				"Desktop computer", "Network computer", "Users group", "Globe",
				"Local network", "Building", "Printer"});
			_objectsCombo.Location = new Point(68, 9);
			_objectsCombo.Name = "_objectsCombo";
			_objectsCombo.Size = new Size(154, 21);
			_objectsCombo.TabIndex = 1;
			_objectsLabel.Location = new Point(8, 11);
			_objectsLabel.Name = "_objectsLabel";
			_objectsLabel.Size = new Size(60, 19);
			_objectsLabel.TabIndex = 0;
			_objectsLabel.Text = "Objects";
			//
			// _dialoguePanel
			//
			_dialoguePanel.Controls.Add(_takeATourBtn);
			_dialoguePanel.Location = new Point(137, 9);
			_dialoguePanel.Name = "_dialoguePanel";
			_dialoguePanel.Size = new Size(137, 80);
			_dialoguePanel.TabIndex = 5;
			_takeATourBtn.Location = new Point(8, 9);
			_takeATourBtn.Name = "_takeATourBtn";
			_takeATourBtn.Size = new Size(121, 26);
			_takeATourBtn.TabIndex = 0;
			_takeATourBtn.Text = "Take a tour";
			_takeATourBtn.Click += new EventHandler(TakeATourBtn);
			//
			// _dragPanel
			//
			_dragPanel.Controls.Add(_dragList);
			_dragPanel.Controls.Add(_dragPicture);
			_dragPanel.Location = new Point(188, 9);
			_dragPanel.Name = "_dragPanel";
			_dragPanel.Size = new Size(239, 80);
			_dragPanel.TabIndex = 7;
			_dragList.BackColor = SystemColors.Info;
			_dragList.BorderStyle = BorderStyle.FixedSingle;
			_dragList.Items.AddRange(new object[] { "drag me!", "me too!", "don't leave me here!" });
			_dragList.Location = new Point(93, 9);
			_dragList.Name = "_dragList";
			_dragList.Size = new Size(137, 41);
			_dragList.TabIndex = 1;
			_dragList.MouseDown += new MouseEventHandler(OnListMouseDown);
			_dragPicture.BorderStyle = BorderStyle.FixedSingle;
			_dragPicture.Image = (Image)resources.GetObject("_dragPicture.Image");
			_dragPicture.Location = new Point(8, 9);
			_dragPicture.Name = "_dragPicture";
			_dragPicture.Size = new Size(77, 72);
			_dragPicture.SizeMode = PictureBoxSizeMode.CenterImage;
			_dragPicture.TabIndex = 0;
			_dragPicture.TabStop = false;
			_dragPicture.MouseDown += new MouseEventHandler(OnPictureMouseDown);
			//
			// _genealogyPanel
			//
			_genealogyPanel.Controls.Add(_addPersonBtn);
			_genealogyPanel.Controls.Add(_genderLabel);
			_genealogyPanel.Controls.Add(_genderCombo);
			_genealogyPanel.Location = new Point(214, 9);
			_genealogyPanel.Name = "_genealogyPanel";
			_genealogyPanel.Size = new Size(204, 80);
			_genealogyPanel.TabIndex = 8;
			_addPersonBtn.Location = new Point(137, 9);
			_addPersonBtn.Name = "_addPersonBtn";
			_addPersonBtn.Size = new Size(59, 53);
			_addPersonBtn.TabIndex = 2;
			_addPersonBtn.Text = "Add person";
			_addPersonBtn.Click += new EventHandler(AddPersonBtn);
			_genderLabel.Location = new Point(8, 9);
			_genderLabel.Name = "_genderLabel";
			_genderLabel.Size = new Size(108, 25);
			_genderLabel.TabIndex = 1;
			_genderLabel.Text = "Gender";
			_genderCombo.BackColor = SystemColors.Info;
			_genderCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_genderCombo.Items.AddRange(new object[] { "Unspecified", "Male", "Female" });
			_genderCombo.Location = new Point(8, 35);
			_genderCombo.Name = "_genderCombo";
			_genderCombo.Size = new Size(121, 21);
			_genderCombo.TabIndex = 0;
			_genderCombo.SelectedIndexChanged += new EventHandler(OnGenderChanged);
			//
			// _graphPanel
			//
			_graphPanel.Controls.Add(_parentsBtn);
			_graphPanel.Controls.Add(_successorsBtn);
			_graphPanel.Controls.Add(_childrenBtn);
			_graphPanel.Controls.Add(_incomingBtn);
			_graphPanel.Controls.Add(_outgoingBtn);
			_graphPanel.Controls.Add(_predecessorsBtn);
			_graphPanel.Location = new Point(163, 9);
			_graphPanel.Name = "_graphPanel";
			_graphPanel.Size = new Size(323, 80);
			_graphPanel.TabIndex = 6;
			_parentsBtn.Location = new Point(111, 44);
			_parentsBtn.Name = "_parentsBtn";
			_parentsBtn.Size = new Size(94, 26);
			_parentsBtn.TabIndex = 4;
			_parentsBtn.Text = "Parents";
			_parentsBtn.Click += new EventHandler(ParentsBtn);
			_successorsBtn.Location = new Point(214, 9);
			_successorsBtn.Name = "_successorsBtn";
			_successorsBtn.Size = new Size(102, 25);
			_successorsBtn.TabIndex = 3;
			_successorsBtn.Text = "Successors";
			_successorsBtn.Click += new EventHandler(SuccessorsBtn);
			_childrenBtn.Location = new Point(111, 9);
			_childrenBtn.Name = "_childrenBtn";
			_childrenBtn.Size = new Size(94, 25);
			_childrenBtn.TabIndex = 2;
			_childrenBtn.Text = "Children";
			_childrenBtn.Click += new EventHandler(ChildrenBtn);
			_incomingBtn.Location = new Point(8, 44);
			_incomingBtn.Name = "_incomingBtn";
			_incomingBtn.Size = new Size(95, 26);
			_incomingBtn.TabIndex = 1;
			_incomingBtn.Text = "Incoming";
			_incomingBtn.Click += new EventHandler(IncomingBtn);
			_outgoingBtn.Location = new Point(8, 9);
			_outgoingBtn.Name = "_outgoingBtn";
			_outgoingBtn.Size = new Size(95, 26);
			_outgoingBtn.TabIndex = 0;
			_outgoingBtn.Text = "Outgoing";
			_outgoingBtn.Click += new EventHandler(OutgoingBtn);
			_predecessorsBtn.Location = new Point(214, 44);
			_predecessorsBtn.Name = "_predecessorsBtn";
			_predecessorsBtn.Size = new Size(102, 26);
			_predecessorsBtn.TabIndex = 3;
			_predecessorsBtn.Text = "Predecessors";
			_predecessorsBtn.Click += new EventHandler(PredecessorsBtn);
			//
			// _clusteredLayoutPanel
			//
			_clusteredLayoutPanel.Controls.Add(_layoutBtn6);
			_clusteredLayoutPanel.Location = new Point(24, 8);
			_clusteredLayoutPanel.Name = "_clusteredLayoutPanel";
			_clusteredLayoutPanel.Size = new Size(176, 80);
			_clusteredLayoutPanel.TabIndex = 13;
			_layoutBtn6.Location = new Point(8, 8);
			_layoutBtn6.Name = "_layoutBtn6";
			_layoutBtn6.Size = new Size(70, 62);
			_layoutBtn6.TabIndex = 0;
			_layoutBtn6.Text = "Layout";
			_layoutBtn6.Click += new EventHandler(OnLayout6Btn);
			//
			// _layeredLayoutPanel
			//
			_layeredLayoutPanel.Controls.Add(_keepGroupsCheck4);
			_layeredLayoutPanel.Controls.Add(_levelSpacingEdit2);
			_layeredLayoutPanel.Controls.Add(_levelSpacingLabel2);
			_layeredLayoutPanel.Controls.Add(_nodeSpacingLabel);
			_layeredLayoutPanel.Controls.Add(_nodeSpacingEdit);
			_layeredLayoutPanel.Controls.Add(_compactCheck);
			_layeredLayoutPanel.Controls.Add(_horizontalRadio);
			_layeredLayoutPanel.Controls.Add(_verticalRadio);
			_layeredLayoutPanel.Controls.Add(_layoutBtn4);
			_layeredLayoutPanel.Controls.Add(_minAreaCheck4);
			_layeredLayoutPanel.Controls.Add(_cascadingLinksCheck);
			_layeredLayoutPanel.Location = new Point(8, 8);
			_layeredLayoutPanel.Name = "_layeredLayoutPanel";
			_layeredLayoutPanel.Size = new Size(448, 80);
			_layeredLayoutPanel.TabIndex = 16;
			_keepGroupsCheck4.Location = new Point(8, 56);
			_keepGroupsCheck4.Name = "_keepGroupsCheck4";
			_keepGroupsCheck4.Size = new Size(96, 16);
			_keepGroupsCheck4.TabIndex = 13;
			_keepGroupsCheck4.Text = "Keep groups";
			_levelSpacingEdit2.BackColor = SystemColors.Info;
			_levelSpacingEdit2.Location = new Point(192, 8);
			_levelSpacingEdit2.Name = "_levelSpacingEdit2";
			_levelSpacingEdit2.Size = new Size(51, 20);
			_levelSpacingEdit2.TabIndex = 12;
			_levelSpacingEdit2.Text = "8";
			_levelSpacingLabel2.Location = new Point(112, 10);
			_levelSpacingLabel2.Name = "_levelSpacingLabel2";
			_levelSpacingLabel2.Size = new Size(80, 16);
			_levelSpacingLabel2.TabIndex = 10;
			_levelSpacingLabel2.Text = "Level spacing";
			_nodeSpacingLabel.Location = new Point(112, 34);
			_nodeSpacingLabel.Name = "_nodeSpacingLabel";
			_nodeSpacingLabel.Size = new Size(80, 16);
			_nodeSpacingLabel.TabIndex = 9;
			_nodeSpacingLabel.Text = "Node spacing";
			_nodeSpacingEdit.BackColor = SystemColors.Info;
			_nodeSpacingEdit.Location = new Point(192, 32);
			_nodeSpacingEdit.Name = "_nodeSpacingEdit";
			_nodeSpacingEdit.Size = new Size(51, 20);
			_nodeSpacingEdit.TabIndex = 11;
			_nodeSpacingEdit.Text = "12";
			_compactCheck.Checked = true;
			_compactCheck.CheckState = CheckState.Checked;
			_compactCheck.Location = new Point(248, 8);
			_compactCheck.Name = "_compactCheck";
			_compactCheck.Size = new Size(104, 20);
			_compactCheck.TabIndex = 12;
			_compactCheck.Text = "Compact";
			_horizontalRadio.Location = new Point(8, 32);
			_horizontalRadio.Name = "_horizontalRadio";
			_horizontalRadio.Size = new Size(80, 16);
			_horizontalRadio.TabIndex = 8;
			_horizontalRadio.Text = "Horizontal";
			_verticalRadio.Checked = true;
			_verticalRadio.Location = new Point(8, 8);
			_verticalRadio.Name = "_verticalRadio";
			_verticalRadio.Size = new Size(80, 16);
			_verticalRadio.TabIndex = 7;
			_verticalRadio.TabStop = true;
			_verticalRadio.Text = "Vertical";
			_layoutBtn4.Location = new Point(360, 8);
			_layoutBtn4.Name = "_layoutBtn4";
			_layoutBtn4.Size = new Size(70, 62);
			_layoutBtn4.TabIndex = 6;
			_layoutBtn4.Text = "Layout";
			_layoutBtn4.Click += new EventHandler(OnLayout4Btn);
			_minAreaCheck4.Location = new Point(112, 56);
			_minAreaCheck4.Name = "_minAreaCheck4";
			_minAreaCheck4.Size = new Size(96, 16);
			_minAreaCheck4.TabIndex = 13;
			_minAreaCheck4.Text = "Minimal area";
			_cascadingLinksCheck.Location = new Point(248, 32);
			_cascadingLinksCheck.Name = "_cascadingLinksCheck";
			_cascadingLinksCheck.Size = new Size(104, 16);
			_cascadingLinksCheck.TabIndex = 13;
			_cascadingLinksCheck.Text = "Cascading links";
			//
			// _svgNodesPanel
			//
			_svgNodesPanel.Controls.Add(_createSvgNodeBtn);
			_svgNodesPanel.Location = new Point(8, 8);
			_svgNodesPanel.Name = "_svgNodesPanel";
			_svgNodesPanel.Size = new Size(448, 80);
			_svgNodesPanel.TabIndex = 16;
			_createSvgNodeBtn.Location = new Point(8, 8);
			_createSvgNodeBtn.Name = "_createSvgNodeBtn";
			_createSvgNodeBtn.Size = new Size(70, 62);
			_createSvgNodeBtn.TabIndex = 6;
			_createSvgNodeBtn.Text = "Create SVG Node";
			_createSvgNodeBtn.Click += new EventHandler(OnCreateSvgNodeBtn);
			//
			// _treeNodesPanel
			//
			_treeNodesPanel.Controls.Add(_createTreeNodeBtn);
			_treeNodesPanel.Location = new Point(8, 8);
			_treeNodesPanel.Name = "_treeNodesPanel";
			_treeNodesPanel.Size = new Size(448, 80);
			_treeNodesPanel.TabIndex = 16;
			_createTreeNodeBtn.Location = new Point(8, 8);
			_createTreeNodeBtn.Name = "_createTreeNodeBtn";
			_createTreeNodeBtn.Size = new Size(70, 62);
			_createTreeNodeBtn.TabIndex = 6;
			_createTreeNodeBtn.Text = "Create TreeView Node";
			_createTreeNodeBtn.Click += new EventHandler(OnCreateTreeNodeBtn);
			//
			// _compositeNodesPanel
			//
			_compositeNodesPanel.Diagram = null;
			_compositeNodesPanel.Location = new Point(8, 8);
			_compositeNodesPanel.Name = "_compositeNodesPanel";
			_compositeNodesPanel.Padding = new Padding(6);
			_compositeNodesPanel.Size = new Size(448, 80);
			_compositeNodesPanel.TabIndex = 16;
			//
			// _themesPanel
			//
			_themesPanel.Diagram = null;
			_themesPanel.Location = new Point(8, 8);
			_themesPanel.Name = "_themesPanel";
			_themesPanel.Padding = new Padding(6);
			_themesPanel.Size = new Size(448, 80);
			_themesPanel.TabIndex = 16;
			//
			// _gridLayoutPanel
			//
			_gridLayoutPanel.Controls.Add(_keepGroupsCheck5);
			_gridLayoutPanel.Controls.Add(_gridSizeEdit);
			_gridLayoutPanel.Controls.Add(_gridSizeLabel);
			_gridLayoutPanel.Controls.Add(_iterationsEdit2);
			_gridLayoutPanel.Controls.Add(_iterationsLabel2);
			_gridLayoutPanel.Controls.Add(_layoutBtn5);
			_gridLayoutPanel.Controls.Add(_minAreaCheck5);
			_gridLayoutPanel.Location = new Point(160, 0);
			_gridLayoutPanel.Name = "_gridLayoutPanel";
			_gridLayoutPanel.Size = new Size(272, 88);
			_gridLayoutPanel.TabIndex = 17;
			_keepGroupsCheck5.Location = new Point(8, 64);
			_keepGroupsCheck5.Name = "_keepGroupsCheck5";
			_keepGroupsCheck5.Size = new Size(88, 16);
			_keepGroupsCheck5.TabIndex = 13;
			_keepGroupsCheck5.Text = "Keep groups";
			_gridSizeEdit.BackColor = SystemColors.Info;
			_gridSizeEdit.Location = new Point(88, 32);
			_gridSizeEdit.Name = "_gridSizeEdit";
			_gridSizeEdit.Size = new Size(51, 20);
			_gridSizeEdit.TabIndex = 11;
			_gridSizeEdit.Text = "25";
			_gridSizeLabel.Location = new Point(8, 34);
			_gridSizeLabel.Name = "_gridSizeLabel";
			_gridSizeLabel.Size = new Size(80, 16);
			_gridSizeLabel.TabIndex = 9;
			_gridSizeLabel.Text = "Grid size";
			_iterationsEdit2.BackColor = SystemColors.Info;
			_iterationsEdit2.Location = new Point(88, 8);
			_iterationsEdit2.Name = "_iterationsEdit2";
			_iterationsEdit2.Size = new Size(51, 20);
			_iterationsEdit2.TabIndex = 12;
			_iterationsEdit2.Text = "1500";
			_iterationsLabel2.Location = new Point(8, 10);
			_iterationsLabel2.Name = "_iterationsLabel2";
			_iterationsLabel2.Size = new Size(80, 16);
			_iterationsLabel2.TabIndex = 10;
			_iterationsLabel2.Text = "Iterations";
			_layoutBtn5.Location = new Point(200, 8);
			_layoutBtn5.Name = "_layoutBtn5";
			_layoutBtn5.Size = new Size(70, 62);
			_layoutBtn5.TabIndex = 6;
			_layoutBtn5.Text = "Layout";
			_layoutBtn5.Click += new EventHandler(OnLayout5Btn);
			_minAreaCheck5.Location = new Point(112, 64);
			_minAreaCheck5.Name = "_minAreaCheck5";
			_minAreaCheck5.Size = new Size(88, 16);
			_minAreaCheck5.TabIndex = 6;
			_minAreaCheck5.Text = "Minimal area";
			//
			// _springLayoutPanel
			//
			_springLayoutPanel.Controls.Add(_keepGroupsCheck3);
			_springLayoutPanel.Controls.Add(_iterationsEdit);
			_springLayoutPanel.Controls.Add(_iterationsLabel);
			_springLayoutPanel.Controls.Add(_nodeDistanceEdit);
			_springLayoutPanel.Controls.Add(_nodeDistanceLabel);
			_springLayoutPanel.Controls.Add(_layoutBtn2);
			_springLayoutPanel.Controls.Add(_minAreaCheck3);
			_springLayoutPanel.Location = new Point(24, 8);
			_springLayoutPanel.Name = "_springLayoutPanel";
			_springLayoutPanel.Size = new Size(440, 88);
			_springLayoutPanel.TabIndex = 12;
			_keepGroupsCheck3.Location = new Point(8, 64);
			_keepGroupsCheck3.Name = "_keepGroupsCheck3";
			_keepGroupsCheck3.Size = new Size(96, 16);
			_keepGroupsCheck3.TabIndex = 11;
			_keepGroupsCheck3.Text = "Keep groups";
			_iterationsEdit.Location = new Point(88, 8);
			_iterationsEdit.Name = "_iterationsEdit";
			_iterationsEdit.Size = new Size(80, 20);
			_iterationsEdit.TabIndex = 8;
			_iterationsEdit.Text = "100";
			_iterationsLabel.Location = new Point(8, 10);
			_iterationsLabel.Name = "_iterationsLabel";
			_iterationsLabel.Size = new Size(80, 16);
			_iterationsLabel.TabIndex = 7;
			_iterationsLabel.Text = "Iterations";
			_nodeDistanceEdit.Location = new Point(88, 32);
			_nodeDistanceEdit.Name = "_nodeDistanceEdit";
			_nodeDistanceEdit.Size = new Size(80, 20);
			_nodeDistanceEdit.TabIndex = 10;
			_nodeDistanceEdit.Text = "15";
			_nodeDistanceLabel.Location = new Point(8, 34);
			_nodeDistanceLabel.Name = "_nodeDistanceLabel";
			_nodeDistanceLabel.Size = new Size(80, 16);
			_nodeDistanceLabel.TabIndex = 9;
			_nodeDistanceLabel.Text = "Node distance";
			_layoutBtn2.Location = new Point(224, 8);
			_layoutBtn2.Name = "_layoutBtn2";
			_layoutBtn2.Size = new Size(70, 62);
			_layoutBtn2.TabIndex = 6;
			_layoutBtn2.Text = "Layout";
			_layoutBtn2.Click += new EventHandler(OnLayout2Btn);
			_minAreaCheck3.Location = new Point(104, 64);
			_minAreaCheck3.Name = "_minAreaCheck3";
			_minAreaCheck3.Size = new Size(88, 16);
			_minAreaCheck3.TabIndex = 6;
			_minAreaCheck3.Text = "Minimal area";
			//
			// _binaryTreePanel
			//
			_binaryTreePanel.Controls.Add(_balanceLabel);
			_binaryTreePanel.Controls.Add(_balanceCombo);
			_binaryTreePanel.Controls.Add(_layoutBtn9);
			_binaryTreePanel.Location = new Point(208, 6);
			_binaryTreePanel.Name = "_binaryTreePanel";
			_binaryTreePanel.Size = new Size(200, 80);
			_binaryTreePanel.TabIndex = 50;
			_balanceLabel.Location = new Point(6, 9);
			_balanceLabel.Name = "_balanceLabel";
			_balanceLabel.Size = new Size(107, 25);
			_balanceLabel.TabIndex = 4;
			_balanceLabel.Text = "Balance";
			_balanceCombo.BackColor = SystemColors.Info;
			_balanceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_balanceCombo.Items.AddRange(new object[] { "Original", "Reversed", "Left-heavy", "Right-heavy" });
			_balanceCombo.Location = new Point(6, 35);
			_balanceCombo.Name = "_balanceCombo";
			_balanceCombo.Size = new Size(130, 21);
			_balanceCombo.TabIndex = 3;
			_layoutBtn9.Location = new Point(147, 8);
			_layoutBtn9.Name = "_layoutBtn9";
			_layoutBtn9.Size = new Size(70, 62);
			_layoutBtn9.TabIndex = 1;
			_layoutBtn9.Text = "Layout";
			_layoutBtn9.Click += new EventHandler(_layoutBtn9_Click);
			//
			// _treeLayoutPanel
			//
			_treeLayoutPanel.Controls.Add(_keepGroupsCheck1);
			_treeLayoutPanel.Controls.Add(_layoutBtn);
			_treeLayoutPanel.Controls.Add(_levelSpacingEdit);
			_treeLayoutPanel.Controls.Add(_levelSpacingLabel);
			_treeLayoutPanel.Controls.Add(_directionLabel);
			_treeLayoutPanel.Controls.Add(_typeCombo);
			_treeLayoutPanel.Controls.Add(_typeLabel);
			_treeLayoutPanel.Controls.Add(_directionCombo);
			_treeLayoutPanel.Controls.Add(_arrowsLabel);
			_treeLayoutPanel.Controls.Add(_arrowsCombo);
			_treeLayoutPanel.Controls.Add(_itemSpacingLabel);
			_treeLayoutPanel.Controls.Add(_itemSpacingEdit);
			_treeLayoutPanel.Controls.Add(_keepRootCheck);
			_treeLayoutPanel.Controls.Add(_minAreaCheck);
			_treeLayoutPanel.Location = new Point(8, 8);
			_treeLayoutPanel.Name = "_treeLayoutPanel";
			_treeLayoutPanel.Size = new Size(624, 88);
			_treeLayoutPanel.TabIndex = 11;
			_keepGroupsCheck1.Location = new Point(8, 64);
			_keepGroupsCheck1.Name = "_keepGroupsCheck1";
			_keepGroupsCheck1.Size = new Size(128, 16);
			_keepGroupsCheck1.TabIndex = 6;
			_keepGroupsCheck1.Text = "Keep groups";
			_layoutBtn.Location = new Point(581, 9);
			_layoutBtn.Name = "_layoutBtn";
			_layoutBtn.Size = new Size(70, 62);
			_layoutBtn.TabIndex = 5;
			_layoutBtn.Text = "Layout";
			_layoutBtn.Click += new EventHandler(OnLayoutBtn);
			_levelSpacingEdit.BackColor = SystemColors.Info;
			_levelSpacingEdit.Location = new Point(522, 9);
			_levelSpacingEdit.Name = "_levelSpacingEdit";
			_levelSpacingEdit.Size = new Size(51, 20);
			_levelSpacingEdit.TabIndex = 4;
			_levelSpacingEdit.Text = "10";
			_levelSpacingLabel.Location = new Point(418, 9);
			_levelSpacingLabel.Name = "_levelSpacingLabel";
			_levelSpacingLabel.Size = new Size(94, 25);
			_levelSpacingLabel.TabIndex = 3;
			_levelSpacingLabel.Text = "Level spacing";
			_directionLabel.Location = new Point(145, 9);
			_directionLabel.Name = "_directionLabel";
			_directionLabel.Size = new Size(107, 25);
			_directionLabel.TabIndex = 2;
			_directionLabel.Text = "Direction";
			_typeCombo.BackColor = SystemColors.Info;
			_typeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_typeCombo.Items.AddRange(new object[] { "Bordered", "Centralized", "Radial" });
			_typeCombo.Location = new Point(8, 35);
			_typeCombo.Name = "_typeCombo";
			_typeCombo.Size = new Size(130, 21);
			_typeCombo.TabIndex = 1;
			_typeLabel.Location = new Point(8, 9);
			_typeLabel.Name = "_typeLabel";
			_typeLabel.Size = new Size(77, 26);
			_typeLabel.TabIndex = 0;
			_typeLabel.Text = "Type";
			_directionCombo.BackColor = SystemColors.Info;
			_directionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_directionCombo.Items.AddRange(new object[] { "Top-to-bottom", "Bottom-to-top", "Left-to-right", "Right-to-left" });
			_directionCombo.Location = new Point(145, 35);
			_directionCombo.Name = "_directionCombo";
			_directionCombo.Size = new Size(130, 21);
			_directionCombo.TabIndex = 1;
			_arrowsLabel.Location = new Point(281, 9);
			_arrowsLabel.Name = "_arrowsLabel";
			_arrowsLabel.Size = new Size(107, 25);
			_arrowsLabel.TabIndex = 2;
			_arrowsLabel.Text = "Arrows";
			_arrowsCombo.BackColor = SystemColors.Info;
			_arrowsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_arrowsCombo.Items.AddRange(new object[] { "Straight", "Perpendicular-2", "Perpendicular-3", "Rounded" });
			_arrowsCombo.Location = new Point(281, 35);
			_arrowsCombo.Name = "_arrowsCombo";
			_arrowsCombo.Size = new Size(131, 21);
			_arrowsCombo.TabIndex = 1;
			_itemSpacingLabel.Location = new Point(418, 44);
			_itemSpacingLabel.Name = "_itemSpacingLabel";
			_itemSpacingLabel.Size = new Size(94, 26);
			_itemSpacingLabel.TabIndex = 3;
			_itemSpacingLabel.Text = "Item spacing";
			_itemSpacingEdit.BackColor = SystemColors.Info;
			_itemSpacingEdit.Location = new Point(522, 44);
			_itemSpacingEdit.Name = "_itemSpacingEdit";
			_itemSpacingEdit.Size = new Size(51, 20);
			_itemSpacingEdit.TabIndex = 4;
			_itemSpacingEdit.Text = "10";
			_keepRootCheck.Location = new Point(144, 64);
			_keepRootCheck.Name = "_keepRootCheck";
			_keepRootCheck.Size = new Size(128, 16);
			_keepRootCheck.TabIndex = 6;
			_keepRootCheck.Text = "Keep root position";
			_minAreaCheck.Location = new Point(280, 64);
			_minAreaCheck.Name = "_minAreaCheck";
			_minAreaCheck.Size = new Size(128, 16);
			_minAreaCheck.TabIndex = 6;
			_minAreaCheck.Text = "Minimal area";
			//
			// _annealLayoutPanel
			//
			_annealLayoutPanel.Controls.Add(_layoutBtn7);
			_annealLayoutPanel.Controls.Add(_loadGraphBtn1);
			_annealLayoutPanel.Controls.Add(_loadGraphBtn2);
			_annealLayoutPanel.Controls.Add(_loadGraphBtn3);
			_annealLayoutPanel.Controls.Add(_loadGraphBtn4);
			_annealLayoutPanel.Location = new Point(8, 8);
			_annealLayoutPanel.Name = "_annealLayoutPanel";
			_annealLayoutPanel.Size = new Size(688, 80);
			_annealLayoutPanel.TabIndex = 18;
			_layoutBtn7.Location = new Point(336, 8);
			_layoutBtn7.Name = "_layoutBtn7";
			_layoutBtn7.Size = new Size(70, 62);
			_layoutBtn7.TabIndex = 5;
			_layoutBtn7.Text = "Layout";
			_layoutBtn7.Click += new EventHandler(OnLayoutBtn7);
			_loadGraphBtn1.Location = new Point(8, 8);
			_loadGraphBtn1.Name = "_loadGraphBtn1";
			_loadGraphBtn1.Size = new Size(70, 62);
			_loadGraphBtn1.TabIndex = 5;
			_loadGraphBtn1.Text = "Load Graph A";
			_loadGraphBtn1.Click += new EventHandler(OnLoadGraphBtn1);
			_loadGraphBtn2.Location = new Point(88, 8);
			_loadGraphBtn2.Name = "_loadGraphBtn2";
			_loadGraphBtn2.Size = new Size(70, 62);
			_loadGraphBtn2.TabIndex = 5;
			_loadGraphBtn2.Text = "Load Graph B";
			_loadGraphBtn2.Click += new EventHandler(OnLoadGraphBtn2);
			_loadGraphBtn3.Location = new Point(168, 8);
			_loadGraphBtn3.Name = "_loadGraphBtn3";
			_loadGraphBtn3.Size = new Size(70, 62);
			_loadGraphBtn3.TabIndex = 5;
			_loadGraphBtn3.Text = "Load Graph C";
			_loadGraphBtn3.Click += new EventHandler(OnLoadGraphBtn3);
			_loadGraphBtn4.Location = new Point(248, 8);
			_loadGraphBtn4.Name = "_loadGraphBtn4";
			_loadGraphBtn4.Size = new Size(70, 62);
			_loadGraphBtn4.TabIndex = 5;
			_loadGraphBtn4.Text = "Load Graph D";
			_loadGraphBtn4.Click += new EventHandler(OnLoadGraphBtn4);
			//
			// _rotationPanel
			//
			_rotationPanel.Controls.Add(_picture10);
			_rotationPanel.Controls.Add(_picture14);
			_rotationPanel.Controls.Add(_picture13);
			_rotationPanel.Controls.Add(_picture12);
			_rotationPanel.Controls.Add(_picture11);
			_rotationPanel.Controls.Add(_picture1);
			_rotationPanel.Controls.Add(_picture2);
			_rotationPanel.Controls.Add(_picture3);
			_rotationPanel.Controls.Add(_picture4);
			_rotationPanel.Controls.Add(_picture5);
			_rotationPanel.Controls.Add(_picture6);
			_rotationPanel.Controls.Add(_picture7);
			_rotationPanel.Controls.Add(_picture8);
			_rotationPanel.Controls.Add(_picture9);
			_rotationPanel.Controls.Add(_label14);
			_rotationPanel.Controls.Add(_label13);
			_rotationPanel.Controls.Add(_label12);
			_rotationPanel.Controls.Add(_label11);
			_rotationPanel.Controls.Add(_label10);
			_rotationPanel.Controls.Add(_label1);
			_rotationPanel.Controls.Add(_label2);
			_rotationPanel.Controls.Add(_label3);
			_rotationPanel.Controls.Add(_label4);
			_rotationPanel.Controls.Add(_label5);
			_rotationPanel.Controls.Add(_label6);
			_rotationPanel.Controls.Add(_label7);
			_rotationPanel.Controls.Add(_label8);
			_rotationPanel.Controls.Add(_label9);
			_rotationPanel.Location = new Point(8, 8);
			_rotationPanel.Name = "_rotationPanel";
			_rotationPanel.Size = new Size(712, 80);
			_rotationPanel.TabIndex = 0;
			_rotationPanel.Visible = false;
			_picture10.Image = (Image)resources.GetObject("_picture10.Image");
			_picture10.ImageAlignment = ImageAlignment.Fit;
			_picture10.Location = new Point(440, 8);
			_picture10.Name = "_picture10";
			_picture10.Size = new Size(48, 56);
			_picture10.TabIndex = 0;
			_picture10.MouseDown += new MouseEventHandler(OnPicture10MouseDown);
			_picture14.Image = (Image)resources.GetObject("_picture14.Image");
			_picture14.ImageAlignment = ImageAlignment.Fit;
			_picture14.Location = new Point(632, 8);
			_picture14.Name = "_picture14";
			_picture14.Size = new Size(48, 56);
			_picture14.TabIndex = 0;
			_picture14.MouseDown += new MouseEventHandler(OnPicture14MouseDown);
			_picture13.Image = (Image)resources.GetObject("_picture13.Image");
			_picture13.ImageAlignment = ImageAlignment.Fit;
			_picture13.Location = new Point(584, 8);
			_picture13.Name = "_picture13";
			_picture13.Size = new Size(48, 56);
			_picture13.TabIndex = 0;
			_picture13.MouseDown += new MouseEventHandler(OnPicture13MouseDown);
			_picture12.Image = (Image)resources.GetObject("_picture12.Image");
			_picture12.ImageAlignment = ImageAlignment.Fit;
			_picture12.Location = new Point(536, 8);
			_picture12.Name = "_picture12";
			_picture12.Size = new Size(48, 56);
			_picture12.TabIndex = 0;
			_picture12.MouseDown += new MouseEventHandler(OnPicture12MouseDown);
			_picture11.Image = (Image)resources.GetObject("_picture11.Image");
			_picture11.ImageAlignment = ImageAlignment.Fit;
			_picture11.Location = new Point(488, 8);
			_picture11.Name = "_picture11";
			_picture11.Size = new Size(48, 56);
			_picture11.TabIndex = 0;
			_picture11.MouseDown += new MouseEventHandler(OnPicture11MouseDown);
			_picture1.Image = (Image)resources.GetObject("_picture1.Image");
			_picture1.ImageAlignment = ImageAlignment.Fit;
			_picture1.Location = new Point(8, 8);
			_picture1.Name = "_picture1";
			_picture1.Size = new Size(48, 56);
			_picture1.TabIndex = 0;
			_picture1.MouseDown += new MouseEventHandler(OnPicture1MouseDown);
			_picture2.Image = (Image)resources.GetObject("_picture2.Image");
			_picture2.ImageAlignment = ImageAlignment.Fit;
			_picture2.Location = new Point(56, 8);
			_picture2.Name = "_picture2";
			_picture2.Size = new Size(48, 56);
			_picture2.TabIndex = 0;
			_picture2.MouseDown += new MouseEventHandler(OnPicture2MouseDown);
			_picture3.Image = (Image)resources.GetObject("_picture3.Image");
			_picture3.ImageAlignment = ImageAlignment.Fit;
			_picture3.Location = new Point(104, 8);
			_picture3.Name = "_picture3";
			_picture3.Size = new Size(48, 56);
			_picture3.TabIndex = 0;
			_picture3.MouseDown += new MouseEventHandler(OnPicture3MouseDown);
			_picture4.Image = (Image)resources.GetObject("_picture4.Image");
			_picture4.ImageAlignment = ImageAlignment.Fit;
			_picture4.Location = new Point(152, 8);
			_picture4.Name = "_picture4";
			_picture4.Size = new Size(48, 56);
			_picture4.TabIndex = 0;
			_picture4.MouseDown += new MouseEventHandler(OnPicture4MouseDown);
			_picture5.Image = (Image)resources.GetObject("_picture5.Image");
			_picture5.ImageAlignment = ImageAlignment.Fit;
			_picture5.Location = new Point(200, 8);
			_picture5.Name = "_picture5";
			_picture5.Size = new Size(48, 56);
			_picture5.TabIndex = 0;
			_picture5.MouseDown += new MouseEventHandler(OnPicture5MouseDown);
			_picture6.Image = (Image)resources.GetObject("_picture6.Image");
			_picture6.ImageAlignment = ImageAlignment.Fit;
			_picture6.Location = new Point(248, 8);
			_picture6.Name = "_picture6";
			_picture6.Size = new Size(48, 56);
			_picture6.TabIndex = 0;
			_picture6.MouseDown += new MouseEventHandler(OnPicture6MouseDown);
			_picture7.Image = (Image)resources.GetObject("_picture7.Image");
			_picture7.ImageAlignment = ImageAlignment.Fit;
			_picture7.Location = new Point(296, 8);
			_picture7.Name = "_picture7";
			_picture7.Size = new Size(48, 56);
			_picture7.TabIndex = 0;
			_picture7.MouseDown += new MouseEventHandler(OnPicture7MouseDown);
			_picture8.Image = (Image)resources.GetObject("_picture8.Image");
			_picture8.ImageAlignment = ImageAlignment.Fit;
			_picture8.Location = new Point(344, 8);
			_picture8.Name = "_picture8";
			_picture8.Size = new Size(48, 56);
			_picture8.TabIndex = 0;
			_picture8.MouseDown += new MouseEventHandler(OnPicture8MouseDown);
			_picture9.Image = (Image)resources.GetObject("_picture9.Image");
			_picture9.ImageAlignment = ImageAlignment.Fit;
			_picture9.Location = new Point(392, 8);
			_picture9.Name = "_picture9";
			_picture9.Size = new Size(48, 56);
			_picture9.TabIndex = 0;
			_picture9.MouseDown += new MouseEventHandler(OnPicture9MouseDown);
			_label14.Location = new Point(632, 64);
			_label14.Name = "_label14";
			_label14.Size = new Size(48, 16);
			_label14.TabIndex = 1;
			_label14.Text = "Person7";
			_label14.TextAlign = ContentAlignment.TopCenter;
			_label13.Location = new Point(584, 64);
			_label13.Name = "_label13";
			_label13.Size = new Size(48, 16);
			_label13.TabIndex = 1;
			_label13.Text = "Person6";
			_label13.TextAlign = ContentAlignment.TopCenter;
			_label12.Location = new Point(536, 64);
			_label12.Name = "_label12";
			_label12.Size = new Size(48, 16);
			_label12.TabIndex = 1;
			_label12.Text = "Person5";
			_label12.TextAlign = ContentAlignment.TopCenter;
			_label11.Location = new Point(488, 64);
			_label11.Name = "_label11";
			_label11.Size = new Size(48, 16);
			_label11.TabIndex = 1;
			_label11.Text = "Person4";
			_label11.TextAlign = ContentAlignment.TopCenter;
			_label10.Location = new Point(440, 64);
			_label10.Name = "_label10";
			_label10.Size = new Size(48, 16);
			_label10.TabIndex = 1;
			_label10.Text = "Person3";
			_label10.TextAlign = ContentAlignment.TopCenter;
			_label1.Location = new Point(8, 64);
			_label1.Name = "_label1";
			_label1.Size = new Size(48, 16);
			_label1.TabIndex = 1;
			_label1.Text = "Car1";
			_label1.TextAlign = ContentAlignment.TopCenter;
			_label2.Location = new Point(56, 64);
			_label2.Name = "_label2";
			_label2.Size = new Size(48, 16);
			_label2.TabIndex = 1;
			_label2.Text = "Car2";
			_label2.TextAlign = ContentAlignment.TopCenter;
			_label3.Location = new Point(104, 64);
			_label3.Name = "_label3";
			_label3.Size = new Size(48, 16);
			_label3.TabIndex = 1;
			_label3.Text = "Car3";
			_label3.TextAlign = ContentAlignment.TopCenter;
			_label4.Location = new Point(152, 64);
			_label4.Name = "_label4";
			_label4.Size = new Size(48, 16);
			_label4.TabIndex = 1;
			_label4.Text = "Car4";
			_label4.TextAlign = ContentAlignment.TopCenter;
			_label5.Location = new Point(200, 64);
			_label5.Name = "_label5";
			_label5.Size = new Size(48, 16);
			_label5.TabIndex = 1;
			_label5.Text = "Car5";
			_label5.TextAlign = ContentAlignment.TopCenter;
			_label6.Location = new Point(248, 64);
			_label6.Name = "_label6";
			_label6.Size = new Size(48, 16);
			_label6.TabIndex = 1;
			_label6.Text = "Car6";
			_label6.TextAlign = ContentAlignment.TopCenter;
			_label7.Location = new Point(296, 64);
			_label7.Name = "_label7";
			_label7.Size = new Size(48, 16);
			_label7.TabIndex = 1;
			_label7.Text = "Tree";
			_label7.TextAlign = ContentAlignment.TopCenter;
			_label8.Location = new Point(344, 64);
			_label8.Name = "_label8";
			_label8.Size = new Size(48, 16);
			_label8.TabIndex = 1;
			_label8.Text = "Person1";
			_label8.TextAlign = ContentAlignment.TopCenter;
			_label9.Location = new Point(392, 64);
			_label9.Name = "_label9";
			_label9.Size = new Size(48, 16);
			_label9.TabIndex = 1;
			_label9.Text = "Person2";
			_label9.TextAlign = ContentAlignment.TopCenter;
			//
			// _spanTablePannel
			//
			_spanTablePannel.Controls.Add(_dummy1);
			_spanTablePannel.Controls.Add(_createBtn);
			_spanTablePannel.Controls.Add(_dummy2);
			_spanTablePannel.Controls.Add(_dummy3);
			_spanTablePannel.Location = new Point(136, 8);
			_spanTablePannel.Name = "_spanTablePannel";
			_spanTablePannel.Size = new Size(137, 80);
			_spanTablePannel.TabIndex = 0;
			_spanTablePannel.Visible = false;
			_dummy1.Image = (Image)resources.GetObject("_dummy1.Image");
			_dummy1.Location = new Point(16, 40);
			_dummy1.Name = "_dummy1";
			_dummy1.Size = new Size(32, 32);
			_dummy1.TabIndex = 1;
			_dummy1.TabStop = false;
			_dummy1.Visible = false;
			_createBtn.Location = new Point(8, 9);
			_createBtn.Name = "_createBtn";
			_createBtn.Size = new Size(121, 25);
			_createBtn.TabIndex = 0;
			_createBtn.Text = "Create";
			_createBtn.Click += new EventHandler(OnCreateBtn);
			_dummy2.Image = (Image)resources.GetObject("_dummy2.Image");
			_dummy2.Location = new Point(56, 40);
			_dummy2.Name = "_dummy2";
			_dummy2.Size = new Size(32, 32);
			_dummy2.TabIndex = 1;
			_dummy2.TabStop = false;
			_dummy2.Visible = false;
			_dummy3.Image = (Image)resources.GetObject("_dummy3.Image");
			_dummy3.Location = new Point(96, 40);
			_dummy3.Name = "_dummy3";
			_dummy3.Size = new Size(32, 32);
			_dummy3.TabIndex = 1;
			_dummy3.TabStop = false;
			_dummy3.Visible = false;
			//
			// _controlHostingPanel
			//
			_controlHostingPanel.Controls.Add(_controlTypeLabel);
			_controlHostingPanel.Controls.Add(_controlTypeCombo);
			_controlHostingPanel.Controls.Add(_testFormBtn);
			_controlHostingPanel.Location = new Point(144, 8);
			_controlHostingPanel.Name = "_controlHostingPanel";
			_controlHostingPanel.Size = new Size(285, 80);
			_controlHostingPanel.TabIndex = 2;
			_controlTypeLabel.Location = new Point(8, 8);
			_controlTypeLabel.Name = "_controlTypeLabel";
			_controlTypeLabel.Size = new Size(80, 16);
			_controlTypeLabel.TabIndex = 7;
			_controlTypeLabel.Text = "Control type:";
			_controlTypeCombo.BackColor = SystemColors.Info;
			_controlTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_controlTypeCombo.Items.AddRange(new object[] {
				"Button", "EditBox", "Label", "CheckBox", "ListView", "Calendar", "DiagramView"});
			_controlTypeCombo.Location = new Point(8, 32);
			_controlTypeCombo.Name = "_controlTypeCombo";
			_controlTypeCombo.Size = new Size(130, 21);
			_controlTypeCombo.TabIndex = 1;
			_controlTypeCombo.SelectedIndexChanged += new EventHandler(OnControlTypeChanged);
			_testFormBtn.BackColor = Color.LightSteelBlue;
			_testFormBtn.Location = new Point(146, 8);
			_testFormBtn.Name = "_testFormBtn";
			_testFormBtn.Size = new Size(96, 45);
			_testFormBtn.TabIndex = 2;
			_testFormBtn.Text = "Test form";
			_testFormBtn.UseVisualStyleBackColor = false;
			_testFormBtn.Click += new EventHandler(OnFormTestBtn);
			//
			// _findPathPanel
			//
			_findPathPanel.Controls.Add(_tracePathBtn);
			_findPathPanel.Controls.Add(_findAllPathsBtn);
			_findPathPanel.Controls.Add(_detectCycleBtn);
			_findPathPanel.Controls.Add(_findCycleBtn);
			_findPathPanel.Controls.Add(_findAllCyclesBtn);
			_findPathPanel.Location = new Point(51, 9);
			_findPathPanel.Name = "_findPathPanel";
			_findPathPanel.Size = new Size(285, 80);
			_findPathPanel.TabIndex = 2;
			_tracePathBtn.Location = new Point(8, 9);
			_tracePathBtn.Name = "_tracePathBtn";
			_tracePathBtn.Size = new Size(121, 25);
			_tracePathBtn.TabIndex = 0;
			_tracePathBtn.Text = "Trace path";
			_tracePathBtn.Click += new EventHandler(OnTracePathBtn);
			_findAllPathsBtn.Location = new Point(8, 40);
			_findAllPathsBtn.Name = "_findAllPathsBtn";
			_findAllPathsBtn.Size = new Size(121, 25);
			_findAllPathsBtn.TabIndex = 0;
			_findAllPathsBtn.Text = "Find all paths";
			_findAllPathsBtn.Click += new EventHandler(OnFindAllPathsBtn);
			_detectCycleBtn.Location = new Point(144, 8);
			_detectCycleBtn.Name = "_detectCycleBtn";
			_detectCycleBtn.Size = new Size(121, 25);
			_detectCycleBtn.TabIndex = 0;
			_detectCycleBtn.Text = "Detect cycle";
			_detectCycleBtn.Click += new EventHandler(OnDetectCycleBtn);
			_findCycleBtn.Location = new Point(144, 40);
			_findCycleBtn.Name = "_findCycleBtn";
			_findCycleBtn.Size = new Size(121, 25);
			_findCycleBtn.TabIndex = 0;
			_findCycleBtn.Text = "Find cycle";
			_findCycleBtn.Click += new EventHandler(OnFindCycleBtn);
			_findAllCyclesBtn.Location = new Point(280, 8);
			_findAllCyclesBtn.Name = "_findAllCyclesBtn";
			_findAllCyclesBtn.Size = new Size(121, 25);
			_findAllCyclesBtn.TabIndex = 0;
			_findAllCyclesBtn.Text = "Find all cycles";
			_findAllCyclesBtn.Click += new EventHandler(OnFindAllCyclesBtn);
			//
			// _ermPanel
			//
			_ermPanel.Controls.Add(_createEntityBtn);
			_ermPanel.Location = new Point(96, 8);
			_ermPanel.Name = "_ermPanel";
			_ermPanel.Size = new Size(200, 80);
			_ermPanel.TabIndex = 14;
			//
			// _visioNodesPanel
			//
			_visioNodesPanel.Controls.Add(_loadStencilBtn);
			_visioNodesPanel.Location = new Point(96, 8);
			_visioNodesPanel.Name = "_visioNodesPanel";
			_visioNodesPanel.Size = new Size(200, 80);
			_visioNodesPanel.TabIndex = 14;
			_createEntityBtn.Location = new Point(8, 8);
			_createEntityBtn.Name = "_createEntityBtn";
			_createEntityBtn.Size = new Size(72, 62);
			_createEntityBtn.TabIndex = 0;
			_createEntityBtn.Text = "Create Entity";
			_createEntityBtn.Click += new EventHandler(OnCreateEntityBtn);
			_loadStencilBtn.Location = new Point(8, 8);
			_loadStencilBtn.Name = "_loadStencilBtn";
			_loadStencilBtn.Size = new Size(72, 62);
			_loadStencilBtn.TabIndex = 0;
			_loadStencilBtn.Text = "Load Stencil...";
			_loadStencilBtn.Click += new EventHandler(OnLoadStencilBtn);
			//
			// _bigRadialPanel
			//
			_bigRadialPanel.Controls.Add(_layoutBtn3);
			_bigRadialPanel.Controls.Add(_depthLabel);
			_bigRadialPanel.Controls.Add(_depthEdit);
			_bigRadialPanel.Location = new Point(208, 8);
			_bigRadialPanel.Name = "_bigRadialPanel";
			_bigRadialPanel.Size = new Size(200, 80);
			_bigRadialPanel.TabIndex = 13;
			_layoutBtn3.Location = new Point(96, 8);
			_layoutBtn3.Name = "_layoutBtn3";
			_layoutBtn3.Size = new Size(70, 62);
			_layoutBtn3.TabIndex = 6;
			_layoutBtn3.Text = "Layout directory structure";
			_layoutBtn3.Click += new EventHandler(OnLayout3Btn);
			_depthLabel.Location = new Point(8, 9);
			_depthLabel.Name = "_depthLabel";
			_depthLabel.Size = new Size(80, 16);
			_depthLabel.TabIndex = 7;
			_depthLabel.Text = "Depth";
			_depthEdit.Location = new Point(8, 35);
			_depthEdit.Name = "_depthEdit";
			_depthEdit.Size = new Size(80, 20);
			_depthEdit.TabIndex = 8;
			_depthEdit.Text = "3";
			//
			// _flowchartLayoutPanel
			//
			_flowchartLayoutPanel.Controls.Add(_horizontalRadio2);
			_flowchartLayoutPanel.Controls.Add(_verticalRadio2);
			_flowchartLayoutPanel.Controls.Add(_layoutBtn12);
			_flowchartLayoutPanel.Controls.Add(_ignoreRepeatingLinksCheck);
			_flowchartLayoutPanel.Controls.Add(_flowchartCombo);
			_flowchartLayoutPanel.Controls.Add(_previousFlowchartBtn);
			_flowchartLayoutPanel.Controls.Add(_nextFlowchartBtn);
			_flowchartLayoutPanel.Location = new Point(8, 8);
			_flowchartLayoutPanel.Name = "_flowchartLayoutPanel";
			_flowchartLayoutPanel.Size = new Size(448, 80);
			_flowchartLayoutPanel.TabIndex = 16;
			_horizontalRadio2.Location = new Point(8, 32);
			_horizontalRadio2.Name = "_horizontalRadio2";
			_horizontalRadio2.Size = new Size(80, 16);
			_horizontalRadio2.TabIndex = 8;
			_horizontalRadio2.Text = "Horizontal";
			_verticalRadio2.Checked = true;
			_verticalRadio2.Location = new Point(8, 8);
			_verticalRadio2.Name = "_verticalRadio2";
			_verticalRadio2.Size = new Size(80, 16);
			_verticalRadio2.TabIndex = 7;
			_verticalRadio2.TabStop = true;
			_verticalRadio2.Text = "Vertical";
			_layoutBtn12.Location = new Point(146, 32);
			_layoutBtn12.Name = "_layoutBtn12";
			_layoutBtn12.Size = new Size(224, 32);
			_layoutBtn12.TabIndex = 6;
			_layoutBtn12.Text = "Layout";
			_layoutBtn12.Click += new EventHandler(_layoutBtn12_Click);
			_ignoreRepeatingLinksCheck.Location = new Point(8, 56);
			_ignoreRepeatingLinksCheck.Name = "_ignoreRepeatingLinksCheck";
			_ignoreRepeatingLinksCheck.Size = new Size(176, 16);
			_ignoreRepeatingLinksCheck.TabIndex = 13;
			_ignoreRepeatingLinksCheck.Text = "Ignore repeating links";
			_flowchartCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_flowchartCombo.Location = new Point(170, 8);
			_flowchartCombo.Name = "_flowchartCombo";
			_flowchartCombo.Size = new Size(176, 21);
			_flowchartCombo.TabIndex = 13;
			_flowchartCombo.SelectedIndexChanged += new EventHandler(_flowchartCombo_SelectedIndexChanged);
			_previousFlowchartBtn.Location = new Point(146, 8);
			_previousFlowchartBtn.Name = "_previousFlowchartBtn";
			_previousFlowchartBtn.Size = new Size(20, 20);
			_previousFlowchartBtn.TabIndex = 13;
			_previousFlowchartBtn.Text = "<<";
			_previousFlowchartBtn.Click += new EventHandler(_previousFlowchartBtn_Click);
			_nextFlowchartBtn.Location = new Point(350, 8);
			_nextFlowchartBtn.Name = "_nextFlowchartBtn";
			_nextFlowchartBtn.Size = new Size(20, 20);
			_nextFlowchartBtn.TabIndex = 13;
			_nextFlowchartBtn.Text = ">>";
			_nextFlowchartBtn.Click += new EventHandler(_nextFlowchartBtn_Click);
			//
			// _hSplitter
			//
			_hSplitter.Location = new Point(216, 0);
			_hSplitter.MinExtra = 0;
			_hSplitter.MinSize = 0;
			_hSplitter.Name = "_hSplitter";
			_hSplitter.Size = new Size(4, 433);
			_hSplitter.TabIndex = 9;
			_hSplitter.TabStop = false;
			//
			// _leftPanel
			//
			_leftPanel.Controls.Add(_propertyGrid);
			_leftPanel.Controls.Add(_selectedPropsLabelFrame);
			_leftPanel.Controls.Add(_vSplitter3);
			_leftPanel.Controls.Add(_propertyGridView);
			_leftPanel.Controls.Add(_diagramViewPropsLabelFrame);
			_leftPanel.Controls.Add(_vSplitter1);
			_leftPanel.Controls.Add(_stepsListFrame);
			_leftPanel.Controls.Add(_examplesLabelFrame);
			_leftPanel.Dock = DockStyle.Left;
			_leftPanel.Location = new Point(0, 0);
			_leftPanel.Name = "_leftPanel";
			_leftPanel.Size = new Size(216, 433);
			_leftPanel.TabIndex = 8;
			//
			// _propertyGrid
			//
			_propertyGrid.Dock = DockStyle.Fill;
			_propertyGrid.HelpVisible = false;
			_propertyGrid.LineColor = SystemColors.ScrollBar;
			_propertyGrid.Location = new Point(0, 352);
			_propertyGrid.Name = "_propertyGrid";
			_propertyGrid.Size = new Size(216, 81);
			_propertyGrid.TabIndex = 3;
			_propertyGrid.ToolbarVisible = false;
			_propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(_propertyGrid_PropertyValueChanged);
			//
			// _selectedPropsLabelFrame
			//
			_selectedPropsLabelFrame.Controls.Add(_selectedPropsLabel);
			_selectedPropsLabelFrame.Controls.Add(_line2);
			_selectedPropsLabelFrame.Dock = DockStyle.Top;
			_selectedPropsLabelFrame.Location = new Point(0, 332);
			_selectedPropsLabelFrame.Name = "_selectedPropsLabelFrame";
			_selectedPropsLabelFrame.Size = new Size(216, 20);
			_selectedPropsLabelFrame.TabIndex = 8;
			_selectedPropsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_selectedPropsLabel.Location = new Point(1, 1);
			_selectedPropsLabel.Name = "_selectedPropsLabel";
			_selectedPropsLabel.Size = new Size(214, 19);
			_selectedPropsLabel.TabIndex = 0;
			_selectedPropsLabel.Text = "Selected Object Properties";
			_selectedPropsLabel.TextAlign = ContentAlignment.MiddleCenter;
			_selectedPropsLabel.Click += new EventHandler(_selectedPropsLabel_Click);
			_line2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_line2.BackColor = Color.Gray;
			_line2.Location = new Point(0, 0);
			_line2.Name = "_line2";
			_line2.Size = new Size(216, 20);
			_line2.TabIndex = 2;
			//
			// _vSplitter3
			//
			_vSplitter3.Dock = DockStyle.Top;
			_vSplitter3.Location = new Point(0, 327);
			_vSplitter3.Name = "_vSplitter3";
			_vSplitter3.Size = new Size(216, 5);
			_vSplitter3.TabIndex = 5;
			_vSplitter3.TabStop = false;
			//
			// _propertyGridView
			//
			_propertyGridView.Dock = DockStyle.Top;
			_propertyGridView.HelpVisible = false;
			_propertyGridView.LineColor = SystemColors.ScrollBar;
			_propertyGridView.Location = new Point(0, 197);
			_propertyGridView.Name = "_propertyGridView";
			_propertyGridView.Size = new Size(216, 130);
			_propertyGridView.TabIndex = 6;
			_propertyGridView.ToolbarVisible = false;
			_propertyGridView.PropertyValueChanged += new PropertyValueChangedEventHandler(_propertyGridView_PropertyValueChanged);
			//
			// _diagramViewPropsLabelFrame
			//
			_diagramViewPropsLabelFrame.Controls.Add(_diagramViewPropsLabel);
			_diagramViewPropsLabelFrame.Controls.Add(_line1);
			_diagramViewPropsLabelFrame.Dock = DockStyle.Top;
			_diagramViewPropsLabelFrame.Location = new Point(0, 177);
			_diagramViewPropsLabelFrame.Name = "_diagramViewPropsLabelFrame";
			_diagramViewPropsLabelFrame.Size = new Size(216, 20);
			_diagramViewPropsLabelFrame.TabIndex = 7;
			_diagramViewPropsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_diagramViewPropsLabel.Location = new Point(1, 1);
			_diagramViewPropsLabel.Name = "_diagramViewPropsLabel";
			_diagramViewPropsLabel.Size = new Size(214, 19);
			_diagramViewPropsLabel.TabIndex = 0;
			_diagramViewPropsLabel.Text = "DiagramView Properties";
			_diagramViewPropsLabel.TextAlign = ContentAlignment.MiddleCenter;
			_diagramViewPropsLabel.Click += new EventHandler(_diagramViewPropsLabel_Click);
			_line1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_line1.BackColor = Color.Gray;
			_line1.Location = new Point(0, 0);
			_line1.Name = "_line1";
			_line1.Size = new Size(216, 20);
			_line1.TabIndex = 1;
			//
			// _vSplitter1
			//
			_vSplitter1.Dock = DockStyle.Top;
			_vSplitter1.Location = new Point(0, 172);
			_vSplitter1.MinExtra = 0;
			_vSplitter1.MinSize = 0;
			_vSplitter1.Name = "_vSplitter1";
			_vSplitter1.Size = new Size(216, 5);
			_vSplitter1.TabIndex = 2;
			_vSplitter1.TabStop = false;
			//
			// _stepsListFrame
			//
			_stepsListFrame.BackColor = Color.Gray;
			_stepsListFrame.Controls.Add(_stepsList);
			_stepsListFrame.Dock = DockStyle.Top;
			_stepsListFrame.Location = new Point(0, 20);
			_stepsListFrame.Name = "_stepsListFrame";
			_stepsListFrame.Size = new Size(216, 152);
			_stepsListFrame.TabIndex = 4;
			//
			// _stepsList
			//
			_stepsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_stepsList.BorderStyle = BorderStyle.None;
			_stepsList.HideSelection = false;
			_stepsList.HotTracking = true;
			_stepsList.ImageIndex = 0;
			_stepsList.ImageList = _stepImages;
			_stepsList.Location = new Point(1, 1);
			_stepsList.Name = "_stepsList";
			_stepsList.SelectedImageIndex = 0;
			_stepsList.Size = new Size(214, 150);
			_stepsList.TabIndex = 1;
			_stepsList.AfterCollapse += new TreeViewEventHandler(_stepsList_AfterCollapse);
			_stepsList.AfterSelect += new TreeViewEventHandler(_stepsList_AfterSelect);
			_stepsList.AfterExpand += new TreeViewEventHandler(_stepsList_AfterExpand);
			//
			// _stepImages
			//
			_stepImages.ImageStream = (ImageListStreamer)resources.GetObject("_stepImages.ImageStream");
			_stepImages.TransparentColor = Color.Transparent;
			_stepImages.Images.SetKeyName(0, "");
			_stepImages.Images.SetKeyName(1, "");
			_stepImages.Images.SetKeyName(2, "");
			_stepImages.Images.SetKeyName(3, "");
			//
			// _examplesLabelFrame
			//
			_examplesLabelFrame.Controls.Add(_btnRight);
			_examplesLabelFrame.Controls.Add(_btnPrevious);
			_examplesLabelFrame.Controls.Add(_examplesLabel);
			_examplesLabelFrame.Controls.Add(_line0);
			_examplesLabelFrame.Dock = DockStyle.Top;
			_examplesLabelFrame.Location = new Point(0, 0);
			_examplesLabelFrame.Name = "_examplesLabelFrame";
			_examplesLabelFrame.Size = new Size(216, 20);
			_examplesLabelFrame.TabIndex = 2;
			_btnRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnRight.FlatStyle = FlatStyle.Popup;
			_btnRight.Image = Properties.Resources.Forward;
			_btnRight.Location = new Point(197, 2);
			_btnRight.Name = "_btnRight";
			_btnRight.Size = new Size(17, 17);
			_btnRight.TabIndex = 3;
			_btnRight.Click += new EventHandler(_btnRight_Click);
			_btnPrevious.FlatStyle = FlatStyle.Popup;
			_btnPrevious.Image = Properties.Resources.Backward;
			_btnPrevious.Location = new Point(2, 2);
			_btnPrevious.Name = "_btnPrevious";
			_btnPrevious.Size = new Size(17, 17);
			_btnPrevious.TabIndex = 3;
			_btnPrevious.Click += new EventHandler(_btnPrevious_Click);
			_examplesLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_examplesLabel.Location = new Point(1, 1);
			_examplesLabel.Name = "_examplesLabel";
			_examplesLabel.Size = new Size(214, 19);
			_examplesLabel.TabIndex = 0;
			_examplesLabel.Text = "Examples";
			_examplesLabel.TextAlign = ContentAlignment.MiddleCenter;
			_examplesLabel.Click += new EventHandler(_examplesLabel_Click);
			_line0.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_line0.BackColor = Color.Gray;
			_line0.Location = new Point(0, 0);
			_line0.Name = "_line0";
			_line0.Size = new Size(216, 20);
			_line0.TabIndex = 2;
			//
			// _generalImageList
			//
			_generalImageList.ImageStream = (ImageListStreamer)resources.GetObject("_generalImageList.ImageStream");
			_generalImageList.TransparentColor = Color.White;
			_generalImageList.Images.SetKeyName(0, "");
			_generalImageList.Images.SetKeyName(1, "");
			_generalImageList.Images.SetKeyName(2, "");
			_generalImageList.Images.SetKeyName(3, "");
			_generalImageList.Images.SetKeyName(4, "");
			//
			// file dialogs
			//
			_openFileDialog.DefaultExt = "fns";
			_openFileDialog.Filter = "MindFusion.Diagramming files(*.fns)|*.fns|All files(*.*)|*.*||";
			_openFileDialog.Title = "Locate a MindFusion.Diagramming file";
			_saveFileDialog.DefaultExt = "fns";
			_saveFileDialog.FileName = "Untitled";
			_saveFileDialog.Filter = "MindFusion.Diagramming files(*.fns)|*.fns|All files(*.*)|*.*||";
			_saveFileDialog.Title = "Save MindFusion.Diagramming diagram";
			_openXMLFileDialog.DefaultExt = "xml";
			_openXMLFileDialog.Filter = "XML Files(*.xml)|*.xml|All Files|*.*||";
			_openXMLFileDialog.Title = "Select the XML file to load";
			_tracePathTimer.Tick += new EventHandler(OnTracePath);
			_exportFileDialog.DefaultExt = "xml";
			_exportFileDialog.FileName = "Untitled";
			_exportFileDialog.Filter = "XML files(*.xml)|*.xml|All files(*.*)|*.*||";
			_exportFileDialog.Title = "Export MindFusion.Diagramming diagram";
			_importFileDialog.DefaultExt = "xml";
			_importFileDialog.Filter = "XML files(*.xml)|*.xml|All files(*.*)|*.*||";
			_importFileDialog.Title = "Locate exported MindFusion.Diagramming diagram";
			_ermTimer.Interval = 40;
			_ermTimer.Tick += new EventHandler(OnERMTimer);
			//
			// image lists
			//
			_backgroundImageList3.ImageStream = (ImageListStreamer)resources.GetObject("_backgroundImageList3.ImageStream");
			_backgroundImageList3.TransparentColor = Color.Transparent;
			_backgroundImageList3.Images.SetKeyName(0, "");
			_backgroundImageList2.ImageStream = (ImageListStreamer)resources.GetObject("_backgroundImageList2.ImageStream");
			_backgroundImageList2.TransparentColor = Color.Transparent;
			_backgroundImageList2.Images.SetKeyName(0, "");
			_backgroundImageList.ImageStream = (ImageListStreamer)resources.GetObject("_backgroundImageList.ImageStream");
			_backgroundImageList.TransparentColor = Color.Transparent;
			_backgroundImageList.Images.SetKeyName(0, "");
			_genderImageList.ImageStream = (ImageListStreamer)resources.GetObject("_genderImageList.ImageStream");
			_genderImageList.TransparentColor = Color.Black;
			_genderImageList.Images.SetKeyName(0, "");
			_genderImageList.Images.SetKeyName(1, "");
			_netImageList.ImageStream = (ImageListStreamer)resources.GetObject("_netImageList.ImageStream");
			_netImageList.TransparentColor = Color.Black;
			_netImageList.Images.SetKeyName(0, "");
			_netImageList.Images.SetKeyName(1, "");
			_netImageList.Images.SetKeyName(2, "");
			_netImageList.Images.SetKeyName(3, "");
			_netImageList.Images.SetKeyName(4, "");
			_netImageList.Images.SetKeyName(5, "");
			_netImageList.Images.SetKeyName(6, "");
			_frameImageList.ImageStream = (ImageListStreamer)resources.GetObject("_frameImageList.ImageStream");
			_frameImageList.TransparentColor = Color.White;
			_frameImageList.Images.SetKeyName(0, "");
			_frameImageList.Images.SetKeyName(1, "");
			_frameImageList.Images.SetKeyName(2, "");
			_frameImageList.Images.SetKeyName(3, "");
			_frameImageList.Images.SetKeyName(4, "");
			_frameImageList.Images.SetKeyName(5, "");
			_frameImageList.Images.SetKeyName(6, "");
			_frameImageList.Images.SetKeyName(7, "");
			_frameImageList.Images.SetKeyName(8, "");
			_icons.ImageStream = (ImageListStreamer)resources.GetObject("_icons.ImageStream");
			_icons.TransparentColor = Color.Transparent;
			_icons.Images.SetKeyName(0, "");
			_icons.Images.SetKeyName(1, "");
			//
			// MainForm
			//
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(768, 518);
			this.Controls.Add(_mainPanel);
			this.Controls.Add(_mainSplitter);
			this.Controls.Add(_descriptionPanel);
			this.Controls.Add(_mainMenu);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = _mainMenu;
			this.Name = "MainForm";
			StartPosition = FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Diagramming Demo";
			WindowState = FormWindowState.Maximized;
			Load += new EventHandler(OnLoad);
			_descriptionPanel.ResumeLayout(false);
			_mainPanel.ResumeLayout(false);
			_topPanelFrame.ResumeLayout(false);
			_topPanel.ResumeLayout(false);
			_panelCode.ResumeLayout(false);
			_panelCodeSettings.ResumeLayout(false);
			_panelDiagram.ResumeLayout(false);
			_panelDiagram.PerformLayout();
			_ruler.ResumeLayout(false);
			_bottomPanelFrame.ResumeLayout(false);
			_bottomPanel.ResumeLayout(false);
			_orthogonalRouterPanel.ResumeLayout(false);
			_orthogonalLayoutPanel.ResumeLayout(false);
			_topologicalLayoutPanel.ResumeLayout(false);
			_circularLayoutPanel.ResumeLayout(false);
			_xmlPanel.ResumeLayout(false);
			_photoAlbumPanel.ResumeLayout(false);
			_patientPanel.ResumeLayout(false);
			_oviewPanel.ResumeLayout(false);
			_vesselsPanel.ResumeLayout(false);
			_dbPanel.ResumeLayout(false);
			_netSamplePanel.ResumeLayout(false);
			_netSamplePanel.PerformLayout();
			_dialoguePanel.ResumeLayout(false);
			_dragPanel.ResumeLayout(false);
			((ISupportInitialize)_dragPicture).EndInit();
			_genealogyPanel.ResumeLayout(false);
			_graphPanel.ResumeLayout(false);
			_clusteredLayoutPanel.ResumeLayout(false);
			_layeredLayoutPanel.ResumeLayout(false);
			_layeredLayoutPanel.PerformLayout();
			_svgNodesPanel.ResumeLayout(false);
			_treeNodesPanel.ResumeLayout(false);
			_gridLayoutPanel.ResumeLayout(false);
			_gridLayoutPanel.PerformLayout();
			_springLayoutPanel.ResumeLayout(false);
			_springLayoutPanel.PerformLayout();
			_binaryTreePanel.ResumeLayout(false);
			_treeLayoutPanel.ResumeLayout(false);
			_treeLayoutPanel.PerformLayout();
			_annealLayoutPanel.ResumeLayout(false);
			_rotationPanel.ResumeLayout(false);
			_spanTablePannel.ResumeLayout(false);
			((ISupportInitialize)_dummy1).EndInit();
			((ISupportInitialize)_dummy2).EndInit();
			((ISupportInitialize)_dummy3).EndInit();
			_controlHostingPanel.ResumeLayout(false);
			_findPathPanel.ResumeLayout(false);
			_visioNodesPanel.ResumeLayout(false);
			_ermPanel.ResumeLayout(false);
			_bigRadialPanel.ResumeLayout(false);
			_bigRadialPanel.PerformLayout();
			_flowchartLayoutPanel.ResumeLayout(false);
			_leftPanel.ResumeLayout(false);
			_selectedPropsLabelFrame.ResumeLayout(false);
			_diagramViewPropsLabelFrame.ResumeLayout(false);
			_stepsListFrame.ResumeLayout(false);
			_examplesLabelFrame.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
