// Stand-in for the component library's pie chart: paints its data as slices (one pulled out by
// PieceOutIndex, a hole for rings) with inner and outer labels; HitTest uses the same geometry.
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

		public IList InnerLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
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
		public float Pie3DThickness { get { return Get(0f); } set { Set(value); } }
		public int DoughnutThickness { get { return Get(50); } set { Set(value); } }
		public float RadiusLength { get { return Get(float.NaN); } set { Set(value); } }

		/// <summary>The pie's values: the first series of the data.</summary>
		protected List<double> Values()
		{
			var series = Series(Data);
			return series.Count == 0 ? new List<double>() : series[0];
		}

		/// <summary>The circle the pie is painted in.</summary>
		protected RectangleF PieRect(RectangleF area)
		{
			float radius = Math.Max(5, Math.Min(area.Width, area.Height) / 2 - 30 - PointerLength);
			if (!float.IsNaN(RadiusLength) && RadiusLength > 0)
				radius = Math.Min(radius, RadiusLength);
			return new RectangleF(area.Left + area.Width / 2 - radius, area.Top + area.Height / 2 - radius, 2 * radius, 2 * radius);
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
				double mid = (s.Item1 + s.Item2 / 2) * Math.PI / 180;
				PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
				string inner = Label(InnerLabelType, InnerLabels, InnerLabelFormat, i, values[i], total);
				if (!string.IsNullOrEmpty(inner))
				{
					float d = r.Width / 2 * InnerLabelPosition / 100;
					SizeF size = g.MeasureString(inner, font);
					LabelBox.Draw(g, inner, font, c.X + (float)Math.Cos(mid) * d - size.Width / 2,
						c.Y + (float)Math.Sin(mid) * d - size.Height / 2, InnerLabelBorder, InnerLabelBackground, null);
				}
				string outer = Label(OuterLabelType, OuterLabels, OuterLabelFormat, i, values[i], total);
				if (!string.IsNullOrEmpty(outer))
				{
					float d = r.Width / 2 + PointerLength + 4;
					SizeF size = g.MeasureString(outer, font);
					float x = c.X + (float)Math.Cos(mid) * d, y = c.Y + (float)Math.Sin(mid) * d;
					LabelBox.Draw(g, outer, font, Math.Cos(mid) < 0 ? x - size.Width : x, y - size.Height / 2, OuterLabelBorder, OuterLabelBackground, null);
				}
			}
			if (PieType == PieType.Ring)
			{
				float hole = pie.Width * (1 - Math.Max(10, Math.Min(90, DoughnutThickness)) / 100f);
				using (var b = new SolidBrush(BackColor))
					g.FillEllipse(b, pie.X + (pie.Width - hole) / 2, pie.Y + (pie.Height - hole) / 2, hole, hole);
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
			for (int i = 0; i < slices.Count; i++)
			{
				float cx = pie.X + pie.Width / 2 + slices[i].Item3.X, cy = pie.Y + pie.Height / 2 + slices[i].Item3.Y;
				double dx = x - cx, dy = y - cy;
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
