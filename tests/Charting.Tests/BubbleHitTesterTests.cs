/*
 * Checks that hovering a bubble writes its name and figure into the chart's single label list at
 * its index, while the other labels stay empty.
 */
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using HitForm = MindFusion.Charting.WinForms.Samples.CS.BubbleHitTester.MainForm;

namespace MindFusion.Tests
{
	public class BubbleHitTesterTests
	{
		[Fact]
		public void HoverLabelsOnlyTheBubbleUnderThePointerWithItsCapital()
		{
			Ui.Run(() =>
			{
				var form = new HitForm();
				form.Show();
				Ui.Pump(100);
				var chart = ChartScan.Field<LineChart>(form, "lineChart1");
				var hits = ChartScan.Hits(chart);
				var paris = hits["Bubble:0:6"];
				Ui.Mouse(chart, "MouseMove", MouseButtons.None, paris.Value.X, paris.Value.Y);
				var labels = ((System.Collections.IList)chart.Labels[0]).Cast<string>().ToArray();
				Assert.Equal("Paris (-31)", labels[6]);
				// Eleven labels are empty besides Paris's.
				Assert.Equal(11, labels.Count(s => s == ""));
				// After moving onto Tokyo and then to (1,1), Tokyo's label stays set, Paris's is
				// cleared, and Labels still holds one list.
				var tokyo = hits["Bubble:0:9"];
				Ui.Mouse(chart, "MouseMove", MouseButtons.None, tokyo.Value.X, tokyo.Value.Y);
				Ui.Mouse(chart, "MouseMove", MouseButtons.None, 1, 1);
				labels = ((System.Collections.IList)chart.Labels[0]).Cast<string>().ToArray();
				Assert.Single(chart.Labels);
				Assert.Equal("Tokyo (81)", labels[9]);
				Assert.Equal("", labels[6]);
				form.Close();
			});
		}
	}
}
