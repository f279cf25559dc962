// Stand-in for the component library's Ruler and Overview controls, plain. The ruler hosts a
// DiagramView and paints horizontal and vertical scales in its Unit, following the view's scroll
// and zoom. The overview paints the whole diagram scaled to fit with the view's visible area
// framed; a click or drag there scrolls the view.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms
{
	public class Ruler : Panel
	{
		const int Size = 18;
		bool hVisible = true, vVisible = true;
		MeasureUnit unit = MeasureUnit.Millimeter;
		DiagramView view;

		public Ruler()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			UpdatePadding();
		}

		public bool HorizontalScaleVisible { get { return hVisible; } set { hVisible = value; UpdatePadding(); } }
		public bool VerticalScaleVisible { get { return vVisible; } set { vVisible = value; UpdatePadding(); } }
		public MeasureUnit Unit { get { return unit; } set { unit = value; Invalidate(); } }
		/// <summary>
		/// This value is only stored and nothing in this stub reads it, whereas the library's Ruler
		/// draws an icon in the corner where the two scales meet.
		/// </summary>
		public bool ShowIcon { get; set; } = true;
		public Color TextColor { get; set; } = SystemColors.ControlText;

		void UpdatePadding()
		{
			Padding = new Padding(vVisible ? Size : 0, hVisible ? Size : 0, 0, 0);
			Invalidate();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			var v = e.Control as DiagramView;
			if (v == null) return;
			view = v;
			view.ViewChanged += (s, a) => Invalidate();
		}

		/// <summary>A diagram coordinate in the ruler's unit.</summary>
		float InUnit(float v, float origin, float extent)
		{
			if (unit == MeasureUnit.Percent) return extent > 0 ? (v - origin) * 100 / extent : 0;
			return v / Painter.UnitsPerInch(view.Diagram.MeasureUnit) * Painter.UnitsPerInch(unit);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (view == null) return;
			Graphics g = e.Graphics;
			RectangleF b = view.Diagram.Bounds;
			using (var back = new SolidBrush(BackColor))
			using (var pen = new Pen(ForeColor))
			using (var text = new SolidBrush(TextColor))
			{
				if (hVisible) DrawScale(g, back, pen, text, true, b);
				if (vVisible) DrawScale(g, back, pen, text, false, b);
				if (hVisible && vVisible) g.FillRectangle(back, 0, 0, Size, Size);
			}
		}

		void DrawScale(Graphics g, Brush back, Pen pen, Brush text, bool horizontal, RectangleF b)
		{
			int offset = horizontal ? view.Left : view.Top, length = horizontal ? view.Width : view.Height;
			if (horizontal) g.FillRectangle(back, offset, 0, length, Size); else g.FillRectangle(back, 0, offset, Size, length);
			RectangleF v = view.Viewport;
			float from = horizontal ? v.Left : v.Top, to = horizontal ? v.Right : v.Bottom, origin = horizontal ? b.X : b.Y, extent = horizontal ? b.Width : b.Height;
			float u0 = InUnit(from, origin, extent), u1 = InUnit(to, origin, extent);
			if (u1 <= u0) return;
			float pixelsPerUnit = length / (u1 - u0);
			float step = 1;
			while (step * pixelsPerUnit < 40) step *= step.ToString()[0] == '2' ? 2.5f : 2;
			float minor = step / 5;
			for (float u = (float)Math.Floor(u0 / minor) * minor; u <= u1; u += minor)
			{
				int at = offset + (int)((u - u0) * pixelsPerUnit);
				bool major = Math.Abs(u / step - Math.Round(u / step)) < 0.01;
				int tick = major ? Size / 2 : Size / 4;
				if (horizontal) g.DrawLine(pen, at, Size - tick, at, Size - 1); else g.DrawLine(pen, Size - tick, at, Size - 1, at);
				if (!major) continue;
				string label = Math.Round(u, 2).ToString();
				if (horizontal) g.DrawString(label, Font, text, at + 1, 0);
				else
				{
					GraphicsState s = g.Save();
					g.TranslateTransform(0, at + 1);
					g.RotateTransform(90);
					g.DrawString(label, Font, text, 0, -Size + 1);
					g.Restore(s);
				}
			}
		}
	}

	public class Overview : Control
	{
		DiagramView view;

		public Overview()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.Gray;
		}

		public DiagramView DiagramView
		{
			get { return view; }
			set
			{
				if (view != null) view.ViewChanged -= OnViewChanged;
				view = value;
				if (view != null) view.ViewChanged += OnViewChanged;
				Invalidate();
			}
		}

		void OnViewChanged(object sender, EventArgs e) { Invalidate(); }

		/// <summary>Diagram units to client pixels: the whole diagram fitted into the control.</summary>
		float Scale(out RectangleF b)
		{
			b = view.Diagram.Bounds;
			return b.Width > 0 && b.Height > 0 ? Math.Min(ClientSize.Width / b.Width, ClientSize.Height / b.Height) : 1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (view == null) return;
			RectangleF b;
			float k = Scale(out b);
			Graphics g = e.Graphics;
			GraphicsState s = g.Save();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.ScaleTransform(k, k);
			g.TranslateTransform(-b.X, -b.Y);
			Painter.DrawDiagram(g, view.Diagram, b, true);
			RectangleF v = view.Viewport;
			using (var pen = new Pen(Color.Red, 2 / k)) g.DrawRectangle(pen, v.X, v.Y, v.Width, v.Height);
			g.Restore(s);
		}

		void ScrollView(Point p)
		{
			RectangleF b;
			float k = Scale(out b);
			RectangleF v = view.Viewport;
			view.ScrollTo(b.X + p.X / k - v.Width / 2, b.Y + p.Y / k - v.Height / 2);
		}

		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (view != null && e.Button == MouseButtons.Left) ScrollView(e.Location); }
		protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (view != null && e.Button == MouseButtons.Left) ScrollView(e.Location); }
	}
}
