/*
 * Runs the control-hosting examples, which place WinForms controls inside diagram nodes. In the
 * form designer a chosen control type is drawn into the Form group and then shown on a test form.
 * In the photo album a record's album is opened, paged and duplicated. In the control diagram a
 * rich-edit node's own menu and toolbar format its text.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Diagramming;
using MindFusion.Diagramming.WinForms;
using MindFusion.Diagramming.WinForms.Samples.CS.Demo;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	/// <summary>The Control hosting examples of the 019 Diagramming demo.</summary>
	public class ControlHostingTests
	{
		[Fact]
		public void FormDesignerDrawsTheChosenControlAndTestsTheForm()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Form designer");
				var d = Diagram(form);
				var view = F<DiagramView>(form, "_diagramView");
				// Item 3 of the control type combo must set CheckBox as the view's control type.
				F<ComboBox>(form, "_controlTypeCombo").SelectedIndex = 3;
				Assert.Equal(typeof(CheckBox), view.DefaultControlType);
				view.Behavior = Behavior.DrawControls;
				// Draws a control by dragging; the new node is the last ControlNode.
				DragOver(form, new PointF(70, 55), new PointF(110, 65));
				var drawn = d.Nodes.OfType<ControlNode>().Last();
				Assert.Equal("Check box", drawn.Control.Text);
				Group frame = d.FindGroup("Form");
				// The drawn node must be attached to the group named "Form".
				Assert.Contains(drawn, frame.AttachedNodes);

				string[] shown = null;
				// The test form arrives as "Form1"; the handler collects its top-level control
				// texts and closes it.
				Answering(() => Click(form, "_testFormBtn"), "Form1", Do(f => { shown = f.Controls.Cast<Control>().Select(c => c.Text).ToArray(); f.Close(); }));
				Assert.Contains("Check box", shown);
				Assert.Contains("Sample text...", shown);
				// After the test form closes, every attached control node must still host its
				// control.
				Assert.All(frame.AttachedNodes.OfType<ControlNode>(), n => Assert.NotNull(n.Control));
				form.Close();
			});
		}

		[Fact]
		public void PhotoAlbumComesBackFromItsFileAndRecordsAreCreated()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Photo album");
				var d = Diagram(form);
				var record = d.Nodes.OfType<ControlNode>().Select(n => n.Control).OfType<PhotoAlbumRecord>().Single();
				Assert.NotNull(record.Image);
				Assert.Equal(new[] { "Beach", "Hills" }, record.PhotoAlbum.Pages.Select(p => p.Text));
				// The album's host stays hidden until the record's Album button is clicked.
				Assert.False(record.Host.Visible);
				All(record).OfType<Button>().Single(b => b.Text == "Album").PerformClick();
				Assert.True(record.Host.Visible);
				Ui.Pump();
				All(record.PhotoAlbum).OfType<Button>().Single(b => b.Text == "►").PerformClick();
				// The ► button moves from page 0 to page 1.
				Assert.Equal(1, record.PhotoAlbum.CurrentPage);

				Click(form, "_createRecordBtn");
				// Creating a record adds a second album record node, and a node found as "Album1"
				// must exist.
				Assert.Equal(2, d.Nodes.OfType<ControlNode>().Count(n => n.Control is PhotoAlbumRecord));
				Assert.NotNull(d.FindNode("Album1"));
				form.Close();
			});
		}

		[Fact]
		public void ControlDiagramHostsRichEditsWhoseToolbarFormatsTheText()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Choose(form, "Control diagram");
				var d = Diagram(form);
				var view = F<DiagramView>(form, "_diagramView");
				view.Behavior = Behavior.DrawControls;
				DragOver(form, new PointF(20, 130), new PointF(80, 160));
				var edit = (RichEdit)d.Nodes.OfType<ControlNode>().Last().Control;
				var rtb = F<RichTextBox>(edit, "rtb");
				rtb.Text = "Hello";
				// With all text selected the four items are clicked; afterwards the font name must
				// be Verdana and the selection 12 point bold.
				rtb.SelectAll();
				F<ToolStripItem>(edit, "menuItem4").PerformClick();
				F<ToolStripItem>(edit, "menuItem7").PerformClick();
				F<ToolStripItem>(edit, "toolBarButton4").PerformClick();
				F<ToolStripItem>(edit, "toolBarButton9").PerformClick();
				Assert.Equal("Verdana", F<string>(edit, "fontName"));
				Assert.Equal(12f, rtb.SelectionFont.Size);
				Assert.True(rtb.SelectionFont.Bold);
				form.Close();
			});
		}
	}
}
