// Stand-in for the component library's scheduling about box, plain, written from the caller
// (BaseForm finds it by reflection and shows it modally): the assembly's name and version and an
// OK button.
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	public class AboutForm : System.Windows.Forms.Form
	{
		public AboutForm()
		{
			var name = typeof(AboutForm).Assembly.GetName();
			var text = new System.Windows.Forms.Label();
			text.Text = name.Name + "\r\nVersion " + name.Version;
			text.SetBounds(12, 12, 260, 40);
			var ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(197, 60, 75, 23);
			Controls.Add(text);
			Controls.Add(ok);
			AcceptButton = ok;
			ClientSize = new Size(284, 95);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About";
		}
	}
}
