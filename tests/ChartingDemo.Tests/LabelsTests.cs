/*
 * Drives the demo's label samples and its pages sample through their own controls. Each test
 * starts the main form and opens a catalogue entry by Tag. It sets a combo box, check box or track
 * bar found by field name, then reads the chart property that control should change. Track bars
 * get a new Value followed by a Scroll event raised through OnScroll.
 */
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	public class LabelsTests
	{
		[Fact]
		public void LineBarLabelsControlsChangeTheLabels()
		{
			Ui.Run(() =>
			{
				var main = Start();
				// Tag 21 is LineBarLabels in the Tag order listed in MainFormTests; tags 22 and 11
				// below are PieRadarLabels and PagesForm.
				var form = Open(main, 21);
				var line = F<LineChart>(form, "lineChart1");
				var bars = F<BarChart>(form, "barChart1");
				F<ComboBox>(form, "cbLineLabelType").SelectedIndex = 3;
				Assert.Equal(LabelType.Percent, line.LabelType);
				F<ComboBox>(form, "cbLineLabelAlignment").SelectedIndex = 2;
				Assert.Equal(StringAlignment.Near, line.LabelAlignment);
				F<CheckBox>(form, "cbDrawLineLabelBorder").Checked = true;
				Assert.Equal(Border.RoundedCorners, line.LabelBorder);
				F<ComboBox>(form, "cbInnerLabelType").SelectedIndex = 0;
				Assert.Equal(LabelType.CustomLabels, bars.InnerLabelType);
				F<ComboBox>(form, "cbInnerLabelAlignment").SelectedIndex = 1;
				Assert.Equal(StringAlignment.Far, bars.InnerLabelAlignment);
				F<ComboBox>(form, "cbTopLabelType").SelectedIndex = 1;
				Assert.Equal(LabelType.Data, bars.TopLabelType);
				var angle = F<TrackBar>(form, "tbRotationAngle");
				angle.Value = 45;
				// Setting Value in code does not raise Scroll, so Raise calls OnScroll to run
				// whatever the form does on a scroll.
				Raise(angle, "Scroll");
				Assert.Equal(45, bars.TopLabelRotAngle);
				// One check box sets the border of both the inner and the top labels, so both are
				// checked.
				F<CheckBox>(form, "cbDrawBorder").Checked = true;
				Assert.Equal(Border.RoundedCorners, bars.InnerLabelBorder);
				Assert.Equal(Border.RoundedCorners, bars.TopLabelBorder);
				main.Close();
			});
		}

		[Fact]
		public void PieRadarLabelsControlsChangeTheLabels()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 22);
				var pie = F<PieChart>(form, "pieChart1");
				var radar = F<RadarChart>(form, "radarChart1");
				F<ComboBox>(form, "cbInnerLabels").SelectedIndex = 3;
				Assert.Equal(LabelType.Percents, pie.InnerLabelType);
				F<ComboBox>(form, "cbOuterLabels").SelectedIndex = 1;
				Assert.Equal(LabelType.Data, pie.OuterLabelType);
				var position = F<TrackBar>(form, "trackBar1");
				position.Value = 70;
				Raise(position, "Scroll");
				Assert.Equal(70, pie.InnerLabelPosition);
				F<CheckBox>(form, "cbBorder").Checked = true;
				Assert.Equal(Border.Double, pie.InnerLabelBorder);
				F<CheckBox>(form, "cbSegmentLabels").Checked = true;
				// Once segment labels are turned on, the radar is expected to carry 12 outer
				// labels.
				Assert.Equal(12, radar.OuterLabels.Count);
				F<ComboBox>(form, "cbOuterAxisLabels").SelectedIndex = 2;
				Assert.Equal(AxisLabelType.Empty, radar.OuterAxisLabelType);
				var border = F<CheckBox>(form, "cbRadarBorder");
				// The box is toggled rather than set, so the check holds whichever state the form
				// starts in. The expected border follows the new state.
				border.Checked = !border.Checked;
				Assert.Equal(border.Checked ? Border.Double : Border.Single, radar.OuterAxisLabelBorder);
				main.Close();
			});
		}

		[Fact]
		public void PagesShowsItsBarAndLineCharts()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 11);
				foreach (string name in new[] { "barChart1", "barChart2", "lineChart1" })
				{
					var chart = F<ChartBase>(form, name);
					// Each chart must be laid out with a nonzero size and must answer a hit test
					// somewhere, which shows it holds drawn elements.
					Assert.True(chart.Visible && chart.Width > 0 && chart.Height > 0);
					Assert.NotNull(Ui.PointWhere(chart, (x, y) => chart.HitTest(x, y) != null));
				}
				main.Close();
			});
		}
	}
}
