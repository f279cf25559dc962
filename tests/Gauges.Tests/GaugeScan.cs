using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MindFusion.Tests
{
	/// <summary>Small helpers of the gauges tests: private fields of a form and a gauge's picture.</summary>
	static class GaugeScan
	{
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static Bitmap Picture(Control control)
		{
			var bmp = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
			return bmp;
		}

		/// <summary>Raises an event of a control the way the user's action would (e.g. "Scroll").</summary>
		public static void Raise(Control control, string evt)
		{
			control.GetType().GetMethod("On" + evt, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(control, new object[] { System.EventArgs.Empty });
		}

		/// <summary>Presses the left button at <paramref name="from"/>, drags to <paramref name="to"/> and lets go.</summary>
		public static void Drag(Control control, PointF from, PointF to)
		{
			Ui.Mouse(control, "MouseDown", MouseButtons.Left, (int)from.X, (int)from.Y);
			Ui.Mouse(control, "MouseMove", MouseButtons.Left, (int)to.X, (int)to.Y);
			Ui.Mouse(control, "MouseUp", MouseButtons.Left, (int)to.X, (int)to.Y);
		}
	}
}
