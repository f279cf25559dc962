// Drives the 019 Diagramming demo's MainForm as Program starts it: fields, examples tree, buttons,
// menus, toolbar, mouse and the modal windows the jobs open. Shared by the diagramming test projects.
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
			string from = System.IO.Path.GetDirectoryName(new Uri(typeof(DemoForm).Assembly.CodeBase).LocalPath);
			string to = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			if (from != to)
				foreach (string file in System.IO.Directory.GetFiles(from, "*", System.IO.SearchOption.AllDirectories))
				{
					string ext = System.IO.Path.GetExtension(file).ToLowerInvariant();
					if (!new[] { ".fns", ".htm", ".wmf", ".svg", ".vsx", ".shp", ".dbf" }.Contains(ext) && System.IO.Path.GetFileName(file) != "People.xml")
						continue;
					string target = System.IO.Path.Combine(to, file.Substring(from.Length + 1));
					System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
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

		/// <summary>Sets the dialog's named fields' Text and presses the button.</summary>
		public static Action<Form> Fill(string button, params string[] fieldsAndValues)
		{
			return f =>
			{
				for (int i = 0; i < fieldsAndValues.Length; i += 2)
					F<Control>(f, fieldsAndValues[i]).Text = fieldsAndValues[i + 1];
				Press(f, button);
			};
		}

		/// <summary>Presses and releases a mouse button over a diagram point, as a click on the view.</summary>
		public static void ClickAt(DemoForm form, System.Drawing.PointF doc, MouseButtons button = MouseButtons.Left, int clicks = 1)
		{
			var view = F<MindFusion.Diagramming.WinForms.DiagramView>(form, "_diagramView");
			System.Drawing.Point p = view.DocToClient(doc);
			Ui.Mouse(view, "MouseDown", button, p.X, p.Y);
			Ui.Mouse(view, "MouseUp", button, p.X, p.Y);
			if (clicks == 2)
				Ui.Mouse(view, "MouseDoubleClick", button, p.X, p.Y, 2);
		}

		/// <summary>Drags with the left button from one diagram point to another.</summary>
		public static void DragOver(DemoForm form, System.Drawing.PointF from, System.Drawing.PointF to)
		{
			var view = F<MindFusion.Diagramming.WinForms.DiagramView>(form, "_diagramView");
			System.Drawing.Point a = view.DocToClient(from), b = view.DocToClient(to);
			Ui.Mouse(view, "MouseDown", MouseButtons.Left, a.X, a.Y);
			Ui.Mouse(view, "MouseMove", MouseButtons.Left, (a.X + b.X) / 2, (a.Y + b.Y) / 2);
			Ui.Mouse(view, "MouseMove", MouseButtons.Left, b.X, b.Y);
			Ui.Mouse(view, "MouseUp", MouseButtons.Left, b.X, b.Y);
		}

		public static System.Drawing.PointF Center(DiagramItem item)
		{
			var r = ((DiagramNode)item).Bounds;
			return new System.Drawing.PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		public static Action<Form> Do(Action<Form> answer) { return answer; }

		/// <summary>Types a file name in a file dialog and presses Open or Save.</summary>
		public static Action<Form> Pick(string fileName)
		{
			return f =>
			{
				All(f).OfType<ComboBox>().First(b => b.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
				Press(f, All(f).OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open");
			};
		}

		public static string DataFile(string name)
		{
			return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), name);
		}

		public static string Temp(string name)
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "diagramming-tests");
			System.IO.Directory.CreateDirectory(dir);
			string path = System.IO.Path.Combine(dir, name);
			System.IO.File.Delete(path);
			return path;
		}
	}
}
