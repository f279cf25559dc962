/*
 * Walks the diagramming demo's examples. Each test chooses an example by its tree text, then
 * checks nodes, links, item styles, timers or the messages shown. Buttons are clicked and dialogs
 * answered through helpers. Relatives, paths and cycles are read back from the pen or stroke
 * colors the example sets on items. Links are named by the texts of their origin and destination
 * joined, such as "DE" for a link from D to E.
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
	/// <summary>The Flowcharts, Links and Graphs examples of the 019 Diagramming demo.</summary>
	public class ExampleTests
	{
		[Fact]
		public void EachFlowchartAndLinksExampleShowsItsDiagram()
		{
			Ui.Run(() =>
			{
				var form = Start();
				// Each example name maps to the text of one node expected in its diagram, and
				// every example must also have links.
				var shown = new Dictionary<string, string>
				{
					{ "Flowchart", "In stock?" }, { "Lane diagram", "Ship goods" }, { "Dialogue chart", "Which order is it about?" },
					{ "Hierarchy chart", "VP Engineering" }, { "Chemical synthesis tree", "Aniline" }, { "Classification chart", "Molluscs" },
					{ "Genealogy tree", "Tom Smith\n1960-" }, { "Heads", "Quill" }, { "Routing", "Obstacle" }, { "Texts and labels", "Database" },
					{ "Form preservation", "D" }, { "Custom-drawn links", "" }
				};
				foreach (var example in shown)
				{
					Choose(form, example.Key);
					Assert.Contains(Diagram(form).Nodes, n => n.Text == example.Value);
					Assert.NotEmpty(Diagram(form).Links);
				}
				Choose(form, "Chemical synthesis tree");
				Assert.Equal(MeasureUnit.Pixel, Diagram(form).MeasureUnit);
				Choose(form, "Heads");
				Assert.Equal(ArrowHeads.Quill, Diagram(form).Links.First(l => l.Destination.Text == "Quill").HeadShape);
				Choose(form, "Texts and labels");
				Assert.Contains(Diagram(form).Links, l => l.Text == "query");
				Choose(form, "Form preservation");
				DiagramLink bent = Diagram(form).Links.First(l => l.Destination.Text == "D" && l.Origin.Text == "B");
				// After D moves to (150, 130), the third control point of the link from B to D
				// must stand at (185, 100).
				Node(form, "D").Move(150, 130);
				Assert.Equal(new PointF(185, 100), bent.ControlPoints[2]);
				form.Close();
			});
		}

		[Fact]
		public void DialogueTourWalksTheChart()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Dialogue chart");
				string first = null, next = null;
				// The tour must first show the greeting. Pressing "My invoice" must move it to the
				// invoice question, and Close ends it.
				Answering(() => Click(form, "_takeATourBtn"), "TourForm", f =>
				{
					first = All(f).OfType<Label>().First().Text;
					Press(f, "My invoice");
					next = All(f).OfType<Label>().First().Text;
					Press(f, "Close");
				});
				Assert.Equal("Hello! How can we help you?", first);
				Assert.Equal("Which invoice is it about?", next);
				form.Close();
			});
		}

		[Fact]
		public void GenealogyTagsTheGenderAndAddsPersons()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Genealogy tree");
				ShapeNode tom = Node(form, "Tom Smith\n1960-");
				Select(form, tom);
				var gender = F<ComboBox>(form, "_genderCombo");
				// Gender index 2 must tag the node "female", and index 0 must set the Tag back to
				// null.
				gender.SelectedIndex = 2;
				Assert.Equal("female", tom.Tag);
				gender.SelectedIndex = 0;
				Assert.Null(tom.Tag);
				int count = Diagram(form).Nodes.Count;
				Answering(() => Click(form, "_addPersonBtn"), "AddPersonForm", f =>
				{
					F<TextBox>(f, "_nameEdit").Text = "Eve Smith";
					F<TextBox>(f, "_birthDeathEdit").Text = "1990-";
					Press(f, "Add");
				});
				// Adding one person adds two nodes. The node with the name and years must be
				// locked, and its group's main item must be the first new node, at index count.
				Assert.Equal(count + 2, Diagram(form).Nodes.Count);
				ShapeNode caption = Node(form, "Eve Smith\n1990-");
				Assert.True(caption.Locked);
				Assert.Same(caption.MasterGroup.MainItem, Diagram(form).Nodes[count]);
				form.Close();
			});
		}

		[Fact]
		public void AnimateFillsTheCustomDrawnPipes()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Custom-drawn links");
				Click(form, "_animateBtn");
				// After 600 ms of pumping, the vessels timer must still run and some link's float
				// Tag must exceed 0. Choosing another example must stop the timer.
				Ui.Pump(600);
				Assert.True(F<Timer>(form, "_vesselsTimer").Enabled);
				Assert.Contains(Diagram(form).Links, l => (float)l.Tag > 0);
				Choose(form, "Heads");
				Assert.False(F<Timer>(form, "_vesselsTimer").Enabled);
				form.Close();
			});
		}

		/// <summary>
		/// A missing pen reads as Color.Empty, so items without a pen never count as blue.
		/// </summary>
		static Color PenColor(DiagramItem item) { return item.Pen == null ? Color.Empty : item.Pen.Color; }

		[Fact]
		public void BasicOperationsMarkTheRelativesOfTheSelectedNode()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Basic operations");
				Diagram d = Diagram(form);
				var said = new List<string>();
				// Pressing a button with nothing selected must produce a message. said gathers the
				// texts in the order the prompts appear, which the indices below rely on.
				Answering(() => Click(form, "_outgoingBtn"), MessageBoxForm, Note(said));
				Assert.Contains("Select a box first!", said[0]);
				Select(form, Node(form, "D"));
				// Clicks a button and lists the blue items: node texts and links as origin plus
				// destination, sorted and joined by spaces. With D selected, outgoing must mark
				// only the link D to E, giving "DE".
				Func<string, string> marked = button =>
				{
					Click(form, button);
					var names = d.Nodes.Where(n => PenColor(n) == Color.Blue).Select(n => n.Text)
						.Concat(d.Links.Where(l => PenColor(l) == Color.Blue).Select(l => l.Origin.Text + l.Destination.Text));
					return string.Join(" ", names.OrderBy(n => n));
				};
				Assert.Equal("DE", marked("_outgoingBtn"));
				Assert.Equal("BD CD", marked("_incomingBtn"));
				Assert.Equal("E", marked("_childrenBtn"));
				Assert.Equal("B C", marked("_parentsBtn"));
				Assert.Equal("B D E", marked("_successorsBtn"));
				Assert.Equal("A B C D E H", marked("_predecessorsBtn"));
				form.Close();
			});
		}

		[Fact]
		public void PathfindingTracesPathsAndCycles()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Pathfinding");
				Diagram d = Diagram(form);
				// A link counts as red when its stroke has some red and no green; links without a
				// style or stroke are never red.
				Func<DiagramLink, bool> red = l => l.Style != null && l.Style.Stroke != null && l.Style.Stroke.MainColor.R > 0 && l.Style.Stroke.MainColor.G == 0;
				Select(form, Node(form, "1"), Node(form, "5"));
				Click(form, "_tracePathBtn");
				var timer = F<Timer>(form, "_tracePathTimer");
				var traced = new HashSet<DiagramLink>();
				// The trace runs in steps: up to 100 rounds of 20 ms gather every link that is red
				// at any moment until the timer stops, so briefly lit links are caught. Path
				// 1-2-4-5 must have been traced, and each traced link's Style must be null again
				// at the end.
				for (int i = 0; i < 100 && timer.Enabled; i++) { Ui.Pump(20); traced.UnionWith(d.Links.Where(red)); }
				Assert.False(timer.Enabled);
				Assert.Equal(new[] { "12", "24", "45" }, traced.Select(l => l.Origin.Text + l.Destination.Text).OrderBy(s => s));
				Assert.All(traced, l => Assert.Null(l.Style));

				var said = new List<string>();
				Answering(() => Click(form, "_findAllPathsBtn"), MessageBoxForm, Note(said));
				Answering(() => Click(form, "_findAllCyclesBtn"), MessageBoxForm, Note(said));
				Assert.Contains("Found a total of 3 different paths.", said[0]);
				Assert.Contains("Found a total of 4 different cycles.", said[1]);

				Select(form, Node(form, "6"));
				Click(form, "_findCycleBtn");
				// With node 6 selected, finding a cycle must mark the links 4 to 5, 5 to 6 and 6
				// to 4; cycle detection must then leave at least one link red.
				Assert.Equal(new[] { "45", "56", "64" }, d.Links.Where(red).Select(l => l.Origin.Text + l.Destination.Text).OrderBy(s => s));
				Click(form, "_detectCycleBtn");
				Assert.Contains(d.Links, l => red(l));
				Select(form);
				// With no nodes selected, finding a cycle must give a third message asking for
				// exactly one node.
				Answering(() => Click(form, "_findCycleBtn"), MessageBoxForm, Note(said));
				Assert.Contains("Select exactly one node!", said[2]);
				form.Close();
			});
		}
	}
}
