// Example: a calendar sample built on BaseForm, as the samples it was made for are: a Calendar in
// the main panel and a line of Info text. BaseForm adds File > Exit and Help > About itself.
using System;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms.Samples;

namespace BaseFormExample
{
	public class ExampleForm : BaseForm
	{
		public ExampleForm()
		{
			Text = "BaseForm example";
			Calendar calendar = new Calendar();
			calendar.Dock = DockStyle.Fill;
			_pnlMain.Controls.Add(calendar);
			Info = "<html><body>This sample shows a calendar of the current month. " +
				"See <a href=\"help:Calendar.htm\">Calendar</a> in the help.</body></html>";
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
