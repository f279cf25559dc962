/*
 * Hosts one ProgressBar filling a small tool window and exposes its range and position through
 * three properties, with clamping in the setters so out-of-range values are adjusted rather than
 * passed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Modeless window showing a layout's progress (missing in the first commit).
	/// </summary>
	public class ProgressForm : Form
	{
		private ProgressBar _progressBar;

		public ProgressForm()
		{
			_progressBar = new ProgressBar();
			_progressBar.Dock = DockStyle.Fill;
			Controls.Add(_progressBar);
			Text = "Arranging...";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(300, 24);
		}

		public int Minimum
		{
			get { return _progressBar.Minimum; }
			// Not clamped here; ProgressBar itself raises Maximum when a Minimum above it is set.
			set { _progressBar.Minimum = value; }
		}

		public int Maximum
		{
			get { return _progressBar.Maximum; }
			// Kept at least Minimum so Minimum stays put: with Minimum 10, setting 5 gives Maximum
			// 10.
			set { _progressBar.Maximum = Math.Max(value, _progressBar.Minimum); }
		}

		/// <summary>
		/// Values outside Minimum..Maximum are clamped.
		/// </summary>
		public int Value
		{
			get { return _progressBar.Value; }
			// Clamped first because ProgressBar.Value throws outside its range; with range 0..100,
			// 150 gives 100 and -5 gives 0.
			set { _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, value)); }
		}
	}
}
