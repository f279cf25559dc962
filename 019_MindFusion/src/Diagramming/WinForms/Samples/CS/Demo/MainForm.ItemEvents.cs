/*
 * Event handlers that tailor diagram behaviour to the demo step in CurrentStep. Each handler first
 * checks the node or link type and the step, so the same event can do something different in each
 * step. The handlers share the form's _diagram, _diagramView, _icons, _ermTimer and _animSteps.
 * Node and link Tag values carry meaning between handlers: float progress values in the custom
 * link drawing step, int codes 1–3 in the ERM step, and strings such as "World", "Zoom" and
 * "Shading" in the map step.
 */
namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;

	using MindFusion.Diagramming.Layout;
	using MindFusion.Diagramming.Commands;
	using Convert = MindFusion.Diagramming.Utilities.Convert;
   
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// In the custom draw step, paints each link as a straight bar from its first point to its
		/// last point. The bar is filled from the origin end in proportion to the link's float Tag,
		/// read as a percentage of 100. Links whose Tag is missing or not a float, zero-length
		/// links and shadow passes draw nothing here.
		/// </summary>
		private void diagram_DrawLink(object sender, MindFusion.Diagramming.DrawLinkEventArgs e)
		{
			//called for each link to paint it with specific effect
			if (CurrentStep == Step.LinksCustomDraw) {
				// no need to draw shadows
				if (e.Shadow) return;

				// retrieve verteces of the link
				PointF point1 = e.Points[0];
				// Only the end points are used, so any intermediate points of the link are ignored
				// by the bar.
				PointF point2 = e.Points[e.Points.Count - 1];

				// avoid linear links
				if (point1.Equals(point2)) return;

				// check tag, must be set to non-null value
				if (e.Link.Tag == null) return;

				// tag must contain progress value
				if (!(e.Link.Tag is float)) return;

				// retrieve base color, default to white
				Color baseColor = e.Link.Origin == null ? Color.White :
                    BrushToColor(e.Link.Origin.EffectiveBrush, Color.White);

				// construct rectangular arrow shape
                float angle = 0, length = 0;
                PointF tleft = PointF.Empty, tright = PointF.Empty, lleft = PointF.Empty, lright = PointF.Empty;
                // The corners at point1 lie 1.2 units away at 105 degrees on either side of the
                // link direction. This puts them just behind the start point, so the bar is about
                // 2.3 units wide.
                Convert.CartesianToPolar(point1, point2, ref angle, ref length);
                Convert.PolarToCartesian(point1, angle + 105, 1.2f, ref tleft);
                Convert.PolarToCartesian(point1, angle - 105, 1.2f, ref tright);
                // angle and length are overwritten by the reverse conversion below, so the forward
                // direction and full length are kept here for the fill computation.
                float origLength = length;
                float origAngle = angle;
                // Uses the reversed direction (point2 to point1), so ±105 places lleft on the same
                // side as tright and lright on the same side as tleft. The polygon tleft, tright,
                // lleft, lright therefore goes round the bar without crossing itself.
                Convert.CartesianToPolar(point2, point1, ref angle, ref length);
                Convert.PolarToCartesian(point2, angle + 105, 1.2f, ref lleft);
                Convert.PolarToCartesian(point2, angle - 105, 1.2f, ref lright);
                PointF[] pts = new PointF[] { tleft, tright, lleft, lright, tleft };

				// create the outline path of the link shape
				GraphicsPath clipPath = new GraphicsPath(FillMode.Winding);
				clipPath.AddLines(pts);

				// normalize progress;
				float originProgress = (float)e.Link.Tag, destProgress = 100f;

				// draw the shape
				Brush backBrush = new SolidBrush(originProgress >= destProgress ? baseColor : Color.White);
				// A link at 100 or more gets its whole background in the origin node's colour. Any
				// smaller progress leaves the background white and relies on the partial fill
				// below.
				e.Graphics.FillPath(backBrush, clipPath);

				// draw the pen
                Pen linkPen = new Pen(e.Link.EffectivePen.Color, e.Link.EffectivePen.Width);

				// draw the filled rectangular shape
                float dist = originProgress * origLength / destProgress;
                PointF fillTL = PointF.Empty, fillTR = PointF.Empty, fillPos = PointF.Empty;
                // Places the progress point along the original direction. For example, Tag 40f on
                // a link of length 50 gives dist = 40 * 50 / 100 = 20 units from point1.
                Convert.PolarToCartesian(point1, origAngle, dist, ref fillPos);
                // These two corners use the opposite sign order from tleft/tright. This keeps the
                // quad fillTL, fillTR, tleft, tright non-crossing, so it covers the bar from its
                // start up to the progress point.
                Convert.PolarToCartesian(fillPos, origAngle - 105, 1.2f, ref fillTL);
                Convert.PolarToCartesian(fillPos, origAngle + 105, 1.2f, ref fillTR);
                pts = new PointF[] { fillTL, fillTR, tleft, tright };
				GraphicsPath fillPath = new GraphicsPath();
				fillPath.AddLines(pts);

				// Coloured fill of the completed part. Afterwards, a cross line at the progress
				// point is drawn only when the link is not full and the origin node's Tag equals
				// 100f. Nodes created in this step start at 0f.
				Brush fillBrush = new SolidBrush(baseColor);
				e.Graphics.FillPath(fillBrush, fillPath);
				fillBrush.Dispose();

				// draw a line to make non-full links look retro
				if (originProgress < destProgress && 
                    ((float)e.Link.Origin.Tag) == 100f)
                    e.Graphics.DrawLine(linkPen, fillTL, fillTR);

				fillPath.Dispose();

				// draw a retro double border
                e.Graphics.DrawLine(linkPen, tleft, lright);
                // With the previous line, strokes the two long sides of the bar (tleft–lright and
                // tright–lleft) and leaves its ends open.
                e.Graphics.DrawLine(linkPen, tright, lleft);
				linkPen.Dispose();

				backBrush.Dispose();
				clipPath.Dispose();
			}
		}

		/// <summary>
		/// Gives newly created nodes step-specific defaults. The type checks are separate ifs, so
		/// each applies to its own node kind.
		/// </summary>
		private void diagram_NodeCreated(object sender, MindFusion.Diagramming.NodeEventArgs e)
		{
			// set default values for shape node
			if (e.Node is ShapeNode)
			{
				ShapeNode shape = (ShapeNode)e.Node;
				if (CurrentStep == Step.LinksCustomDraw) {
					// Starts the node's progress at 0f. diagram_DrawLink compares the origin
					// node's Tag with 100f.
					shape.Tag = 0f;
					shape.CustomDraw = CustomDraw.Full;
				}
				else if (CurrentStep == Step.LayoutsForceDirectedCircular)
				{
					shape.CustomDraw = CustomDraw.Full;
				}
			}

			// set default values for table node
			if (e.Node is TableNode)
			{
                TableNode table = (TableNode)e.Node;

                if (CurrentStep == Step.TablesClass)
                {
                    // The table edits are grouped in one composite command and committed by
                    // Execute, so a single undo covers them.
                    CompositeCmd cmd = _diagram.UndoManager.StartComposite("id");
                    table.OffsetHeaderRows = true;
                    // Builds two header rows, "Methods" then "Properties", each spanning both
                    // columns. The TablesClass right-click handler later counts these header rows
                    // to pick row icons.
                    table.RedimTable(2, 2);
                    table[0, 0].ColumnSpan = 2;
                    table[0, 0].Text = "<b>Methods</b>";
                    table.Rows[0].Header = true;
                    table[0, 1].ColumnSpan = 2;
                    table[0, 1].Text = "<b>Properties</b>";
                    table.Rows[1].Header = true;
                    table.Caption = "<b>Class</b>";
                    cmd.Execute();
                }

                if (CurrentStep == Step.TablesDatabase)
                {
                    CompositeCmd cmd = _diagram.UndoManager.StartComposite("id");
                    // Only the caption brush changes here, still wrapped in a composite command
                    // like the class-table case.
                    table.CaptionBackBrush = new Drawing.LinearGradientBrush(Color.White, Color.FromArgb(169, 169, 169), 90);
                    cmd.Execute();                
                }
			}
			// intialize controls with test content
			if ((e.Node is ControlNode) && (CurrentStep == Step.ControlHostingFormDesigner))
			{
				// Types are compared exactly, so a subclass of Button or TextBox gets no sample
				// text.
				Control ctrl = ((ControlNode)e.Node).Control;
				Type ctrlType = ctrl.GetType();
				if (ctrlType == typeof(System.Windows.Forms.Button))
					((Button)ctrl).Text = "Button";
				else if (ctrlType == typeof(System.Windows.Forms.TextBox))
					((TextBox)ctrl).Text = "Sample text...";
				else if (ctrlType == typeof(System.Windows.Forms.Label))
					((Label)ctrl).Text = "Label";
				else if (ctrlType == typeof(System.Windows.Forms.CheckBox))
					((CheckBox)ctrl).Text = "Check box";
				else if (ctrlType == typeof(System.Windows.Forms.ListView))
				{
                    ListView list = (ListView)ctrl;
					list.View = System.Windows.Forms.View.Details;
					ColumnHeader columnHeader;
					list.Columns.Add(columnHeader = new ColumnHeader());
					columnHeader.Text = "Column1";
					columnHeader.Width = 75;
					list.Columns.Add(columnHeader = new ColumnHeader());
					columnHeader.Text = "Column2";
					columnHeader.Width = 75;
					list.Items.Add(new ListViewItem(new string[] { "item1", "subitem1" }));
					list.Items.Add(new ListViewItem(new string[] { "item2", "subitem2" }));
					list.Items.Add(new ListViewItem(new string[] { "item3", "subitem3" }));
				}
                else if (ctrlType == typeof(DiagramView))
                {
                    // A hosted DiagramView gets its own style, a shape node and a nested
                    // ControlNode whose button is wired to OnClick. This shows a diagram embedded
                    // inside a node.
                    DiagramView childView = (DiagramView)ctrl;
                    childView.SmoothingMode = SmoothingMode.AntiAlias;
                    childView.Diagram.ShapeNodeStyle.Brush = new 
                        Drawing.LinearGradientBrush(Color.White, Color.SteelBlue, 75);
                    childView.Diagram.ShapeNodeStyle.StrokeThickness = 0.4;
                    childView.Diagram.Factory.CreateShapeNode(2, 2, 20, 12);
                    ControlNode cnode = new ControlNode(childView.Diagram);
                    cnode.Bounds = new RectangleF(25, 2, 20, 12);
                    cnode.Control = new Button();
                    childView.Diagram.Nodes.Add(cnode);
                    Button f = (Button)cnode.Control;
                    f.Text = "Click me...";
                    f.Click += new EventHandler(OnClick);
                }
                // Every control node created in this step is attached at corner 0 to the group
                // found by "Form", if such a group exists.
                Group formGroup = _diagram.FindGroup("Form");
                if (formGroup != null)
                    formGroup.AttachToCorner(e.Node, 0);
			}
			// setup containers
			if ((e.Node is ContainerNode) && (CurrentStep == Step.NodesContainers))
			{
				((ContainerNode)e.Node).AutoShrink = true;
				((ContainerNode)e.Node).Brush = new Drawing.SolidBrush(Color.FromArgb(50, 0, 0, 0));
				((ContainerNode)e.Node).ShadowBrush = null;
			}
		}

        private void diagram_LinkActivated(object sender, MindFusion.Diagramming.LinkEventArgs e)
        {
        }

		/// <summary>
		/// Vetoes every interactive link creation in the photo album step.
		/// </summary>
		private void diagram_LinkCreating(object sender, MindFusion.Diagramming.LinkValidationEventArgs e)
		{
			// prevent creation of links in photo album step
			if (CurrentStep == Step.ControlHostingPhotoAlbum)
				e.Cancel = true;
		}

		/// <summary>
		/// Collapsing a shape node's branch in the XML step re-runs the tree layout so the
		/// remaining nodes close the gap.
		/// </summary>
		private void diagram_TreeCollapsed(object sender, MindFusion.Diagramming.NodeEventArgs e)
		{
			if (!(e.Node is ShapeNode)) return;
			if (CurrentStep == Step.Xml)
				ArrangeXml();
		}

		/// <summary>
		/// Same as on collapse: expanding re-runs the layout so the revealed children are placed.
		/// </summary>
		private void diagram_TreeExpanded(object sender, MindFusion.Diagramming.NodeEventArgs e)
		{
			if (!(e.Node is ShapeNode)) return;
			if (CurrentStep == Step.Xml)
				ArrangeXml();
		}

		/// <summary>
		/// A new left-to-right centred tree layout with rounded links is created on each call and
		/// arranges the whole diagram.
		/// </summary>
		private void ArrangeXml()
		{
			new TreeLayout(null, TreeLayoutType.Centered, false, TreeLayoutLinkType.Rounded,
				TreeLayoutDirections.LeftToRight, -5, 3, false, new SizeF(5, 10), false).Arrange(_diagram);
		}

        /// <summary>
        /// In the patient step shape nodes cannot be deleted; in the ERM step table nodes cannot.
        /// </summary>
        private void diagram_NodeDeleting(object sender, MindFusion.Diagramming.NodeValidationEventArgs e)
		{
            if (e.Node is ShapeNode && CurrentStep == Step.TablesPatient)
            {
                e.Cancel = true;
            }
            if (e.Node is TableNode && CurrentStep == Step.TablesErm)
            {
                e.Cancel = true;
            }
		}

		/// <summary>
		/// Shape nodes notify OnActiveChanged. In the ERM step, a node tagged with int 2 is hidden
		/// as soon as it loses activation.
		/// </summary>
		private void diagram_NodeDeactivated(object sender, MindFusion.Diagramming.NodeEventArgs e)
		{
			if (e.Node is ShapeNode)
			{
				OnActiveChanged(sender, e);
                if (CurrentStep == Step.TablesErm)
                {
                    if (e.Node.Tag is int)
                    {
                        if (((int)e.Node.Tag) == 2)
                            e.Node.Visible = false;
                    }
                }
			}
		}

        /// <summary>
        /// Selection and link deactivation both refresh the selected-object display through
        /// UpdateSelectedObject.
        /// </summary>
        private void diagram_SelectionChanged(object sender, EventArgs e)
        {
            UpdateSelectedObject();
        }

        private void diagram_LinkDeactivated(object sender, MindFusion.Diagramming.LinkEventArgs e)
        {
            UpdateSelectedObject();
        }

        /// <summary>
        /// Dispatches clicks by node type and step. A TreeViewNode returns early, and so do the
        /// guard returns in the ERM branch. Those cases skip the map-step code and the general
        /// diagram_NodeClickedOrDoubleClicked call at the end.
        /// </summary>
        private void diagram_NodeClicked(object sender, MindFusion.Diagramming.NodeEventArgs e)
        {
            if (e.Node is TreeViewNode)
            {
                if (CurrentStep == Step.NodesTreeNodes)
                {
                    TreeViewNode tnode = (TreeViewNode)e.Node;
                    // item is the tree item under the pointer, or null on empty space. Null makes
                    // "Add" insert at root level and omits "Delete".
                    TreeViewItem item = tnode.ItemFromPoint(e.MousePosition);

                    if (e.MouseButton == MouseButtons.Right)
                    {
                        // A fresh menu is built on each right click. Its anonymous handlers
                        // capture tnode and item from this click.
                        ContextMenuStrip menu = new ContextMenuStrip();

                        menu.Items.Add(new ToolStripMenuItem("Add...", null, 
                            new EventHandler(delegate(object s, EventArgs ev) {
                            AddTreeViewItemForm f = new AddTreeViewItemForm(false);
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                TreeViewItem it = new TreeViewItem();
                                // New items are 5 units high and keep the chosen image index in
                                // their Tag.
                                it.Height = 5;
                                it.Label = f.ItemLabel;
                                it.Image = f.ItemImage;
                                it.LabelFont = new Font(tnode.EffectiveFont,
                                    FontStyle.Regular);
                                if (!f.ItemColor.IsEmpty)
                                    it.LabelBrush = new Drawing.SolidBrush(f.ItemColor);
                                it.Tag = f.ItemImageIndex;
            
                                if (item != null)
                                    item.Children.Add(it);
                                else tnode.RootItems.Add(it);
                            }
                        })));

                        if (item != null)
                        {                          
                            menu.Items.Add(new ToolStripMenuItem("Delete...", null,
                                new EventHandler(delegate(object s, EventArgs ev) {
                                    if (MessageBox.Show(this, string.Format(
                                        "Are you sure you want to remove '{0}'?", item.Label),
                                        "Confirm Delete", MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question) != DialogResult.OK)
                                        return;
                                    // ChangeItemCmd is created before RemoveItem and executed
                                    // after it, inside a composite command, so the removal is
                                    // recorded as one undoable change of tnode.
                                    CompositeCmd cmd = _diagram.UndoManager.StartComposite("Deleting");
                                    ChangeItemCmd ch = new ChangeItemCmd(tnode, "Deleting");
                                    tnode.RemoveItem(item);
                                    ch.Execute();
                                    cmd.Execute();
                            })));
                        }
                        
                        // The menu position is converted from diagram coordinates to view client
                        // coordinates.
                        menu.Show(_diagramView, _diagramView.DocToClient(e.MousePosition));
                    }
                }
                return;
            }
            else if (e.Node is ShapeNode)
            {               
                // In the patient step, a transparent shape with an image, smaller than 6 by 6,
                // acts as an "add log" button. The text from the dialog goes into a new row of the
                // first visible table with an empty caption.
                if (CurrentStep == Step.TablesPatient)
                {
					ShapeNode shape = (ShapeNode)e.Node;
					if (shape.Transparent && shape.Image != null)
					{
						if (shape.Bounds.Width < 6f && shape.Bounds.Height < 6f)
						{
							AddLogForm f = new AddLogForm();
							if (f.ShowDialog(this) == DialogResult.OK)
							{
								TableNode log = null;
								foreach (DiagramNode node in _diagram.Nodes)
								{
									TableNode table = node as TableNode;
									if (table != null)
										if (table.Caption == "" && table.Visible)
										{
											log = table;
											break;
										}
								}
								int row = log.AddRow();
								log[0, row].Text = f.Log;
							}
						}
					}
                }
				// In the ERM step, small shapes carry int Tag codes. 1 shows the table's
				// description, 2 shows a link summary and 3 deletes the entity. The owning table
				// is the MainItem of the shape's MasterGroup.
				if (CurrentStep == Step.TablesErm && e.Node.Tag != null)
				{
					if (!(e.Node.Tag is int)) return;
					if (((int)e.Node.Tag) == 1)
					{
                        if (e.Node.MasterGroup == null) return;
                        TableNode table = (TableNode)e.Node.MasterGroup.MainItem;
                        if (table.Tag == null) return;
                        if (!(table.Tag is string)) return;
                        if (((string)table.Tag) == "") return;

                        // The description text is measured with a 35 by 50 layout size. The node
                        // found by FindNode(2) is then sized to it and placed under the table's
                        // bottom-right corner.
                        SizeF size = _diagramView.CreateGraphics().MeasureString((string)table.Tag,
                            e.Node.EffectiveFont, new SizeF(35, 50));
                        ShapeNode inots = _diagram.FindNode(2) as ShapeNode;

                        if (inots != null)
                        {
                            RectangleF rect = inots.Bounds;
                            rect.Width = size.Width + 8;
                            rect.Height = size.Height;
                            // For example, a measured width of 30 gives a rect 38 wide starting 30
                            // left of table.Right, so it sticks 8 units past the table edge.
                            rect.X = table.Bounds.Right - size.Width;
                            rect.Y = table.Bounds.Bottom;
                            inots.Bounds = rect;
                            inots.Visible = true;
                            // Pen, fill and text colours all start with alpha 0, so the node is
                            // shown fully transparent. _animSteps is reset and _ermTimer started
                            // after the selection is cleared.
                            inots.Pen = new Drawing.Pen(Color.FromArgb(0, SystemColors.Highlight), 0);
                            inots.Brush = new Drawing.SolidBrush(Color.FromArgb(0, inots.EffectivePen.Color));
                            inots.TextBrush = new Drawing.SolidBrush(Color.FromArgb(0, SystemColors.HighlightText));
                            inots.Text = (string)table.Tag;

                            _diagram.Selection.Clear();
                            _animSteps = 0;
                            _ermTimer.Start();
                        }
					}
					else if (((int)e.Node.Tag) == 2)
					{
                        if (e.Node.MasterGroup == null) return;
                        TableNode table = (TableNode)e.Node.MasterGroup.MainItem;
                        int inlinks = 0, outlinks = 0;

                        // Sums link counts over all rows, because links attach to individual rows
                        // rather than to the table as a whole.
                        foreach (TableNode.Row row in table.Rows)
                        {
                            inlinks += row.IncomingLinks.Count;
                            outlinks += row.OutgoingLinks.Count;
                        }

                        string msg = table.Caption + "\n\n" +
                            "Incoming links: " + inlinks.ToString() + "\n" +
                            "Outgoing links: " + outlinks.ToString();
                        MessageBox.Show(this, msg, "Summary");
					}
					else if (((int)e.Node.Tag) == 3)
					{
                        if (e.Node.MasterGroup == null) return;

                        if (MessageBox.Show(this, "Are you sure you want to delete this entity?",
                            "Confirm delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            return;

                        TableNode table = (TableNode)e.Node.MasterGroup.MainItem;
                        // Removes the attached nodes one at a time from index 0 until none remain,
                        // then removes the table itself.
                        while (table.SubordinateGroup.AttachedNodes.Count > 0)
                            _diagram.Nodes.Remove(table.SubordinateGroup.AttachedNodes[0]);

                        _diagram.Nodes.Remove(table);
					}
				}
            }
            else if (e.Node is TableNode)
            {
                if (CurrentStep == Step.TablesClass && e.MouseButton == MouseButtons.Right)
                {
                    ClassInfoForm frm = new ClassInfoForm();
                    frm.EditedClass = (TableNode)e.Node;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        TableNode table = (TableNode)e.Node;
                        // Walks the rows in order and counts header rows. Rows after the first
                        // header get icon 0, and the other non-header rows get icon 1. For
                        // example, rows H, m1, m2, H, p1 give m1 and m2 icon 0 and p1 icon 1.
                        int headers = 0;
                        for (int i = 0; i < table.RowCount; i++)
                        {
                            if (table.Rows[i].Header)
                                headers++;
                            else if (headers == 1)
                                table[0, i].Image = _icons.Images[0];
                            else table[0, i].Image = _icons.Images[1];
                        }
                    }
                }
				else if (CurrentStep == Step.TablesPatient)
				{
					// select linked records
					TableNode patients = null;
					// The patients table is found by its caption, and only clicks on that table
					// select linked records.
					foreach (DiagramNode node in _diagram.Nodes)
					{
						TableNode table = node as TableNode;
						if (table != null)
							if (table.Caption == "Patients")
							{
								patients = table;
								break;
							}
					}

					if (patients == (TableNode)e.Node)
					{
						TableNode table = (TableNode)e.Node;
						int scroll = table.CurrentScrollRow;
                        // Converts the click height to a row index, counting scrolled-off rows.
                        // For example, a click 12 units below the caption with RowHeight 5 gives 2
                        // + scroll.
                        int row = (int)((e.MousePosition.Y - table.Bounds.Y -
                            table.CaptionHeight) / table.RowHeight) + scroll;

                        // All groups are hidden first. Then only the group at the same index as
                        // the clicked row is shown, if the row index lies within the table's rows.
                        foreach (Group group in _diagram.Groups)
							group.Visible = false;
						if (row >= 0 && row < ((TableNode)e.Node).Rows.Count)
							_diagram.Groups[row].Visible = true;
					}
				}
			}
			// Runs for any clicked node except tree views. If the zoom overlay exists, any click
			// removes it and its shading. Otherwise a click on the "World" map tries to zoom into
			// the country under the pointer.
			if (CurrentStep == Step.NodesMapNodes)
			{
				DiagramNode zoom = _diagram.FindNode("Zoom");
				DiagramNode shading = _diagram.FindNode("Shading");

				if (zoom != null && shading != null)
				{
					_diagram.Nodes.Remove(zoom);
					_diagram.Nodes.Remove(shading);
				}
				else
				{
					MapNode node = e.Node as MapNode;
					if (node != null && object.Equals(node.Tag, "World"))
					{
						// get map coordinates
						Mapping.Point mapCoord = node.DiagramToMap(e.MousePosition);
						if (mapCoord != null)
						{
							Mapping.Shape f = node.Content.Map.HitTest(mapCoord);
							if (f != null)
							{
								// A zoomed map is offered only when a shapefile named after the
								// hit shape's label exists under MapRoot.
								string path = Path.Combine(MapRoot, f.Label.Text + ".shp");
								// zoom in only where a map is available
								if (File.Exists(path))
								{
									// The shading rectangle extends 50 units beyond the diagram
									// bounds on each side. It is locked and tagged so a later
									// click can find and remove it.
									shading = _diagram.Factory.CreateShapeNode(_diagram.Bounds.Left - 50, _diagram.Bounds.Top - 50,
										_diagram.Bounds.Width + 100, _diagram.Bounds.Height + 100);
									shading.Brush = new Drawing.SolidBrush(Color.FromArgb(100, Color.Black));
									shading.Locked = true;
									shading.Tag = "Shading";

									MapContent half = MapContent.FromFile(path, true, "NAME");
									MapNode nt = _diagram.Factory.CreateMapNode(0, 0, 50, 50, half);
									nt.ResizeToFitMap();
									nt.FillColors = new Color[] { Color.LightGreen };
									nt.DrawLabels = true;
									nt.Tag = "Zoom";
									nt.ShadowBrush = new Drawing.SolidBrush(Color.FromArgb(150, Color.Black));
									nt.ShadowOffsetX = 2;
									nt.ShadowOffsetY = 2;
									nt.Font = new Font(nt.EffectiveFont.Name, 24, FontStyle.Bold);
									// Fits the zoomed map into the viewport with a 10-unit margin
									// on the limiting axis, keeping its aspect ratio. For example,
									// a 100x50 map (ratio 2) in a 200x80 viewport (ratio 2.5)
									// becomes 120x60, centred.
									if (nt.Bounds.Height > 0)
									{
										// adjust new map aspect to the current viewport
										float copect = nt.Bounds.Width / nt.Bounds.Height;
										RectangleF viewport = _diagramView.Viewport;
										if (viewport.Height > 0)
										{
											float vcopect = viewport.Width / viewport.Height;
											float changeW = 0f, changeH = 0f;
											if (vcopect > copect)
											{
												changeH = viewport.Height - 20;
												changeW = changeH * copect;
											}
											else
											{
												changeW = viewport.Width - 20;
												changeH = changeW / copect;
											}

											RectangleF final = new RectangleF(viewport.Left + viewport.Width / 2 - changeW / 2,
												viewport.Top + viewport.Height / 2 - changeH / 2, changeW, changeH);
											nt.Bounds = final;
										}
									}
								}
							}
						}
					}
				}
			}

			// general node click & double-click handling
			diagram_NodeClickedOrDoubleClicked(e);
        }
	}
}
