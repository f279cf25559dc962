using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A basic picture control.
	/// </summary>
	public class PictureControl : System.Windows.Forms.Control
	{
		#region Construction

		/// <summary>
		/// Double buffering with all painting in OnPaint avoids flicker. ResizeRedraw is needed
		/// because the image layout depends on the client size.
		/// </summary>
		public PictureControl()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			_imageAlignment = ImageAlignment.Center;
		}

		#endregion

		#region Event handling and painting

		/// <summary>
		/// Draws the picture control.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The background is filled on every paint because the aligned image may not cover the
			// whole client area.
			Brush brush = new SolidBrush(this.BackColor);
			g.FillRectangle(brush, this.ClientRectangle);
			brush.Dispose();

			if(_image != null)
				ImagePainter.Draw(g, _image, this.ClientRectangle, _imageAlignment);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the image displayed in the picture control.
		/// </summary>
		[Category("Appearance"), Description("The image displayed in the picture control."), DefaultValue(null)]
		public Image Image
		{
			get
			{
				return _image;
			}
			set
			{
				// Only the reference is stored; the image is not copied or disposed here.
				// Invalidate makes the change show right away.
				_image = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the alignment of the displayed image.
		/// </summary>
		[Category("Appearance"), Description("The alignment of the displayed image."), DefaultValue(typeof(ImageAlignment), "Center")]
		public ImageAlignment ImageAlignment
		{
			get
			{
				return _imageAlignment;
			}
			set
			{
				_imageAlignment = value;
				Invalidate();
			}
		}

		#endregion

		/// <summary>
		/// Image of picture control.
		/// </summary>
		private Image _image;

		/// <summary>
		/// Image alignment of picture control.
		/// </summary>
		private ImageAlignment _imageAlignment;
	}
}
