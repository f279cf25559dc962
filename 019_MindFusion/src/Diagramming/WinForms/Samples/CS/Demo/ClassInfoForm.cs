/*
 * A dialog that edits a class table. Setting EditedClass fills the name box and the two member
 * boxes from the table, and OK writes them back and closes with DialogResult.OK. When reading,
 * rows are split by header rows: members before the second header are methods and the rest are
 * properties, each taken from the last column. When writing, the table is rebuilt as two columns,
 * with a spanning header row before each group and the member names in column 1. The name is
 * stored wrapped in bold markup and stripped of tags when read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Edits a class table of the class-hierarchy step (missing in the first commit): its name and
	/// its methods and properties, one per line. OK rebuilds the table as a Methods header row,
	/// the methods, a Properties header row and the properties; member names go to column 1.
	/// </summary>
	public class ClassInfoForm : Form
	{
		private TextBox _nameEdit;
		private TextBox _methodsEdit;
		private TextBox _propertiesEdit;
		private TableNode _class;

		public ClassInfoForm()
		{
			_nameEdit = new TextBox();
			_nameEdit.Location = new Point(90, 8);
			_nameEdit.Size = new Size(200, 20);
			_methodsEdit = MembersEdit(36);
			_propertiesEdit = MembersEdit(126);
			Button okBtn = new Button();
			okBtn.Text = "OK";
			okBtn.Location = new Point(134, 216);
			// OK has no DialogResult of its own; OnOK sets it only after the table has been
			// written.
			okBtn.Click += new EventHandler(OnOK);
			Button cancelBtn = new Button();
			cancelBtn.Text = "Cancel";
			cancelBtn.DialogResult = DialogResult.Cancel;
			cancelBtn.Location = new Point(215, 216);
			Controls.AddRange(new Control[] { Caption("Class:", 11), _nameEdit, Caption("Methods:", 39), _methodsEdit,
				Caption("Properties:", 129), _propertiesEdit, okBtn, cancelBtn });
			CancelButton = cancelBtn;
			Text = "Class info";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 248);
		}

		private static Label Caption(string text, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(8, y);
			label.Size = new Size(80, 16);
			return label;
		}

		private static TextBox MembersEdit(int y)
		{
			TextBox edit = new TextBox();
			edit.Multiline = true;
			edit.ScrollBars = ScrollBars.Vertical;
			edit.AcceptsReturn = true;
			edit.Location = new Point(90, y);
			edit.Size = new Size(200, 82);
			return edit;
		}

		private static string Plain(string text)
		{
			// Removes anything between angle brackets, e.g. "<b>Order</b>" gives "Order"; null
			// becomes an empty string.
			return System.Text.RegularExpressions.Regex.Replace(text ?? "", "<[^>]*>", "");
		}

		public TableNode EditedClass
		{
			get { return _class; }
			set
			{
				// Expects a non-null table. OnOK writes into the table stored here, so EditedClass
				// must be set before OK is pressed.
				_class = value;
				_nameEdit.Text = Plain(value.Caption);
				List<string> methods = new List<string>(), properties = new List<string>();
				// Counts the header rows seen so far. Rows before the second header go to methods,
				// and rows after it go to properties.
				int headers = 0;
				for (int i = 0; i < value.RowCount; i++)
				{
					if (value.Rows[i].Header)
						headers++;
					else
						(headers <= 1 ? methods : properties).Add(value[value.ColumnCount - 1, i].Text);
				}
				_methodsEdit.Text = string.Join(Environment.NewLine, methods.ToArray());
				_propertiesEdit.Text = string.Join(Environment.NewLine, properties.ToArray());
			}
		}

		private static string[] Lines(TextBox edit)
		{
			// Blank lines are dropped, so they add no rows to the table.
			return edit.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		}

		private void OnOK(object sender, EventArgs e)
		{
			string[] methods = Lines(_methodsEdit), properties = Lines(_propertiesEdit);
			_class.Caption = "<b>" + _nameEdit.Text + "</b>";
			// The table is first resized to no rows, then to one header per group plus one row per
			// member; e.g. 2 methods and 3 properties give 2 + 2 + 3 = 7 rows.
			_class.RedimTable(2, 0);
			_class.RedimTable(2, 2 + methods.Length + properties.Length);
			int row = 0;
			foreach (string[] part in new string[][] { methods, properties })
			{
				_class[0, row].ColumnSpan = 2;
				// row is 0 only for the first group's header, so the methods header sits at row 0
				// and the properties header at row methods.Length + 1.
				_class[0, row].Text = row == 0 ? "<b>Methods</b>" : "<b>Properties</b>";
				_class.Rows[row++].Header = true;
				foreach (string member in part)
					_class[1, row++].Text = member;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
