using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;
using Xunit;
using FunctionsForm = MindFusion.Gauges.WinForms.Samples.CS.Functions.MainForm;

namespace MindFusion.Tests
{
	public class FunctionsTests
	{
		/// <summary>A point at <paramref name="distance"/> from the scale's centre in the direction of
		/// <paramref name="angle"/>, in the gauge's pixels (the scale fills the gauge's centred square).</summary>
		static PointF At(OvalGauge gauge, OvalScale scale, double angle, float distance)
		{
			float side = Math.Min(gauge.Width, gauge.Height);
			float cx = (gauge.Width - side) / 2 + side * scale.ScaleRelativeCenter.X;
			float cy = (gauge.Height - side) / 2 + side * scale.ScaleRelativeCenter.Y;
			double a = angle * Math.PI / 180;
			return new PointF(cx + distance * (float)Math.Cos(a), cy + distance * (float)Math.Sin(a));
		}

		[Fact]
		public void EachDistributionRespacesTheScaleAndADragShowsThePointerValue()
		{
			Ui.Run(() =>
			{
				var form = new FunctionsForm();
				form.Show();
				var gauge = GaugeScan.Field<OvalGauge>(form, "gauge");
				var scale = (OvalScale)gauge.GetElementByName("MainScale");
				var pointer = (Pointer)gauge.GetElementByName("ScalePointer");
				var text = GaugeScan.Field<Text>(form, "text");
				Assert.Equal("0.0", text.Content);
				// The top of the arc is halfway along the scale: 50 when linear, the square root's
				// 70.7 with the quadratic function, e^(ln 101 / 2) - 1 = 9.0 on the logarithmic scale.
				var choices = new[] { Tuple.Create("rbLog", 9.0), Tuple.Create("rbCustom", 70.7), Tuple.Create("rbLinear", 50.0) };
				foreach (var choice in choices)
				{
					pointer.Value = 0;
					GaugeScan.Field<RadioButton>(form, choice.Item1).Checked = true;
					GaugeScan.Drag(gauge, At(gauge, scale, scale.StartAngle, 60), At(gauge, scale, 270, 100));
					Assert.Equal(string.Format("{0:0.0}", pointer.Value), text.Content);
					Assert.InRange(pointer.Value, choice.Item2 - 0.5, choice.Item2 + 0.5);
				}
				form.Close();
			});
		}
	}
}
