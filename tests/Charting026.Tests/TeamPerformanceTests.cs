/*
 * Checks that the TeamPerformance sample's line chart puts the two series' points in turn along X.
 * It hit-tests every fourth pixel, groups the Scatter hits by series and index, and orders the
 * groups by their mean X. It then checks that a picture of the chart holds pixels of one pen
 * color.
 */
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.TeamPerformance;
using Xunit;

namespace MindFusion.Tests
{
	public class TeamPerformanceTests
	{
		[Fact]
		public void TheTwoTeamsPointsAlternateByDayOnSplineLines()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				// Mary's points stand at odd X, John's at even X, so they alternate from left to right.
				var points = Enumerable.Range(0, chart.Height / 4).SelectMany(y => Enumerable.Range(0, chart.Width / 4)
					.Select(x => new { x = 4 * x, hit = chart.HitTest(4 * x, 4 * y) as Scatter }))
					.Where(p => p.hit != null).GroupBy(p => new { p.hit.Series, p.hit.Index })
					.OrderBy(g => g.Average(p => p.x)).Select(g => g.Key).ToList();
				// Only every fourth pixel is probed, so a marker narrower than four pixels could
				// be missed. Ten groups means ten distinct (Series, Index) pairs were hit.
				Assert.Equal(10, points.Count);
				Assert.Equal(new[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 }, points.Select(p => p.Series));
				using (var picture = Pictures.Of(chart))
					Assert.NotEmpty(Pictures.Where(picture, "FF0CB00C"));
				form.Close();
			});
		}
	}
}
