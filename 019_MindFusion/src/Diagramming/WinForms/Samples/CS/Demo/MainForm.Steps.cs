/*
 * Runs a step-by-step diagramming demo: picking a leaf in the steps tree either loads a numbered
 * .fns diagram from _appPath or builds a diagram in code, then points one browser at a description
 * page and another at a source page, each chosen by a query string. After the diagram is ready,
 * ChangeStep applies the shadow, emboss, glass and aero effect settings and shows only the option
 * panel that belongs to the chosen step. The file loaders report a missing file in a warning box
 * and return, so the step still finishes with whatever diagram is already shown. Smaller handlers
 * keep the property grid in line with the selection, hold a splitter to a maximum height, search
 * for a help file, build a Visio stencil gallery, and create a sample table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using MindFusion.Diagramming;
using MindFusion.Drawing;
using MindFusion.Diagramming.WinForms;
using MindFusion.Mapping;
using MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties;
using System.Xml;
using SolidBrush = MindFusion.Drawing.SolidBrush;
using LinearGradientBrush = MindFusion.Drawing.LinearGradientBrush;
using Pen = MindFusion.Drawing.Pen;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
    using Path = System.IO.Path;
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads a length-prefixed image from the stream. The first Int32 is a flag: only the value
        /// 1 means an image follows, as another Int32 byte count and then that many bytes. For any
        /// other flag it returns null after consuming only those four bytes. The MemoryStream is
        /// not disposed here because GDI+ needs the stream to stay open for as long as the Image
        /// lives.
        /// </summary>
        private Image LoadImage(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);

            if (br.ReadInt32() == 1)
            {
                int count = br.ReadInt32();
                return Image.FromStream(new MemoryStream(br.ReadBytes(count)));
            }

            return null;
        }

        private void UpdateSelectedObject()
        {
            // Picks what the property grid edits. With an active item and an empty selection, the
            // grid shows that item alone. With an active item and a non-empty selection, it shows
            // every selected item as a multi-object edit. Without an active item, it shows the
            // diagram itself, even if items are selected.
            if (_diagram.ActiveItem != null)
            {
                if (_diagram.Selection.Items.Count == 0)
                {
                    _propertyGrid.SelectedObject = _diagram.ActiveItem;
                }
                else
                {
                    // Copied into a plain object array because SelectedObjects takes an array, not
                    // the selection collection.
                    object[] arr = new object[_diagram.Selection.Items.Count];
                    for (int i = 0; i < arr.Length; i++)
                    {
                        arr[i] = _diagram.Selection.Items[i];
                    }
                    _propertyGrid.SelectedObjects = arr;
                }
            }
            else
            {
                _propertyGrid.SelectedObject = _diagram;
            }
        }

        /// <summary>
        /// Searches baseDir and then each parent directory in turn, trying both help file names in
        /// every directory before moving up. For a base of a\b, it tries a\b with the first name,
        /// then a\b with the second, then a with the first, and so on. It returns the first path
        /// that exists, or an empty string once it has passed the root.
        /// </summary>
        private static string ResolveHelpPath(string baseDir)
        {
            string[] helpFiles = new string[] { @"MindFusion.Diagramming.chm", @"MindFusion WinForms.chm" };

            DirectoryInfo di = new DirectoryInfo(baseDir);
            int helpIndex = 0;
            while (di != null)
            {
                string helpPath = Path.Combine(di.FullName, helpFiles[helpIndex]);
                if (File.Exists(helpPath))
                    return helpPath;

                // helpIndex cycles through the names, and only wrapping back to 0 moves the search
                // up to the parent, so no directory is skipped for either name.
                ++helpIndex;
                if (helpIndex == helpFiles.Length)
                {
                    helpIndex = 0;
                    di = di.Parent;
                }
            }

            return string.Empty;
        }

        private void OnSplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // The second splitter may never sit past 87 pixels. Any drag beyond that is snapped
            // back each time the splitter moves. The panel's height, not SplitPosition: for Mono,
            // whose SplitPosition reads the dragged place while the mouse is held and whose setter
            // raises SplitterMoved again.
            if (_bottomPanelFrame.Height > 87)
                _vSplitter2.SplitPosition = 87;
        }

        /// <summary>
        /// Keeps the property grid in sync when the active node changes.
        /// </summary>
        private void OnActiveChanged(object sender, NodeEventArgs e)
        {
            UpdateSelectedObject();
        }

        /// <summary>
        /// Loads through the view rather than the diagram and then refreshes the overview control,
        /// if there is one, so its thumbnail shows the new document.
        /// </summary>
        private void LoadDiagram(string file)
        {
            _diagramView.LoadFromFile(file);

            if (_overview != null)
                _overview.UpdateDocument();
        }

        /// <summary>
        /// Loads the diagram numbered index, for example 30 gives "30.fns" in _appPath, together
        /// with the description section for the same number. When the file is missing, it warns and
        /// returns before the description or any of the settings below are touched.
        /// </summary>
        private void LoadDiagram(int index)
        {
            string fileName = Path.Combine(_appPath, String.Format(@"{0}.fns", index));
            if (!File.Exists(fileName))
            {
                MessageBox.Show(this, String.Format("The diagram file '{0}' could not be found.", fileName), "MindFusion.Diagramming Demo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            LoadDiagram(fileName);
            LoadDescription(index);

            // These are set after the load, so they replace whatever the loaded file carried.
            // Steps that need other values, such as the map and composite steps, must set them
            // again after calling this.
            _diagram.AutoResize = AutoResize.RightAndDown;
            _diagram.RestrictItemsToBounds = RestrictToBounds.NoRestrictions;
            _diagramView.AutoScroll = true;
        }

        /// <summary>
        /// Points the description browser at Description.htm with the index as its query string,
        /// for example "Description.htm?55", so one page can serve every step. Steps that build
        /// their diagram in code call this directly, with their own number.
        /// </summary>
        private void LoadDescription(int index)
        {
            string fileName = Path.Combine(_appPath, @"Description.htm");
            if (!File.Exists(fileName))
            {
                MessageBox.Show(this, String.Format("The description file '{0}' could not be found.", fileName), "MindFusion.Diagramming Demo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            fileName = String.Format(@"{0}?{1}", fileName, index);
            _description.Navigate(fileName);
        }

        /// <summary>
        /// Builds the query key for the source page from the step's enum name and a language
        /// extension. For example, Step.Xml in Visual Basic gives "Xml.vb". Any language other than
        /// the two listed keeps the "cs" default.
        /// </summary>
        private string GetSourceCodeId()
        {
            // Define the file extension for the sources.

            string langPostfix = "cs";

            switch (CurrentLanguage)
            {
                case CodeLanguage.CSharp:
                    langPostfix = "cs";
                    break;
                case CodeLanguage.VisualBasic:
                    langPostfix = "vb";
                    break;
            }

            return String.Format(@"{0}.{1}", CurrentStep, langPostfix);
        }

        /// <summary>
        /// Navigates the source browser to Sources.htm with the key from GetSourceCodeId appended
        /// as a query string. ChangeStep calls it after every step switch.
        /// </summary>
        private void UpdateSourceCode()
        {
            string fileName = Path.Combine(_appPath, @"Sources.htm");
            if (!File.Exists(fileName))
            {
                MessageBox.Show(this, String.Format("The source code file '{0}' could not be found.", fileName), "MindFusion.Diagramming Demo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            fileName = String.Format(@"{0}?{1}", fileName, GetSourceCodeId());
            _sourceCode.Navigate(fileName);
        }

        /// <summary>
        /// Switches the demo to the step selected in the tree. It resets the view, runs the step's
        /// own setup in the switch, and then applies the effect flags, the modification mode, the
        /// measure unit and the visibility of every option panel.
        /// </summary>
        private void ChangeStep()
        {
            if (_stepsList.SelectedNode == null)
                return;

            // _changingStep stops reentry while a switch is under way, for example when a handler
            // fired by the setup below would call back into this method.
            if (_changingStep)
                return;

            _changingStep = true;
            // A node with children is a category heading, not a step. The flag is cleared again
            // before returning so later selections are not blocked.
            if (_stepsList.SelectedNode.Nodes.Count > 0)
            {
                _changingStep = false;
                return;
            }

            // Resets shared view state that earlier steps may have changed: it stops the vessel
            // animation timer, turns off custom drawing, ends any in-place edit, scrolls to the
            // top-left of the bounds and sets the zoom back to 100.
            _vesselsTimer.Stop();
            _diagram.ShapeCustomDraw = CustomDraw.None;

            _diagramView.EndEdit(false);
            _diagramView.ScrollTo(_diagram.Bounds.Left, _diagram.Bounds.Top);
            _diagramView.ZoomFactor = 100;

            switch (CurrentStep)
            {
                case Step.FlowchartsFlowchart:
                    LoadDiagram(1);
                    break;
                case Step.FlowchartsLane:
                    LoadDiagram(30);
                    break;
                case Step.FlowchartsDialogue:
                    LoadDiagram(8);
                    break;
                case Step.FlowchartsHierarchy:
                    LoadDiagram(2);
                    break;
                case Step.FlowchartsChemistry:
                    LoadDiagram(26);
                    break;
                case Step.FlowchartsClassification:
                    LoadDiagram(3);
                    break;
                case Step.FlowchartsGenealogy:
                    LoadDiagram(9);

                    // This has to follow LoadDiagram, because the reset above sets custom drawing
                    // to None before every step.
                    _diagram.ShapeCustomDraw = CustomDraw.Additional;

                    _genderCombo.SelectedIndex = 0;
                    break;
                case Step.NodesSvgNodes:
                    LoadDiagram(45);
                    break;
                case Step.NodesTreeNodes:
                    LoadDiagram(46);
                    break;
                case Step.NodesMapNodes:
                    {
                        // If the maps folder is missing, the break leaves the switch, but the
                        // common code after it still runs, so the panels and toolbar still change
                        // over.
                        if (!Directory.Exists(MapRoot))
                        {
                            MessageBox.Show(this, "The map directory could not be found.", "MindFusion.Diagramming Demo",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            break;
                        }

                        LoadDiagram(54);

                        // disable auto-resize
                        _diagram.AutoResize = AutoResize.None;

                        // Clearing these flags makes the common code after the switch turn shadow
                        // and emboss effects off. A _glassEffects value of -1 means the glass
                        // effect is not applied.
                        _shadowEffects = false;
                        _embossEffects = false;
                        _glassEffects = -1;
                        _aeroEffects = false;
                        _diagramView.Behavior = Behavior.ZoomAndScroll;

                        DirectoryInfo di = new DirectoryInfo(MapRoot);
                        FileInfo[] files = di.GetFiles("*.shp");

                        // Holds the file names, without extension, of every .shp file in the maps
                        // folder. A world-map shape is highlighted only when its label text
                        // matches one of these names exactly.
                        HashSet<string> mapNames = new HashSet<string>();

                        foreach (FileInfo file in files)
                        {
                            string mapName = Path.GetFileNameWithoutExtension(file.Name);
                            mapNames.Add(mapName);
                        }

                        MapNode world = _diagram.FindNode("World") as MapNode;
                        // Index 0 is the fill for the other shapes and index 1 is the fill for the
                        // highlighted ones.
                        world.FillColors = new Color[] { Color.FromArgb(156, 170, 198), Color.FromArgb(220, 220, 220) };

                        foreach (MindFusion.Mapping.Shape shape in world.Content.Map.Shapes)
                        {
                            if (mapNames.Contains(shape.Label.Text))
                                shape.Color = 1; // a color with index 1 exists in the color set, the other shapes have default color (0)
                        }
                    }
                    break;
                case Step.NodesCompositeNodes:
                    LoadDiagram(51);
                    _diagram.AutoResize = AutoResize.None;
                    break;
                case Step.TablesErm:
                    LoadDiagram(17);
                    _diagram.ShowDisabledHandles = false;
                    break;
                case Step.TablesClass:
                    LoadDiagram(6);
                    break;
                case Step.TablesDatabase:
                    LoadDiagram(7);
                    break;
                case Step.NodesContainers:
                    LoadDiagram(40);
                    _diagram.HitTestPriority = HitTestPriority.Shape;
                    break;
                case Step.NodesVisioNodes:
                    {
                        if (!Directory.Exists(VisioStencilRoot))
                        {
                            MessageBox.Show(this, "The Visio stencils directory could not be found.", "MindFusion.Diagramming Demo",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            break;
                        }

                        // This step builds its gallery in code instead of loading a .fns file, so
                        // it loads its description on its own and clears the diagram before
                        // restyling it.
                        LoadDescription(55);
                        _diagram.ClearAll();
                        _diagram.BackBrush = new SolidBrush(Color.FromArgb(242, 250, 255));
                        _diagram.ShowGrid = true;
                        _diagram.DiagramStyle.FontFamily = "Segoe UI";
                        _diagram.DiagramStyle.FontSize = 7;

                        string stencilFile = Path.Combine(VisioStencilRoot, "UAsymbols.vsx");
                        LoadVisioStencil(stencilFile);
                    }
                    break;
                case Step.TablesSpanning:
                    LoadDiagram(31);
                    _diagramView.AllowInplaceEdit = true;
                    break;
                case Step.TablesPatient:
                    LoadDiagram(12);
                    break;
                case Step.ControlHostingFormDesigner:
                    LoadDiagram(22);
                    _diagramView.ForeColor = Color.Black;
                    _diagramView.ControlMouseAction = ControlMouseAction.SendToControl;
                    _diagram.ShowDisabledHandles = false;
                    _diagramView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    break;
                case Step.ControlHostingPhotoAlbum:
                    // A new, empty list must exist before the load, because its entries are read
                    // right after it. Each record is then tied to the ControlNode whose name
                    // matches its key.
                    hostRefMap = new SortedList();
                    LoadDiagram(24);
                    foreach (PhotoAlbumRecord rec in hostRefMap.Values)
                    {
                        // The key is recovered from the value through the value's index in the
                        // sorted list.
                        string albumName = (string)hostRefMap.GetKey(hostRefMap.IndexOfValue(rec));
                        ControlNode album = _diagram.FindNode(albumName) as ControlNode;
                        if (album != null)
                        {
                            rec.Host = album;
                            rec.PhotoAlbum = (PhotoAlbum)album.Control;
                        }
                    }
                    break;
                case Step.ControlHostingControlDiagram:
                    {
                        LoadDiagram(23);

                        // Control nodes created by the user in this step host a RichEdit by
                        // default.
                        _diagramView.DefaultControlType = typeof(RichEdit);
                        ControlNode browser = _diagram.FindNode("Browser") as ControlNode;
                        if (browser != null)
                        {
                            try
                            {
                                // The browser is only pointed at its page when the first tab is
                                // selected. Any exception raised while doing so is discarded so
                                // that the rest of the step setup still runs.
                                if (_tab.SelectedIndex == 0)
                                {
                                    WebBrowser browserControl = browser.Control as WebBrowser;
                                    if (browserControl != null)
                                    {
                                        browserControl.ScriptErrorsSuppressed = true;
                                        browserControl.Navigate("http://www.diagram-vendor.example/features-net.html");
                                    }
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                    break;
                case Step.NetworkingReadyDiagram:
                    LoadDiagram(11);
                    break;
                case Step.NetworkingNetSample:
                    // This starts from an empty diagram: the defaults set below govern the nodes
                    // and links the user draws in Connect mode, and the bounds are set to the A4
                    // rectangle.
                    LoadDescription(33);
                    _diagram.ClearAll();

                    _diagram.SelectAfterCreate = false;
                    _diagram.BackBrush = new SolidBrush(Color.AliceBlue);
                    _diagramView.Behavior = Behavior.Connect;

                    _diagram.LinkHeadShape = ArrowHeads.Tetragon;
                    _diagram.DiagramLinkStyle.Stroke = new SolidBrush(Color.Black);
                    _diagram.DiagramLinkStyle.Brush = new SolidBrush(Color.YellowGreen);

                    _diagram.DefaultShape = Shapes.Rectangle;

                    _diagram.Bounds = _rcA4;
                    break;
                case Step.GraphsBasic:
                    LoadDiagram(10);
                    break;
                case Step.GraphsPathfinding:
                    LoadDiagram(5);
                    break;
                case Step.LinksHeads:
                    LoadDiagram(19);
                    break;
                case Step.LinksRouting:
                    LoadDiagram(18);
                    break;
                case Step.LinksTextsAndLabels:
                    LoadDiagram(21);
                    break;
                case Step.LinksRetainForm:
                    LoadDiagram(20);
                    break;
                case Step.LinksCustomDraw:
                    LoadDiagram(29);
                    break;
                case Step.Xml:
                    LoadDescription(34);
                    _diagram.ClearAll();
                    _diagram.BackBrush = new SolidBrush(Color.White);
                    _diagram.RouteLinks = false;
                    // The XML step starts from an empty page holding one locked, transparent hint
                    // node. The content itself appears only when OnLoadXMLBtn or ShowSampleBtn
                    // calls LoadXML.
                    _diagram.NodesExpandable = true;

                    ShapeNode shp = _diagram.Factory.CreateShapeNode(10, 10, 100, 20);
                    shp.Transparent = true;
                    shp.Brush = new SolidBrush(Color.White);
                    shp.TextBrush = new SolidBrush(Color.Black);
                    shp.Text = "Press the LoadXML button below to display XML content";
                    shp.Font = new Font("Times New Roman", 7, GraphicsUnit.World);
                    shp.Locked = true;

                    _diagram.Bounds = _rcA4;
                    break;
                case Step.MiscThemes:
                    LoadDiagram(52);
                    break;
                case Step.MiscRotation:
                    LoadDiagram(32);
                    break;
                case Step.MiscGrouping:
                    LoadDiagram(16);
                    break;
                case Step.MiscDragDrop:
                    LoadDescription(35);
                    _diagram.ClearAll();
                    _diagram.BackBrush = new SolidBrush(Color.White);

                    // A locked hint node on an otherwise empty page, which the user cannot move or
                    // select.
                    ShapeNode comment = _diagram.Factory.CreateShapeNode(10, 10, 100, 20);
                    comment.Transparent = true;
                    comment.Brush = new SolidBrush(Color.White);
                    comment.TextBrush = new SolidBrush(Color.Black);
                    comment.Text = "Drag an image or listbox items over the document area";
                    comment.Font = new Font("Times New Roman", 7, GraphicsUnit.World);
                    comment.Locked = true;

                    _diagram.Bounds = _rcA4;
                    break;
                case Step.MiscComplexShapes:
                    {
                        LoadDescription(36);
                        _diagram.ClearAll();

                        _diagram.ShadowsStyle = ShadowsStyle.None;
                        _diagram.SelectAfterCreate = false;
                        _diagram.BackBrush = new SolidBrush(Color.Azure);
                        _diagram.ShapeNodeStyle.Brush = new LinearGradientBrush(Color.FromArgb(100, Color.White), Color.FromArgb(255, 0, 128, 192), 45);
                        _diagram.DiagramStyle.FontFamily = "Tahoma";
                        _diagram.DiagramStyle.FontSize = 2.5f;
                        _diagram.DiagramStyle.FontUnit = GraphicsUnit.World;

                        // Lays out one cell per non-arrowhead shape, eight to a row. Each cell is
                        // 22 units wide and 34 tall, and index counts only the shapes that are
                        // placed. For index 9 (column 1, row 1), the shape node sits at (26, 38)
                        // and is 17 by 19, and its label sits at (24, 57) and is 21 by 8.
                        int index = 0;
                        foreach (Shape shape in Shape.Shapes)
                        {
                            if (!shape.IsArrowhead)
                            {
                                ShapeNode shapeNode = _diagram.Factory.CreateShapeNode(
                                    index % 8 * 22 + 4, index / 8 * 34 + 4, 17, 19);
                                shapeNode.Shape = shape;
                                shapeNode.ShadowOffsetX = 4;
                                shapeNode.ShadowOffsetY = 4;
                                shapeNode.Pen = new Pen(Color.Black, 0);

                                // The shape node becomes the master of a group, and attaching the
                                // label to it makes the label move with its shape.
                                Group group = _diagram.Factory.CreateGroup(shapeNode);

                                shapeNode = _diagram.Factory.CreateShapeNode(
                                    index % 8 * 22 + 2, index / 8 * 34 + 19 + 4, 21, 8);
                                shapeNode.Text = shape.Id;
                                shapeNode.Locked = true;
                                shapeNode.Transparent = true;
                                shapeNode.Shape = Shape.FromId("Rectangle");

                                group.AttachToCorner(shapeNode, 3);

                                index++;
                            }
                        }
                        // Shrinks the diagram's bounds to the grid just built, with a margin of 4.
                        _diagram.ResizeToFitItems(4, false);
                        break;
                    }
                case Step.MiscOwnerDraw:
                    LoadDiagram(13);
                    _diagram.ShapeCustomDraw = CustomDraw.Additional;
                    _diagram.DefaultShape = Shapes.Rectangle;
                    break;
                case Step.LayoutsStructuralTree:
                    LoadDiagram(14);
                    break;
                case Step.LayoutsStructuralBinaryTree:
                    LoadDiagram(41);
                    break;
                case Step.LayoutsStructuralBigRadial:
                    {
                        // The diagram is only configured here: nodes and links are added later,
                        // and these defaults (ellipse nodes, one-segment polylines without heads,
                        // dynamic links, tooltips) apply to them.
                        LoadDescription(37);
                        _diagram.ClearAll();

                        _diagram.MeasureUnit = MeasureUnit.Millimeter;

                        _diagram.DiagramLinkStyle.Brush = new SolidBrush(Color.Gainsboro);
                        _diagram.LinkShape = LinkShape.Polyline;
                        _diagram.LinkSegments = 1;
                        _diagram.DynamicLinks = true;
                        _diagramView.ShowToolTips = true;
                        _diagram.ShadowsStyle = ShadowsStyle.None;
                        _diagram.DefaultShape = Shape.FromId("Ellipse");
                        _diagram.BackBrush = new SolidBrush(Color.White);
                        _diagram.LinkHeadShape = ArrowHeads.None;
                        _diagram.SelectAfterCreate = false;
                        break;
                    }
                case Step.LayoutsForceDirectedSpring:
                    LoadDiagram(15);
                    break;
                case Step.LayoutsStructuralLayered:
                    LoadDiagram(25);
                    break;
                case Step.LayoutsStructuralFlowchart:
                    // The selected item's text is used as a resource name in the Flowcharts
                    // resources, and its bytes are loaded as a diagram. Index 0 makes the first
                    // entry the starting diagram.
                    _flowchartCombo.SelectedIndex = 0;

                    using (MemoryStream ms = new MemoryStream(
                        (byte[])Flowcharts.ResourceManager.GetObject(
                        _flowchartCombo.SelectedItem.ToString())))
                    {
                        _diagram.LoadFromStream(ms);
                    }

                    _diagram.DefaultShape = Shapes.RoundRect;
                    LoadDescription(44);

                    // The glass and aero effects are removed from the node effects, and the flags
                    // are cleared so that the common code below does not add them back.
                    _diagram.NodeEffects.Remove(glassEffect);
                    _diagram.NodeEffects.Remove(aeroEffect);

                    _shadowEffects = false;
                    _embossEffects = false;
                    _glassEffects = -1;
                    _aeroEffects = false;

                    break;
                case Step.LayoutsStructuralHierarchical:
                    LoadDiagram(48);
                    break;
                case Step.LayoutsForceDirectedGrid:
                    LoadDiagram(27);
                    break;
                case Step.LayoutsForceDirectedClustered:
                    LoadDiagram(28);
                    break;
                case Step.LayoutsForceDirectedAnneal:
                    {
                        // This layout step begins with an empty white diagram.
                        LoadDescription(38);
                        _diagram.ClearAll();

                        _diagram.BackBrush = new SolidBrush(Color.White);
                        break;
                    }
                case Step.LayoutsTopologicalOrthogonal:
                    LoadDiagram(42);
                    break;
                case Step.LayoutsForceDirectedCircular:
                    LoadDiagram(43);
                    break;
                case Step.LayoutsTopologicalTopological:
                    LoadDiagram(47);
                    break;
                case Step.LayoutsTopologicalCascade:
                    LoadDiagram(49);
                    break;
                case Step.LayoutsTopologicalTriangular:
                    LoadDiagram(50);
                    break;
                case Step.LayoutsTopologicalOneWay:
                    LoadDiagram(53);
                    break;
                case Step.Overview:
                    LoadDiagram(4);
                    break;
            }

            // Runs after the switch so the toolbar and source page reflect the new step, including
            // when a step broke out early.
            UpdateToolbar();
            UpdateSourceCode();

            // update shadow/emboss/glass effect
            _diagram.EnableShadowEffects = _shadowEffects;
            _diagram.EnableEmbossEffects = _embossEffects;
            // _glassEffects holds a GlassEffectType value as an int, with -1 meaning off. The
            // Contains checks keep each effect from being added twice over repeated step changes.
            if (_glassEffects != -1)
            {
                glassEffect.Type = (GlassEffectType)_glassEffects;

                if (!_diagram.NodeEffects.Contains(glassEffect))
                    _diagram.NodeEffects.Add(glassEffect);
            }

            if (_aeroEffects && !_diagram.NodeEffects.Contains(aeroEffect))
            {
                _diagram.NodeEffects.Add(aeroEffect);
            }

            // Only the genealogy step shows the handles automatically. Every other step lets the
            // user modify only selected items.
            if (CurrentStep == Step.FlowchartsGenealogy)
                _diagramView.ModificationStart = ModificationStart.AutoHandles;
            else
                _diagramView.ModificationStart = ModificationStart.SelectedOnly;

            // The chemistry step keeps the unit its file loaded with. Every other step is switched
            // to millimeters after its setup.
            if (CurrentStep != Step.FlowchartsChemistry)
                _diagram.MeasureUnit = MeasureUnit.Millimeter;

            // Each step panel is visible only for its own step, so at most one of these panels
            // shows, and steps that are not listed here show none.
            _dialoguePanel.Visible = CurrentStep == Step.FlowchartsDialogue;
            _genealogyPanel.Visible = CurrentStep == Step.FlowchartsGenealogy;

            // diagram panels 
            _ermPanel.Visible = CurrentStep == Step.TablesErm;
            _visioNodesPanel.Visible = CurrentStep == Step.NodesVisioNodes;
            _dbPanel.Visible = CurrentStep == Step.TablesDatabase;
            _spanTablePannel.Visible = CurrentStep == Step.TablesSpanning;
            _patientPanel.Visible = CurrentStep == Step.TablesPatient;
            _controlHostingPanel.Visible = CurrentStep == Step.ControlHostingFormDesigner;
            _photoAlbumPanel.Visible = CurrentStep == Step.ControlHostingPhotoAlbum;
            _netSamplePanel.Visible = CurrentStep == Step.NetworkingNetSample;
            _graphPanel.Visible = CurrentStep == Step.GraphsBasic;
            _findPathPanel.Visible = CurrentStep == Step.GraphsPathfinding;
            _xmlPanel.Visible = CurrentStep == Step.Xml;
            _dragPanel.Visible = CurrentStep == Step.MiscDragDrop;
            _rotationPanel.Visible = CurrentStep == Step.MiscRotation;
            _treeLayoutPanel.Visible = CurrentStep == Step.LayoutsStructuralTree;
            _bigRadialPanel.Visible = CurrentStep == Step.LayoutsStructuralBigRadial;
            _binaryTreePanel.Visible = CurrentStep == Step.LayoutsStructuralBinaryTree;
            _springLayoutPanel.Visible = CurrentStep == Step.LayoutsForceDirectedSpring;
            _layeredLayoutPanel.Visible = CurrentStep == Step.LayoutsStructuralLayered;
            _flowchartLayoutPanel.Visible = CurrentStep == Step.LayoutsStructuralFlowchart;
            _cascadeLayoutPanel.Visible = CurrentStep == Step.LayoutsTopologicalCascade;
            _hierarchicalLayoutPanel.Visible = CurrentStep == Step.LayoutsStructuralHierarchical;
            _triangularLayoutPanel.Visible = CurrentStep == Step.LayoutsTopologicalTriangular;
            _oneWayLayoutPanel.Visible = CurrentStep == Step.LayoutsTopologicalOneWay;
            _svgNodesPanel.Visible = CurrentStep == Step.NodesSvgNodes;
            _treeNodesPanel.Visible = CurrentStep == Step.NodesTreeNodes;
            _compositeNodesPanel.Visible = CurrentStep == Step.NodesCompositeNodes;
            _gridLayoutPanel.Visible = CurrentStep == Step.LayoutsForceDirectedGrid;
            _clusteredLayoutPanel.Visible = CurrentStep == Step.LayoutsForceDirectedClustered;
            _annealLayoutPanel.Visible = CurrentStep == Step.LayoutsForceDirectedAnneal;
            _orthogonalLayoutPanel.Visible = CurrentStep == Step.LayoutsTopologicalOrthogonal;
            _topologicalLayoutPanel.Visible = CurrentStep == Step.LayoutsTopologicalTopological;
            _circularLayoutPanel.Visible = CurrentStep == Step.LayoutsForceDirectedCircular;
            _oviewPanel.Visible = CurrentStep == Step.Overview;
            _vesselsPanel.Visible = CurrentStep == Step.LinksCustomDraw;
            _themesPanel.Visible = CurrentStep == Step.MiscThemes;

            // Clearing the flag here, at the end, lets the next selection change steps again.
            _changingStep = false;
        }

        /// <summary>
        /// Replaces the diagram with a gallery of every master in the stencil, each a 25 by 25
        /// Visio node with its universal name as its tooltip and a caption below it. If the stencil
        /// fails to load, it shows the error and returns, leaving the diagram empty.
        /// </summary>
        private void LoadVisioStencil(string stencilFile)
        {
            _diagram.ClearAll();

            VisioStencil stencil = null;

            try
            {
                stencil = VisioStencil.LoadFromXml(stencilFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, String.Format("Failed to load the stencil '{0}'.{1}Error: {2}", stencilFile, Environment.NewLine, ex.Message), 
                    "MindFusion.Diagramming Demo",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Nodes step 30 units to the right, and a row wraps once x passes 250. That gives nine
            // nodes per row, at x = 5, 35, ..., 245, with each new row 30 units lower.
            int x = 5, y = 5;
            foreach (MindFusion.Vsx.Master<Color, Image> master in stencil.Masters)
            {
                VisioNode visio = _diagram.Factory.CreateVisioNode(x, y, 25, 25);
                visio.Content = VisioContent.Create(stencil, master.UniversalName);
                visio.ToolTip = master.UniversalName;

                // The 45-wide label starts 10 units left of the 25-wide node, so their centers
                // line up. Attaching it at TopCenter makes it follow the node when moved.
                ShapeNode lbl = _diagram.Factory.CreateShapeNode(x - 10, y + 25, 45, 5);
                lbl.Locked = true;
                lbl.Text = master.UniversalName;
                lbl.Transparent = true;
                lbl.AttachTo(visio, AttachToNode.TopCenter);

                x += 30;
                if (x > 250)
                {
                    x = 5;
                    y += 30;
                }
            }
        }

        /// <summary>
        /// Loads the chosen XML file only when the dialog is confirmed.
        /// </summary>
        private void OnLoadXMLBtn(object sender, System.EventArgs e)
        {
            if (_openXMLFileDialog.ShowDialog() == DialogResult.OK)
            {
                string xmlFile = _openXMLFileDialog.FileName;
                LoadXML(xmlFile);
            }
        }

        private void ShowSampleBtn(object sender, System.EventArgs e)
        {
            // This joins the two parts by plain concatenation, so the result names People.xml
            // inside the application folder only when _appPath ends with a directory separator.
            LoadXML(_appPath + "People.xml");
        }

        /// <summary>
        /// Adds a two-column, four-row table whose indexer takes the column first and the row
        /// second. Cell [0,0] spans rows 0 to 2 of the first column, column 1 of those rows holds
        /// three stretched images, and row 3 is a single cell spanning both columns with centered
        /// text.
        /// </summary>
        private void OnCreateBtn(object sender, System.EventArgs e)
        {
            TableNode t = _diagram.Factory.CreateTableNode(20, 20, 48, 40);
            t.RedimTable(2, 4);

            // The first column keeps its width, while the second starts at 10 and then sizes
            // itself to fit its content.
            t.Columns[0].ColumnStyle = ColumnStyle.FixedWidth;
            t.Columns[1].Width = 10f;
            t.Columns[1].ColumnStyle = ColumnStyle.AutoWidth;

            t[0, 0].RowSpan = 3;
            t[0, 3].ColumnSpan = 2;

            t[1, 0].Image = _dummy3.Image;
            t[1, 1].Image = _dummy1.Image;
            t[1, 2].Image = _dummy2.Image;

            t[1, 0].ImageAlign = ImageAlign.Stretch;
            t[1, 1].ImageAlign = ImageAlign.Stretch;
            t[1, 2].ImageAlign = ImageAlign.Stretch;

            System.Drawing.StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            t[0, 3].Text = "<double-click to edit>";
            t[0, 3].TextFormat = format;
        }
    }
}
