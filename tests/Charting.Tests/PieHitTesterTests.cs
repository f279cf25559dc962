/*
 * Clicks slice 4 of the pie and checks the YearSales form it opens: its title, its twelve monthly
 * values and its single brush, which must print as the slice's brush does.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using PieForm = MindFusion.Charting.WinForms.Samples.CS.PieHitTester.MainForm;
using MindFusion.Charting.WinForms.Samples.CS.PieHitTester;

namespace MindFusion.Tests
{
	public class PieHitTesterTests
	{
		[Fact]
		public void ClickOnASliceOpensThatYearsMonthlySalesInItsColour()
		{
			Ui.Run(() =>
			{
				var form = new PieForm();
				form.Show();
				Ui.Pump(100);
				var pie = ChartScan.Field<PieChart>(form, "pieChart1");
				var slice = ChartScan.Hits(pie, 4)["PiePiece:4"].Value;
				Ui.Mouse(pie, "MouseDown", MouseButtons.Left, slice.X, slice.Y);
				var sales = Application.OpenForms.OfType<YearSales>().Single();
				var bars = ChartScan.Field<BarChart>(sales, "barChart1");
				Assert.Equal("Year 2010", bars.TitleText);
				// Sixty draws from a Random seeded with 20, each from 1 to 44 since Next's upper
				// bound is exclusive, with the first 48 skipped, leave the last twelve; the
				// assertion holds only if the form drew its values from the same seeded sequence.
				var rand = new Random(20);
				var months = Enumerable.Range(0, 60).Select(i => (double)rand.Next(1, 45)).ToArray().Skip(48);
				Assert.Equal(months, ChartBase.Series(bars.Data)[0].ToArray());
				Assert.Equal(pie.ChartBrushes[4].ToString(), bars.ChartBrushes.Cast<object>().Single().ToString());
				sales.Close();
				form.Close();
			});
		}
	}
}
