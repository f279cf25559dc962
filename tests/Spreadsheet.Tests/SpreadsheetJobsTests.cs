using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.WinForms.Samples.CS.Demo;
using Xunit;

namespace MindFusion.Tests
{
	/// <summary>The demo's menus, toolbars, dialogs and context menus, driven as a user would from the started form.</summary>
	public partial class SpreadsheetJobsTests
	{
		static readonly string temp = Path.Combine(Path.GetTempPath(), "spreadsheet-jobs");

		DemoForm form;
		WorkbookView view;

		T F<T>(string name) { return (T)typeof(DemoForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form); }

		ToolStripItem Item(string name) { return F<ToolStripItem>(name); }

		Workbook Book { get { return view.Workbook; } }

		Worksheet Sheet { get { return view.ActiveWorksheet; } }

		readonly HashSet<Form> claimed = new HashSet<Form>();
		readonly List<string> unexpected = new List<string>();

		/// <summary>Starts the demo as Program does and runs the test on it; a modal window that no step
		/// answers is closed after a few seconds and fails the test.</summary>
		void Demo(Action test)
		{
			Ui.Run(() =>
			{
				Directory.CreateDirectory(temp);
				form = new DemoForm();
				form.Show();
				Ui.Pump(200);
				view = F<WorkbookView>("wbview");
				var since = new Dictionary<Form, DateTime>();
				var guard = new Timer { Interval = 200 };
				guard.Tick += (s, e) =>
				{
					foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !claimed.Contains(f)).ToList())
					{
						if (!since.ContainsKey(f)) since[f] = DateTime.Now;
						else if ((DateTime.Now - since[f]).TotalSeconds > 4)
						{
							unexpected.Add(f.GetType().Name + " '" + f.Text + "': " + Texts(f));
							claimed.Add(f);
							f.DialogResult = DialogResult.Cancel;
						}
					}
				};
				guard.Start();
				try { test(); }
				finally { guard.Dispose(); form.Close(); form.Dispose(); }
				Assert.Empty(unexpected);
			});
		}

		/// <summary>Opens the menus on the way (raising their opening events) and clicks the last item.</summary>
		void Menu(params string[] path)
		{
			var items = path.Select(p => (ToolStripMenuItem)Item(p)).ToList();
			foreach (var i in items.Take(items.Count - 1)) { i.ShowDropDown(); Ui.Pump(20); }
			items.Last().PerformClick();
			for (int i = items.Count - 2; i >= 0; i--) items[i].HideDropDown();
			Ui.Pump(50);
		}

		/// <summary>Presses a key combination in the view, through the form's command keys.</summary>
		void Key(Keys keys)
		{
			var msg = Message.Create(view.Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
			var args = new object[] { msg, keys };
			bool done = (bool)typeof(DemoForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
			if (!done) typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new KeyEventArgs(keys) });
			Ui.Pump(50);
		}

		/// <summary>Presses a key in a control that has the focus.</summary>
		static void KeyIn(Control c, Keys keys)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(keys) });
			Ui.Pump(50);
		}

		/// <summary>Selects cells with the mouse (a drag from the first to the last).</summary>
		void Select(string range)
		{
			var r = Sheet.CellRanges[range];
			var a = At(r.Left, r.Top);
			Ui.Mouse(view, "MouseDown", MouseButtons.Left, a.X, a.Y);
			var b = At(r.Right, r.Bottom);
			Ui.Mouse(view, "MouseMove", MouseButtons.Left, b.X, b.Y);
			Ui.Mouse(view, "MouseUp", MouseButtons.Left, b.X, b.Y);
		}

		System.Drawing.Point At(int column, int row)
		{
			return Ui.PointWhere(view, (x, y) => view.CellAt(new System.Drawing.Point(x, y)) == new System.Drawing.Point(column, row));
		}

		/// <summary>Types text into the active cell and presses Enter; the first key is offered to the form's
		/// mnemonics first, as Mono's message loop does.</summary>
		void Type(string text)
		{
			foreach (char c in text.Take(1))
			{
				var msg = Message.Create(view.Handle, 0x102, (IntPtr)c, IntPtr.Zero);
				Assert.False(view.PreProcessMessage(ref msg), "typed " + c + " taken as a mnemonic");
				typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new KeyPressEventArgs(c) });
			}
			var editor = view.Controls.OfType<TextBox>().Last(t => t.Visible);

			editor.Text = text;
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
			Ui.Pump(20);
		}

		void Show(string sheet) { form.ActiveSheet = Book.Worksheets[sheet]; Ui.Pump(50); }

		string Value(string address) { var v = Sheet.Cells[address].Value; return v == null ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture); }

		static string Temp(string name) { return Path.Combine(temp, name); }

		// ---- answering the modal windows an action opens ----

		/// <summary>Runs the action, answering the modal windows it opens in order: each step waits for a
		/// visible window whose type is named (or whose title is) the given name and acts on it.</summary>
		void Answering(Action action, params object[] steps)
		{
			var queue = new Queue<Tuple<string, Action<Form>>>();
			for (int i = 0; i < steps.Length; i += 2) queue.Enqueue(Tuple.Create((string)steps[i], (Action<Form>)steps[i + 1]));
			var errors = new List<string>();
			var timer = new Timer { Interval = 60 };
			timer.Tick += (s, e) =>
			{
				if (queue.Count == 0) return;
				var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !claimed.Contains(x) &&
					(x.GetType().Name == queue.Peek().Item1 || x.Text == queue.Peek().Item1));
				if (f == null) return;
				claimed.Add(f);
				var step = queue.Dequeue();
				try { step.Item2(f); }
				catch (Exception ex) { errors.Add(step.Item1 + ": " + ex); if (f.Visible) f.DialogResult = DialogResult.Cancel; }
			};
			timer.Start();
			try { action(); Ui.Pump(100); }
			finally { timer.Dispose(); }
			Assert.Empty(errors);
			Assert.Empty(queue.Select(q => q.Item1 + " never opened"));
		}

		/// <summary>The texts a window shows (a message box's message included).</summary>
		static string Texts(Control c)
		{
			var message = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return (message != null ? message.GetValue(c) + " | " : "") + Children(c);
		}

		static string Children(Control c) { return string.Join(" | ", c.Controls.Cast<Control>().Select(k => k.Text + " " + Children(k)).Where(t => t.Trim().Length > 0)); }

		static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k))); }

		/// <summary>Clicks the button showing that text.</summary>
		static void Press(Form f, string text) { All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick(); }

		/// <summary>The input next to a label of a stand-in dialog, or its check box of that text.</summary>
		static Control Field(Form f, string label)
		{
			var check = All(f).OfType<CheckBox>().FirstOrDefault(c => c.Text == label);
			if (check != null) return check;
			var labels = All(f).OfType<Label>().First(l => l.Text == label);
			var parent = labels.Parent;
			return parent.Controls[parent.Controls.GetChildIndex(labels) + 1];
		}

		static Action<Form> Fill(params string[] labelsAndValues)
		{
			return f =>
			{
				for (int i = 0; i < labelsAndValues.Length; i += 2)
				{
					var c = Field(f, labelsAndValues[i]);
					var box = c as ComboBox;
					if (box != null && box.DropDownStyle == ComboBoxStyle.DropDownList)
						box.SelectedIndex = box.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(labelsAndValues[i + 1]);
					else if (c is CheckBox) ((CheckBox)c).Checked = labelsAndValues[i + 1] == "true";
					else c.Text = labelsAndValues[i + 1];
				}
				Press(f, "OK");
			};
		}

		static Action<Form> Click(string button) { return f => Press(f, button); }

		/// <summary>Types a file name in a file dialog and presses Open or Save.</summary>
		static Action<Form> Pick(string fileName)
		{
			return f =>
			{
				All(f).OfType<ComboBox>().First(b => b.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
				Press(f, All(f).OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open");
			};
		}

		const string FileDialog = "DialogForm", MessageBoxForm = "MessageBoxForm";
	}
}
