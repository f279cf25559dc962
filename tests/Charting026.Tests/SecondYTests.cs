using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.SecondY;
using Xunit;

namespace MindFusion.Tests
{
	public class SecondYTests
	{
		[Fact]
		public void TemperaturesStandOnTheLeftAxisAndRainfallOnTheRightWithLegendAndLabel()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				Assert.Contains("rainfall", form.Controls.OfType<Label>().Single().Text);
				Assert.Equal(new[] { "Min. temperature", "Avg. temperature", "Avg. rainfall" }, chart.LegendLabels.Cast<string>());
				using (var picture = Pictures.Of(chart))
				{
					// Square markers: min. temperature, avg. temperature, rainfall on the second axis.
					var min = Pictures.Where(picture, "FFB4FAB4");
					var rain = Pictures.Where(picture, "FFFFFFC6");
					Assert.NotEmpty(Pictures.Where(picture, "FFFFDDDD"));
					Assert.NotEmpty(rain);
					// January, at one X: -5° is the bottom of the left axis, 65 mm stands half way up the right one.
					var janMin = min.OrderBy(p => p.X).First();
					var janRain = rain.OrderBy(p => p.X).First();
					Assert.InRange(janRain.X - janMin.X, -2, 2);
					Assert.True(janRain.Y < janMin.Y - 50);
					// The legend's rainfall swatch, above the plot, in the rainfall line's yellow.
					Assert.Contains(Pictures.Where(picture, "FFFFFF40"), p => p.Y < rain.Min(q => q.Y) - 20);
				}
				form.Close();
			});
		}
	}
}
