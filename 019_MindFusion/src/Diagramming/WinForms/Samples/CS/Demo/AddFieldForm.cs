/*
 * A modal dialog that asks for a field's name and type. Add and Cancel close it through their
 * DialogResult values, and Enter and Esc map to those two buttons. The caller presets and reads
 * the values through the properties. FieldType selects a listed type by index, while FieldTypeText
 * reads or writes the combo text, which may be typed in rather than picked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Asks for a database field's name and type (missing in the first commit). The type list
	/// also takes a typed-in type.
	/// </summary>
	public class AddFieldForm : Form
	{
		private TextBox _nameEdit;
		private ComboBox _typeCombo;
		private Button _addBtn;

		public AddFieldForm()
		{
			Label nameLabel = new Label();
			nameLabel.Text = "Name:";
			nameLabel.Location = new Point(8, 11);
			nameLabel.Size = new Size(50, 16);
			_nameEdit = new TextBox();
			_nameEdit.Location = new Point(60, 8);
			_nameEdit.Size = new Size(180, 20);
			Label typeLabel = new Label();
			typeLabel.Text = "Type:";
			typeLabel.Location = new Point(8, 39);
			typeLabel.Size = new Size(50, 16);
			_typeCombo = new ComboBox();
			// The combo keeps the default DropDown style, so its text is editable and need not
			// match these items.
			_typeCombo.Items.AddRange(new object[] { "int", "varchar", "text", "datetime", "bit", "float", "money" });
			_typeCombo.Location = new Point(60, 36);
			_typeCombo.Size = new Size(180, 21);
			_addBtn = new Button();
			_addBtn.Text = "Add";
			_addBtn.DialogResult = DialogResult.OK;
			_addBtn.Location = new Point(84, 68);
			Button cancelBtn = new Button();
			cancelBtn.Text = "Cancel";
			cancelBtn.DialogResult = DialogResult.Cancel;
			cancelBtn.Location = new Point(165, 68);
			Controls.AddRange(new Control[] { nameLabel, _nameEdit, typeLabel, _typeCombo, _addBtn, cancelBtn });
			AcceptButton = _addBtn;
			CancelButton = cancelBtn;
			Text = "Add field";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(250, 100);
		}

		public string FieldName
		{
			get { return _nameEdit.Text; }
			set { _nameEdit.Text = value; }
		}

		/// <summary>
		/// Write-only. ComboBox throws for an index outside the seven items, and -1 clears the
		/// selection.
		/// </summary>
		public int FieldType
		{
			set { _typeCombo.SelectedIndex = value; }
		}

		public string FieldTypeText
		{
			get { return _typeCombo.Text; }
			set { _typeCombo.Text = value; }
		}

		/// <summary>
		/// Lets the caller give the accept button a different caption.
		/// </summary>
		public string AcceptBtnText
		{
			set { _addBtn.Text = value; }
		}
	}
}
