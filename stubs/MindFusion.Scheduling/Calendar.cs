// Stand-in for the component library's scheduling Calendar control, plain, written from the
// callers (BaseForm names its type; a sample puts one in its main panel): it paints the month
// holding today as a grid of days, today outlined.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MindFusion.Scheduling
{
	public class Calendar : Control
	{
		public Calendar()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
			BackColor = System.Drawing.Color.White;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DateTime today = DateTime.Today, first = new DateTime(today.Year, today.Month, 1);
			DateTime start = first.AddDays(-(int)first.DayOfWeek);
			int title = Font.Height + 4, w = ClientSize.Width / 7, h = (ClientSize.Height - 2 * title) / 6;
			Graphics g = e.Graphics;
			g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, 2 * title);
			g.DrawString(today.ToString("MMMM yyyy", CultureInfo.InvariantCulture), Font, Brushes.Black, 2, 2);
			for (int i = 0; i < 42; i++)
			{
				DateTime day = start.AddDays(i);
				var cell = new Rectangle(i % 7 * w, 2 * title + i / 7 * h, w, h);
				if (i < 7)
					g.DrawString(day.ToString("ddd", CultureInfo.InvariantCulture), Font, Brushes.Black, cell.X + 2, title + 2);
				g.DrawRectangle(day == today ? Pens.Black : Pens.Silver, cell);
				g.DrawString(day.Day.ToString(), Font, day.Month == first.Month ? Brushes.Black : Brushes.Gray, cell.X + 2, cell.Y + 2);
			}
		}
	}
}
