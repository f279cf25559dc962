using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Path = System.IO.Path;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Diagramming;
using Xunit;
using MindFusion.Diagramming.WinForms.Samples.CS.Demo;
using DemoForm = MindFusion.Diagramming.WinForms.Samples.CS.Demo.MainForm;

namespace MindFusion.Tests
{
	/// <summary>The 019 Diagramming demo's main window: start, examples tree, tabs, ◄ ►.</summary>
	public class DiagrammingDemoTests
	{
		/// <summary>Under the test host the program's folder (Application.ExecutablePath) is the host's:
		/// the demo's data files are put there for the test's time, as they lie beside DiagrammingDemo.exe.</summary>
		static void WithData(Action body, [CallerFilePath] string here = "")
		{
			string data = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "../../019_MindFusion/src/Diagramming/WinForms/Samples/CS/Demo/Data"));
			string folder = Path.GetDirectoryName(Application.ExecutablePath);
			var put = new List<string>();
			foreach (string file in Directory.GetFiles(data))
			{
				string target = Path.Combine(folder, Path.GetFileName(file));
				if (!File.Exists(target)) { File.Copy(file, target); put.Add(target); }
			}
			try { Ui.Run(body); }
			finally { foreach (string file in put) File.Delete(file); }
		}

		static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		static TreeNode Leaf(TreeView tree, string text)
		{
			return Nodes(tree.Nodes).First(n => n.Text == text);
		}

		static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				yield return n;
				foreach (TreeNode c in Nodes(n.Nodes))
					yield return c;
			}
		}

		/// <summary>Selects a tree node the way a click does (AfterSelect with a user action).</summary>
		static void Choose(TreeView tree, TreeNode node)
		{
			tree.SelectedNode = node;
			typeof(TreeView).GetMethod("OnAfterSelect", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(tree, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
		}

		[Fact]
		public void StartsWithTheExamplesTreeTabsAndTheFlowchartDiagram()
		{
			WithData(() =>
			{
				var form = new DemoForm();
				form.Show();
				Ui.Pump();
				var tree = Field<TreeView>(form, "_stepsList");
				Assert.Equal(11, tree.Nodes.Count);
				Assert.Equal("Flowchart", tree.SelectedNode.Text);
				Assert.Equal(2, Field<TabList>(form, "_tab").Buttons.Count);
				Assert.True(Field<Panel>(form, "_panelDiagram").Visible);
				var diagram = Field<Diagram>(form, "_diagram");
				Assert.Contains(diagram.Nodes, n => n.Text == "In stock?");
				Assert.Equal(7, diagram.Links.Count);
				Assert.True(Field<Control>(form, "_description").Visible);
				form.Close();
			});
		}

		[Fact]
		public void ChoosingAnExampleLoadsItsDiagramFileAndShowsItsPanel()
		{
			WithData(() =>
			{
				var form = new DemoForm();
				form.Show();
				var tree = Field<TreeView>(form, "_stepsList");
				Assert.False(Field<Panel>(form, "_dialoguePanel").Visible);
				Choose(tree, Leaf(tree, "Dialogue chart"));
				var diagram = Field<Diagram>(form, "_diagram");
				Assert.Contains(diagram.Nodes, n => n.Text == "Hello! How can we help you?");
				Assert.True(Field<Panel>(form, "_dialoguePanel").Visible);
				form.Close();
			});
		}

		[Fact]
		public void ArrowButtonsStepToTheNextAndPreviousExample()
		{
			WithData(() =>
			{
				var form = new DemoForm();
				form.Show();
				var tree = Field<TreeView>(form, "_stepsList");
				Choose(tree, Leaf(tree, "Drag and drop"));
				Assert.True(Field<Panel>(form, "_dragPanel").Visible);
				Field<Button>(form, "_btnRight").PerformClick();
				Assert.Equal("Complex box shapes", tree.SelectedNode.Text);
				Assert.False(Field<Panel>(form, "_dragPanel").Visible);
				Assert.True(Field<Diagram>(form, "_diagram").Nodes.Count > 20);
				Field<Button>(form, "_btnPrevious").PerformClick();
				Assert.Equal("Drag and drop", tree.SelectedNode.Text);
				Assert.True(Field<Panel>(form, "_dragPanel").Visible);
				form.Close();
			});
		}

		[Fact]
		public void CollapsingAndExpandingAFolderSwapsItsIcon()
		{
			WithData(() =>
			{
				var form = new DemoForm();
				form.Show();
				TreeNode folder = Field<TreeView>(form, "_stepsList").Nodes[0];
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
			WithData(() =>
			{
				var form = new DemoForm();
				form.Show();
				Ui.Pump();
				var tab = Field<TabList>(form, "_tab");
				int edge;
				using (var g = tab.CreateGraphics())
					edge = 2 + 4 + (int)(g.MeasureString(((TabButton)tab.Buttons[0]).Text, tab.Font, 1000).Width * 1.1) + tab.ImageList.ImageSize.Width + 4;
				Ui.Mouse(tab, "MouseDown", MouseButtons.Left, edge - 2, 4);
				Assert.Equal(0, tab.SelectedIndex);
				Assert.True(Field<Panel>(form, "_panelDiagram").Visible);
				Ui.Mouse(tab, "MouseDown", MouseButtons.Left, edge + 2, 4);
				Assert.Equal(1, tab.SelectedIndex);
				Assert.False(Field<Panel>(form, "_panelDiagram").Visible);
				Assert.True(Field<Panel>(form, "_panelCode").Visible);
				form.Close();
			});
		}
	}
}
