using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Help > About (missing in the first commit): the demo's name, the diagramming library's
	/// version and the folder the demo runs from.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm(string appPath)
		{
			Label label = new Label();
			label.Text = "Diagramming Demo\n\nDiagramming library version " +
				typeof(Diagram).Assembly.GetName().Version + "\n\nRunning from " + appPath;
			label.Location = new Point(12, 12);
			label.Size = new Size(360, 90);
			Button okBtn = new Button();
			okBtn.Text = "OK";
			okBtn.DialogResult = DialogResult.OK;
			okBtn.Location = new Point(297, 110);
			Controls.Add(label);
			Controls.Add(okBtn);
			AcceptButton = okBtn;
			CancelButton = okBtn;
			Text = "About";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(384, 145);
		}
	}
}
