using System; 
using System.Windows.Forms; 

namespace MindFusion.Gauges.WinForms.Samples.CS.Thermometer
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs the message loop on this STA thread until MainForm closes.
			Application.Run(new MainForm());
		}
	}
}
