/*
 * Checks the interest rates chart: circle and triangle markers for its two series, month names on
 * the date axis, 24 points, and point spacing in proportion to the dates.
 */
using System;
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using RatesForm = MindFusion.Charting.WinForms.Samples.CS.InterestRates.MainForm;

namespace MindFusion.Tests
{
	public class InterestRatesTests
	{
		[Fact]
		public void TwoSeriesStandAtTheirDatesWithCircleAndTriangleMarkers()
		{
			Ui.Run(() =>
			{
				var form = new RatesForm();
				form.Show();
				Ui.Pump(100);
				var chart = ChartScan.Field<LineChart>(form, "lineChart1");
				Assert.Equal(new object[] { Shape.Circle, Shape.Triangle }, chart.Shapes.Cast<object>().ToArray());
				// The third argument makes the comparison ignore case.
				Assert.Equal("Jan", chart.XAxisSettings.Format(new DateTime(2010, 1, 1).ToOADate()), true);
				var hits = ChartScan.Hits(chart, 2);
				Assert.Equal(24, hits.Count);
				Assert.Equal(4.6, ((Scatter)hits["Scatter:1:11"].Key).Value);
				// January 14 to December 14 on a 500-pixel axis from January 1, 2010 to January 1, 2011
				double expected = 500 * (new DateTime(2010, 12, 14) - new DateTime(2010, 1, 14)).TotalDays / 365;
				// Example: January 14 to December 14 is 334 days, so 500 × 334 / 365 ≈ 457.5
				// pixels, with four pixels allowed either way.
				Assert.InRange(hits["Scatter:0:11"].Value.X - hits["Scatter:0:0"].Value.X, expected - 4, expected + 4);
				form.Close();
			});
		}
	}
}
