/*
 * Exercises single samples of the demo. Each test starts the main form, opens one catalogue entry
 * by Tag, drives its controls or private methods, and checks the chart's data or settings. Tests
 * wrapped in WithDatabase run while Sales.mdb.sql sits beside the host executable; it is removed
 * afterwards if it was copied there. The export test writes into a fresh temporary folder that is
 * deleted in finally, even when an assertion fails.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;
using static MindFusion.Tests.Demo;

namespace MindFusion.Tests
{
	public class NewFormTests
	{
		[Fact]
		public void HddPieShowsTheLocalDisks()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var pie = F<PieChart>(Open(main, 1), "pieChart1");
				// Only fixed drives that are ready and have a nonzero size are expected as pie
				// labels, in GetDrives order.
				var disks = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady && d.TotalSize > 0).ToList();
				Assert.Equal(disks.Select(d => d.Name), pie.OuterLabels.Cast<string>());
				Assert.Equal(PieType.ThreeD, pie.PieType);
				main.Close();
			});
		}

		[Fact]
		public void ProcessorTimerAddsLoadAndComboSwitchesType()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 3);
				var chart = F<LineChart>(form, "lineChart1");
				var load = F<ArrayList>(form, "load");
				// After Ui.Pump(1200) the chart must hold 60 values. Its last entry must be the
				// very object in the form's load list, since Assert.Same checks reference
				// identity.
				Ui.Pump(1200);
				Assert.Equal(60, chart.YData.Count);
				Assert.Same(load[59], chart.YData[59]);
				F<ComboBox>(form, "cbChartType").SelectedIndex = 1;
				Assert.Equal(LineTypes.Area, chart.LineType);
				main.Close();
			});
		}

		[Fact]
		public void SalesSliderShowsThatMonthsSalesFromTheDatabase()
		{
			Ui.Run(() => WithDatabase(() =>
			{
				var main = Start();
				var form = Open(main, 4);
				var pie = F<PieChart>(form, "pieChart1");
				var slider = F<TrackBar>(form, "tbMonth");
				// Value 3 selects a month, and Raise then calls OnScroll because a Value set alone
				// raises no Scroll. Ten products are expected, Laptops among them with 342.
				slider.Value = 3;
				Raise(slider, "Scroll");
				Assert.Equal(10, pie.Data.Count);
				Assert.Contains("Laptops", pie.OuterLabels.Cast<string>());
				// Data and OuterLabels share indices, so the label's position picks the Laptops
				// value.
				Assert.Equal(342.0, (double)pie.Data[pie.OuterLabels.IndexOf("Laptops")]);
				F<CheckBox>(form, "cb3D").Checked = false;
				Assert.Equal(PieType.Basic, pie.PieType);
				main.Close();
			}));
		}

		[Fact]
		public void TimeSalesMonthsSelectDataAndZoomGoesInOutAndBack()
		{
			Ui.Run(() => WithDatabase(() =>
			{
				var main = Start();
				var form = Open(main, 5);
				var chart = F<LineChart>(form, "lineChart1");
				// Start index 2 to end index 5 spans four entries inclusive, so the first series
				// holds 4 values; 2 series are expected.
				F<ComboBox>(form, "cbStart").SelectedIndex = 2;
				F<ComboBox>(form, "cbEnd").SelectedIndex = 5;
				Assert.Equal(4, ((IList)chart.YData[0]).Count);
				Assert.Equal(2, chart.YData.Count);
				// A left-button drag from a third to half of the chart's size must give the X axis
				// a fixed minimum. Zoom Out must then leave MinValue as NaN.
				Ui.Mouse(chart, "MouseDown", MouseButtons.Left, chart.Width / 3, chart.Height / 3);
				Ui.Mouse(chart, "MouseMove", MouseButtons.Left, chart.Width / 2, chart.Height / 2);
				Ui.Mouse(chart, "MouseUp", MouseButtons.Left, chart.Width / 2, chart.Height / 2);
				Assert.False(double.IsNaN(chart.XAxisSettings.MinValue));
				F<Button>(form, "btnZoomOut").PerformClick();
				Assert.True(double.IsNaN(chart.XAxisSettings.MinValue));
				main.Close();
			}));
		}

		[Fact]
		public void TypeFormsControlsChangeTheirCharts()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var bars = Open(main, 6);
				F<ComboBox>(bars, "cbLayout").SelectedIndex = 1;
				F<CheckBox>(bars, "cbHorizontal").Checked = true;
				var barChart = F<BarChart>(bars, "barChart1");
				Assert.Equal(BarSeriesLayout.Stacked, barChart.BarSeriesLayout);
				Assert.True(barChart.Horizontal);
				F<CheckBox>(bars, "cbHorizontal").Checked = false;
				F<ComboBox>(bars, "cbLayout").SelectedIndex = 2;
				// The row two pixels below a point that hits a Bar is scanned across the full
				// width. With layout index 2 and vertical bars, it must cross 5 distinct bar
				// indices.
				int top = Ui.PointWhere(barChart, (x, y) => barChart.HitTest(x, y) is Bar).Y + 2;
				Assert.Equal(5, Enumerable.Range(0, barChart.Width).Select(x => barChart.HitTest(x, top) as Bar).Where(b => b != null).Select(b => b.Index).Distinct().Count());
				// Line types (Tag 8), pie types (15) and radar types (16) are opened in the same
				// main form, each as its own child.
				var lines = Open(main, 8);
				F<ComboBox>(lines, "cbLineType").SelectedIndex = 1;
				F<CheckBox>(lines, "cbShapes").Checked = true;
				Assert.Equal(LineTypes.Spline, F<LineChart>(lines, "lineChart1").LineType);
				Assert.Equal(3, F<LineChart>(lines, "lineChart1").Shapes.Count);
				var pies = Open(main, 15);
				F<ComboBox>(pies, "cbPieType").SelectedIndex = 1;
				F<ComboBox>(pies, "cbPieceOut").SelectedIndex = 3;
				Assert.Equal(PieType.Ring, F<PieChart>(pies, "pieChart1").PieType);
				Assert.Equal(2, F<PieChart>(pies, "pieChart1").PieceOutIndex);
				var radars = Open(main, 16);
				F<ComboBox>(radars, "cbRadarType").SelectedIndex = 1;
				F<CheckBox>(radars, "cbCircular").Checked = true;
				Assert.Equal(RadarType.Solid, F<RadarChart>(radars, "radarChart1").RadarType);
				// RadarStyle is tested through a mask, so other style flags may be set alongside
				// Circular.
				Assert.Equal(RadarStyle.Circular, F<RadarChart>(radars, "radarChart1").RadarStyle & RadarStyle.Circular);
				main.Close();
			});
		}

		[Fact]
		public void SineComboPlotsThePickedFunction()
		{
			Ui.Run(() =>
			{
				var main = Start();
				var form = Open(main, 12);
				var chart = F<LineChart>(form, "lineChart1");
				F<ComboBox>(form, "cbFunction").SelectedIndex = 1;
				// ChartBase.Series reads the data as per-series lists. The first must hold 81
				// samples, y[10] must equal cos(x[10]) to 9 decimals, and both negative X and
				// negative Y values must occur.
				var xs = ChartBase.Series(chart.XData)[0];
				var ys = ChartBase.Series(chart.YData)[0];
				Assert.Equal(81, ys.Count);
				Assert.Equal(Math.Cos(xs[10]), ys[10], 9);
				Assert.True(xs[0] < 0 && ys.Min() < 0);
				main.Close();
			});
		}

		[Fact]
		public void ProfitChartsShowTheDatabasesDates()
		{
			Ui.Run(() => WithDatabase(() =>
			{
				var main = Start();
				var form = Open(main, 13);
				var line = F<LineChart>(form, "lineChart1");
				var bars = F<BarChart>(form, "barChart1");
				// The expected label is formatted with the current culture's short date pattern,
				// so the check matches the machine's settings.
				Assert.Equal(new DateTime(2010, 1, 15).ToShortDateString(), line.XLabels[0]);
				Assert.Equal(8, bars.YLabels.Count);
				Assert.Equal(2, bars.Data.Count);
				main.Close();
			}));
		}

		[Fact]
		public void ExportWritesPdfImageAndXmlAndLoadsTheSample()
		{
			// A GUID-based folder name keeps repeated runs apart; the folder is deleted
			// recursively in finally.
			string dir = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				Ui.Run(() =>
				{
					var main = Start();
					var form = Open(main, 18);
					var chart = F<RadarChart>(form, "radarChart1");
					// The form's non-public export and load methods are called by name through
					// reflection, with the path as their only argument.
					Call(form, "exportPdf", Path.Combine(dir, "c.pdf"));
					// A PDF file begins with the %PDF header.
					Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "c.pdf")));
					Call(form, "exportImage", Path.Combine(dir, "c.png"));
					using (var image = System.Drawing.Image.FromFile(Path.Combine(dir, "c.png")))
						Assert.Equal(chart.Width, image.Width);
					Call(form, "loadXml", Path.Combine(Folder(), "sample_radar.xml"));
					Assert.Equal("Customer satisfaction", chart.TitleText);
					Call(form, "saveXml", Path.Combine(dir, "c.xml"));
					// The title is cleared before the saved file is reloaded, so the restored
					// title must come from c.xml. Series 1 must also survive the round trip.
					chart.TitleText = "";
					Call(form, "loadXml", Path.Combine(dir, "c.xml"));
					Assert.Equal("Customer satisfaction", chart.TitleText);
					Assert.Equal(new[] { 6.0, 8, 7, 9, 8 }, ChartBase.Series(chart.Data)[1]);
					main.Close();
				});
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
