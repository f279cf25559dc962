// Stand-in for the component library's line chart: paints each Y series against its X series (or
// the item number) as lines, areas, point shapes or bubbles within the plot, with point labels; HitTest
// uses the same geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public partial class LineChart : ChartBase
	{
		public LineChart()
		{
			XLabels = new LabelsCollection();
		}

		public IList XData { get { return Get<IList>(new SeriesCollection()); } set { Set(value); } }
		public IList YData { get { return Get<IList>(new SeriesCollection("100,60,90.5,73.33")); } set { Set(value); } }
		public IList Y2Data { get { return Get<IList>(new SeriesCollection()); } set { Set(value); } }
		public IList Labels { get { return Get<IList>(new LabelsCollection()); } set { Set(value); } }
		public LabelType LabelType { get { return Get(LabelType.None); } set { Set(value); } }
		public LineTypes LineType { get { return Get(LineTypes.Lines); } set { Set(value); } }
		public IList Shapes { get { return Get<IList>(new ShapeCollection()); } set { Set(value); } }
		public IList ShapeSizes { get { return Get<IList>(new DoubleCollection()); } set { Set(value); } }
		public BrushCollection ShapeBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public PenCollection ShapePens { get { return Get(new PenCollection()); } set { Set(value); } }
		public float MaxBubbleRadius { get { return Get(30f); } set { Set(value); } }
		public float MinBubbleRadius { get { return Get(5f); } set { Set(value); } }

		/// <summary>One painted point.</summary>
		protected class Point2
		{
			public int Series, Index;
			public double Value;
			public PointF Center;
			public float Radius;
		}

		bool Bubbles { get { return (LineType & LineTypes.Bubbles) != 0; } }

		/// <summary>Places every point of every series inside the plot rectangle.</summary>
		protected List<List<Point2>> Layout(RectangleF plot, out double xMin, out double xMax, out double yMin, out double yMax)
		{
			var ys = StackedSeries(Series(YData));
			var xs = Series(XData);
			var sizes = Series(Y2Data);
			Func<int, int, double> xAt = (s, i) =>
			{
				List<double> x = xs.Count == 0 ? null : xs[Math.Min(s, xs.Count - 1)];
				return x != null && i < x.Count ? x[i] : i;
			};
			var allX = new List<double>();
			for (int s = 0; s < ys.Count; s++)
				for (int i = 0; i < ys[s].Count; i++)
					allX.Add(xAt(s, i));
			Range(XAxisSettings, allX, out xMin, out xMax);
			if (xs.Count == 0 && double.IsNaN(XAxisSettings.MinValue))
				xMin = 0;
			Range(YAxisSettings, ys.SelectMany(s => s), out yMin, out yMax);
			double maxSize = sizes.SelectMany(s => s).DefaultIfEmpty(1).Max();
			var result = new List<List<Point2>>();
			for (int s = 0; s < ys.Count; s++)
			{
				var points = new List<Point2>();
				for (int i = 0; i < ys[s].Count; i++)
				{
					double x = xAt(s, i), y = ys[s][i];
					float px = plot.Left + (float)((x - xMin) / (xMax - xMin)) * plot.Width;
					float py = plot.Bottom - (float)((y - yMin) / (yMax - yMin)) * plot.Height;
					float radius = ShapeSize(s) / 2;
					if (Bubbles)
					{
						double size = s < sizes.Count && i < sizes[s].Count ? sizes[s][i] : maxSize / 2;
						radius = MinBubbleRadius + (float)(Math.Abs(size) / (maxSize == 0 ? 1 : maxSize)) * (MaxBubbleRadius - MinBubbleRadius);
					}
					points.Add(new Point2 { Series = s, Index = i, Value = y, Center = new PointF(px, py), Radius = radius });
				}
				result.Add(points);
			}
			return result;
		}

		float ShapeSize(int series)
		{
			IList sizes = ShapeSizes;
			return sizes != null && sizes.Count > 0 ? (float)ToNumber(sizes[series % sizes.Count]) : 8;
		}

		Shape ShapeOf(int series)
		{
			IList shapes = Shapes;
			if (shapes == null || shapes.Count == 0)
				return Shape.None;
			object o = shapes[series % shapes.Count];
			return o is Shape ? (Shape)o : Shape.Circle;
		}

		protected override void PaintContent(Graphics g, RectangleF area)
		{
			area = WithAxisRoom(area);
			RectangleF plot = PlotRect(area, YAxisSettings, XAxisSettings, false);
			double xMin, xMax, yMin, yMax;
			var series = Layout(plot, out xMin, out xMax, out yMin, out yMax);
			PaintAxes(g, area, yMin, yMax, null, false, YAxisSettings, XAxisSettings);
			PaintHorGridBands(g, plot, yMin, yMax);
			PaintXAxis(g, plot, xMin, xMax);
			// Areas and lines are clipped to the plot and points outside it left out, as a zoom shows
			// part of the data.
			var state = g.Save();
			g.IntersectClip(plot);
			PaintAreas(g, series, plot, yMin, yMax);
			g.Restore(state);
			PaintHorGrid(g, plot, yMin, yMax);
			Font font = LabelFont ?? new Font(FontName, 8);
			for (int s = 0; s < series.Count; s++)
			{
				var pts = series[s].Select(p => p.Center).ToArray();
				if (pts.Length > 1 && !Bubbles && (LineType & ~(LineTypes.Area | LineTypes.ErrorBars | LineTypes.Secondary)) != 0)
					using (var p = GdiPen(PenAt(s), Color.SteelBlue, plot))
					{
						if ((LineType & LineTypes.DashDot) != 0)
							p.DashStyle = DashStyle.DashDot;
						state = g.Save();
						g.IntersectClip(plot);
						if (Curved)
							g.DrawCurve(p, pts);
						else
							g.DrawLines(p, pts);
						g.Restore(state);
					}
				foreach (Point2 p in series[s].Where(p => RectangleF.Inflate(plot, 1, 1).Contains(p.Center)))
				{
					Shape shape = Bubbles ? Shape.Circle : ShapeOf(s);
					if (shape != Shape.None)
						PaintShape(g, shape, p.Center, p.Radius, Bubbles ? BrushAt(s) : ShapeBrush(s), ShapePen(s));
					string label = PointLabel(p, series[s]);
					if (!string.IsNullOrEmpty(label))
					{
						SizeF size = g.MeasureString(label, font);
						// LabelAlignment: Far above the point, Near below it, Center on it.
						float y = LabelAlignment == StringAlignment.Far ? p.Center.Y - p.Radius - size.Height
							: LabelAlignment == StringAlignment.Near ? p.Center.Y + p.Radius : p.Center.Y - size.Height / 2;
						LabelBox.Draw(g, label, font, p.Center.X - size.Width / 2, y, LabelBorder, LabelBorderBackground, LabelBorderOutline);
					}
				}
			}
			PaintY2(g, area, plot, xMin, xMax);
		}

		/// <summary>Legend swatches in the lines' colours (a pen's own brush where it has one); a filled
		/// chart's in its areas' brushes; the Y2 series', after the Y series', in their Y2 brushes.</summary>
		protected override IList<Tuple<string, MindFusion.Drawing.Brush>> LegendItems()
		{
			var items = base.LegendItems();
			int first = Series(YData).Count, y2 = ShowsY2 ? Series(Y2Data).Count : 0;
			for (int i = 0; i < items.Count; i++)
				if (i >= first && i < first + y2)
					items[i] = Tuple.Create(items[i].Item1, Y2Brush(i - first));
				else if (!Filled && !Bubbles && PenAt(i) != null)
					items[i] = Tuple.Create(items[i].Item1, PenAt(i).Brush ?? new MindFusion.Drawing.SolidBrush(PenAt(i).Color));
			return items;
		}

		MindFusion.Drawing.Brush ShapeBrush(int s)
		{
			BrushCollection b = ShapeBrushes;
			return b != null && b.Count > 0 ? b[s % b.Count] : BrushAt(s);
		}

		MindFusion.Drawing.Pen ShapePen(int s)
		{
			PenCollection p = ShapePens;
			return p != null && p.Count > 0 ? p[s % p.Count] : null;
		}

		string PointLabel(Point2 p, List<Point2> series)
		{
			switch (LabelType)
			{
				case LabelType.None:
				case LabelType.Empty:
					return null;
				case LabelType.Data:
				case LabelType.Value:
				case LabelType.Values:
					return FormatNumber(p.Value, YAxisSettings.NumberFormat);
				case LabelType.Percent:
				case LabelType.Percents:
				case LabelType.Percentage:
					double sum = series.Sum(q => q.Value);
					return sum == 0 ? "0%" : Math.Round(100 * p.Value / sum).ToString() + "%";
				default:
					return LabelAt(Labels, p.Series, p.Index);
			}
		}

		void PaintXAxis(Graphics g, RectangleF plot, double min, double max)
		{
			Font font = XAxisSettings.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			IList labels = XLabels;
			AxisLabelType type = XAxisSettings.LabelType;
			// Labels stand at the points' X values (the item numbers without XData), unless the
			// axis is set to show values.
			bool useLabels = labels != null && labels.Count > 0 && XAxisSettings.DataFormat != DataFormat.DateTime &&
				type != AxisLabelType.Values && type != AxisLabelType.Value && type != AxisLabelType.Numeric &&
				type != AxisLabelType.ItemNumber && type != AxisLabelType.ValuesAsString && type != AxisLabelType.MinMaxValue;
			List<double> xs = Series(XData).FirstOrDefault();
			var ticks = useLabels ? Enumerable.Range(0, Series(YData).Select(s => s.Count).DefaultIfEmpty(0).Max())
				.Select(i => xs != null && i < xs.Count ? xs[i] : i).ToList()
				: Ticks(XAxisSettings, min, max);
			if (!string.IsNullOrEmpty(XAxisSettings.TitleLabel))
				using (var tb = GdiBrush(XAxisSettings.TitleLabelBrush, Color.Black, plot))
				{
					Font tf = XAxisSettings.TitleLabelFont ?? font;
					SizeF s = g.MeasureString(XAxisSettings.TitleLabel, tf);
					g.DrawString(XAxisSettings.TitleLabel, tf, tb, plot.Left + (plot.Width - s.Width) / 2, plot.Bottom + XLabelDepth(font));
				}
			using (var b = GdiBrush(XAxisSettings.LabelBrush, Color.Black, plot))
				for (int i = 0; i < ticks.Count; i++)
				{
					double v = ticks[i];
					string text = useLabels ? LabelAt(labels, 0, i) : XAxisSettings.Format(v);
					if (string.IsNullOrEmpty(text))
						continue;
					float x = plot.Left + (float)((v - min) / (max - min)) * plot.Width;
					PaintXGridLine(g, plot, x);
					var state = g.Save();
					g.TranslateTransform(x, plot.Bottom + 3);
					g.RotateTransform(-XAxisSettings.RotationAngle);
					SizeF size = g.MeasureString(text, font);
					g.DrawString(text, font, b, XAxisSettings.RotationAngle > 0 ? -size.Width : -size.Width / 2, 0);
					g.Restore(state);
				}
			PaintXLabelRows(g, plot, min, max, font, useLabels);
			PaintDivisionLabel(g, XAxisSettings, plot, XLabelDepth(font));
		}

		public override object HitTest(int x, int y)
		{
			RectangleF plot = PlotRect(WithAxisRoom(ContentArea()), YAxisSettings, XAxisSettings, false);
			double xMin, xMax, yMin, yMax;
			foreach (var series in Layout(plot, out xMin, out xMax, out yMin, out yMax))
				foreach (Point2 p in series)
				{
					float dx = x - p.Center.X, dy = y - p.Center.Y, r = Math.Max(p.Radius, 4);
					if (dx * dx + dy * dy <= r * r)
						return Bubbles ? new Bubble(p.Series, p.Index, p.Value) : new Scatter(p.Series, p.Index, p.Value);
				}
			return null;
		}
	}
}
