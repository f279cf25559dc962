/*
 * Gathers a person's name, birth/death text and an optional picture, which the caller reads
 * through its properties. The dialog has only an Add button. Its OK dialog result closes the form,
 * and Enter triggers it as AcceptButton. Clicking the picture box loads an image file, which is
 * stretched to fill the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
    public class AddPersonForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button _addBtn;
		private Label _nameLabel;
		private TextBox _nameEdit;
		private Label _birthDeathLabel;
		private TextBox _birthDeathEdit;
		private PictureBox _pictureBox;
		private OpenFileDialog openFileDialog;

		public AddPersonForm()
		{
			InitializeComponent();
		}

		private void AddBtn(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// An undecodable file comes back from Image.FromFile as OutOfMemoryException. The message
		/// box reports it, and the old image stays.
		/// </summary>
		private void OnPicture(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					_pictureBox.Image = Image.FromFile(openFileDialog.FileName);
				}
				catch (OutOfMemoryException)
				{
					MessageBox.Show(this, "The selected file is not a valid image.", Text);
				}
			}
		}

		public string PersonName
		{
			get
			{
				return _nameEdit.Text;
			}
		}

		public string PersonDates
		{
			get
			{
				return _birthDeathEdit.Text;
			}
		}

		public Image PersonImage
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPersonForm));
			this._addBtn = new Button();
			this._nameLabel = new Label();
			this._nameEdit = new TextBox();
			this._birthDeathLabel = new Label();
			this._birthDeathEdit = new TextBox();
			this._pictureBox = new PictureBox();
			this.openFileDialog = new OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _addBtn
			// 
			this._addBtn.DialogResult = DialogResult.OK;
			this._addBtn.Location = new Point(262, 91);
			this._addBtn.Name = "_addBtn";
			this._addBtn.Size = new Size(62, 20);
			this._addBtn.TabIndex = 4;
			this._addBtn.Text = "Add";
			// 
			// _nameLabel
			// 
			this._nameLabel.AutoSize = true;
			this._nameLabel.Location = new Point(99, 24);
			this._nameLabel.Name = "_nameLabel";
			this._nameLabel.Size = new Size(38, 13);
			this._nameLabel.TabIndex = 0;
			this._nameLabel.Text = "Name:";
			// 
			// _nameEdit
			// 
			this._nameEdit.Location = new Point(168, 21);
			this._nameEdit.Name = "_nameEdit";
			this._nameEdit.Size = new Size(156, 20);
			this._nameEdit.TabIndex = 1;
			// 
			// _birthDeathLabel
			// 
			this._birthDeathLabel.AutoSize = true;
			this._birthDeathLabel.Location = new Point(99, 52);
			this._birthDeathLabel.Name = "_birthDeathLabel";
			this._birthDeathLabel.Size = new Size(65, 13);
			this._birthDeathLabel.TabIndex = 2;
			this._birthDeathLabel.Text = "Birth/Death:";
			// 
			// _birthDeathEdit
			// 
			this._birthDeathEdit.Location = new Point(168, 49);
			this._birthDeathEdit.Name = "_birthDeathEdit";
			this._birthDeathEdit.Size = new Size(156, 20);
			this._birthDeathEdit.TabIndex = 3;
			// 
			// _pictureBox
			// 
			this._pictureBox.BorderStyle = BorderStyle.FixedSingle;
			this._pictureBox.Location = new Point(12, 12);
			this._pictureBox.Name = "_pictureBox";
			this._pictureBox.Size = new Size(81, 99);
			this._pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this._pictureBox.TabIndex = 3;
			this._pictureBox.TabStop = false;
			this._pictureBox.Click += new System.EventHandler(this.OnPicture);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Title = "Select the person image";
			// 
			// AddPersonForm
			// 
			this.AcceptButton = this._addBtn;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(336, 123);
			this.Controls.Add(this._pictureBox);
			this.Controls.Add(this._nameEdit);
			this.Controls.Add(this._nameLabel);
			this.Controls.Add(this._addBtn);
			this.Controls.Add(this._birthDeathLabel);
			this.Controls.Add(this._birthDeathEdit);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddPersonForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Add Person";
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
