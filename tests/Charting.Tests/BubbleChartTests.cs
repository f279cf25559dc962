using System;
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using BubbleForm = MindFusion.Charting.WinForms.Samples.CS.BubbleChart.MainForm;

namespace MindFusion.Tests
{
	public class BubbleChartTests
	{
		[Fact]
		public void BubblesStandAtTheirDatesOnTheYearAxis()
		{
			Ui.Run(() =>
			{
				var form = new BubbleForm();
				form.Show();
				Ui.Pump(100);
				var chart = ChartScan.Field<LineChart>(form, "lineChart1");
				Assert.Equal(new DateTime(2007, 1, 1), chart.XAxisSettings.StartDateTime);
				Assert.Equal("2007", chart.XAxisSettings.Format(new DateTime(2007, 1, 31).ToOADate()));
				// the default Y data stands: 60 (June 10) and 73.33 (December 14) lie in the 0-80 plot
				var hits = ChartScan.Hits(chart, 2);
				var june = (Bubble)hits["Bubble:0:1"].Key;
				var december = (Bubble)hits["Bubble:0:3"].Key;
				Assert.Equal(60, june.Value);
				Assert.Equal(73.33, december.Value);
				// both bubbles have one radius, so their first hit points are as far apart as their dates
				double days = (new DateTime(2007, 12, 14) - new DateTime(2007, 6, 10)).TotalDays;
				double expected = chart.XAxisSettings.AxisLength * days / 365;
				Assert.InRange(hits["Bubble:0:3"].Value.X - hits["Bubble:0:1"].Value.X, expected - 4, expected + 4);
				form.Close();
			});
		}
	}
}
