// Helpers for the charting demo's tests: start MainForm as Main does, open a catalogue entry by a
// double-click on its node, read the forms' fields.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Charting.WinForms.Samples.CS.Demo;

namespace MindFusion.Tests
{
	static class Demo
	{
		public static T F<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static void Raise(Control c, string evt, EventArgs e = null)
		{
			c.GetType().GetMethod("On" + evt, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e ?? EventArgs.Empty });
		}

		public static void Call(object o, string method, params object[] args)
		{
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>The demo's folder (the sources and data files), found from this file's path.</summary>
		public static string Folder([System.Runtime.CompilerServices.CallerFilePath] string here = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "../../019_MindFusion/src/Charting/WinForms/Samples/CS/Demo"));
		}

		/// <summary>Under the test host the program's folder (Application.ExecutablePath) is the host's:
		/// the demo's databases are put there for the test's time, as they lie beside ChartingDemo.exe.</summary>
		public static void WithDatabase(Action body)
		{
			string target = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Sales.mdb.sql");
			bool put = !File.Exists(target);
			if (put)
				File.Copy(Path.Combine(Folder(), "Sales.mdb.sql"), target);
			try { body(); }
			finally { if (put) File.Delete(target); }
		}

		public static MainForm Start()
		{
			var main = new MainForm();
			main.Show();
			// The window is maximized by a window manager; the bare test display leaves it at its size.
			main.Bounds = Screen.PrimaryScreen.WorkingArea;
			Ui.Pump(200);
			return main;
		}

		public static TreeNode Node(MainForm main, int tag)
		{
			var tree = F<TreeView>(main, "_chartsTree");
			Func<TreeNodeCollection, TreeNode> find = null;
			find = nodes => nodes.Cast<TreeNode>().Select(n => (int)n.Tag == tag ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
			return find(tree.Nodes);
		}

		/// <summary>Double-clicks the catalogue node with this Tag, as a user opens a sample.</summary>
		public static Form Open(MainForm main, int tag)
		{
			var tree = F<TreeView>(main, "_chartsTree");
			tree.SelectedNode = Node(main, tag);
			Raise(tree, "DoubleClick");
			Ui.Pump(100);
			return main.ActiveMdiChild;
		}

		/// <summary>Runs <paramref name="answer"/> on the next modal dialog of type T once it shows.</summary>
		public static void WhenShown<T>(Action<T> answer) where T : Form
		{
			var timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dialog == null)
					return;
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
		}
	}
}
