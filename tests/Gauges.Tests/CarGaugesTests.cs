/*
 * Drives the car dashboard sample's sliders and reads back its gauges. Setting a TrackBar's value
 * and raising its Scroll event by reflection stands in for the user. The test then reads the named
 * pointer on the named gauge. The fuel lamp is checked by counting pure red pixels in a picture of
 * the speedometer before and after the fuel drops to 20. The fuel scale test hooks QueryLabelValue
 * and draws the gauge into a bitmap so its labels are produced.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;
using Xunit;
using CarForm = MindFusion.Gauges.WinForms.Samples.CS.CarGauges.MainForm;

namespace MindFusion.Tests
{
	public class CarGaugesTests
	{
		/// <summary>
		/// Only pixels exactly equal to opaque red count, so anti-aliased edges of the lamp add
		/// nothing.
		/// </summary>
		static int RedPixels(Control gauge)
		{
			using (var bmp = GaugeScan.Picture(gauge))
				return (from x in Enumerable.Range(0, bmp.Width) from y in Enumerable.Range(0, bmp.Height)
					where bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb() select 1).Count();
		}

		[Fact]
		public void EachSliderMovesItsPointerAndTheFuelLampLightsAtTwentyOrBelow()
		{
			Ui.Run(() =>
			{
				var form = new CarForm();
				form.Show();
				var moves = new[] {
					new { Track = "speedTrack", Gauge = "speedometer", Pointer = "SpeedPointer", Value = 120 },
					new { Track = "fuelTrack", Gauge = "speedometer", Pointer = "GasPointer", Value = 50 },
					new { Track = "rpmTrack", Gauge = "cyclometer", Pointer = "RpmPointer", Value = 70 },
					new { Track = "batteryTrack", Gauge = "batteryMeter", Pointer = "BatteryPointer", Value = 96 },
					new { Track = "oilTrack", Gauge = "oilMeter", Pointer = "OilPointer", Value = 100 } };
				foreach (var m in moves)
				{
					var track = GaugeScan.Field<TrackBar>(form, m.Track);
					track.Value = m.Value;
					// Setting Value alone is not enough here: the pointer is expected to follow
					// once Scroll is raised.
					GaugeScan.Raise(track, "Scroll");
					var gauge = GaugeScan.Field<OvalGauge>(form, m.Gauge);
					Assert.Equal(m.Value, ((Pointer)gauge.GetElementByName(m.Pointer)).Value);
				}

				var speedometer = GaugeScan.Field<OvalGauge>(form, "speedometer");
				var fuel = GaugeScan.Field<TrackBar>(form, "fuelTrack");
				// The baseline keeps red drawn elsewhere on the gauge out of the comparison.
				int unlit = RedPixels(speedometer);
				fuel.Value = 20;
				GaugeScan.Raise(fuel, "Scroll");
				Assert.Equal(20, GaugeScan.Field<Indicator>(form, "fuelIndicator").Value);
				// At 20 the lamp must add more than ten red pixels over the baseline.
				Assert.True(RedPixels(speedometer) > unlit + 10);
				form.Close();
			});
		}

		[Fact]
		public void FuelScaleReadsEAndFAtItsEnds()
		{
			Ui.Run(() =>
			{
				var form = new CarForm();
				form.Show();
				var speedometer = GaugeScan.Field<OvalGauge>(form, "speedometer");
				var majors = new Dictionary<float, string>();
				((OvalScale)speedometer.GetElementByName("FuelScale")).QueryLabelValue += (s, e) =>
				{
					// Only major ticks are recorded, keyed by value, so the ends 0 and 100 must
					// read E and F.
					if (e.Settings.TickType == TickType.Major) majors[e.CalculatedLabelValue] = e.NewValue;
				};
				// Drawing into a bitmap raises the label events; the bitmap itself is discarded.
				GaugeScan.Picture(speedometer).Dispose();
				Assert.Equal(new Dictionary<float, string> { { 0, "E" }, { 100, "F" } }, majors);
				form.Close();
			});
		}
	}
}
