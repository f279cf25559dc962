// Drives the 019 Diagramming demo's MainForm as Program starts it: fields, examples tree, buttons,
// menus, toolbar and the modal windows the jobs open.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Diagramming;
using Xunit;
using DemoForm = MindFusion.Diagramming.WinForms.Samples.CS.Demo.MainForm;

namespace MindFusion.Tests
{
	static class Demo
	{
		public const string FileDialogForm = "DialogForm", MessageBoxForm = "MessageBoxForm";

		/// <summary>Starts the main window as Program does. Under the test host the program's folder
		/// (Application.ExecutablePath) is the host's: the demo's data files are put there first, as they
		/// lie beside DiagrammingDemo.exe (left there, since test projects may run at the same time).</summary>
		public static DemoForm Start()
		{
			PutData();
			DemoForm form = null;
			Answering(() => { form = new DemoForm(); form.Show(); });
			return form;
		}

		public static void PutData()
		{
			string from = AppDomain.CurrentDomain.BaseDirectory;
			string to = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			foreach (string ext in new[] { "*.fns", "*.htm", "*.wmf" })
				foreach (string file in System.IO.Directory.GetFiles(from, ext))
				{
					string target = System.IO.Path.Combine(to, System.IO.Path.GetFileName(file));
					if (!System.IO.File.Exists(target) || !System.IO.File.ReadAllBytes(target).SequenceEqual(System.IO.File.ReadAllBytes(file)))
						System.IO.File.Copy(file, target, true);
				}
		}

		public static T F<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		public static Diagram Diagram(DemoForm form) { return F<Diagram>(form, "_diagram"); }

		public static ShapeNode Node(DemoForm form, string text) { return (ShapeNode)Diagram(form).Nodes.First(n => n.Text == text); }

		static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				yield return n;
				foreach (TreeNode c in Nodes(n.Nodes))
					yield return c;
			}
		}

		/// <summary>Picks an example in the tree as a click does (a message it shows fails the test).</summary>
		public static void Choose(DemoForm form, string text)
		{
			PutData();
			var tree = F<TreeView>(form, "_stepsList");
			TreeNode node = Nodes(tree.Nodes).First(n => n.Text == text);
			Answering(() =>
			{
				tree.SelectedNode = node;
				typeof(TreeView).GetMethod("OnAfterSelect", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(tree, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
			});
		}

		public static void Click(DemoForm form, string button) { F<Button>(form, button).PerformClick(); }

		/// <summary>Opens a menu (raising its DropDownOpened) and clicks an item of it.</summary>
		public static void Menu(DemoForm form, string menu, string item)
		{
			var m = F<ToolStripMenuItem>(form, menu);
			typeof(ToolStripDropDownItem).GetMethod("OnDropDownOpened", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m, new object[] { EventArgs.Empty });
			if (item != null) F<ToolStripItem>(form, item).PerformClick();
		}

		/// <summary>Clicks a toolbar button as the toolbar reports it.</summary>
		public static void Tool(DemoForm form, string button)
		{
			var bar = F<ToolStrip>(form, "_toolBar");
			typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(bar, new object[] { new ToolStripItemClickedEventArgs(F<ToolStripItem>(form, button)) });
		}

		public static void Select(DemoForm form, params DiagramNode[] nodes)
		{
			Diagram(form).Selection.Clear();
			foreach (DiagramNode n in nodes) Diagram(form).Selection.AddItem(n);
		}

		public static void Answering(Action action, string window, Action<Form> answer) { Answering(action, new object[] { window, answer }); }

		public static void Answering(Action action, string window1, Action<Form> answer1, string window2, Action<Form> answer2)
		{
			Answering(action, new object[] { window1, answer1, window2, answer2 });
		}

		/// <summary>Runs the action, answering the modal windows it opens in order: each step names a window
		/// type (or title) and acts on it. Unexpected windows fail the test.</summary>
		public static void Answering(Action action, params object[] steps)
		{
			var queue = new Queue<Tuple<string, Action<Form>>>();
			for (int i = 0; i < steps.Length; i += 2) queue.Enqueue(Tuple.Create((string)steps[i], (Action<Form>)steps[i + 1]));
			var seen = new HashSet<Form>();
			var errors = new List<string>();
			var timer = new Timer { Interval = 60 };
			int idle = 0;
			timer.Tick += (s, e) =>
			{
				var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen.Contains(f)).ToList();
				var f2 = queue.Count == 0 ? null : open.LastOrDefault(f => f.GetType().Name == queue.Peek().Item1 || f.Text == queue.Peek().Item1);
				if (f2 == null)
				{
					if (open.Count > 0 && ++idle > 40)
					{
						errors.Add("unexpected " + open[0].GetType().Name + " '" + open[0].Text + "': " + Texts(open[0]));
						seen.Add(open[0]);
						open[0].DialogResult = DialogResult.Cancel;
					}
					return;
				}
				idle = 0;
				seen.Add(f2);
				var step = queue.Dequeue();
				// Answered after this tick returns, so that a window the answer itself opens is still watched.
				f2.BeginInvoke((Action)(() =>
				{
					try { step.Item2(f2); }
					catch (Exception ex) { errors.Add(step.Item1 + ": " + ex); if (f2.Visible) f2.DialogResult = DialogResult.Cancel; }
				}));
			};
			timer.Start();
			try { action(); Ui.Pump(100); }
			finally { timer.Dispose(); }
			Assert.Empty(errors);
			Assert.Empty(queue.Select(q => q.Item1 + " never opened"));
		}

		static string Texts(Control c) { return string.Join(" | ", c.Controls.Cast<Control>().Select(k => k.Text + " " + Texts(k)).Where(t => t.Trim().Length > 0)); }

		public static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k))); }

		public static void Press(Form f, string text) { All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick(); }

		/// <summary>Reads what a message box says, then presses its OK.</summary>
		public static Action<Form> Note(List<string> said)
		{
			return f =>
			{
				var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				said.Add(text != null ? (string)text.GetValue(f) : Texts(f));
				Press(f, "OK");
			};
		}

		/// <summary>Types a file name in a file dialog and presses Open or Save.</summary>
		public static Action<Form> Pick(string fileName)
		{
			return f =>
			{
				All(f).OfType<ComboBox>().First(b => b.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
				Press(f, All(f).OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open");
			};
		}

		public static string Temp(string name)
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "diagramming10");
			System.IO.Directory.CreateDirectory(dir);
			string path = System.IO.Path.Combine(dir, name);
			System.IO.File.Delete(path);
			return path;
		}
	}
}
