using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.LineHitTester
{
	/// <summary>
	/// A sample to demonstrate using the hit tester object.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		// data source for the chart
		ArrayList data;

		// array with years
		string[] titles;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the MainForm class.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// default rendering for a line chart is using lines
			// so change it on scatters
			lineChart1.ShapeSizes.Clear();
			// This replaces the designer's size of 15.
			lineChart1.ShapeSizes.Add(25);
			lineChart1.UpdateChart();

			// create a smaple data
			data = new ArrayList(6);
			titles = new string[6];
			// The fixed seed gives the same monthly figures on every run.
			Random rand = new Random(23);

			// Six entries are built, one for each of the six points in the line chart's XData and
			// YData.
			for (int i = 0; i < 6; i++)
			{
				// for each year create an array with 12 random values
				int[] dataItem = new int[12];
				// Next excludes its upper bound, so each monthly figure is between 1 and 49.
				for (int j = 0; j < 12; j++)
					dataItem[j] = rand.Next(1, 50);

				// add the array that represents the year
				data.Add( dataItem );

				// create some title for the year
				int temp = i + 5;
				// The "00" format pads single digits, so i = 0 gives 5 and "Year 2005", and i = 5
				// gives 10 and "Year 2010". These match the x-axis labels 2005 to 2010.
				titles[i] = "Year 20" + temp.ToString("00");
			}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		// shows a pie chart when user clicks on the scatter
		void setPieSettings(int index)
		{
			// set appropriate title
			pieChart1.TitleText = titles[index];

			// take the data for the clicked year
			pieChart1.Data = data[index] as int[];

			// don't forget to make the pie visible
			pieChart1.Visible = true;
			pieChart1.Location = new System.Drawing.Point(8, 16);

			// set some appropriate background color - not really necessary
			this.BackColor = Color.SeaShell;
			
			// redraw pie chart
			pieChart1.UpdateChart();

			// set label
			label1.Text = "Click on the chart to get back.";
			label1.BackColor = System.Drawing.Color.SeaShell;
		}
		
		// switch back to the line chart
		private void pieChart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// some appropriate background color - not really necessary
			this.BackColor = Color.GhostWhite;
			label1.Text = "Click on a scatter to see a detailed chart for the year.";
			label1.BackColor = System.Drawing.Color.GhostWhite;

			// hide the pie visualization and show the line
			pieChart1.Visible = false;
			// The line chart was hidden when the scatter was clicked.
			lineChart1.Visible = true;
		}

		// checks whether the user clicked on some scatter
		private void lineChart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// determine whether the user clicked on something
			object result = lineChart1.HitTest(e.X, e.Y);

			if (result != null && result is MindFusion.Charting.Scatter)
			{
				// setPieSettings uses this index for both data and titles, which hold six entries
				// each.
				MindFusion.Charting.Scatter sct = result as MindFusion.Charting.Scatter;

				// hide the line chart that displays the data
				lineChart1.Visible = false;

				// show the pie chart that displays additional information for the year
				setPieSettings( sct.Index );
			}
		}
	}
}
