/*
 * Exercises the demo's menus end to end. File is covered by save and open, XML, SVG, PDF and Visio
 * export and import, printing and exit. Edit covers undo, redo and the clipboard; Object covers
 * grouping, unlocking, deletion and routing; View covers the overview and the ruler with its unit
 * menu. Round trips compare Picture strings taken before and after, and every file path comes from
 * Fresh, so a leftover file from an earlier run can't satisfy a check. Before an item's Enabled or
 * Checked state is read, Menu is called on its parent with a null item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using MindFusion.Diagramming.WinForms;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	/// <summary>The File, Edit, Object, Link and View menus of the 019 Diagramming demo.</summary>
	public class MenuTests
	{
		static string Picture(Diagram d)
		{
			// Order-sensitive text of the diagram: each node's text, bounds and tag, then each
			// link's origin and destination texts. Bounds use RectangleF.ToString, so the format
			// follows the current culture.
			return string.Join(";", d.Nodes.Select(n => n.Text + "@" + n.Bounds + "#" + n.Tag)) + "|"
				+ string.Join(";", d.Links.Select(l => l.Origin.Text + ">" + l.Destination.Text));
		}

		/// <summary>
		/// File.Delete does nothing when the file is absent, so the returned path never holds a
		/// file on entry.
		/// </summary>
		static string Fresh(string name) { string path = Temp(name); File.Delete(path); return path; }

		[Fact]
		public void ClearEmptiesTheDiagramAndSaveThenOpenGivesItBack()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Hierarchy chart");
				Diagram d = Diagram(form);
				string before = Picture(d), file = Fresh("hierarchy.fns");
				Answering(() => Menu(form, "_menuItemFile", "_menuItemSave"), FileDialogForm, Pick(file));
				// Clear must empty both nodes and links, so the identical Picture after Open can
				// only come from the saved file.
				Menu(form, "_menuItemFile", "_menuItemClear");
				Assert.Empty(d.Nodes);
				Assert.Empty(d.Links);
				Answering(() => Menu(form, "_menuItemFile", "_menuItemOpen"), FileDialogForm, Pick(file));
				Assert.Equal(before, Picture(d));
				form.Close();
			});
		}

		[Fact]
		public void XmlExportedTwiceImportsWithItsTags()
		{
			Ui.Run(() =>
			{
				// Kept so the per-thread culture can be restored in finally, even if an assert
				// fails.
				var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
				// A decimal comma: the float tag must still load back.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				try
				{
					var form = Start();
					Choose(form, "Genealogy tree");
					Diagram d = Diagram(form);
					// An int tag on the first node and a float tag on the first link; under de-DE
					// the float prints as "1,5".
					d.Nodes[0].Tag = 42;
					d.Links[0].Tag = 1.5f;
					// The link tag is appended because Picture records node tags only.
					string before = Picture(d) + d.Links[0].Tag, first = Fresh("first.xml"), second = Fresh("second.xml");
					Answering(() => Menu(form, "_menuItemFile", "_menuItemExportXML"), FileDialogForm, Pick(first));
					Answering(() => Menu(form, "_menuItemFile", "_menuItemExportXML"), FileDialogForm, Pick(second));
					// The second export must write the int tag as its type name followed by its
					// value.
					Assert.Contains("<Tag>System.Int32;42</Tag>", File.ReadAllText(second));
					Menu(form, "_menuItemFile", "_menuItemClear");
					Answering(() => Menu(form, "_menuItemFile", "_menuItemImportXML"), FileDialogForm, Pick(second));
					// The file is imported twice; Picture must still match, so the second import
					// replaces the diagram rather than adding to it.
					Answering(() => Menu(form, "_menuItemFile", "_menuItemImportXML"), FileDialogForm, Pick(second));
					Assert.Equal(before, Picture(d) + d.Links[0].Tag);
					// The tag must come back as an int, not as text.
					Assert.IsType<int>(d.Nodes[0].Tag);
					form.Close();
				}
				finally
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = culture;
				}
			});
		}

		[Fact]
		public void ExportsSvgPdfAndVisioAndImportsVisio()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Classification chart");
				Diagram d = Diagram(form);
				string svg = Fresh("chart.svg"), pdf = Fresh("chart.pdf"), vdx = Fresh("chart.vdx");
				Answering(() => Menu(form, "_menuItemFile", "_menuItemExportSVG"), FileDialogForm, Pick(svg));
				string text = File.ReadAllText(svg);
				// Splitting on "<polygon" yields one piece more than the number of occurrences;
				// there must be exactly one polygon per node.
				Assert.Equal(d.Nodes.Count, text.Split(new[] { "<polygon" }, StringSplitOptions.None).Length - 1);
				Assert.Contains(">Molluscs</text>", text);
				Answering(() => Menu(form, "_menuItemFile", "_menuItemExportPDF"), FileDialogForm, Pick(pdf));
				// Only the file's leading signature is checked.
				Assert.StartsWith("%PDF", File.ReadAllText(pdf));
				Answering(() => Menu(form, "_menuItemFile", "_menuItemExportVisio"), FileDialogForm, Pick(vdx));
				// The Visio round trip is compared by sorted node texts and link count only,
				// because order and bounds aren't required to survive.
				var texts = d.Nodes.Select(n => n.Text).OrderBy(t => t).ToList();
				int links = d.Links.Count;
				Menu(form, "_menuItemFile", "_menuItemClear");
				Answering(() => Menu(form, "_menuItemFile", "_menuItemImportVisio"), FileDialogForm, Pick(vdx));
				Assert.Equal(texts, d.Nodes.Select(n => n.Text).OrderBy(t => t));
				Assert.Equal(links, d.Links.Count);
				form.Close();
			});
		}

		[Fact]
		public void PrintPreviewShowsThePageAndPrintSendsIt()
		{
			Ui.Run(() =>
			{
				var form = Start();
				string title = null;
				Answering(() => Menu(form, "_menuItemFile", "_menuItemPrintPreview"), "PrintPreviewDialog", f =>
				{
					Ui.Pump(300);
					title = f.Text;
					Assert.Single(All(f).OfType<PrintPreviewControl>());
					f.Close();
				});
				// The title is captured inside the handler, which also requires exactly one
				// preview control before closing the dialog.
				Assert.Contains("MindFusion.Diagramming Demo", title);
				int before = Ui.PrintedJobs();
				Menu(form, "_menuItemFile", "_menuItemPrint");
				// Print must add at least one job to the count taken just before it.
				Assert.True(Ui.PrintedJobs() > before);
				Menu(form, "_menuItemFile", "_menuItemExit");
				// Exit must leave the main form disposed.
				Assert.True(form.IsDisposed);
			});
		}

		/// <summary>
		/// Converts both document points to client pixels, then sends press, a move to the
		/// midpoint, a move to the end, and release. For example, a = (10, 10) and b = (30, 50)
		/// move through (20, 30).
		/// </summary>
		static void Drag(DiagramView view, PointF from, PointF to)
		{
			Point a = view.DocToClient(from), b = view.DocToClient(to);
			Ui.Mouse(view, "MouseDown", MouseButtons.Left, a.X, a.Y);
			Ui.Mouse(view, "MouseMove", MouseButtons.Left, (a.X + b.X) / 2, (a.Y + b.Y) / 2);
			Ui.Mouse(view, "MouseMove", MouseButtons.Left, b.X, b.Y);
			Ui.Mouse(view, "MouseUp", MouseButtons.Left, b.X, b.Y);
		}

		[Fact]
		public void EditMenuUndoesRedoesAndMovesItemsThroughTheClipboard()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Classification chart");
				Diagram d = Diagram(form);
				var view = F<DiagramView>(form, "_diagramView");
				Menu(form, "_menuItemEdit", null);
				Assert.False(F<ToolStripItem>(form, "_menuItemUndo").Enabled);
				Assert.False(F<ToolStripItem>(form, "_menuCopy").Enabled);
				ShapeNode fish = Node(form, "Fish");
				RectangleF was = fish.Bounds;
				// Five units inside the top-left corner, so the press lands on Fish.
				Point at = view.DocToClient(new PointF(was.X + 5, was.Y + 5));
				// A click first selects Fish; the drag that follows moves it by (20, 40).
				Ui.Mouse(view, "MouseDown", MouseButtons.Left, at.X, at.Y);
				Ui.Mouse(view, "MouseUp", MouseButtons.Left, at.X, at.Y);
				Drag(view, new PointF(was.X + 5, was.Y + 5), new PointF(was.X + 25, was.Y + 45));
				// Only Y is asserted: the node must end 40 units lower, to one decimal place.
				Assert.Equal(was.Y + 40, fish.Bounds.Y, 1);
				Menu(form, "_menuItemEdit", "_menuItemUndo");
				// Undo must restore the exact original bounds.
				Assert.Equal(was, fish.Bounds);
				Menu(form, "_menuItemEdit", null);
				Assert.True(F<ToolStripItem>(form, "_menuItemRedo").Enabled);
				Menu(form, "_menuItemEdit", "_menuItemRedo");
				Assert.Equal(was.Y + 40, fish.Bounds.Y, 1);

				Select(form, fish);
				Menu(form, "_menuItemEdit", null);
				Assert.True(F<ToolStripItem>(form, "_menuCopy").Enabled);
				Menu(form, "_menuItemEdit", "_menuCopy");
				Menu(form, "_menuItemEdit", "_menuPaste");
				var fishes = d.Nodes.Where(n => n.Text == "Fish").ToList();
				Assert.Equal(2, fishes.Count);
				// The pasted copy is second in node order and sits 10 units right of the original.
				Assert.Equal(fish.Bounds.X + 10, fishes[1].Bounds.X, 1);
				int count = d.Nodes.Count;
				Select(form, Node(form, "Birds"));
				Menu(form, "_menuItemEdit", "_menuCut");
				// Cut must remove exactly one node, and Paste must bring Birds back.
				Assert.Equal(count - 1, d.Nodes.Count);
				Assert.DoesNotContain(d.Nodes, n => n.Text == "Birds");
				Menu(form, "_menuItemEdit", "_menuPaste");
				Assert.Contains(d.Nodes, n => n.Text == "Birds");
				form.Close();
			});
		}

		[Fact]
		public void ObjectMenuDeletesGroupsUngroupsUnlocksAndRoutes()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Lane diagram");
				Diagram d = Diagram(form);
				// Opens the Object menu before reading an item's state.
				Func<string, bool> enabled = item => { Menu(form, "_menuItemObject", null); return F<ToolStripItem>(form, item).Enabled; };
				Assert.False(enabled("_menuItemDelete"));
				ShapeNode check = Node(form, "Check order"), ship = Node(form, "Ship goods");
				Select(form, ship, check);
				Assert.True(enabled("_menuItemGroup"));
				Menu(form, "_menuItemObject", "_menuItemGroup");
				// Grouping the two selected nodes must make Check order the group's main item.
				Assert.Same(check, ship.MasterGroup.MainItem);
				check.Move(check.Bounds.X + 10, check.Bounds.Y);
				// After Check order moves 10 right, Ship goods must be at X 150, moved along with
				// the group.
				Assert.Equal(150, ship.Bounds.X, 1);
				Assert.True(enabled("_menuItemUngroup"));
				Menu(form, "_menuItemObject", "_menuItemUngroup");
				Assert.Null(ship.MasterGroup);
				Assert.Empty(d.Groups);

				// Customer starts locked; Unlock must clear Locked on every item.
				Assert.True(Node(form, "Customer").Locked);
				Menu(form, "_menuItemObject", "_menuUnlock");
				Assert.All(d.Items, i => Assert.False(i.Locked));

				Select(form, check);
				Menu(form, "_menuItemObject", "_menuItemDelete");
				// Deleting a node must also remove every link that touches it.
				Assert.DoesNotContain(check, d.Nodes.Cast<DiagramNode>());
				Assert.DoesNotContain(d.Links, l => l.Origin == check || l.Destination == check);

				Choose(form, "Routing");
				Menu(form, "_menuItemArrow", "_menuItemRouteAll");
				var way = d.Links.First(l => l.Origin.Text == "Start" && l.Destination.Text == "End").ControlPoints;
				// Pairs consecutive control points with Zip and takes each segment's bounding box.
				// Each box must have zero width or zero height, making the segment horizontal or
				// vertical, and must not intersect Obstacle; e.g. (0, 0) to (0, 10) gives width 0.
				Assert.All(way.Zip(way.Skip(1), (p, q) => RectangleF.FromLTRB(Math.Min(p.X, q.X), Math.Min(p.Y, q.Y), Math.Max(p.X, q.X), Math.Max(p.Y, q.Y))),
					s => Assert.True((s.Width == 0 || s.Height == 0) && !s.IntersectsWith(Node(form, "Obstacle").Bounds)));

				Choose(form, "Patient diagram");
				Select(form, d.Nodes[0]);
				// In the Patient diagram, Delete stays disabled even with a node selected.
				Assert.False(enabled("_menuItemDelete"));
				form.Close();
			});
		}

		[Fact]
		public void ViewMenuTogglesTheOverviewAndTheRulersWhoseMenuSetsTheUnit()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Form overview = F<Form>(form, "_overview");
				var ruler = F<Ruler>(form, "_ruler");
				Assert.True(overview.Visible);
				Menu(form, "_menuItemView", "_menuItemOverview");
				Assert.False(overview.Visible);
				Menu(form, "_menuItemView", null);
				// Hiding the overview through the menu must also uncheck its item; the ruler's
				// item is checked the same way.
				Assert.False(F<ToolStripMenuItem>(form, "_menuItemOverview").Checked);
				Menu(form, "_menuItemView", "_menuItemOverview");
				Assert.True(overview.Visible);
				Assert.True(ruler.HorizontalScaleVisible && ruler.VerticalScaleVisible);
				Menu(form, "_menuItemView", "_menuItemRuler");
				Assert.False(ruler.HorizontalScaleVisible || ruler.VerticalScaleVisible);
				Menu(form, "_menuItemView", null);
				Assert.False(F<ToolStripMenuItem>(form, "_menuItemRuler").Checked);
				Menu(form, "_menuItemView", "_menuItemRuler");
				Assert.True(ruler.HorizontalScaleVisible && ruler.VerticalScaleVisible);

				var menu = F<ContextMenuStrip>(form, "_menuRuler");
				// The ruler's menu must be the same instance as the form's `_menuRuler`.
				Assert.Same(menu, ruler.ContextMenuStrip);
				// a right-click's context-menu message in the view leaves the ruler's menu closed
				var view = F<DiagramView>(form, "_diagramView");
				Point at = view.PointToScreen(new Point(100, 100));
				// Calls the protected WndProc through reflection; lParam packs the screen point
				// with X in the low 16 bits and Y in the high 16, e.g. (300, 200) gives 300 | 200
				// << 16.
				typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { Message.Create(view.Handle, 0x7B, view.Handle, (IntPtr)(at.X | at.Y << 16)) });
				Assert.False(menu.Visible);
				foreach (var unit in new[] { Tuple.Create("_menuInches", MeasureUnit.Inch), Tuple.Create("_menuPixels", MeasureUnit.Pixel), Tuple.Create("_menuPoints", MeasureUnit.Point),
					Tuple.Create("_menuPercents", MeasureUnit.Percent), Tuple.Create("_menuMillimeters", MeasureUnit.Millimeter) })
				{
					// For each unit, the menu is opened on the ruler and the item clicked; Unit
					// must change, and on reopening that item must be checked.
					menu.Show(ruler, new Point(5, 5));
					F<ToolStripMenuItem>(form, unit.Item1).PerformClick();
					Assert.Equal(unit.Item2, ruler.Unit);
					menu.Show(ruler, new Point(5, 5));
					Assert.True(F<ToolStripMenuItem>(form, unit.Item1).Checked);
					menu.Close();
				}
				form.Close();
			});
		}
	}
}
