/*
 * Collects a patient's name, date of birth, address and an optional picture in a fixed dialog,
 * which the caller reads back through read-only properties. Add and Cancel carry OK and Cancel
 * dialog results and also call Close, and Enter and Esc map to them. The properties return the
 * controls' live values, so they must be read before the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
    public class AddPatientForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button _addBtn;
		private Button _cancelBtn;
		private PictureBox _pictureBox;
		private Label _nameLabel;
		private TextBox _nameEdit;
		private Label _addressLabel;
		private TextBox _addressEdit;
		private Label _dateLabel;
		private TextBox _dateEdit;
		private OpenFileDialog _openFileDialog;

		public AddPatientForm()
		{
			InitializeComponent();
		}

		private void AddBtn(object sender, EventArgs e)
		{
			Close();
		}

		private void CancelBtn(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Cancelling the chooser changes nothing. Image.FromFile reports a file it cannot decode
		/// as an image with OutOfMemoryException, so that case shows a message and keeps the
		/// previous image.
		/// </summary>
		private void OnPicture(object sender, EventArgs e)
		{
			if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					_pictureBox.Image = Image.FromFile(_openFileDialog.FileName);
				}
				catch (OutOfMemoryException)
				{
					MessageBox.Show(this, "The selected file is not a valid image.", Text);
				}
			}
		}

		/// <summary>
		/// Returned exactly as typed, with no date parsing or validation.
		/// </summary>
		public string PatientName
		{
			get
			{
				return _nameEdit.Text;
			}
		}

		public string PatientDate
		{
			get
			{
				return _dateEdit.Text;
			}
		}

		public string PatientAddress
		{
			get
			{
				return _addressEdit.Text;
			}
		}

		public Image PatientImage
		{
			get
			{
				return _pictureBox.Image;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPatientForm));
			this._addBtn = new Button();
			this._cancelBtn = new Button();
			this._pictureBox = new PictureBox();
			this._nameLabel = new Label();
			this._nameEdit = new TextBox();
			this._addressLabel = new Label();
			this._addressEdit = new TextBox();
			this._dateLabel = new Label();
			this._dateEdit = new TextBox();
			this._openFileDialog = new OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _addBtn
			// 
			this._addBtn.DialogResult = DialogResult.OK;
			this._addBtn.Location = new Point(163, 199);
			this._addBtn.Name = "_addBtn";
			this._addBtn.Size = new Size(63, 20);
			this._addBtn.TabIndex = 6;
			this._addBtn.Text = "Add";
			this._addBtn.Click += new System.EventHandler(this.AddBtn);
			// 
			// _cancelBtn
			// 
			this._cancelBtn.DialogResult = DialogResult.Cancel;
			this._cancelBtn.Location = new Point(232, 199);
			this._cancelBtn.Name = "_cancelBtn";
			this._cancelBtn.Size = new Size(62, 20);
			this._cancelBtn.TabIndex = 7;
			this._cancelBtn.Text = "Cancel";
			this._cancelBtn.Click += new System.EventHandler(this.CancelBtn);
			// 
			// _pictureBox
			// 
			this._pictureBox.BorderStyle = BorderStyle.FixedSingle;
			this._pictureBox.Location = new Point(12, 28);
			this._pictureBox.Name = "_pictureBox";
			this._pictureBox.Size = new Size(111, 165);
			this._pictureBox.TabIndex = 1;
			this._pictureBox.TabStop = false;
			this._pictureBox.Click += new System.EventHandler(this.OnPicture);
			// 
			// _nameLabel
			// 
			this._nameLabel.AutoSize = true;
			this._nameLabel.Location = new Point(129, 11);
			this._nameLabel.Name = "_nameLabel";
			this._nameLabel.Size = new Size(38, 13);
			this._nameLabel.TabIndex = 0;
			this._nameLabel.Text = "Name:";
			// 
			// _nameEdit
			// 
			this._nameEdit.Location = new Point(132, 28);
			this._nameEdit.Name = "_nameEdit";
			this._nameEdit.Size = new Size(312, 20);
			this._nameEdit.TabIndex = 1;
			// 
			// _addressLabel
			// 
			this._addressLabel.AutoSize = true;
			this._addressLabel.Location = new Point(129, 95);
			this._addressLabel.Name = "_addressLabel";
			this._addressLabel.Size = new Size(48, 13);
			this._addressLabel.TabIndex = 4;
			this._addressLabel.Text = "Address:";
			// 
			// _addressEdit
			// 
			this._addressEdit.Location = new Point(132, 111);
			this._addressEdit.Multiline = true;
			this._addressEdit.Name = "_addressEdit";
			this._addressEdit.Size = new Size(312, 82);
			this._addressEdit.TabIndex = 5;
			// 
			// _dateLabel
			// 
			this._dateLabel.AutoSize = true;
			this._dateLabel.Location = new Point(129, 53);
			this._dateLabel.Name = "_dateLabel";
			this._dateLabel.Size = new Size(68, 13);
			this._dateLabel.TabIndex = 2;
			this._dateLabel.Text = "Date of birth:";
			// 
			// _dateEdit
			// 
			this._dateEdit.Location = new Point(132, 69);
			this._dateEdit.Name = "_dateEdit";
			this._dateEdit.Size = new Size(312, 20);
			this._dateEdit.TabIndex = 3;
			// 
			// _openFileDialog
			// 
			this._openFileDialog.DefaultExt = "bmp";
			this._openFileDialog.Filter = "Bitmap files(*.bmp)|*.bmp|All files|*.*||";
			this._openFileDialog.Title = "Select the person image";
			// 
			// AddPatientForm
			// 
			this.AcceptButton = this._addBtn;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this._cancelBtn;
			this.ClientSize = new Size(456, 231);
			this.Controls.Add(this._dateEdit);
			this.Controls.Add(this._dateLabel);
			this.Controls.Add(this._addressEdit);
			this.Controls.Add(this._addressLabel);
			this.Controls.Add(this._nameEdit);
			this.Controls.Add(this._nameLabel);
			this.Controls.Add(this._pictureBox);
			this.Controls.Add(this._addBtn);
			this.Controls.Add(this._cancelBtn);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddPatientForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "New Patient";
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
