// Stand-in for the component library's radar chart: one axis per item, each series painted as a
// polygon (filled for solid radars, on top of the ones before for stacked radars) with its point
// shapes, the outer axis labels at the axes and the outer labels at the segments between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public partial class RadarChart : ChartBase
	{
		public RadarChart()
		{
			XLabels = new LabelsCollection();
		}

		public IList OuterLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public IList InnerAxisLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public IList OuterAxisLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public AxisLabelType InnerAxisLabelType { get { return Get(AxisLabelType.Automatic); } set { Set(value); } }
		public AxisLabelType OuterAxisLabelType { get { return Get(AxisLabelType.Automatic); } set { Set(value); } }
		public Position InnerAxisPosition { get { return Get(Position.Right); } set { Set(value); } }
		public NumberFormat OuterLabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public NumberFormat InnerLabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public RadarStyle RadarStyle { get { return Get(RadarStyle.None); } set { Set(value); } }
		public RadarType RadarType { get { return Get(RadarType.Multiple); } set { Set(value); } }
		public SortSeriesBy SortSeriesBy { get { return Get(SortSeriesBy.None); } set { Set(value); } }
		public PenCollection AltAxesPens { get { return Get(new PenCollection()); } set { Set(value); } }
		public MindFusion.Drawing.Pen InnerAxisPen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen OuterAxisPen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public BrushCollection SectionBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public BrushCollection SegmentBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public IList SectionPoints { get { return Get<IList>(new DoubleCollection()); } set { Set(value); } }
		public Color Background3D { get { return Get(Color.Empty); } set { Set(value); } }
		public IList Shapes { get { return Get<IList>(new ShapeCollection()); } set { Set(value); } }
		public IList ShapeSizes { get { return Get<IList>(new DoubleCollection()); } set { Set(value); } }
		public BrushCollection ShapeBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public PenCollection ShapePens { get { return Get(new PenCollection()); } set { Set(value); } }
		public IList Angles { get { return Get<IList>(new SeriesCollection()); } set { Set(value); } }
		public double MaxValue { get { return Get(double.NaN); } set { Set(value); } }
		public double MinValue { get { return Get(double.NaN); } set { Set(value); } }
		public int Span { get { return Get(5); } set { Set(value); } }
		public bool SpiderWeb { get { return Get(false); } set { Set(value); } }
		public float RadiusLength { get { return Get(float.NaN); } set { Set(value); } }

		bool Filled
		{
			get { return RadarType == RadarType.Solid || RadarType == RadarType.Stacked || (RadarStyle & RadarStyle.FillArea) != 0; }
		}

		protected override void PaintContent(Graphics g, RectangleF area)
		{
			var series = Series(Data);
			// Stacked: each series is drawn on top of the ones before it.
			for (int s = 1; RadarType == RadarType.Stacked && s < series.Count; s++)
				for (int i = 0; i < series[s].Count && i < series[s - 1].Count; i++)
					series[s][i] += series[s - 1][i];
			int count = series.Count == 0 ? 0 : series.Max(s => s.Count);
			if (count == 0)
				return;
			double min = double.IsNaN(MinValue) ? 0 : MinValue;
			// Without a MaxValue, each ring is a round step above the one before and the outer ring reaches the data.
			double max = double.IsNaN(MaxValue) ? min + NiceStep((series.SelectMany(s => s).Max() - min) / Math.Max(1, Span), true) * Math.Max(1, Span) : MaxValue;
			Font font = LabelFont ?? new Font(FontName, 8);
			// Room at the sides for the widest outer label.
			float widest = OuterLabels.Cast<object>().Concat(OuterAxisLabels.Cast<object>())
				.Select(o => g.MeasureString(Convert.ToString(o), font).Width).DefaultIfEmpty(0).Max();
			float radius = Math.Max(5, Math.Min(area.Width / 2 - widest, area.Height / 2) - 25);
			if (!float.IsNaN(RadiusLength) && RadiusLength > 0)
				radius = Math.Min(radius, RadiusLength);
			var c = new PointF(area.Left + area.Width / 2, area.Top + area.Height / 2);
			var angles = Series(Angles);
			Func<int, int, double> angle = (s, i) =>
			{
				List<double> a = angles.Count == 0 ? null : angles[Math.Min(s, angles.Count - 1)];
				return (a != null && i < a.Count ? a[i] : 360.0 * i / count) * Math.PI / 180 - Math.PI / 2;
			};
			Func<int, int, double, PointF> at = (s, i, v) =>
			{
				float d = (float)((v - min) / (max - min)) * radius;
				return new PointF(c.X + (float)Math.Cos(angle(s, i)) * d, c.Y + (float)Math.Sin(angle(s, i)) * d);
			};
			PaintSections(g, c, radius, count, at, min, max);
			using (var axis = GdiPen(OuterAxisPen ?? AxisPen, Color.Gray))
			using (var grid = GdiPen(GridPen, Color.LightGray))
			{
				for (int k = 1; k <= Math.Max(1, Span); k++)
				{
					float r = radius * k / Math.Max(1, Span);
					if (Round)
						g.DrawEllipse(grid, c.X - r, c.Y - r, 2 * r, 2 * r);
					else
						g.DrawPolygon(grid, Enumerable.Range(0, count).Select(i => at(0, i, min + (max - min) * k / Math.Max(1, Span))).ToArray());
				}
				for (int i = 0; i < count; i++)
				{
					PointF end = at(0, i, max);
					g.DrawLine(axis, c, end);
					if (OuterAxisLabelType != AxisLabelType.Empty)
						PaintOuterLabel(g, LabelAt(OuterAxisLabels, 0, i), c, end, font, OuterAxisLabelBorder, OuterAxisLabelBackground);
					// A segment's label: midway between its axis and the next (turning forward), at the rim.
					double gap = angle(0, (i + 1) % count) - angle(0, i);
					double mid = angle(0, i) + (gap <= 0 ? gap + 2 * Math.PI : gap) / 2;
					PaintOuterLabel(g, LabelAt(OuterLabels, 0, i), c, new PointF(c.X + (float)Math.Cos(mid) * radius,
						c.Y + (float)Math.Sin(mid) * radius), font, OuterLabelBorder, OuterLabelBackground);
				}
			}
			foreach (int s in RadarType == RadarType.Stacked ? Enumerable.Range(0, series.Count).Reverse() : PaintOrder(series, SortSeriesBy))
			{
				var pts = series[s].Select((v, i) => at(s, i, v)).ToArray();
				if (pts.Length < 2)
					continue;
				if ((RadarStyle & RadarStyle.Arc) != 0)
				{
					PaintArcs(g, s, c, pts, count);
					continue;
				}
				if (Filled)
					using (var b = GdiBrush(BrushAt(s), Color.SteelBlue, area))
						g.FillPolygon(b, pts);
				using (var p = GdiPen(PenAt(s), Color.SteelBlue))
					g.DrawPolygon(p, pts);
				IList shapes = Shapes;
				if (shapes != null && shapes.Count > 0)
				{
					float r = ShapeSizes != null && ShapeSizes.Count > 0 ? (float)ToNumber(ShapeSizes[s % ShapeSizes.Count]) / 2 : 4;
					BrushCollection sb = ShapeBrushes;
					object shape = shapes[s % shapes.Count];
					foreach (PointF p in pts)
						PaintShape(g, shape is Shape ? (Shape)shape : Shape.Circle, p, r, sb != null && sb.Count > 0 ? sb[s % sb.Count] : BrushAt(s), null);
				}
			}
			PaintInnerAxisLabels(g, c, radius, min, max, font);
		}
	}
}
