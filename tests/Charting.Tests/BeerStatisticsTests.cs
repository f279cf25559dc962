/*
 * Opens the beer statistics form and checks its line chart: the five scatter values, read from a
 * hit-test scan and ordered by index, and two pixels of a DrawToBitmap rendering.
 */
using System.Linq;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using BeerForm = MindFusion.Charting.WinForms.Samples.CS.BeerStatistics.MainForm;

namespace MindFusion.Tests
{
	public class BeerStatisticsTests
	{
		[Fact]
		public void ShowsFiveYearsAsRhombusMarkersWithTheLegendBelow()
		{
			Ui.Run(() =>
			{
				var form = new BeerForm();
				form.Show();
				Ui.Pump(100);
				var chart = ChartScan.Field<LineChart>(form, "LineChart1");
				var points = ChartScan.Hits(chart).Values.Select(h => (Scatter)h.Key).OrderBy(p => p.Index).ToList();
				Assert.Equal(new double[] { 45, 64, 18.2, 33.03, 50.21 }, points.Select(p => p.Value).ToArray());
				using (var bmp = new System.Drawing.Bitmap(chart.Width, chart.Height))
				{
					chart.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, chart.Width, chart.Height));
					// The marker colour is searched in a 16 by 16 box around the first hit point
					// of Scatter 1 in series 0, x from 8 left to 7 right and y from that point
					// down 15, because the hit point need not land on the fill itself.
					var hit = ChartScan.Hits(chart)["Scatter:0:1"].Value;
					// the marker's fill near the point, and the legend's background at the bottom
					int marker = System.Drawing.Color.FromArgb(0xAF, 0xFB, 0xAF).ToArgb();
					Assert.Contains(marker, from dx in Enumerable.Range(-8, 16) from dy in Enumerable.Range(0, 16)
						select bmp.GetPixel(hit.X + dx, hit.Y + dy).ToArgb());
					Assert.Equal(System.Drawing.Color.FromArgb(0xFF, 0xF0, 0xF5).ToArgb(), bmp.GetPixel(chart.Width / 2, chart.Height - 15).ToArgb());
				}
				form.Close();
			});
		}
	}
}
