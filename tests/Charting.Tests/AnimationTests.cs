/*
 * Drives the Animation sample's main form through its fields and its private context menu,
 * checking the bar chart's values and title, the hover labels and brushes, and the move to a pie
 * form and back. Each test starts a fresh form with Start and works inside Ui.Run. Bar values are
 * rounded before they are compared, because after the first check they are no longer exactly the
 * starting 10.
 */
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Charting.WinForms.Samples.CS.Animation;
using Xunit;

namespace MindFusion.Tests
{
	public class AnimationTests
	{
		/// <summary>
		/// Assigns MainForm.main before Show, so the static field already holds this instance when
		/// the form is shown; each call replaces the previous instance.
		/// </summary>
		static MainForm Start()
		{
			MainForm.main = new MainForm();
			MainForm.main.Show();
			return MainForm.main;
		}

		static double[] Bars(MainForm form)
		{
			return BarChart_Values(form.barChart1);
		}

		/// <summary>
		/// Only series 0 of the chart's data is read, so any other series goes unchecked.
		/// </summary>
		static double[] BarChart_Values(ChartBase chart)
		{
			return ChartBase.Series(chart.Data)[0].ToArray();
		}

		/// <summary>
		/// Searches the chart's surface for a point whose hit-test result is the Bar with the given
		/// index; the hover and click tests use that point as the mouse position.
		/// </summary>
		static System.Drawing.Point BarPoint(MainForm form, int index)
		{
			return Ui.PointWhere(form.barChart1, (x, y) =>
			{
				var bar = form.barChart1.HitTest(x, y) as Bar;
				return bar != null && bar.Index == index;
			});
		}

		[Fact]
		public void BarsGrowTowardTheFirstGameAndTitleNamesIt()
		{
			Ui.Run(() =>
			{
				var form = Start();
				// Every bar starts at 10, and later reads differ from that, so this assertion pins
				// down the starting state.
				Assert.All(Bars(form), v => Assert.Equal(10, v));
				Ui.Pump(400);
				double[] values = Bars(form);
				Assert.Equal("Game Reviews - Gothic 3", form.barChart1.TitleText);
				Assert.Equal(new double[] { 87, 60, 43, 63 }, values.Select(v => System.Math.Round(v)).ToArray());
				form.Close();
			});
		}

		[Fact]
		public void ContextMenuSwitchesTheGameAndClosesTheProgram()
		{
			Ui.Run(() =>
			{
				var form = Start();
				// contextMenu1 is a private instance field, so reflection reads it; items 1 and 2
				// switch the game and item 3 closes the program.
				var menu = (ContextMenu)typeof(MainForm).GetField("contextMenu1",
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
				menu.MenuItems[1].PerformClick();
				Ui.Pump(400);
				Assert.Equal("Game Reviews - Diablo 2", form.barChart1.TitleText);
				Assert.Equal(new double[] { 74, 56, 75, 68 }, Bars(form).Select(v => System.Math.Round(v)).ToArray());
				menu.MenuItems[2].PerformClick();
				Ui.Pump(400);
				Assert.Equal("Game Reviews - Empire Earth 3", form.barChart1.TitleText);
				// The form is already disposed right after the fourth item's click, with no pump
				// before the check.
				menu.MenuItems[3].PerformClick();
				Assert.True(form.IsDisposed);
			});
		}

		[Fact]
		public void HoverShowsTheBarValueAndHighlightsItUntilThePointerLeaves()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Ui.Pump(400);
				var chart = form.barChart1;
				var brush = chart.ChartBrushes[2];
				// Moving to (1,1) first makes the later move onto bar 2 a fresh entry; the brush
				// captured earlier shows that hovering replaces brush 2 and leaving restores an
				// equal one, compared by ToString and not by reference.
				Ui.Mouse(chart, "MouseMove", MouseButtons.None, 1, 1);
				var p = BarPoint(form, 2);
				Ui.Mouse(chart, "MouseMove", MouseButtons.None, p.X, p.Y);
				// Only the hovered bar's inner label shows its rounded value, 43 as in the first
				// test; the other three are empty.
				Assert.Equal(new[] { "", "", "43", "" }, chart.InnerLabels.Cast<string>().ToArray());
				Assert.NotSame(brush, chart.ChartBrushes[2]);
				Ui.Mouse(chart, "MouseMove", MouseButtons.None, 1, 1);
				Assert.All(chart.InnerLabels.Cast<string>(), s => Assert.Equal("", s));
				Assert.Equal(brush.ToString(), chart.ChartBrushes[2].ToString());
				form.Close();
			});
		}

		[Fact]
		public void ClickOnABarOpensThePieOfThatFeatureAndClickOnThePieReturns()
		{
			Ui.Run(() =>
			{
				var form = Start();
				Ui.Pump(400);
				var p = BarPoint(form, 1);
				// A left press on bar 1 hides the main form and opens exactly one GameReviewForm,
				// whose pie holds three values with piece 0 pulled out.
				Ui.Mouse(form.barChart1, "MouseDown", MouseButtons.Left, p.X, p.Y);
				Assert.False(form.Visible);
				var review = Application.OpenForms.OfType<GameReviewForm>().Single();
				Assert.Equal(new double[] { 60, 56, 82 }, ChartBase.Series(review.pieChart1.Data)[0].ToArray());
				Assert.Equal(0, review.pieChart1.PieceOutIndex);
				Assert.Equal("p:#FFFFFFFF;#FF9ACD32", review.pieChart1.ChartBrushes.ToString());
				// Any point on the pie that hits something will do; a press there disposes the
				// review form and makes the main form visible again.
				var q = Ui.PointWhere(review.pieChart1, (x, y) => review.pieChart1.HitTest(x, y) != null);
				Ui.Mouse(review.pieChart1, "MouseDown", MouseButtons.Left, q.X, q.Y);
				Assert.True(form.Visible);
				Assert.True(review.IsDisposed);
				form.Close();
			});
		}
	}
}
