/*
 * Event handlers behind the demo's example buttons and timers, each acting on the shared _diagram.
 * The path and cycle handlers first reset every link to a fresh DiagramLinkStyle, run a PathFinder
 * query, then recolor the links of the result. OnTracePathBtn seeds _tracePath and _tracePathStep,
 * and OnTracePath consumes them one tick at a time to animate a fading trail. OnAnimateBtn starts
 * _vesselsTimer, whose handler pumps values through float link and node tags until nothing
 * changes. Smaller handlers add SVG, tree, table, field and person nodes, start drag-and-drop, tag
 * nodes with a gender, and highlight a selected node's links, children or parents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Common.Licensing;
using MindFusion.Drawing;
using MindFusion.Diagramming;
using MindFusion.Diagramming.WinForms;

using Brush = MindFusion.Drawing.Brush;
using SolidBrush = MindFusion.Drawing.SolidBrush;
using LinearGradientBrush = MindFusion.Drawing.LinearGradientBrush;
using PathGradientBrush = MindFusion.Drawing.PathGradientBrush;
using HatchBrush = MindFusion.Drawing.HatchBrush;
using Pen = MindFusion.Drawing.Pen;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
#region Designer

        private void OnCreateSvgNodeBtn(object sender, EventArgs e)
        {
            // Several SVG files may be picked; each becomes its own node, and a file that fails to
            // load is reported and skipped without adding its node.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = "SVG Files (*.svg)|*.svg|All Files|*.*||";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string fileName in dlg.FileNames)
                {
                    SvgNode node = new SvgNode(_diagram);
                    MindFusion.Svg.SvgContent content = new MindFusion.Svg.SvgContent();
                    try
                    {
                        // The node's current bounds are passed so the loaded image is fitted to
                        // the size the new node already has.
                        content.LoadImage(fileName, node.Bounds);
                    }
                    catch
                    {
                        MessageBox.Show(this, string.Format("Failed to load '{0}'.", fileName), "MindFusion.Diagramming Demo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    node.Content = content;
                    node.Transparent = true;
                    _diagram.Nodes.Add(node);
                }
            }
        }

        private void OnCreateTreeNodeBtn(object sender, EventArgs e)
        {
            TreeViewNode node = new TreeViewNode(_diagram);

            // Font size 3 with GraphicsUnit.World is measured in diagram units, so the text scales
            // with the diagram rather than staying a fixed point size.
            node.EnableStyledText = true;
            node.CaptionHeight = 5;
            node.Font = new Font("Arial", 3, FontStyle.Bold, GraphicsUnit.World);

            _diagram.Nodes.Add(node);
        }

        private void OnAddTableBtn(object sender, EventArgs e)
        {
            AddTableForm dlg = new AddTableForm();
            dlg.TableName = "TableNode";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                TableNode tn = _diagram.Factory.CreateTableNode(10, 10, 20, 30);
                tn.Caption = dlg.TableName;
                // The caption gradient runs from white to gray at a 90 degree angle.
                tn.CaptionBackBrush = new LinearGradientBrush(Color.White, Color.FromArgb(169, 169, 169), 90f);
            }
        }

        private void OnAddFieldBtn(object sender, EventArgs e)
        {
            // Uses the first TableNode found in the selection, ignoring any other selected nodes,
            // whether tables or not.
            TableNode table = null;
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                table = node as TableNode;
                if (table != null) break;
            }
            if (table == null)
            {
                MessageBox.Show(this, "Select the table to add the field to.");
                return;
            }

            AddFieldForm dlg = new AddFieldForm();
            dlg.FieldName = "Field";
            dlg.FieldType = 0;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Column 0 receives the type text and column 1 the name, so the table must have at
                // least two columns.
                int row = table.AddRow();
                table[0, row].Text = dlg.FieldTypeText;
                table[1, row].Text = dlg.FieldName;
            }
        }

        private void OnTracePathBtn(object sender, EventArgs e)
        {
            // Only ShapeNodes count toward the two endpoints, and the endpoints are taken in
            // selection-collection order.
            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }
            if (nodes.Count != 2)
            {
                MessageBox.Show(this, "Select exactly two nodes!");
                return;
            }

            // Giving every link a new style clears highlights from earlier runs and ensures the
            // later "as DiagramLinkStyle" casts find a style object to modify.
            foreach (DiagramLink link in _diagram.Links)
										link.Style = new DiagramLinkStyle();

            _diagram.Invalidate();

            Path path = new PathFinder(_diagram).FindShortestPath(nodes[0], nodes[1]);
            if (path != null)
            {
                // Animate path
                _tracePath = path.Links;
                // Step 0 is the first timer tick; OnTracePath advances through the links and the
                // trailing fade from here.
                _tracePathStep = 0;
                _tracePathTimer.Start();
            }
            else
                MessageBox.Show(this, "Path not found!");
        }

        private void OnFindAllPathsBtn(object sender, EventArgs e)
        {
            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }
            if (nodes.Count != 2)
            {
                MessageBox.Show(this, "Select exactly two nodes!");
                return;
            }

            foreach (DiagramLink link in _diagram.Links)
										link.Style = new DiagramLinkStyle();

            // Every path between the two nodes is returned; a link shared by several paths ends up
            // in the color of the last path that contains it.
            PathCollection paths = new PathFinder(_diagram).FindAllPaths(nodes[0], nodes[1]);
            if (paths.Count > 0)
            {
                MessageBox.Show("Found a total of " + paths.Count.ToString() + " different paths.");

                foreach (Path path in paths)
                {
                    // Red stays below 250 and green and blue below 150; the fill is that color
                    // halved with alpha 175, so (200, 100, 50) gives a fill of (100, 50, 25) at
                    // alpha 175.
                    Color color = Color.FromArgb(_random.Next(250), _random.Next(150), _random.Next(150));
                    Color brushColor = Color.FromArgb(175, color.R / 2, color.G / 2, color.B / 2);
                    foreach (DiagramLink link in path.Links)
                    {
                        DiagramLinkStyle style = link.Style as DiagramLinkStyle;
                        style.Stroke = new SolidBrush(color);
                        style.StrokeThickness = 0.5;
                        style.HeadStroke = new SolidBrush(color);
                        style.HeadStrokeThickness = 0.5;
                        style.Brush = new SolidBrush(brushColor);
                    }
                }
            }
            else
                MessageBox.Show(this, "No path found!");
        }

        private void OnFindCycleBtn(object sender, EventArgs e)
        {
            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }
            if (nodes.Count != 1)
            {
                MessageBox.Show(this, "Select exactly one node!");
                return;
            }

            foreach (DiagramLink link in _diagram.Links)
										link.Style = new DiagramLinkStyle();

            // The overload taking a node is used here, while OnDetectCycleBtn calls the
            // parameterless FindCycle on the whole diagram.
            Path path = new PathFinder(_diagram).FindCycle(nodes[0]);
            if (path != null)
            {
                foreach (DiagramLink link in path.Links)
                {
                    DiagramLinkStyle style = link.Style as DiagramLinkStyle;
                    style.Stroke = new SolidBrush(Color.Red);
                    style.StrokeThickness = 0.5;
                    style.HeadStroke = new SolidBrush(Color.Red);
                    style.HeadStrokeThickness = 0.5;
                }
            }
            else
                MessageBox.Show("Cycle not found!");
        }

        private void OnFindAllCyclesBtn(object sender, EventArgs e)
        {
            foreach (DiagramLink link in _diagram.Links)
										link.Style = new DiagramLinkStyle();

            // Each cycle gets its own random color, and _diagram.Invalidate runs only when at
            // least one cycle was found.
            PathCollection paths = new PathFinder(_diagram).FindAllCycles();
            if (paths.Count > 0)
            {
                MessageBox.Show("Found a total of " + paths.Count.ToString() + " different cycles.");

                foreach (Path path in paths)
                {
                    Color color = Color.FromArgb(_random.Next(250), _random.Next(150), _random.Next(150));
                    foreach (DiagramLink link in path.Links)
                    {
                        DiagramLinkStyle style = link.Style as DiagramLinkStyle;
                        style.Stroke = new SolidBrush(color);
                        style.StrokeThickness = 0.5;
                        style.HeadStroke = new SolidBrush(color);
                        style.HeadStrokeThickness = 0.5;
                    }
                }
                _diagram.Invalidate();
            }
            else
            {
                MessageBox.Show("No cycle found within the graph!");
            }
        }

        private void OnDetectCycleBtn(object sender, EventArgs e)
        {
            foreach (DiagramLink link in _diagram.Links)
										link.Style = new DiagramLinkStyle();

            Path path = new PathFinder(_diagram).FindCycle();
            if (path != null)
            {
                foreach (DiagramLink link in path.Links)
                {
                    DiagramLinkStyle style = link.Style as DiagramLinkStyle;
                    style.Stroke = new SolidBrush(Color.Red);
                    style.StrokeThickness = 0.5;
                    style.HeadStroke = new SolidBrush(Color.Red);
                    style.HeadStrokeThickness = 0.5;
                }
            }
            else
                MessageBox.Show("No cycle found within the graph!");
        }

        private void OnPurchaseBtn(object sender, EventArgs e)
        {
            // The file name is appended directly, so _appPath must already end with a path
            // separator.
            System.Diagnostics.Process.Start(_appPath + "Purchase.htm");
        }

        private void OnAnimateBtn(object sender, EventArgs e)
        {
            // The timer keeps firing until OnVesselsTimer finds no further change and stops it.
            _vesselsTimer.Start();
        }

        /// <summary>
        /// The brush types are checked in a fixed order; a null brush or an unlisted type yields
        /// defaultColor, and the gradient and hatch brushes are reduced to one color.
        /// </summary>
        private Color BrushToColor(Brush brush, Color defaultColor)
        {
            if (brush != null)
            {
                SolidBrush solidBrush = brush as SolidBrush;
                if (solidBrush != null)
                    return solidBrush.Color;
                LinearGradientBrush linearBrush = brush as LinearGradientBrush;
                if (linearBrush != null)
                    return ApproxColors(linearBrush.LinearColors[0], linearBrush.LinearColors[1]);
                PathGradientBrush pathBrush = brush as PathGradientBrush;
                if (pathBrush != null)
                    return pathBrush.CenterColor;
                HatchBrush hatchBrush = brush as HatchBrush;
                if (hatchBrush != null)
                    return hatchBrush.BackgroundColor;
            }
            return defaultColor;
        }

        /// <summary>
        /// Each channel is averaged and rounded, with alpha left at its default; (255, 0, 0) and
        /// (0, 0, 255) give (128, 0, 128), since Math.Round(127.5) rounds to the even 128.
        /// </summary>
        public static Color ApproxColors(Color cr1, Color cr2)
        {
            return Color.FromArgb(
                (int)Math.Round((cr1.R + cr2.R) / 2f),
                (int)Math.Round((cr1.G + cr2.G) / 2f),
                (int)Math.Round((cr1.B + cr2.B) / 2f)
            );
        }

        private void OnVesselsTimer(object sender, EventArgs e)
        {
            // The timer may keep ticking on other steps, but each tick does nothing unless the
            // selected step is LinksCustomDraw.
            if ((Step)_stepsList.SelectedNode.Tag != Step.LinksCustomDraw)
                return;

            // Despite its name, stop becomes true whenever any link or tank changed this tick; the
            // timer is stopped only when it stays false.
            bool stop = false;
            // Pump water
            foreach (DiagramLink link in _diagram.Links)
            {
                // Link tags and origin node tags are unboxed as float, so every link and every
                // ShapeNode tag must hold a boxed float when this step is active.
                float content = (float)link.Tag;
                float tankLevel = (float)link.Origin.Tag;
                const float MaxContent = 100f;
                // A link fills while partly full, or starts filling from empty once its origin
                // tank is exactly full; a full link stays unchanged.
                if ((content < MaxContent && content > 0f) ||
                    (content == 0f && tankLevel == MaxContent))
                {
                    stop = true;
                    // Adds a random amount below 1 per tick, clamped to 100 just below.
                    content += (float)_random.NextDouble();
                }
                if (content > MaxContent)
                    content = MaxContent;
                link.Tag = content;
            }

            // Proceed water level in tanks
            foreach (DiagramNode node in _diagram.Nodes)
            {
                ShapeNode shpNd = node as ShapeNode;
                if (shpNd != null)
                {
                    float tankLevel = (float)shpNd.Tag;
                    const float MaxLevel = 100f;
                    if (tankLevel < MaxLevel)
                    {
                        // A tank fills only from incoming links that are already full, gaining 0.5
                        // per such link per tick.
                        foreach (DiagramLink link in shpNd.IncomingLinks)
                        {
                            if ((float)link.Tag >= MaxLevel && tankLevel < MaxLevel)
                            {
                                // Mix colors
                                stop = true;
                                Color incoming = BrushToColor(link.Origin.EffectiveBrush, Color.White);
                                Color current = BrushToColor(shpNd.EffectiveBrush, Color.White);
                                float size = 0.5f;
                                // The new color is a weighted mix of the current color by level
                                // and the incoming color by 0.5; with level 10, current red 200
                                // and incoming red 0, red becomes 200 × 10 / 10.5 ≈ 190.
                                int r = (int)(current.R * tankLevel / (tankLevel + size) + incoming.R * size / (tankLevel + size));
                                int g = (int)(current.G * tankLevel / (tankLevel + size) + incoming.G * size / (tankLevel + size));
                                int b = (int)(current.B * tankLevel / (tankLevel + size) + incoming.B * size / (tankLevel + size));
                                shpNd.Brush = new SolidBrush(Color.FromArgb(r, g, b));

                                tankLevel += size;
                                // Stops taking from further links once the tank reaches exactly
                                // 100 within this tick.
                                if (tankLevel == MaxLevel)
                                    break;
                            }
                        }
                    }
                    // The level is written back even when unchanged, keeping the float tag for the
                    // next tick.
                    shpNd.Tag = tankLevel;
                }
            }
            if (!stop)
            {
                _vesselsTimer.Stop();
                // Shown once, when a tick changes no link or tank.
                MessageBox.Show("Boom!");
            }
            _diagram.Invalidate();
        }

        private void OnTracePath(object sender, EventArgs e)
        {
            // Returns until OnTracePathBtn has supplied a path.
            if (_tracePath == null)
                return;

            // The link at the current step is drawn bright red at 0.4 thickness.
            if (_tracePathStep >= 0 && _tracePathStep < _tracePath.Count)
            {
                DiagramLinkStyle style = _tracePath[_tracePathStep].Style as DiagramLinkStyle;
                style.Stroke = new SolidBrush(Color.FromArgb(255, 0, 0));
                style.StrokeThickness = 0.4f;
                style.HeadStroke = new SolidBrush(Color.FromArgb(255, 0, 0));
                style.HeadStrokeThickness = 0.4f;
            }
            // The three links behind the current step fade: one step back gives red 255 × 3 / 4 =
            // 191 at thickness 1.2, two back 127 at 0.9, three back 63 at 0.6.
            for (int i = _tracePathStep - 1; i >= _tracePathStep - 3; i--)
            {
                if (i >= 0 && i < _tracePath.Count)
                {
                    DiagramLink link = _tracePath[i];
                    int color = 255 * (3 - (_tracePathStep - i) + 1) / 4;
                    DiagramLinkStyle style = link.Style as DiagramLinkStyle;
                    style.Stroke = new SolidBrush(Color.FromArgb(color, 0, 0));
                    style.StrokeThickness = Math.Max(0, 1.5f - 0.3f * (_tracePathStep - i));
                    style.HeadStroke = new SolidBrush(Color.FromArgb(color, 0, 0));
                    style.HeadStrokeThickness = Math.Max(0, 1.5f - 0.3f * (_tracePathStep - i));
                }
            }
            // The link four steps back has its style set to null, ending its highlight.
            int j = _tracePathStep - 3 - 1;
            if (j >= 0 && j < _tracePath.Count)
                _tracePath[j].Style = null;
            _diagram.Invalidate();
            // Running three steps past the path end lets the fade finish; on the last tick j is
            // the final link, so every path link has its style set to null by the time the timer
            // stops.
            if (_tracePathStep >= _tracePath.Count + 3)
                _tracePathTimer.Stop();
            _tracePathStep++;
        }

        private void OnERMTimer(object sender, EventArgs e)
        {
            // Only the node found by FindNode(2) is animated, and only if it is a ShapeNode.
            ShapeNode entity = _diagram.FindNode(2) as ShapeNode;
            if (entity != null)
            {
                // Alpha grows by 25 per tick for the pen and text and by 12 for the fill, so at
                // _animSteps 9 they reach 225 and 108.
                entity.Pen = new Pen(Color.FromArgb(25 * _animSteps, SystemColors.Highlight), 0);
                entity.Brush = new SolidBrush(Color.FromArgb(12 * _animSteps, entity.EffectivePen.Color));
                entity.TextBrush = new SolidBrush(Color.FromArgb(25 * _animSteps, SystemColors.HighlightText));
            }

            _animSteps++;

            // The animation ends when the counter reaches 10 after its increment, so the last
            // alpha applied uses 9; the node is then selected.
            if (_animSteps == 10)
            {
                if (entity != null)	entity.Selected = true;
                _ermTimer.Stop();
            }
        }

        private void TakeATourBtn(object sender, EventArgs e)
        {
            TourForm dlg = new TourForm();
            dlg.TheChart = _diagram;
            dlg.ShowDialog(this);
        }

        private void OnListMouseDown(object sender, MouseEventArgs e)
        {
            // SelectedIndex -1 means no item, so no drag starts.
            if (_dragList.SelectedIndex != -1)
                DoDragDrop(_dragList.Items[_dragList.SelectedIndex], DragDropEffects.Copy);
        }

        private void OnPictureMouseDown(object sender, MouseEventArgs e)
        {
            // The picture's image is the drag payload, offered for copying.
            DoDragDrop(_dragPicture.Image, DragDropEffects.Copy);
        }

        private void OnGenderChanged(object sender, EventArgs e)
        {
            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }
            // Only the first selected ShapeNode receives the tag; with none selected nothing
            // changes.
            if (nodes.Count == 0)
                return;            
                       
            ShapeNode shpNd = nodes[0] as ShapeNode;
            // Index 0 clears the tag, 1 and 2 set it; any other index leaves the tag as it was.
            switch (_genderCombo.SelectedIndex)
            {
                case 0:
                    shpNd.Tag = null;
                    break;
                case 1:
                    shpNd.Tag = "male";
                    break;
                case 2:
                    shpNd.Tag = "female";
                    break;
            }
        }

        private void AddPersonBtn(object sender, EventArgs e)
        {
            AddPersonForm dlg = new AddPersonForm();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                ShapeNode box = _diagram.Factory.CreateShapeNode(10, 10, 20, 25);
                // The caption node starts at x 30, the box's x of 10 plus its width of 20, and is
                // attached at the top right so it moves with the box.
                ShapeNode boxCaption = _diagram.Factory.CreateShapeNode(30, 10, 40, 25);
                boxCaption.AttachTo(box, AttachToNode.TopRight);
                // The box can only be moved, not resized; the caption is locked and follows it
                // through the attachment.
                box.EnabledHandles = AdjustmentHandles.Move;
                box.Image = dlg.PersonImage;
                box.ImageAlign = ImageAlign.Fit;
                boxCaption.Locked = true;
                boxCaption.Image = _backgroundImageList.Images[0];
                boxCaption.ImageAlign = ImageAlign.Stretch;
                // Name and dates go on separate lines of the caption text.
                boxCaption.Text = dlg.PersonName + "\n" + dlg.PersonDates;
            }
        }

        private void OutgoingBtn(object sender, EventArgs e)
        {
            // CheckAndClear must succeed before anything is recolored; nodes[0] is read below
            // without a count check, so this depends on it returning false when no ShapeNode is
            // selected.
            if (!CheckAndClear()) return;

            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }

            ShapeNode shpNode = nodes[0] as ShapeNode;
            foreach (DiagramLink dsl in shpNode.OutgoingLinks)
                dsl.Pen = new Pen(Color.Blue, 1) { CompoundArray = new float[] { 0, 0.3f, 0.7f, 1 } };
            _diagram.Invalidate();
        }

        private void ChildrenBtn(object sender, EventArgs e)
        {
            if (!CheckAndClear()) return;

            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }

            // Color children
            ShapeNode shpNode = nodes[0] as ShapeNode;
            foreach (DiagramLink dsl in shpNode.OutgoingLinks)
            {
                // The direct cast requires every link's destination to be a ShapeNode; the
                // three-band compound pen gives each child a triple outline.
                ShapeNode dest = (ShapeNode)dsl.Destination;
                dest.Pen = new Pen(Color.Blue, 2) { CompoundArray = new float[] { 0, 0.2f, 0.4f, 0.6f, 0.8f, 1 } };
            }
            _diagram.Invalidate();
        }

        private void ParentsBtn(object sender, EventArgs e)
        {
            if (!CheckAndClear()) return;

            DiagramNodeCollection nodes = new DiagramNodeCollection();
            foreach (DiagramNode node in _diagram.Selection.Nodes)
            {
                if (node is ShapeNode)
                    nodes.Add(node);
            }

            // Color parents
            ShapeNode shpNode = nodes[0] as ShapeNode;
            foreach (DiagramLink dsl in shpNode.IncomingLinks)
            {
                // Likewise, the origin of each incoming link must be a ShapeNode; parents receive
                // the same triple blue outline.
                ShapeNode origin = (ShapeNode)dsl.Origin;
                origin.Pen = new Pen(Color.Blue, 2) { CompoundArray = new float[] { 0, 0.2f, 0.4f, 0.6f, 0.8f, 1 } };
            }
            _diagram.Invalidate();
        }

#endregion
    }
}
