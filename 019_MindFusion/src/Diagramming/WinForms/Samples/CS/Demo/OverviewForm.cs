using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Floating window with an overview of the main view (missing in the first commit). Closing it
	/// only hides it, so View > Overview can show it again.
	/// </summary>
	public class OverviewForm : Form
	{
		private Overview _overview;

		public OverviewForm()
		{
			_overview = new Overview();
			_overview.Dock = DockStyle.Fill;
			Controls.Add(_overview);
			Text = "Overview";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(160, 200);
		}

		public void SetView(DiagramView view)
		{
			_overview.DiagramView = view;
		}

		public void UpdateDocument()
		{
			_overview.Invalidate();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}
}
