// Stand-in for the component library's bar chart: paints its series as bars (clustered, stacked or
// stacked to 100 %, vertical or horizontal) with inner and top labels; HitTest uses the same geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public partial class BarChart : ChartBase
	{
		public IList Y2Data { get { return Get<IList>(new SeriesCollection()); } set { Set(value); } }
		public IList InnerLabels { get { return Get<IList>(new LabelsCollection()); } set { Set(value); } }
		public IList TopLabels { get { return Get<IList>(new LabelsCollection()); } set { Set(value); } }
		public IList ClusterLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public LabelType InnerLabelType { get { return Get(LabelType.None); } set { Set(value); } }
		public LabelType TopLabelType { get { return Get(LabelType.None); } set { Set(value); } }
		public NumberFormat InnerLabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public NumberFormat TopLabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public float TopLabelOffset { get { return Get(2f); } set { Set(value); } }
		public float TopLabelRotAngle { get { return Get(0f); } set { Set(value); } }
		public BarSeriesLayout BarSeriesLayout { get { return Get(BarSeriesLayout.Cluster); } set { Set(value); } }
		public BarType BarType { get { return Get(BarType.Vertical); } set { Set(value); } }
		public float BarWidth { get { return Get(float.NaN); } set { Set(value); } }
		public float DistBtwBars { get { return Get(float.NaN); } set { Set(value); } }
		public float Offset3D { get { return Get(0f); } set { Set(value); } }
		public bool Cylinder { get { return Get(false); } set { Set(value); } }
		public float CylinderTension { get { return Get(40f); } set { Set(value); } }

		/// <summary>One painted bar.</summary>
		protected class BarRect
		{
			public int Series, Index;
			public double Value;
			public RectangleF Bounds;
		}

		bool Stacked
		{
			get { return BarSeriesLayout == BarSeriesLayout.Stacked || BarSeriesLayout == BarSeriesLayout.Stacked100; }
		}

		void ValueRange(List<List<double>> series, out double min, out double max)
		{
			IEnumerable<double> all = series.SelectMany(s => s);
			if (Stacked)
			{
				int n = series.Count == 0 ? 0 : series.Max(s => s.Count);
				all = Enumerable.Range(0, n).Select(i => BarSeriesLayout == BarSeriesLayout.Stacked100 ? 100 : series.Where(s => i < s.Count).Sum(s => s[i]));
			}
			Range(Horizontal ? XAxisSettings : YAxisSettings, all, out min, out max);
		}

		/// <summary>Lays out every bar inside the plot rectangle.</summary>
		protected List<BarRect> Layout(RectangleF plot, List<List<double>> series, double min, double max)
		{
			var bars = new List<BarRect>();
			int count = series.Count == 0 ? 0 : series.Max(s => s.Count);
			if (count == 0)
				return bars;
			bool horizontal = Horizontal;
			float length = horizontal ? plot.Height : plot.Width;
			float group = length / count;
			int slots = Stacked ? 1 : series.Count;
			float gap = float.IsNaN(DistBtwBars) ? group * 0.2f : Math.Min(DistBtwBars, group * 0.9f);
			float width = float.IsNaN(BarWidth) ? (group - gap) / slots : Math.Min(BarWidth, (group - gap) / slots);
			Func<double, float> scale = v => (float)((v - min) / (max - min)) * (horizontal ? plot.Width : plot.Height);
			float zero = scale(Math.Max(min, Math.Min(max, 0)));
			for (int i = 0; i < count; i++)
			{
				double stack = 0, sum = series.Where(s => i < s.Count).Sum(s => s[i]);
				for (int s = 0; s < series.Count; s++)
				{
					if (i >= series[s].Count)
						continue;
					double v = series[s][i];
					// Stacked 100%: each bar's share of its stack, so every stack is 100 high.
					double h = BarSeriesLayout == BarSeriesLayout.Stacked100 && sum != 0 ? 100 * v / sum : v;
					float start = Stacked ? scale(stack) : zero, end = Stacked ? scale(stack + h) : scale(v);
					stack += h;
					float across = i * group + (group - width * slots) / 2 + (Stacked ? 0 : s * width);
					float lo = Math.Min(start, end), hi = Math.Max(start, end);
					RectangleF r = horizontal
						? new RectangleF(plot.Left + lo, plot.Top + across, hi - lo, width)
						: new RectangleF(plot.Left + across, plot.Bottom - hi, width, hi - lo);
					bars.Add(new BarRect { Series = s, Index = i, Value = v, Bounds = r });
				}
			}
			return bars;
		}

		protected override void PaintContent(Graphics g, RectangleF area)
		{
			var series = Series(Data);
			double min, max;
			ValueRange(series, out min, out max);
			RectangleF plot = PaintAxes(g, WithY2Room(area), min, max, Categories(series), Horizontal,
				Horizontal ? XAxisSettings : YAxisSettings, Horizontal ? YAxisSettings : XAxisSettings);
			PaintY2Axis(g, area, plot);
			var bars = LayoutBars(plot, series, min, max);
			Font font = LabelFont ?? new Font(FontName, 8);
			foreach (BarRect bar in bars)
			{
				int brushIndex = series.Count == 1 || MultiColored ? bar.Index : bar.Series;
				using (var b = GdiBrush(BrushAt(brushIndex), Color.SteelBlue, bar.Bounds))
					if (Cylinder)
						PaintCylinder(g, b, bar.Bounds);
					else
					{
						PaintDepth(g, bar.Bounds, BrushAt(brushIndex));
						g.FillRectangle(b, bar.Bounds);
					}
				MindFusion.Drawing.Pen pen = PenAt(brushIndex);
				if (pen != null && !Cylinder)
					using (var p = pen.CreateGdiPen())
						g.DrawRectangle(p, bar.Bounds.X, bar.Bounds.Y, bar.Bounds.Width, bar.Bounds.Height);
				PaintEffects(g, bar.Bounds);
				string inner = Label(InnerLabelType, InnerLabels, InnerLabelFormat, bar, series);
				if (!string.IsNullOrEmpty(inner))
				{
					SizeF s = g.MeasureString(inner, font);
					LabelBox.Draw(g, inner, font, InnerLabelAt(bar.Bounds, s), InnerLabelBorder, InnerLabelBackground, InnerLabelOutline);
				}
			}
			// Top labels after all the bars, so that no bar covers one; turned by TopLabelRotAngle about their foot.
			foreach (BarRect bar in bars)
			{
				string top = Label(TopLabelType, TopLabels, TopLabelFormat, bar, series);
				if (string.IsNullOrEmpty(top))
					continue;
				SizeF s = g.MeasureString(top, font);
				var state = g.Save();
				if (Horizontal)
					g.TranslateTransform(bar.Bounds.Right + TopLabelOffset, bar.Bounds.Y + bar.Bounds.Height / 2);
				else
					g.TranslateTransform(bar.Bounds.X + bar.Bounds.Width / 2, bar.Bounds.Y - TopLabelOffset);
				g.RotateTransform(-TopLabelRotAngle);
				LabelBox.Draw(g, top, font, Horizontal ? 0 : -s.Width / 2, Horizontal ? -s.Height / 2 : -s.Height, TopLabelBorder, TopLabelBackground, TopLabelOutline);
				g.Restore(state);
			}
		}

		/// <summary>A cylinder: the body with an elliptic cap at each end, the far cap outlined.</summary>
		void PaintCylinder(Graphics g, System.Drawing.Brush b, RectangleF r)
		{
			float cap = (Horizontal ? r.Height : r.Width) * Math.Max(10, Math.Min(100, CylinderTension)) / 100 / 2;
			RectangleF near = Horizontal ? new RectangleF(r.Left, r.Top, cap, r.Height) : new RectangleF(r.Left, r.Bottom - cap, r.Width, cap);
			RectangleF far = Horizontal ? new RectangleF(r.Right - cap / 2, r.Top, cap, r.Height) : new RectangleF(r.Left, r.Top - cap / 2, r.Width, cap);
			g.FillEllipse(b, near);
			// The near cap starts at the axis, off the category labels.
			g.FillRectangle(b, Horizontal ? RectangleF.FromLTRB(r.Left + cap / 2, r.Top, r.Right, r.Bottom) : RectangleF.FromLTRB(r.Left, r.Top, r.Right, r.Bottom - cap / 2));
			g.FillEllipse(b, far);
			using (var p = GdiPen(OutlinePen, Color.FromArgb(120, Color.Gray)))
				g.DrawEllipse(p, far);
		}

		string Label(LabelType type, IList labels, NumberFormat format, BarRect bar, List<List<double>> series)
		{
			switch (type)
			{
				case LabelType.None:
				case LabelType.Empty:
					return null;
				case LabelType.Data:
				case LabelType.Value:
				case LabelType.Values:
				case LabelType.Y:
					return FormatNumber(bar.Value, format);
				case LabelType.Percent:
				case LabelType.Percents:
				case LabelType.Percentage:
					double sum = series.Where(s => bar.Index < s.Count).Sum(s => s[bar.Index]);
					return sum == 0 ? "0%" : Math.Round(100 * bar.Value / sum).ToString() + "%";
				case LabelType.Series:
					return LabelAt(LegendLabels, 0, bar.Series);
				default:
					return LabelAt(labels, bar.Series, bar.Index);
			}
		}

		public override object HitTest(int x, int y)
		{
			var series = Series(Data);
			double min, max;
			ValueRange(series, out min, out max);
			RectangleF plot = PlotRect(WithY2Room(ContentArea()), Horizontal ? XAxisSettings : YAxisSettings,
				Horizontal ? YAxisSettings : XAxisSettings, Horizontal, Categories(series));
			foreach (BarRect bar in LayoutBars(plot, series, min, max))
				if (bar.Bounds.Contains(x, y))
					return new Bar(bar.Series, bar.Index, bar.Value);
			return null;
		}
	}
}
