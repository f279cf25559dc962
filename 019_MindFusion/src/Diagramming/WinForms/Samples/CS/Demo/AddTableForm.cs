/*
 * Asks for a single table name. Add and Cancel return OK or Cancel as the dialog result and are
 * bound to Enter and Esc.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
    public class AddTableForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button _addBtn;
		private Button _cancelBtn;
		private Label _nameLabel;
		private TextBox _nameEdit;

		public AddTableForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Settable, so a caller can prefill the box before showing the dialog and read the edited
		/// text afterwards.
		/// </summary>
		public string TableName
		{
			get
			{
				return _nameEdit.Text;
			}
			set
			{
				_nameEdit.Text = value;
			}
		}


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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTableForm));
			this._addBtn = new Button();
			this._cancelBtn = new Button();
			this._nameLabel = new Label();
			this._nameEdit = new TextBox();
			this.SuspendLayout();
			// 
			// _addBtn
			// 
			this._addBtn.DialogResult = DialogResult.OK;
			this._addBtn.Location = new Point(80, 63);
			this._addBtn.Name = "_addBtn";
			this._addBtn.Size = new Size(63, 20);
			this._addBtn.TabIndex = 2;
			this._addBtn.Text = "Add";
			// 
			// _cancelBtn
			// 
			this._cancelBtn.DialogResult = DialogResult.Cancel;
			this._cancelBtn.Location = new Point(149, 63);
			this._cancelBtn.Name = "_cancelBtn";
			this._cancelBtn.Size = new Size(63, 20);
			this._cancelBtn.TabIndex = 3;
			this._cancelBtn.Text = "Cancel";
			// 
			// _nameLabel
			// 
			this._nameLabel.AutoSize = true;
			this._nameLabel.Location = new Point(12, 26);
			this._nameLabel.Name = "_nameLabel";
			this._nameLabel.Size = new Size(66, 13);
			this._nameLabel.TabIndex = 0;
			this._nameLabel.Text = "Table name:";
			// 
			// _nameEdit
			// 
			this._nameEdit.Location = new Point(84, 23);
			this._nameEdit.Name = "_nameEdit";
			this._nameEdit.Size = new Size(196, 20);
			this._nameEdit.TabIndex = 1;
			// 
			// AddTableForm
			// 
			this.AcceptButton = this._addBtn;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this._cancelBtn;
			this.ClientSize = new Size(292, 95);
			this.Controls.Add(this._nameEdit);
			this.Controls.Add(this._nameLabel);
			this.Controls.Add(this._cancelBtn);
			this.Controls.Add(this._addBtn);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddTableForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Add Table";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
