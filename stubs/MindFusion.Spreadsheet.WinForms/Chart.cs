// Stand-in for the component library's worksheet charts (plain, written from the callers): a chart
// takes its series from a cell range, by rows or by columns, and paints plain bars, lines or a pie
// with its axis settings. The chart wizard (ChartForm) is a plain dialog in Dialogs.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace MindFusion.Spreadsheet.Charts
{
	public enum PlotBy { Rows, Columns }

	public enum ChartType { Column, Bar, Line, Area, Pie }

	public class Series
	{
		internal Series(Chart chart, int index) { this.chart = chart; Index = index; }

		readonly Chart chart;

		public int Index { get; private set; }

		public string Name { get; set; }

		public MindFusion.Drawing.Brush Fill { get; set; }

		/// <summary>The numbers of the series, read from the sheet now.</summary>
		public IList<double> Values
		{
			get
			{
				var r = chart.SourceRange;
				if (r == null) return new double[0];
				var cells = chart.PlotBy == PlotBy.Columns
					? Enumerable.Range(r.Top, r.Bottom - r.Top + 1).Select(row => r.sheet.Cells[r.Left + Index, row])
					: Enumerable.Range(r.Left, r.Right - r.Left + 1).Select(col => r.sheet.Cells[col, r.Top + Index]);
				return cells.Select(c => c.Value is double ? (double)c.Value : 0).ToList();
			}
		}
	}

	public class AxisSettings
	{
		public double? Minimum { get; set; }
		public double? Maximum { get; set; }
		public double? MajorUnit { get; set; }
		public double? MinorUnit { get; set; }
		public bool ShowMajorGridLines { get; set; }
		public bool ShowMinorTicks { get; set; }
		public string Title { get; set; }
	}

	public class Chart : InteractiveObject
	{
		readonly Worksheet sheet;
		ChartType type;
		MindFusion.Drawing.Brush fill = new MindFusion.Drawing.SolidBrush(Color.White);
		Measure width = Measure.Point(360), height = Measure.Point(216);

		internal Chart(Worksheet sheet)
		{
			this.sheet = sheet;
			Series = new List<Series>();
			XAxisSettings = new AxisSettings();
			YAxisSettings = new AxisSettings();
			FontSize = 8;
		}

		internal override Worksheet Sheet { get { return sheet; } }

		public string DataSource { get; private set; }

		public PlotBy PlotBy { get; private set; }

		public List<Series> Series { get; private set; }

		public AxisSettings XAxisSettings { get; private set; }

		public AxisSettings YAxisSettings { get; private set; }

		public string Title { get; set; }

		public double FontSize { get; set; }

		public ChartType Type { get { return type; } set { type = value; Touch(); } }

		public MindFusion.Drawing.Brush Fill { get { return fill; } set { fill = value; Touch(); } }

		public Measure Width { get { return width; } set { width = value; Touch(); } }

		public Measure Height { get { return height; } set { height = value; Touch(); } }

		internal override SizeF PixelSize { get { return new SizeF(width.Pixels, height.Pixels); } }

		internal CellRange SourceRange
		{
			get
			{
				try { return string.IsNullOrEmpty(DataSource) ? null : sheet.CellRanges[DataSource]; }
				catch (ArgumentException) { return null; }
			}
		}

		/// <summary>Takes one series per column (or row) of <paramref name="range"/>; the flags (series names
		/// in the first row/column) are kept but plain: names default to "Series N".</summary>
		public void SetDataSource(string range, PlotBy plotBy, bool firstRowHasNames, bool firstColumnHasNames)
		{
			DataSource = range;
			PlotBy = plotBy;
			Series.Clear();
			var r = SourceRange;
			int count = r == null ? 0 : plotBy == PlotBy.Columns ? r.Right - r.Left + 1 : r.Bottom - r.Top + 1;
			for (int i = 0; i < count; i++)
				Series.Add(new Series(this, i) { Name = "Series " + (i + 1) });
			Touch();
		}

		static readonly Color[] palette = { Color.SteelBlue, Color.IndianRed, Color.OliveDrab, Color.Goldenrod, Color.MediumPurple, Color.Teal };

		/// <summary>
		/// Bar is painted with the same vertical bars as Column, and Area as an unfilled line.
		/// XAxisSettings, MinorUnit, ShowMinorTicks and the axis titles are stored but never drawn.
		/// The component's chart draws horizontal bars, filled areas and axis titles.
		/// </summary>
		internal void Paint(Graphics g, RectangleF b)
		{
			using (var back = fill != null ? fill.CreateGdiBrush(b) : null)
				if (back != null) g.FillRectangle(back, b);
			using (var font = new Font(FontFamily.GenericSansSerif, (float)Math.Max(5, FontSize)))
			{
				var plot = RectangleF.Inflate(b, -30, -20);
				if (!string.IsNullOrEmpty(Title)) g.DrawString(Title, font, Brushes.Black, b.X + 4, b.Y + 2);
				var all = Series.Select(s => s.Values).ToList();
				if (type == ChartType.Pie)
				{
					var v = all.Count > 0 ? all[0].Select(Math.Abs).ToList() : new List<double>();
					double total = v.Sum(), start = -90;
					float d = Math.Min(plot.Width, plot.Height);
					var pie = new RectangleF(plot.X + (plot.Width - d) / 2, plot.Y + (plot.Height - d) / 2, d, d);
					for (int i = 0; i < v.Count && total > 0; i++)
					{
						float sweep = (float)(v[i] / total * 360);
						using (var br = new SolidBrush(palette[i % palette.Length]))
							g.FillPie(br, pie.X, pie.Y, pie.Width, pie.Height, (float)start, sweep);
						g.DrawPie(Pens.White, pie.X, pie.Y, pie.Width, pie.Height, (float)start, sweep);
						start += sweep;
					}
				}
				else
				{
					var values = all.SelectMany(x => x).DefaultIfEmpty(0).ToList();
					double min = YAxisSettings.Minimum ?? Math.Min(0, values.Min()), max = YAxisSettings.Maximum ?? values.Max();
					if (max <= min) max = min + 1;
					Func<double, float> Y = v => plot.Bottom - (float)((Math.Max(min, Math.Min(max, v)) - min) / (max - min)) * plot.Height;
					if (YAxisSettings.MajorUnit > 0)
						for (double t = min; t <= max + 1e-9; t += YAxisSettings.MajorUnit.Value)
						{
							if (YAxisSettings.ShowMajorGridLines) g.DrawLine(Pens.Gainsboro, plot.Left, Y(t), plot.Right, Y(t));
							g.DrawString(t.ToString("G4", CultureInfo.CurrentCulture), font, Brushes.Black, b.X + 1, Y(t) - font.Height / 2f);
						}
					int n = all.Count == 0 ? 0 : all.Max(x => x.Count);
					float slot = n == 0 ? 0 : plot.Width / n, bar = all.Count == 0 ? 0 : slot * 0.7f / all.Count;
					for (int s = 0; s < all.Count; s++)
					{
						var pts = new List<PointF>();
						for (int i = 0; i < all[s].Count; i++)
						{
							var r = new RectangleF(plot.X + i * slot + slot * 0.15f + s * bar, Y(all[s][i]), bar, plot.Bottom - Y(all[s][i]));
							if (type == ChartType.Column || type == ChartType.Bar)
								using (var br = Series[s].Fill != null ? Series[s].Fill.CreateGdiBrush(r) : new SolidBrush(palette[s % palette.Length]))
									g.FillRectangle(br, r);
							pts.Add(new PointF(plot.X + i * slot + slot / 2, Y(all[s][i])));
						}
						if (type != ChartType.Column && type != ChartType.Bar && pts.Count > 1)
							using (var pen = new Pen(palette[s % palette.Length], 2))
								g.DrawLines(pen, pts.ToArray());
					}
					g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
					g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				}
			}
		}
	}
}
