/*
 * Checks the compass sample's inner scale labels and its needle. The labels are captured from the
 * second scale's QueryLabelValue event while the gauge draws into a discarded bitmap. They are
 * compared with the eight points every 45 degrees. A drag from above the centre to its right then
 * turns the main pointer.
 */
using System.Collections.Generic;
using System.Drawing;
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;
using Xunit;
using CompassForm = MindFusion.Gauges.WinForms.Samples.CS.Compass.MainForm;

namespace MindFusion.Tests
{
	public class CompassTests
	{
		[Fact]
		public void InnerScaleReadsTheDirectionsAndTheNeedleTurnsWithADrag()
		{
			Ui.Run(() =>
			{
				var form = new CompassForm();
				form.Show();
				var compass = GaugeScan.Field<OvalGauge>(form, "compass");
				var shown = new Dictionary<float, string>();
				// Keying by label value means a repeated value overwrites its earlier entry rather
				// than adding a new one.
				compass.Scales[1].QueryLabelValue += (s, e) => shown[e.CalculatedLabelValue] = e.NewValue;
				GaugeScan.Picture(compass).Dispose();
				var expected = new Dictionary<float, string> { { 0, "N" }, { 45, "NE" }, { 90, "E" }, { 135, "SE" },
					{ 180, "S" }, { 225, "SW" }, { 270, "W" }, { 315, "NW" } };
				Assert.Equal(expected, shown);

				// the needle points north at first; a drag from it to the east turns it to 90
				var needle = (Pointer)compass.GetElementByName("MainPointer");
				var centre = new PointF(compass.Width / 2f, compass.Height / 2f);
				// The drag starts 50 pixels above the centre, on the needle, and ends 120 pixels
				// to the right, about 90 degrees on.
				GaugeScan.Drag(compass, new PointF(centre.X, centre.Y - 50), new PointF(centre.X + 120, centre.Y));
				Assert.InRange(needle.Value, 89, 91);
				form.Close();
			});
		}
	}
}
