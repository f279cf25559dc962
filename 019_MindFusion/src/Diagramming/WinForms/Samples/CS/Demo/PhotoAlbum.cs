/*
 * Two custom-painted controls for a photo album. PhotoAlbum keeps a list of pages and the index of
 * the page shown, and draws that page's photo scaled and tilted about the centre, with its text
 * and position below. Its buttons step the index or add a page from AddPhotoForm with a random
 * tilt. PhotoAlbumRecord paints a cover image that is chosen by clicking it, and its button
 * toggles the visibility of the ControlNode set as Host. Both controls use double-buffered user
 * painting and redraw on resize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Album of the photo album step (missing in the first commit), hosted in a hidden control
	/// node: shows its current page (the photo turned by the page's angle, and its text); the
	/// buttons turn the pages, and Add opens AddPhotoForm to add a page.
	/// </summary>
	public class PhotoAlbum : Control
	{
		public class Page
		{
			public Image Image { get; set; }
			public string Text { get; set; } = "";
			public float Angle { get; set; }
		}

		private List<Page> _pages = new List<Page>();
		private int _currentPage;
		/// <summary>
		/// One generator per album, so added pages get varied tilts.
		/// </summary>
		private Random _random = new Random();

		public PhotoAlbum()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 28;
			buttons.BackColor = Color.Transparent;
			// The arrows change CurrentPage, whose setter clamps the value, so stepping past
			// either end stays on the first or last page.
			buttons.Controls.Add(Button("◄", delegate { CurrentPage--; }));
			buttons.Controls.Add(Button("►", delegate { CurrentPage++; }));
			buttons.Controls.Add(Button("Add...", OnAddPage));
			Controls.Add(buttons);
		}

		private static Button Button(string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			// Single-character arrow labels get 30-pixel buttons; longer text gets 60.
			button.Size = new Size(text.Length > 1 ? 60 : 30, 22);
			button.Click += click;
			return button;
		}

		/// <summary>
		/// Returns the live list. Pages added through it are not shown until CurrentPage is set or
		/// the control is invalidated.
		/// </summary>
		public List<Page> Pages
		{
			get { return _pages; }
		}

		/// <summary>
		/// Kept within the pages; 0 when there are none.
		/// </summary>
		public int CurrentPage
		{
			get { return _currentPage; }
			set
			{
				// Clamped to 0..Count-1. With no pages, Count-1 is -1 and Max lifts it to 0; e.g.
				// 5 on a 3-page album gives 2.
				_currentPage = Math.Max(0, Math.Min(_pages.Count - 1, value));
				Invalidate();
			}
		}

		private void OnAddPage(object sender, EventArgs e)
		{
			AddPhotoForm dlg = new AddPhotoForm();
			if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
			{
				Page page = new Page();
				page.Image = dlg.PhotoImage;
				page.Text = dlg.PhotoText;
				// Next excludes its upper bound, so the tilt is a whole number of degrees from -8
				// to 8.
				page.Angle = _random.Next(-8, 9);
				_pages.Add(page);
				// Shows the new page; the setter also repaints.
				CurrentPage = _pages.Count - 1;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			// Leaves an 8-pixel margin and reserves 52 pixels at the bottom for the text line and
			// the 28-pixel button strip.
			Rectangle area = new Rectangle(8, 8, Width - 16, Height - 52);
			if (_pages.Count == 0 || area.Width <= 0 || area.Height <= 0)
			{
				TextRenderer.DrawText(g, "(empty album)", Font, area, ForeColor);
				return;
			}
			Page page = _pages[_currentPage];
			if (page.Image != null)
			{
				GraphicsState state = g.Save();
				// Moving the origin to the area's centre makes the rotation turn the photo about
				// its middle.
				g.TranslateTransform(area.X + area.Width / 2, area.Y + area.Height / 2);
				g.RotateTransform(page.Angle);
				// Scales to 80% of the area in the tighter dimension, keeping proportions. E.g. a
				// 400x300 photo in a 200x200 area gives k = min(0.4, 0.533) = 0.4, so it is drawn
				// at 160x120 on a white border 3 pixels wide.
				float k = Math.Min(area.Width * 0.8f / page.Image.Width, area.Height * 0.8f / page.Image.Height);
				float w = page.Image.Width * k, h = page.Image.Height * k;
				g.FillRectangle(Brushes.White, -w / 2 - 3, -h / 2 - 3, w + 6, h + 6);
				g.DrawImage(page.Image, -w / 2, -h / 2, w, h);
				// Restores the untransformed state so the caption is drawn upright.
				g.Restore(state);
			}
			// Page numbers are shown from 1, e.g. "Beach  (2/5)".
			TextRenderer.DrawText(g, page.Text + "  (" + (_currentPage + 1) + "/" + _pages.Count + ")", Font,
				new Rectangle(0, Height - 44, Width, 16), ForeColor);
		}
	}

	/// <summary>
	/// Record card of the photo album step (missing in the first commit): a cover picture (click
	/// it to pick another) and a button that shows or hides the node holding its album.
	/// </summary>
	public class PhotoAlbumRecord : Control
	{
		private Image _image;

		public PhotoAlbumRecord()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.Linen;
			Button albumBtn = new Button();
			albumBtn.Text = "Album";
			albumBtn.Dock = DockStyle.Bottom;
			albumBtn.Click += new EventHandler(OnAlbumBtn);
			Controls.Add(albumBtn);
		}

		public PhotoAlbum PhotoAlbum { get; set; }

		public ControlNode Host { get; set; }

		public Image Image
		{
			get { return _image; }
			set { _image = value; Invalidate(); }
		}

		private void OnAlbumBtn(object sender, EventArgs e)
		{
			if (Host != null)
			{
				// Toggles the hosting node; when it becomes visible, its control is raised above
				// its siblings.
				Host.Visible = !Host.Visible;
				if (Host.Visible && Host.Control != null)
					Host.Control.BringToFront();
			}
		}

		/// <summary>
		/// A click anywhere on the card outside its button opens the image picker.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Images|*.jpg;*.bmp;*.png;*.gif|All files|*.*";
				if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
				{
					try
					{
						// Image.FromFile throws OutOfMemoryException for a file it cannot read as
						// an image, which is why that exception is caught here.
						Image = Image.FromFile(dlg.FileName);
					}
					catch (OutOfMemoryException)
					{
						MessageBox.Show(FindForm(), "The selected file is not a valid image.");
					}
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			// Keeps 36 pixels clear at the bottom for the docked Album button.
			Rectangle area = new Rectangle(4, 4, Width - 8, Height - 36);
			if (_image != null && area.Width > 0 && area.Height > 0)
				e.Graphics.DrawImage(_image, area);
			else
				TextRenderer.DrawText(e.Graphics, "(click for a cover)", Font, area, ForeColor);
		}
	}
}
