// Helpers for the charting tests of 026-036: start a program's main form as its Main does and
// look at what its chart paints.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;

namespace MindFusion.Tests
{
	static class Pictures
	{
		/// <summary>Shows the form and returns its chart.</summary>
		public static T Start<T>(Form form) where T : ChartBase
		{
			form.Show();
			Ui.Pump(100);
			return form.Controls.OfType<T>().Single();
		}

		/// <summary>The chart's picture as it paints it on screen.</summary>
		public static Bitmap Of(ChartBase chart)
		{
			var bmp = new Bitmap(chart.Width, chart.Height);
			using (var g = Graphics.FromImage(bmp))
				chart.PaintChart(g, chart.ClientRectangle);
			return bmp;
		}

		/// <summary>Where the picture has pixels of exactly this colour (ARGB hex).</summary>
		public static List<Point> Where(Bitmap bmp, string hex)
		{
			int argb = Convert.ToInt32(hex, 16);
			return Where(bmp, c => c.ToArgb() == argb);
		}

		public static List<Point> Where(Bitmap bmp, Func<Color, bool> test)
		{
			var points = new List<Point>();
			for (int y = 0; y < bmp.Height; y++)
				for (int x = 0; x < bmp.Width; x++)
					if (test(bmp.GetPixel(x, y)))
						points.Add(new Point(x, y));
			return points;
		}
	}
}
