using System;
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;
using Xunit;
using ClockForm = MindFusion.Gauges.WinForms.Samples.CS.Clock.MainForm;

namespace MindFusion.Tests
{
	public class ClockTests
	{
		[Fact]
		public void HandsShowTheCurrentTimeAndTheSecondHandMovesEverySecond()
		{
			Ui.Run(() =>
			{
				var form = new ClockForm();
				form.Show();
				var clock = GaugeScan.Field<OvalGauge>(form, "clock");
				TimeSpan now = DateTime.Now.TimeOfDay;
				Assert.InRange(((Pointer)clock.GetElementByName("HourHand")).Value - (now.TotalHours * 5) % 60, -0.05, 0.05);
				Assert.InRange(((Pointer)clock.GetElementByName("MinuteHand")).Value - now.TotalMinutes % 60, -0.1, 0.1);
				var second = (Pointer)clock.GetElementByName("SecondHand");
				float before = second.Value;
				Ui.Pump(1300);
				Assert.NotEqual(before, second.Value);
				Assert.InRange((DateTime.Now.Second - second.Value + 60) % 60, 0, 1);
				// the hands are the form's own bars in their own colour (set upright and level, so that
				// their count of whole pixels does not depend on the time of the run)
				((Pointer)clock.GetElementByName("HourHand")).Value = 0;
				((Pointer)clock.GetElementByName("MinuteHand")).Value = 15;
				second.Value = 30;
				int hand = System.Drawing.Color.FromArgb(94, 98, 99).ToArgb(), count = 0;
				using (var bmp = GaugeScan.Picture(clock))
					for (int x = 0; x < bmp.Width; x++)
						for (int y = 0; y < bmp.Height; y++)
							if (bmp.GetPixel(x, y).ToArgb() == hand)
								count++;
				Assert.True(count > 40);
				form.Close();
			});
		}
	}
}
