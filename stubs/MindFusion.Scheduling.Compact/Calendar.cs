// Stand-in for the component library's compact Calendar control and its themes and settings,
// plain, written from the callers: it paints its current view (single month, month range, list,
// week range, or a timetable of its dates) with the schedule's items in its theme's colours; a
// double-click on a day or time cell creates an item there and raises ItemCreated.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MindFusion.Scheduling.Compact
{
	public enum CalendarView { Month, MonthRange, List, WeekRange, Timetable }

	public enum ThemeType { LightBlue, LightBrown, Standard }

	public class Theme
	{
		Theme(ThemeType type, int header, int back, int item, int line)
		{
			Type = type;
			HeaderColor = System.Drawing.Color.FromArgb(unchecked((int)0xFF000000) | header);
			BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xFF000000) | back);
			ItemColor = System.Drawing.Color.FromArgb(unchecked((int)0xFF000000) | item);
			LineColor = System.Drawing.Color.FromArgb(unchecked((int)0xFF000000) | line);
		}

		public static Theme LightBlue { get; } = new Theme(ThemeType.LightBlue, 0x9EBEF5, 0xF0F5FF, 0xC5D9F7, 0x6A8CC8);
		public static Theme LightBrown { get; } = new Theme(ThemeType.LightBrown, 0xD2B48C, 0xFFF8EC, 0xF0DCB4, 0xA0784B);
		public static Theme Standard { get; } = new Theme(ThemeType.Standard, 0xD4D0C8, 0xFFFFFF, 0xFFFFE1, 0x808080);

		internal static Theme Of(ThemeType type)
		{
			return type == ThemeType.LightBlue ? LightBlue : type == ThemeType.LightBrown ? LightBrown : Standard;
		}

		internal ThemeType Type;
		internal System.Drawing.Color HeaderColor, BackColor, ItemColor, LineColor;
	}

	public class ListViewSettings
	{
		public int VisibleCells { get; set; } = 7;
	}

	public class TimetableSettings
	{
		public List<DateTime> Dates { get; } = new List<DateTime>();
	}

	public class Calendar : Control, ISupportInitialize
	{
		public Calendar()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
			smallFont = new Font(FontFamily.GenericSansSerif, 7f);
		}

		public DateTime CurrentTime { get { return currentTime; } set { currentTime = value; Changed(); } }
		public DateTime Date { get { return date; } set { date = value; Changed(); } }
		public DateTime EndDate { get { return endDate; } set { endDate = value; Changed(); } }
		public CalendarView CurrentView { get { return view; } set { view = value; Changed(); } }
		public ThemeType Theme { get { return theme.Type; } set { theme = Compact.Theme.Of(value); Changed(); } }
		public ListViewSettings ListViewSettings { get; } = new ListViewSettings();
		public TimetableSettings TimetableSettings { get; } = new TimetableSettings();
		public Schedule Schedule { get; } = new Schedule();

		public event EventHandler<ItemEventArgs> ItemCreated;

		public void ApplyTheme(Theme theme)
		{
			this.theme = theme;
			Changed();
		}

		public void BeginInit() { initCount++; }

		public void EndInit()
		{
			initCount--;
			Changed();
		}

		void Changed()
		{
			if (initCount == 0)
				Invalidate();
		}

		struct Cell
		{
			public Rectangle Bounds;
			public DateTime Start, End;
			public string Label;
		}

		// The view's geometry, used for painting and for hit testing alike: header boxes (titles,
		// week day names, hour labels) and the day or hour cells.
		void Arrange(List<KeyValuePair<Rectangle, string>> heads, List<Cell> cells)
		{
			Rectangle r = ClientRectangle;
			const int title = 16;
			switch (view)
			{
				case CalendarView.Month:
					heads.Add(Head(r.X, r.Y, r.Width, title, date.ToString("MMMM yyyy", CultureInfo.InvariantCulture)));
					MonthGrid(new Rectangle(r.X, r.Y + title, r.Width, r.Height - title), date, true, heads, cells);
					break;
				case CalendarView.MonthRange:
				{
					DateTime first = new DateTime(date.Year, date.Month, 1);
					int count = Math.Max(1, (endDate.Year - first.Year) * 12 + endDate.Month - first.Month + 1);
					int cols = Math.Max(1, r.Width / 160), rows = (count + cols - 1) / cols;
					int w = r.Width / cols, h = r.Height / rows;
					for (int i = 0; i < count; i++)
					{
						DateTime month = first.AddMonths(i);
						int x = r.X + i % cols * w, y = r.Y + i / cols * h;
						heads.Add(Head(x, y, w, title, month.ToString("MMMM yyyy", CultureInfo.InvariantCulture)));
						MonthGrid(new Rectangle(x, y + title, w, h - title), month, false, heads, cells);
					}
					break;
				}
				case CalendarView.List:
				{
					int n = Math.Max(1, ListViewSettings.VisibleCells), h = (r.Height - title) / n;
					heads.Add(Head(r.X, r.Y, r.Width, title, date.ToString("MMMM yyyy", CultureInfo.InvariantCulture)));
					for (int i = 0; i < n; i++)
					{
						DateTime day = date.Date.AddDays(i);
						cells.Add(new Cell { Bounds = new Rectangle(r.X, r.Y + title + i * h, r.Width - 1, h),
							Start = day, End = day.AddDays(1), Label = day.ToString("ddd, MMM d", CultureInfo.InvariantCulture) });
					}
					break;
				}
				case CalendarView.WeekRange:
				{
					DateTime start = date.Date.AddDays(-(int)date.DayOfWeek);
					int weeks = Math.Max(1, ((endDate.Date - start).Days + 7) / 7);
					int w = r.Width / 7, h = (r.Height - title) / weeks;
					for (int d = 0; d < 7; d++)
						heads.Add(Head(r.X + d * w, r.Y, w, title, start.AddDays(d).ToString("ddd", CultureInfo.InvariantCulture)));
					for (int i = 0; i < weeks * 7; i++)
					{
						DateTime day = start.AddDays(i);
						cells.Add(new Cell { Bounds = new Rectangle(r.X + i % 7 * w, r.Y + title + i / 7 * h, w, h),
							Start = day, End = day.AddDays(1), Label = day.Day == 1 || i == 0 ? day.ToString("MMM d", CultureInfo.InvariantCulture) : day.Day.ToString() });
					}
					break;
				}
				case CalendarView.Timetable:
				{
					var dates = TimetableSettings.Dates.Count > 0 ? TimetableSettings.Dates : new List<DateTime> { date };
					const int gutter = 24;
					int w = (r.Width - gutter) / dates.Count, h = Math.Max(1, (r.Height - title) / 24);
					for (int hour = 0; hour < 24; hour += h < 12 ? 2 : 1)
						heads.Add(Head(r.X, r.Y + title + hour * h, gutter, h, hour.ToString("00")));
					for (int d = 0; d < dates.Count; d++)
					{
						DateTime day = dates[d].Date;
						heads.Add(Head(r.X + gutter + d * w, r.Y, w, title, day.ToString("ddd d", CultureInfo.InvariantCulture)));
						for (int hour = 0; hour < 24; hour++)
							cells.Add(new Cell { Bounds = new Rectangle(r.X + gutter + d * w, r.Y + title + hour * h, w, h),
								Start = day.AddHours(hour), End = day.AddHours(hour + 1) });
					}
					break;
				}
			}
		}

		static KeyValuePair<Rectangle, string> Head(int x, int y, int w, int h, string text)
		{
			return new KeyValuePair<Rectangle, string>(new Rectangle(x, y, w, h), text);
		}

		// Six weeks of the month holding 'month', under a row of week day names; days of other
		// months are shown only when 'others' is set.
		static void MonthGrid(Rectangle r, DateTime month, bool others, List<KeyValuePair<Rectangle, string>> heads, List<Cell> cells)
		{
			DateTime first = new DateTime(month.Year, month.Month, 1);
			DateTime start = first.AddDays(-(int)first.DayOfWeek);
			int w = r.Width / 7, h = (r.Height - 12) / 6;
			for (int d = 0; d < 7; d++)
				heads.Add(Head(r.X + d * w, r.Y, w, 12, start.AddDays(d).ToString("ddd", CultureInfo.InvariantCulture).Substring(0, 2)));
			for (int i = 0; i < 42; i++)
			{
				DateTime day = start.AddDays(i);
				if (others || day.Month == first.Month)
					cells.Add(new Cell { Bounds = new Rectangle(r.X + i % 7 * w, r.Y + 12 + i / 7 * h, w, h),
						Start = day, End = day.AddDays(1), Label = day.Day.ToString() });
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var heads = new List<KeyValuePair<Rectangle, string>>();
			var cells = new List<Cell>();
			Arrange(heads, cells);
			Graphics g = e.Graphics;
			g.Clear(theme.BackColor);
			using (var headBrush = new SolidBrush(theme.HeaderColor))
			using (var itemBrush = new SolidBrush(theme.ItemColor))
			using (var line = new Pen(theme.LineColor))
			using (var now = new Pen(theme.LineColor, 2))
			{
				foreach (var head in heads)
				{
					g.FillRectangle(headBrush, head.Key);
					g.DrawString(head.Value, smallFont, Brushes.Black, head.Key, oneLine);
				}
				foreach (Cell cell in cells)
				{
					Rectangle b = cell.Bounds;
					g.DrawRectangle(currentTime >= cell.Start && currentTime < cell.End ? now : line, b);
					int y = b.Y + 1;
					if (cell.Label != null)
					{
						g.DrawString(cell.Label, smallFont, Brushes.Black, b.X + 1, y);
						y += smallFont.Height;
					}
					foreach (Item item in Schedule.Items)
					{
						if (item.StartTime >= cell.End || item.EndTime <= cell.Start || y >= b.Bottom)
							continue;
						var bar = new Rectangle(b.X + 2, y, b.Width - 3, Math.Min(smallFont.Height, b.Bottom - y));
						g.FillRectangle(itemBrush, bar);
						g.DrawString(item.DescriptionText ?? "", smallFont, Brushes.Black, bar, oneLine);
						y += smallFont.Height;
					}
				}
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var cells = new List<Cell>();
			Arrange(new List<KeyValuePair<Rectangle, string>>(), cells);
			foreach (Cell cell in cells)
			{
				if (!cell.Bounds.Contains(e.Location))
					continue;
				var item = new Item { StartTime = cell.Start, EndTime = cell.End };
				Schedule.Items.Add(item);
				if (ItemCreated != null)
					ItemCreated(this, new ItemEventArgs(item));
				Invalidate();
				return;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				smallFont.Dispose();
			base.Dispose(disposing);
		}

		DateTime currentTime = DateTime.Now, date = DateTime.Today, endDate = DateTime.Today.AddDays(30);
		CalendarView view;
		Theme theme = Compact.Theme.Standard;
		int initCount;
		readonly Font smallFont;
		static readonly StringFormat oneLine = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
	}
}
