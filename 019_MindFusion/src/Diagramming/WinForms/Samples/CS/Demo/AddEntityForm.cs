/*
 * Collects a new entity's name, description, up to three input values and one output value in a
 * modal dialog. Checkboxes and radio buttons switch which row text boxes are editable. Clicking
 * Add, or pressing Enter since Add is the accept button, copies the current text into fields and
 * closes the dialog with OK. Callers should read EntityName, EntityDescription, GetInput and
 * GetOutput only after that click, because the arrays are created there.
 */
using System;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Summary description for AddEntityForm.
	/// </summary>
	public class AddEntityForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _nameLabel;
		private System.Windows.Forms.TextBox _nameEdit;
		private System.Windows.Forms.Label _descriptionLabel;
		private System.Windows.Forms.TextBox _descriptionEdit;
		private System.Windows.Forms.CheckBox _row1Check;
		private System.Windows.Forms.Label _inputLabel;
		private System.Windows.Forms.CheckBox _row2Check;
		private System.Windows.Forms.CheckBox _row3Check;
		private System.Windows.Forms.TextBox _row1Edit;
		private System.Windows.Forms.TextBox _row2Edit;
		private System.Windows.Forms.TextBox _row3Edit;
		private System.Windows.Forms.TextBox _row3OEdit;
		private System.Windows.Forms.TextBox _row2OEdit;
		private System.Windows.Forms.TextBox _row1OEdit;
		private System.Windows.Forms.Label _outputLabel;
		private System.Windows.Forms.RadioButton _row1Radio;
		private System.Windows.Forms.RadioButton _row2Radio;
		private System.Windows.Forms.RadioButton _row3Radio;
		private System.Windows.Forms.Button _addBtn;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		private string _name;
		private string _description;
		/// <summary>
		/// Three slots, one per input row; a slot stays null when its row checkbox is unchecked at
		/// Add time.
		/// </summary>
		private string[] _input;
		/// <summary>
		/// Three slots, one per output row; at most one is filled, matching the checked radio
		/// button, and the rest stay null.
		/// </summary>
		private string[] _output;

		public AddEntityForm()
		{
			InitializeComponent();
		}

		#region Events handling

		private void OnAddBtn(object sender, System.EventArgs e)
		{
			_name = null;
			_description = null;

			// New arrays on each click, so values from an earlier click do not carry over into
			// rows that are now unchecked.
			_input = new string[3];
			_output= new string[3];

			_name = _nameEdit.Text;
			_description = _descriptionEdit.Text;
			if (_row1Check.Checked)
				_input[0] = _row1Edit.Text;
			if (_row2Check.Checked)
				_input[1] = _row2Edit.Text;
			if (_row3Check.Checked)
				_input[2] = _row3Edit.Text;

			// The first checked radio wins, so with row 2 selected _output becomes {null, text,
			// null}.
			if (_row1Radio.Checked)
				_output[0] = _row1OEdit.Text;
			else if (_row2Radio.Checked)
				_output[1] = _row2OEdit.Text;
			else if (_row3Radio.Checked)
				_output[2] = _row3OEdit.Text;
		}

		/// <summary>
		/// Shared by all three checkboxes: it resyncs every row rather than just the sender, so
		/// each text box is editable exactly when its checkbox is checked.
		/// </summary>
		private void OnCheck(object sender, System.EventArgs e)
		{
			_row1Edit.ReadOnly = !_row1Check.Checked;
			_row2Edit.ReadOnly = !_row2Check.Checked;
			_row3Edit.ReadOnly = !_row3Check.Checked;
		}

		/// <summary>
		/// Shared by the three radio buttons, so only the selected row's output box is editable; at
		/// startup row 1 is selected and InitializeComponent makes rows 2 and 3 read-only to match.
		/// </summary>
		private void OnRadio(object sender, System.EventArgs e)
		{
			_row1OEdit.ReadOnly = !_row1Radio.Checked;
			_row2OEdit.ReadOnly = !_row2Radio.Checked;
			_row3OEdit.ReadOnly = !_row3Radio.Checked;
		}

		#endregion

		/// <summary>
		/// Index 0 to 2 maps to input rows 1 to 3; any other index throws, and a call before Add
		/// was clicked throws because _input is still null.
		/// </summary>
		public string GetInput(int index)
		{
			return _input[index];
		}

		public string GetOutput(int index)
		{
			return _output[index];
		}

		public string EntityName
		{
			get{ return _name; }
		}

		public string EntityDescription
		{
			get{ return _description; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEntityForm));
			this._nameLabel = new System.Windows.Forms.Label();
			this._nameEdit = new System.Windows.Forms.TextBox();
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._descriptionEdit = new System.Windows.Forms.TextBox();
			this._row1Check = new System.Windows.Forms.CheckBox();
			this._inputLabel = new System.Windows.Forms.Label();
			this._row2Check = new System.Windows.Forms.CheckBox();
			this._row3Check = new System.Windows.Forms.CheckBox();
			this._row1Edit = new System.Windows.Forms.TextBox();
			this._row2Edit = new System.Windows.Forms.TextBox();
			this._row3Edit = new System.Windows.Forms.TextBox();
			this._row3OEdit = new System.Windows.Forms.TextBox();
			this._row2OEdit = new System.Windows.Forms.TextBox();
			this._row1OEdit = new System.Windows.Forms.TextBox();
			this._outputLabel = new System.Windows.Forms.Label();
			this._row1Radio = new System.Windows.Forms.RadioButton();
			this._row2Radio = new System.Windows.Forms.RadioButton();
			this._row3Radio = new System.Windows.Forms.RadioButton();
			this._addBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _nameLabel
			// 
			this._nameLabel.AutoSize = true;
			this._nameLabel.Location = new System.Drawing.Point(12, 17);
			this._nameLabel.Name = "_nameLabel";
			this._nameLabel.Size = new System.Drawing.Size(35, 13);
			this._nameLabel.TabIndex = 0;
			this._nameLabel.Text = "Name";
			// 
			// _nameEdit
			// 
			this._nameEdit.Location = new System.Drawing.Point(78, 14);
			this._nameEdit.Name = "_nameEdit";
			this._nameEdit.Size = new System.Drawing.Size(224, 20);
			this._nameEdit.TabIndex = 1;
			this._nameEdit.Text = "Entity";
			// 
			// _descriptionLabel
			// 
			this._descriptionLabel.AutoSize = true;
			this._descriptionLabel.Location = new System.Drawing.Point(12, 43);
			this._descriptionLabel.Name = "_descriptionLabel";
			this._descriptionLabel.Size = new System.Drawing.Size(60, 13);
			this._descriptionLabel.TabIndex = 2;
			this._descriptionLabel.Text = "Description";
			// 
			// _descriptionEdit
			// 
			this._descriptionEdit.Location = new System.Drawing.Point(78, 40);
			this._descriptionEdit.Multiline = true;
			this._descriptionEdit.Name = "_descriptionEdit";
			this._descriptionEdit.Size = new System.Drawing.Size(224, 96);
			this._descriptionEdit.TabIndex = 3;
			// 
			// _row1Check
			// 
			this._row1Check.AutoSize = true;
			this._row1Check.Checked = true;
			this._row1Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this._row1Check.Location = new System.Drawing.Point(12, 167);
			this._row1Check.Name = "_row1Check";
			this._row1Check.Size = new System.Drawing.Size(15, 14);
			this._row1Check.TabIndex = 5;
			this._row1Check.Click += new System.EventHandler(this.OnCheck);
			// 
			// _inputLabel
			// 
			this._inputLabel.AutoSize = true;
			this._inputLabel.Location = new System.Drawing.Point(12, 144);
			this._inputLabel.Name = "_inputLabel";
			this._inputLabel.Size = new System.Drawing.Size(31, 13);
			this._inputLabel.TabIndex = 4;
			this._inputLabel.Text = "Input";
			// 
			// _row2Check
			// 
			this._row2Check.AutoSize = true;
			this._row2Check.Checked = true;
			this._row2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this._row2Check.Location = new System.Drawing.Point(11, 193);
			this._row2Check.Name = "_row2Check";
			this._row2Check.Size = new System.Drawing.Size(15, 14);
			this._row2Check.TabIndex = 7;
			this._row2Check.Click += new System.EventHandler(this.OnCheck);
			// 
			// _row3Check
			// 
			this._row3Check.AutoSize = true;
			this._row3Check.Checked = true;
			this._row3Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this._row3Check.Location = new System.Drawing.Point(11, 219);
			this._row3Check.Name = "_row3Check";
			this._row3Check.Size = new System.Drawing.Size(15, 14);
			this._row3Check.TabIndex = 9;
			this._row3Check.Click += new System.EventHandler(this.OnCheck);
			// 
			// _row1Edit
			// 
			this._row1Edit.Location = new System.Drawing.Point(32, 164);
			this._row1Edit.Name = "_row1Edit";
			this._row1Edit.Size = new System.Drawing.Size(122, 20);
			this._row1Edit.TabIndex = 6;
			// 
			// _row2Edit
			// 
			this._row2Edit.Location = new System.Drawing.Point(32, 190);
			this._row2Edit.Name = "_row2Edit";
			this._row2Edit.Size = new System.Drawing.Size(122, 20);
			this._row2Edit.TabIndex = 8;
			//
			// _row3Edit
			// 
			this._row3Edit.Location = new System.Drawing.Point(32, 216);
			this._row3Edit.Name = "_row3Edit";
			this._row3Edit.Size = new System.Drawing.Size(122, 20);
			this._row3Edit.TabIndex = 10;
			// 
			// _row3OEdit
			// 
			this._row3OEdit.Location = new System.Drawing.Point(160, 216);
			this._row3OEdit.Name = "_row3OEdit";
			this._row3OEdit.ReadOnly = true;
			this._row3OEdit.Size = new System.Drawing.Size(122, 20);
			this._row3OEdit.TabIndex = 17;
			//
			// _row2OEdit
			// 
			this._row2OEdit.Location = new System.Drawing.Point(160, 190);
			this._row2OEdit.Name = "_row2OEdit";
			this._row2OEdit.ReadOnly = true;
			this._row2OEdit.Size = new System.Drawing.Size(122, 20);
			this._row2OEdit.TabIndex = 15;
			// 
			// _row1OEdit
			// 
			this._row1OEdit.Location = new System.Drawing.Point(160, 164);
			this._row1OEdit.Name = "_row1OEdit";
			this._row1OEdit.Size = new System.Drawing.Size(122, 20);
			this._row1OEdit.TabIndex = 13;
			//
			// _outputLabel
			// 
			this._outputLabel.AutoSize = true;
			this._outputLabel.Location = new System.Drawing.Point(263, 144);
			this._outputLabel.Name = "_outputLabel";
			this._outputLabel.Size = new System.Drawing.Size(39, 13);
			this._outputLabel.TabIndex = 11;
			this._outputLabel.Text = "Output";
			this._outputLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _row1Radio
			// 
			this._row1Radio.AutoSize = true;
			this._row1Radio.Checked = true;
			this._row1Radio.Location = new System.Drawing.Point(288, 167);
			this._row1Radio.Name = "_row1Radio";
			this._row1Radio.Size = new System.Drawing.Size(14, 13);
			this._row1Radio.TabIndex = 12;
			this._row1Radio.TabStop = true;
			this._row1Radio.Click += new System.EventHandler(this.OnRadio);
			// 
			// _row2Radio
			// 
			this._row2Radio.AutoSize = true;
			this._row2Radio.Location = new System.Drawing.Point(288, 193);
			this._row2Radio.Name = "_row2Radio";
			this._row2Radio.Size = new System.Drawing.Size(14, 13);
			this._row2Radio.TabIndex = 14;
			this._row2Radio.Click += new System.EventHandler(this.OnRadio);
			// 
			// _row3Radio
			// 
			this._row3Radio.AutoSize = true;
			this._row3Radio.Location = new System.Drawing.Point(288, 219);
			this._row3Radio.Name = "_row3Radio";
			this._row3Radio.Size = new System.Drawing.Size(14, 13);
			this._row3Radio.TabIndex = 16;
			this._row3Radio.Click += new System.EventHandler(this.OnRadio);
			// 
			// _addBtn
			// 
			this._addBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._addBtn.Location = new System.Drawing.Point(117, 252);
			this._addBtn.Name = "_addBtn";
			this._addBtn.Size = new System.Drawing.Size(80, 24);
			this._addBtn.TabIndex = 18;
			this._addBtn.Text = "Add";
			this._addBtn.Click += new System.EventHandler(this.OnAddBtn);
			// 
			// AddEntityForm
			// 
			this.AcceptButton = this._addBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(314, 288);
			this.Controls.Add(this._addBtn);
			this.Controls.Add(this._row1Radio);
			this.Controls.Add(this._row1Edit);
			this.Controls.Add(this._nameEdit);
			this.Controls.Add(this._descriptionEdit);
			this.Controls.Add(this._row2Edit);
			this.Controls.Add(this._row3Edit);
			this.Controls.Add(this._row3OEdit);
			this.Controls.Add(this._row2OEdit);
			this.Controls.Add(this._row1OEdit);
			this.Controls.Add(this._inputLabel);
			this.Controls.Add(this._row1Check);
			this.Controls.Add(this._descriptionLabel);
			this.Controls.Add(this._nameLabel);
			this.Controls.Add(this._row2Check);
			this.Controls.Add(this._row3Check);
			this.Controls.Add(this._outputLabel);
			this.Controls.Add(this._row2Radio);
			this.Controls.Add(this._row3Radio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddEntityForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add New Entity";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
