/*
 * Builds and wires up the demo's main window, then supplies helpers used by the individual
 * samples. The constructor fills the toolbar images and tabs, works out the application folder,
 * creates the samples tree and flattens its leaves into an ordered step list, sets combo defaults,
 * precomputes a radial shadow bitmap and two tinted copies of a background image, docks the
 * per-sample panels and creates the overview window. OnLayout keeps that overview pinned near the
 * view's top-right corner until the user moves it. The utility methods turn an XML document or a
 * directory tree into diagram nodes, highlight everything reachable from a selected box,
 * round-trip item tags as "type;value" text, and write images to a stream behind a marker and a
 * length prefix.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Drawing.Drawing2D;
using MindFusion.Diagramming.WinForms;
using MindFusion.Diagramming;
using MindFusion.Diagramming.Layout;
using MindFusion.Drawing;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{

#region MainForm
	/// <summary>
	/// The main form of the demo application.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Initialization

		/// <summary>
		/// InitializeComponent runs first because every later step uses controls it creates.
		/// </summary>
		public MainForm()
		{

			InitializeComponent();

			// toolbar buttons
			_toolImages.Images.Add(Properties.ToolbarImages.Image0);
			// The images are appended in order, so each one lands at the index after the previous
			// one.
			_toolImages.Images.Add(Properties.ToolbarImages.Image1);
			_toolImages.Images.Add(Properties.ToolbarImages.Image2);
			_toolImages.Images.Add(Properties.ToolbarImages.Image3);
			_toolImages.Images.Add(Properties.ToolbarImages.Image4);
			_toolImages.Images.Add(Properties.ToolbarImages.Image5);
			_toolImages.Images.Add(Properties.ToolbarImages.Image6);
			_toolImages.Images.Add(Properties.ToolbarImages.Image7);
			_toolImages.Images.Add(Properties.ToolbarImages.Image8);
			_toolImages.Images.Add(Properties.ToolbarImages.Image9);
			_toolImages.Images.Add(Properties.ToolbarImages.Image10);
			_toolImages.Images.Add(Properties.ToolbarImages.Image11);
			_toolImages.Images.Add(Properties.ToolbarImages.Image12);
			_toolImages.Images.Add(Properties.ToolbarImages.Image13);

			// tab buttons
			_tab.Buttons.Add(new TabButton("Diagram", 0));
			_tab.Buttons.Add(new TabButton("Source Code", 1));

			// A4 boundaries
			_rcA4 = _diagram.Bounds;

			// Keeps only the executable's folder and adds a trailing separator, so a file name can
			// be appended directly, as is done for ControlContents.wmf below.
			_appPath = Application.ExecutablePath;
			_appPath = System.IO.Path.GetDirectoryName(_appPath);
			_appPath += System.IO.Path.DirectorySeparatorChar;

            CopyMaps();
            CopyVisioStencils();

			_tracePath = null;

			_sampleCodeAssemblies = new SortedList();
			_diagram.EffectsProvider = new EffectsProvider();
			_diagramView.SmoothingMode = SmoothingMode.AntiAlias;
			_diagramView.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			_propertyGrid.SelectedObject = _diagram;
			_propertyGrid.ToolbarVisible = false;
			_propertyGridView.SelectedObject = _diagramView;

			// samples tree
			TreeNode selection = null;
			// The samples tree is built in one expression; selection captures the "Flowchart" leaf
			// inside the initializer so it can be selected once the tree is in place.
			_stepsList.Nodes.AddRange(
				new TreeNode[]
					{
						CreateStepNode("Flowchart diagrams", StepIcon.BookClosed, Step.Flowcharts,
							new TreeNode[]
							{
								selection = CreateStepNode("Flowchart", StepIcon.Topic, Step.FlowchartsFlowchart),
								CreateStepNode("Lane diagram", StepIcon.Topic, Step.FlowchartsLane),
								CreateStepNode("Dialogue chart", StepIcon.Topic, Step.FlowchartsDialogue),
								CreateStepNode("Hierarchy chart", StepIcon.Topic, Step.FlowchartsHierarchy),
								CreateStepNode("Chemical synthesis tree", StepIcon.Topic, Step.FlowchartsChemistry),
								CreateStepNode("Classification chart", StepIcon.Topic, Step.FlowchartsClassification),
								CreateStepNode("Genealogy tree", StepIcon.Topic, Step.FlowchartsGenealogy)
							}),
						CreateStepNode("Special nodes", StepIcon.BookClosed, Step.Nodes,
							new TreeNode[]
							{
                                CreateStepNode("SVG nodes", StepIcon.Topic, Step.NodesSvgNodes),
								CreateStepNode("TreeView nodes", StepIcon.Topic, Step.NodesTreeNodes),
								CreateStepNode("Map nodes", StepIcon.Topic, Step.NodesMapNodes),
								CreateStepNode("Composite nodes", StepIcon.Topic, Step.NodesCompositeNodes),
								CreateStepNode("Containers", StepIcon.Topic, Step.NodesContainers),
								CreateStepNode("Visio nodes", StepIcon.Topic, Step.NodesVisioNodes)
                            }),
						CreateStepNode("Tables", StepIcon.BookClosed, Step.Tables,
							new TreeNode[]
							{
								CreateStepNode("ERM diagram", StepIcon.Topic, Step.TablesErm),
								CreateStepNode("Class-hierarchy diagram", StepIcon.Topic, Step.TablesClass),
								CreateStepNode("Database relationship diagram", StepIcon.Topic, Step.TablesDatabase),
                                CreateStepNode("Spanning Cells", StepIcon.Topic, Step.TablesSpanning),
								CreateStepNode("Patient diagram", StepIcon.Topic, Step.TablesPatient)
                            }),
						CreateStepNode("Control hosting", StepIcon.BookClosed, Step.ControlHosting,
							new TreeNode[] 
							{
								CreateStepNode("Form designer", StepIcon.Topic, Step.ControlHostingFormDesigner),
								CreateStepNode("Photo album", StepIcon.Topic, Step.ControlHostingPhotoAlbum),
								CreateStepNode("Control diagram", StepIcon.Topic, Step.ControlHostingControlDiagram)
							}),
						CreateStepNode("Links", StepIcon.BookClosed, Step.Links,
							new TreeNode[] 
							{
								CreateStepNode("Heads", StepIcon.Topic, Step.LinksHeads),
								CreateStepNode("Routing", StepIcon.Topic, Step.LinksRouting),
								CreateStepNode("Texts and labels", StepIcon.Topic, Step.LinksTextsAndLabels),
								CreateStepNode("Form preservation", StepIcon.Topic, Step.LinksRetainForm),
								CreateStepNode("Custom-drawn links", StepIcon.Topic, Step.LinksCustomDraw)
							}),
						CreateStepNode("Automatic layouts", StepIcon.BookClosed, Step.Layouts,
							new TreeNode[]
							{
								CreateStepNode("Force-directed", StepIcon.BookClosed, Step.LayoutsForceDirected,
									new TreeNode[]
									{
										CreateStepNode("Anneal layout", StepIcon.TopicPro, Step.LayoutsForceDirectedAnneal),
										CreateStepNode("Circular layout", StepIcon.TopicPro, Step.LayoutsForceDirectedCircular),
										CreateStepNode("Clustered layout", StepIcon.TopicPro, Step.LayoutsForceDirectedClustered),
										CreateStepNode("Grid layout", StepIcon.TopicPro, Step.LayoutsForceDirectedGrid),
										CreateStepNode("Spring layout", StepIcon.TopicPro, Step.LayoutsForceDirectedSpring)
                                    }),
								CreateStepNode("Structural", StepIcon.BookClosed, Step.LayoutsStructural,
									new TreeNode[]
									{
										CreateStepNode("Tree layout", StepIcon.Topic, Step.LayoutsStructuralTree),
										CreateStepNode("Big Radial layout", StepIcon.Topic, Step.LayoutsStructuralBigRadial),
										CreateStepNode("Binary Tree layout", StepIcon.Topic, Step.LayoutsStructuralBinaryTree),
										CreateStepNode("Flowchart layout", StepIcon.TopicPro, Step.LayoutsStructuralFlowchart),
										CreateStepNode("Hierarchical layout", StepIcon.TopicPro, Step.LayoutsStructuralHierarchical),
										CreateStepNode("Layered layout", StepIcon.TopicPro, Step.LayoutsStructuralLayered)
									}),
								CreateStepNode("Topological", StepIcon.BookClosed, Step.LayoutsTopological,
									new TreeNode[]
									{
										CreateStepNode("Cascade layout", StepIcon.TopicPro, Step.LayoutsTopologicalCascade),
										CreateStepNode("Orthogonal layout", StepIcon.TopicPro, Step.LayoutsTopologicalOrthogonal),
										CreateStepNode("Topological layout", StepIcon.TopicPro, Step.LayoutsTopologicalTopological),
										CreateStepNode("Triangular layout", StepIcon.TopicPro, Step.LayoutsTopologicalTriangular),
										CreateStepNode("One-way layout", StepIcon.TopicPro, Step.LayoutsTopologicalOneWay)
									}),
							}),
						CreateStepNode("Graph management", StepIcon.BookClosed, Step.Graphs,
							new TreeNode[]
							{
								CreateStepNode("Basic operations", StepIcon.Topic, Step.GraphsBasic),
								CreateStepNode("Pathfinding", StepIcon.TopicPro, Step.GraphsPathfinding)
							}),
						CreateStepNode("Miscellaneous", StepIcon.BookClosed, Step.Misc,
							new TreeNode[]
							{
								CreateStepNode("Themes", StepIcon.Topic, Step.MiscThemes),
								CreateStepNode("Rotation", StepIcon.Topic, Step.MiscRotation),
								CreateStepNode("Grouping", StepIcon.Topic, Step.MiscGrouping),
								CreateStepNode("Drag and drop", StepIcon.Topic, Step.MiscDragDrop),
								CreateStepNode("Complex box shapes", StepIcon.Topic, Step.MiscComplexShapes),
								CreateStepNode("Owner-drawn objects", StepIcon.Topic, Step.MiscOwnerDraw)
							}),
						CreateStepNode("Network sample", StepIcon.BookClosed, Step.Networking,
							new TreeNode[] 
							{
								CreateStepNode("Ready diagram", StepIcon.Topic, Step.NetworkingReadyDiagram),
								CreateStepNode("NetSample", StepIcon.Topic, Step.NetworkingNetSample)
							}),
						CreateStepNode("Visual XML sample", StepIcon.Topic, Step.Xml),
						CreateStepNode("Overview", StepIcon.Topic, Step.Overview)
					}
			);

			// Depth-first, in tree order, and only nodes without children, so category ("book")
			// nodes are left out and the list is the flat sequence of actual samples.
			_steps = new List<TreeNode>(EnumerateLeafNodes(_stepsList.Nodes));

			// selection was assigned inside the initializer above, so it is non-null here; it is
			// selected only after _steps has been filled.
			_stepsList.SelectedNode = selection;
			selection.EnsureVisible();
			ChangeStep();

			// Sorting the manifest resource names makes the combo list the flowchart resources
			// alphabetically.
			List<string> visiofiles = new List<string>(Assembly.GetExecutingAssembly().GetManifestResourceNames());
			visiofiles.Sort();
			foreach (string file in visiofiles)
			{
				// Only names with this prefix are kept, and Substring drops the prefix plus the
				// following dot, so "<prefix>.Sample.xml" appears as "Sample.xml".
				string ext = "MindFusion.Diagramming.WinForms.Samples.CS.Demo.Resources.Flowcharts";
				if (file.StartsWith(ext))
					_flowchartCombo.Items.Add(file.Substring(ext.Length + 1));
			}

			// Each combo must already hold enough items for these indices (for example at least
			// four in _arrowsCombo), or setting SelectedIndex throws ArgumentOutOfRangeException.
			_objectsCombo.SelectedIndex = 0;
			_controlTypeCombo.SelectedIndex = 0;
			_typeCombo.SelectedIndex = 1;
			_directionCombo.SelectedIndex = 0;
			_arrowsCombo.SelectedIndex = 3;
			_balanceCombo.SelectedIndex = 0;

			// Radial shadow: alpha falls linearly from 255 at the center (50,50) to 0 at distance
			// 50 and stays 0 beyond it, so the corners are fully transparent; at distance 25 the
			// value is 127.5, truncated to 127, giving alpha 128.
			_shadow = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			for (int c = 0; c < 100; c++)
			{
				for (int r = 0; r < 100; r++)
				{
					double dist = Math.Sqrt(Math.Pow(c - 50, 2) + Math.Pow(r - 50, 2));
					dist = dist * 255 / 50;
					if (dist > 255)
						dist = 255;
					_shadow.SetPixel(c, r, Color.FromArgb(255 - (int)dist, 0, 0, 0));
				}
			}
			// A 2-pixel pen whose stroke is filled with the first background image, plus a plain
			// black pen of the same width.
			_pen = new System.Drawing.Pen(new System.Drawing.TextureBrush(_backgroundImageList3.Images[0]), 2);
			_shadowPen = new System.Drawing.Pen(Color.Black, 2);

			// Two copies of the same image are processed pixel by pixel: _tImage keeps each color
			// at alpha 200, and _sImage becomes gray at alpha 100 using the plain average of R, G
			// and B, so (90,120,150) turns into gray 120.
			_tImage = new Bitmap(_backgroundImageList3.Images[0]);
			_sImage = new Bitmap(_backgroundImageList3.Images[0]);
			for (int c = 0; c < _tImage.Width; c++)
			{
				for (int r = 0; r < _tImage.Height; r++)
				{
					Color cl = _tImage.GetPixel(c, r);

					Color cold = Color.FromArgb(200, cl.R, cl.G, cl.B);
					_tImage.SetPixel(c, r, cold);

					int lum = (cl.R + cl.G + cl.B) / 3;
					Color cnew = Color.FromArgb(100, lum, lum, lum);
					_sImage.SetPixel(c, r, cnew);
				}
			}

			_purchaseBtn.Visible = false;
			_purchaseBtnBig.Visible = false;
			_description.Dock = DockStyle.Fill;
			_menuItemPurchase.Visible = false;
			_menuItemSep3.Visible = false;
			_languageCombo.SelectedIndex = 0;

			// Every sample panel fills its container; several are also handed the shared _diagram,
			// and the orthogonal router panel starts hidden.
			_dialoguePanel.Dock = DockStyle.Fill;
			_genealogyPanel.Dock = DockStyle.Fill;
			_ermPanel.Dock = DockStyle.Fill;
            _visioNodesPanel.Dock = DockStyle.Fill;
			_dbPanel.Dock = DockStyle.Fill;
            _spanTablePannel.Dock = DockStyle.Fill;
			_patientPanel.Dock = DockStyle.Fill;
			_controlHostingPanel.Dock = DockStyle.Fill;
			_photoAlbumPanel.Dock = DockStyle.Fill;
			_netSamplePanel.Dock = DockStyle.Fill;
			_graphPanel.Dock = DockStyle.Fill;
			_findPathPanel.Dock = DockStyle.Fill;
			_xmlPanel.Dock = DockStyle.Fill;
			_dragPanel.Dock = DockStyle.Fill;
			_rotationPanel.Dock = DockStyle.Fill;
			_treeLayoutPanel.Dock = DockStyle.Fill;
			_bigRadialPanel.Dock = DockStyle.Fill;
			_binaryTreePanel.Dock = DockStyle.Fill;
			_springLayoutPanel.Dock = DockStyle.Fill;
			_layeredLayoutPanel.Dock = DockStyle.Fill;
			_flowchartLayoutPanel.Dock = DockStyle.Fill;
            _svgNodesPanel.Dock = DockStyle.Fill;
            _treeNodesPanel.Dock = DockStyle.Fill;
            _compositeNodesPanel.Diagram = _diagram;
            _compositeNodesPanel.Dock = DockStyle.Fill;
            _gridLayoutPanel.Dock = DockStyle.Fill;
            _clusteredLayoutPanel.Dock = DockStyle.Fill;
            _annealLayoutPanel.Dock = DockStyle.Fill;
            _orthogonalRouterPanel.Dock = DockStyle.Fill;
            _orthogonalRouterPanel.Visible = false;
            _orthogonalLayoutPanel.Dock = DockStyle.Fill;
            _topologicalLayoutPanel.Dock = DockStyle.Fill;
            _circularLayoutPanel.Dock = DockStyle.Fill;
            _oviewPanel.Dock = DockStyle.Fill;
            _vesselsPanel.Dock = DockStyle.Fill;
            _cascadeLayoutPanel.Diagram = _diagram;
            _cascadeLayoutPanel.Dock = DockStyle.Fill;
            _hierarchicalLayoutPanel.Diagram = _diagram;
            _hierarchicalLayoutPanel.Dock = DockStyle.Fill;
            _triangularLayoutPanel.Diagram = _diagram;
            _triangularLayoutPanel.Dock = DockStyle.Fill;
            _oneWayLayoutPanel.Diagram = _diagram;
            _oneWayLayoutPanel.Dock = DockStyle.Fill;

            _themesPanel.Diagram = _diagram;
            _themesPanel.Dock = DockStyle.Fill;

			// As an owned form, the overview stays above this form; SetView ties it to the main
			// diagram view.
			_overview = new OverviewForm();
			_overview.Owner = this;
			_overview.SetView(_diagramView);

			// The metafile is read from the application folder, so ControlContents.wmf must sit
			// beside the executable.
			_controlContents = new System.Drawing.Imaging.Metafile(_appPath + "ControlContents.wmf");

			// The timer is only configured here; it ticks every 100 ms once started and calls
			// OnVesselsTimer.
			_vesselsTimer.Interval = 100;
			_vesselsTimer.Tick += new EventHandler(OnVesselsTimer);

            // RegisterItemClass is called on the Diagram type, not on _diagram, so the
            // registration is not tied to this one diagram instance.
            Diagram.RegisterItemClass(typeof(EmployeeNode), "custom:employee", 1);
		}

        private Random _random = new Random();
        private Timer _vesselsTimer = new Timer();
        private ProgressForm _progress = new ProgressForm();
        private bool _shadowEffects = true;
        private int _glassEffects = -1;

        MindFusion.Diagramming.GlassEffect glassEffect = new GlassEffect();
        MindFusion.Diagramming.AeroEffect aeroEffect = new AeroEffect();

		/// <summary>
		/// Leaf factory: the icon is used for both the normal and the selected image, and the Step
		/// is stored in Tag for later lookup.
		/// </summary>
		TreeNode CreateStepNode(string text, StepIcon icon, Step step)
		{
			return new TreeNode(text, (int)icon, (int)icon) { Tag = step };
		}

		/// <summary>
		/// Same as the leaf overload, but the node is created with the given child nodes already
		/// attached.
		/// </summary>
		TreeNode CreateStepNode(string text, StepIcon icon, Step step, TreeNode[] children)
		{
			return new TreeNode(text, (int)icon, (int)icon, children) { Tag = step };
		}

		/// <summary>
		/// Recursive pre-order walk: a node is yielded if it has no children, and the recursion
		/// into a leaf yields nothing, so only leaves come out, in the order they appear in the
		/// tree.
		/// </summary>
		IEnumerable<TreeNode> EnumerateLeafNodes(TreeNodeCollection nodes)
		{
			for(int i = 0; i < nodes.Count; i++)
			{
				TreeNode node = nodes[i];

				if(node.Nodes.Count == 0)
					yield return node;

				foreach(TreeNode lean in EnumerateLeafNodes(node.Nodes))
					yield return lean;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// This is the way to position the overview window on startup,
			// because only then the view's dimensions are known.
			base.OnLayout(levent);

			// OnLayout runs many times; the overview follows the view's corner until the user drags
			// it (for Mono: a window manager maximizes the form only after its first layouts).
			if (_overview != null && _overview.Location == _overviewPlace)
			{
				// Screen coordinates of the view's top-right corner; the overview's right edge is
				// placed 20 px to its left and its top 100 px below it.
				Point overviewCoords = _diagramView.PointToScreen(new Point(_diagramView.Width, 0));

				// _overviewPlace is updated together with Location so the equality check above
				// matches on the next layout; for example, with the view's corner at screen
				// (900,80) and an overview 200 wide, the window goes to (680,180).
				_overview.Location = _overviewPlace = new Point(overviewCoords.X - 20 - _overview.Width, overviewCoords.Y + 100);
			}
		}

		#endregion

		#region Utility methods

		/// <summary>
		/// With XmlResolver set to null, external DTDs and entities are not fetched while loading.
		/// </summary>
		void LoadXML(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			try
			{
				// The diagram is cleared only after Load succeeds, so a document that fails to
				// parse leaves the current diagram untouched; a failure in any later step also
				// ends in the message box.
				doc.Load(path);
				_diagram.ClearAll();

				_diagram.BackBrush = new MindFusion.Drawing.SolidBrush(Color.PaleTurquoise);
				// Links are drawn as vertical cascading lines with two segments.
				_diagram.LinkCascadeOrientation = Orientation.Vertical;
				_diagram.LinkShape = LinkShape.Cascading;
				_diagram.LinkSegments = 2;

				// Each top-level node (declaration, root element, comments) starts its own tree
				// with no parent link.
				foreach (XmlNode node in doc.ChildNodes)
					DrawXMLNode(null, node);

				ArrangeXml();
				// Shrinks or grows the diagram to its items with a margin of 5.
				_diagram.ResizeToFitItems(5);
			}
			catch
			{
				MessageBox.Show("Unable to load the specified XML document!");
			}
		}


		/// <summary>
		/// Recursively adds a box for each XML node and links it to its parent's box, so the
		/// recursion depth equals the nesting depth of the document.
		/// </summary>
		void DrawXMLNode(ShapeNode parent, XmlNode node)
		{
			if(node == null)
				return;

			// Element nodes have a null Value, so this check does not skip them; only nodes whose
			// Value is exactly empty are dropped, together with their subtree.
			if(node.Value == "")
				return;

			// Every box starts at the origin with size 30×5; actual positions come from the
			// arrangement step that LoadXML runs afterwards.
			ShapeNode current = _diagram.Factory.CreateShapeNode(0, 0, 30, 5);

			// Text nodes show their content on light yellow; all other node kinds show their Name
			// (an element's tag name, "#comment" for a comment) on burlywood.
			if(node.NodeType == XmlNodeType.Text)
			{
				current.Text = node.Value.ToString();
				current.Brush = new MindFusion.Drawing.SolidBrush(Color.LightYellow);
			}
			else
			{
				current.Text = node.Name;
				current.Brush = new MindFusion.Drawing.SolidBrush(Color.BurlyWood);
			}

			if(parent != null)
				_diagram.Factory.CreateDiagramLink(parent, current);

			foreach(XmlNode child in node.ChildNodes)
				DrawXMLNode(current, child);
		}


		/// <summary>
		/// Returns false with a message when the selection holds no ShapeNode; the collected boxes
		/// are used only for that count. On success, every link and node gets a black pen of width
		/// 0, clearing any earlier highlighting.
		/// </summary>
		bool CheckAndClear()
		{
			DiagramNodeCollection c = new DiagramNodeCollection();
			foreach(MindFusion.Diagramming.DiagramNode d in _diagram.Selection.Nodes)
			{
				if(d is ShapeNode)
					c.Add(d);
			}
			if(c.Count == 0)
			{
				MessageBox.Show(this, "Select a box first!");
				return false;
			}

			foreach(MindFusion.Diagramming.DiagramLink link in _diagram.Links)
				link.Pen = new MindFusion.Drawing.Pen (Color.Black, 0);
			foreach(MindFusion.Diagramming.DiagramNode dg in _diagram.Nodes)
				dg.Pen = new MindFusion.Drawing.Pen (Color.Black, 0);

			_diagram.Invalidate();

			return true;
		}


		/// <summary>
		/// Compares references; the cast assumes every item in the collection is a ShapeNode.
		/// </summary>
		bool Contains(DiagramNodeCollection c, ShapeNode b)
		{
			foreach(MindFusion.Diagramming.DiagramNode dgn in c)
			{
				if((ShapeNode)dgn == b)
					return true;
			}
			return false;
		}


		/// <summary>
		/// Depth-first walk along outgoing links; the visited collection stops it from looping on
		/// cycles. With A→B→C→A and an empty visited set, starting at A marks B, then C, then A
		/// itself, because the start node is not added up front.
		/// </summary>
		void VisitSuccessors(ShapeNode b, DiagramNodeCollection visited)
		{
			ShapeNode succ;
			foreach(MindFusion.Diagramming.DiagramLink dl in b.OutgoingLinks)
				if(!Contains(visited,
					succ = (ShapeNode)dl.Destination))
				{
					MindFusion.Drawing.Pen p = new MindFusion.Drawing.Pen(Color.Blue, 2);
					// The compound array splits the stroke into three parallel bands at 0–0.2,
					// 0.4–0.6 and 0.8–1 of its width.
					p.CompoundArray = new float[]{0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f};
					succ.Pen = p;
					visited.Add(succ);
					VisitSuccessors(succ, visited);
				}

			// Invalidate runs once per recursion level, not just once at the end.
			_diagram.Invalidate();
		}


		/// <summary>
		/// Mirror of VisitSuccessors, following incoming links back to their origins instead.
		/// </summary>
		void VisitPredecessors(ShapeNode b, DiagramNodeCollection visited)
		{
			ShapeNode succ;
			foreach(MindFusion.Diagramming.DiagramLink dl in b.IncomingLinks)
				if(!Contains(visited,
					succ = (ShapeNode)dl.Origin))
				{
					MindFusion.Drawing.Pen p = new MindFusion.Drawing.Pen(Color.Blue, 2);
					p.CompoundArray = new float[]{0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f};
					succ.Pen = p;
					visited.Add(succ);
					VisitPredecessors(succ, visited);
				}

			_diagram.Invalidate();
		}

        /// <summary>
        /// level limits the depth: at level 1 a node is created and its subdirectories are listed,
        /// but each recursive call gets level 0 and returns at once, so no children are added.
        /// </summary>
        void EnumDirectoryInfo(System.IO.DirectoryInfo info, ShapeNode parent, int level)
        {
            if (level <= 0)
                return;

			ShapeNode current = _diagram.Factory.CreateShapeNode(0, 0, 2, 2);
            current.ToolTip = info.Name;

			// The root box is green and all descendants are dark salmon; the folder name appears
			// only as a tooltip.
			if (parent == null)
				current.Brush = new MindFusion.Drawing.SolidBrush(Color.Green);
			else
                current.Brush = new MindFusion.Drawing.SolidBrush(Color.DarkSalmon);

            if (parent != null)
                _diagram.Factory.CreateDiagramLink(parent, current);

			// limit is decremented before the check, so the first 100 subdirectories are processed
			// and the 101st triggers the break.
			int limit = 100;
			// Subdirectories are read unless the attribute set equals System exactly.
			if (info.Attributes != System.IO.FileAttributes.System)
			{
				try
				{
					foreach (System.IO.DirectoryInfo dirInfo in info.GetDirectories())
					{
						limit--;
						if (limit < 0)
							break;

						EnumDirectoryInfo(dirInfo, current, level - 1);
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Group and TreeViewItem are tested before DiagramItem, so an object matching several of
		/// these types takes its Tag through the first match.
		/// </summary>
		private void SerializeTag(object sender, SerializeTagEventArgs e)
		{
			object o = null;

			if (e.Object is Group)
				o = ((Group)e.Object).Tag;
			else if (e.Object is TreeViewItem)
				o = ((TreeViewItem)e.Object).Tag;
			else if (e.Object is DiagramItem)
				o = ((DiagramItem)e.Object).Tag;

			// write a string representation of the tag
			string tag = "";

			// Writes the full type name, a semicolon and the value: an int 3 becomes
			// "System.Int32;3" and a float 1.5 becomes "System.Single;1.5" through XmlConvert,
			// which does not depend on the current culture. A null tag writes an empty text node.
			if (o != null)
			{
				tag = o.GetType().ToString();
				tag += ";";
				if (o is float)
					tag += XmlConvert.ToString((float)o);
				else
					tag += o.ToString();
			}

			XmlNode node = e.Context.XmlDocument.CreateTextNode(tag);
			e.Representation.AppendChild(node);
		}

		/// <summary>
		/// Expects the text that SerializeTag wrote as the last child of the representation; if
		/// there is no such text node, the Tag is left as it is.
		/// </summary>
		private void DeserializeTag(object sender, SerializeTagEventArgs e)
		{
			XmlText tagNode = e.Representation.LastChild as XmlText;

			if(tagNode != null)
			{
				// read tag's string representation
				string tag = tagNode.Value;

				// An empty or malformed string has no semicolon and leaves the Tag unchanged.
				int i = tag.IndexOf(";");
				if(i == -1)
					return;

				// Splitting at the first semicolon keeps any later ones in the value, so
				// "System.String;a;b" yields "a;b".
				string typeStr = tag.Substring(0, i);
				string objStr = tag.Substring(i+1);

				// Only string, int and float are restored; any other type name, or one
				// Type.GetType cannot resolve, leaves o null, and the Tag is then set to null.
				Type t = Type.GetType(typeStr);
				object o = null;

				if(t == typeof(string))
				{
					o = objStr;
				}
				else if(t == typeof(int))
				{
					// XmlConvert parses with the invariant culture, so it depends on ToString
					// having written a form it accepts; SerializeTag writes floats in that form.
					o = XmlConvert.ToInt32(objStr);
				}
				else if(t == typeof(float))
				{
					o = XmlConvert.ToSingle(objStr);
				}

				// Objects that are neither Group nor TreeViewItem are cast to DiagramItem.
				if (e.Object is Group)
					((Group)e.Object).Tag = o;
				else if (e.Object is TreeViewItem)
					((TreeViewItem)e.Object).Tag = o;
				else
					((DiagramItem)e.Object).Tag = o;
			}
		}

		/// <summary>
		/// Stream layout: an Int32 marker, 0 for a null image and nothing more, or 1 followed by an
		/// Int32 byte count and the encoded image bytes.
		/// </summary>
		private void SaveImage(System.IO.Stream stream, System.Drawing.Image image)
		{
			System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);

			const int PatternLibrary_Image = 1;
			const int PatternLibrary_Null = 0;

			if (image == null)
			{
				bw.Write(PatternLibrary_Null);
				return;
			}

			bw.Write(PatternLibrary_Image);

			// write image to a temp file
			string name = System.IO.Path.GetTempFileName();
			// The image is encoded into a fresh temporary file so its byte length is known before
			// the bytes are copied; the file is deleted at the end.
			image.Save(name);

			// read the chunk of the file
			System.IO.FileStream fs = System.IO.File.OpenRead(name);
			System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

			byte[] buffer = br.ReadBytes((int)fs.Length);

			// append the size of the image and then the image itself
			bw.Write((int)fs.Length);
			bw.Write(buffer);

			// The BinaryWriter is not closed, which leaves the caller's stream open for further
			// writes.
			br.Close();
			fs.Close();
			System.IO.File.Delete(name);
		}

		#endregion
	}
#endregion

}	
