/*
 * Drives the charting sample programs' main forms in xUnit tests, each run on the UI thread
 * through Ui.Run, reaching designer fields and non-public methods by reflection. Start shows a
 * form after pointing the working directory at its assembly; Get, Values and Texts read the form's
 * controls and flatten chart data and labels into arrays for comparison. Answer opens a modal
 * dialog through an action while a timer finds that dialog, records its button texts, presses
 * named buttons and closes it, so dialog-driven code runs without a user.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using Xunit;

namespace MindFusion.Tests
{
	/// <summary>One test per job of the charting programs 014-017 and 020-025, each through its MainForm.</summary>
	public class Charting014Tests
	{
		/// <summary>Starts the program's main form from the program's folder, as ./run does.</summary>
		static Form Start(Type type)
		{
			// Relative paths the form opens while loading resolve against its own build folder;
			// this is process-wide, so it stays set to the last started program's folder after the
			// test.
			Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(type.Assembly.Location);
			var form = (Form)Activator.CreateInstance(type);
			form.Show();
			// Pumping lets the form's Load handlers and first paint run before the test reads its
			// controls.
			Ui.Pump(100);
			return form;
		}

		static T Get<T>(object o, string name)
		{
			var bf = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var t = o.GetType();
			// The field is tried first and the property only when no field has that name; if
			// neither exists, GetProperty returns null and the call throws.
			var f = t.GetField(name, bf);
			return (T)(f != null ? f.GetValue(o) : t.GetProperty(name, bf).GetValue(o));
		}

		static void Raise(object o, string method, params object[] args)
		{
			// Only instance non-public methods are found, such as a control's protected On...
			// event raisers, which run the handlers attached to that event.
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		static double[] Values(IList data)
		{
			// ChartBase.Series splits the data into its series and SelectMany joins them in order,
			// so multi-series data compares as one flat array.
			return ChartBase.Series(data).SelectMany(s => s).ToArray();
		}

		static string[] Texts(IList list)
		{
			// Convert.ToString turns null into an empty string, so null labels do not throw.
			return list.Cast<object>().Select(o => Convert.ToString(o)).ToArray();
		}

		[Fact]
		public void LineHitTester_ClickOnAYearShowsItsRingPieAndClickOnThePieGoesBack()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.LineHitTester.MainForm));
				var line = Get<LineChart>(form, "lineChart1");
				var pie = Get<PieChart>(form, "pieChart1");
				var label = Get<Label>(form, "label1");
				// PointWhere searches the line chart for a point whose hit is the scatter at index
				// 2, the third row of the form's data, which the pie title then names.
				var p = Ui.PointWhere(line, (x, y) => { var s = line.HitTest(x, y) as Scatter; return s != null && s.Index == 2; });
				Ui.Mouse(line, "MouseDown", MouseButtons.Left, p.X, p.Y);
				Assert.False(line.Visible);
				Assert.True(pie.Visible);
				Assert.Equal(PieType.Ring, pie.PieType);
				Assert.Equal("Year 2007", pie.TitleText);
				// The ring pie's values must be that third row of the form's data list, converted
				// from int to double.
				Assert.Equal(((int[])Get<ArrayList>(form, "data")[2]).Select(v => (double)v), Values(pie.Data));
				Assert.Equal("Click on the chart to get back.", label.Text);
				// Any point on the pie returns to the line chart.
				Ui.Mouse(pie, "MouseDown", MouseButtons.Left, 10, 10);
				Assert.True(line.Visible);
				Assert.False(pie.Visible);
				Assert.Equal("Click on a scatter to see a detailed chart for the year.", label.Text);
				form.Close();
			});
		}

		[Theory]
		[InlineData("PolarSample2", "radarChart1", 3, "Series 1,Series 2,Series 3")]
		[InlineData("PolarSample", "RadarChart1", 2, "Team 1,Team 2,Team 3,Team 4,Team 5,Team 6")]
		[InlineData("RadarSectionsSample", "radarChart1", 2, "January,February,March,April,May,June,Jul,August")]
		[InlineData("RadarChartArcs", "radarChart1", 3, "Paris,Athens,Rome,London,Tokyo,Cape Town,Rio de Janeiro,Ottawa,Moscow")]
		public void RadarSamples_ShowTheirChartWithItsDataAndLabels(string sample, string chart, int series, string labels)
		{
			Ui.Run(() =>
			{
				var type = Type.GetType("MindFusion.Charting.WinForms.Samples.CS." + sample + ".MainForm, " + sample, true);
				var form = Start(type);
				var radar = Get<RadarChart>(form, chart);
				Assert.True(radar.Visible);
				Assert.Equal(series, ChartBase.Series(radar.Data).Count);
				// Assert.Contains needs the expected text to equal one of the three joined lists,
				// so the test passes whichever label set the sample fills.
				Assert.Contains(labels, new[] { string.Join(",", Texts(radar.OuterLabels)), string.Join(",", Texts(radar.LegendLabels)),
					string.Join(",", Texts(radar.OuterAxisLabels)) });
				form.Close();
			});
		}

		[Fact]
		public void ProfitMargin_ShowsHorizontalBarsWhosePercentsReadAsGiven()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.ProfitMargin.MainForm));
				var bars = Get<BarChart>(form, "barChart1");
				Assert.True(bars.Horizontal);
				Assert.Equal("79%", ChartBase.FormatNumber(Values(bars.Data)[0], bars.InnerLabelFormat));
				form.Close();
			});
		}

		[Fact]
		public void Income_OnStartTheIncomeTableIsReadAndBothChartsBindToIt()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.Income.MainForm));
				var table = Get<System.Data.DataSet>(form, "data").Tables["Income"];
				var line = Get<LineChart>(form, "lineChart");
				var pie = Get<PieChart>(form, "pieChart");
				var years = table.Rows.Cast<System.Data.DataRow>().Select(r => r["Year"].ToString()).ToArray();
				// The cast needs each GrossIncm value to be a boxed double as the data adapter
				// filled it.
				var income = table.Rows.Cast<System.Data.DataRow>().Select(r => (double)r["GrossIncm"]).ToArray();
				Assert.Equal(6, years.Length);
				// The rows must come back in ascending year order, compared as strings.
				Assert.Equal(years.OrderBy(y => y), years);
				Assert.Equal(income, Values(line.YData));
				Assert.Equal(years, Texts(line.XLabels));
				Assert.Equal(income, Values(pie.Data));
				Assert.Equal(years, Texts(pie.OuterLabels));
				form.Close();
			});
		}

		[Fact]
		public void Income_ReverseAxesTurnsTheLineHorizontalAndBackMovingTheLabels()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.Income.MainForm));
				var line = Get<LineChart>(form, "lineChart");
				var button = Get<Button>(form, "btReverse");
				string[] years = Texts(line.XLabels);
				double[] income = Values(line.YData);
				// PerformClick raises Click synchronously, so the chart is already turned when the
				// asserts run.
				button.PerformClick();
				Assert.True(line.Horizontal);
				Assert.Equal(income, Values(line.XData));
				Assert.Equal(years, Texts(line.YLabels));
				// Turning horizontal moves the year labels from the X axis to the Y axis and
				// leaves XLabels empty.
				Assert.Empty(line.XLabels);
				Assert.Equal("in thousands", line.XAxisSettings.DivisionLabel);
				button.PerformClick();
				Assert.False(line.Horizontal);
				Assert.Equal(income, Values(line.YData));
				Assert.Equal(years, Texts(line.XLabels));
				Assert.Empty(line.YLabels);
				form.Close();
			});
		}

		/// <summary>While <paramref name="open"/> runs a modal dialog, presses the dialog's buttons named
		/// <paramref name="press"/> in turn (or closes it) once it shows; returns the dialog's button texts.</summary>
		static string[] Answer(Action open, params string[] press)
		{
			return Answer(open, null, press);
		}

		static string[] Answer(Action open, Action<Form> look, params string[] press)
		{
			string[] seen = null;
			// The timer ticks on the UI thread; the modal dialog's own message loop keeps
			// delivering ticks while open() blocks.
			var timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				// The last modal form is the dialog just opened; ticks before it shows return and
				// leave the timer running.
				var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				// Stopping first keeps the handler to a single pass even if pressing buttons pumps
				// further messages.
				timer.Stop();
				// The pause lets the dialog finish creating and laying out its controls before
				// they are read.
				Ui.Pump(300);
				var buttons = All(dialog).OfType<ButtonBase>().ToList();
				seen = buttons.Select(b => b.Text).ToArray();
				if (look != null)
					look(dialog);
				foreach (string name in press)
				{
					// Ampersands are mnemonic markers and are stripped, so "All" matches "&All"; a
					// name matching no button gives null, which is neither type, so it is skipped.
					var b = buttons.FirstOrDefault(x => x.Text.Replace("&", "") == name);
					if (b is RadioButton)
						((RadioButton)b).PerformClick();
					else if (b is Button)
						((Button)b).PerformClick();
				}
				// When no pressed button closed the dialog, closing it here lets open() return.
				if (dialog.Visible)
					dialog.Close();
			};
			timer.Start();
			// open() blocks until the dialog closes; if no modal form ever appears, it returns,
			// the timer is disposed and the result stays null.
			open();
			timer.Dispose();
			return seen;
		}

		static System.Collections.Generic.IEnumerable<Control> All(Control c)
		{
			// Depth-first, each container before its children, so buttons nested in panels are
			// found too.
			return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
		}

		[Fact]
		public void CompletePrint_OnStartAndOnEachDateChangeTheCustomersBetweenTheDatesArePlotted()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.CompletePrint.MainForm));
				var line = Get<LineChart>(form, "lineChart1");
				var start = Get<DateTimePicker>(form, "startDateTimePicker");
				var end = Get<DateTimePicker>(form, "endDateTimePicker");
				Assert.Equal(16, Get<ArrayList>(form, "names").Count);
				Assert.Equal(17, line.XAxisSettings.MaxValue);
				// Setting Value raises ValueChanged, and the form rebuilds the customer list from
				// it.
				start.Value = new DateTime(2010, 1, 1);
				Assert.Equal(new[] { "Christina Berglund", "Hanna Moos", "Frederique Citeaux", "Martin Sommer", "Laurence Lebihan",
					"Elizabeth Lincoln", "Victoria Ashworth" }, Texts(Get<ArrayList>(form, "names")));
				end.Value = new DateTime(2010, 6, 1);
				Assert.Equal(new[] { 2755.3, 1620, 2980.45 }, Values(line.YData));
				// X positions count the plotted customers from 1, one per value.
				Assert.Equal(new double[] { 1, 2, 3 }, Values(line.XData));
				// A customer added on the end date itself is in the range.
				end.Value = new DateTime(2010, 6, 28);
				Assert.Equal("Martin Sommer", Texts(Get<ArrayList>(form, "names")).Last());
				form.Close();
			});
		}

		[Fact]
		public void CompletePrint_PrintPreviewShowsTheRecordsThenTheChart()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.CompletePrint.MainForm));
				var document = Get<System.Drawing.Printing.PrintDocument>(form, "document");
				var pages = new System.Collections.Generic.List<System.Drawing.Bitmap>();
				// The dialog's preview controller on the document holds the pages it shows.
				Answer(() => Get<Button>(form, "btnPrintPreview").PerformClick(), dialog => pages.AddRange(
					((System.Drawing.Printing.PreviewPrintController)Get<object>(document.PrintController, "underlyingController"))
					.GetPreviewPageInfo().Select(p => new System.Drawing.Bitmap(p.Image))));
				// The preview must have drawn every customer record before the chart.
				Assert.Equal(Get<ArrayList>(form, "names").Count, Get<int>(form, "recordsPrinted"));
				// Every fourth pixel in each direction is checked for the exact green of the plot;
				// page 0 must lack it (records only) and the last page must hold it.
				Func<System.Drawing.Bitmap, bool> chart = b => Enumerable.Range(0, b.Width / 4).Any(x => Enumerable.Range(0, b.Height / 4)
					.Any(y => b.GetPixel(4 * x, 4 * y).ToArgb() == System.Drawing.Color.FromArgb(0x0C, 0xB0, 0x0C).ToArgb()));
				Assert.True(pages.Count > 1);
				Assert.False(chart(pages[0]));
				Assert.True(chart(pages.Last()));
				form.Close();
			});
		}

		[Fact]
		public void CompletePrint_PageSettingsAndPrintOpenTheirDialogsAndPrint()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.CompletePrint.MainForm));
				var document = Get<System.Drawing.Printing.PrintDocument>(form, "document");
				Answer(() => Get<Button>(form, "btnPageSettings").PerformClick(), "Landscape", "OK");
				Assert.True(document.DefaultPageSettings.Landscape);
				// The job count is read before printing so exactly one new job can be asserted.
				int jobs = Ui.PrintedJobs();
				// The raw button texts keep their ampersands, so the print dialog's All range
				// button shows as "&All".
				Assert.Contains("&All", Answer(() => Get<Button>(form, "btnPrint").PerformClick(), "OK"));
				Assert.Equal(jobs + 1, Ui.PrintedJobs());
				Assert.Equal(Get<ArrayList>(form, "names").Count, Get<int>(form, "recordsPrinted"));
				// A print after a preview is printed too.
				Answer(() => Get<Button>(form, "btnPrintPreview").PerformClick());
				// A preview adds no printed job.
				Assert.Equal(jobs + 1, Ui.PrintedJobs());
				Answer(() => Get<Button>(form, "btnPrint").PerformClick(), "OK");
				Assert.Equal(jobs + 2, Ui.PrintedJobs());
				form.Close();
			});
		}

		static Form StartSnowfall(out BarChart chart)
		{
			var form = Start(typeof(MindFusion.Charting.WinForms.Samples.CS.Snowfall.MainForm));
			chart = Get<BarChart>(form, "chart");
			return form;
		}

		[Fact]
		public void Snowfall_PeriodPicksTheSeasonOnBothAxesOrAllSeasonsForGroups()
		{
			Ui.Run(() =>
			{
				BarChart chart;
				var form = StartSnowfall(out chart);
				// Before any choice the chart shows the default season's four months.
				Assert.Equal(new[] { 4.8, 12.6, 22.3, 23 }, Values(chart.Data));
				Get<ComboBox>(form, "years").SelectedIndex = 1;
				Assert.Equal(BarType.Single3D, chart.BarType);
				Assert.Equal(new[] { 3, 11.1, 21.3, 26.1 }, Values(chart.Data));
				// The second axis holds each value times 2.54, e.g. 3 becomes 7.62 and 26.1
				// becomes 66.294.
				Assert.Equal(new[] { 3, 11.1, 21.3, 26.1 }.Select(v => v * 2.54), Values(chart.Y2Data));
				Assert.Equal("For year 2009", chart.XAxisSettings.TitleLabel);
				// XLabels holds lists of labels; the first is the month names.
				Assert.Equal(new[] { "Nov", "Dec", "Jan", "Feb" }, Texts((IList)chart.XLabels[0]));
				Get<ComboBox>(form, "chartType").SelectedIndex = 1;
				Get<ComboBox>(form, "years").SelectedIndex = 2;
				// With seasons grouped, picking a year still shows all three seasons.
				Assert.Equal(3, ChartBase.Series(chart.Data).Count);
				form.Close();
			});
		}

		[Fact]
		public void Snowfall_ChartTypeRebuildsAsSingleSeasonGroupsBySeasonOrClustersByMonth()
		{
			Ui.Run(() =>
			{
				BarChart chart;
				var form = StartSnowfall(out chart);
				var type = Get<ComboBox>(form, "chartType");
				type.SelectedIndex = 1;
				Assert.Equal(BarType.DataGroups3D, chart.BarType);
				Assert.Equal(BarSeriesLayout.InRow, chart.BarSeriesLayout);
				Assert.Equal(new[] { "2008", "2009", "2010" }, Texts(chart.ClusterLabels));
				Assert.Equal(3, chart.InnerLabels.Count);
				Assert.Equal(3, ChartBase.Series(chart.Y2Data).Count);
				type.SelectedIndex = 2;
				Assert.Equal(BarType.Clustered3D, chart.BarType);
				Assert.Equal(new[] { "Nov", "Dec", "Jan", "Feb" }, Texts(chart.ClusterLabels));
				// The second series' inner labels are its season's year, once per month.
				Assert.Equal(new[] { "2009", "2009", "2009", "2009" }, Texts((IList)chart.InnerLabels[1]));
				Assert.Equal(LabelType.Path, chart.TopLabelType);
				type.SelectedIndex = 0;
				Assert.Equal(BarType.Single3D, chart.BarType);
				Assert.Empty(chart.InnerLabels);
				Assert.Empty(chart.ClusterLabels);
				Assert.Equal(Get<string[]>(form, "Descriptions")[0], Get<Label>(form, "descriptionLabel").Text);
				form.Close();
			});
		}

		[Fact]
		public void Snowfall_LayoutPutsGroupedLabelsInRowsOrColumns()
		{
			Ui.Run(() =>
			{
				BarChart chart;
				var form = StartSnowfall(out chart);
				var layout = Get<ComboBox>(form, "comboBox1");
				layout.SelectedIndex = 1;
				Assert.Equal(BarSeriesLayout.Cluster, chart.BarSeriesLayout);
				Get<ComboBox>(form, "chartType").SelectedIndex = 2;
				Assert.Equal(BarSeriesLayout.InColumn, chart.BarSeriesLayout);
				layout.SelectedIndex = 0;
				Assert.Equal(BarSeriesLayout.InRow, chart.BarSeriesLayout);
				Assert.Equal(LabelType.Custom, chart.InnerLabelType);
				Assert.Equal(3, chart.InnerLabels.Count);
				layout.SelectedIndex = 1;
				Assert.Equal(BarSeriesLayout.InColumn, chart.BarSeriesLayout);
				Assert.Equal(LabelType.Value, chart.InnerLabelType);
				Assert.Equal(AxisLabelType.Cluster, chart.XAxisSettings.LabelType);
				// The rows behind stay clear of the centimetre labels at the right.
				Assert.DoesNotContain(Enumerable.Range(0, chart.Height), y => chart.HitTest(chart.Width - 55, y) != null);
				form.Close();
			});
		}

		[Fact]
		public void BarChart_EachSliderSetsItsPropertyAndTheChartRepaints()
		{
			Ui.Run(() =>
			{
				var form = Start(typeof(MindFusion.Charting.WinForms.Samples.VB.BarChart.MainForm));
				var chart = Get<BarChart>(form, "barChart");
				Assert.Contains("Legend label", Texts(chart.LegendLabels));
				Assert.Equal(4, chart.ChartBrushes.Count);
				int paints = 0;
				chart.Paint += (o, e) => paints++;
				// Each pair names a slider field on the form and reads the chart property that
				// slider sets.
				var sliders = new (string, Func<double>)[] {
					("depth", () => chart.Depth3D), ("grid", () => chart.GridWidth), ("barWidth", () => chart.BarWidth),
					("distBtwBars", () => chart.DistBtwBars), ("yaxLength", () => chart.YAxisSettings.AxisLength),
					("yaxMax", () => chart.YAxisSettings.MaxValue), ("maxLegWidth", () => chart.LegendWidth),
					("offset", () => chart.Offset), ("tbOffset3D", () => chart.Offset3D) };
				foreach (var (name, read) in sliders)
				{
					var slider = Get<TrackBar>(form, name);
					// The midpoint uses integer division, so a 0-25 slider moves to 12.
					slider.Value = (slider.Minimum + slider.Maximum) / 2;
					// Setting Value does not raise Scroll, so OnScroll is invoked to run the
					// form's Scroll handlers as a user drag would.
					Raise(slider, "OnScroll", EventArgs.Empty);
					// The count is reset before pumping so paints left from the previous slider
					// cannot satisfy this one.
					paints = 0;
					Ui.Pump(100);
					// The chart property must equal the slider value exactly, compared as double.
					Assert.Equal(slider.Value, read());
					Assert.True(paints > 0, name);
				}
				form.Close();
			});
		}
	}
}
