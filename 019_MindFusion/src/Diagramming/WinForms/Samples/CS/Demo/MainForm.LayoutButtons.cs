/*
 * Button and combo handlers for the demo's main form, all working on the shared _diagram and
 * _diagramView. They mark or walk links from the selected node, add a patient card group to a
 * "Patients" table, arrange the diagram with various layout algorithms, and load sample graphs and
 * flowcharts. Most layout handlers first read numeric settings from text boxes, using a default
 * when parsing fails. They then set up a layout object and call Arrange while OnLayoutProgress
 * drives the shared _progress bar, and finally resize the diagram to fit its items. Some handlers
 * recolor nodes or links afterwards based on where the layout placed them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using MindFusion.Diagramming.WinForms;
using MindFusion.Diagramming;
using MindFusion.Diagramming.Export.Visio;
using MindFusion.Diagramming.Layout;
using System.Drawing.Imaging;
using System.IO;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Main form of the samples app.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gives each link entering the first selected shape node a blue pen. Non-shape nodes in
		/// the selection are skipped when building the list, so selected[0] is the first ShapeNode
		/// in selection order.
		/// </summary>
		private void IncomingBtn(object sender, System.EventArgs e)
		{
			if (!CheckAndClear())
				return;
			DiagramNodeCollection selected = new DiagramNodeCollection();
			foreach (DiagramNode node in _diagram.Selection.Nodes)
				if (node is ShapeNode)
					selected.Add(node);
			foreach (DiagramLink link in ((ShapeNode)selected[0]).IncomingLinks)
			{
				MindFusion.Drawing.Pen p = new MindFusion.Drawing.Pen(Color.Blue, 1.0f);
				// A compound array of 0, 0.3, 0.7 and 1 makes the pen draw two parallel stripes,
				// covering 0–30% and 70–100% of its width, with a gap between them.
				p.CompoundArray = new float[]{0f, 0.3f, 0.7f, 1f};
				link.Pen = p;
			}
			// Invalidate makes the new pens appear.
			_diagram.Invalidate();
		}

		/// <summary>
		/// Collects the selected shape nodes and starts VisitSuccessors from the first one. A new,
		/// empty visited collection is passed each time, so every click starts a fresh walk.
		/// </summary>
		private void SuccessorsBtn(object sender, System.EventArgs e)
		{
			if (!CheckAndClear())
				return;
			DiagramNodeCollection selected = new DiagramNodeCollection();
			foreach (DiagramNode node in _diagram.Selection.Nodes)
				if (node is ShapeNode)
					selected.Add(node);
			ShapeNode n = (ShapeNode)selected[0];
			DiagramNodeCollection visited = new DiagramNodeCollection();
			VisitSuccessors(n, visited);
		}

		/// <summary>
		/// Same as SuccessorsBtn, but walks towards predecessors with VisitPredecessors.
		/// </summary>
		private void PredecessorsBtn(object sender, System.EventArgs e)
		{
			if (!CheckAndClear())
				return;
			DiagramNodeCollection selected = new DiagramNodeCollection();
			foreach (DiagramNode node in _diagram.Selection.Nodes)
				if (node is ShapeNode)
					selected.Add(node);
			ShapeNode n = (ShapeNode)selected[0];
			DiagramNodeCollection visited = new DiagramNodeCollection();
			VisitPredecessors(n, visited);
		}

		/// <summary>
		/// After the dialog closes with OK, adds the patient's name as a new row in the first table
		/// captioned "Patients", then builds a card group for that patient. If no table has that
		/// caption, the dialog result is discarded and nothing is created.
		/// </summary>
		private void AddPatientBtn(object sender, System.EventArgs e)
		{
			AddPatientForm f = new AddPatientForm();
			if (f.ShowDialog(this) == DialogResult.OK)
			{
				TableNode patients = null;
				foreach (DiagramNode node in _diagram.Nodes)
				{
					TableNode tn = node as TableNode;
					if (tn != null && tn.Caption == "Patients")
					{
						patients = tn;
						break;
					}
				}
				if (patients != null)
				{
					int row = patients.AddRow();
					patients[0, row].Text = f.PatientName;

					// Outline points passed to the Shape constructor for the card's background
					// node.
					byte[] starData = new byte[]
						{
							5,0,
							50,0,
							55,10,
							95,10,
							100,20,
							100,90,
							95,100,
							5,100,
							0,90,
							0,10
						};

					// Every TableNode in the diagram is counted, including the medical tables of
					// earlier cards. Each new card therefore adds one to the count.
					DiagramNodeCollection tables = new DiagramNodeCollection();
					foreach (DiagramNode node in _diagram.Nodes)
						if (node is TableNode)
							tables.Add(node);

					int x = 50;
					// Each table pushes the card 4 units lower. For example, with the Patients
					// table and two earlier cards there are 3 tables, so y = 6 + 12 = 18.
					int y = 6 + 4*tables.Count;

					// The star node is the 100 by 50 card. Every other node below is placed at a
					// fixed offset from the same x and y, so it lands inside the card.
					ShapeNode star = _diagram.Factory.CreateShapeNode(x, y, 100, 50);
					star.Shape = new Shape(starData);
					star.Image = _backgroundImageList2.Images[0];
					star.ImageAlign = MindFusion.Drawing.ImageAlign.Stretch;
					// Only the move handle is enabled, so the card can be dragged but not resized.
					star.EnabledHandles = AdjustmentHandles.Move;

					ShapeNode name = _diagram.Factory.CreateShapeNode(x+2, y+1, 40, 5);
					name.Text = f.PatientName;
					name.Transparent = true;
					// The node gets its own style object, so the font changes below affect only
					// this name label. The World unit makes the 3.8 font size scale with the
					// diagram.
					name.Style = new ShapeNodeStyle();
					name.Style.FontSize = 3.8f;
					name.Style.FontStyle = FontStyle.Bold;
					name.Style.FontUnit = GraphicsUnit.World;
					name.Locked = true;

					TableNode medical = _diagram.Factory.CreateTableNode(x+60, y+12, 38, 32);
					medical.Locked = true;
					medical.Caption = "";
					medical.Scrollable = false;
					medical.Brush = new MindFusion.Drawing.SolidBrush(Color.GhostWhite);
					medical.CaptionHeight = 0;
					medical.CellFrameStyle = CellFrameStyle.Simple;
					medical.RowHeight = 4;

					ShapeNode birth = _diagram.Factory.CreateShapeNode(x+32, y+10, 26, 10);
					birth.Text = f.PatientDate;
					birth.Transparent = true;
					birth.Locked = true;

					ShapeNode address = _diagram.Factory.CreateShapeNode(x+32, y+22, 26, 20);
					address.Text = f.PatientAddress;
					address.Transparent = true;
					address.Locked = true;

					ShapeNode face = _diagram.Factory.CreateShapeNode(x+2, y+10, 28, 36);
					face.Image = f.PatientImage;
					face.ImageAlign = MindFusion.Drawing.ImageAlign.Fit;
					face.Transparent = true;
					face.Locked = true;

					// Created at 1 by 1 because ResizeToFitImage sets the final size from image 8
					// of _frameImageList.
					ShapeNode frame = _diagram.Factory.CreateShapeNode(x + 60, y + 6, 1, 1);
					frame.Image = _frameImageList.Images[8];
					frame.Transparent = true;
					frame.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(254, 253, 252));
					frame.ResizeToFitImage();
					frame.Locked = true;

					// The star is the group's main node. Each child is attached at corner 0, so
					// the children follow the star when it moves.
					Group group = _diagram.Factory.CreateGroup(star);
					group.AttachToCorner(name, 0);
					group.AttachToCorner(medical, 0);
					group.AttachToCorner(birth, 0);
					group.AttachToCorner(address, 0);
					group.AttachToCorner(face, 0);
					group.AttachToCorner(frame, 0);
					group.Visible = false;
				}
			}
		}

		/// <summary>
		/// Runs a tree layout rooted at the first selected shape node. When no shape node is
		/// selected, root stays null and the eighth constructor argument is false.
		/// </summary>
		private void OnLayoutBtn(object sender, System.EventArgs e)
		{
			DiagramNode root = null;

			DiagramNodeCollection nodesSel = new DiagramNodeCollection();
			foreach (DiagramNode node in _diagram.Selection.Nodes)
				if (node is ShapeNode)
					nodesSel.Add(node);			

			if (nodesSel.Count > 0)
				root = nodesSel[0];

			double levelSpacing = 10.0;
			double itemSpacing = 10.0;

			try
			{
				// Text that is empty or not a number falls back to 10, the same value set above.
				levelSpacing = double.Parse(_levelSpacingEdit.Text);
			}
			catch
			{
				levelSpacing = 10.0;
			}

			try
			{
				itemSpacing = double.Parse(_itemSpacingEdit.Text);
			}
			catch
			{
				itemSpacing = 10.0;
			}

			// The combo indices are cast straight to the enums, so the combo items must follow the
			// enum member order. The direction uses 2 to the power of the index: index 0 gives 1,
			// 1 gives 2, 2 gives 4 and 3 gives 8, matching flag-style enum values.
			TreeLayout tl = new TreeLayout(
				root,
				(TreeLayoutType)_typeCombo.SelectedIndex,
				false,
				(TreeLayoutLinkType)_arrowsCombo.SelectedIndex,
				(TreeLayoutDirections)(int)Math.Pow(2, _directionCombo.SelectedIndex),
				(float)levelSpacing, 
				(float)itemSpacing, 
				root != null,
				new SizeF(10, 10),
                false);

			tl.KeepGroupLayout = _keepGroupsCheck1.Checked;
			tl.KeepRootPosition = _keepRootCheck.Checked;
            if (_minAreaCheck.Checked)
                tl.MultipleGraphsPlacement = MultipleGraphsPlacement.MinimalArea;
            else tl.MultipleGraphsPlacement = MultipleGraphsPlacement.Vertical;

            tl.Arrange(_diagram);
        
			_diagram.ResizeToFitItems(10);
		}

		/// <summary>
		/// Runs a spring layout with the user's iteration count and node distance, then tints every
		/// node by its vertical position.
		/// </summary>
		private void OnLayout2Btn(object sender, System.EventArgs e)
		{
			int iterations = 100;
			float dist = 15;

			try
			{
				iterations = int.Parse(_iterationsEdit.Text);
			}
			catch
			{
				iterations = 100;
			}

			try
			{
				dist = float.Parse(_nodeDistanceEdit.Text);
			}
			catch
			{
				dist = 15;
			}

            SpringLayout sl = new SpringLayout(iterations, dist, true, true);
			sl.KeepGroupLayout = _keepGroupsCheck3.Checked;
			sl.LayoutMethod = MindFusion.Layout.SpringLayoutMethod.Mapped;

            if (_minAreaCheck3.Checked)
                sl.MultipleGraphsPlacement = MultipleGraphsPlacement.MinimalArea;
            else sl.MultipleGraphsPlacement = MultipleGraphsPlacement.Vertical;

            sl.Progress = new LayoutProgress(OnLayoutProgress);

            // An active shape node becomes the layout root; otherwise Root is left unchanged.
            if (_diagram.ActiveItem is ShapeNode)
                sl.Root = _diagram.ActiveItem as ShapeNode;

            // The bar is reset before Arrange. Its Maximum is set later, on each progress
            // callback.
            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            sl.Arrange(_diagram);
			_progress.Hide();

            _diagram.ResizeToFitItems(5, false);

			// Add some color to the nodes
			DiagramNodeCollection nodes = _diagram.Nodes;
			if (nodes.Count == 0)
				return;
			// Starts from the first node's bounds and unions in every node, which gives the box
			// around all nodes. maxTop is that box's height.
			RectangleF area = nodes[0].Bounds;
			foreach (ShapeNode node in nodes)
				area = RectangleF.Union(area, node.Bounds);
			float maxTop = area.Height;
			foreach (ShapeNode node in nodes)
			{
				// With t being the node's distance from the top divided by the height: green = 200
				// + 50t, red = 255t, and blue = 120 − red, never below 0. A top node gets (0, 200,
				// 120). A node halfway down gets red 127, green 225 and blue 0.
				int green = Math.Min(255, 200 + (int)(50.0f*(node.Bounds.Top - area.Top)/maxTop));
				int red = Math.Min(255, (int)(255.0f*(node.Bounds.Top - area.Top)/maxTop));
				Color color = Color.FromArgb(red, green, Math.Max(0, 120-red));
				node.Brush = new MindFusion.Drawing.SolidBrush(color);
			}
		}

		/// <summary>
		/// Clears the diagram, builds a tree from a directory walk up to the entered depth (5 if
		/// unparsable), and arranges it as a radial tree.
		/// </summary>
		private void OnLayout3Btn(object sender, System.EventArgs e)
		{
			int depth = 5;
			try
			{
				depth = int.Parse(_depthEdit.Text);
			}
			catch
			{
				depth = 5;
			}

			_diagram.ClearAll();

			try
			{
				// The walk starts at the root of the drive the demo runs from and goes down to the
				// given depth; a larger depth can create very many nodes.
				EnumDirectoryInfo(new System.IO.DirectoryInfo(System.IO.Path.GetPathRoot(_appPath)), null, depth);
			}
			catch
			{
			}

			// The wait cursor is shown on both the form and the view, and both are set back to
			// Default at the end.
			this.Cursor = Cursors.WaitCursor;
			_diagramView.Cursor = Cursors.WaitCursor;

			TreeLayout tl = new TreeLayout(
				null,
				TreeLayoutType.Radial,
				false,
				TreeLayoutLinkType.Default,
				TreeLayoutDirections.TopToBottom,
				10f, 0f, false, new SizeF(5, 5), true);

            tl.Progress = new LayoutProgress(OnLayoutProgress);

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            tl.Arrange(_diagram);
			_progress.Hide();

            _diagram.ResizeToFitItems(5, false);

			if (_diagram.Nodes.Count > 0)
			{
				// Scrolls to the first node before ZoomToFit scales the view to the whole diagram.
				_diagramView.BringIntoView(_diagram.Nodes[0]);
			}
			_diagramView.ZoomToFit();

			_diagramView.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;
		}

        /// <summary>
        /// Progress callback shared by the layouts. Maximum is set before Value so that Value stays
        /// within range, because ProgressBar throws when Value exceeds Maximum. Refresh repaints
        /// right away, since the caller of Arrange keeps the UI thread busy until the layout
        /// returns.
        /// </summary>
        private void OnLayoutProgress(int current, int total)
        {
            _progress.Maximum = total;
            _progress.Value = current;
            _progress.Refresh();
        }

		/// <summary>
		/// Runs a layered layout with the user's layer and node spacing, then colors each link by
		/// its average horizontal position.
		/// </summary>
		private void OnLayout4Btn(object sender, System.EventArgs e)
		{
			LayeredLayout layout = new LayeredLayout();

			float layerDist = 10f;
			float nodeDist = 20f;

			try
			{
				layerDist = float.Parse(_levelSpacingEdit2.Text);
			}
			catch
			{
				layerDist = 10f;
			}

			try
			{
				nodeDist = float.Parse(_nodeSpacingEdit.Text);
			}
			catch
			{
				nodeDist = 20f;
			}

			layout.LayerDistance = layerDist;
			layout.NodeDistance = nodeDist;
			layout.Margins = new SizeF(5,5);
			layout.SplitLayers = true;
			layout.Orientation = _verticalRadio.Checked ? MindFusion.Diagramming.Layout.Orientation.Vertical : MindFusion.Diagramming.Layout.Orientation.Horizontal;
			// A checked compact box gives a factor of 0.65; unchecked leaves it at 1.
			layout.LinksCompactFactor = _compactCheck.Checked ? 0.65f : 1f; 
			layout.LinkType = _cascadingLinksCheck.Checked? LayeredLayoutLinkType.Cascading: LayeredLayoutLinkType.Straight;
			layout.TimeLimit = 10000;
			layout.Progress = new LayoutProgress(OnLayoutProgress);

			if (_diagram.ActiveItem is ShapeNode)
				layout.Root = _diagram.ActiveItem as ShapeNode;

			layout.KeepGroupLayout = _keepGroupsCheck4.Checked;
            if (_minAreaCheck4.Checked)
                layout.MultipleGraphsPlacement = MultipleGraphsPlacement.MinimalArea;
            else layout.MultipleGraphsPlacement = MultipleGraphsPlacement.Vertical;

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            layout.Arrange(_diagram);
            _progress.Hide();

			_diagram.ResizeToFitItems(5, false);
			_diagramView.ZoomToFit();

			// Maps each link to the mean X of its control points. For example, points at X 10 and
			// 30 give 20.
			Hashtable directions = new Hashtable();
			foreach (DiagramLink link in _diagram.Links)
			{
				float val = 0;
				foreach (PointF p in link.ControlPoints)
					val += p.X;
				val /= link.ControlPoints.Count;
				directions[link] = val;
			}

			// min and max start at opposite extremes, so the first value replaces both.
			float min = int.MaxValue;
			float max = int.MinValue;

			foreach (float val in directions.Values)
			{
				min = Math.Min(min, val);
				max = Math.Max(max, val);
			}

			foreach (DiagramLink link in directions.Keys)
			{
				float val = (float)directions[link];
				// As val goes from min to max, red falls from 70 to 15 and blue rises from 75 to
				// 180. At the midpoint, red is 70 − 27 = 43 and blue is 75 + 52 = 127.
				int red = 70 - (int)((val - min)*55/(max - min));
				int green = 0;
				int blue = 75 + (int)((val - min)*105/(max - min));
				
                // The channels are clamped to 0–255 because Color.FromArgb throws on values
                // outside that range.
                if (red < 0)
					red = 0;
                if (red > 255)
                    red = 255;
                if (blue < 0)
                    blue = 0;
                if (blue > 255)
                    blue = 255;

				Color color = Color.FromArgb(red, green, blue);
				link.Pen = new MindFusion.Drawing.Pen(color, 0f);
				link.HeadPen = new MindFusion.Drawing.Pen(color, 0f);
			}

			_diagram.Invalidate();
		}

		/// <summary>
		/// Grid layout using the entered cell size (default 25) and iteration count (default 1000).
		/// The active shape node becomes the root.
		/// </summary>
		private void OnLayout5Btn(object sender, EventArgs e)
		{
			GridLayout layout = new GridLayout();

			float gridSize = 25;
			int iterations = 1000;
			try
			{
				gridSize = float.Parse(_gridSizeEdit.Text);
			}
			catch
			{
				gridSize = 25;
			}

			try
			{
				iterations = int.Parse(_iterationsEdit2.Text);
			}
			catch
			{
				iterations = 1000;
			}

			layout.GridSize = gridSize;
			layout.Iterations = iterations;
			layout.Margins = new SizeF(5,5);
			layout.Progress = new LayoutProgress(OnLayoutProgress);

			if (_diagram.ActiveItem is ShapeNode)
				layout.Root = _diagram.ActiveItem as ShapeNode;

			layout.KeepGroupLayout = _keepGroupsCheck5.Checked;
            if (_minAreaCheck5.Checked)
                layout.MultipleGraphsPlacement = MultipleGraphsPlacement.MinimalArea;
            else layout.MultipleGraphsPlacement = MultipleGraphsPlacement.Vertical;

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            layout.Arrange(_diagram);
            _progress.Hide();
			
            _diagram.ResizeToFitItems(5, false);
			_diagramView.ZoomToFit();
		}

		/// <summary>
		/// Spring layout with clustering enabled, a fixed 500 iterations and a distance of 14.
		/// Unlike OnLayout2Btn, it reads no settings from the form.
		/// </summary>
		private void OnLayout6Btn(object sender, EventArgs e)
		{
			SpringLayout layout = new SpringLayout(500, 14, true, true);
			layout.LayoutMethod = MindFusion.Layout.SpringLayoutMethod.Mapped;
			layout.EnableClusters = true;

			layout.Progress = new LayoutProgress(OnLayoutProgress);

			if (_diagram.ActiveItem is ShapeNode)
				layout.Root = _diagram.ActiveItem as ShapeNode;

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            layout.Arrange(_diagram);
            _progress.Hide();

            _diagram.ResizeToFitItems(5, false);
		}

		private void OnLoadGraphBtn1(object sender, System.EventArgs e)
		{
			// Each load button reads a fixed .fns file whose name is appended directly to
			// _appPath, then refreshes the toolbar.
			_diagramView.LoadFromFile(_appPath + "15.fns");
			UpdateToolbar();
		}

		private void OnLoadGraphBtn2(object sender, System.EventArgs e)
		{
			_diagramView.LoadFromFile(_appPath + "25.fns");
			UpdateToolbar();
		}

		private void OnLoadGraphBtn3(object sender, System.EventArgs e)
		{
			_diagramView.LoadFromFile(_appPath + "27.fns");
			UpdateToolbar();
		}

		private void OnLoadGraphBtn4(object sender, System.EventArgs e)
		{
			_diagramView.LoadFromFile(_appPath + "28.fns");
			UpdateToolbar();
		}

		/// <summary>
		/// Annealing layout that gathers statistics. If edge crossings remain after the first pass,
		/// it runs a second pass with Randomize turned off.
		/// </summary>
		private void OnLayoutBtn7(object sender, System.EventArgs e)
		{
            AnnealLayout layout = new AnnealLayout();
			layout.InitialTemperature = 200;
			layout.Stages = 30;
			layout.GatherStatistics = true;

			layout.Progress = new LayoutProgress(OnLayoutProgress);

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            layout.Arrange(_diagram);
            _progress.Hide();

            _diagram.ResizeToFitItems(5, false);

            if (layout.Statistics != null && layout.Statistics.EdgeCrossingsFound > 0)
            {
                // The second pass shows no progress bar and does not resize the diagram
                // afterwards.
                layout.Randomize = false;
                layout.Arrange(_diagram);
            }
		}

        /// <summary>
        /// First arranges the diagram as a centered tree without progress reporting. Then the
        /// orthogonal router reroutes the links, with progress shown.
        /// </summary>
        private void _layoutBtn8_Click(object sender, EventArgs e)
        {
            TreeLayout tl = new TreeLayout();
            tl.Type = TreeLayoutType.Centered;
            tl.Arrange(_diagram);

            OrthogonalRouter or = new OrthogonalRouter();
            or.Progress = new LayoutProgress(OnLayoutProgress);

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            or.Arrange(_diagram);
            _progress.Hide();

            _diagram.ResizeToFitItems(5, false);
        }

        private void _layoutBtn10_Click(object sender, EventArgs e)
        {
            OrthogonalLayout ol = new OrthogonalLayout();
            ol.Progress = new LayoutProgress(OnLayoutProgress);

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            ol.Arrange(_diagram);
            _progress.Hide();

            _diagram.ResizeToFitItems(5, false);
        }

        /// <summary>
        /// Topological layout without a progress callback, so the bar stays hidden.
        /// </summary>
        private void _layoutBtn13_Click(object sender, EventArgs e)
        {
            TopologicalLayout tl = new TopologicalLayout();
            tl.Arrange(_diagram);

            _diagram.ResizeToFitItems(5, false);
        }

        private void _layoutBtn11_Click(object sender, EventArgs e)
        {
            CircularLayout cl = new CircularLayout();
            cl.Progress = new LayoutProgress(OnLayoutProgress);

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            cl.Arrange(_diagram);
            _progress.Hide();

            _diagram.ResizeToFitItems(5, false);
        }

        /// <summary>
        /// Loads the flowchart whose name is the selected item from the Flowcharts resources, as a
        /// byte array. A missing resource or a failed load ends in the error message box.
        /// DefaultShape is set only after a successful load.
        /// </summary>
        private void _flowchartCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream((byte[])Properties.Flowcharts.ResourceManager.GetObject(_flowchartCombo.SelectedItem.ToString())))
                {
                    _diagram.LoadFromStream(stream);
                }
                _diagram.DefaultShape = Shapes.RoundRect;
            }
            catch
            {
                MessageBox.Show(this,
                    string.Format("Failed to load diagram '{0}'.", _flowchartCombo.SelectedItem), 
                    "MindFusion.Diagramming Demo",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _previousFlowchartBtn_Click(object sender, EventArgs e)
        {
            // Changing SelectedIndex raises SelectedIndexChanged, which loads that flowchart. The
            // bounds checks stop at the first and last items.
            if (_flowchartCombo.SelectedIndex > 0)
                _flowchartCombo.SelectedIndex--;
        }

        private void _nextFlowchartBtn_Click(object sender, EventArgs e)
        {
            if (_flowchartCombo.SelectedIndex < (_flowchartCombo.Items.Count - 1))
                _flowchartCombo.SelectedIndex++;
        }

        private void _layoutBtn12_Click(object sender, EventArgs e)
        {
            FlowchartLayout fl = new FlowchartLayout();
            fl.Progress = new LayoutProgress(OnLayoutProgress);

            // If neither radio button is checked, Orientation keeps the layout's default.
            if (_horizontalRadio2.Checked)
                fl.Orientation = MindFusion.Diagramming.Layout.Orientation.Horizontal;
            if (_verticalRadio2.Checked)
                fl.Orientation = MindFusion.Diagramming.Layout.Orientation.Vertical;

            fl.IgnoreRepeatingLinks = _ignoreRepeatingLinksCheck.Checked;
            

            _progress.Minimum = 0;
            _progress.Value = 0;
            _progress.Show();
            fl.Arrange(_diagram); 
            _progress.Hide();

            _diagram.ResizeToFitItems(5, false);
        }
    }
}
