/*
 * Checks the WorkingHours sample's bar chart. It must carry exactly one effect, a GlassEffect.
 * Every second pixel is hit-tested and the hits are grouped by bar index to read each bar's value,
 * its vertical order and its drawn length.
 */
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.WorkingHours;
using Xunit;

namespace MindFusion.Tests
{
	public class WorkingHoursTests
	{
		[Fact]
		public void EachEmployeesHoursShowAsAGlassyHorizontalBarOfThatLength()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<BarChart>(form);
				Assert.IsType<GlassEffect>(chart.Effects.Single());
				var bars = Enumerable.Range(0, chart.Height / 2).SelectMany(y => Enumerable.Range(0, chart.Width / 2)
					.Select(x => new { x = 2 * x, y = 2 * y, bar = chart.HitTest(2 * x, 2 * y) as Bar }))
					.Where(p => p.bar != null).GroupBy(p => p.bar.Index).OrderBy(g => g.Key).ToList();
				// Mary, John, Melissa, David, Bill from the top, as long as their hours.
				Assert.Equal(new double[] { 112, 84, 28, 92, 37 }, bars.Select(g => g.First().bar.Value));
				// Each bar's mean hit Y must grow with its index, so bar 0 is the topmost.
				Assert.True(bars.Zip(bars.Skip(1), (a, b) => a.Average(p => p.y) < b.Average(p => p.y)).All(t => t));
				// A bar's length is the span between its leftmost and rightmost hit X.
				var lengths = bars.Select(g => g.Max(p => p.x) - g.Min(p => p.x)).ToList();
				// The ratio 112 / 28 = 4 must hold within 10% either way, that is between 3.6 and
				// 4.4.
				Assert.InRange(lengths[0] / (double)lengths[2], 112 / 28.0 * 0.9, 112 / 28.0 * 1.1);
				// The X axis runs 0 to 120 over its AxisLength of 270.
				Assert.InRange(lengths[0], 112 / 120.0 * 270 - 4, 112 / 120.0 * 270);
				form.Close();
			});
		}
	}
}
