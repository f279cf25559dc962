/*
 * Handles the demo form's menu, toolbar and sample-step buttons by reading UI state and driving
 * the shared _diagram model and its _diagramView. The UI state includes combo selections, the
 * active item, the selection, the current step and the language. Some sample actions build
 * composite structures directly: a table node with locked handle nodes and per-row anchor
 * patterns, or a control node grouped with a hidden album node. The popup handlers recompute
 * Enabled and Checked each time a menu opens, so menus mirror the current diagram, undo history
 * and ruler. A foreground draw handler paints a banner during one sample step only.
 */
using System;
using System.Drawing;
using System.Drawing.Design;

using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using MindFusion.Diagramming;
using MindFusion.Diagramming.Export.Visio;

using MindFusion.Diagramming.Layout;
using MindFusion.Drawing;

using MindFusion.Diagramming.Design;
using MindFusion.Diagramming.Serialization;

using MindFusion.Diagramming.Import.Visio;
using System.Windows.Forms.Design;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// This is the main form of the Diagramming Demo.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Sample Automation

        /// <summary>
        /// Arranges the whole diagram as a left-to-right tree with polyline links, showing wait
        /// cursors and a progress bar while the synchronous Arrange call runs on the UI thread.
        /// </summary>
        private void _layoutBtn9_Click(object sender, EventArgs e)
		{
			// The view keeps its own cursor, so both the form and the view are switched and later
			// restored.
			Cursor = Cursors.WaitCursor;
			_diagramView.Cursor = Cursors.WaitCursor;

			var layout = new TreeLayout(null,TreeLayoutType.Unconstrained,false,
				TreeLayoutLinkType.Polyline,TreeLayoutDirections.LeftToRight,
				15f,0,false,new SizeF(5,5), true);

			// The combo index is cast straight to TreeLayoutBalance, so the combo's item order
			// must match the enum's value order.
			layout.Balance = (TreeLayoutBalance)_balanceCombo.SelectedIndex;

            // The progress bar is reset and shown before Arrange, because the progress callback
            // updates it during the call.
            layout.Progress = OnLayoutProgress;
            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
                
			layout.Arrange(_diagram);
            _progress.Hide();

            // Refits the document bounds to the rearranged items.
            _diagram.ResizeToFitItems(5f, false);
			_diagramView.Cursor = Cursors.Default;
			Cursor = Cursors.Default;
		}

        /// <summary>
        /// Builds an entity table only when the dialog returns OK. The table has a caption, three
        /// data rows, four columns and three locked handle nodes in a bottom strip, and each row
        /// gets anchors for its input and output.
        /// </summary>
        private void OnCreateEntityBtn(object sender, EventArgs e)
        {
            AddEntityForm form = new AddEntityForm();
            if (form.ShowDialog(this) != DialogResult.OK)
                return;

            // determine default table size
            float rh = _diagram.TableRowHeight;
            float ch = _diagram.TableCaptionHeight;
            // Caption plus four row heights: three data rows and one extra strip of height rh
            // where the handles sit; with ch = 5 and rh = 6 this gives 5 + 24 = 29.
            float height = ch + 4 * rh;

            // create table node
            TableNode table = _diagram.Factory.CreateTableNode(5, 5, 30 + 2 * rh, height);
            table.Caption = form.EntityName;
            table.Tag = form.EntityDescription;     // description

            // create control handles
            RectangleF tb = table.Bounds;
            // Each handle is an rh-by-rh square in the bottom strip: the first at Left + 1.4, the
            // second at Left + 2 + rh, the third at Right - 2 - rh. Attaching makes them move with
            // the table, and Locked keeps them from being edited on their own.
            ShapeNode handle = _diagram.Factory.CreateShapeNode(tb.Left + 1.4f, tb.Bottom - rh, rh, rh);
            handle.Transparent = true;
            handle.Image = _generalImageList.Images[2];
            handle.ImageAlign = ImageAlign.Center;
            handle.AttachTo(table, AttachToNode.TopRight);
            handle.Locked = true;
            handle.Tag = 1;     // Add Column

            handle = _diagram.Factory.CreateShapeNode(tb.Left + 2 + rh, tb.Bottom - rh, rh, rh);
            handle.Transparent = true;
            handle.Image = _generalImageList.Images[3];
            handle.ImageAlign = ImageAlign.Center;
            handle.AttachTo(table, AttachToNode.TopRight);
            handle.Locked = true;
            handle.Tag = 2;     // Remove Column

            handle = _diagram.Factory.CreateShapeNode(tb.Right - 2 - rh, tb.Bottom - rh, rh, rh);
            handle.Transparent = true;
            handle.Image = _generalImageList.Images[4];
            handle.ImageAlign = ImageAlign.Center;
            handle.AttachTo(table, AttachToNode.TopRight);
            handle.Locked = true;
            handle.Tag = 3;     // Remove Row

            // adjust table appearance
            MindFusion.Drawing.LinearGradientBrush gb = new MindFusion.Drawing.LinearGradientBrush(
                Color.LightBlue, Color.LightBlue, 90);
            // Stops 1 and 2 share the position ch / height, giving a hard edge at the caption's
            // bottom. The caption area blends from LightBlue towards Black, and the body is solid
            // LightBlue; with ch = 5 and height = 29 the edge falls at about 0.172.
            ColorBlend cbl = new ColorBlend(4);
            cbl.Colors[0] = Color.LightBlue;
            cbl.Colors[1] = Color.Black;
            cbl.Colors[2] = Color.LightBlue;
            cbl.Colors[3] = Color.LightBlue;
            cbl.Positions[0] = 0;
            cbl.Positions[1] = ch / height;
            cbl.Positions[2] = ch / height;
            cbl.Positions[3] = 1;
            gb.InterpolationColors = cbl;
            table.Brush = gb;
            // RowCount and ColumnCount must be set before the column widths and cells below are
            // accessed; cells are indexed as [column, row].
            table.RowCount = 3;
            table.ColumnCount = 4;
            table.Scrollable = false;
            table.EnabledHandles = AdjustmentHandles.Move;
            table.CellFrameStyle = CellFrameStyle.None;
            table.HandlesStyle = HandlesStyle.MoveOnly;

            table.Columns[0].Width = rh;
            table.Columns[3].Width = rh;
            table.Columns[1].Width = 15;
            table.Columns[2].Width = 15;
            table.Shape = SimpleShape.RoundedRectangle;
            table.CaptionBrush = new MindFusion.Drawing.SolidBrush(Color.White);

            // Both anchors sit at the node's centre (50, 50) and differ only in their two boolean
            // flags and mark style; rows with an input get op1 and rows with an output get op2.
            AnchorPoint op1 = new AnchorPoint(50, 50, true, false, Color.Red, 0);
            AnchorPoint op2 = new AnchorPoint(50, 50, false, true, Color.Red, 3);
            ArrayList pattern = new ArrayList();

            // Three passes, one per data row, matching RowCount.
            for (int i = 0; i < 3; i++)
            {
                // The list is reused per row, and each anchor is cloned so every row's pattern
                // owns its own points.
                pattern.Clear();
                // A null input leaves columns 0 and 1 blank; otherwise column 0 shows image 0 and
                // column 1 the input text.
                if (form.GetInput(i) != null)
                {
                    table[0, i].ImageAlign = ImageAlign.Center;
                    table[0, i].Image = _generalImageList.Images[0];
                    table[1, i].Text = form.GetInput(i);
                    pattern.Add(op1.Clone());
                }

                // Outputs mirror inputs: image 1 in column 3, right-aligned text in column 2.
                if (form.GetOutput(i) != null)
                {
                    table[3, i].ImageAlign = ImageAlign.Center;
                    table[3, i].Image = _generalImageList.Images[1];
                    table[2, i].Text = form.GetOutput(i);
                    table[2, i].TextFormat.Alignment = StringAlignment.Far;
                    pattern.Add(op2.Clone());
                }

                // A row with neither input nor output gets an empty anchor pattern.
                table.Rows[i].AnchorPattern = new AnchorPattern(
                    (AnchorPoint[])pattern.ToArray(typeof(AnchorPoint)));
            }
        }

        private void OnLoadStencilBtn(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
            // The dialog opens in the stencil folder and lists .vsx files first.
            dlg.InitialDirectory = VisioStencilRoot;
			dlg.Filter = "Visio Stencils (*.vsx)|*.vsx|All Files|*.*||";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				LoadVisioStencil(dlg.FileName);
			}
		}

        /// <summary>
        /// Maps the combo index to the control type used for new control nodes. Any index outside 0
        /// to 6, such as -1 with nothing selected, leaves null, and null is assigned as the
        /// default.
        /// </summary>
        private void OnControlTypeChanged(object sender, EventArgs e)
        {
            Type controlType = null;
            switch (_controlTypeCombo.SelectedIndex)
            {
            case 0: controlType = typeof(Button); break;
            case 1: controlType = typeof(TextBox); break;
            case 2: controlType = typeof(Label); break;
            case 3: controlType = typeof(CheckBox); break;
            case 4: controlType = typeof(ListView); break;
            case 5: controlType = typeof(MonthCalendar); break;
            case 6: controlType = typeof(DiagramView); break;
            }
            _diagramView.DefaultControlType = controlType;
        }

        /// <summary>
        /// Tests the form created by the user.
        /// </summary>
        private void OnFormTestBtn(object sender, System.EventArgs e)
        {
            // Acts only when a group named "Form" exists. Its main item is cast to ShapeNode and
            // serves as the frame of the test form.
            Group g = _diagram.FindGroup("Form");
            if (g == null)
                return;

            // determine bounds for test form
            ShapeNode bounds = (ShapeNode)g.MainItem;
            RectangleF rf = bounds.Bounds;
            // The frame's document corners become view client pixels, so the test form takes the
            // frame's on-screen size at the current zoom; e.g. p1 = (100, 50) and p2 = (400, 250)
            // give a 300 by 200 form.
            Point p1 = _diagramView.DocToClient(
                new PointF(rf.Left, rf.Top));
            Point p2 = _diagramView.DocToClient(
                new PointF(rf.Right, rf.Bottom));
            Rectangle rt = new Rectangle(
                p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y);

            // create a test form
            Form form = new Form();
            form.Bounds = rt;
            // CenterScreen overrides the position from rt, so only its size takes effect.
            form.StartPosition = FormStartPosition.CenterScreen;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.Text = bounds.Text;

            // move all nodes from the group to the form
            // make sure all control locations are translated from document to form space
            Point fp = _diagramView.DocToClient(new PointF(
                bounds.Bounds.X, bounds.Bounds.Y));

            foreach (DiagramNode node in g.AttachedNodes)
            {
                // Only control nodes attached to the group are moved; other attached nodes stay in
                // the diagram.
                if (node is ControlNode)
                {
                    ControlNode cn = (ControlNode)node;
                    Control control = cn.Control;

                    form.Controls.Add(control);
                    
                    if (control != null)
                    {
                        // The node is stored in the control's Tag so the control can be handed
                        // back after the dialog closes, and the node's Control is cleared while
                        // the control lives on the test form.
                        cn.Control.Tag = cn;
                        cn.Control = null;
                        Point cp = _diagramView.DocToClient(
                            new PointF(cn.Bounds.X, cn.Bounds.Y));

                        control.Location = new Point(cp.X - fp.X, cp.Y - fp.Y);
                    }
                }
            }

            // show the test form
            form.ShowDialog();

            // return the controls back from the form back to the node's control property
            while (form.Controls.Count > 0)
            {
                Control control= form.Controls[0];
                ControlNode cn = (ControlNode)control.Tag;
                if (cn != null)
                    cn.Control = control;
            }
        }

        /// <summary>
        /// Returns the first of "Album0", "Album1", ... not already used as the Tag of a
        /// ControlNode; if Album0 and Album1 exist, the result is Album2.
        /// </summary>
        private string GenerateAlbumTag()
        {
            int suffix = 0;
            string res = "";

            bool found = true;
            while (found)
            {
                // The suffix is incremented after it is used, so the first candidate is Album0.
                res = "Album" + suffix++;
                found = false;
                foreach (DiagramNode node in _diagram.Nodes)
                {
                    ControlNode c = node as ControlNode;
                    if (c != null && (string)c.Tag == res)
                    {
                        found = true;
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Creates a record control node at (5, 5) sized 32 by 48 and makes it the main item of a
        /// new group tagged with that node. A hidden, locked album node is attached to corner 2,
        /// and the record keeps references to both the album control and its host node.
        /// </summary>
        private void OnCreateRecordBtn(object sender, System.EventArgs e)
        {
            PhotoAlbumRecord record = new PhotoAlbumRecord();

            ControlNode main = new ControlNode(_diagram);
            main.Bounds = new RectangleF(5, 5, 32, 48);
            main.Control = record;
            main.Tag = "Main";
            _diagram.Nodes.Add(main);
            // ZIndex is set after the node is added to the diagram.
            main.ZIndex = 0;

            Group g = _diagram.Factory.CreateGroup(main);
            g.Tag = main;

            ControlNode album = new ControlNode(_diagram);
            // The album's left edge at 37 is 5 + 32, so it starts exactly at the record's right
            // edge.
            album.Bounds = new RectangleF(37, 5, 72, 48);
            album.Control = new PhotoAlbum();
            // The album background follows the diagram's background brush, with White passed as
            // the fallback colour.
            album.Control.BackColor = BrushToColor(_diagram.BackBrush, Color.White);
            album.Locked = true;
            album.Visible = false;
            // A unique tag per album, checked against every ControlNode already in the diagram.
            album.Tag = GenerateAlbumTag();
            _diagram.Nodes.Add(album);
            album.ZIndex = 0;
            g.AttachToCorner(album, 2);

            record.PhotoAlbum = (PhotoAlbum)album.Control;
            record.Host = album;
        }
        #endregion
        
		#region Event Handlers

        private void OnLanguageChanged(object sender, System.EventArgs e)
        {
            // The displayed source is regenerated for the newly chosen language.
            UpdateSourceCode();
        }

        private void OnCopySourceBtn(object sender, System.EventArgs e)
		{
            // An empty result means no document or no matching snippet, and nothing is copied
            // then.
            string code = GetSampleCode();
            if (code.Length > 0)
                Clipboard.SetDataObject(code, true);
		}

        private void OnShowBtn(object sender, System.EventArgs e)
        {
            ShowSample();
        }

        /// <summary>
        /// Returns the inner text of the element whose id is "&lt;step&gt;.&lt;cs or vb&gt;", or an
        /// empty string when the browser has no document or no such element. Any language other
        /// than the two listed keeps "cs".
        /// </summary>
        private string GetSampleCode()
        {
            HtmlDocument docm = _sourceCode.Document;
            if (docm == null)
                return "";

            string language = "cs";
            switch (CurrentLanguage)
            {
            case CodeLanguage.CSharp: language = "cs"; break;
            case CodeLanguage.VisualBasic: language = "vb"; break;
            }

            string id = string.Format("{0}.{1}", CurrentStep, language);

            HtmlElement element = docm.GetElementById(id);
            if (element == null)
                return string.Empty;

            return element.InnerText;
        }

        private void OnCopyToClipboard(object sender, System.EventArgs e)
		{
            // Unlike OnCopySourceBtn, copies the whole source text rather than the current step's
            // snippet; passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(_sourceCode.Text, true);
		}

		private void OnClear(object sender, System.EventArgs e)
		{
			_diagram.ClearAll();
		}

		private void OnOpen(object sender, System.EventArgs e)
		{
			if(_openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				LoadDiagram(_openFileDialog.FileName);
			}
		}

		private void OnSave(object sender, System.EventArgs e)
		{
			if(_saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				_diagramView.SaveToFile(_saveFileDialog.FileName, true);
			}
		}

		private void OnPrintPreview(object sender, System.EventArgs e)
		{
			// The document name must be set before the preview is built.
			_diagramView.PrintOptions.DocumentName = "MindFusion.Diagramming Demo";
			_diagramView.PrintPreviewEx();
		}

		private void OnPrint(object sender, System.EventArgs e)
		{
			_diagramView.Print();
		}

		private void OnExit(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnDelete(object sender, System.EventArgs e)
		{
			// Each loop removes index 0 until the count reaches zero, so it relies on removal from
			// the diagram also taking the item out of the selection. Nodes are removed before
			// links.
			if(_diagram.Selection != null)
			{
				while(_diagram.Selection.Nodes.Count > 0)
				{
					_diagram.Nodes.Remove(_diagram.Selection.Nodes[0]);
				}

				while(_diagram.Selection.Links.Count > 0)
				{
					_diagram.Links.Remove(_diagram.Selection.Links[0]);
				}
			}
		}

		/// <summary>
		/// The active item becomes the group's main item, and the other selected nodes are attached
		/// to it.
		/// </summary>
		private void OnGroup(object sender, System.EventArgs e)
		{
			if(_diagram.ActiveItem == null)
				return;

			Group group = _diagram.Factory.CreateGroup(_diagram.ActiveItem);
			// A null group ends the command without attaching anything.
			if(group == null)
				return;

			if(_diagram.ActiveItem is DiagramLink)
			{
				// if the group is a link, attach group nodes to link's points
				int i = ((DiagramLink)_diagram.ActiveItem).SegmentCount + 1;
				int j = 0;
				foreach(DiagramNode node in _diagram.Selection.Nodes)
				{
					if(node != _diagram.ActiveItem)
					{
						group.AttachToLinkPoint(node, (j++) % i);
					}
				}
			}
			else
			{
				// if the group is a node, move the rest of the nodes to its corner
				foreach(DiagramNode node in _diagram.Selection.Nodes)
				{
					if(node != _diagram.ActiveItem)
					{
						// Every other selected node is attached to corner 0 of the main node.
						group.AttachToCorner(node, 0);
					}
				}
			}
		}

		private void OnUngroup(object sender, System.EventArgs e)
		{
			if(_diagram.ActiveItem.SubordinateGroup == null)
				return;

			// Removing the group from the diagram's group collection dissolves the group owned by
			// the active item.
			_diagram.Groups.Remove(_diagram.ActiveItem.SubordinateGroup);
		}

		private void OnUnlock(object sender, System.EventArgs e)
		{
			// Unlocks every item, including the handle and album nodes locked by the sample
			// buttons above.
			foreach(DiagramItem item in _diagram.Items)
			{
				item.Locked = false;
			}
		}

		private void OnRouteAll(object sender, System.EventArgs e)
		{
			_diagram.RouteAllLinks();
		}

		private void OnAbout(object sender, System.EventArgs e)
		{
			AboutForm aboutWnd = new AboutForm(_appPath);
			aboutWnd.ShowDialog(this);
		}

		/// <summary>
		/// Recomputed each time the menu opens: Delete needs a selection, Group needs at least two
		/// selected items, and Ungroup needs an active item that owns a group.
		/// </summary>
		private void OnObjectPopup(object sender, System.EventArgs e)
		{
			// if this is the form step, disable all commands
			if(CurrentStep == Step.TablesPatient)
			{
				_menuItemDelete.Enabled = false;
				_menuItemGroup.Enabled = false;
				_menuItemUngroup.Enabled = false;

				return;
			}

			_menuItemDelete.Enabled = _diagram.Selection.Items.Count > 0;
			_menuItemGroup.Enabled = _diagram.Selection.Items.Count > 1;
			_menuItemUngroup.Enabled = false;

			if(_diagram.ActiveItem != null)
			{
				if(_diagram.ActiveItem.SubordinateGroup != null)
				{
					_menuItemUngroup.Enabled = true;
				}
			}
		}

		private void OnEditPopup(object sender, System.EventArgs e)
		{
			// Undo and Redo follow the history, and Cut and Copy need an active item; Paste is
			// left as it is.
			_menuItemUndo.Enabled = _diagram.UndoManager.History.NextUndo != null;
			_menuItemRedo.Enabled = _diagram.UndoManager.History.NextRedo != null;
			_menuCut.Enabled = _diagram.ActiveItem != null;
			_menuCopy.Enabled = _diagram.ActiveItem != null;
		}
		
		private void OnUndo(object sender, System.EventArgs e)
		{
			_diagram.UndoManager.Undo();
		}

		private void OnRedo(object sender, System.EventArgs e)
		{
			_diagram.UndoManager.Redo();
		}

		private void OnCut(object sender, System.EventArgs e)
		{
			_diagramView.CutToClipboard(false);
		}

		private void OnCopy(object sender, System.EventArgs e)
		{
			_diagramView.CopyToClipboard(false);
		}

		private void OnPaste(object sender, System.EventArgs e)
		{
			// Pasted items are offset by 10 units in each direction.
			_diagramView.PasteFromClipboard(10f,10f);
		}

		/// <summary>
		/// Enables the undo command, sets default history capacity and shows the overview.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			_diagram.UndoManager.UndoEnabled = true;
			// The history keeps at most 200 undoable records.
			_diagram.UndoManager.History.Capacity = 200;
			// Shown with the form, not before it: for Mono, a window manager keeps the owned overview
			// above the form only when the form was mapped first.
			_overview.Show();
		}

		private void OnOverview(object sender, System.EventArgs e)
		{
			_overview.Visible = ! _overview.Visible;
		}

		private void OnRuler(object sender, System.EventArgs e)
		{
			// Both scales are toggled together; the View popup reads only the horizontal one for
			// its check mark, so the two must stay in step.
			_ruler.HorizontalScaleVisible = ! _ruler.HorizontalScaleVisible;
			_ruler.VerticalScaleVisible = ! _ruler.VerticalScaleVisible;
		}

		private void OnViewPopup(object sender, System.EventArgs e)
		{
			_menuItemOverview.Checked = _overview.Visible;
			_menuItemRuler.Checked = _ruler.HorizontalScaleVisible;
		}

		private void OnMillimeters(object sender, System.EventArgs e)
		{
			_ruler.Unit = MeasureUnit.Millimeter;
		}

		private void OnPixels(object sender, System.EventArgs e)
		{
			_ruler.Unit = MeasureUnit.Pixel;
		}

		private void OnInches(object sender, System.EventArgs e)
		{
			_ruler.Unit = MeasureUnit.Inch;
		}

		private void OnPoints(object sender, System.EventArgs e)
		{
			_ruler.Unit = MeasureUnit.Point;
		}

		private void OnPercents(object sender, System.EventArgs e)
		{
			_ruler.Unit = MeasureUnit.Percent;
		}

		private void OnMenuRulerPopup(object sender, System.EventArgs e)
		{
			// Exactly one unit item is checked, the one matching the ruler's current unit.
			_menuMillimeters.Checked = _ruler.Unit == MeasureUnit.Millimeter;
			_menuPixels.Checked = _ruler.Unit == MeasureUnit.Pixel;
			_menuInches.Checked = _ruler.Unit == MeasureUnit.Inch;
			_menuPoints.Checked = _ruler.Unit == MeasureUnit.Point;
			_menuPercents.Checked = _ruler.Unit == MeasureUnit.Percent;
		}

		/// <summary>
		/// Used for testing.
		/// </summary>
		private void OnClick(object sender, System.EventArgs e)
		{
			MessageBox.Show("I am spooky...");
		}

		private void OnPicture1MouseDown(object sender, MouseEventArgs e)
		{
            // Each picture starts a copy drag carrying its image with a size. Pictures 1 to 3 use
            // 10 by 25, 4 to 6 use 27 by 43, 7 uses 22 by 22, and 8 to 14 use 12 by 9.
            DoDragDrop(new ImageDragData(_picture1.Image,new SizeF(10, 25)), DragDropEffects.Copy);
		}

		private void OnPicture2MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture2.Image, new SizeF(10, 25)), DragDropEffects.Copy);
		}

		private void OnPicture3MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture3.Image, new SizeF(10, 25)), DragDropEffects.Copy);
        }

		private void OnPicture4MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture4.Image, new SizeF(27, 43)), DragDropEffects.Copy);
		}

		private void OnPicture5MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture5.Image, new SizeF(27, 43)), DragDropEffects.Copy);
		}

		private void OnPicture6MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture6.Image, new SizeF(27, 43)), DragDropEffects.Copy);
        }

		private void OnPicture7MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture7.Image, new SizeF(22, 22)), DragDropEffects.Copy);
		}

		private void OnPicture8MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture8.Image, new SizeF(12, 9)), DragDropEffects.Copy);
		}

		private void OnPicture9MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture9.Image, new SizeF(12, 9)), DragDropEffects.Copy);
		}

		private void OnPicture10MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture10.Image, new SizeF(12, 9)), DragDropEffects.Copy);
		}

		private void OnPicture11MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture11.Image, new SizeF(12, 9)), DragDropEffects.Copy);
        }

		private void OnPicture12MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture12.Image, new SizeF(12, 9)), DragDropEffects.Copy);
		}

		private void OnPicture13MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture13.Image, new SizeF(12, 9)), DragDropEffects.Copy);
        }

		private void OnPicture14MouseDown(object sender, MouseEventArgs e)
		{
            DoDragDrop(new ImageDragData(_picture14.Image, new SizeF(12, 9)), DragDropEffects.Copy);
        }
		#endregion

        /// <summary>
        /// Draws a banner only in the NodesCompositeNodes step. It is computed as a 40-pixel band
        /// in client coordinates and converted to document space on every paint, so it stays at the
        /// top of the visible area.
        /// </summary>
        private void _diagram_DrawForeground(object sender, DiagramEventArgs e)
        {
            if (CurrentStep != Step.NodesCompositeNodes)
                return;

            Rectangle cr = _diagramView.ClientRectangle;
            // Dropping one pixel of width keeps the right edge inside the client area.
            cr.Width -= 1;
            cr.Height = 40;
            RectangleF dcr = _diagramView.ClientToDoc(cr);

            // The Empty colours are replaced by the blend below: transparent at both ends and
            // half-opaque black from 0.4 to 0.6, across the width.
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(dcr, Color.Empty, Color.Empty, 0f);
            ColorBlend cblend = new ColorBlend();
            cblend.Colors = new Color[]{
                Color.FromArgb(0, Color.Black),
                Color.FromArgb(128, Color.Black),
                Color.FromArgb(128, Color.Black),
                Color.FromArgb(0, Color.Black) };
            cblend.Positions = new float[]{ 0, 0.4f, 0.6f, 1 };
            lgb.InterpolationColors = cblend;

            e.Graphics.FillRectangle(lgb, dcr);
            lgb.Dispose();

            // A zero-width pen draws one device pixel wide at any zoom.
            System.Drawing.Pen pn = new System.Drawing.Pen(Color.Goldenrod, 0);
            e.Graphics.DrawLine(pn, dcr.Left, dcr.Bottom, dcr.Right, dcr.Bottom);
            pn.Dispose();

            // r is the document length of one client pixel, used to place lines one pixel above
            // and below the gold line and to offset the text shadow.
            float r = _diagramView.ClientToDoc(new Point(1, 0)).X - _diagramView.ClientToDoc(new Point(0, 0)).X;

            pn = new System.Drawing.Pen(Color.FromArgb(128, Color.Black), 0);
            e.Graphics.DrawLine(pn, dcr.Left, dcr.Bottom - r, dcr.Right, dcr.Bottom - r);
            e.Graphics.DrawLine(pn, dcr.Left, dcr.Bottom + r, dcr.Right, dcr.Bottom + r);
            e.Graphics.DrawLine(pn, dcr.Left, dcr.Top, dcr.Right, dcr.Top);
            pn.Dispose();

            // A 3-unit strip under the banner fades from about 25% black (alpha 64) to transparent
            // along the 90-degree axis, acting as a shadow.
            RectangleF s = dcr;
            s.Y = s.Bottom;
            s.Height = 3;

            lgb = new System.Drawing.Drawing2D.LinearGradientBrush(s, Color.FromArgb(64, Color.Black), Color.FromArgb(0, Color.Black), 90);
            e.Graphics.FillRectangle(lgb, s);
            lgb.Dispose();

            StringFormat strFormat = new StringFormat();

            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            Font font = new Font("Arial", 20, FontStyle.Bold);

            // The black copy, offset by one pixel, makes a drop shadow; the offset is undone
            // before the white text is drawn at the original place.
            dcr.Offset(r, r);
            string str = "Sample Organization Hierarchy";
            e.Graphics.DrawString(str, font, Brushes.Black, dcr, strFormat);
            dcr.Offset(-r, -r);
            e.Graphics.DrawString(str, font, Brushes.White, dcr, strFormat);
            
            font.Dispose();
            strFormat.Dispose();
        }
    }
}
