// Stand-in for the component library's gauge scales (OvalScale, LinearScale), written plainly from
// the calls of the gauge samples. A scale maps values to positions through its function (linear,
// logarithmic or the program's own), paints a plain band, ranges, ticks, labels (asking
// QueryLabelValue for their text) and children, and places its pointers by the same geometry that
// the mouse drag inverts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace MindFusion.Gauges
{
	public abstract class Scale : VisualElement
	{
		float min, max = 100;
		FunctionType function;

		protected Scale()
		{
			MajorTickSettings = new MajorTickSettings();
			MiddleTickSettings = new MiddleTickSettings();
			MinorTickSettings = new MinorTickSettings();
			Pointers = new ElementCollection<Pointer>(this);
			Ranges = new ElementCollection<Range>(this);
			ScaleChildren = new ElementCollection<VisualElement>(this);
			StartWidth = EndWidth = new Length(5, LengthType.Relative);
			Fill = new MindFusion.Drawing.SolidBrush(Color.Silver);
			Stroke = new MindFusion.Drawing.Pen(Color.Gray, 0);
		}

		public float MinValue { get { return min; } set { min = value; Invalidate(); } }
		public float MaxValue { get { return max; } set { max = value; Invalidate(); } }
		public MajorTickSettings MajorTickSettings { get; set; }
		public MiddleTickSettings MiddleTickSettings { get; set; }
		public MinorTickSettings MinorTickSettings { get; set; }
		public ElementCollection<Pointer> Pointers { get; private set; }
		public ElementCollection<Range> Ranges { get; private set; }
		public ElementCollection<VisualElement> ScaleChildren { get; private set; }
		/// <summary>Width of the scale's band at its start and end.</summary>
		public Length StartWidth { get; set; }
		public Length EndWidth { get; set; }

		public FunctionType FunctionType
		{
			get { return function; }
			set { function = value; Invalidate(); }
		}

		/// <summary>Maps a value to the linear value whose place it takes (FunctionType.Custom).</summary>
		public ScaleFunction CustomFunction { get; set; }
		/// <summary>The inverse of CustomFunction.</summary>
		public ScaleFunction ReversedCustomFunction { get; set; }

		public event EventHandler<QueryLabelValueEventArgs> QueryLabelValue;

		// ---- value <-> position (0 at MinValue, 1 at MaxValue) ----

		internal float Fraction(float v)
		{
			float span = max - min;
			if (span == 0)
				return 0;
			switch (function)
			{
				case FunctionType.Logarithmic:
					return (float)(Math.Log(1 + Math.Max(0, v - min)) / Math.Log(1 + Math.Abs(span)));
				case FunctionType.Custom:
					if (CustomFunction != null)
						v = CustomFunction(v, 0);
					break;
			}
			return (v - min) / span;
		}

		internal float ValueAt(float t)
		{
			float span = max - min;
			switch (function)
			{
				case FunctionType.Logarithmic:
					return min + (float)(Math.Exp(t * Math.Log(1 + Math.Abs(span))) - 1);
				case FunctionType.Custom:
					if (ReversedCustomFunction != null)
						return ReversedCustomFunction(min + t * span, 0);
					break;
			}
			return min + t * span;
		}

		// ---- geometry, in the scale's own box (origin 0,0) ----

		/// <summary>Lays the scale out in its box; all later geometry is relative to the box.</summary>
		internal abstract void Layout(SizeF box);
		internal virtual bool FullCircle { get { return false; } }
		/// <summary>Size that relative lengths are percentages of.</summary>
		internal abstract float Reference { get; }
		/// <summary>The point of the scale's line at position t.</summary>
		internal abstract PointF Base(float t);
		/// <summary>Unit vector across the scale at t, pointing "outward".</summary>
		internal abstract PointF Normal(float t);
		/// <summary>Start of an item <paramref name="size"/> wide across the band, by alignment side.</summary>
		internal abstract float Across(int side, float size, float band);
		/// <summary>Position t nearest to a point of the box.</summary>
		internal abstract float PositionAt(PointF p);
		/// <summary>Transform from a pointer's own frame (x along the pointer) and its box.</summary>
		internal abstract Matrix PointerFrame(Pointer p, out RectangleF box);

		internal PointF Place(float t, float across)
		{
			PointF b = Base(t), n = Normal(t);
			return new PointF(b.X + n.X * across, b.Y + n.Y * across);
		}

		internal float Band(float t)
		{
			float s = StartWidth.Px(Reference), e = EndWidth.Px(Reference);
			return s + (e - s) * t;
		}

		internal static int Side(Alignment a)
		{
			switch (a)
			{
				case Alignment.Center:
				case Alignment.InsideCenter:
					return 0;
				case Alignment.Begin:
				case Alignment.InsideEnd:
				case Alignment.TopLeftCorner:
					return -1;
				default:
					return 1;
			}
		}

		/// <summary>Outline of the strip between positions t0 and t1, starting at <paramref name="lo"/>
		/// across and <paramref name="width"/> wide (both functions of the position).</summary>
		internal GraphicsPath Strip(float t0, float t1, Func<float, float> lo, Func<float, float> width)
		{
			int n = this is OvalScale ? Math.Max(2, (int)(Math.Abs(t1 - t0) * 96)) : 1;
			var inner = new List<PointF>();
			var outer = new List<PointF>();
			for (int i = 0; i <= n; i++)
			{
				float t = t0 + (t1 - t0) * i / n;
				inner.Add(Place(t, lo(t)));
				outer.Add(Place(t, lo(t) + width(t)));
			}
			outer.Reverse();
			inner.AddRange(outer);
			var path = new GraphicsPath();
			path.AddPolygon(inner.ToArray());
			return path;
		}

		// ---- painting ----

		/// <summary>The default picture of the scale: band, ranges, ticks, labels and children.</summary>
		internal void PaintDefault(Graphics g)
		{
			RectangleF box = new RectangleF(PointF.Empty, RenderSize);
			using (GraphicsPath band = Strip(0, 1, t => Across(0, Band(t), Band(t)), Band))
				FillAndStroke(g, band, box);
			foreach (Range r in Ranges)
				PaintRange(g, r);
			var majors = new List<float>();
			float step = MajorTickSettings.Step;
			if (step > 0)
			{
				int steps = (int)Math.Floor((max - min) / step + 1e-4);
				for (int i = 0; i <= steps; i++)
					majors.Add(min + i * step);
				if (majors[majors.Count - 1] < max && MajorTickSettings.ShowMaxValueTick != DisplayType.Never)
					majors.Add(max);
			}
			else
			{
				int count = Math.Max(1, MajorTickSettings.Count);
				for (int i = 0; i <= count; i++)
					majors.Add(i == count ? max : min + i * (max - min) / count);
			}
			var middles = Subdivide(majors, MiddleTickSettings.Count);
			var all = new List<float>(majors);
			all.AddRange(middles);
			all.Sort();
			var minors = Subdivide(all, MinorTickSettings.Count);
			PaintTicks(g, MinorTickSettings, minors);
			PaintTicks(g, MiddleTickSettings, middles);
			// On a full circle the maximum's tick would lie on the minimum's: it is drawn once.
			if ((MajorTickSettings.ShowMaxValueTick == DisplayType.Never || FullCircle) && majors[majors.Count - 1] == max)
				majors.RemoveAt(majors.Count - 1);
			PaintTicks(g, MajorTickSettings, majors);
			foreach (VisualElement child in ScaleChildren)
				child.Paint(g, child.Arrange(RenderSize), Reference);
		}

		static List<float> Subdivide(List<float> ticks, int count)
		{
			var result = new List<float>();
			for (int i = 0; i + 1 < ticks.Count; i++)
				for (int j = 1; j < count; j++)
					result.Add(ticks[i] + j * (ticks[i + 1] - ticks[i]) / count);
			return result;
		}

		void PaintRange(Graphics g, Range r)
		{
			float t0 = Fraction(r.MinValue), t1 = Fraction(r.MaxValue);
			if (t0 == t1)
				return;
			float off = r.Offset.Px(Reference);
			Func<float, float> width = t => r.AutoSize ? Band(t) :
				r.StartWidth.Px(Reference) + (r.EndWidth.Px(Reference) - r.StartWidth.Px(Reference)) * (t - t0) / (t1 - t0);
			int side = r.AutoSize ? 0 : Side(r.Alignment);
			using (GraphicsPath path = Strip(t0, t1, t => Across(side, width(t), Band(t)) - off, width))
				Paint(g, path, new RectangleF(PointF.Empty, RenderSize), r.Fill,
					r.StrokeInside || r.StrokeOutside ? r.Stroke : null);
		}

		void PaintTicks(Graphics g, TickSettings s, List<float> values)
		{
			float len = s.TickWidth.Px(Reference), thick = Math.Max(1, s.TickHeight.Px(Reference));
			float off = s.TickOffset.Px(Reference);
			int side = Side(s.TickAlignment);
			foreach (float v in values)
			{
				float t = Fraction(v);
				if (t < -0.001f || t > 1.001f || float.IsNaN(t))
					continue;
				CustomInterval custom = s.CustomIntervals.Find(c => c.Contains(v));
				float lo = Across(side, len, Band(t)) - off;
				if (s.ShowTicks && s.TickShape != TickShape.None && len > 0)
					PaintTick(g, s, custom, t, lo, len, thick);
				if (s.ShowLabels)
					PaintLabel(g, s, custom, v, t, lo, len);
			}
		}

		void PaintTick(Graphics g, TickSettings s, CustomInterval custom, float t, float lo, float len, float thick)
		{
			PointF n = Normal(t), a = Place(t, lo), b = Place(t, lo + len);
			PointF h = new PointF(-n.Y * thick / 2, n.X * thick / 2);
			using (var path = new GraphicsPath())
			{
				if (s.TickShape == TickShape.RegularPolygon)
					path.AddEllipse((a.X + b.X) / 2 - thick / 2, (a.Y + b.Y) / 2 - thick / 2, thick, thick);
				else if (s.TickShape == TickShape.Tick || s.TickShape == TickShape.Outer_Shadow)
					path.AddPolygon(new[] { a, new PointF(b.X + h.X, b.Y + h.Y), new PointF(b.X - h.X, b.Y - h.Y) });
				else
					path.AddPolygon(new[] { new PointF(a.X + h.X, a.Y + h.Y), new PointF(b.X + h.X, b.Y + h.Y),
						new PointF(b.X - h.X, b.Y - h.Y), new PointF(a.X - h.X, a.Y - h.Y) });
				RectangleF r = path.GetBounds();
				Paint(g, path, r, custom != null && custom.Fill != null ? custom.Fill : s.Fill,
					custom != null && custom.Stroke != null ? custom.Stroke : s.Stroke);
			}
		}

		void PaintLabel(Graphics g, TickSettings s, CustomInterval custom, float v, float t, float lo, float len)
		{
			var e = new QueryLabelValueEventArgs(v, s, v.ToString("0.##", CultureInfo.CurrentCulture));
			if (QueryLabelValue != null)
				QueryLabelValue(this, e);
			if (string.IsNullOrEmpty(e.NewValue))
				return;
			float size = Math.Max(1, s.FontSize.Px(Reference));
			int side = Side(s.LabelAlignment);
			float band = Band(t), off = s.LabelOffset.Px(Reference);
			Color color = custom != null && !custom.Foreground.IsEmpty ? custom.Foreground : s.LabelForeground;
			using (Font font = Painter.MakeFont(this, s.FontFamily, size, s.FontStyle))
			using (var brush = new System.Drawing.SolidBrush(color))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				SizeF text = g.MeasureString(e.NewValue, font);
				PointF n = Normal(t);
				float half = (Math.Abs(n.X) * text.Width + Math.Abs(n.Y) * text.Height) / 2;
				// Labels sit beyond the ticks on their side (inside the circle for oval scales);
				// centred ones on the middle of the band. A positive offset moves them inward/left.
				float across;
				if (side == 0)
					across = Across(0, 0, band);
				else if (side < 0 || this is OvalScale)
					across = Math.Min(lo, Across(side, 0, band)) - half;
				else
					across = Math.Max(lo + len, band / 2) + half;
				across -= off;
				PointF p = Place(t, across);
				GraphicsState state = g.Save();
				g.TranslateTransform(p.X, p.Y);
				if (s.LabelRotation == LabelRotation.Tangential || s.LabelRotation == LabelRotation.LineNormal)
					g.RotateTransform((float)(Math.Atan2(n.Y, n.X) * 180 / Math.PI) + 90);
				g.DrawString(e.NewValue, font, brush, 0, 0, format);
				g.Restore(state);
			}
		}
	}

	/// <summary>A circular scale. Angles are in degrees clockwise from 3 o'clock; the sweep runs from
	/// StartAngle to EndAngle (backwards when EndAngle is smaller). The radius is
	/// ScaleRelativeRadius times the smaller side of the scale's box.</summary>
	public class OvalScale : Scale
	{
		PointF center;
		float radius;

		public OvalScale()
		{
			StartAngle = 135;
			EndAngle = 405;
			ScaleRelativeRadius = 0.5f;
			ScaleRelativeCenter = new PointF(0.5f, 0.5f);
		}

		public float StartAngle { get; set; }
		public float EndAngle { get; set; }
		public float ScaleRelativeRadius { get; set; }
		public PointF ScaleRelativeCenter { get; set; }

		internal override void Layout(SizeF box)
		{
			center = new PointF(box.Width * ScaleRelativeCenter.X, box.Height * ScaleRelativeCenter.Y);
			radius = ScaleRelativeRadius * Math.Min(box.Width, box.Height);
		}

		internal override float Reference { get { return radius; } }

		internal override bool FullCircle { get { return Math.Abs(EndAngle - StartAngle) >= 360; } }

		float Angle(float t) { return (float)((StartAngle + t * (EndAngle - StartAngle)) * Math.PI / 180); }

		internal override PointF Base(float t)
		{
			double a = Angle(t);
			return new PointF(center.X + radius * (float)Math.Cos(a), center.Y + radius * (float)Math.Sin(a));
		}

		internal override PointF Normal(float t)
		{
			double a = Angle(t);
			return new PointF((float)Math.Cos(a), (float)Math.Sin(a));
		}

		/// <summary>Everything lies inside the circle: outer items touch the rim, centred ones sit on
		/// the middle of the band, inner ones inside the band.</summary>
		internal override float Across(int side, float size, float band)
		{
			return side > 0 ? -size : side == 0 ? -band / 2 - size / 2 : -band - size;
		}

		internal override float PositionAt(PointF p)
		{
			float sweep = EndAngle - StartAngle;
			if (sweep == 0)
				return 0;
			double angle = Math.Atan2(p.Y - center.Y, p.X - center.X) * 180 / Math.PI;
			double d = ((angle - StartAngle) * Math.Sign(sweep)) % 360;
			if (d < 0)
				d += 360;
			float abs = Math.Abs(sweep);
			if (abs >= 360)
				return (float)(d / abs);
			if (d <= abs)
				return (float)(d / abs);
			return d - abs < 360 - d ? 1 : 0;
		}

		internal override Matrix PointerFrame(Pointer p, out RectangleF box)
		{
			float len = (p.PointerWidth ?? new Length(80, LengthType.Relative)).Px(radius);
			float h = (p.PointerHeight ?? new Length(20, LengthType.Relative)).Px(radius);
			box = new RectangleF(-p.PointerOffset.Px(radius), -h / 2, len, h);
			var m = new Matrix();
			m.Translate(center.X, center.Y);
			m.Rotate((StartAngle + Fraction(p.Value) * (EndAngle - StartAngle)));
			return m;
		}
	}

	/// <summary>A straight scale: Left and Top place its start in the box, ScaleLength its length;
	/// vertical scales put the minimum at the bottom.</summary>
	public class LinearScale : Scale
	{
		PointF start;
		float length, cross;

		public LinearScale()
		{
			Left = new Length(10, LengthType.Percentage);
			Top = new Length(50, LengthType.Percentage);
			ScaleLength = new Length(80, LengthType.Percentage);
		}

		public Length Left { get; set; }
		public Length Top { get; set; }
		public Length ScaleLength { get; set; }
		public Orientation Orientation { get; set; }

		bool Vertical { get { return Orientation == Orientation.Vertical; } }

		internal override void Layout(SizeF box)
		{
			cross = Vertical ? box.Width : box.Height;
			length = ScaleLength.Px(Vertical ? box.Height : box.Width);
			start = new PointF(Left.Px(box.Width), Top.Px(box.Height));
			if (Vertical)
				start.Y += length;
		}

		internal override float Reference { get { return cross; } }

		internal override PointF Base(float t)
		{
			return Vertical ? new PointF(start.X, start.Y - t * length) : new PointF(start.X + t * length, start.Y);
		}

		internal override PointF Normal(float t)
		{
			return Vertical ? new PointF(1, 0) : new PointF(0, 1);
		}

		/// <summary>The band is centred on the line; side items lie beside it.</summary>
		internal override float Across(int side, float size, float band)
		{
			return side > 0 ? band / 2 : side == 0 ? -size / 2 : -band / 2 - size;
		}

		internal override float PositionAt(PointF p)
		{
			if (length <= 0)
				return 0;
			float t = Vertical ? (start.Y - p.Y) / length : (p.X - start.X) / length;
			return Math.Max(0, Math.Min(1, t));
		}

		internal override Matrix PointerFrame(Pointer p, out RectangleF box)
		{
			float len = (p.PointerWidth ?? new Length(15, LengthType.Relative)).Px(cross);
			float h = (p.PointerHeight ?? new Length(15, LengthType.Relative)).Px(cross);
			box = new RectangleF(-len / 2 - p.PointerOffset.Px(cross), -h / 2, len, h);
			PointF b = Base(Fraction(p.Value));
			var m = new Matrix();
			m.Translate(b.X, b.Y);
			m.Rotate(Vertical ? 180 : 270);
			return m;
		}
	}

	internal static class Painter
	{
		/// <summary>A font of the given family (the gauge's own when none) and pixel size.</summary>
		internal static Font MakeFont(VisualElement element, string family, float pixels, FontStyle style)
		{
			if (string.IsNullOrEmpty(family))
			{
				family = SystemFonts.DefaultFont.FontFamily.Name;
				for (VisualElement e = element; e != null; e = e.Parent)
					if (e.Host != null)
						family = e.Host.Font.FontFamily.Name;
			}
			return new Font(family, Math.Max(1, pixels), style, GraphicsUnit.Pixel);
		}
	}
}
