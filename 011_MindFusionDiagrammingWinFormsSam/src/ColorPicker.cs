// ColorPicker: this program's own colour swatch, which OptionsDialog places over its placeholder
// labels. It is not in the first commit; written from OptionsDialog's calls: a Control with a
// Color property that paints a swatch of it and raises Click when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.FlowCharter
{
	/// <summary>
	/// A clickable swatch showing one colour.
	/// </summary>
	public class ColorPicker : System.Windows.Forms.Control
	{
		private Color _color = Color.White;

		public ColorPicker()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			Cursor = Cursors.Hand;
		}

		public Color Color
		{
			get { return _color; }
			set
			{
				_color = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			e.Graphics.FillRectangle(SystemBrushes.Control, r);
			r.Inflate(-3, -3);
			using (Brush brush = new SolidBrush(_color))
				e.Graphics.FillRectangle(brush, r);
			e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
		}
	}
}
