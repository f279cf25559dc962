/*
 * Tests the VB line chart sample's form: loading adds one legend label and brings the brush count
 * to two, and each of nine sliders, moved as a drag would move it, sets its chart property and
 * repaints the chart. Sliders are non-public properties of MainForm read by reflection, and
 * pictures are compared as BMP bytes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.VB.LineChart;
using Xunit;

namespace MindFusion.Tests
{
	public class LineChartTests
	{
		static TrackBar Slider(MainForm form, string name)
		{
			// The sliders are non-public instance properties rather than fields, so GetProperty is
			// used.
			return (TrackBar)typeof(MainForm).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		/// <summary>Moves a slider as a user's drag does: its value changes and Scroll is raised.</summary>
		static void Drag(TrackBar slider, int value)
		{
			slider.Value = value;
			// Setting Value alone does not raise Scroll, so OnScroll is invoked so that handlers
			// bound to Scroll run.
			typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(slider, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void LoadAddsTheLegendLabelAndABrush()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				Assert.Equal(new[] { "Legend label" }, chart.LegendLabels.Cast<string>());
				Assert.Equal(2, chart.ChartBrushes.Count);
				form.Close();
			});
		}

		[Fact]
		public void EachSliderSetsItsChartPropertyAndTheChartRepaints()
		{
			Ui.Run(() =>
			{
				var form = new MainForm();
				var chart = Pictures.Start<LineChart>(form);
				// Each entry names a slider, the value to drag it to, and a reader of the chart
				// property that value must land in exactly.
				var moves = new Tuple<string, int, Func<double>>[]
				{
					Tuple.Create("xaxLength", 250, (Func<double>)(() => chart.XAxisSettings.AxisLength)),
					Tuple.Create("xaxMax", 150, (Func<double>)(() => chart.XAxisSettings.MaxValue)),
					Tuple.Create("depth", 30, (Func<double>)(() => chart.Depth3D)),
					Tuple.Create("grid", 20, (Func<double>)(() => chart.GridWidth)),
					Tuple.Create("yaxLength", 120, (Func<double>)(() => chart.YAxisSettings.AxisLength)),
					Tuple.Create("yaxMax", 200, (Func<double>)(() => chart.YAxisSettings.MaxValue)),
					Tuple.Create("maxLegWidth", 200, (Func<double>)(() => chart.LegendWidth)),
					Tuple.Create("offset", 25, (Func<double>)(() => chart.Offset)),
					Tuple.Create("tbOffset3D", 10, (Func<double>)(() => chart.Offset3D)),
				};
				foreach (var move in moves)
				{
					// The paint counter is attached only around one move and removed afterwards,
					// so each move is judged by its own paints.
					int paints = 0;
					PaintEventHandler painted = (s, e) => paints++;
					chart.Paint += painted;
					// The picture taken before the move is compared with the one after it, to show
					// that the change is visible.
					byte[] before = Pixels(chart);
					Drag(Slider(form, move.Item1), move.Item2);
					Ui.Pump(50);
					chart.Paint -= painted;
					Assert.Equal(move.Item2, move.Item3());
					Assert.True(paints > 0, move.Item1 + " did not repaint the chart");
					// The grid width shows only on a chess grid, which this chart does not have.
					if (move.Item1 != "grid")
						Assert.False(before.SequenceEqual(Pixels(chart)), move.Item1 + " left the picture as it was");
				}
				form.Close();
			});
		}

		/// <summary>
		/// Saves the rendering as BMP so that two pictures can be compared byte for byte.
		/// </summary>
		static byte[] Pixels(ChartBase chart)
		{
			using (var bmp = Pictures.Of(chart))
			using (var stream = new System.IO.MemoryStream())
			{
				bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
				return stream.ToArray();
			}
		}
	}
}
