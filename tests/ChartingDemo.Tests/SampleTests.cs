/*
 * Each test opens one sample of the charting demo the way a user would. It starts MainForm, opens
 * a catalogue entry by its node's Tag, and reads the sample's chart and control fields by
 * reflection through the Demo helpers. It then sets controls, sends mouse events or raises clicks,
 * and checks the chart properties that should change. Each test's form work runs inside Ui.Run and
 * ends by closing the main form.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.Demo;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	public class SampleTests
	{
		/// <summary>
		/// Passes the event name, no button and the point, in the control's client coordinates, to
		/// Ui.Mouse; the hover tests below use it.
		/// </summary>
		static void Move(Control c, System.Drawing.Point p) { Ui.Mouse(c, "MouseMove", MouseButtons.None, p.X, p.Y); }

		/// <summary>
		/// Like Move, but as a left-button MouseDown; the drill-down test uses it.
		/// </summary>
		static void Down(Control c, System.Drawing.Point p) { Ui.Mouse(c, "MouseDown", MouseButtons.Left, p.X, p.Y); }

		[Fact]
		public void MemoryTimerAddsReadingsAndShowsObjectCountsInTheLegend()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 2);
				var line = F<LineChart>(form, "_lineChart");
				var bars = F<BarChart>(form, "_barChart");
				// The memory readings are the line chart's second Y series; they start as 200
				// ints.
				var memory = (IList)line.YData[1];
				Assert.Equal(200, memory.Count);
				Assert.IsType<int>(memory[0]);
				// After the pump the count must still be 200 while the last two entries are
				// doubles, so the pump has to cover at least two timer ticks.
				Ui.Pump(1200);
				Assert.Equal(200, memory.Count);
				Assert.IsType<double>(memory[199]);
				Assert.IsType<double>(memory[198]);
				Assert.Equal(6, bars.Data.Count);
				Assert.Equal(bars.Data.Cast<object>(), bars.LegendLabels.Cast<object>());
				main.Close();
			});
		}

		[Fact]
		public void DirSummaryChartsTheFirstTenSubfoldersWithTheAverage()
		{
			// A fresh folder under the temp path for each run, holding 12 subfolders, two more
			// than the chart is expected to show.
			string root = Path.Combine(Path.GetTempPath(), "dirsummary-" + Guid.NewGuid().ToString("N"));
			for (int i = 0; i < 12; i++)
			{
				Directory.CreateDirectory(Path.Combine(root, "d" + i));
				// Folder d{i} holds one file of (i % 3 + 1) MiB; for example d4 holds 2 MiB,
				// because 4 % 3 + 1 = 2.
				File.WriteAllBytes(Path.Combine(root, "d" + i, "f"), new byte[1048576 * (i % 3 + 1)]);
			}
			try
			{
				Ui.Run(() =>
				{
					var main = Start();
					var form = Open(main, 7);
					var folders = F<Microsoft.VisualBasic.Compatibility.VB6.DirListBox>(form, "dilbFolders");
					var chart = F<BarChart>(form, "barChart");
					folders.Path = root;
					Ui.Pump(100);
					Assert.Equal(root, form.Text);
					Assert.Equal(10, chart.Data.Count);
					var names = chart.YLabels.Cast<string>().ToList();
					for (int i = 0; i < 10; i++)
						Assert.Equal(int.Parse(names[i].Substring(1)) % 3 + 1, (double)chart.Data[i], 3);
					Assert.Equal(Summary.Avg, chart.SummaryValues[0]);
					Assert.Equal(BarType.MarkerAbove, chart.BarType);
					main.Close();
				});
			}
			finally
			{
				// Runs even when an assertion fails, so the temp folders never stay behind.
				Directory.Delete(root, true);
			}
		}

		[Fact]
		public void SharesHoverPullsPieceOutShowsValueAndFlattensBar()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 9);
				var pie1 = F<PieChart>(form, "_pieChart1");
				var pie2 = F<PieChart>(form, "_pieChart2");
				var bars = F<BarChart>(form, "_barChart");
				// The piece index comes from the same hit test that found the point, so the check
				// does not depend on the pie's layout.
				var p = Ui.PointWhere(pie1, (x, y) => pie1.HitTest(x, y) is PiePiece);
				int piece = ((PiePiece)pie1.HitTest(p.X, p.Y)).Index;
				Move(pie1, p);
				Assert.Equal(piece, pie1.PieceOutIndex);
				// Point (1, 1) is taken as lying outside every piece; moving there must reset
				// PieceOutIndex to -1.
				Move(pie1, new System.Drawing.Point(1, 1));
				Assert.Equal(-1, pie1.PieceOutIndex);
				p = Ui.PointWhere(pie2, (x, y) => pie2.HitTest(x, y) is PiePiece);
				piece = ((PiePiece)pie2.HitTest(p.X, p.Y)).Index;
				Move(pie2, p);
				// The hovered piece's inner label is its value with no decimals, e.g. 42.0 shows
				// as "42"; two labels are expected to stay empty.
				Assert.Equal(((double)pie2.Data[piece]).ToString("F0"), pie2.InnerLabels[piece]);
				Assert.Equal(2, pie2.InnerLabels.Cast<string>().Count(s => s == ""));
				p = Ui.PointWhere(bars, (x, y) => bars.HitTest(x, y) is Bar);
				int bar = ((Bar)bars.HitTest(p.X, p.Y)).Index;
				Move(bars, p);
				// Only the hovered bar is expected to switch to a solid brush; six bars keep
				// gradient brushes.
				Assert.IsType<MindFusion.Drawing.SolidBrush>(bars.ChartBrushes[bar]);
				Assert.Equal(6, bars.ChartBrushes.Cast<object>().Count(b => b is MindFusion.Drawing.LinearGradientBrush));
				main.Close();
			});
		}

		[Fact]
		public void VisitorsClickRunsTheChartsWizardWhoseDataIsApplied()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 10);
				foreach (string name in new[] { "lineChart1", "barChart1", "pieChart1", "radarChart1" })
				{
					var chart = F<ChartBase>(form, name);
					// The handler is armed before the click because the wizard is modal: its timer
					// tick fills in the data, applies it and closes the dialog, and only then do
					// the asserts run.
					WhenShown<ChartWizard>(w =>
					{
						w.DataText.Text = "1, 2, 3";
						w.Title.Text = "Edited " + name;
						w.ApplyButton.PerformClick();
						w.Close();
					});
					Raise(chart, "Click");
					Assert.Equal("Edited " + name, chart.TitleText);
					// The line chart keeps its series in YData and the other charts keep theirs in
					// Data; either way the text "1, 2, 3" must give a single series.
					IList data = name == "lineChart1" ? ((LineChart)chart).YData : chart.Data;
					Assert.Equal(new[] { 1.0, 2, 3 }, ChartBase.Series(data).Single());
				}
				main.Close();
			});
		}

		[Fact]
		public void ClientsDrillsDownFromPieToBarAndFromLineToRadarAndBack()
		{
			// WithDatabase puts the sales database file beside the test host's executable for the
			// whole run, because the sample loads its clients from there.
			Ui.Run(() => WithDatabase(() =>
			{
				var main = Start();
				var form = Open(main, 14);
				var pie = F<PieChart>(form, "pieChart1");
				var bar = F<BarChart>(form, "barChart1");
				var line = F<LineChart>(form, "lineChart1");
				var radar = F<RadarChart>(form, "radarChart1");
				Assert.Equal(12, pie.Data.Count);
				Assert.Equal("Laptops", F<string[]>(form, "productNames")[0]);
				// Months are zero-based, so piece 2 is March, which is why the bar title reads
				// "Clients for March".
				var p = Ui.PointWhere(pie, (x, y) => pie.HitTest(x, y) is PiePiece && ((PiePiece)pie.HitTest(x, y)).Index == 2);
				Down(pie, p);
				Assert.True(bar.Visible);
				Assert.False(pie.Visible);
				Assert.Equal("Clients for March", bar.TitleText);
				Assert.Equal(10, ((IList)bar.Data[0]).Count);
				// The pie, titled clients, shows each month's average of the clients the bar chart lists.
				Assert.Equal(((IList)bar.Data[0]).Cast<object>().Average(v => Convert.ToDouble(v)), Convert.ToDouble(pie.Data[2]), 6);
				// A press in the drilled-down chart's corner returns to the overview chart; the
				// radar does the same below.
				Down(bar, new System.Drawing.Point(5, 5));
				Assert.True(pie.Visible);
				Assert.False(bar.Visible);
				p = Ui.PointWhere(line, (x, y) => line.HitTest(x, y) is Scatter);
				// The hit scatter point's index picks the month whose full name must end the
				// radar's title.
				int month = ((Scatter)line.HitTest(p.X, p.Y)).Index;
				Down(line, p);
				Assert.True(radar.Visible);
				Assert.EndsWith(F<string[]>(form, "fullMonths")[month], radar.TitleText);
				Down(radar, new System.Drawing.Point(5, 5));
				Assert.True(line.Visible);
				Assert.False(radar.Visible);
				main.Close();
			}));
		}

		[Fact]
		public void MultipleSeriesAddsSeriesAndItsControlsChangeTheCharts()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 17);
				var line = F<LineChart>(form, "lineChart1");
				var bars = F<BarChart>(form, "barChart1");
				// The counts before the clicks are saved so that the +1 checks hold whatever
				// series the sample starts with.
				int lines = line.YData.Count, barSeries = bars.Data.Count;
				F<Button>(form, "btnLineChartAdd").PerformClick();
				F<Button>(form, "btnAddSeries").PerformClick();
				Assert.Equal(lines + 1, line.YData.Count);
				Assert.Equal(barSeries + 1, bars.Data.Count);
				var sort = F<ComboBox>(form, "cbSort");
				sort.SelectedIndex = 2;
				Assert.Equal(SortSeriesBy.Sum, line.SortSeriesBy);
				var stacked = F<CheckBox>(form, "checkBox1");
				stacked.Checked = !stacked.Checked;
				Assert.Equal(stacked.Checked, line.Stacked);
				// The radio button names do not match their layouts: rbnStacked gives Stacked100,
				// rbnInRows gives Stacked and rbInColumns gives Clustered.
				F<RadioButton>(form, "rbnStacked").Checked = true;
				Assert.Equal(BarSeriesLayout.Stacked100, bars.BarSeriesLayout);
				F<RadioButton>(form, "rbnInRows").Checked = true;
				Assert.Equal(BarSeriesLayout.Stacked, bars.BarSeriesLayout);
				F<RadioButton>(form, "rbInColumns").Checked = true;
				Assert.Equal(BarSeriesLayout.Clustered, bars.BarSeriesLayout);
				main.Close();
			});
		}

		[Fact]
		public void AxesButtonsEditEachAxisThroughTheDialog()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 19);
				var chart = F<BarChart>(form, "barChart1");
				// Item2 holds the chart's settings object for each axis, so the asserts read the
				// values the dialog wrote through it.
				foreach (var axis in new[] { Tuple.Create("btnXAxis", chart.XAxisSettings), Tuple.Create("btnYAxis", chart.YAxisSettings), Tuple.Create("btnY2Axis", chart.Y2AxisSettings) })
				{
					string title = axis.Item2.TitleLabel;
					// Setting DialogResult to OK closes the modal dialog, so PerformClick returns;
					// the dialog's Interval becomes AxisDelta.
					WhenShown<MindFusion.Charting.WinForms.Samples.CS.Demo.AxisSettings>(d =>
					{
						Assert.Equal(title, d.Title);
						d.Title = "T " + axis.Item1;
						d.MinValue = 5;
						d.MaxValue = 50;
						d.Interval = 5;
						d.RotationAngle = 30;
						d.AxisLabelType = AxisLabelType.Numeric;
						d.DialogResult = DialogResult.OK;
					});
					F<Button>(form, axis.Item1).PerformClick();
					Assert.Equal("T " + axis.Item1, axis.Item2.TitleLabel);
					Assert.Equal(5, axis.Item2.MinValue);
					Assert.Equal(50, axis.Item2.MaxValue);
					Assert.Equal(5, axis.Item2.AxisDelta);
					Assert.Equal(30, axis.Item2.RotationAngle);
					Assert.Equal(AxisLabelType.Numeric, axis.Item2.LabelType);
				}
				main.Close();
			});
		}

		[Fact]
		public void GridTypeAndWidthChangeTheGrid()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 20);
				var chart = F<LineChart>(form, "lineChart1");
				var type = F<ComboBox>(form, "cbGridType");
				var width = F<TrackBar>(form, "tbGridWidth");
				Assert.Equal(GridType.Custom, chart.GridType);
				// The Custom grid disables the width slider, and choosing Chess (index 0) enables
				// it.
				Assert.False(width.Enabled);
				type.SelectedIndex = 0;
				Assert.Equal(GridType.Chess, chart.GridType);
				Assert.True(width.Enabled);
				width.Value = 40;
				// Setting Value in code does not raise Scroll, so the event is raised by hand to
				// reach the sample's handler.
				Raise(width, "Scroll");
				Assert.Equal(40, chart.GridWidth);
				type.SelectedIndex = 4;
				Assert.Equal(GridType.Vertical, chart.GridType);
				main.Close();
			});
		}

		[Fact]
		public void LegendControlsChangeTheLegend()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 23);
				var chart = F<PieChart>(form, "pieChart1");
				F<ComboBox>(form, "cbBorder").SelectedIndex = 2;
				Assert.Equal(Border.Rounded, chart.LegendBorder);
				F<ComboBox>(form, "cbPosition").SelectedIndex = 0;
				Assert.Equal(Position.Bottom, chart.LegendPosition);
				F<ComboBox>(form, "cbAlignment").SelectedIndex = 2;
				Assert.Equal(Alignment.End, chart.LegendAlignment);
				// The legend's background at the bottom's end, the chart's bottom right corner.
				var picture = new System.Drawing.Bitmap(chart.Width, chart.Height);
				chart.PaintChart(System.Drawing.Graphics.FromImage(picture), chart.ClientRectangle);
				// After the Bottom and End placement, a pixel 20 px in from the bottom right
				// corner must have the legend's background colour.
				Assert.Equal(unchecked((int)0xFFFAFAEE), picture.GetPixel(chart.Width - 20, chart.Height - 20).ToArgb());
				var columns = F<TrackBar>(form, "tbColumns");
				columns.Value = 4;
				// As with the grid width, Scroll is raised so the new column count reaches the
				// chart.
				Raise(columns, "Scroll");
				Assert.Equal(4, chart.LegendColumns);
				main.Close();
			});
		}
	}
}
