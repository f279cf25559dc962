/*
 * Covers the miscellaneous examples: themes, rotation, drag and drop, grouping, complex shapes,
 * owner drawing, the network sample, the XML tree and the overview. Drop simulates the end of a
 * drag by calling the view's protected OnDragOver and OnDragDrop with one DragEventArgs.
 * DrawNodeCalls counts DrawNode events during a synchronous Refresh. The tests check the nodes,
 * groups and positions each example produces.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Diagramming;
using MindFusion.Diagramming.WinForms;
using MindFusion.Diagramming.WinForms.Samples.CS.Demo;
using Xunit;
using static MindFusion.Tests.Demo;
using DemoForm = MindFusion.Diagramming.WinForms.Samples.CS.Demo.MainForm;

namespace MindFusion.Tests
{
	/// <summary>The Miscellaneous, Network, XML and Overview examples of the 019 Diagramming demo.</summary>
	public class MiscTests
	{
		/// <summary>Drops data on the view at a diagram point, as the end of a drag from the list or a picture.</summary>
		static void Drop(DemoForm form, object data, PointF doc)
		{
			var view = F<DiagramView>(form, "_diagramView");
			// DragEventArgs carries screen coordinates, so the document point goes to client
			// coordinates and then to the screen.
			Point p = view.PointToScreen(view.DocToClient(doc));
			// Windows offers a dragged bitmap under the Bitmap format; Mono's DataObject only under its type name
			var args = new DragEventArgs(data is Image ? new DataObject(DataFormats.Bitmap, data) : new DataObject(data), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.None);
			// Both handlers share the same args, so the Effect set while dragging over is what the
			// assert reads.
			foreach (string evt in new[] { "OnDragOver", "OnDragDrop" })
				typeof(Control).GetMethod(evt, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { args });
			Assert.Equal(DragDropEffects.Copy, args.Effect);
		}

		/// <summary>
		/// Refresh paints at once, so every DrawNode call lands while the counter is attached; it
		/// is detached afterwards.
		/// </summary>
		static int DrawNodeCalls(DemoForm form)
		{
			int calls = 0;
			var d = Diagram(form);
			System.EventHandler<DrawNodeEventArgs> count = (s, e) => calls++;
			d.DrawNode += count;
			F<DiagramView>(form, "_diagramView").Refresh();
			d.DrawNode -= count;
			return calls;
		}

		[Fact]
		public void ThemesRestyleTheDiagramAndNoneRemovesIt()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Themes");
				var d = Diagram(form);
				var list = F<ListBox>(F<ThemesPanel>(form, "_themesPanel"), "listBoxThemes");
				var plan = d.Nodes.Single(n => n.Text == "Plan");
				// Brushes are compared by their string form. Theme 3 and theme 5 must each change
				// it, and index 0 must remove the theme and restore the plain brush.
				var plain = plan.EffectiveBrush.ToString();
				list.SelectedIndex = 3;
				Assert.NotNull(d.Theme);
				var ruby = plan.EffectiveBrush.ToString();
				Assert.NotEqual(plain, ruby);
				list.SelectedIndex = 5;
				Assert.NotEqual(ruby, plan.EffectiveBrush.ToString());
				list.SelectedIndex = 0;
				Assert.Null(d.Theme);
				Assert.Equal(plain, plan.EffectiveBrush.ToString());
				form.Close();
			});
		}

		[Fact]
		public void RotationDropOfAPictureMakesARotatableNode()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Rotation");
				var d = Diagram(form);
				Drop(form, new ImageDragData(F<PictureControl>(form, "_picture1").Image, new SizeF(10, 25)), new PointF(100, 100));
				var node = (ShapeNode)d.Nodes.Last();
				// A 10 by 25 image dropped at (100, 100) is centred there: X = 100 - 10/2 = 95 and
				// Y = 100 - 25/2 = 87.5.
				Assert.Equal(95, node.Bounds.X, 0);
				Assert.Equal(87.5f, node.Bounds.Y, 0);
				Assert.Equal(new SizeF(10, 25), node.Bounds.Size);
				Assert.NotNull(node.Image);
				Assert.True(node.RotateImage);
				Assert.True((node.EnabledHandles & AdjustmentHandles.Rotate) != 0);
				form.Close();
			});
		}

		[Fact]
		public void DragDropOfTheListItemAndThePictureCreatesNodes()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Drag and drop");
				var d = Diagram(form);
				Drop(form, F<ListBox>(form, "_dragList").Items[0], new PointF(40, 60));
				Assert.Equal("drag me!", d.Nodes.Last().Text);
				// Unlike the picture, the list item's node starts its bounds at the drop point's
				// X.
				Assert.Equal(40, d.Nodes.Last().Bounds.X, 0);
				Drop(form, F<PictureBox>(form, "_dragPicture").Image, new PointF(80, 60));
				Assert.NotNull(((ShapeNode)d.Nodes.Last()).Image);
				// Node order is the instruction node, then the list item's node, then the
				// picture's node with empty text.
				Assert.Equal(new[] { "Drag an image or listbox items over the document area", "drag me!", "" }, d.Nodes.Select(n => n.Text));
				form.Close();
			});
		}

		[Fact]
		public void GroupingComplexShapesAndOwnerDrawShowTheirDiagrams()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Grouping");
				var d = Diagram(form);
				var car = d.Nodes.Single(n => n.Text == "Car");
				var cabin = d.Nodes.Single(n => n.Text == "Cabin");
				float cabinX = cabin.Bounds.X;
				// A click selects Car; dragging it 20 right must move Cabin by the same 20.
				ClickAt(form, Center(car));
				DragOver(form, Center(car), new PointF(Center(car).X + 20, Center(car).Y));
				Assert.Equal(cabinX + 20, cabin.Bounds.X, 0);

				Choose(form, "Complex box shapes");
				// Each shape that isn't an arrowhead yields two nodes and one group.
				int shapes = Shape.Shapes.Count(s => !s.IsArrowhead);
				Assert.Equal(2 * shapes, Diagram(form).Nodes.Count);
				Assert.Equal(shapes, Diagram(form).Groups.Count);

				Choose(form, "Owner-drawn objects");
				// At least four DrawNode calls must occur in one refresh.
				Assert.True(DrawNodeCalls(form) >= 4);
				form.Close();
			});
		}

		[Fact]
		public void NetSampleClickCreatesTheChosenObjectWithItsText()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Ready diagram");
				Assert.Contains(Diagram(form).Nodes, n => n.Text == "Server");
				Choose(form, "NetSample");
				var d = Diagram(form);
				// Item 6 with text enabled; one click at (50, 50) adds an image node containing
				// that point and a second node carrying the text.
				F<ComboBox>(form, "_objectsCombo").SelectedIndex = 6;
				F<CheckBox>(form, "_textCheck").Checked = true;
				F<TextBox>(form, "_textEdit").Text = "Printer 1";
				ClickAt(form, new PointF(50, 50));
				Assert.Equal(2, d.Nodes.Count);
				var printer = (ShapeNode)d.Nodes[0];
				Assert.True(printer.Bounds.Contains(50.5f, 50.5f));
				Assert.NotNull(printer.Image);
				Assert.Equal("Printer 1", d.Nodes[1].Text);
				form.Close();
			});
		}

		[Fact]
		public void XmlSampleAndChosenFileBuildTheTree()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Visual XML sample");
				var d = Diagram(form);
				Click(form, "_showSampleBtn");
				Assert.Contains(d.Nodes, n => n.Text == "Mary Jones");
				Assert.Equal(3, d.Nodes.Count(n => n.Text == "person"));
				// Links must number two fewer than nodes.
				Assert.Equal(d.Nodes.Count - 2, d.Links.Count);
				// loaded again, the tree stays where it was and the view shows the diagram from its corner
				float x = Node(form, "people").Bounds.X;
				Click(form, "_showSampleBtn");
				Assert.Equal(x, Node(form, "people").Bounds.X, 3);
				// The view's top-left must match the diagram bounds' location.
				Assert.Equal(d.Bounds.Location, F<DiagramView>(form, "_diagramView").Viewport.Location);

				string file = System.IO.Path.GetTempFileName();
				System.IO.File.WriteAllText(file, "<people><person><name>Zoe</name></person></people>");
				Answering(() => Click(form, "_loadXMLBtn"), FileDialogForm, Pick(file));
				// A one-person file yields exactly four nodes in this order.
				Assert.Equal(new[] { "people", "person", "name", "Zoe" }, d.Nodes.Select(n => n.Text));
				form.Close();
			});
		}

		[Fact]
		public void OverviewShowsItsDiagramWithThePurchaseButtonsHidden()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Overview");
				Assert.True(F<Panel>(form, "_oviewPanel").Visible);
				Assert.Equal(4, Diagram(form).Nodes.Count);
				// At least three DrawNode calls must occur in one refresh, and both purchase
				// entries must be hidden.
				Assert.True(DrawNodeCalls(form) >= 3);
				Assert.False(F<Button>(form, "_purchaseBtn").Visible);
				Assert.False(F<ToolStripItem>(form, "_menuItemPurchase").Visible);
				form.Close();
			});
		}
	}
}
