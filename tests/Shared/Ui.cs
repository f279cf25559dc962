// Test helper shared by the test projects: runs every test body on one long-lived UI thread,
// as Windows Forms under Mono expects all forms to live on a single thread.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MindFusion.Tests
{
	public static class Ui
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

		// One window manager for the whole run: a new one started at once after another is
		// stopped can find the display still taken and quit.
		static System.Diagnostics.Process windowManager;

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
	
		/// <summary>Makes the form the active window (keys sent with SendKeys go to the active window),
		/// starting openbox on this display when nothing activates it.</summary>
		public static void Activate(Form form) { WaitActivated(form, Form.ActiveForm == form, form.Activate); }

		/// <summary>Shows the form and waits for its Activated event (some forms build their menus
		/// there), starting openbox on this display when nothing activates it.</summary>
		public static void ShowActivated(Form form) { WaitActivated(form, false, form.Show); }

		static void WaitActivated(Form form, bool active, Action start)
		{
			EventHandler seen = (s, e) => active = true;
			form.Activated += seen;
			start();
			for (int i = 0; i < 20 && !active; i++) Pump();
			if (!active && windowManager == null)
			{
				windowManager = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", "-c 'exec openbox >/dev/null 2>&1'") { UseShellExecute = false });
				AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (!windowManager.HasExited) windowManager.Kill(); };
			}
			for (int i = 0; i < 200 && !active; i++)
			{
				if (i % 20 == 0) form.Activate();
				Pump();
			}
			form.Activated -= seen;
		}

		/// <summary>The number of jobs the print system has taken so far (lpstat).</summary>
		public static int PrintedJobs()
		{
			var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W all -o") { RedirectStandardOutput = true, UseShellExecute = false });
			string jobs = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return jobs.Split('\n').Count(l => l.Trim().Length > 0);
		}
	}
}
