/*
 * Event handlers for the demo's main form that change how the diagram draws, edits and reacts to
 * clicks and drags depending on which demo step `CurrentStep` currently names. `diagram_DrawNode`
 * does the owner-drawing for shape nodes, with one branch per step. The click, double-click and
 * cell handlers open edit dialogs and change node bounds, layout traits or group visibility. The
 * serialize and deserialize handlers write and read a matching binary record for hosted
 * photo-album controls. The tree and button handlers move between steps by the order of the
 * `_steps` list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using MindFusion.Diagramming;
using MindFusion.Diagramming.Layout;
using MindFusion.Diagramming.WinForms;
using MindFusion.Layout;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Diagram drawing and node event handling

		/// <summary>
		/// Owner-draw callback for shape nodes. Nodes of other types and nodes with zero width or
		/// height are skipped.
		/// </summary>
		private void diagram_DrawNode(object sender, DrawNodeEventArgs e)
		{
			ShapeNode sn = e.Node as ShapeNode;
			if (sn != null)
			{
				if (e.Bounds.Width == 0 || e.Bounds.Height == 0)
					return;

				// `&&` binds tighter than `||`, so this branch runs for every node in the
				// genealogy step, but in the owner-draw step only for nodes whose `CustomDraw` is
				// `Additional`.
				if (CurrentStep == Step.FlowchartsGenealogy ||
					CurrentStep == Step.MiscOwnerDraw && sn.CustomDraw == CustomDraw.Additional)
				{
					// `sizeLeft` is the document-space width of one client pixel at the current
					// zoom, so the frame tiles keep a fixed on-screen size whatever the zoom.
					PointF ptTopLeft = _diagramView.ClientToDoc(new Point(0, 0));
					PointF ptBottomRight = _diagramView.ClientToDoc(new Point(1, 1));
					float sizeLeft = Math.Abs(ptBottomRight.X - ptTopLeft.X);

					Point p1 = new Point(0, 0);
					Point p2 = new Point(6, 22);

					PointF ptP1 = _diagramView.ClientToDoc(p1);
					PointF ptP2 = _diagramView.ClientToDoc(p2);

					// The client offset (6, 22) gives the frame thickness (`sizeTop`) and tile
					// length (`sizeMiddle`) in document units. For example, at 0.25 units per
					// pixel: sizeLeft=0.25, sizeTop=1.5, sizeMiddle=5.5, sizeBottom=8.5;
					// sizeMiddle then becomes 5.25, and the loop step is 5.0.
					float sizeTop = ptP2.X - ptP1.X;
					float sizeMiddle = ptP2.Y - ptP1.Y;
					float sizeBottom = sizeMiddle + 2 * sizeTop;

					sizeMiddle -= sizeLeft;

					// Edge tiles are repeated along the bounds, top and bottom here and left and
					// right below. Each step is shortened by two pixels' worth so that
					// neighbouring tiles overlap slightly.
					for (float xPos = e.Bounds.Left; xPos < e.Bounds.Right; xPos += (sizeMiddle - sizeLeft))
					{
						e.Graphics.DrawImage(_frameImageList.Images[1], new PointF(xPos, e.Bounds.Top));
						e.Graphics.DrawImage(_frameImageList.Images[5], new PointF(xPos, e.Bounds.Bottom - sizeTop));
					}

					for (float yPos = e.Bounds.Top; yPos < e.Bounds.Bottom; yPos += (sizeMiddle - sizeLeft))
					{
						e.Graphics.DrawImage(_frameImageList.Images[3], new PointF(e.Bounds.Left, yPos));
						e.Graphics.DrawImage(_frameImageList.Images[7], new PointF(e.Bounds.Right - sizeTop, yPos));
					}

					// The corners are drawn after the edge tiles so they cover the tile ends that
					// run into the corners.
					e.Graphics.DrawImage(_frameImageList.Images[0], new PointF(e.Bounds.Left, e.Bounds.Top));
					e.Graphics.DrawImage(_frameImageList.Images[2], new PointF(e.Bounds.Right - sizeTop, e.Bounds.Top));
					e.Graphics.DrawImage(_frameImageList.Images[4], new PointF(e.Bounds.Right - sizeTop, e.Bounds.Bottom - sizeTop));
					e.Graphics.DrawImage(_frameImageList.Images[6], new PointF(e.Bounds.Left, e.Bounds.Bottom - sizeTop));

					if (sn.Tag != null)
					{
						// A Tag of "male" selects gender image 0, and any other non-null Tag
						// selects image 1. The image's top-left sits `sizeBottom` inside the
						// bottom-right corner.
						if (sn.Tag.ToString() == "male")
						{
							e.Graphics.DrawImage(_genderImageList.Images[0], new PointF(e.Bounds.Right - sizeBottom, e.Bounds.Bottom - sizeBottom));
						}
						else
						{
							e.Graphics.DrawImage(_genderImageList.Images[1], new PointF(e.Bounds.Right - sizeBottom, e.Bounds.Bottom - sizeBottom));
						}
					}
				}
				else if (CurrentStep == Step.MiscOwnerDraw)
				{
					switch (sn.CustomDraw)
					{
						case CustomDraw.Full:
						{
							if (sn.Shape == MindFusion.Diagramming.Shapes.Ellipse)
							{
								for (int j = 0; j < 5; j++)
								{
									RectangleF r = e.Bounds;
									// Each ring shrinks by (4-j)/5 of the half-size, so the five
									// ellipses have widths 0.2W, 0.4W, 0.6W, 0.8W and W.
									r.Inflate(-(e.Bounds.Width / 2) * (4 - j) / 5f, -(e.Bounds.Height / 2) * (4 - j) / 5f);
									if (e.Shadow)
										e.Graphics.DrawEllipse(_shadowPen, r);
									else
										e.Graphics.DrawEllipse(_pen, r);
								}
							}
							else 
							{
								// The shadow pass and the normal pass use different images, and
								// only the normal pass adds a hairline border (a width-0 pen draws
								// one device pixel wide).
								if (e.Shadow == true)
									e.Graphics.DrawImage(_sImage, e.Bounds);
								else
								{
									e.Graphics.DrawImage(_tImage, e.Bounds);

									Pen p = new Pen(Color.Black, 0);
									e.Graphics.DrawRectangle(p, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
									p.Dispose();
								}

							}
							break;
						}
						case CustomDraw.AdditionalOverlay:
						{
							// The overlay image is stretched over the node bounds.
							e.Graphics.DrawImage(_shadow, e.Bounds);
							break;
						}
					}
				}
				else if (CurrentStep == Step.FlowchartsFlowchart)
				{	
					// The text is painted with a gradient at 80 degrees. It starts from the node
					// brush's color (White is passed as the second argument to `BrushToColor`) and
					// ends at the pen color.
					Brush textBrush = new LinearGradientBrush(e.Bounds, BrushToColor(sn.EffectiveBrush, Color.White), sn.EffectivePen.Color, 80);
					e.Graphics.DrawString(sn.Text, sn.EffectiveFont, textBrush, e.Bounds);
					textBrush.Dispose();
				}
				else if (CurrentStep == Step.LinksCustomDraw)
				{
					// Nothing is drawn in the shadow pass for this step.
					if (e.Shadow)
						return;

					// Fill the the Ellipse with some semi transparent brush.
					Brush shadow = new SolidBrush(Color.FromArgb(125, 128, 128, 128));
                    e.Graphics.FillEllipse(shadow, e.Bounds); 
										
					// The percent is saved in the Tag property of the node.
					float percent = (float)sn.Tag;

					Brush nodeBrush = sn.EffectiveBrush.CreateGdiBrush(e.Bounds);

					// For example, a node 40 units high with percent 25 is filled over its bottom
					// 10 units.
					float height = e.Bounds.Height * percent / 100;

					// Clip the rectangle of the Ellipse that will be filled with the color.
					RectangleF rect = new RectangleF(e.Bounds.X, e.Bounds.Bottom - height, e.Bounds.Width, height);

					// The graphics state is saved before clipping and restored before the outline
					// is drawn, so the outline is not cut by the fill clip.
					GraphicsState gState = e.Graphics.Save();
					e.Graphics.SetClip(rect, CombineMode.Replace);

					e.Graphics.FillEllipse(nodeBrush, e.Bounds);

					e.Graphics.Restore(gState);
					
					// Draw the outline of the Ellipse.
					System.Drawing.Pen pen = new System.Drawing.Pen(sn.EffectivePen.Color, sn.EffectivePen.Width);				
					e.Graphics.DrawEllipse(pen, e.Bounds);
					pen.Dispose();

					nodeBrush.Dispose();
					shadow.Dispose();
				}
				else if (CurrentStep == Step.Overview)
				{
					// The shadow pass draws a slanted "floor" parallelogram. A null `ShadowBrush`
					// sends the shadow pass to the image branch instead.
					if (e.Shadow && sn.ShadowBrush != null)
					{
						RectangleF rFloor = e.Bounds;
						rFloor.X = 0;
						rFloor.Y = 0;
						// The rectangle is moved to the origin before the points are built. For a
						// node of width W and height 30, offset is 10 and the points are (0,30),
						// (10,20), (W+10,20), (W,30), closed back to the start.
						float offset = rFloor.Height / 3;

						PointF[] floorPoints = new PointF[5];
						floorPoints[0] = new PointF(rFloor.Left, rFloor.Bottom);
						floorPoints[1] = new PointF(rFloor.Left + offset, rFloor.Bottom - offset);
						floorPoints[2] = new PointF(rFloor.Right + offset, rFloor.Bottom - offset);
						floorPoints[3] = new PointF(rFloor.Right, rFloor.Bottom);
						floorPoints[4] = floorPoints[0];

						Brush floorBrush = sn.EffectiveShadowBrush.CreateGdiBrush(rFloor);
						e.Graphics.FillPolygon(floorBrush, floorPoints);
						floorBrush.Dispose();
					}
					else
					{
						RectangleF getBounds = e.Bounds;
						Image image = (e.Node as ShapeNode).Image;
						ImageAttributes attr = new ImageAttributes();
						// Setting `Matrix33` to 0.85 scales every pixel's alpha to 85%, so the
						// node image is drawn slightly see-through. The destination rectangle is
						// truncated to whole numbers.
						ColorMatrix mtx = new ColorMatrix();
                        mtx.Matrix33 = 0.85f;
                        attr.SetColorMatrix(mtx);
						e.Graphics.DrawImage(image, new Rectangle((int)(getBounds.Left), (int)(getBounds.Top),
							(int)(getBounds.Width), (int)(getBounds.Height)), 0, 0, image.Width, image.Height,
							GraphicsUnit.Pixel, attr);
					}
				}
				else if (CurrentStep == Step.LayoutsForceDirectedCircular)
				{
					if (!e.Bounds.IsEmpty)
					{
						using (GraphicsPath gp = new GraphicsPath())
						{
							gp.AddEllipse(e.Bounds);
							// This is a radial gradient with its yellow highlight at 2/5 of the
							// width and height from the top-left, fading to dark grey at the rim.
							using (PathGradientBrush circle = new PathGradientBrush(gp))
							{
								circle.CenterColor = Color.Yellow;
								circle.CenterPoint = new PointF(
									e.Bounds.X + e.Bounds.Width * 2 / 5,
									e.Bounds.Y + e.Bounds.Height * 2 / 5);
								circle.SurroundColors = new Color[] { Color.FromArgb(75, 75, 75)  };
								e.Graphics.FillPath(circle, gp);
								using (Pen pen = new Pen(Color.Black, 0))
								{
									e.Graphics.DrawEllipse(pen, e.Bounds);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Activation is only handled for control-hosting nodes. In the photo album step, the group
		/// containing the node is searched.
		/// </summary>
		private void diagram_NodeActivated(object sender, NodeEventArgs e)
		{
			if (e.Node is ControlNode)
			{
				OnActiveChanged(sender, e);
				if (CurrentStep == Step.ControlHostingPhotoAlbum)
				{
					// bring the photo album to front if the record is selected
					Group g = _diagram.FindGroup(e.Node);
					if (g == null)
						return;

					// The first attached node whose Tag starts with "Album" has its control
					// brought to front. Each Tag checked must be a non-null string, or the cast or
					// `StartsWith` fails.
					foreach (DiagramNode n in g.AttachedNodes)
					{
						if (((string)n.Tag).StartsWith("Album"))
						{
							((ControlNode)n).Control.BringToFront();
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// In the spanning-table step, text editing is cancelled for every cell except row 3,
		/// column 0.
		/// </summary>
		private void diagram_CellTextEditing(object sender, CellValidationEventArgs e)
		{
			if (CurrentStep == Step.TablesSpanning)
			{
				if (e.Row != 3 || e.Column != 0)
					e.Cancel = true;
			}
	
		}

		private void diagram_NodeDoubleClicked(object sender, NodeEventArgs e)
		{
			// A double-click on a tree node opens the edit form. The form edits the item under the
			// mouse if there is one, or else the node caption.
			TreeViewNode tviNode = e.Node as TreeViewNode;
			if (tviNode != null)
			{	
				if (CurrentStep == Step.NodesTreeNodes)
				{
					TreeViewItem item = tviNode.ItemFromPoint(e.MousePosition);
					if (item != null)
					{
						if (e.MouseButton == MouseButtons.Left)
						{
							AddTreeViewItemForm form = new AddTreeViewItemForm(true);
							form.Text = "Edit Tree Item";
							form.ItemLabel = item.Label;

							if (item.LabelBrush is MindFusion.Drawing.SolidBrush)
								form.ItemColor = (item.LabelBrush as MindFusion.Drawing.SolidBrush).Color;

							// `Tag` holds the image index as a boxed int, and 0 is used when it is
							// null.
							form.ItemImageIndex = item.Tag != null ? (int) item.Tag : 0;

							if (form.ShowDialog(this) == DialogResult.OK)
							{
								item.Label = form.ItemLabel;

								// The label color is replaced only when the form returns a
								// non-empty color.
								if (!form.ItemColor.IsEmpty)
									item.LabelBrush = new MindFusion.Drawing.SolidBrush(form.ItemColor);

								item.Image = form.ItemImage;
								item.Tag = form.ItemImageIndex;
							}
						}
					}
					else
					{
						if (e.MouseButton == MouseButtons.Left)
						{
							AddTreeViewItemForm form = new AddTreeViewItemForm(true);
							form.Text = "Edit Tree Node";
							form.ItemLabel = tviNode.Caption;

							if (tviNode.TextBrush is MindFusion.Drawing.SolidBrush)
								form.ItemColor = (tviNode.TextBrush as MindFusion.Drawing.SolidBrush).Color;

							form.ItemImageIndex = tviNode.Tag != null ? (int)tviNode.Tag : 0;

							if (form.ShowDialog(this) == DialogResult.OK)
							{
								tviNode.Caption = form.ItemLabel;

								if (!form.ItemColor.IsEmpty)
									tviNode.TextBrush = new MindFusion.Drawing.SolidBrush(form.ItemColor);

								tviNode.CaptionImage = form.ItemImage;
								tviNode.Tag = form.ItemImageIndex;
							}
						}
					}
				}
			}

			// In the database step, a double-click on a table's caption area toggles it between
			// collapsed and full height.
			TableNode tNode = e.Node as TableNode;
			if (tNode != null)
			{
				if (CurrentStep == Step.TablesDatabase)
				{
					if ((e.MousePosition.Y - tNode.Bounds.Y) < tNode.CaptionHeight)
					{
						// `Tag` stores the full height as a boxed float while the table is
						// collapsed. A null, zero or non-float Tag counts as expanded.
						bool isEmpty = false;
						if (tNode.Tag == null)
							isEmpty = true;
						else if (tNode.Tag is float)
						{
							if ((float)tNode.Tag == 0)
								isEmpty = true;
						}
						else if (!(tNode.Tag is float))
						{
							isEmpty = true;
						}

						if (isEmpty)
						{
							// The current height is saved before the bounds are shrunk to the
							// caption height.
							tNode.Tag = tNode.Bounds.Height;
							RectangleF r = tNode.Bounds;
							r.Height = tNode.CaptionHeight;
							tNode.Bounds = r;
						}
						else
						{
							RectangleF r = tNode.Bounds;
							r.Height = (float)tNode.Tag;
							tNode.Bounds = r;
							// `Tag` is cleared after restoring, so the next double-click collapses
							// the table again.
							tNode.Tag = null;
						}
					}
				}
			}

			// This runs for every double-click, whatever the node type or step.
			diagram_NodeClickedOrDoubleClicked(e);
		}

		/// <summary>
		/// In the hierarchical layout step, a right button on a shape node shifts its layer index.
		/// Ctrl lowers it by one and no modifier raises it by one.
		/// </summary>
		private void diagram_NodeClickedOrDoubleClicked(NodeEventArgs e)
		{
			ShapeNode sn = e.Node as ShapeNode;
			if (sn != null)
			{
				if (CurrentStep == Step.LayoutsStructuralHierarchical)
				{
					// increase or decrease the layer index of sn
					if (e.MouseButton == MouseButtons.Right)
					{
						// A node without the trait gets level 0 unchanged. For example, a trait of
						// 2 with Ctrl held becomes 1, and the node text shows "1".
						int level = 0;
						if (sn.LayoutTraits.Contains(HierarchicalLayoutTraits.LayerIndex))
						{
							level = Convert.ToInt32(sn.LayoutTraits[HierarchicalLayoutTraits.LayerIndex]);
							if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
								--level;
							else
								++level;
						}
						sn.LayoutTraits[HierarchicalLayoutTraits.LayerIndex] = level;

						sn.Text = level.ToString();
					}
				}
			}
		}

		private void diagram_LinkCreated(object sender, LinkEventArgs e)
		{
			if (CurrentStep == Step.LayoutsForceDirectedGrid)
			{
				// The head pen is cloned from the link's effective pen so that changing it leaves
				// the link's own pen untouched. It is then made a plain hairline.
				e.Link.HeadPen = e.Link.EffectivePen.Clone() as MindFusion.Drawing.Pen;
				e.Link.HeadPen.CompoundArray = null;
				e.Link.HeadPen.Width = 0;
			}
			else if (CurrentStep == Step.LinksCustomDraw)
			{
				// Store the percent in the Tag property of the link.
				e.Link.Tag = 0f;
				// New links in this step are drawn entirely by custom drawing.
				e.Link.CustomDraw = CustomDraw.Full;
			}
		}

		#endregion

		/// <summary>
		/// `UpdateSelectedObject` is called first on every click.
		/// </summary>
		private void diagram_Clicked(object sender, DiagramEventArgs e)
		{
			UpdateSelectedObject();
			if (e.MouseButton == MouseButtons.Left)
			{
				if (CurrentStep == Step.NetworkingNetSample)
				{
					// The combo index picks both the network image and whether a node is created.
					// -1 means nothing is selected.
					int netOffset = _objectsCombo.SelectedIndex;
					if (netOffset != -1)
					{
						// The node starts at 1×1 and is then resized to its image. Only the move
						// handle is enabled.
						ShapeNode sn = _diagram.Factory.CreateShapeNode(e.MousePosition, new SizeF(1, 1));
						sn.Image = _netImageList.Images[netOffset];
						sn.ResizeToFitImage();
						sn.Transparent = true;
						sn.EnabledHandles = AdjustmentHandles.Move;

						if (_textCheck.Checked && _textEdit.Text != "")
						{
							// The caption node is placed 10 units left of the click, just below
							// the image node, 20 units wider and 5 high. Attaching it at the
							// bottom-right makes it follow the node, and locking it stops it from
							// being edited on its own.
							ShapeNode comment = _diagram.Factory.CreateShapeNode(e.MousePosition.X - 10, e.MousePosition.Y + sn.Bounds.Height, sn.Bounds.Width + 20, 5);
							comment.AttachTo(sn, AttachToNode.BottomRight);

							comment.Locked = true;
							comment.Transparent = true;
							comment.Text = _textEdit.Text;
						}
					}
				}
			}
			else if (e.MouseButton == MouseButtons.Right)
			{
				if (CurrentStep == Step.NetworkingNetSample ||
					CurrentStep == Step.NetworkingReadyDiagram)
				{
					// A right-click in either networking step clears the selection.
					_diagram.Selection.Clear();

				}
			}

			_diagram.FocusedComponent = null;
		}

		// drag and drop of images
		private void diagramView_DragDrop(object sender, DragEventArgs e)
		{
			// The drop point arrives in screen coordinates and is converted to client coordinates,
			// then to document coordinates.
			Point pt = _diagramView.PointToClient(new Point(e.X, e.Y));
			PointF docPoint = _diagramView.ClientToDoc(new Point(pt.X, pt.Y));

			// The formats are checked in order: bitmap, then text, then `ImageDragData`, so only
			// the first match is used.
			if ( e.Data.GetDataPresent( DataFormats.Bitmap ) )
			{
				Image img = (Image)e.Data.GetData( DataFormats.Bitmap );

				ShapeNode sn = _diagram.Factory.CreateShapeNode(docPoint.X, docPoint.Y, 10, 10);
				// The dropped bitmap is copied into a new `Bitmap` instead of being assigned
				// directly.
				sn.Image = new Bitmap( img );
				sn.ResizeToFitImage( );
				sn.Transparent = true;
			}
			else if ( e.Data.GetDataPresent( DataFormats.Text ) )
			{
				String textData = (String)e.Data.GetData( DataFormats.Text );
				ShapeNode node = _diagram.Factory.CreateShapeNode(docPoint.X, docPoint.Y, 30, 5);
				node.Text= textData;
			}
			else if (e.Data.GetDataPresent(typeof(ImageDragData)))
			{
				ImageDragData imageData = e.Data.GetData(typeof(ImageDragData)) as ImageDragData;

				// The node is centered on the drop point at the drag data's size. It is rotatable,
				// and its image and text turn with it.
				ShapeNode sn = _diagram.Factory.CreateShapeNode(
					docPoint.X - imageData.Size.Width / 2,
					docPoint.Y - imageData.Size.Height / 2,
					imageData.Size.Width,
					imageData.Size.Height);
				sn.Image = imageData.Image;
				sn.ImageAlign = MindFusion.Drawing.ImageAlign.Fit;
				sn.Transparent = true;
				sn.RotateImage = true;
				sn.RotateText = true;
				sn.Shape = Shape.FromId("Rectangle");
				sn.EnabledHandles |= AdjustmentHandles.Rotate;
			}
		}

		/// <summary>
		/// A drop is only delivered when the effect is not None, so the formats accepted here must
		/// match those handled in `diagramView_DragDrop`.
		/// </summary>
		private void diagramView_DragOver(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent( DataFormats.Bitmap ) ||
				 e.Data.GetDataPresent( DataFormats.Text ) )
			{
				e.Effect = DragDropEffects.Copy;
			}
			else if (e.Data.GetDataPresent(typeof(ImageDragData)))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
			
		// controls on model
		private void diagramView_PaintControl(object sender, PaintControlEventArgs e)
		{
			// By default the control is painted normally. When `_controlContents` is set, the
			// listed control types are replaced by that image stretched over the paint rectangle.
			e.Handled = false;
			if (_controlContents != null)
			{
				if (e.Node.Control is TextBox ||
					e.Node.Control is ListBox ||
					e.Node.Control is Panel ||
					e.Node.Control is ListView ||
					e.Node.Control is PhotoAlbumRecord ||
					e.Node.Control is RichEdit ||
					e.Node.Control is WebBrowser)
				{
					e.Graphics.DrawImage(_controlContents, e.PaintRect);
					e.Handled = true;
				}	
			}
		}

		private void diagramView_DeserializeControl(object sender, ControlNodeEventArgs e)
		{
			if (CurrentStep == Step.ControlHostingPhotoAlbum)
			{
				if (e.Node.Control == null)
					return;
				// The reads must follow the same order as `diagramView_SerializeControl`: the type
				// string first, then the fields for that type.
				BinaryReader reader = new BinaryReader(e.Stream);
				string type = reader.ReadString();

				if (type == "Main")
				{
					PhotoAlbumRecord record = (PhotoAlbumRecord)e.Node.Control;
					// `LoadImage` reads from the same stream between the reader's calls, so the
					// image bytes sit between the type string and the reference id.
					record.Image = LoadImage(e.Stream);

					string refId = reader.ReadString();
					// The record is registered under its host reference id in `hostRefMap`. A
					// repeated id replaces the earlier entry.
					hostRefMap[refId] = record;
				}
				else if (type.StartsWith("Album"))
				{
					PhotoAlbum album = (PhotoAlbum)e.Node.Control;

					// The page count is followed by one image, text and angle per page, then the
					// current page index.
					int size = reader.ReadInt32();
					for (int i = 0; i < size; i++)
					{
						PhotoAlbum.Page page = new PhotoAlbum.Page();
						page.Image = LoadImage(e.Stream);
						page.Text = reader.ReadString();
						page.Angle = reader.ReadSingle();
						album.Pages.Add(page);
					}
					
					album.CurrentPage = reader.ReadInt32();					
				}
			}
		}

		private void diagramView_SerializeControl(object sender, ControlNodeEventArgs e)
		{
			if (CurrentStep == Step.ControlHostingPhotoAlbum)
			{
				if (e.Node.Control == null)
					return;
				// The record layout is: a type string, then for "Main" an image and the host Tag
				// string. For an "Album…" tag it is the tag, the page count, the per-page image,
				// text and angle, and then `CurrentPage`.
				BinaryWriter writer = new BinaryWriter(e.Stream);

				if ((string)e.Node.Tag == "Main")
				{
					PhotoAlbumRecord record = (PhotoAlbumRecord)e.Node.Control;

					writer.Write("Main");
					SaveImage(e.Stream, record.Image);

					writer.Write((string)record.Host.Tag); // host record reference
				}
				else if (((string)e.Node.Tag).StartsWith("Album"))
				{
					PhotoAlbum album = (PhotoAlbum)e.Node.Control;
					writer.Write((string)e.Node.Tag);

					writer.Write(album.Pages.Count);
					foreach (PhotoAlbum.Page page in album.Pages)
					{
						SaveImage(e.Stream, page.Image);
						writer.Write(page.Text);
						writer.Write(page.Angle);
					}

					writer.Write(album.CurrentPage);
				}
				else 
				{
					// Other nodes write only "invalid", which neither deserialize branch matches,
					// so nothing more is read for them.
					writer.Write("invalid");
				}
			}
		}
		
		private void diagram_CellClicked(object sender, CellEventArgs e)
		{
			TableNode table = e.Table;
			if (table != null)
			{
				switch (CurrentStep)
				{
					case Step.NodesTreeNodes:
					{
						if(e.MouseButton == MouseButtons.Right)
						{
							// In the tree-nodes step, a right-click makes the clicked cell span
							// two rows.
							e.Cell.RowSpan = 2;
						}
					}
					break;
					case Step.TablesSpanning:
					{
						if (e.MouseButton == MouseButtons.Left)
						{
							if(e.Column == 0)
							{
								// Only cell (0,0) opens the image picker. A load failure is
								// reported instead of being thrown.
								if(e.Row == 0)
								{
									OpenFileDialog dlgOpen = new OpenFileDialog();
									dlgOpen.Filter = "Images|*.jpg; *.bmp; *.png; *.gif|All files|*.*";
									dlgOpen.Title = "Select image";

									if (dlgOpen.ShowDialog(this) == DialogResult.OK)
									{
										try
										{						
											Image img = Image.FromFile(dlgOpen.FileName);
											e.Table[0, 0].Image = img;
										}
										catch
										{
											MessageBox.Show("Failed to load image.");
										}
									}
								}
							}
							else if(e.Column == 1)
							{
								switch(e.Row)
								{
									case 0:
									{
										MessageBox.Show("Personal data");
										break;
									}
									case 1:
									{
										MessageBox.Show("Bank account");
										break;
									}
									case 2:
									{
										MessageBox.Show("Property");
										break;
									}
								}
							}
						}
					}
					break;
					case Step.TablesPatient:
					{
						// The first table captioned "Patients" is found by a linear scan of the
						// nodes.
						TableNode tNode = null;
						foreach (DiagramNode node in _diagram.Nodes)
						{
							TableNode tblNode = node as TableNode;
							if (tblNode!= null && tblNode.Caption == "Patients")
							{
								tNode = tblNode;
								break;
							}
						}

						// the patients table has scroll bars
						if (tNode == table)
						{
							int scrollPos = table.CurrentScrollRow;
							// The clicked row is (mouse Y − top − caption height) / row height,
							// truncated, plus the scroll offset. For example, (30−10−5)/6 → 2,
							// plus scroll 3, gives row 5.
							int clickOffset = (int)((e.MousePosition.Y - tNode.Bounds.Y - table.CaptionHeight) /
								table.RowHeight) + scrollPos;
                            
							// hide everything
							foreach (Group group in _diagram.Groups)
							{
								// Every group is hidden first. The group at the clicked row's
								// index is then shown, which relies on the groups being in the
								// same order as the patient rows.
								group.Visible = false;
							}

							// show the details of the patient that is clicked
							if (clickOffset >= 0 && clickOffset < table.Rows.Count)
							{
								_diagram.Groups[clickOffset].Visible = true;
							}
						}
					}
					break;
				}
			}
		}

		private void diagram_CellDoubleClicked(object sender, CellEventArgs e)
		{
			TableNode table = e.Table;
			if (CurrentStep == Step.TablesDatabase)
			{
				// edit field type and name
				int row = e.Row;
				if (row < table.Rows.Count)
				{
					AddFieldForm dlg = new AddFieldForm();
					dlg.Text = "Modify field";
					// Column 0 holds the field type and column 1 holds the field name.
					dlg.FieldTypeText = table[0, row].Text;
					dlg.FieldName = table[1, row].Text;
					dlg.AcceptBtnText = "Accept";

					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						table[0, row].Text = dlg.FieldTypeText;
						table[1, row].Text = dlg.FieldName;
					}

					// prevent the default action for row double click
					e.PreventNodeEvent = true;
				}
			}
		}

		private void _stepsList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Programmatic selection reports `TreeViewAction.Unknown`. The button handlers call
			// `ChangeStep` themselves after setting `SelectedNode`, so this check stops the step
			// from changing twice.
			if (e.Action != TreeViewAction.Unknown)
			{
				ChangeStep();
			}
		}

		// synchronize the + - states in the tree and the icons
		private void _stepsList_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			// Image index 1 shows the collapsed icon and index 0 the expanded one.
			e.Node.ImageIndex = 1;
			e.Node.SelectedImageIndex = 1;
		}

		private void _stepsList_AfterExpand(object sender, TreeViewEventArgs e)
		{
			e.Node.ImageIndex = 0;
			e.Node.SelectedImageIndex = 0;
		}
		
		private void _examplesLabel_Click(object sender, EventArgs e)
		{

		}

		private void _diagramViewPropsLabel_Click(object sender, EventArgs e)
		{

		}

		private void _selectedPropsLabel_Click(object sender, EventArgs e)
		{

		}

		private void _btnPrevious_Click(object sender, EventArgs e)
		{
			TreeNode tn = _stepsList.SelectedNode;
			if (tn == null)
				return; // cannot happen

			// A selected folder node is replaced by its first leaf, and the step before that leaf
			// in `_steps` is selected.
			if (tn.Nodes.Count > 0)
				while (tn.Nodes.Count > 0)
					tn = tn.Nodes[0];

			int pos = _steps.IndexOf(tn);
			if (pos == -1 || pos == 0) // the current tree node was not registered or it is the first one
				return; // cannot happen

			_stepsList.SelectedNode = _steps[pos - 1];
			ChangeStep();
		}

		private void _btnRight_Click(object sender, EventArgs e)
		{
			TreeNode tn = _stepsList.SelectedNode;
			if (tn == null)
				return; // cannot happen

			// if root node is selected, select first child
			if (tn.Nodes.Count > 0)
			{
				// When a folder node is selected, the first leaf under it is selected. A leaf
				// moves on to the next entry in `_steps`, and nothing happens on the last one.
				while (tn.Nodes.Count > 0)
					tn = tn.Nodes[0];

				_stepsList.SelectedNode = tn;
				ChangeStep();
			}
			else
			{
				int pos = _steps.IndexOf(tn);
				if (pos == -1 || pos == _steps.Count - 1) // the current tree node was not registered or it is the last one
					return; // cannot happen

				_stepsList.SelectedNode = _steps[pos + 1];
				ChangeStep();
			}
		}
	}
}
