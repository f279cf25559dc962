/*
 * Pairs a caption typed into a multiline box with an image picked by clicking the picture box. The
 * caller reads both back through PhotoText and PhotoImage. The Add button's OK dialog result
 * closes the form. The chooser sets no file filter, so an unusable file is only caught when it is
 * loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
    public class AddPhotoForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button _addBtn;
		private Label _nameLabel;
		private TextBox _nameEdit;
		private PictureBox _pictureBox;
		private OpenFileDialog openFileDialog;

		public AddPhotoForm()
		{
			InitializeComponent();
		}

		private void AddBtn(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// OutOfMemoryException is how Image.FromFile signals a file it cannot decode as an image.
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

		public string PhotoText
		{
			get
			{
				return _nameEdit.Text;
			}
		}

		public Image PhotoImage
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPhotoForm));
			this._addBtn = new Button();
			this._nameLabel = new Label();
			this._nameEdit = new TextBox();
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
			this._nameLabel.Location = new Point(101, 16);
			this._nameLabel.Name = "_nameLabel";
			this._nameLabel.Size = new Size(31, 13);
			this._nameLabel.TabIndex = 0;
			this._nameLabel.Text = "Text:";
			// 
			// _nameEdit
			// 
			this._nameEdit.Location = new Point(153, 13);
			this._nameEdit.Multiline = true;
			this._nameEdit.Name = "_nameEdit";
			this._nameEdit.Size = new Size(171, 72);
			this._nameEdit.TabIndex = 1;
			// 
			// _pictureBox
			// 
			this._pictureBox.BorderStyle = BorderStyle.FixedSingle;
			this._pictureBox.Location = new Point(12, 12);
			this._pictureBox.Name = "_pictureBox";
			this._pictureBox.Size = new Size(83, 99);
			this._pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this._pictureBox.TabIndex = 3;
			this._pictureBox.TabStop = false;
			this._pictureBox.Click += new System.EventHandler(this.OnPicture);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Title = "Select the photo image";
			// 
			// AddPhotoForm
			// 
			this.AcceptButton = this._addBtn;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(336, 123);
			this.Controls.Add(this._pictureBox);
			this.Controls.Add(this._nameEdit);
			this.Controls.Add(this._nameLabel);
			this.Controls.Add(this._addBtn);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddPhotoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Add Photo";
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
