/*
 * Runs the main window of a chart sample catalogue. The window is an MDI container with a left
 * panel that holds a tree of sample categories, a description label and a source-code button. The
 * constructor fills the tree and tags each leaf with an integer from 1 to 23, while category nodes
 * get 0. That tag minus one indexes both the descr and src arrays, and it also picks the switch
 * case in OnChartSelect. Double-clicking a node stores its tag in lastTag, shows the matching
 * description and opens the sample form as an MDI child, or brings an open one forward. The Source
 * code button later reads lastTag to choose a file name, tries several relative paths and shows
 * the file's text in a separate window.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
    /// <summary>
    /// Hosts the sample forms as MDI children and keeps the catalogue tree and description panel
    /// beside them.
    /// </summary>
    public class MainForm : Form
    {
        private MainMenu    _mainMenu;
        private MenuItem    _menuItemHelp;
        private MenuItem    _menuItemAbout;
        private MenuItem    _menuItemFile;
        private MenuItem    _menuItemExit;
        private StatusBar   _statusBar;
        private MenuItem    _menuItemWindow;
        private MenuItem    _menuItemTileH;
        private MenuItem    _menuItemTileV;
        private MenuItem    _menuItemCascade;
        private MenuItem    _menuItemIcons;
        /// <summary>
        /// Docked to the left of the client area, so MDI children use the space to its right. It
        /// holds the caption label, the tree, a splitter, the description label and the button.
        /// </summary>
        private Panel       panel1;
        private Splitter    _splitter1;
        /// <summary>
        /// Tree icons, keyed in InitializeComponent. Index 0 is the open book and 1 the closed
        /// book, used for categories. Indices 2 to 6 are chart pictures used for sample leaves.
        /// </summary>
        private ImageList   _imageList;
        private Label _label;
        /// <summary>
        /// Each node's Tag holds a boxed int: 0 for a category, or 1 to 23 for a sample.
        /// </summary>
        private TreeView _chartsTree;
        private Splitter splitter1;
        /// <summary>
        /// Fills the panel below the tree. Its text is replaced with a descr entry when a sample
        /// node is double-clicked.
        /// </summary>
        private Label lblDescr;
        /// <summary>
        /// Shows the source file of the sample last chosen in the tree, as recorded in lastTag.
        /// </summary>
        private Button btnCode;
        /// <summary>
        /// Owns the main menu and image list, which were created with it, so disposing it releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Source file names in tag order: entry i belongs to the node with Tag i + 1. With 23
        /// entries, this matches the 1 to 23 range checked in btnCode_Click. For example, Tag 7
        /// gives src[6], "DirSummaryForm.cs".
        /// </summary>
        private static string[] src = {
            "HDDForm.cs",
            "MemoryForm.cs",
            "ProcessorForm.cs",
            "SalesForm.cs",
            "TimeSalesForm.cs",
            "BarTypes.cs",
            "DirSummaryForm.cs",
            "LineTypesForm.cs",
            "SharesForm.cs",
            "VisitorsForm.cs",
            "PagesForm.cs",
            "SinForm.cs",
            "ProfitForm.cs",
            "ClientsForm.cs",
            "PieTypes.cs",
            "RadarTypes.cs",
            "MultipleSeries.cs",
            "Export.cs",
            "Axes.cs",
            "Grid.cs",
            "LineBarLabels.cs",
            "PieRadarLabels.cs",
            "Legend.cs"
            };
        /// <summary>
        /// Sample descriptions, indexed the same way as src (tag minus one). The embedded \n breaks
        /// lines inside lblDescr. Both arrays must keep the same order and length as the tags used
        /// in the constructor and the switch.
        /// </summary>
        private static string[] descr = {
            "3D pie chart with labels and a legend. The inner labels are positioned closer to the edge, the pointer length for the outer labels is custom-set.\nThe legend is drawn in a rounded rectangle.",
            "Upper chart: A 3D area chart with two series. The Y-labels show the auto scale; the X-axis is without labels and custom - set length.\nLower chart: A single 3D cylinder chart with custom set bar width and distance between bars. The custom X -labels are drawn with a rotation angle. Labels at the Y-axis represent the numerical scale.\nBoth charts have legends. The legend of the bar chart shows the values of the bars, which change interactively.",
            "A line / area chart that monitors the computer process loading. The background is a custom image file. Use the combo box to switch between chart types.\nLine graphics is drawn with a gradient pen. The area brush is transparent. Custom yellow pen is used for the axes, which show no labels.",
            "A 3D pie chart, which gets its data from an SQL  database.\nThe outer labels are custom text, which is read from the database. Each label is drawn with a pointer.\nMoving the time slider shows different pies for different time periods. The other controls let you experiment with various pie settings.",
            "A line chart with two series, which read its data from a database. Change the start and end month and the data changes.\nMove the mouse over the plot area and then select a data range you want to see in more detail. Repeat if necessary.\nUse Zoom Out to get one step back or Reset Zoom to show the initial chart.",
            "This step demonstrates the major ways you can customize a bar chart. Play with the controls and see how the various settings affect the chart's appearance.",
            "3D bar chart with a summary bar at the top, which shows the average value. The X-axis shows the auto scale. Each label is drawn with the \"MB\" symbol before it.\nThe label for the average summary bar is drawn under the auto scale. Labels at the Y-axis are custom set.\n Please, note that cycling through all files in a directory might take some time and slow down the example.",
            "This step demonstrates the major ways you can customize a line chart. Play with the controls and see how the various settings affect the chart's appearance.",
            "Place your mouse over the chart graphic in these three charts and observe various ways to handle the MouseMove event in the charting control.",
            "Click on a chart to start the wizard with the settings for this chart type. Use the wizard to change the data and the settings for the chart and click the apply button to transfer the changes to the chart.",
            "Charting for WinForms supports changing the value of a chart element by pulling its edge with the mouse.\nIn the bar charts click at the top of a bar and without lifting the mouse drag it horizontally or vertically - depending on the bar type - and see how the size of the bar changes.\nClick on any scatter at the line chart and drag it in whichever direction you choose - the chart will change data accordingly.",
            "MindFusion.Charting's CalcFunction delegate is used here to compute a few popular mathematical functions. Use the combo box to change the function.\nLabels at both axes represent the relevant numerical auto scale. Both axes can show positive and negative numbers. The chart has a pattern bitmap as a background.",
            "A bar and a line chart that use DateTime values picked from an SQL database.\nUpper chart: line chart with scatters at data points and interlaced grid. Labels at the X-axis are the DateTime values used for the chart series and formatted as short DateTime strings.\nLower chart: Horizontal 3D bar chart with interlaced grid. The custom labels at the Y-axis are DateTime values read from the database and formatted as short DateTime strings.",
            "MindFusion.Charting supports drill down for all chart types.\nAt the upper chart you can click on a pie piece and you will be forwarded to a detailed bar chart for this piece.\nAt the bottom chart you can click on a scatter and you will see a radar chart with detailed data for the scatter.\nClick again at any place in the new chart and you will be forwarded back to the original chart.",
            "This step demonstrates the major ways you can customize a pie chart. Play with the controls and see how the various settings affect the chart's appearance.",
            "This step demonstrates the major ways you can customize a radar chart. Play with the controls and see how the various settings affect the chart's appearance.\nNote that no radar background is visible when the chart is 3D. Radar charts drawn as arcs do not support scatters.",
            "Charting for WinForms supports unlimited number of series. Add to each chart as many series with random generated numbers as you wish by clicking the button. The controls above each chart let you experiment with some of the options for presenting multiple series in a single chart.",
            "A radar chart, which you can customize with the PropertyGrid control to the left. Use the buttons to export the chart to pdf, image or print it. You can test XML import by loading the sample_radar.xml file found in the directory of the application or another xml file created by saving a radar chart.",
            "Each button brings up a dialog with settings for customizing each of the axes on this chart - X, Y and Y2.",
            "A 3D line chart that demonstrates the various grid types you can apply on a chart with axes.  When the grid is custom you specify the size of grid stripes, their count and you can add labels.\nChess grid type supports adjustable grid width.",
            "Labels for all types of charts can be of various type and drawn with a border.\nLine charts can have labels at data points with adjustable alignment.\nBar charts can have labels inside and at top of bars. Inner labels are with adjustable alignment, top labels support various rotation angles.",
            "Labels for all types of charts can be of various type and drawn with a border.\nPie charts can have labels inside and outside pie pieces.\nRadar charts can have labels at the outer axes and in the middle of each segment. If the chart is polar the labels can be angles. ",
            "The legend can have unlimited number of labels. How labels are arranged in the legend area can be changed. Its position and alignment are also adjustable, so is the legend's background and border."
            };

        /// <summary>
        /// Tag of the last node double-clicked. It carries state from OnChartSelect to
        /// btnCode_Click, which ignores it unless it is 1 to 23. It starts at 0, so the button does
        /// nothing until a sample has been chosen. Double-clicking a category sets it back to 0.
        /// </summary>
        private int lastTag = 0;

		/// <summary>
		/// Builds the catalogue tree. Node position sets the display order, while Tag alone decides
		/// which form, description and source file belong to a node.
		/// </summary>
		public MainForm() 
		{
			// Must run first, because _chartsTree and the image list are created here. Adding
			// nodes earlier would dereference a null field.
			InitializeComponent();

            // A category node shows the closed-book image (1). Its Tag is 0, so double-clicking it
            // opens nothing and leaves the description unchanged.
            TreeNode rootNode = _chartsTree.Nodes.Add("System reports");
            rootNode.ImageIndex = 1;
            rootNode.SelectedImageIndex = 1;
            // Every Tag must be a boxed int, because OnChartSelect unboxes it with an (int) cast.
            // A Tag of another type would throw InvalidCastException there, and a null Tag would
            // throw NullReferenceException.
            rootNode.Tag = 0;
            
            TreeNode child;
            child = rootNode.Nodes.Add("Local HDDs");
            child.ImageIndex = 2;
            child.SelectedImageIndex = 2;
            // Tag 1 selects descr[0], src[0] and case 1, which opens HDDForm.
            child.Tag = 1;

            // The constructor overload sets both image indices to 1, the closed book, in one call.
            TreeNode child2 = new TreeNode("File system", 1, 1);
            child2.Tag = 0;
            // Inserted at index 0, so "File system" appears above "Local HDDs" even though it is
            // added after it.
            rootNode.Nodes.Insert(0, child2);
            
            child = child2.Nodes.Add("Directory summaries");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            // Tag 7 selects the directory summary sample, case 7.
            child.Tag = 7;

            // Tags need not follow display order: this node uses 3 and the next uses 2. The
            // switch, not the position, links a node to its form.
            child = rootNode.Nodes.Add("Processor Monitor");
            child.ImageIndex = 4;
            child.SelectedImageIndex = 4;
            child.Tag = 3;
            
            child = rootNode.Nodes.Add("Memory Monitor");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 2;

            // The second top-level category. Its leaves use tags 4, 13, 17 and 18.
            rootNode = _chartsTree.Nodes.Add("Data");
            rootNode.ImageIndex = 1;
            rootNode.SelectedImageIndex = 1;
            rootNode.Tag = 0;
            
            child = rootNode.Nodes.Add("Database Binding");
            child.ImageIndex = 2;
            child.SelectedImageIndex = 2;
            child.Tag = 4;

            child = rootNode.Nodes.Add("DateTime values");
            child.ImageIndex = 4;
            child.SelectedImageIndex = 4;
            child.Tag = 13;
            
            child = rootNode.Nodes.Add("Multiple Series");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 17;
            
            child = rootNode.Nodes.Add("Export");
            child.ImageIndex = 5;
            child.SelectedImageIndex = 5;
            child.Tag = 18;

            // Chart type category. Its leaves map to cases 8, 6, 15 and 16.
            rootNode = _chartsTree.Nodes.Add("Chart Types");
            rootNode.ImageIndex = 1;
            rootNode.SelectedImageIndex = 1;
            rootNode.Tag = 0;
            
            child = rootNode.Nodes.Add("Line Types");
            child.ImageIndex = 4;
            child.SelectedImageIndex = 4;
            child.Tag = 8;

            child = rootNode.Nodes.Add("Bar Types");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 6;

            child = rootNode.Nodes.Add("Pie Types");
            child.ImageIndex = 2;
            child.SelectedImageIndex = 2;
            child.Tag = 15;
            
            child = rootNode.Nodes.Add("Radar Types");
            child.ImageIndex = 5;
            child.SelectedImageIndex = 5;
            child.Tag = 16;
            
            // Chart element category. It contains the nested "Labels" category, whose leaves carry
            // tags 21 and 22.
            rootNode = _chartsTree.Nodes.Add("Chart Elements");
            rootNode.ImageIndex = 1;
            rootNode.SelectedImageIndex = 1;
            rootNode.Tag = 0;

            child = rootNode.Nodes.Add("Axes");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 19;

            child = rootNode.Nodes.Add("Grid");
            child.ImageIndex = 4;
            child.SelectedImageIndex = 4;
            child.Tag = 20;

            // A category node built with the closed-book image. Its Tag is 0, so it only groups
            // the two label samples.
            child = new TreeNode("Labels", 1, 1);
            child.Tag = 0;
            rootNode.Nodes.Add(child);

            // child2 is reused here for the leaves under "Labels", while child still refers to the
            // "Labels" node.
            child2 = child.Nodes.Add("Line, Bar charts");
            child2.ImageIndex = 6;
            child2.SelectedImageIndex = 6;
            child2.Tag = 21;

            child2 = child.Nodes.Add("Pie, Radar charts");
            child2.ImageIndex = 5;
            child2.SelectedImageIndex = 5;
            child2.Tag = 22;

            child = rootNode.Nodes.Add("Legend");
            child.ImageIndex = 2;
            child.SelectedImageIndex = 2;
            child.Tag = 23;
            
            // User interaction category. Its leaves use tags 9, 14, 5 and 11.
            rootNode = _chartsTree.Nodes.Add("User Interaction");
            rootNode.ImageIndex = 1;
            rootNode.SelectedImageIndex = 1;
            rootNode.Tag = 0;

            child = rootNode.Nodes.Add("Mouse Over");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 9;

            child = rootNode.Nodes.Add("Drill Down");
            child.ImageIndex = 2;
            child.SelectedImageIndex = 2;
            child.Tag = 14;
            
            child = rootNode.Nodes.Add("Zoom");
            child.ImageIndex = 4;
            child.SelectedImageIndex = 4;
            child.Tag = 5;

            child = rootNode.Nodes.Add("Mouse Drag");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 11;

            // The last category. Its leaves use tags 12 and 10, which completes the set 1 to 23
            // across the tree, each used once.
            rootNode = _chartsTree.Nodes.Add("Miscellaneous");
            rootNode.ImageIndex = 1;
            rootNode.SelectedImageIndex = 1;
            rootNode.Tag = 0;

            child = rootNode.Nodes.Add("Delegates");
            child.ImageIndex = 4;
            child.SelectedImageIndex = 4;
            child.Tag = 12;

            child = rootNode.Nodes.Add("Chart Wizards");
            child.ImageIndex = 3;
            child.SelectedImageIndex = 3;
            child.Tag = 10;     
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only a disposing call releases the container's components. When called from a
            // finalizer, managed objects are left alone.
            if (disposing && components != null) {
                components.Dispose();
            }

			// The base Form then disposes its controls and window handle.
			base.Dispose( disposing );
		}
    

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this._menuItemFile = new System.Windows.Forms.MenuItem();
            this._menuItemExit = new System.Windows.Forms.MenuItem();
            this._menuItemWindow = new System.Windows.Forms.MenuItem();
            this._menuItemTileH = new System.Windows.Forms.MenuItem();
            this._menuItemTileV = new System.Windows.Forms.MenuItem();
            this._menuItemCascade = new System.Windows.Forms.MenuItem();
            this._menuItemIcons = new System.Windows.Forms.MenuItem();
            this._menuItemHelp = new System.Windows.Forms.MenuItem();
            this._menuItemAbout = new System.Windows.Forms.MenuItem();
            this._statusBar = new System.Windows.Forms.StatusBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCode = new System.Windows.Forms.Button();
            this.lblDescr = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this._chartsTree = new System.Windows.Forms.TreeView();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._label = new System.Windows.Forms.Label();
            this._splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainMenu
            // 
            this._mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._menuItemFile,
            this._menuItemWindow,
            this._menuItemHelp});
            // 
            // _menuItemFile
            // 
            this._menuItemFile.Index = 0;
            this._menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._menuItemExit});
            this._menuItemFile.Text = "&File";
            // 
            // _menuItemExit
            // 
            this._menuItemExit.Index = 0;
            this._menuItemExit.Text = "E&xit";
            this._menuItemExit.Click += new System.EventHandler(this.OnExit);
            // 
            // _menuItemWindow
            // 
            this._menuItemWindow.Index = 1;
            this._menuItemWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._menuItemTileH,
            this._menuItemTileV,
            this._menuItemCascade,
            this._menuItemIcons});
            this._menuItemWindow.Text = "&Window";
            // 
            // _menuItemTileH
            // 
            this._menuItemTileH.Index = 0;
            this._menuItemTileH.Text = "Tile horizontal";
            this._menuItemTileH.Click += new System.EventHandler(this.OnTileH);
            // 
            // _menuItemTileV
            // 
            this._menuItemTileV.Index = 1;
            this._menuItemTileV.Text = "Tile vertical";
            this._menuItemTileV.Click += new System.EventHandler(this.OnTileV);
            // 
            // _menuItemCascade
            // 
            this._menuItemCascade.Index = 2;
            this._menuItemCascade.Text = "Cascade";
            this._menuItemCascade.Click += new System.EventHandler(this.OnCascade);
            // 
            // _menuItemIcons
            // 
            this._menuItemIcons.Index = 3;
            this._menuItemIcons.Text = "Arrange icons";
            this._menuItemIcons.Click += new System.EventHandler(this.OnArrangeIcons);
            // 
            // _menuItemHelp
            // 
            this._menuItemHelp.Index = 2;
            this._menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._menuItemAbout});
            this._menuItemHelp.Text = "&Help";
            // 
            // _menuItemAbout
            // 
            this._menuItemAbout.Index = 0;
            this._menuItemAbout.Text = "&About...";
            this._menuItemAbout.Click += new System.EventHandler(this.OnAbout);
            // 
            // _statusBar
            // 
            this._statusBar.Location = new System.Drawing.Point(0, 411);
            this._statusBar.Name = "_statusBar";
            this._statusBar.Size = new System.Drawing.Size(664, 22);
            this._statusBar.TabIndex = 2;
            this._statusBar.Text = "Ready";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCode);
            this.panel1.Controls.Add(this.lblDescr);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this._chartsTree);
            this.panel1.Controls.Add(this._label);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(192, 411);
            this.panel1.TabIndex = 4;
            // 
            // btnCode
            // 
            this.btnCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCode.BackColor = System.Drawing.Color.White;
            this.btnCode.Location = new System.Drawing.Point(96, 392);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(88, 16);
            this.btnCode.TabIndex = 14;
            this.btnCode.Text = "Source code";
            this.btnCode.UseVisualStyleBackColor = false;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // lblDescr
            // 
            this.lblDescr.BackColor = System.Drawing.Color.White;
            this.lblDescr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescr.Location = new System.Drawing.Point(0, 315);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(192, 96);
            this.lblDescr.TabIndex = 13;
            this.lblDescr.Text = "The tree above contains several samples demonstrating various aspects of the Maste" +
                "rChart controls. Double-click an item from the tree to open the associated sampl" +
                "e.";
            // 
            // splitter1
            // 
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 307);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(192, 8);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // _chartsTree
            // 
            this._chartsTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._chartsTree.Dock = System.Windows.Forms.DockStyle.Top;
            this._chartsTree.HideSelection = false;
            this._chartsTree.ImageIndex = 5;
            this._chartsTree.ImageList = this._imageList;
            this._chartsTree.Location = new System.Drawing.Point(0, 16);
            this._chartsTree.Name = "_chartsTree";
            this._chartsTree.SelectedImageIndex = 0;
            this._chartsTree.Size = new System.Drawing.Size(192, 291);
            this._chartsTree.TabIndex = 11;
            this._chartsTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this._chartsTree_AfterCollapse);
            this._chartsTree.DoubleClick += new System.EventHandler(this.OnChartSelect);
            this._chartsTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this._chartsTree_AfterExpand);
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "bookopen.png");
            this._imageList.Images.SetKeyName(1, "bookclosed.png");
            this._imageList.Images.SetKeyName(2, "PieChart.bmp");
            this._imageList.Images.SetKeyName(3, "BarChart.bmp");
            this._imageList.Images.SetKeyName(4, "LineChart.bmp");
            this._imageList.Images.SetKeyName(5, "RadarChart.bmp");
            this._imageList.Images.SetKeyName(6, "BubbleChart.bmp");
            this._imageList.Images.SetKeyName(7, "");
            this._imageList.Images.SetKeyName(8, "");
            this._imageList.Images.SetKeyName(9, "");
            this._imageList.Images.SetKeyName(10, "");
            this._imageList.Images.SetKeyName(11, "");
            this._imageList.Images.SetKeyName(12, "");
            this._imageList.Images.SetKeyName(13, "BubbleChart.ico");
            // 
            // _label
            // 
            this._label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._label.Dock = System.Windows.Forms.DockStyle.Top;
            this._label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._label.Location = new System.Drawing.Point(0, 0);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(192, 16);
            this._label.TabIndex = 10;
            this._label.Text = "Charts catalogue";
            this._label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _splitter1
            // 
            this._splitter1.Location = new System.Drawing.Point(192, 0);
            this._splitter1.Name = "_splitter1";
            this._splitter1.Size = new System.Drawing.Size(3, 411);
            this._splitter1.TabIndex = 5;
            this._splitter1.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(664, 433);
            this.Controls.Add(this._splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._statusBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this._mainMenu;
            this.Name = "MainForm";
            this.Text = "MindFusion.Charting Demo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until MainForm closes. The STAThread attribute gives Windows
			// Forms the single-threaded apartment it needs.
			Application.Run(new MainForm());
		}

        /// <summary>
        /// Handles a double-click on the tree and acts on whichever node is selected at that
        /// moment.
        /// </summary>
        private void OnChartSelect(object sender, EventArgs e) 
		{
            // A double-click on empty tree space with nothing selected does nothing.
            if (_chartsTree.SelectedNode == null) {
                return;
            }
            // Unboxes the node's Tag. Category nodes yield 0, which still overwrites lastTag.
            lastTag = (int)_chartsTree.SelectedNode.Tag;
			// Only sample tags change the description. For example, Tag 23 shows descr[22], the
			// legend text, while category tags keep the previous text.
			if (lastTag >= 1 && lastTag <= 23) {
				lblDescr.Text = descr[lastTag - 1];
			}
			// Every case follows one pattern: reuse an open child of the exact form type,
			// otherwise create a new one. A tag outside 1 to 23 matches no case, so nothing opens.
			switch (lastTag) {
                case 1:
                    // Searches the current MDI children. GetType().Equals matches the exact type
                    // only, so at most one form of each sample type is reused.
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(HDDForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							// Returning here skips the creation below, so a second double-click on
							// "Local HDDs" only brings the existing window forward.
							return;
						}
					}
					HDDForm hdd = new HDDForm();
					// Setting MdiParent before Show makes the form open inside this window's
					// client area instead of as a separate top-level window.
					hdd.MdiParent = this;
					hdd.Show();
					break;
                case 2:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(MemoryForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					MemoryForm memory = new MemoryForm();
					memory.MdiParent = this;
					memory.Show();
					break;
                case 3:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(ProcessorForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					ProcessorForm processor = new ProcessorForm();
					processor.MdiParent = this;
					processor.Show();
					break;
                case 4:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(SalesForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					SalesForm sales = new SalesForm();
					sales.MdiParent = this;
					sales.Show();
					break;
                case 5:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(TimeSalesForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					TimeSalesForm timesales = new TimeSalesForm();
					timesales.MdiParent = this;
					timesales.Show();
					break;
                case 6:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(BarTypes)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					BarTypes bars = new BarTypes();
					bars.MdiParent = this;
					bars.Show();
					break;
                case 7:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(DirSummaryForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					DirSummaryForm dirsummary = new DirSummaryForm();
					dirsummary.MdiParent = this;
					dirsummary.Show();
					break;
                case 8:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        // Tag 8 comes from the "Line Types" node. Reuse checks against the same
                        // type that this case creates.
                        if (chart.GetType().Equals(typeof(CurrenciesForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					CurrenciesForm lines = new CurrenciesForm();
					lines.MdiParent = this;
					lines.Show();
					break;
                case 9:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(SharesForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					SharesForm shares = new SharesForm();
					shares.MdiParent = this;
					shares.Show();
					break;
                case 10:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(VisitorsForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					VisitorsForm visitors = new VisitorsForm();
					visitors.MdiParent = this;
					visitors.Show();
					break;
                case 11:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(PagesForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					PagesForm pages = new PagesForm();
					pages.MdiParent = this;
					pages.Show();
					break;
                case 12:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        // Tag 12 comes from the "Delegates" node.
                        if (chart.GetType().Equals(typeof(SineForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					SineForm sin = new SineForm();
					sin.MdiParent = this;
					sin.Show();
					break;
                case 13:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(ProfitForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					ProfitForm profit = new ProfitForm();
					profit.MdiParent = this;
					profit.Show();
					break;
                case 14:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(ClientsForm)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					ClientsForm clients = new ClientsForm();
					clients.MdiParent = this;
					clients.Show();
					break;
                case 15:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(PieTypes)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					PieTypes pies = new PieTypes();
					pies.MdiParent = this;
					pies.Show();
					break;
                case 16:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(RadarTypes)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					RadarTypes radars = new RadarTypes();
					radars.MdiParent = this;
					radars.Show();
					break;
                case 17:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(MultipleSeries)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					MultipleSeries multi = new MultipleSeries();
					multi.MdiParent = this;
					multi.Show();
					break;
                case 18:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        // Tag 18 comes from the "Export" node.
                        if (chart.GetType().Equals(typeof(Export)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					Export exp = new Export();
					exp.MdiParent = this;
					exp.Show();
					break;
                case 19:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(Axes)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					Axes axes = new Axes();
					axes.MdiParent = this;
					axes.Show();
					break;
                case 20:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(Grid)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					Grid grid = new Grid();
					grid.MdiParent = this;
					grid.Show();
					break;
                case 21:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(LineBarLabels)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					LineBarLabels linebarlabels = new LineBarLabels();
					linebarlabels.MdiParent = this;
					linebarlabels.Show();
					break;
                case 22:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        if (chart.GetType().Equals(typeof(PieRadarLabels)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					PieRadarLabels pieradarlabels = new PieRadarLabels();
					pieradarlabels.MdiParent = this;
					pieradarlabels.Show();
					break;
                case 23:
                    foreach (System.Windows.Forms.Form chart in this.MdiChildren) {
                        // Tag 23 comes from the "Legend" node, the highest tag that the range
                        // check above accepts.
                        if (chart.GetType().Equals(typeof(Legend)))
                        {
                            chart.Activate();
                            chart.BringToFront();
							return;
						}
					}
					Legend legend = new Legend();
					legend.MdiParent = this;
					legend.Show();
					break;
			}
		}

		private void OnAbout(object sender, EventArgs e) 
		{
			// Shown modally, so the main window does not respond until the about box closes.
			AboutForm aboutBox = new AboutForm();
			aboutBox.ShowDialog();
		}

        private void OnExit(object sender, EventArgs e) 
		{
			// Closing the main form ends Application.Run in Main, and with it the application.
			Close();
		}

        private void OnTileH(object sender, EventArgs e) 
		{
			// Arranges all MDI children; the next three handlers differ only in the layout chosen.
			LayoutMdi(MdiLayout.TileHorizontal);
		}

        private void OnTileV(object sender, EventArgs e) 
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

        private void OnCascade(object sender, EventArgs e) 
		{
			LayoutMdi(MdiLayout.Cascade);
		}

        private void OnArrangeIcons(object sender, EventArgs e) 
		{
			// Arranges the icons of minimized MDI children.
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

        /// <summary>
        /// Opens the source of the sample last chosen from the tree, which relies on lastTag set by
        /// OnChartSelect.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            // Nothing to show before any sample has been chosen (lastTag 0) or after a category
            // node was double-clicked.
            if (lastTag < 1 || lastTag > 23) {
            	return;
            }
            // For example, lastTag 19 gives src[18], "Axes.cs".
            string srcFile = src[lastTag-1];
            try {
			    // Relative paths resolve against the process's current directory. The candidates
			    // are tried in order, and each one replaces the last only when the last does not
			    // exist.
			    string path = @"..\..\VS2005 (.NET 2)\Samples\C#\Charting.Demo\" + srcFile;
				if (!File.Exists(path)) {
	            	path = @"..\VS2005 (.NET 2)\Samples\C#\Charting.Demo\" + srcFile;
				}
				if (!File.Exists(path)) {
	            	path = @"..\VS2005 (.NET 2.0)\Samples\C#\Charting.Demo\" + srcFile;
				}
				if (!File.Exists(path)) {
		            path = @"..\..\" + srcFile;
				}
				// If this final candidate is also missing, it is still used, and the failure
				// surfaces when the file is opened.
				if (!File.Exists(path)) {
		            path = @"..\" + srcFile;
				}
			    // A missing file or folder throws FileNotFoundException or
			    // DirectoryNotFoundException. Both derive from IOException and are caught below.
			    StreamReader sr = new StreamReader(path);
			    // This local src hides the static file-name array for the rest of the try block
			    // and holds the whole file text.
			    string src = sr.ReadToEnd();
			    // Releases the file before the text is displayed, so the file is not held open
			    // while the window is up.
			    sr.Close();
			    SourceForm source = new SourceForm();
			    source.tbSource.Text = src;
			    // Clears the selection length, so the loaded text does not appear selected.
			    source.tbSource.SelectionLength = 0;
			    // Shown modeless with this form as owner, so several source windows can stay open
			    // while samples run.
			    source.Show(this);
			}
			catch (IOException exc) {
				// Only IOException and its subclasses reach this message box; other exceptions
				// propagate.
				MessageBox.Show(exc.Message);
			}
        }

        /// <summary>
        /// Any node that collapses shows the closed book again. Leaves never collapse, so their
        /// chart icons stay.
        /// </summary>
        private void _chartsTree_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Both indices are set, so the icon stays the same whether or not the node is
            // selected.
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }

        /// <summary>
        /// Swaps an expanding category to the open-book image, index 0. AfterCollapse reverses
        /// this.
        /// </summary>
        private void _chartsTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }
    }
}
