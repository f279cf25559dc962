/*
 * Checks the toolbar buttons against the state they set on the view and the diagram: zoom factor,
 * magnifier, drawing tool, grid and node effects. Checked reads a button's check mark, and
 * Repaints hooks the view's Invalidated event to count repaint requests. The tests show that
 * toggling a button changes both the setting and the check mark, and for effects that the view
 * repaints.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using MindFusion.Diagramming.WinForms;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	/// <summary>The toolbar of the 019 Diagramming demo.</summary>
	public class ToolbarTests
	{
		/// <summary>
		/// The cast throws if the item isn't a ToolStripButton.
		/// </summary>
		static bool Checked(Form form, string button) { return ((ToolStripButton)F<ToolStripItem>(form, button)).Checked; }

		/// <summary>Counts the view's repaint requests from now on.</summary>
		static Func<int> Repaints(Form form)
		{
			// The counter lives in the closure; the handler is never detached, so it counts for
			// the rest of the form's life.
			int count = 0;
			F<DiagramView>(form, "_diagramView").Invalidated += (s, e) => count++;
			return () => count;
		}

		[Fact]
		public void ZoomButtonsAndTheMagnifier()
		{
			Ui.Run(() =>
			{
				var form = Start();
				var view = F<DiagramView>(form, "_diagramView");
				// No-zoom is disabled at the starting zoom and enabled once zoomed.
				Assert.False(F<ToolStripItem>(form, "_toolBarNoZoom").Enabled);
				Tool(form, "_toolBarZoomIn");
				// One zoom in gives 125; two zoom outs from there give 80, to one decimal place.
				Assert.Equal(125, view.ZoomFactor, 1);
				Assert.True(F<ToolStripItem>(form, "_toolBarNoZoom").Enabled);
				Tool(form, "_toolBarZoomOut");
				Tool(form, "_toolBarZoomOut");
				Assert.Equal(80, view.ZoomFactor, 1);
				Tool(form, "_toolBarNoZoom");
				Assert.Equal(100, view.ZoomFactor);
				Tool(form, "_toolBarMagnifier");
				Assert.True(view.MagnifierEnabled && Checked(form, "_toolBarMagnifier"));
				// Hooked after the magnifier is turned on, so only repaints from turning it off
				// are counted.
				var repaints = Repaints(form);
				Tool(form, "_toolBarMagnifier");
				Assert.False(view.MagnifierEnabled || Checked(form, "_toolBarMagnifier"));
				Assert.True(repaints() > 0);
				form.Close();
			});
		}

		[Fact]
		public void DrawingButtonsLetTheMouseDrawTheirKindOfNode()
		{
			Ui.Run(() =>
			{
				var form = Start();
				// Cleared first, so the drawn nodes are the only ones and index 2 is the third
				// drawn.
				Menu(form, "_menuItemFile", "_menuItemClear");
				var view = F<DiagramView>(form, "_diagramView");
				Diagram d = Diagram(form);
				int y = 10;
				foreach (var tool in new[] { Tuple.Create("_toolBarNodes", typeof(ShapeNode)), Tuple.Create("_toolBarTables", typeof(TableNode)),
					Tuple.Create("_toolBarControls", typeof(ControlNode)), Tuple.Create("_toolBarContainers", typeof(ContainerNode)) })
				{
					Tool(form, tool.Item1);
					Assert.True(Checked(form, tool.Item1));
					// Drags from (10, y) to (50, y + 25) in document units, expecting rounded
					// bounds (10, y, 40, 25). y runs 10, 45, 80 and 115, so the nodes never
					// overlap.
					Point a = view.DocToClient(new PointF(10, y)), b = view.DocToClient(new PointF(50, y + 25));
					Ui.Mouse(view, "MouseDown", MouseButtons.Left, a.X, a.Y);
					Ui.Mouse(view, "MouseMove", MouseButtons.Left, b.X, b.Y);
					Ui.Mouse(view, "MouseUp", MouseButtons.Left, b.X, b.Y);
					DiagramNode drawn = d.Nodes[d.Nodes.Count - 1];
					Assert.IsType(tool.Item2, drawn);
					Assert.Equal(new[] { 10f, y, 40, 25 }, new[] { drawn.Bounds.X, drawn.Bounds.Y, drawn.Bounds.Width, drawn.Bounds.Height }.Select(v => (float)Math.Round(v)));
					y += 35;
				}
				// The control tool must host a Button in its node.
				Assert.IsType<Button>(((ControlNode)d.Nodes[2]).Control);
				// Choosing another drawing tool must uncheck the nodes button.
				Assert.False(Checked(form, "_toolBarNodes"));
				form.Close();
			});
		}

		[Fact]
		public void GridAndEffectButtonsToggleTheirEffects()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Diagram d = Diagram(form);
				var repaints = Repaints(form);
				// each toggle repaints the view at once
				Action<string> toggle = button => { int before = repaints(); Tool(form, button); Assert.True(repaints() > before, button); };
				// Grid is set without toggle, so no repaint is required for it.
				Tool(form, "_toolBarGrid");
				Assert.True(d.ShowGrid && Checked(form, "_toolBarGrid"));
				bool shadows = d.EnableShadowEffects;
				toggle("_toolBarShadows");
				Assert.Equal(!shadows, d.EnableShadowEffects);
				Assert.Equal(!shadows, Checked(form, "_toolBarShadows"));
				toggle("_toolBarEmboss");
				Assert.True(d.EnableEmbossEffects && Checked(form, "_toolBarEmboss"));
				toggle("_toolBarGlass1");
				toggle("_toolBarGlass3");
				// Glass style 1 and then style 3 leave a single glass effect of style 3, with only
				// its button checked; toggling style 3 again removes it.
				var glass = d.NodeEffects.OfType<GlassEffect>().Single();
				Assert.Equal(GlassEffectType.Style3, glass.Type);
				Assert.True(Checked(form, "_toolBarGlass3") && !Checked(form, "_toolBarGlass1"));
				toggle("_toolBarGlass3");
				Assert.Empty(d.NodeEffects.OfType<GlassEffect>());
				toggle("_toolBarAero");
				Assert.Single(d.NodeEffects.OfType<AeroEffect>());
				Assert.True(Checked(form, "_toolBarAero"));
				// Emboss and aero must survive switching to another example.
				Choose(form, "Hierarchy chart");
				Assert.True(d.EnableEmbossEffects);
				Assert.Single(d.NodeEffects.OfType<AeroEffect>());
				toggle("_toolBarAero");
				Assert.Empty(d.NodeEffects.OfType<AeroEffect>());
				form.Close();
			});
		}
	}
}
