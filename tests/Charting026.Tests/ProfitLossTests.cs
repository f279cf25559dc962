/*
 * Checks the profit and loss picture: over 2000 mostly green pixels and over 1000 mostly red ones,
 * with the green pixels' mean row at least 50 pixels above the red pixels' mean row, since Y grows
 * downward.
 */
using System.Linq;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.ProfitLoss;
using Xunit;

namespace MindFusion.Tests
{
	public class ProfitLossTests
	{
		[Fact]
		public void ProfitIsAGreenAreaAboveTheRedLossArea()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				using (var picture = Pictures.Of(chart))
				{
					var green = Pictures.Where(picture, c => c.G > c.R + 60 && c.G > c.B + 60);
					var red = Pictures.Where(picture, c => c.R > c.G + 80 && c.R > c.B + 80);
					Assert.True(green.Count > 2000 && red.Count > 1000);
					Assert.True(green.Average(p => p.Y) + 50 < red.Average(p => p.Y));
				}
				form.Close();
			});
		}
	}
}
