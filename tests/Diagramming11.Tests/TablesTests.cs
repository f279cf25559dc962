/*
 * Drives the table examples of the diagramming sample. Each test adds or edits tables through the
 * sample's buttons, dialogs and clicks. It then reads cells as table[column, row] to check the
 * result. Dialogs are answered with Fill, which types into named fields and presses a named
 * button. The ERM test also pumps messages for a second to watch a note fade in.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	/// <summary>The Tables examples of the 019 Diagramming demo.</summary>
	public class TablesTests
	{
		[Fact]
		public void ErmEntityIsAddedAndItsNoteFadesIn()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "ERM diagram");
				var d = Diagram(form);
				Answering(() => Click(form, "_createEntityBtn"), "AddEntityForm",
					Fill("Add", "_nameEdit", "Invoice", "_descriptionEdit", "What a customer pays.", "_row1Edit", "amount"));
				var entity = d.Nodes.OfType<TableNode>().Last();
				Assert.Equal("Invoice", entity.Caption);
				Assert.Equal("amount", entity[1, 0].Text);
				// The new entity's subordinate group holds three attached nodes, tagged 1, 2 and 3
				// in that order.
				Assert.Equal(new object[] { 1, 2, 3 }, entity.SubordinateGroup.AttachedNodes.Select(n => n.Tag));

				// FindNode(2) returns the note node that will show the entity's description.
				var note = (ShapeNode)d.FindNode(2);
				Assert.False(note.Visible);
				// Clicking the first attached node shows the note.
				ClickAt(form, Center(entity.SubordinateGroup.AttachedNodes[0]));
				Assert.True(note.Visible);
				Assert.Equal("What a customer pays.", note.Text);
				// Right after the click the note's pen is fully transparent. After a second of
				// pumped messages its alpha passes 200, so the fade advances on the message loop.
				Assert.Equal(0, note.EffectivePen.Color.A);
				Ui.Pump(1000);
				Assert.True(note.Selected);
				Assert.True(note.EffectivePen.Color.A > 200);
				// A click at (5, 150), away from the entity, hides the note again.
				ClickAt(form, new PointF(5, 150));
				Assert.False(note.Visible);
				form.Close();
			});
		}

		[Fact]
		public void ClassInfoFormEditsTheRightClickedClass()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Class-hierarchy diagram");
				var d = Diagram(form);
				// The caption carries bold markup, so the match must include the b tags.
				var shape = d.Nodes.OfType<TableNode>().First(t => t.Caption == "<b>Shape</b>");
				// A right-click two units inside the table's corner opens the class info form. The
				// handler checks the one existing method, adds a second line and presses OK.
				Answering(() => ClickAt(form, new PointF(shape.Bounds.X + 2, shape.Bounds.Y + 2), MouseButtons.Right), "ClassInfoForm", (System.Action<Form>)(f =>
				{
					Assert.Equal("Draw()", F<Control>(f, "_methodsEdit").Text);
					F<Control>(f, "_methodsEdit").Text = "Draw()\r\nMove()";
					Press(f, "OK");
				}));
				Assert.Equal(5, shape.RowCount);
				// The new method lands in column 1, row 2, and column 0 of that row gets an image.
				Assert.Equal("Move()", shape[1, 2].Text);
				Assert.NotNull(shape[0, 2].Image);
				form.Close();
			});
		}

		[Fact]
		public void DatabaseTableAndFieldAreAdded()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Database relationship diagram");
				var d = Diagram(form);
				Answering(() => Click(form, "_addTableBtn"), "AddTableForm", Fill("Add", "_nameEdit", "Products"));
				var products = d.Nodes.OfType<TableNode>().Last();
				Assert.Equal("Products", products.Caption);
				// The new table is clicked before the field is added, and the field is then
				// expected in this table.
				ClickAt(form, new PointF(products.Bounds.X + 2, products.Bounds.Y + 2));
				int rows = products.RowCount;
				Answering(() => Click(form, "_addFieldBtn"), "AddFieldForm", Fill("Add", "_nameEdit", "Price"));
				Assert.Equal(rows + 1, products.RowCount);
				// The field is appended at the old row count; for example, with 3 rows it goes to
				// row 3. Column 0 of that row gets some non-empty text.
				Assert.Equal("Price", products[1, rows].Text);
				Assert.NotEqual("", products[0, rows].Text);
				form.Close();
			});
		}

		[Fact]
		public void SpanningCreateBuildsATableWithSpanningCells()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Spanning Cells");
				var d = Diagram(form);
				Click(form, "_createBtn");
				// One table exists already, so create adds the second.
				Assert.Equal(2, d.Nodes.OfType<TableNode>().Count());
				var t = d.Nodes.OfType<TableNode>().Last();
				Assert.Equal(3, t[0, 0].RowSpan);
				// The cell in column 0, row 3 spans two columns and holds the edit prompt text.
				Assert.Equal(2, t[0, 3].ColumnSpan);
				Assert.Equal("<double-click to edit>", t[0, 3].Text);
				form.Close();
			});
		}

		[Fact]
		public void PatientIsAddedAndItsCardTakesALog()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Patient diagram");
				var d = Diagram(form);
				var patients = d.Nodes.OfType<TableNode>().First(t => t.Caption == "Patients");
				Answering(() => Click(form, "_addPatientBtn"), "AddPatientForm",
					Fill("Add", "_nameEdit", "Ann Brown", "_dateEdit", "1985-02-03", "_addressEdit", "2 High St"));
				// Names are read down column 0, and the new patient follows the existing one.
				Assert.Equal(new[] { "John Smith", "Ann Brown" }, Enumerable.Range(0, patients.RowCount).Select(r => patients[0, r].Text));
				// Each patient has a group of card nodes, two in all.
				Assert.Equal(2, d.Groups.Count);
				Assert.Contains(d.Nodes, n => n.Text == "2 High St");

				// a click on the second patient's row shows that patient's card
				ClickAt(form, new PointF(patients.Bounds.X + 5, patients.Bounds.Y + patients.CaptionHeight + patients.RowHeight * 1.5f));
				Assert.False(d.Groups[0].Visible);
				Assert.True(d.Groups[1].Visible);
				var log = d.Groups[1].AttachedNodes.OfType<TableNode>().Single();
				// The log button is the card's image node narrower than 6 units, and Single throws
				// unless there is exactly one.
				var button = d.Groups[1].AttachedNodes.OfType<ShapeNode>().Single(n => n.Image != null && n.Bounds.Width < 6);
				Answering(() => ClickAt(form, Center(button)), "AddLogForm", Fill("Log", "_logEdit", "Checked in"));
				// The new log entry becomes the last row of the card's table.
				Assert.Equal("Checked in", log[0, log.RowCount - 1].Text);
				form.Close();
			});
		}
	}
}
