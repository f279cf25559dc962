// Stand-in for the component library's label borders and backgrounds, bar summaries (a marker
// bar for each summary value, e.g. the average) and the members the charting demo sets. Plain,
// written from the callers: label borders are held and repaint the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Drawing;

namespace MindFusion.Charting
{
	public enum Border { None, Rectangle, Rounded, RoundedCorners, Single, Double }

	public enum Summary { Avg, Sum, Min, Max }

	/// <summary>Draws a chart label, in a box of the given border style (none, a rectangle, a double
	/// rectangle or rounded corners) filled with its background.</summary>
	public static class LabelBox
	{
		public static void Draw(Graphics g, string text, Font font, float x, float y, Border border,
			MindFusion.Drawing.Brush background, MindFusion.Drawing.Pen outline)
		{
			SizeF size = g.MeasureString(text, font);
			var r = new RectangleF(x - 2, y - 1, size.Width + 4, size.Height + 2);
			if (border != Border.None)
			{
				using (var path = Outline(r, border))
				{
					if (background != null)
						using (var b = background.CreateGdiBrush(r))
							g.FillPath(b, path);
					using (var p = outline != null ? outline.CreateGdiPen() : new System.Drawing.Pen(Color.DimGray))
					{
						g.DrawPath(p, path);
						if (border == Border.Double)
							g.DrawRectangle(p, r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4);
					}
				}
			}
			g.DrawString(text, font, Brushes.Black, x, y);
		}

		/// <summary>A box's outline: rounded corners for the rounded styles, else a rectangle.</summary>
		public static System.Drawing.Drawing2D.GraphicsPath Outline(RectangleF r, Border border)
		{
			var path = new System.Drawing.Drawing2D.GraphicsPath();
			float d = border == Border.Rounded || border == Border.RoundedCorners ? Math.Min(8, r.Height) : 0;
			if (d > 0)
			{
				path.AddArc(r.Left, r.Top, d, d, 180, 90);
				path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
				path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
				path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
				path.CloseFigure();
			}
			else
				path.AddRectangle(r);
			return path;
		}

		public static void Draw(Graphics g, string text, Font font, PointF at, Border border,
			MindFusion.Drawing.Brush background, MindFusion.Drawing.Pen outline)
		{
			Draw(g, text, font, at.X, at.Y, border, background, outline);
		}
	}

	/// <summary>The summary values of a bar chart, e.g. Summary.Avg.</summary>
	public class SummaryCollection : ArrayList
	{
		public int Add(Summary summary) { return base.Add(summary); }
	}
}

namespace MindFusion.Charting.WinForms
{
	public partial class BarChart
	{
		public IList Y2Labels { get { return Get<IList>(new LabelsCollection()); } set { Set(value); } }
		public Border InnerLabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public Border TopLabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public MindFusion.Drawing.Brush InnerLabelBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush TopLabelBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen InnerLabelOutline { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen TopLabelOutline { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public BrushCollection SummaryBrushes { get { return Get(new BrushCollection()); } set { Set(value); } }
		public PenCollection SummaryPens { get { return Get(new PenCollection()); } set { Set(value); } }
		public IList SummaryValues { get { return Get<IList>(new SummaryCollection()); } set { Set(value); } }

		/// <summary>The value of a summary over all bars.</summary>
		public static double SummaryOf(Summary summary, IEnumerable<double> values)
		{
			var list = values.ToList();
			if (list.Count == 0)
				return 0;
			switch (summary)
			{
				case Summary.Sum: return list.Sum();
				case Summary.Min: return list.Min();
				case Summary.Max: return list.Max();
				default: return list.Average();
			}
		}

		/// <summary>Paints each summary value as a marker bar just above the plot, with its name.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			IList summaries = SummaryValues;
			if (summaries == null || summaries.Count == 0)
				return;
			var series = Series(Data);
			var values = series.SelectMany(s => s).ToList();
			if (values.Count == 0)
				return;
			double min, max;
			ValueRange(series, out min, out max);
			RectangleF plot = PlotRect(WithY2Room(ContentArea()), Horizontal ? XAxisSettings : YAxisSettings,
				Horizontal ? YAxisSettings : XAxisSettings, Horizontal, Categories(series));
			for (int i = 0; i < summaries.Count; i++)
			{
				Summary kind = (Summary)summaries[i];
				double v = SummaryOf(kind, values);
				float f = (float)((v - min) / (max - min));
				RectangleF r = Horizontal
					? new RectangleF(plot.Left, plot.Top - 12 * (i + 1), f * plot.Width, 10)
					: new RectangleF(plot.Right - 12 * (i + 1), plot.Bottom - f * plot.Height, 10, f * plot.Height);
				BrushCollection brushes = SummaryBrushes;
				using (var b = GdiBrush(brushes != null && brushes.Count > 0 ? brushes[i % brushes.Count] : null, Color.Gray, r))
					e.Graphics.FillRectangle(b, r);
				PenCollection pens = SummaryPens;
				using (var p = GdiPen(pens != null && pens.Count > 0 ? pens[i % pens.Count] : null, Color.DimGray))
					e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
				using (var font = new Font(FontName, 7))
					e.Graphics.DrawString(kind + " " + YAxisSettings.Format(v), font, Brushes.Black,
						Horizontal ? r.Right + 2 : r.Left, Horizontal ? r.Top - 2 : r.Top - 12);
			}
		}

		public void RunWizard() { ChartWizard.Run(this, () => Data, d => Data = d); }
	}

	public partial class LineChart
	{
		public IList HorGridBrushes { get { return Get<IList>(new BrushCollection()); } set { Set(value); } }
		public bool Stacked { get { return Get(false); } set { Set(value); } }
		public NumberFormat LabelFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public StringAlignment LabelAlignment { get { return Get(StringAlignment.Far); } set { Set(value); } }
		public Border LabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public MindFusion.Drawing.Brush LabelBorderBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen LabelBorderOutline { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }

		public void RunWizard() { ChartWizard.Run(this, () => YData, d => YData = d); }

		/// <summary>With Stacked, each series is drawn on top of the ones before it.</summary>
		List<List<double>> StackedSeries(List<List<double>> series)
		{
			if (!Stacked)
				return series;
			var stacked = new List<List<double>>();
			foreach (List<double> s in series)
				stacked.Add(s.Select((v, i) => v + (stacked.Count == 0 || i >= stacked[stacked.Count - 1].Count ? 0 : stacked[stacked.Count - 1][i])).ToList());
			return stacked;
		}
	}

	public partial class PieChart
	{
		public Border InnerLabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public Border OuterLabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public MindFusion.Drawing.Brush InnerLabelBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush OuterLabelBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public float InnerLabelBorderMargin { get { return Get(2f); } set { Set(value); } }
		public float OuterLabelBorderMargin { get { return Get(2f); } set { Set(value); } }

		public void RunWizard() { ChartWizard.Run(this, () => Data, d => Data = d); }
	}

	public partial class RadarChart
	{
		public Border OuterLabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public Border OuterAxisLabelBorder { get { return Get(Border.None); } set { Set(value); } }
		public MindFusion.Drawing.Brush OuterLabelBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush OuterAxisLabelBackground { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }

		public void RunWizard() { ChartWizard.Run(this, () => Data, d => Data = d); }
	}
}
