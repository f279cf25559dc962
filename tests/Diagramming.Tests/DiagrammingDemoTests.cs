/*
 * Tests the diagramming demo's main window through its non-public fields. It covers the examples
 * tree, two tabs, diagram and overview window on start, and choosing an example by its tree text.
 * It also covers the step buttons, the bottom splitter's sizes, folder icons on collapse and
 * expand, and where each tab takes clicks. Each test starts the window, acts on controls found by
 * field name, and closes it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using Xunit;
using static MindFusion.Tests.Demo;
using MindFusion.Diagramming.WinForms.Samples.CS.Demo;
using DemoForm = MindFusion.Diagramming.WinForms.Samples.CS.Demo.MainForm;

namespace MindFusion.Tests
{
	/// <summary>The 019 Diagramming demo's main window: start, examples tree, tabs, ◄ ►.</summary>
	public class DiagrammingDemoTests
	{
		[Fact]
		public void StartsWithTheExamplesTreeTabsAndTheFlowchartDiagram()
		{
			Ui.Run(() =>
			{
				var form = Start();
				var tree = F<TreeView>(form, "_stepsList");
				// The tree starts with 11 top-level nodes and Flowchart selected. The Flowchart
				// diagram must contain a node "In stock?" and 7 links.
				Assert.Equal(11, tree.Nodes.Count);
				Assert.Equal("Flowchart", tree.SelectedNode.Text);
				Assert.Equal(2, F<TabList>(form, "_tab").Buttons.Count);
				Assert.True(F<Panel>(form, "_panelDiagram").Visible);
				var diagram = F<Diagram>(form, "_diagram");
				Assert.Contains(diagram.Nodes, n => n.Text == "In stock?");
				Assert.Equal(7, diagram.Links.Count);
				Assert.True(F<Control>(form, "_description").Visible);
				var view = F<Control>(form, "_diagramView");
				var viewArea = view.RectangleToScreen(view.ClientRectangle);
				Form overview = F<Form>(form, "_overview");
				// The overview window must be visible with both of its top corners inside the
				// view's screen rectangle.
				Assert.True(overview.Visible && viewArea.Contains(overview.Location) && viewArea.Contains(overview.Right, overview.Top));
				form.Close();
			});
		}

		[Fact]
		public void ChoosingAnExampleLoadsItsDiagramFileAndShowsItsPanel()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Assert.False(F<Panel>(form, "_dialoguePanel").Visible);
				Choose(form, "Dialogue chart");
				var diagram = F<Diagram>(form, "_diagram");
				Assert.Contains(diagram.Nodes, n => n.Text == "Hello! How can we help you?");
				Assert.True(F<Panel>(form, "_dialoguePanel").Visible);
				form.Close();
			});
		}

		[Fact]
		public void ArrowButtonsStepToTheNextAndPreviousExample()
		{
			Ui.Run(() =>
			{
				var form = Start();
				var tree = F<TreeView>(form, "_stepsList");
				Choose(form, "Drag and drop");
				Assert.True(F<Panel>(form, "_dragPanel").Visible);
				// Right steps from Drag and drop to Complex box shapes, which hides the drag panel
				// and loads more than 20 nodes; Previous goes back and shows the panel again.
				F<Button>(form, "_btnRight").PerformClick();
				Assert.Equal("Complex box shapes", tree.SelectedNode.Text);
				Assert.False(F<Panel>(form, "_dragPanel").Visible);
				Assert.True(F<Diagram>(form, "_diagram").Nodes.Count > 20);
				F<Button>(form, "_btnPrevious").PerformClick();
				Assert.Equal("Drag and drop", tree.SelectedNode.Text);
				Assert.True(F<Panel>(form, "_dragPanel").Visible);
				form.Close();
			});
		}

		[Fact]
		public void DraggingTheBottomSplitterResizesItsPanelUpTo87Pixels()
		{
			Ui.Run(() =>
			{
				var form = Start();
				var splitter = F<Splitter>(form, "_vSplitter2");
				var panel = F<Panel>(form, "_bottomPanelFrame");
				// A click without movement leaves the panel at 87 pixels. Dragging 20 pixels down
				// then shrinks it to 67, so the panel's height falls as the splitter moves down.
				Ui.Mouse(splitter, "MouseDown", MouseButtons.Left, 10, 2);
				Ui.Mouse(splitter, "MouseUp", MouseButtons.Left, 10, 2);
				Assert.Equal(87, panel.Height);
				Ui.Mouse(splitter, "MouseDown", MouseButtons.Left, 10, 2);
				Ui.Mouse(splitter, "MouseMove", MouseButtons.Left, 10, 22);
				Ui.Mouse(splitter, "MouseUp", MouseButtons.Left, 10, 22);
				Assert.Equal(67, panel.Height);
				form.Close();
			});
		}

		[Fact]
		public void CollapsingAndExpandingAFolderSwapsItsIcon()
		{
			Ui.Run(() =>
			{
				var form = Start();
				TreeNode folder = F<TreeView>(form, "_stepsList").Nodes[0];
				// Collapsed folders must show image 1 and expanded ones image 0, for both the
				// normal and the selected image.
				folder.Collapse();
				Assert.Equal(1, folder.ImageIndex);
				folder.Expand();
				Assert.Equal(0, folder.ImageIndex);
				Assert.Equal(0, folder.SelectedImageIndex);
				form.Close();
			});
		}

		[Fact]
		public void EachTabIsClickableWhereItIsDrawnAndSourceCodeShowsTheCodePanel()
		{
			Ui.Run(() =>
			{
				var form = Start();
				var tab = F<TabList>(form, "_tab");
				int edge;
				using (var g = tab.CreateGraphics())
					edge = 2 + 4 + (int)(g.MeasureString(((TabButton)tab.Buttons[0]).Text, tab.Font, 1000).Width * 1.1) + tab.ImageList.ImageSize.Width + 4;
				Ui.Mouse(tab, "MouseDown", MouseButtons.Left, edge - 2, 4);
				Assert.Equal(0, tab.SelectedIndex);
				Assert.True(F<Panel>(form, "_panelDiagram").Visible);
				Ui.Mouse(tab, "MouseDown", MouseButtons.Left, edge + 2, 4);
				Assert.Equal(1, tab.SelectedIndex);
				Assert.False(F<Panel>(form, "_panelDiagram").Visible);
				Assert.True(F<Panel>(form, "_panelCode").Visible);
				Answering(() => Click(form, "_btnShow"), "Flowchart", f => f.Close());
				form.Close();
			});
		}
	}
}
