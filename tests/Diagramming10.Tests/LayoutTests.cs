/*
 * Drives the demo's layout examples through their buttons and checks where each layout leaves the
 * nodes. Arrange is the shared step for each button. It records every node's center and watches
 * the `_progress` form's VisibleChanged while the button is clicked inside Answering. It then
 * requires that form to be hidden again and the centers to have changed, and returns whether the
 * form was ever visible. The tests chain Choose, Arrange and then layout-specific geometry checks
 * on one form, closing it at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	/// <summary>The Automatic layouts examples of the 019 Diagramming demo.</summary>
	public class LayoutTests
	{
		/// <summary>
		/// Midpoint of a node's bounds in document coordinates, e.g. bounds (10, 20, 30, 40) give
		/// (25, 40); lists of these are compared to detect movement.
		/// </summary>
		static PointF Center(DiagramNode n) { return new PointF(n.Bounds.X + n.Bounds.Width / 2, n.Bounds.Y + n.Bounds.Height / 2); }

		/// <summary>Clicks a Layout button; returns whether the progress window was shown while it ran
		/// (and is hidden again), after checking that the layout moved the nodes.</summary>
		static bool Arrange(Form form, Button button)
		{
			Diagram d = Diagram((MindFusion.Diagramming.WinForms.Samples.CS.Demo.MainForm)form);
			var before = d.Nodes.Select(Center).ToList();
			Form progress = F<Form>(form, "_progress");
			bool shown = false;
			// ORs in Visible on every change, so a show is remembered even when the form is hidden
			// again before the click returns.
			EventHandler seen = (s, e) => shown |= progress.Visible;
			progress.VisibleChanged += seen;
			Answering(() => button.PerformClick());
			// Detached before the asserts, so later Arrange calls on the same progress form don't
			// write into this closure.
			progress.VisibleChanged -= seen;
			Assert.False(progress.Visible);
			// The lists are compared in node order, so the layout passes only if at least one
			// node's center moved.
			Assert.NotEqual(before, d.Nodes.Select(Center).ToList());
			return shown;
		}

		[Fact]
		public void EachLayoutButtonArrangesItsExample()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Diagram d = Diagram(form);
				foreach (var example in new[] { "Spring layout", "Layered layout", "Grid layout", "Clustered layout", "Binary Tree layout", "Orthogonal layout", "Circular layout" })
				{
					Choose(form, example);
					// Maps each example's name to the form field of its layout button; the indexer
					// throws if a name is missing.
					string button = new Dictionary<string, string> { { "Spring layout", "_layoutBtn2" }, { "Layered layout", "_layoutBtn4" }, { "Grid layout", "_layoutBtn5" },
						{ "Clustered layout", "_layoutBtn6" }, { "Binary Tree layout", "_layoutBtn9" }, { "Orthogonal layout", "_layoutBtn10" }, { "Circular layout", "_layoutBtn11" } }[example];
					Assert.True(Arrange(form, F<Button>(form, button)), example);
					if (example == "Layered layout")
						Assert.All(d.Links, l => Assert.True(Center(l.Origin).Y < Center(l.Destination).Y, l.Origin.Text + l.Destination.Text));
					if (example == "Binary Tree layout")
						Assert.True(Center(Node(form, "1")).X < Center(Node(form, "2")).X, Center(Node(form, "1")) + " " + Center(Node(form, "2")));
					if (example == "Grid layout")
						Assert.Equal(12, d.Nodes.Select(n => Tuple.Create(Math.Round(Center(n).X % 25, 2), Math.Round(Center(n).Y % 25, 2))).Distinct().Count() * 12);
				}
				foreach (var example in new[] { "Tree layout", "Topological layout" })
				{
					Choose(form, example);
					// These two layouts must still move nodes, but Arrange must return false: the
					// progress form is never shown while they run.
					Assert.False(Arrange(form, F<Button>(form, example == "Tree layout" ? "_layoutBtn" : "_layoutBtn13")), example);
				}
				Choose(form, "Tree layout");
				// Tree layout runs again so the root can be checked above each of nodes A, B and
				// C.
				Arrange(form, F<Button>(form, "_layoutBtn"));
				Assert.All(new[] { "A", "B", "C" }, c => Assert.True(Center(Node(form, "Root")).Y < Center(Node(form, c)).Y));
				foreach (var example in new[] { "Hierarchical layout", "Cascade layout", "Triangular layout", "One-way layout" })
				{
					Choose(form, example);
					// Builds the panel's field name, e.g. "One-way layout" gives "_o" +
					// "neWayLayoutPanel" = "_oneWayLayoutPanel", and "Hierarchical layout" gives
					// "_hierarchicalLayoutPanel".
					string panel = "_" + char.ToLower(example[0]) + example.Substring(1).Replace("-w", "W").Replace(" layout", "LayoutPanel");
					// Single throws unless the panel holds exactly one button; the progress flag
					// is ignored here, so only movement and the hidden progress form are checked.
					Arrange(form, All(F<Control>(form, panel)).OfType<Button>().Single());
				}
				form.Close();
			});
		}

		[Fact]
		public void HierarchicalLayoutPlacesNodesOnTheLayersSetByRightClicks()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Hierarchical layout");
				ShapeNode nine = Node(form, "9");
				var view = F<Control>(form, "_diagramView");
				// A function rather than a value, so each mouse event uses node 9's current client
				// position.
				Func<Point> at = () => ((MindFusion.Diagramming.WinForms.DiagramView)view).DocToClient(Center(nine));
				for (int i = 0; i < 2; i++)
				{
					// Two right-button press and release pairs on node 9; afterwards its text must
					// read "1".
					Ui.Mouse(view, "MouseDown", MouseButtons.Right, at().X, at().Y);
					Ui.Mouse(view, "MouseUp", MouseButtons.Right, at().X, at().Y);
				}
				Assert.Equal("1", nine.Text);
				Arrange(form, All(F<Control>(form, "_hierarchicalLayoutPanel")).OfType<Button>().Single());
				// After the layout node 9 must be level with node 2, to one decimal place.
				Assert.Equal(Center(Node(form, "2")).Y, Center(nine).Y, 1);
				form.Close();
			});
		}

		[Fact]
		public void BigRadialLaysOutTheFoldersOfTheDrive()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Big Radial layout");
				// Depth is set to 2 before the layout button is clicked.
				F<TextBox>(form, "_depthEdit").Text = "2";
				Form progress = F<Form>(form, "_progress");
				bool shown = false;
				// This handler is never detached; the form is closed at the end of the test.
				progress.VisibleChanged += (s, e) => shown |= progress.Visible;
				Answering(() => Click(form, "_layoutBtn3"));
				Diagram d = Diagram(form);
				// Expected nodes are one root plus the top-level folders of the executable's
				// drive, capped at 100. For example, 30 folders give 31 nodes and 30 links.
				int folders = System.IO.Directory.GetDirectories(System.IO.Path.GetPathRoot(Application.ExecutablePath)).Length;
				Assert.Equal(1 + Math.Min(folders, 100), d.Nodes.Count);
				Assert.Equal(d.Nodes.Count - 1, d.Links.Count);
				Assert.True(shown);
				// The root is skipped; the remaining nodes must not all share one center.
				Assert.True(d.Nodes.Skip(1).Select(Center).Distinct().Count() > 1);
				form.Close();
			});
		}

		[Fact]
		public void FlowchartLayoutStepsThroughTheFlowchartsAndArrangesThem()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Flowchart layout");
				var combo = F<ComboBox>(form, "_flowchartCombo");
				// Twenty-five flowcharts are offered, and the first is selected on entry.
				Assert.Equal(25, combo.Items.Count);
				Assert.Equal(0, combo.SelectedIndex);
				Diagram d = Diagram(form);
				var seen = new HashSet<string>();
				Answering(() =>
				{
					// Records a signature (node texts plus link count) for indices 0 to 23,
					// clicking next after each one.
					for (int i = 0; i < 24; i++)
					{
						seen.Add(string.Join(",", d.Nodes.Select(n => n.Text)) + d.Links.Count);
						Click(form, "_nextFlowchartBtn");
					}
					// One more click reaches index 24, the last item; it is not recorded, so 24
					// distinct signatures mean every flowchart from index 0 to 23 differed.
					Click(form, "_nextFlowchartBtn");
				});
				Assert.Equal(24, combo.SelectedIndex);
				Assert.Equal(24, seen.Count);
				Click(form, "_previousFlowchartBtn");
				Assert.Equal(23, combo.SelectedIndex);
				// Steps back to index 23 first, then the layout must move nodes and show progress.
				Assert.True(Arrange(form, F<Button>(form, "_layoutBtn12")));
				Assert.Equal(Shapes.RoundRect, d.DefaultShape);
				form.Close();
			});
		}

		[Fact]
		public void AnnealLoadsTheFourGraphsAndArrangesThem()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Anneal layout");
				Diagram d = Diagram(form);
				// Starts empty; the link counts of the four source examples are gathered first as
				// references.
				Assert.Empty(d.Nodes);
				var counts = new List<int>();
				foreach (string example in new[] { "Spring layout", "Layered layout", "Grid layout", "Clustered layout" })
				{
					Choose(form, example);
					counts.Add(d.Links.Count);
				}
				Choose(form, "Anneal layout");
				for (int i = 1; i <= 4; i++)
				{
					// Load button i must reproduce the link count of the i-th source example
					// before its layout runs.
					Click(form, "_loadGraphBtn" + i);
					Assert.Equal(counts[i - 1], d.Links.Count);
					Assert.True(Arrange(form, F<Button>(form, "_layoutBtn7")));
				}
				form.Close();
			});
		}
	}
}
