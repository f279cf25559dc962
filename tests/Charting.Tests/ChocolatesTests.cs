/*
 * Checks the chocolates bar chart: twenty-one bars, three grades for each of seven brands, each
 * carrying its series value and placed left to right by brand and then by grade, with percentage
 * top labels and cylinder bars.
 */
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using ChocolatesForm = MindFusion.Charting.WinForms.Samples.CS.Chocolates.MainForm;

namespace MindFusion.Tests
{
	public class ChocolatesTests
	{
		[Fact]
		public void ShowsThreeGradesClusteredPerBrand()
		{
			Ui.Run(() =>
			{
				var form = new ChocolatesForm();
				form.Show();
				Ui.Pump(100);
				var chart = ChartScan.Field<BarChart>(form, "barChart1");
				var hits = ChartScan.Hits(chart, 4);
				Assert.Equal(21, hits.Count);
				// each brand's three bars stand side by side, grade by grade, before the next brand's
				for (int brand = 0; brand < 7; brand++)
					for (int grade = 0; grade < 3; grade++)
					{
						// Keys are Bar:series:index, so grade is the series and brand the index.
						var bar = hits["Bar:" + grade + ":" + brand];
						Assert.Equal(ChartBase.Series(chart.Data)[grade][brand], ((Bar)bar.Key).Value);
						// Positions compare the x of each bar's first hit point; grade 0 of a
						// brand must lie right of grade 2 of the previous brand.
						if (grade > 0)
							Assert.True(bar.Value.X > hits["Bar:" + (grade - 1) + ":" + brand].Value.X);
						else if (brand > 0)
							Assert.True(bar.Value.X > hits["Bar:2:" + (brand - 1)].Value.X);
					}
				Assert.Equal(LabelType.Percentage, chart.TopLabelType);
				Assert.True(chart.Cylinder);
				form.Close();
			});
		}
	}
}
