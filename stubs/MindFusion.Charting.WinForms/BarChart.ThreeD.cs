// Stand-in for the component library's bar chart, continued: 3D bars (a top and a side face Depth3D
// deep), data groups and clusters with their cluster labels, rows in depth (InColumn, Offset3D apart)
// and the second Y axis scaled by Y2Data. Plain, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public partial class BarChart
	{
		bool Grouped { get { return BarType == BarType.DataGroups3D || BarType == BarType.Clustered3D; } }

		/// <summary>Bars get 3D faces when they have depth, unless they are flat gradient bars.</summary>
		bool ThreeD { get { return Depth3D > 0 && BarType != BarType.Gradient; } }

		/// <summary>The direction and length of the depth: back and up to the right.</summary>
		SizeF DepthVector { get { return new SizeF(Depth3D * 0.75f, -Depth3D * 0.5f); } }

		/// <summary>Category labels: YLabels of a horizontal chart, the cluster labels for groups and
		/// clusters, else XLabels.</summary>
		List<string> Categories(List<List<double>> series)
		{
			int count = series.Count == 0 ? 0 : series.Max(s => s.Count);
			if (Horizontal && YLabels != null && YLabels.Count > 0)
				return Enumerable.Range(0, count).Select(i => LabelAt(YLabels, 0, i)).ToList();
			if (Grouped && ClusterLabels.Count > 0)
			{
				int n = BarType == BarType.DataGroups3D ? series.Count : count;
				return Enumerable.Range(0, n).Select(i => LabelAt(ClusterLabels, 0, i)).ToList();
			}
			return Enumerable.Range(0, count).Select(i => LabelAt(XLabels, 0, i)).ToList();
		}

		/// <summary>The bars in painting order. Data groups put each series in a group of its own;
		/// InColumn puts the series of a 3D chart in rows one behind the other, the back row first.</summary>
		List<BarRect> LayoutBars(RectangleF plot, List<List<double>> series, double min, double max)
		{
			if (BarType == BarType.DataGroups3D)
			{
				int count = series.Count == 0 ? 0 : series.Max(s => s.Count);
				var turned = Enumerable.Range(0, count).Select(i => series.Select(s => i < s.Count ? s[i] : 0).ToList()).ToList();
				series = turned;
			}
			List<BarRect> bars;
			if (Grouped && BarSeriesLayout == BarSeriesLayout.InColumn)
			{
				bars = new List<BarRect>();
				for (int s = series.Count - 1; s >= 0; s--)
				{
					float back = s * (1 + Offset3D / Math.Max(1, Depth3D));
					foreach (BarRect bar in Layout(plot, new List<List<double>> { series[s] }, min, max))
					{
						bar.Series = s;
						bar.Bounds.Offset(DepthVector.Width * back, DepthVector.Height * back);
						bars.Add(bar);
					}
				}
			}
			else
				bars = Layout(plot, series, min, max);
			if (BarType == BarType.DataGroups3D)
				foreach (BarRect bar in bars)
				{
					int s = bar.Index;
					bar.Index = bar.Series;
					bar.Series = s;
				}
			return bars;
		}

		/// <summary>The top and side faces of a 3D bar, in lighter and darker shades of its brush.</summary>
		void PaintDepth(Graphics g, RectangleF r, MindFusion.Drawing.Brush brush)
		{
			if (!ThreeD)
				return;
			SizeF d = DepthVector;
			Color c = brush != null ? brush.MainColor : Color.SteelBlue;
			var top = new[] { new PointF(r.Left, r.Top), new PointF(r.Left + d.Width, r.Top + d.Height),
				new PointF(r.Right + d.Width, r.Top + d.Height), new PointF(r.Right, r.Top) };
			var side = new[] { new PointF(r.Right, r.Top), new PointF(r.Right + d.Width, r.Top + d.Height),
				new PointF(r.Right + d.Width, r.Bottom + d.Height), new PointF(r.Right, r.Bottom) };
			using (var light = new System.Drawing.SolidBrush(System.Windows.Forms.ControlPaint.Light(c)))
			using (var dark = new System.Drawing.SolidBrush(System.Windows.Forms.ControlPaint.Dark(c)))
			using (var edge = new System.Drawing.Pen(System.Windows.Forms.ControlPaint.DarkDark(c)))
			{
				g.FillPolygon(light, top);
				g.FillPolygon(dark, side);
				g.DrawPolygon(edge, top);
				g.DrawPolygon(edge, side);
			}
		}

		/// <summary>A second Y axis is shown for Y2Data, or for the range a program sets on it.</summary>
		bool ShowsY2
		{
			get { return !Horizontal && (Series(Y2Data).Any(s => s.Count > 0) || !double.IsNaN(Y2AxisSettings.MaxValue)); }
		}

		/// <summary>How far the bars reach right of the plot: their depth, and in a column layout the rows behind.</summary>
		float BackWidth
		{
			get
			{
				var series = Series(Data);
				int rows = !Grouped || BarSeriesLayout != BarSeriesLayout.InColumn || series.Count == 0 ? 1
					: BarType == BarType.DataGroups3D ? series.Max(s => s.Count) : series.Count;
				return ThreeD ? DepthVector.Width * (1 + (rows - 1) * (1 + Offset3D / Math.Max(1, Depth3D))) : 0;
			}
		}

		/// <summary>The second Y axis' range and marks: its own where the program sets its limits, else the Y axis'
		/// range and marks in Y2Data's units (the largest Y2 value over the largest value), each at its true value.</summary>
		List<double> Y2Ticks(out double min, out double max)
		{
			AxisSettings axis = Y2AxisSettings;
			var series = Series(Data);
			double top = series.SelectMany(s => s).DefaultIfEmpty(0).Max();
			if (!double.IsNaN(axis.MinValue) || !double.IsNaN(axis.MaxValue) || top <= 0)
			{
				Range(axis, Series(Y2Data).SelectMany(s => s), out min, out max);
				return Ticks(axis, min, max);
			}
			double k = Series(Y2Data).SelectMany(s => s).Max() / top;
			ValueRange(series, out min, out max);
			var ticks = Ticks(YAxisSettings, min, max).Select(v => v * k).ToList();
			min *= k; max *= k;
			return ticks;
		}

		/// <summary>The area less room at its right for the second Y axis' labels, beyond the bars' depth.</summary>
		RectangleF WithY2Room(RectangleF area)
		{
			if (!ShowsY2)
				return area;
			double min, max;
			Font font = Y2AxisSettings.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			float w = Y2Ticks(out min, out max).Max(v => (float)System.Windows.Forms.TextRenderer.MeasureText(Y2AxisSettings.Format(v), font).Width);
			return new RectangleF(area.Left, area.Top, Math.Max(1, area.Width - w - BackWidth), area.Height);
		}

		/// <summary>The second Y axis at the plot's right, its range and marks from Y2Ticks, with
		/// its labels (beyond the bars' depth) and title.</summary>
		void PaintY2Axis(Graphics g, RectangleF area, RectangleF plot)
		{
			if (!ShowsY2)
				return;
			AxisSettings axis = Y2AxisSettings;
			double min, max;
			Font font = axis.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			using (var pen = GdiPen(AxisPen, Color.Gray))
				g.DrawLine(pen, plot.Right, plot.Top, plot.Right, plot.Bottom);
			using (var b = GdiBrush(axis.LabelBrush, Color.Black, plot))
			{
				foreach (double v in Y2Ticks(out min, out max))
				{
					string text = axis.Format(v);
					float y = plot.Bottom - (float)((v - min) / (max - min)) * plot.Height;
					g.DrawString(text, font, b, plot.Right + BackWidth + 3, y - g.MeasureString(text, font).Height / 2);
				}
				if (!string.IsNullOrEmpty(axis.TitleLabel))
				{
					Font tf = axis.TitleLabelFont ?? font;
					SizeF s = g.MeasureString(axis.TitleLabel, tf);
					g.DrawString(axis.TitleLabel, tf, b, Math.Min(plot.Right, area.Right - s.Width), plot.Top - s.Height - 2);
				}
			}
		}
	}
}
