// Stand-in for the component library's line chart, continued: the second Y axis with its own
// series, the custom horizontal grid (lines at given values, labelled bands between them),
// vertical grid lines, filled areas down to zero and a 3D ribbon behind each line. Plain, written
// from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public partial class LineChart
	{
		public BrushCollection Y2ChartBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public BrushCollection Y2ShapeBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public PenCollection Y2ShapePens { get { return Get(new PenCollection()); } set { Set(value); } }
		public IList Y2Shapes { get { return Get<IList>(new ShapeCollection()); } set { Set(value); } }
		public IList Y2ShapeSizes { get { return Get<IList>(new DoubleCollection()); } set { Set(value); } }
		public IList HorGridPoints { get { return Get<IList>(new DoubleCollection()); } set { Set(value); } }
		public PenCollection HorGridPens { get { return Get(new PenCollection()); } set { Set(value); } }
		public IList YGridLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public IList Y2GridLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public float GridLabelOffset { get { return Get(4f); } set { Set(value); } }
		public GridType LegendGridType { get { return Get(GridType.None); } set { Set(value); } }
		public SortSeriesBy SortSeriesBy { get { return Get(SortSeriesBy.None); } set { Set(value); } }
		public bool Curve { get { return Get(false); } set { Set(value); } }
		public float Offset3D { get { return Get(0f); } set { Set(value); } }

		/// <summary>Curved lines: a curve line type or the Curve switch.</summary>
		bool Curved { get { return Curve || (LineType & (LineTypes.Curve | LineTypes.Spline | LineTypes.Bezier)) != 0; } }

		/// <summary>Areas under the lines: the Area line type, or Curve (a filled curve).</summary>
		bool Filled { get { return (LineType & (LineTypes.Area | LineTypes.Curve)) != 0; } }

		/// <summary>Lines at HorGridPoints replace the lines at the Y ticks.</summary>
		bool CustomGrid
		{
			get { return HorGridPoints.Count > 1 && (GridType == GridType.Custom || GridType == GridType.DrawVertAndHorLines); }
		}

		protected override bool ValueGrid(bool horizontal)
		{
			return base.ValueGrid(horizontal) && !CustomGrid;
		}

		static float At(RectangleF plot, double v, double min, double max)
		{
			v = Math.Max(min, Math.Min(max, v));
			return plot.Bottom - (float)((v - min) / (max - min)) * plot.Height;
		}

		/// <summary>A vertical grid line at an X label, for the grid types with vertical lines.</summary>
		void PaintXGridLine(Graphics g, RectangleF plot, float x)
		{
			GridType t = GridType;
			if (t != GridType.Vertical && t != GridType.Cross && t != GridType.Crossed && t != GridType.Both &&
				t != GridType.HorizontalVertical && t != GridType.HorzVert && t != GridType.HorzVertLines &&
				t != GridType.DrawVertAndHorLines)
				return;
			using (var p = GdiPen(GridPen, Color.LightGray))
				g.DrawLine(p, x, plot.Top, x, plot.Bottom);
		}

		/// <summary>How many rows of X labels there are: one, and one more for each further XLabels
		/// series that has a label.</summary>
		int XLabelRows(bool useLabels)
		{
			IList labels = XLabels;
			int rows = 1;
			for (int r = 1; useLabels && labels.Count > 1 && labels[0] is IList && r < labels.Count; r++)
				if (((IList)labels[r]).Cast<object>().Any(o => !string.IsNullOrEmpty(o as string)))
					rows = r + 1;
			return rows;
		}

		/// <summary>How far below the plot the X labels reach, with all their rows.</summary>
		float XLabelDepth(Font font)
		{
			IList labels = XLabels, first = labels.Count > 0 && labels[0] is IList ? (IList)labels[0] : labels;
			return LabelDepth(first.Cast<object>().Select(o => o as string), XAxisSettings, font) + (XLabelRows(true) - 1) * font.GetHeight();
		}

		/// <summary>The further rows of X labels: series r's labels at series r's X values, a line lower
		/// for each row.</summary>
		void PaintXLabelRows(Graphics g, RectangleF plot, double min, double max, Font font, bool useLabels)
		{
			var xs = Series(XData);
			int rows = XLabelRows(useLabels);
			using (var b = GdiBrush(XAxisSettings.LabelBrush, Color.Black, plot))
				for (int r = 1; r < rows; r++)
					for (int i = 0; i < ((IList)XLabels[r]).Count; i++)
					{
						string text = LabelAt(XLabels, r, i);
						if (string.IsNullOrEmpty(text))
							continue;
						double v = r < xs.Count && i < xs[r].Count ? xs[r][i] : i;
						float x = plot.Left + (float)((v - min) / (max - min)) * plot.Width;
						g.DrawString(text, font, b, x - g.MeasureString(text, font).Width / 2, plot.Bottom + 3 + r * font.GetHeight(g));
					}
		}

		/// <summary>The custom grid: a line at each HorGridPoints value (HorGridPens in turn); band k,
		/// between points k and k+1, carries YGridLabels[k] at its left and Y2GridLabels[k] at its right.</summary>
		void PaintHorGrid(Graphics g, RectangleF plot, double min, double max)
		{
			if (!CustomGrid)
				return;
			var ys = HorGridPoints.Cast<object>().Select(v => At(plot, ToNumber(v), min, max)).ToList();
			PenCollection pens = HorGridPens;
			for (int k = 0; k < ys.Count; k++)
				using (var p = GdiPen(pens.Count > 0 ? pens[k % pens.Count] : GridPen, Color.LightGray))
					g.DrawLine(p, plot.Left, ys[k], plot.Right, ys[k]);
			Font font = LabelFont ?? new Font(FontName, 8);
			using (var b = GdiBrush(LabelBrush, Color.Black, plot))
				for (int k = 0; k + 1 < ys.Count; k++)
				{
					float y = (ys[k] + ys[k + 1]) / 2;
					string left = LabelAt(YGridLabels, 0, k), right = LabelAt(Y2GridLabels, 0, k);
					if (!string.IsNullOrEmpty(left))
						g.DrawString(left, font, b, plot.Left + GridLabelOffset, y - g.MeasureString(left, font).Height / 2);
					if (!string.IsNullOrEmpty(right))
					{
						SizeF s = g.MeasureString(right, font);
						g.DrawString(right, font, b, plot.Right - GridLabelOffset - s.Width, y - s.Height / 2);
					}
				}
		}

		/// <summary>The custom grid's bands between HorGridPoints, filled with HorGridBrushes in turn.</summary>
		void PaintHorGridBands(Graphics g, RectangleF plot, double min, double max)
		{
			IList brushes = HorGridBrushes, points = HorGridPoints;
			for (int k = 0; CustomGrid && brushes.Count > 0 && k + 1 < points.Count; k++)
			{
				float a = At(plot, ToNumber(points[k]), min, max), b = At(plot, ToNumber(points[k + 1]), min, max);
				var band = RectangleF.FromLTRB(plot.Left, Math.Min(a, b), plot.Right, Math.Max(a, b));
				using (var fill = ((MindFusion.Drawing.Brush)brushes[k % brushes.Count]).CreateGdiBrush(band))
					g.FillRectangle(fill, band);
			}
		}

		/// <summary>The 3D ribbons and filled areas of all series, the last series at the back, or by
		/// SortSeriesBy the largest.</summary>
		void PaintAreas(Graphics g, List<List<Point2>> series, RectangleF plot, double min, double max)
		{
			var values = series.Select(points => points.Select(p => p.Value).ToList()).ToList();
			foreach (int s in SortSeriesBy == SortSeriesBy.None ? Enumerable.Range(0, series.Count).Reverse() : PaintOrder(values, SortSeriesBy))
			{
				var pts = series[s].Select(p => p.Center).ToArray();
				Paint3D(g, s, pts, plot);
				if (pts.Length > 1 && Filled)
					PaintArea(g, BrushAt(s), pts, plot, min, max);
			}
		}

		/// <summary>The area between a line and zero (or the nearer end of the Y range).</summary>
		void PaintArea(Graphics g, MindFusion.Drawing.Brush brush, PointF[] pts, RectangleF plot, double min, double max)
		{
			float zero = At(plot, 0, min, max);
			using (var path = new GraphicsPath())
			{
				// A horizontal chart (points still at X across, Y up) fills toward its left axis.
				if (Horizontal)
					path.AddLine(plot.Left, pts[0].Y, pts[0].X, pts[0].Y);
				else
					path.AddLine(pts[0].X, zero, pts[0].X, pts[0].Y);
				if (Curved)
					path.AddCurve(pts);
				else
					path.AddLines(pts);
				if (Horizontal)
					path.AddLine(pts[pts.Length - 1].X, pts[pts.Length - 1].Y, plot.Left, pts[pts.Length - 1].Y);
				else
					path.AddLine(pts[pts.Length - 1].X, pts[pts.Length - 1].Y, pts[pts.Length - 1].X, zero);
				path.CloseFigure();
				using (var b = GdiBrush(brush, Color.LightSteelBlue, path.GetBounds()))
					g.FillPath(b, path);
			}
		}

		/// <summary>A 3D ribbon behind the line: Depth3D deep, set back by Offset3D.</summary>
		void Paint3D(Graphics g, int s, PointF[] pts, RectangleF plot)
		{
			float d = Depth3D, o = Offset3D;
			if (d <= 0 || Bubbles || pts.Length < 2)
				return;
			var front = pts.Select(p => new PointF(p.X + o, p.Y - o)).ToArray();
			var back = pts.Select(p => new PointF(p.X + o + d, p.Y - o - d)).ToArray();
			using (var b = GdiBrush(BrushAt(s), Color.LightSteelBlue, plot))
			using (var p = GdiPen(PenAt(s), Color.SteelBlue))
				for (int i = 0; i + 1 < pts.Length; i++)
				{
					var quad = new[] { front[i], front[i + 1], back[i + 1], back[i] };
					g.FillPolygon(b, quad);
					g.DrawPolygon(p, quad);
				}
		}

		bool ShowsY2 { get { return !Bubbles && Series(Y2Data).Any(v => v.Count > 0); } }

		/// <summary>The area less room below for rotated labels, further rows of X labels and the X axis' title
		/// (beyond the plot's usual room), and at its right for the
		/// second Y axis' labels when it is shown.</summary>
		RectangleF WithAxisRoom(RectangleF area)
		{
			Font xFont = XAxisSettings.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			area.Height = Math.Max(1, area.Height - Math.Max(0, XLabelDepth(xFont) + TitleHeight(XAxisSettings) - 30));
			if (!ShowsY2)
				return area;
			double min, max;
			Range(Y2AxisSettings, Series(Y2Data).SelectMany(v => v), out min, out max);
			Font font = Y2AxisSettings.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			float w = Ticks(Y2AxisSettings, min, max).Max(v => (float)TextRenderer.MeasureText(Y2AxisSettings.Format(v), font).Width);
			return new RectangleF(area.Left, area.Top, Math.Max(1, area.Width - w - 6), area.Height);
		}

		/// <summary>Y2 series s's brush: Y2ChartBrushes in turn, else the chart brush after the Y series'.</summary>
		MindFusion.Drawing.Brush Y2Brush(int s)
		{
			BrushCollection brushes = Y2ChartBrushes;
			return brushes.Count > 0 ? brushes[s % brushes.Count] : BrushAt(Series(YData).Count + s);
		}

		/// <summary>Y2Data against the second Y axis at the plot's right: the axis with its labels and
		/// title, then each series (its X values from XData as for YData) in its Y2 brush and shapes.</summary>
		void PaintY2(Graphics g, RectangleF area, RectangleF plot, double xMin, double xMax)
		{
			if (!ShowsY2)
				return;
			var ys = Series(Y2Data);
			var xs = Series(XData);
			AxisSettings axis = Y2AxisSettings;
			double min, max;
			Range(axis, ys.SelectMany(v => v), out min, out max);
			Font font = axis.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			using (var axisPen = GdiPen(AxisPen, Color.Gray))
				g.DrawLine(axisPen, plot.Right, plot.Top, plot.Right, plot.Bottom);
			using (var b = GdiBrush(axis.LabelBrush, Color.Black, plot))
				foreach (double v in Ticks(axis, min, max))
				{
					string text = axis.Format(v);
					SizeF s = g.MeasureString(text, font);
					g.DrawString(text, font, b, plot.Right + 3, At(plot, v, min, max) - s.Height / 2);
				}
			if (!string.IsNullOrEmpty(axis.TitleLabel))
				using (var b = GdiBrush(axis.TitleLabelBrush, Color.Black, plot))
				{
					Font tf = axis.TitleLabelFont ?? font;
					SizeF s = g.MeasureString(axis.TitleLabel, tf);
					g.DrawString(axis.TitleLabel, tf, b, plot.Right, plot.Top - s.Height - font.GetHeight(g) / 2);
				}
			for (int s = 0; s < ys.Count; s++)
			{
				List<double> x = xs.Count == 0 ? null : xs[Math.Min(s, xs.Count - 1)];
				var pts = ys[s].Select((v, i) => new PointF(
					plot.Left + (float)(((x != null && i < x.Count ? x[i] : i) - xMin) / (xMax - xMin)) * plot.Width,
					At(plot, v, min, max))).ToArray();
				MindFusion.Drawing.Brush brush = Y2Brush(s);
				if (pts.Length > 1 && Filled)
					PaintArea(g, brush, pts, plot, min, max);
				if (pts.Length > 1)
					using (var p = new System.Drawing.Pen(brush != null ? brush.MainColor : Color.SteelBlue))
						if (Curved)
							g.DrawCurve(p, pts);
						else
							g.DrawLines(p, pts);
				IList shapes = Y2Shapes, sizes = Y2ShapeSizes;
				if (shapes.Count == 0 || !(shapes[s % shapes.Count] is Shape))
					continue;
				float radius = (sizes.Count > 0 ? (float)ToNumber(sizes[s % sizes.Count]) : 8) / 2;
				BrushCollection shapeBrushes = Y2ShapeBrushes;
				PenCollection shapePens = Y2ShapePens;
				foreach (PointF c in pts)
					PaintShape(g, (Shape)shapes[s % shapes.Count], c, radius,
						shapeBrushes.Count > 0 ? shapeBrushes[s % shapeBrushes.Count] : brush,
						shapePens.Count > 0 ? shapePens[s % shapePens.Count] : null);
			}
		}
	}
}
