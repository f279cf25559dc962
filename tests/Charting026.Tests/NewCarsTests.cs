using System;
using System.Drawing;
using System.Linq;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.NewCars;
using Xunit;

namespace MindFusion.Tests
{
	public class NewCarsTests
	{
		[Fact]
		public void ThreeMonthsShowAsAreasOverTheCustomGrid()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				using (var picture = Pictures.Of(chart))
				{
					// Each month's area shows (its path gradient's outer colour), the lowest in front.
					foreach (var c in new[] { Color.FromArgb(0xF4, 0xA4, 0x60), Color.FromArgb(0x8F, 0xBC, 0x8B), Color.FromArgb(0xEE, 0xE8, 0xAA) })
						Assert.True(Pictures.Where(picture, p => Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 20).Count > 200);
					// The custom grid's dotted green lines (at 21 and 100, clipped to the top) run across the plot.
					var green = Pictures.Where(picture, "FF228B22");
					Assert.True(green.GroupBy(p => p.Y).Count(row => row.Count() > 100) >= 2);
				}
				form.Close();
			});
		}
	}
}
