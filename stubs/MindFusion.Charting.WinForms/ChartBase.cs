// Stand-in for the component library's chart control base: a Control that holds what the program
// sets (every setter repaints), paints the background, titles and legend, and gives the derived
// charts their data as plain series. Plain, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public abstract class ChartBase : Control, ISupportInitialize
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		int initializing;
		VScrollBar scrollBar;

		protected ChartBase()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			XAxisSettings = new AxisSettings(this);
			YAxisSettings = new AxisSettings(this);
			Y2AxisSettings = new AxisSettings(this);
		}

		protected T Get<T>(T defaultValue, [CallerMemberName] string name = null)
		{
			object v;
			if (values.TryGetValue(name, out v))
				return (T)v;
			// A default list is kept, so what a caller adds to it (XData.Add, Labels.Add...) stays.
			if (defaultValue is IList)
				values[name] = defaultValue;
			return defaultValue;
		}

		/// <summary>Stores a value and repaints. Lists are copied (one level deep stays shared), so a
		/// caller's own list is never cleared or changed through the chart.</summary>
		protected void Set<T>(T value, [CallerMemberName] string name = null)
		{
			object stored = value;
			if (value is IList && !(value is BrushCollection) && !(value is PenCollection))
				stored = CopyList((IList)(object)value);
			values[name] = stored;
			if (initializing == 0)
				Invalidate();
		}

		static IList CopyList(IList list)
		{
			var copy = list is SeriesCollection ? new SeriesCollection()
				: list is LabelsCollection ? new LabelsCollection()
				: list is DoubleCollection ? new DoubleCollection()
				: list is StringCollection ? (ArrayList)new StringCollection()
				: list is ShapeCollection ? new ShapeCollection() : new ArrayList();
			foreach (object o in list)
				copy.Add(o);
			return copy;
		}

		public void BeginInit() { initializing++; }

		public void EndInit()
		{
			if (initializing > 0)
				initializing--;
			Invalidate();
		}

		// Data and labels
		public IList Data { get { return Get<IList>(new SeriesCollection("100,60,90.5,73.33")); } set { Set(value); } }
		public IList XLabels { get { return Get<IList>(new LabelsCollection("March,April,May,June")); } set { Set(value); } }
		public IList YLabels { get { return Get<IList>(new LabelsCollection()); } set { Set(value); } }
		public IList LegendLabels { get { return Get<IList>(new StringCollection()); } set { Set(value); } }
		public AxisSettings XAxisSettings { get; private set; }
		public AxisSettings YAxisSettings { get; private set; }
		public AxisSettings Y2AxisSettings { get; private set; }
		public object DataSource { get { return Get<object>(null); } set { Set(value); } }
		public string DataMember { get { return Get(""); } set { Set(value); } }

		// Brushes and pens
		public BrushCollection ChartBrushes { get { return Get(new BrushCollection("s:#FF4682B4,s:#FFFFA500,s:#FF3CB371,s:#FFDC143C,s:#FF9370DB")); } set { Set(value); } }
		public PenCollection ChartPens { get { return Get(new PenCollection("n:0/#FF000000/1/0/0//0/0/10/")); } set { Set(value); } }
		public MindFusion.Drawing.Brush BackgroundBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush PlotAreaBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush GridBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush AltGridBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush AxisShadowBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush LegendBackgroundBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush TitleBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush SubTitleBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush LabelBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Brush LegendBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen AxisPen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen GridPen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen OutlinePen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen PlotAreaOutlinePen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }
		public MindFusion.Drawing.Pen LegendPen { get { return Get<MindFusion.Drawing.Pen>(null); } set { Set(value); } }

		// Layout and look
		public Margins ChartMargins { get { return Get(new Margins(10, 10, 10, 10)); } set { Set(value); } }
		public GridType GridType { get { return Get(GridType.None); } set { Set(value); } }
		public float GridWidth { get { return Get(0f); } set { Set(value); } }
		public float Offset { get { return Get(0f); } set { Set(value); } }
		public float Depth3D { get { return Get(0f); } set { Set(value); } }
		public float DistBtwSeries { get { return Get(0f); } set { Set(value); } }
		public bool MultiColored { get { return Get(false); } set { Set(value); } }
		public bool Horizontal { get { return Get(false); } set { Set(value); } }
		public string FontName { get { return Get("Microsoft Sans Serif"); } set { Set(value); } }
		public Image ChartImage { get { return Get<Image>(null); } set { Set(value); } }
		public ImagePos ChartImagePos { get { return Get(ImagePos.TopLeft); } set { Set(value); } }
		public ImagePos BkgrImagePos { get { return Get(ImagePos.TopLeft); } set { Set(value); } }
		public Enum Behavior { get { return Get<Enum>(MindFusion.Charting.WinForms.Behavior.Default); } set { Set(value); } }
		public Enum ResizeType { get { return Get<Enum>(MindFusion.Charting.WinForms.ResizeType.None); } set { Set(value); } }
		public TextRenderingHint TextRenderingHint { get { return Get(TextRenderingHint.SystemDefault); } set { Set(value); } }

		// Titles
		public string TitleText { get { return Get(""); } set { Set(value); } }
		public string SubTitleText { get { return Get(""); } set { Set(value); } }
		public Font TitleFont { get { return Get<Font>(null); } set { Set(value); } }
		public Font SubTitleFont { get { return Get<Font>(null); } set { Set(value); } }
		public Font LabelFont { get { return Get<Font>(null); } set { Set(value); } }
		public Font LegendFont { get { return Get<Font>(null); } set { Set(value); } }
		public float TitleOffset { get { return Get(4f); } set { Set(value); } }
		public float SubTitleOffset { get { return Get(2f); } set { Set(value); } }

		// Legend
		public Position LegendPosition { get { return Get(Position.Right); } set { Set(value); } }
		public Alignment LegendAlignment { get { return Get(Alignment.Near); } set { Set(value); } }
		public float LegendWidth { get { return Get(100f); } set { Set(value); } }
		public float LegendOffset { get { return Get(5f); } set { Set(value); } }
		public float LegendBorderMargin { get { return Get(4f); } set { Set(value); } }
		public int LegendColumns { get { return Get(1); } set { Set(value); } }
		public Border LegendBorder { get { return Get(Border.Rectangle); } set { Set(value); } }

		/// <summary>Repaints the chart from its current data.</summary>
		public void UpdateChart() { Invalidate(); }

		public void UpdateScrollBars() { Invalidate(); }

		/// <summary>Returns the chart element under the point, by the geometry the chart paints.</summary>
		public virtual object HitTest(int x, int y) { return null; }

		/// <summary>The chart's picture as a metafile (libgdiplus does not play back drawing recorded
		/// into one, so the picture is painted and written out by EmfPicture).</summary>
		public Metafile CreateMetafile()
		{
			using (var bmp = PaintToBitmap())
				return EmfPicture.FromBitmap(bmp);
		}

		/// <summary>The whole chart painted into a bitmap of the control's size.</summary>
		internal Bitmap PaintToBitmap()
		{
			var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (var g = Graphics.FromImage(bmp))
				PaintChart(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
			return bmp;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaintChart(e.Graphics, ClientRectangle);
		}

		/// <summary>Paints the whole chart into <paramref name="bounds"/>.</summary>
		public void PaintChart(Graphics g, Rectangle bounds)
		{
			g.TextRenderingHint = TextRenderingHint;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			using (var back = new System.Drawing.SolidBrush(BackColor))
				g.FillRectangle(back, bounds);
			if (BackgroundBrush != null)
				using (var b = BackgroundBrush.CreateGdiBrush(bounds))
					g.FillRectangle(b, bounds);
			if (ChartImage != null)
				g.DrawImage(ChartImage, bounds.Location);
			PaintContent(g, ContentArea(g, bounds, true));
		}

		/// <summary>The area inside titles, legend and margins where the content was last painted,
		/// or would be painted now.</summary>
		protected RectangleF ContentArea()
		{
			using (var bmp = new Bitmap(1, 1))
			using (var g = Graphics.FromImage(bmp))
				return ContentArea(g, ClientRectangle, false);
		}

		/// <summary>The area left inside titles, legend and margins, painting titles and legend when asked.</summary>
		RectangleF ContentArea(Graphics g, RectangleF bounds, bool draw)
		{
			RectangleF area = PaintLegend(g, PaintTitles(g, bounds, draw), draw);
			Margins m = ChartMargins;
			return new RectangleF(area.X + m.Left, area.Y + m.Top,
				Math.Max(1, area.Width - m.Left - m.Right), Math.Max(1, area.Height - m.Top - m.Bottom));
		}

		protected abstract void PaintContent(Graphics g, RectangleF area);

		RectangleF PaintTitles(Graphics g, RectangleF area, bool draw = true)
		{
			float y = area.Top + TitleOffset;
			foreach (var t in new[] { Tuple.Create(TitleText, TitleFont ?? new Font(FontName, 12), TitleBrush),
				Tuple.Create(SubTitleText, SubTitleFont ?? new Font(FontName, 9), SubTitleBrush) })
			{
				if (string.IsNullOrEmpty(t.Item1))
					continue;
				SizeF size = g.MeasureString(t.Item1, t.Item2);
				if (draw)
					using (var b = GdiBrush(t.Item3, System.Drawing.Color.Black, area))
						g.DrawString(t.Item1, t.Item2, b, area.Left + (area.Width - size.Width) / 2, y);
				y += size.Height + SubTitleOffset;
			}
			return new RectangleF(area.Left, y, area.Width, Math.Max(1, area.Bottom - y));
		}

		/// <summary>The legend's entries: label and brush.</summary>
		protected virtual IList<Tuple<string, MindFusion.Drawing.Brush>> LegendItems()
		{
			var items = new List<Tuple<string, MindFusion.Drawing.Brush>>();
			IList labels = LegendLabels;
			for (int i = 0; labels != null && i < labels.Count; i++)
				items.Add(Tuple.Create(Convert.ToString(labels[i], CultureInfo.InvariantCulture), BrushAt(i)));
			return items;
		}

		RectangleF PaintLegend(Graphics g, RectangleF area, bool draw = true)
		{
			var items = LegendItems();
			if (items.Count == 0)
				return area;
			Font font = LegendFont ?? new Font(FontName, 8);
			float row = font.GetHeight(g) + 4;
			bool bottom = LegendPosition == Position.Bottom || LegendPosition == Position.DockBottom ||
				LegendPosition == Position.South || LegendPosition == Position.BottomInside;
			bool top = LegendPosition == Position.Top || LegendPosition == Position.NW, left = LegendPosition == Position.Left;
			// LegendWidth wide, or as wide as its columns of entries need, within the area.
			int columns = Math.Max(1, LegendColumns);
			float width = Math.Max(20, LegendWidth);
			foreach (var item in items)
				width = Math.Max(width, columns * (g.MeasureString(item.Item1, font).Width + 2 * row) - row + 2 * LegendBorderMargin);
			width = Math.Min(width, area.Width);
			// Along its side: at the start (Near, Begin), the centre or the end (Far, End).
			float along = LegendAlignment == Alignment.Center ? 0.5f : LegendAlignment == Alignment.Far || LegendAlignment == Alignment.End ? 1 : 0;
			float x0 = area.Left + (area.Width - width) * along;
			float height = row * ((items.Count + columns - 1) / columns) + 2 * LegendBorderMargin;
			float y0 = area.Top + Math.Max(0, area.Height - height) * along;
			RectangleF box = bottom
				? new RectangleF(x0, area.Bottom - height - LegendOffset, width, height)
				: top ? new RectangleF(x0, area.Top + LegendOffset, width, height)
				: left ? new RectangleF(area.Left + LegendOffset, y0, width, height)
				: new RectangleF(area.Right - width - LegendOffset, y0, width, height);
			if (draw)
			{
				// The frame in LegendBorder's style: a rectangle, rounded corners, or none.
				using (var frame = LabelBox.Outline(box, LegendBorder))
				{
					if (LegendBackgroundBrush != null)
						using (var b = LegendBackgroundBrush.CreateGdiBrush(box))
							g.FillPath(b, frame);
					if (LegendPen != null && LegendBorder != Border.None)
						using (var p = LegendPen.CreateGdiPen())
							g.DrawPath(p, frame);
				}
				float colWidth = (box.Width - 2 * LegendBorderMargin) / columns;
				using (var text = GdiBrush(LegendBrush, System.Drawing.Color.Black, box))
					for (int i = 0; i < items.Count; i++)
					{
						float x = box.Left + LegendBorderMargin + (i % columns) * colWidth;
						float y = box.Top + LegendBorderMargin + (i / columns) * row;
						var swatch = new RectangleF(x, y + 2, row - 6, row - 6);
						if (items[i].Item2 != null)
							using (var b = items[i].Item2.CreateGdiBrush(swatch))
								g.FillRectangle(b, swatch);
						g.DrawString(items[i].Item1, font, text, x + row, y);
					}
			}
			return bottom
				? new RectangleF(area.Left, area.Top, area.Width, Math.Max(1, box.Top - area.Top))
				: top ? new RectangleF(area.Left, box.Bottom, area.Width, Math.Max(1, area.Bottom - box.Bottom))
				: left ? new RectangleF(box.Right, area.Top, Math.Max(1, area.Right - box.Right), area.Height)
				: new RectangleF(area.Left, area.Top, Math.Max(1, box.Left - area.Left), area.Height);
		}

		// Helpers for the derived charts

		/// <summary>The brush for series or item <paramref name="i"/>, cycling through ChartBrushes.</summary>
		protected MindFusion.Drawing.Brush BrushAt(int i)
		{
			BrushCollection brushes = ChartBrushes;
			return brushes == null || brushes.Count == 0 ? null : brushes[i % brushes.Count];
		}

		protected MindFusion.Drawing.Pen PenAt(int i)
		{
			PenCollection pens = ChartPens;
			return pens == null || pens.Count == 0 ? null : pens[i % pens.Count];
		}

		/// <summary>Series in painting order: the longest (largest sum) or largest first, so the smaller
		/// ones stay in view; else as given.</summary>
		protected static IEnumerable<int> PaintOrder(List<List<double>> series, SortSeriesBy sort)
		{
			var order = Enumerable.Range(0, series.Count);
			if (sort == SortSeriesBy.Longest || sort == SortSeriesBy.Sum)
				return order.OrderByDescending(s => series[s].Sum());
			if (sort == SortSeriesBy.Value || sort == SortSeriesBy.MaxNumber)
				return order.OrderByDescending(s => series[s].DefaultIfEmpty(0).Max());
			return order;
		}

		protected static System.Drawing.Brush GdiBrush(MindFusion.Drawing.Brush brush, Color fallback, RectangleF bounds)
		{
			return brush != null ? brush.CreateGdiBrush(bounds) : new System.Drawing.SolidBrush(fallback);
		}

		protected static System.Drawing.Pen GdiPen(MindFusion.Drawing.Pen pen, Color fallback, RectangleF bounds = default(RectangleF))
		{
			return pen != null ? pen.CreateGdiPen(bounds) : new System.Drawing.Pen(fallback);
		}

		/// <summary>A point shape of radius <paramref name="r"/>: a rhombus, a triangle, a circle or a square.</summary>
		protected static void PaintShape(Graphics g, Shape shape, PointF center, float r, MindFusion.Drawing.Brush brush, MindFusion.Drawing.Pen pen)
		{
			float x = center.X, y = center.Y;
			var bounds = new RectangleF(x - r, y - r, 2 * r, 2 * r);
			PointF[] poly = null;
			if (shape == Shape.Rhombus)
				poly = new[] { new PointF(x, y - r), new PointF(x + r, y), new PointF(x, y + r), new PointF(x - r, y) };
			else if (shape == Shape.Triangle)
				poly = new[] { new PointF(x, y - r), new PointF(x + r, y + r), new PointF(x - r, y + r) };
			using (var b = GdiBrush(brush, Color.SteelBlue, bounds))
			using (var pn = GdiPen(pen, Color.DimGray))
				if (poly != null) { g.FillPolygon(b, poly); g.DrawPolygon(pn, poly); }
				else if (shape == Shape.Circle) { g.FillEllipse(b, bounds); g.DrawEllipse(pn, bounds); }
				else { g.FillRectangle(b, bounds); g.DrawRectangle(pn, bounds.X, bounds.Y, bounds.Width, bounds.Height); }
		}

		/// <summary>A number from a list item: numbers, numeric strings and dates (as OLE dates).</summary>
		public static double ToNumber(object o)
		{
			if (o == null || o is DBNull)
				return 0;
			if (o is DateTime)
				return ((DateTime)o).ToOADate();
			if (o is string)
				return Parse.Number((string)o);
			return Convert.ToDouble(o, CultureInfo.InvariantCulture);
		}

		/// <summary>Reads a data list as series: a list of lists gives several series, a flat
		/// list one.</summary>
		public static List<List<double>> Series(IList data)
		{
			var result = new List<List<double>>();
			if (data == null)
				return result;
			bool nested = false;
			foreach (object o in data)
				if (o is IList && !(o is string)) { nested = true; break; }
			if (!nested)
			{
				var one = new List<double>();
				foreach (object o in data)
					one.Add(ToNumber(o));
				if (one.Count > 0)
					result.Add(one);
				return result;
			}
			foreach (object o in data)
			{
				var s = new List<double>();
				if (o is IList)
					foreach (object v in (IList)o)
						s.Add(ToNumber(v));
				result.Add(s);
			}
			return result;
		}

		/// <summary>The label of item <paramref name="index"/> of series <paramref name="series"/>: a
		/// list of lists gives each series its own labels, a flat list is shared.</summary>
		public static string LabelAt(IList labels, int series, int index)
		{
			if (labels == null || labels.Count == 0)
				return null;
			bool nested = labels[0] is IList && !(labels[0] is string);
			IList list = labels;
			if (nested)
			{
				if (labels.Count == 1)
					list = (IList)labels[0];
				else if (series < labels.Count)
					list = labels[series] as IList;
				else
					return null;
			}
			return list != null && index < list.Count && list[index] != null
				? Convert.ToString(list[index], CultureInfo.InvariantCulture) : null;
		}

		/// <summary>A value in a number format.</summary>
		public static string FormatNumber(double value, NumberFormat format)
		{
			var c = CultureInfo.CurrentCulture;
			switch (format)
			{
				case NumberFormat.Integer:
				case NumberFormat.Integral:
				case NumberFormat.Round:
				case NumberFormat.Absolute: return Math.Round(value).ToString("0", c);
				case NumberFormat.Decimal:
				case NumberFormat.OneDecimal: return value.ToString("0.0", c);
				case NumberFormat.Fixed:
				case NumberFormat.FixedPoint:
				case NumberFormat.Monetary: return value.ToString("0.00", c);
				case NumberFormat.Fractional4: return value.ToString("0.####", c);
				case NumberFormat.Percentage_0: return Math.Round(value).ToString("0", c) + "%";
				default: return value.ToString("0.##", c);
			}
		}

		/// <summary>Range of the value axis: the axis' own limits, else from the data (with 0) out to whole steps.</summary>
		protected static void Range(AxisSettings axis, IEnumerable<double> data, out double min, out double max)
		{
			min = 0; max = 0;
			bool any = false;
			foreach (double v in data)
			{
				if (!any) { min = max = v; any = true; }
				min = Math.Min(min, v); max = Math.Max(max, v);
			}
			if (axis.DataFormat != DataFormat.DateTime)
			{
				min = Math.Min(min, 0);
				// Out to whole steps, so that the ticks stand at round values.
				double step = double.IsNaN(axis.AxisDelta) || axis.AxisDelta <= 0 ? NiceStep((max - min) / 5) : axis.AxisDelta;
				min = Math.Floor(min / step) * step;
				max = Math.Ceiling(max / step) * step;
			}
			else if (axis.StartDateTime != DateTime.MinValue)
			{
				min = axis.StartDateTime.ToOADate();
				max = axis.EndDateTime.ToOADate();
			}
			if (!double.IsNaN(axis.MinValue)) min = axis.MinValue;
			if (!double.IsNaN(axis.MaxValue)) max = axis.MaxValue;
			if (max <= min) max = min + 1;
		}

		/// <summary>A round step (1, 2 or 5 times a power of ten) near <paramref name="raw"/>, or not below it
		/// when <paramref name="up"/>.</summary>
		protected static double NiceStep(double raw, bool up = false)
		{
			if (!(raw > 0))
				return 1;
			double power = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / power;
			return (f <= (up ? 1 : 1.5) ? 1 : f <= (up ? 2 : 3) ? 2 : f <= (up ? 5 : 7) ? 5 : 10) * power;
		}

		/// <summary>The values where an axis is marked: every AxisDelta (or time span), else about five round steps,
		/// the largest that part the axis into whole steps (as Range widened it), and no less than <paramref name="least"/>.</summary>
		protected static List<double> Ticks(AxisSettings axis, double min, double max, double least = 0)
		{
			double step = axis.AxisDelta;
			if (axis.DataFormat == DataFormat.DateTime && axis.TimeSpan > TimeSpan.Zero)
				step = axis.TimeSpan.TotalDays;
			if (double.IsNaN(step) || step <= 0 || (max - min) / step > 100)
			{
				Func<double, bool> whole = x => Math.Abs(x - Math.Round(x)) < 1e-6;
				step = NiceStep((max - min) / 5);
				for (double s = step; s > (max - min) / 10; s = NiceStep(s / 2))
					if (whole(min / s) && whole(max / s)) { step = s; break; }
				while (step < least) step = NiceStep(step * 2);
			}
			var ticks = new List<double>();
			for (double v = min; v <= max + step * 1e-6; v += step)
				ticks.Add(v);
			return ticks;
		}

		/// <summary>Whether the value axis has grid lines: Horizontal and Vertical grids only in their own
		/// direction, every other grid but None and Chess.</summary>
		protected virtual bool ValueGrid(bool horizontal)
		{
			GridType t = GridType;
			return t != GridType.None && t != GridType.Chess && (t != GridType.Vertical || horizontal) && (t != GridType.Horizontal || !horizontal);
		}

		/// <summary>The value axis' marks and their texts: the ticks in the axis' format.</summary>
		protected virtual List<KeyValuePair<double, string>> ValueTicks(AxisSettings axis, double min, double max, double least = 0)
		{
			var ticks = new List<KeyValuePair<double, string>>();
			foreach (double v in Ticks(axis, min, max, least))
				ticks.Add(new KeyValuePair<double, string>(v, axis.Format(v)));
			return ticks;
		}

		/// <summary>Paints the plot area, grid and both axes with their labels; returns the plot
		/// rectangle. <paramref name="categories"/> labels the category axis, which is X (or Y when
		/// <paramref name="horizontal"/>).</summary>
		protected RectangleF PaintAxes(Graphics g, RectangleF area, double min, double max,
			IList<string> categories, bool horizontal, AxisSettings valueAxis, AxisSettings categoryAxis)
		{
			RectangleF plot = PlotRect(area, valueAxis, categoryAxis, horizontal, categories);
			if (plot.Bottom > area.Bottom)
				g.IntersectClip(area);
			if (PlotAreaBrush != null)
				using (var b = PlotAreaBrush.CreateGdiBrush(plot))
					g.FillRectangle(b, plot);
			// A Chess grid: squares GridWidth wide from the axes' corner, every other one filled with GridBrush.
			float size = GridWidth > 0 ? GridWidth : 20;
			if (GridType == GridType.Chess)
				using (var b = GdiBrush(GridBrush, System.Drawing.Color.Gainsboro, plot))
					for (int r = 0; r * size < plot.Height; r++)
						for (int c = r % 2; c * size < plot.Width; c += 2)
							g.FillRectangle(b, RectangleF.Intersect(plot, new RectangleF(plot.Left + c * size, plot.Bottom - (r + 1) * size, size, size)));
			Font font = LabelFont ?? new Font(FontName, 8);
			using (var gridPen = GdiPen(GridPen, System.Drawing.Color.LightGray))
			using (var axisPen = GdiPen(AxisPen, System.Drawing.Color.Gray))
			using (var labelBrush = GdiBrush(valueAxis.LabelBrush, System.Drawing.Color.Black, plot))
			{
				// Marks along X far enough apart for labels as wide as the end ones.
				double least = horizontal ? (new[] { min, max }.Max(v => g.MeasureString(valueAxis.Format(v), valueAxis.LabelFont ?? font).Width)) * (max - min) / plot.Width : 0;
				foreach (var tick in ValueTicks(valueAxis, min, max, least))
				{
					double v = tick.Key;
					float f = (float)((v - min) / (max - min));
					string text = tick.Value;
					if (horizontal)
					{
						float x = plot.Left + f * plot.Width;
						if (ValueGrid(true) && GridWidth <= 0) g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
						SizeF s = g.MeasureString(text, valueAxis.LabelFont ?? font);
						g.DrawString(text, valueAxis.LabelFont ?? font, labelBrush, x - s.Width / 2, plot.Bottom + 3);
					}
					else
					{
						float y = plot.Bottom - f * plot.Height;
						if (ValueGrid(false) && GridWidth <= 0) g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
						SizeF s = g.MeasureString(text, valueAxis.LabelFont ?? font);
						g.DrawString(text, valueAxis.LabelFont ?? font, labelBrush, plot.Left - s.Width - 3, y - s.Height / 2);
					}
				}
				// With a GridWidth, the grid lines stand that many pixels apart instead of at the ticks.
				for (float d = size; GridWidth > 0 && ValueGrid(horizontal) && d < (horizontal ? plot.Width : plot.Height); d += size)
					if (horizontal) g.DrawLine(gridPen, plot.Left + d, plot.Top, plot.Left + d, plot.Bottom);
					else g.DrawLine(gridPen, plot.Left, plot.Bottom - d, plot.Right, plot.Bottom - d);
				for (int i = 0; categories != null && i < categories.Count; i++)
				{
					if (string.IsNullOrEmpty(categories[i]))
						continue;
					float f = (i + 0.5f) / categories.Count;
					Font cf = categoryAxis.LabelFont ?? font;
					SizeF s = g.MeasureString(categories[i], cf);
					if (horizontal)
						g.DrawString(categories[i], cf, labelBrush, plot.Left - s.Width - 3, plot.Top + f * plot.Height - s.Height / 2);
					else
					{
						var state = g.Save();
						g.TranslateTransform(plot.Left + f * plot.Width, plot.Bottom + 3);
						g.RotateTransform(-categoryAxis.RotationAngle);
						g.DrawString(categories[i], cf, labelBrush, -s.Width / 2, 0);
						g.Restore(state);
					}
				}
				g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
				PaintDivisionLabel(g, valueAxis, plot, horizontal ? LabelDepth(null, valueAxis, valueAxis.LabelFont ?? font) : 0);
				// The bottom axis' title below its labels, the left axis' title above the axis.
				foreach (AxisSettings axis in new[] { valueAxis, categoryAxis })
				{
					if (string.IsNullOrEmpty(axis.TitleLabel) || (axis == categoryAxis && categories == null))
						continue;
					Font tf = axis.TitleLabelFont ?? font;
					SizeF s = g.MeasureString(axis.TitleLabel, tf);
					using (var tb = GdiBrush(axis.TitleLabelBrush, System.Drawing.Color.Black, plot))
						if ((axis == valueAxis) == horizontal)
							g.DrawString(axis.TitleLabel, tf, tb, plot.Left + (plot.Width - s.Width) / 2,
								plot.Bottom + LabelDepth(horizontal ? null : categories, axis, axis.LabelFont ?? font));
						else
							g.DrawString(axis.TitleLabel, tf, tb, Math.Max(area.Left, plot.Left - s.Width - 2), plot.Top - s.Height - 2);
				}
			}
			if (PlotAreaOutlinePen != null)
				using (var p = PlotAreaOutlinePen.CreateGdiPen())
					g.DrawRectangle(p, plot.X, plot.Y, plot.Width, plot.Height);
			return plot;
		}

		/// <summary>An axis' DivisionLabel at its far end: above a left axis (<paramref name="depth"/> 0), else at
		/// the right, <paramref name="depth"/> below the plot.</summary>
		protected void PaintDivisionLabel(Graphics g, AxisSettings axis, RectangleF plot, float depth)
		{
			if (string.IsNullOrEmpty(axis.DivisionLabel))
				return;
			Font font = axis.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			SizeF s = g.MeasureString(axis.DivisionLabel, font);
			using (var b = GdiBrush(axis.LabelBrush, System.Drawing.Color.Black, plot))
				g.DrawString(axis.DivisionLabel, font, b, depth > 0 ? plot.Right - s.Width : plot.Left + 3, depth > 0 ? plot.Bottom + depth : plot.Top - s.Height - 2);
		}

		/// <summary>How far below the plot an axis' labels reach: a row, and rotated labels the drop of the
		/// longest one.</summary>
		protected static float LabelDepth(IEnumerable<string> labels, AxisSettings axis, Font font)
		{
			float drop = 0, sin = (float)Math.Abs(Math.Sin(axis.RotationAngle * Math.PI / 180));
			foreach (string s in labels ?? new string[0])
				if (s != null)
					drop = Math.Max(drop, TextRenderer.MeasureText(s, font).Width * sin);
			return 3 + font.GetHeight() + drop;
		}

		/// <summary>The room an axis' title takes, none without one.</summary>
		protected float TitleHeight(AxisSettings axis)
		{
			return string.IsNullOrEmpty(axis.TitleLabel) ? 0 : (axis.TitleLabelFont ?? LabelFont ?? new Font(FontName, 8)).GetHeight() + 4;
		}

		/// <summary>The plot rectangle inside <paramref name="area"/>, leaving room for axis labels (at the
		/// left as wide as the longest category label); an axis with an AxisLength gets that length, within
		/// the room there is. With ResizeType.Scroll, a horizontal chart's rows keep a readable height and
		/// the plot runs below the area, moved up by the scroll bar.</summary>
		protected RectangleF PlotRect(RectangleF area, AxisSettings valueAxis, AxisSettings categoryAxis, bool horizontal,
			IList<string> categories = null)
		{
			float room = 45;
			Font font = categoryAxis.LabelFont ?? LabelFont ?? new Font(FontName, 8);
			if (horizontal && categories != null)
				using (var bmp = new Bitmap(1, 1))
				using (var g = Graphics.FromImage(bmp))
					foreach (string c in categories)
						room = Math.Max(room, g.MeasureString(c ?? "", font).Width + 6);
			AxisSettings bottomAxis = horizontal ? valueAxis : categoryAxis;
			float depth = LabelDepth(horizontal ? null : categories, bottomAxis, bottomAxis.LabelFont ?? LabelFont ?? new Font(FontName, 8));
			float left = area.Left + room + Offset, top = area.Top + 15;
			float bottom = area.Bottom - (categories == null ? 30 : Math.Max(30, depth + TitleHeight(bottomAxis)));
			float width = Math.Max(1, area.Right - 10 - left), height = Math.Max(1, bottom - top);
			if (horizontal && categories != null && Convert.ToString(ResizeType) == "Scroll")
			{
				float need = categories.Count * (font.GetHeight() + 6);
				if (scrollBar == null)
				{
					scrollBar = new VScrollBar { Dock = DockStyle.Right };
					scrollBar.ValueChanged += delegate { Invalidate(); };
					Controls.Add(scrollBar);
				}
				scrollBar.Visible = need > height;
				if (need > height)
				{
					scrollBar.LargeChange = (int)height;
					scrollBar.Maximum = (int)(need - height) + scrollBar.LargeChange - 1;
					width = Math.Max(1, width - scrollBar.Width);
					top -= scrollBar.Value;
					height = need;
				}
			}
			float xLength = (horizontal ? valueAxis : categoryAxis).AxisLength;
			float yLength = (horizontal ? categoryAxis : valueAxis).AxisLength;
			if (!float.IsNaN(xLength) && xLength > 0) width = Math.Min(width, xLength);
			if (!float.IsNaN(yLength) && yLength > 0) { height = Math.Min(height, yLength); top = bottom - height; }
			return new RectangleF(left, top, width, height);
		}
	}
}
