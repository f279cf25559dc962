/*
 * Opens the TeamExpenses sample's form and checks a picture of its radar chart. Each of the two
 * series' colors must cover more than 600 pixels, enough to count as filled areas, and some pixels
 * of each must lie in the top quarter at the left, where the legend's two columns stand.
 */
using System.Linq;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.TeamExpenses;
using Xunit;

namespace MindFusion.Tests
{
	public class TeamExpensesTests
	{
		[Fact]
		public void BothCompaniesShowAsSolidAreasWithTheLegendOnTheLeft()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<RadarChart>(form);
				using (var picture = Pictures.Of(chart))
				{
					var warehouse = Pictures.Where(picture, "FFFBFD45");
					var diamond = Pictures.Where(picture, "FFF69124");
					// Solid radar: each series fills an area; the legend's two columns stand at the left.
					Assert.True(warehouse.Count > 600 && diamond.Count > 600);
					// For a chart 800 wide and 600 high, the first color must appear left of X 100
					// and the second between X 100 and 266, both above Y 150.
					Assert.Contains(warehouse, p => p.X < chart.Width / 8 && p.Y < chart.Height / 4);
					Assert.Contains(diamond, p => p.X > chart.Width / 8 && p.X < chart.Width / 3 && p.Y < chart.Height / 4);
				}
				form.Close();
			});
		}
	}
}
