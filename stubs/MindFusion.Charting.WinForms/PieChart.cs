// Stand-in for the component library's pie chart: paints its data as slices (one pulled out by
// PieceOutIndex, a hole for rings, 3D pies tilted on a side) with inner labels and outer labels
// on pointers; HitTest uses the same geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace MindFusion.Charting.WinForms
{
	public partial class PieChart : ChartBase
	{
		public PieChart()
		{
			XLabels = new LabelsCollection();
		}

		public IList InnerLabels { get { return Get<IList>(null); } set { Set(value); } }
		public IList OuterLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public LabelType InnerLabelType { get { return Get(LabelType.None); } set { Set(value); } }
		public LabelType OuterLabelType { get { return Get(LabelType.None); } set { Set(value); } }
		public NumberFormat InnerLabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public NumberFormat OuterLabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public float InnerLabelPosition { get { return Get(50f); } set { Set(value); } }
		public PieType PieType { get { return Get(PieType.Basic); } set { Set(value); } }
		public int PieceOutIndex { get { return Get(-1); } set { Set(value); } }
		public float PieceOutPercent { get { return Get(20f); } set { Set(value); } }
		public float PieMargins { get { return Get(0f); } set { Set(value); } }
		public float PointerLength { get { return Get(10f); } set { Set(value); } }
		public float StartAngle { get { return Get(0f); } set { Set(value); } }
		public float Pie3DTension { get { return Get(0f); } set { Set(value); } }
		public float Pie3DThickness { get { return Get(10f); } set { Set(value); } }
		public int DoughnutThickness { get { return Get(50); } set { Set(value); } }
		public float RadiusLength { get { return Get(float.NaN); } set { Set(value); } }

		/// <summary>The pie's values: the first series of the data.</summary>
		protected List<double> Values()
		{
			var series = Series(Data);
			return series.Count == 0 ? new List<double>() : series[0];
		}

		/// <summary>A 3D pie is seen at a slant: its circle squashed to this share of its height about its
		/// centre, with a side Pie3DThickness deep below it.</summary>
		float Tilt { get { return PieType == PieType.ThreeD || PieType == PieType._3D ? 0.6f : 1; } }

		float Depth { get { return Tilt < 1 ? Pie3DThickness : 0; } }

		/// <summary>The circle the pie is painted in (before a 3D pie's squashing).</summary>
		protected RectangleF PieRect(RectangleF area)
		{
			float radius = Math.Max(5, Math.Min(area.Width, (area.Height - Depth) / Tilt) / 2 - 30 - PointerLength);
			if (!float.IsNaN(RadiusLength) && RadiusLength > 0)
				radius = Math.Min(radius, RadiusLength);
			return new RectangleF(area.Left + area.Width / 2 - radius, area.Top + (area.Height - Depth) / 2 - radius, 2 * radius, 2 * radius);
		}

		/// <summary>Start and sweep angles of each slice, and the offset of the pulled-out one.</summary>
		protected List<Tuple<float, float, PointF>> Slices(RectangleF pie)
		{
			var values = Values();
			double total = values.Sum(v => Math.Abs(v));
			var slices = new List<Tuple<float, float, PointF>>();
			float angle = StartAngle;
			for (int i = 0; i < values.Count; i++)
			{
				float sweep = total == 0 ? 0 : (float)(Math.Abs(values[i]) / total * 360);
				PointF offset = PointF.Empty;
				if (i == PieceOutIndex)
				{
					double mid = (angle + sweep / 2) * Math.PI / 180;
					float d = pie.Width / 2 * PieceOutPercent / 100 * 0.3f;
					offset = new PointF((float)(Math.Cos(mid) * d), (float)(Math.Sin(mid) * d));
				}
				slices.Add(Tuple.Create(angle, sweep, offset));
				angle += sweep;
			}
			return slices;
		}

		protected override void PaintContent(Graphics g, RectangleF area)
		{
			RectangleF pie = PieRect(area);
			var values = Values();
			var slices = Slices(pie);
			Font font = LabelFont ?? new Font(FontName, 8);
			double total = values.Sum(v => Math.Abs(v));
			float cy = pie.Y + pie.Height / 2, tilt = Tilt;
			var state = g.Save();
			g.TranslateTransform(0, cy * (1 - tilt));
			g.ScaleTransform(1, tilt);
			// A 3D pie's side: each slice repeated Depth times, a pixel lower each time, in a darker shade.
			var sides = Enumerable.Range(0, Depth > 0 ? slices.Count : 0).Select(i =>
				new SolidBrush(System.Windows.Forms.ControlPaint.Dark(BrushAt(i) != null ? BrushAt(i).MainColor : Color.SteelBlue))).ToList();
			for (float k = Depth; k > 0; k--)
				for (int i = 0; i < slices.Count; i++)
					if (slices[i].Item2 > 0)
						g.FillPie(sides[i], pie.X + slices[i].Item3.X, pie.Y + slices[i].Item3.Y + k / tilt, pie.Width, pie.Height, slices[i].Item1, slices[i].Item2);
			sides.ForEach(b => b.Dispose());
			for (int i = 0; i < slices.Count; i++)
			{
				var s = slices[i];
				RectangleF r = pie;
				r.Offset(s.Item3);
				if (s.Item2 > 0)
				{
					using (var b = GdiBrush(BrushAt(i), Color.SteelBlue, r))
						g.FillPie(b, r.X, r.Y, r.Width, r.Height, s.Item1, s.Item2);
					using (var p = GdiPen(OutlinePen, Color.DimGray))
						g.DrawPie(p, r.X, r.Y, r.Width, r.Height, s.Item1, s.Item2);
				}
			}
			if (PieType == PieType.Ring)
			{
				float hole = pie.Width * (1 - Math.Max(10, Math.Min(90, DoughnutThickness)) / 100f);
				using (var b = GdiBrush(BackgroundBrush, BackColor, ClientRectangle))
					g.FillEllipse(b, pie.X + (pie.Width - hole) / 2, pie.Y + (pie.Height - hole) / 2, hole, hole);
			}
			g.Restore(state);
			for (int i = 0; i < slices.Count; i++)
			{
				var s = slices[i];
				double mid = (s.Item1 + s.Item2 / 2) * Math.PI / 180;
				PointF c = new PointF(pie.X + pie.Width / 2 + s.Item3.X, cy + s.Item3.Y);
				// The point at distance d from the slice's centre toward its middle, as painted.
				Func<float, PointF> at = d => new PointF(c.X + (float)Math.Cos(mid) * d, cy + (c.Y + (float)Math.Sin(mid) * d - cy) * tilt);
				string inner = Label(InnerLabelType, InnerLabels, InnerLabelFormat, i, values[i], total);
				// With Data, InnerLabels (when given) show the values of the pieces whose entry has a text only,
				// as that text where it is a number (the value in the caller's own format).
				string given = InnerLabels == null ? null : LabelAt(InnerLabels, 0, i);
				double number;
				if (InnerLabelType == LabelType.Data && InnerLabels != null && (string.IsNullOrEmpty(given) || double.TryParse(given, out number)))
					inner = given;
				if (!string.IsNullOrEmpty(inner))
				{
					SizeF size = g.MeasureString(inner, font);
					PointF p = at(pie.Width / 2 * InnerLabelPosition / 100);
					LabelBox.Draw(g, inner, font, p.X - size.Width / 2, p.Y - size.Height / 2, InnerLabelBorder, InnerLabelBackground, null);
				}
				string outer = Label(OuterLabelType, OuterLabels, OuterLabelFormat, i, values[i], total);
				if (!string.IsNullOrEmpty(outer))
				{
					SizeF size = g.MeasureString(outer, font);
					PointF edge = at(pie.Width / 2), end = at(pie.Width / 2 + PointerLength), p = at(pie.Width / 2 + PointerLength + 4);
					// The pointer: from the slice's edge, PointerLength long, toward the label.
					using (var pen = GdiPen(OutlinePen, Color.DimGray))
						g.DrawLine(pen, edge, end);
					LabelBox.Draw(g, outer, font, Math.Cos(mid) < 0 ? p.X - size.Width : p.X, p.Y - size.Height / 2, OuterLabelBorder, OuterLabelBackground, null);
				}
			}
		}

		static string Label(LabelType type, IList labels, NumberFormat format, int i, double value, double total)
		{
			switch (type)
			{
				case LabelType.None:
				case LabelType.Empty:
					return null;
				case LabelType.Percent:
				case LabelType.Percents:
				case LabelType.Percentage:
					return total == 0 ? "0%" : Math.Round(100 * value / total).ToString(CultureInfo.CurrentCulture) + "%";
				case LabelType.Data:
				case LabelType.Value:
					return FormatNumber(value, format);
				default:
					// Values too: the callers' OuterLabels (file types, bound years) are what it shows.
					return LabelAt(labels, 0, i);
			}
		}

		public override object HitTest(int x, int y)
		{
			RectangleF pie = PieRect(ContentArea());
			var values = Values();
			var slices = Slices(pie);
			float cy = pie.Y + pie.Height / 2;
			double py = cy + (y - cy) / Tilt;  // the point on the pie before a 3D pie's squashing
			for (int i = 0; i < slices.Count; i++)
			{
				double dx = x - (pie.X + pie.Width / 2 + slices[i].Item3.X), dy = py - (cy + slices[i].Item3.Y);
				if (Math.Sqrt(dx * dx + dy * dy) > pie.Width / 2)
					continue;
				double a = Math.Atan2(dy, dx) * 180 / Math.PI;
				double from = slices[i].Item1, rel = ((a - from) % 360 + 360) % 360;
				if (rel <= slices[i].Item2)
					return new PiePiece(i, values[i]);
			}
			return null;
		}
	}
}
