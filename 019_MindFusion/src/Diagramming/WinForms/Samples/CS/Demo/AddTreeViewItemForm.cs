/*
 * A modal dialog for a tree item's label, icon and colour; the constructor's flag picks the add or
 * edit captions. The icon combo's index maps straight into the shared Images array, whose slot 0
 * stays null so that "(none)" yields no image. The colour button opens a ColorDialog and shows the
 * chosen colour as its own background, and an empty colour means none was picked. OK and Cancel
 * close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Asks for a tree-view item's label, colour and icon (missing in the first commit). The icons
	/// are small glyphs drawn here; ItemImageIndex picks one, index 0 meaning no icon.
	/// </summary>
	public class AddTreeViewItemForm : Form
	{
		private TextBox _labelEdit;
		private ComboBox _imageCombo;
		private Button _colorBtn;
		/// <summary>
		/// Color.Empty marks "no colour chosen"; both ItemColor and OnColorBtn test IsEmpty for it.
		/// </summary>
		private Color _color = Color.Empty;
		/// <summary>
		/// Shared by every instance and built on first use by Images.
		/// </summary>
		private static Image[] _images;

		public AddTreeViewItemForm(bool edit)
		{
			_labelEdit = new TextBox();
			_labelEdit.Location = new Point(70, 8);
			_labelEdit.Size = new Size(170, 20);
			_imageCombo = new ComboBox();
			_imageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_imageCombo.Items.AddRange(new object[] { "(none)", "Folder", "Document", "Circle", "Star" });
			_imageCombo.SelectedIndex = 0;
			_imageCombo.Location = new Point(70, 36);
			_imageCombo.Size = new Size(170, 21);
			_colorBtn = new Button();
			_colorBtn.Text = "Color...";
			_colorBtn.Location = new Point(70, 64);
			_colorBtn.Click += new EventHandler(OnColorBtn);
			Button okBtn = new Button();
			okBtn.Text = edit ? "Accept" : "Add";
			okBtn.DialogResult = DialogResult.OK;
			okBtn.Location = new Point(84, 98);
			Button cancelBtn = new Button();
			cancelBtn.Text = "Cancel";
			cancelBtn.DialogResult = DialogResult.Cancel;
			cancelBtn.Location = new Point(165, 98);
			Controls.AddRange(new Control[] { Caption("Label:", 11), _labelEdit, Caption("Icon:", 39), _imageCombo, Caption("Color:", 68), _colorBtn, okBtn, cancelBtn });
			AcceptButton = okBtn;
			CancelButton = cancelBtn;
			Text = edit ? "Edit Tree Item" : "Add Tree Item";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(250, 130);
		}

		private static Label Caption(string text, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(8, y);
			label.Size = new Size(60, 16);
			return label;
		}

		/// <summary>
		/// Lazily draws four 16x16 glyphs into slots 1–4, matching the combo items after "(none)";
		/// slot 0 and colors[0] are never used. Slot 1 is a wide rectangle (2,4,13,10), slot 2 a
		/// tall one (2,1,11,14), slot 3 a circle and slot 4 a star.
		/// </summary>
		private static Image[] Images
		{
			get
			{
				if (_images == null)
				{
					_images = new Image[5];
					Color[] colors = { Color.Empty, Color.Goldenrod, Color.SteelBlue, Color.SeaGreen, Color.OrangeRed };
					for (int i = 1; i < _images.Length; i++)
					{
						Bitmap bmp = new Bitmap(16, 16);
						using (Graphics g = Graphics.FromImage(bmp))
						using (SolidBrush brush = new SolidBrush(colors[i]))
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							if (i == 3)
								g.FillEllipse(brush, 2, 2, 12, 12);
							else if (i == 4)
								g.FillPolygon(brush, new Point[] { new Point(8, 1), new Point(10, 6), new Point(15, 6), new Point(11, 9), new Point(13, 15), new Point(8, 11), new Point(3, 15), new Point(5, 9), new Point(1, 6), new Point(6, 6) });
							else
								g.FillRectangle(brush, 2, i == 1 ? 4 : 1, i == 1 ? 13 : 11, i == 1 ? 10 : 14);
						}
						_images[i] = bmp;
					}
				}
				return _images;
			}
		}

		private void OnColorBtn(object sender, EventArgs e)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				// Presets the dialog only when a colour was already chosen, so the first opening
				// shows the dialog's default.
				if (!_color.IsEmpty)
					dlg.Color = _color;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					ItemColor = dlg.Color;
			}
		}

		public string ItemLabel
		{
			get { return _labelEdit.Text; }
			set { _labelEdit.Text = value; }
		}

		/// <summary>
		/// Null when "(none)" is selected, since slot 0 is never filled.
		/// </summary>
		public Image ItemImage
		{
			get { return Images[ItemImageIndex]; }
		}

		/// <summary>
		/// Setting Color.Empty puts the button back to the system control colour.
		/// </summary>
		public Color ItemColor
		{
			get { return _color; }
			set { _color = value; _colorBtn.BackColor = value.IsEmpty ? SystemColors.Control : value; }
		}

		public int ItemImageIndex
		{
			get { return _imageCombo.SelectedIndex; }
			// Out-of-range values fall back to 0 (no icon) instead of letting ComboBox throw.
			set { _imageCombo.SelectedIndex = value >= 0 && value < _imageCombo.Items.Count ? value : 0; }
		}
	}
}
