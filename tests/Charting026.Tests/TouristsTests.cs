/*
 * Checks a picture of the Tourists sample's line chart: each of the four pen colors must be
 * present. Dark pixels filling more than 150 rows of one column are taken as vertical grid lines.
 */
using System.Linq;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.Tourists;
using Xunit;

namespace MindFusion.Tests
{
	public class TouristsTests
	{
		[Fact]
		public void FourHotelsShowAsCurvesBetweenVerticalGridLines()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				using (var picture = Pictures.Of(chart))
				{
					foreach (string pen in new[] { "FF0CB00C", "FF000080", "FFFF0000", "FF00FFFF" })
						Assert.NotEmpty(Pictures.Where(picture, pen));
					// A vertical grid line at each of the 7 labels of the first row.
					var lines = Pictures.Where(picture, c => c.R < 170 && c.G < 170 && c.B < 170)
						.GroupBy(p => p.X).Where(column => column.Count() > 150).Select(column => column.Key).ToList();
					// Adjacent columns belong to one line, so only columns whose left neighbour is
					// not a line are counted. Columns 40, 41 and 90 give two lines.
					Assert.True(lines.Count(x => !lines.Contains(x - 1)) >= 7);
				}
				form.Close();
			});
		}
	}
}
