// Stand-in for the component library's MindFusion.Gauges.WinForms controls (OvalGauge,
// LinearGauge), written plainly from the calls of the gauge samples. A gauge lays out its scales,
// raises PrepaintBackground/Scale/Pointer/Foreground (and PaintPointer) with a Graphics in the
// element's own pixels, paints the plain default look unless a handler cancels it, finds elements
// by name, and lets the mouse drag interactive pointers along their scales.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Gauges.WinForms
{
	/// <summary>What OvalGauge and LinearGauge share.</summary>
	public abstract class BaseGauge : Control
	{
		internal readonly VisualElement root = new VisualElement();
		readonly VisualElement background = new VisualElement { Name = "Background" };
		readonly VisualElement foreground = new VisualElement { Name = "Foreground" };
		Pointer dragged;
		Scale draggedScale;

		protected BaseGauge()
		{
			root.Host = this;
			CacheVisuals = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>Held only: this plain control repaints everything each time.</summary>
		public bool CacheVisuals { get; set; }

		public event EventHandler<PrepaintEventArgs> PrepaintBackground;
		public event EventHandler<PrepaintEventArgs> PrepaintForeground;
		public event EventHandler<PrepaintEventArgs> PrepaintScale;
		public event EventHandler<PrepaintEventArgs> PrepaintPointer;
		/// <summary>Raised after a pointer's default painting, to paint over it.</summary>
		public event EventHandler<CustomPaintEventArgs> PaintPointer;

		internal abstract IEnumerable<Scale> AllScales { get; }

		/// <summary>The area the gauge's elements are laid out in.</summary>
		internal abstract RectangleF Area { get; }

		/// <summary>The first scale, pointer, range or child with the given name, or null.</summary>
		public object GetElementByName(string name)
		{
			foreach (Scale s in AllScales)
			{
				if (s.Name == name) return s;
				foreach (Pointer p in s.Pointers) if (p.Name == name) return p;
				foreach (Range r in s.Ranges) if (r.Name == name) return r;
				foreach (VisualElement c in s.ScaleChildren) if (c.Name == name) return c;
			}
			return null;
		}

		/// <summary>Lays the scales out; returns false when there is no room to paint.</summary>
		bool Arrange()
		{
			RectangleF area = Area;
			if (area.Width < 1 || area.Height < 1)
				return false;
			background.Arrange(area.Size);
			foreground.Arrange(area.Size);
			foreach (Scale s in AllScales)
				s.Layout(s.Arrange(area.Size).Size);
			return true;
		}

		bool Raise(EventHandler<PrepaintEventArgs> handler, Graphics g, VisualElement element)
		{
			if (handler == null)
				return false;
			var e = new PrepaintEventArgs(g, element);
			handler(this, e);
			return e.CancelDefaultPainting;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			if (!Arrange())
				return;
			Graphics g = pe.Graphics;
			// An infinite clip: libgdiplus mis-transforms a rectangular clip under rotations.
			g.ResetClip();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			RectangleF area = Area;
			g.TranslateTransform(area.X, area.Y);
			if (!Raise(PrepaintBackground, g, background))
				PaintBackground(g, new RectangleF(PointF.Empty, area.Size));
			foreach (Scale s in AllScales)
			{
				if (s.RenderSize.Width < 1 || s.RenderSize.Height < 1)
					continue;
				GraphicsState state = g.Save();
				g.TranslateTransform(s.Bounds.X, s.Bounds.Y);
				if (!Raise(PrepaintScale, g, s))
					s.PaintDefault(g);
				g.Restore(state);
			}
			foreach (Scale s in AllScales)
				foreach (Pointer p in s.Pointers)
				{
					RectangleF box;
					using (Matrix m = s.PointerFrame(p, out box))
					{
						if (box.Width < 1 || box.Height < 1)
							continue;
						p.Place(new RectangleF(m.OffsetX + box.X, m.OffsetY + box.Y, box.Width, box.Height));
						GraphicsState state = g.Save();
						g.TranslateTransform(s.Bounds.X, s.Bounds.Y);
						g.MultiplyTransform(m);
						g.TranslateTransform(box.X, box.Y);
						RectangleF own = new RectangleF(PointF.Empty, box.Size);
						if (!Raise(PrepaintPointer, g, p))
							p.Paint(g, own, 0);
						if (PaintPointer != null)
							PaintPointer(this, new CustomPaintEventArgs(g, p));
						g.Restore(state);
					}
				}
			Raise(PrepaintForeground, g, foreground);
		}

		/// <summary>The plain default face, painted when PrepaintBackground is not cancelled.</summary>
		internal abstract void PaintBackground(Graphics g, RectangleF r);

		/// <summary>The outline of a pointer as painted, in control coordinates.</summary>
		GraphicsPath PointerOutline(Scale s, Pointer p)
		{
			RectangleF box;
			var path = new GraphicsPath();
			using (Matrix m = s.PointerFrame(p, out box))
			{
				box.Inflate(2, 2);
				path.AddRectangle(box);
				RectangleF area = Area;
				m.Translate(area.X + s.Bounds.X, area.Y + s.Bounds.Y, MatrixOrder.Append);
				path.Transform(m);
			}
			return path;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !Arrange())
				return;
			foreach (Scale s in AllScales)
				foreach (Pointer p in s.Pointers)
					if (p.IsInteractive)
						using (GraphicsPath outline = PointerOutline(s, p))
							if (outline.IsVisible(e.Location))
							{
								dragged = p;
								draggedScale = s;
							}
			Capture = dragged != null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragged == null || !Arrange())
				return;
			RectangleF area = Area;
			var local = new PointF(e.X - area.X - draggedScale.Bounds.X, e.Y - area.Y - draggedScale.Bounds.Y);
			float value = draggedScale.ValueAt(draggedScale.PositionAt(local));
			float lo = Math.Min(draggedScale.MinValue, draggedScale.MaxValue);
			float hi = Math.Max(draggedScale.MinValue, draggedScale.MaxValue);
			dragged.Value = Math.Max(lo, Math.Min(hi, value));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragged = null;
			draggedScale = null;
			Capture = false;
		}
	}

	/// <summary>A round gauge: its elements fill the largest centred square of the control.</summary>
	public class OvalGauge : BaseGauge
	{
		public OvalGauge()
		{
			Scales = new ElementCollection<OvalScale>(root);
		}

		public ElementCollection<OvalScale> Scales { get; private set; }

		internal override IEnumerable<Scale> AllScales { get { foreach (OvalScale s in Scales) yield return s; } }

		internal override RectangleF Area
		{
			get
			{
				float side = Math.Min(ClientSize.Width, ClientSize.Height);
				return new RectangleF((ClientSize.Width - side) / 2, (ClientSize.Height - side) / 2, side, side);
			}
		}

		internal override void PaintBackground(Graphics g, RectangleF r)
		{
			r.Inflate(-1, -1);
			using (var b = new System.Drawing.SolidBrush(Color.WhiteSmoke))
				g.FillEllipse(b, r);
			g.DrawEllipse(Pens.Gray, r);
		}
	}

	/// <summary>A straight gauge: its elements fill the control.</summary>
	public class LinearGauge : BaseGauge
	{
		public LinearGauge()
		{
			Scales = new ElementCollection<LinearScale>(root);
		}

		public ElementCollection<LinearScale> Scales { get; private set; }

		/// <summary>Held only; each scale has its own Orientation.</summary>
		public Orientation Orientation { get; set; }

		internal override IEnumerable<Scale> AllScales { get { foreach (LinearScale s in Scales) yield return s; } }

		internal override RectangleF Area { get { return new RectangleF(0, 0, ClientSize.Width, ClientSize.Height); } }

		internal override void PaintBackground(Graphics g, RectangleF r)
		{
			using (var b = new System.Drawing.SolidBrush(Color.WhiteSmoke))
				g.FillRectangle(b, r);
			g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
		}
	}
}
