/*
 * Drags the Fahrenheit pointer of the thermometer sample in three steps. After each step it checks
 * the mercury range and the lamp colour. The pixel position of a temperature comes from the
 * scale's laid-out Bounds, which are set only after a paint. Each drag starts from the pointer's
 * actual value. Afterwards the range's MaxValue must equal that value, and a sampled lamp pixel
 * must be near green, yellow or red.
 */
using System.Drawing;
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;
using Xunit;
using ThermometerForm = MindFusion.Gauges.WinForms.Samples.CS.Thermometer.MainForm;

namespace MindFusion.Tests
{
	public class ThermometerTests
	{
		[Fact]
		public void DraggingTheFahrenheitPointerRaisesTheColumnAndRecoloursTheLamp()
		{
			Ui.Run(() =>
			{
				var form = new ThermometerForm();
				form.Show();
				var g = GaugeScan.Field<LinearGauge>(form, "g");
				var scale = g.Scales[1];
				var column = GaugeScan.Field<Range>(form, "quickSilver");
				Assert.Equal(50, scale.Pointers[0].Value);
				Assert.Equal(50, column.MaxValue);
				// °F runs 32 to 212 upward over 80% of the scale's height, starting 5% from its top;
				// the scale's Bounds are where the gauge laid it out when it last painted
				GaugeScan.Picture(g).Dispose();
				RectangleF box = scale.Bounds;
				System.Func<float, PointF> at = v => new PointF(box.X + box.Width / 2,
					box.Y + box.Height * (0.05f + 0.8f * (1 - (v - 32) / 180)));
				var lamp = new Point((int)box.X + 2, (int)box.Y + 137);
				float value = 50;
				foreach (var step in new[] { new { To = 50f, Lamp = Color.Green }, new { To = 120f, Lamp = Color.Yellow }, new { To = 180f, Lamp = Color.Red } })
				{
					GaugeScan.Drag(g, at(value), at(step.To));
					// The next drag starts from where the pointer actually landed, not from the
					// target.
					value = scale.Pointers[0].Value;
					Assert.InRange(value, step.To - 2, step.To + 2);
					Assert.Equal(value, column.MaxValue);
					using (var bmp = GaugeScan.Picture(g))
					{
						Color c = bmp.GetPixel(lamp.X, lamp.Y);
						// A tolerance of 60 on red and green, with blue under 90, lets the lamp's
						// shading pass.
						Assert.True(System.Math.Abs(c.R - step.Lamp.R) < 60 && System.Math.Abs(c.G - step.Lamp.G) < 60 && c.B < 90, step.Lamp + " lamp, got " + c);
					}
				}
				form.Close();
			});
		}
	}
}
