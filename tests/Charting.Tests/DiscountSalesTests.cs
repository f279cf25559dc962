/*
 * Checks that the discount sales chart has fifteen scatter points, three series of five, that
 * series 1 holds the expected weekly values, and that week 3's points in series 0 and 2 share an x
 * within four pixels.
 */
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using SalesForm = MindFusion.Charting.WinForms.Samples.CS.DiscountSales.MainForm;

namespace MindFusion.Tests
{
	public class DiscountSalesTests
	{
		[Fact]
		public void ShowsThreeSeriesOfFiveWeeks()
		{
			Ui.Run(() =>
			{
				var form = new SalesForm();
				form.Show();
				Ui.Pump(100);
				var chart = ChartScan.Field<LineChart>(form, "lineChart1");
				var hits = ChartScan.Hits(chart);
				Assert.Equal(15, hits.Count);
				Assert.Equal(new double[] { 47, 49, 68, 65, 74 },
					Enumerable.Range(0, 5).Select(i => ((Scatter)hits["Scatter:1:" + i].Key).Value).ToArray());
				// each week's points of the three sellers share one X position
				Assert.InRange(hits["Scatter:0:3"].Value.X - hits["Scatter:2:3"].Value.X, -4, 4);
				form.Close();
			});
		}
	}
}
