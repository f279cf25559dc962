/*
 * Drives the special-node examples of the diagramming sample the way a user would. Each test
 * starts the form with Start, picks an example with Choose and gets its diagram with Diagram. It
 * then clicks buttons or diagram points, answers the dialogs they open with Answering, and checks
 * the nodes that result. ShownMenu finds the context menu a right-click opened by reading
 * ToolStripManager's private list of strips. Each test body runs inside Ui.Run and closes its form
 * at the end.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	/// <summary>The Special nodes examples of the 019 Diagramming demo.</summary>
	public class NodesTests
	{
		/// <summary>The context menu the last right-click showed.</summary>
		static ContextMenuStrip ShownMenu()
		{
			// The private static toolstrips field is read by reflection, and passing null to
			// GetValue reads it as a static field. Its entries may be weak references or the
			// strips themselves, so the next line unwraps them.
			var all = (System.Collections.IEnumerable)typeof(ToolStripManager).GetField("toolstrips", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
			// A weak reference whose target was collected yields null, which OfType drops. Last
			// with the Visible filter takes the newest open menu and throws if none is open.
			return all.Cast<object>().Select(o => o is System.WeakReference ? ((System.WeakReference)o).Target : o).OfType<ContextMenuStrip>().Last(m => m.Visible);
		}

		[Fact]
		public void SvgNodeComesFromTheChosenFile()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "SVG nodes");
				var d = Diagram(form);
				int before = d.Nodes.OfType<SvgNode>().Count();
				// The file dialog the button opens is answered with the sample SVG file, and the
				// count check below expects exactly one new SvgNode.
				Answering(() => Click(form, "_createSvgNodeBtn"), FileDialogForm, Pick(DataFile("Sample.svg")));
				Assert.Equal(before + 1, d.Nodes.OfType<SvgNode>().Count());
				// The last SvgNode is taken as the new one, so its text must hold a circle element
				// from the chosen file.
				Assert.Contains("<circle", d.Nodes.OfType<SvgNode>().Last().Content.Text);
				form.Close();
			});
		}

		[Fact]
		public void TreeViewNodeIsCreatedAndItsItemsEdited()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "TreeView nodes");
				var d = Diagram(form);
				Click(form, "_createTreeNodeBtn");
				// Two tree nodes after one click means the example already holds one and the
				// button adds the second.
				Assert.Equal(2, d.Nodes.OfType<TreeViewNode>().Count());
				var tree = d.Nodes.OfType<TreeViewNode>().First();
				TreeViewItem cat = tree.RootItems[0].Children[0];
				// Probes 200 y positions a quarter unit apart (50 units from the node's top) at 15
				// units in, and keeps those that hit the item. Their average, used next, is the
				// item's vertical middle; if nothing hits, Average throws.
				var ys = Enumerable.Range(0, 200).Select(i => tree.Bounds.Top + i * 0.25f).Where(y => tree.ItemFromPoint(new PointF(tree.Bounds.Left + 15, y)) == cat).ToList();
				var at = new PointF(tree.Bounds.Left + 15, ys.Average());
				Answering(() => ClickAt(form, at, MouseButtons.Left, 2), "AddTreeViewItemForm", Fill("Accept", "_labelEdit", "Lion"));
				Assert.Equal("Lion", cat.Label);

				// a right-click on an item offers Add..., which adds a child item
				ClickAt(form, at, MouseButtons.Right);
				var menu = ShownMenu();
				int shown = 0;
				// Each repaint adds the item's child count, so shown stays 0 unless the view
				// repaints after the child exists.
				F<MindFusion.Diagramming.WinForms.DiagramView>(form, "_diagramView").Invalidated += (s, e) => shown += cat.Children.Count;
				// The first entry of the context menu is the Add command.
				Answering(() => menu.Items[0].PerformClick(), "AddTreeViewItemForm", Fill("Add", "_labelEdit", "Cub"));
				Assert.Equal("Cub", cat.Children.Single().Label);
				Assert.True(shown > 0, "the view repaints once the item is there");
				form.Close();
			});
		}

		[Fact]
		public void MapNodeColoursTheCountriesWithMapsAndZoomsIntoOne()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Map nodes");
				var d = Diagram(form);
				var world = (MapNode)d.FindNode("World");
				Assert.Equal(new[] { 1, 1, 0 }, world.Content.Map.Shapes.Select(s => s.Color));
				var west = world.Bounds;
				// A point a fifth across and a quarter down the world map lies in a coloured
				// region, and clicking it creates the Zoom node.
				ClickAt(form, new PointF(west.X + west.Width / 5, west.Y + west.Height / 4));
				var zoom = (MapNode)d.FindNode("Zoom");
				Assert.Equal(new[] { "North", "South" }, zoom.Content.Map.Shapes.Select(s => s.Label.Text));
				Assert.NotNull(d.FindNode("Shading"));
				RectangleF m = zoom.Content.Map.Bounds;
				// The zoom node keeps the map's aspect ratio to three places; for example, a 200
				// by 100 map needs a node twice as wide as it is tall.
				Assert.Equal(m.Width / m.Height, zoom.Bounds.Width / zoom.Bounds.Height, 3);
				// A click at the view's corner, off the map, removes the zoom node.
				ClickAt(form, new PointF(1, 1));
				Assert.Null(d.FindNode("Zoom"));
				form.Close();
			});
		}

		[Fact]
		public void CompositeNodesPanelArrangesTheEmployees()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Composite nodes");
				var d = Diagram(form);
				var panel = F<Control>(form, "_compositeNodesPanel");
				Assert.True(panel.Visible);
				// The root is the node placed at (10, 10) before layout; the object is kept so its
				// bounds can be read again afterward.
				var boss = d.Nodes.First(n => n.Bounds.Y == 10 && n.Bounds.X == 10);
				var before = d.Nodes.Select(n => n.Bounds).ToList();
				RectangleF page = d.Bounds;
				All(panel).OfType<Button>().First(b => b.Text == "Layout").PerformClick();
				// the tree starts at the layout's margins, so the bounds fitted round it keep their corner
				Assert.Equal(page.X, d.Bounds.X, 3);
				Assert.Equal(page.Y, d.Bounds.Y, 3);
				// The layout must move at least one node.
				Assert.NotEqual(before, d.Nodes.Select(n => n.Bounds).ToList());
				// Every other node ends wholly below the root, so the tree grows downward.
				Assert.True(d.Nodes.Where(n => n != boss).All(n => n.Bounds.Top > boss.Bounds.Bottom));
				form.Close();
			});
		}

		[Fact]
		public void ContainerTakesTheNodeDroppedInIt()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Containers");
				var d = Diagram(form);
				var teamB = d.Nodes.OfType<ContainerNode>().Single(c => c.Caption == "Team B");
				var dora = d.Nodes.Single(n => n.Text == "Dora");
				// The container starts with one child, so only the drop can add the dragged node.
				Assert.Equal(1, teamB.Children.Count);
				ClickAt(form, Center(dora));
				DragOver(form, Center(dora), Center(teamB));
				Assert.Contains(dora, teamB.Children);
				form.Close();
			});
		}

		[Fact]
		public void VisioStencilLoadsItsMasters()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Visio nodes");
				var d = Diagram(form);
				Assert.Equal(5, d.Nodes.OfType<VisioNode>().Count());
				// Clearing first means only the nodes the stencil adds are counted, in order.
				d.ClearAll();
				Answering(() => Click(form, "_loadStencilBtn"), FileDialogForm, Pick(DataFile("VisioStencils/UAsymbols.vsx")));
				Assert.Equal(new[] { "Actor", "Use case", "System", "Package", "Note" }, d.Nodes.OfType<VisioNode>().Select(n => n.Content.MasterName));
				form.Close();
			});
		}
	}
}
