/*
 * Checks that the performance form's timer keeps both Y series the same length, and that sixty
 * more ticks, raised by calling the timer's protected OnTick, leave exactly fifty readings in
 * each.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;
using Xunit;
using PerformanceForm = MindFusion.Charting.WinForms.Samples.CS.Performance.MainForm;

namespace MindFusion.Tests
{
	public class PerformanceTests
	{
		[Fact]
		public void EveryTickAddsBothReadingsAndKeepsTheLastFifty()
		{
			Ui.Run(() =>
			{
				var form = new PerformanceForm();
				form.Show();
				Ui.Pump(1300);
				var chart = ChartScan.Field<LineChart>(form, "lineChart");
				var series = ChartBase.Series(chart.YData);
				Assert.Equal(2, series.Count);
				// The count before the forced ticks may vary; sixty ticks on top of at most eight
				// readings pass fifty in any case, so the final fifty shows the cap.
				Assert.InRange(series[0].Count, 2, 8);
				Assert.Equal(series[0].Count, series[1].Count);
				var timer = ChartScan.Field<Timer>(form, "tmrPerformance");
				var tick = typeof(Timer).GetMethod("OnTick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				for (int i = 0; i < 60; i++)
					tick.Invoke(timer, new object[] { EventArgs.Empty });
				series = ChartBase.Series(chart.YData);
				Assert.Equal(50, series[0].Count);
				Assert.Equal(50, series[1].Count);
				form.Close();
			});
		}
	}
}
