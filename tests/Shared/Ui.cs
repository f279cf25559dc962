// Test helper shared by the test projects: runs every test body on one long-lived UI thread,
// as Windows Forms under Mono expects all forms to live on a single thread.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MindFusion.Tests
{
	public static class Ui
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

		static Ui()
		{
			var thread = new Thread(() => { foreach (var work in queue.GetConsumingEnumerable()) work(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>Runs <paramref name="body"/> on the UI thread and rethrows what it throws.</summary>
		public static void Run(Action body)
		{
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				queue.Add(() =>
				{
					try { body(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				throw new Exception(error.Message, error);
		}

		/// <summary>Raises a mouse event on a control as a user's action would ("MouseDown",
		/// "MouseMove", "MouseUp", "MouseClick", "MouseDoubleClick").</summary>
		public static void Mouse(Control control, string evt, MouseButtons button, int x, int y, int clicks = 1)
		{
			var args = new MouseEventArgs(button, clicks, x, y, 0);
			typeof(Control).GetMethod("On" + evt, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(control, new object[] { args });
		}

		/// <summary>The first point of the control, scanning in small steps, where
		/// <paramref name="test"/> holds; throws when there is none.</summary>
		public static System.Drawing.Point PointWhere(Control control, Func<int, int, bool> test)
		{
			for (int y = 0; y < control.Height; y += 2)
				for (int x = 0; x < control.Width; x += 2)
					if (test(x, y))
						return new System.Drawing.Point(x, y);
			throw new InvalidOperationException("no such point on " + control.Name);
		}

		/// <summary>Lets queued window messages and timers run for a while.</summary>
		public static void Pump(int milliseconds = 50)
		{
			var until = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(5);
			} while (DateTime.Now < until);
		}
	}
}
