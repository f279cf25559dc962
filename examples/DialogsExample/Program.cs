// Example caller of 011's dialogs (their own program is not in the repository): it opens the About
// box, then sets the Options dialog's values, shows it and prints what the dialog gives back.
using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Diagramming.WinForms.Samples.CS.FlowCharter;

namespace DialogsExample
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();

			using (AboutDialog about = new AboutDialog())
				about.ShowDialog();

			using (OptionsDialog options = new OptionsDialog())
			{
				options.ShowGrid = true;
				options.BackgroundColor = Color.White;
				options.NodeColor = Color.LightSteelBlue;
				options.ConnectorColor = Color.LightYellow;
				options.ShowAnchors = true;
				options.AnchorColor = Color.Red;
				options.AnchorStyle = 1;

				if (options.ShowDialog() == DialogResult.OK)
					Console.WriteLine("OK:");
				else
					Console.WriteLine("Cancelled, values as they were:");
				Console.WriteLine("  ShowGrid        = {0}", options.ShowGrid);
				Console.WriteLine("  BackgroundColor = {0}", options.BackgroundColor);
				Console.WriteLine("  NodeColor       = {0}", options.NodeColor);
				Console.WriteLine("  ConnectorColor  = {0}", options.ConnectorColor);
				Console.WriteLine("  ShowAnchors     = {0}", options.ShowAnchors);
				Console.WriteLine("  AnchorColor     = {0}", options.AnchorColor);
				Console.WriteLine("  AnchorStyle     = {0} (0 circle, 1 rectangle, 2 \"x\")", options.AnchorStyle);
			}
		}
	}
}
