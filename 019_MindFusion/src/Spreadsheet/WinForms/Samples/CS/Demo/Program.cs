/*
 * Enables visual styles before any form exists, then runs DemoForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new DemoForm());
		}
	}
}
