/*
 * A Windows Forms window holding one MindFusion LineChart drawn as bubbles and docked to fill the
 * form. InitializeComponent creates the chart and sets its look and axes. The constructor then
 * rebuilds the X axis around a date range and gives it four date values. Main runs the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.BubbleChart
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private LineChart lineChart1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
				
			// 
			// Initialize the X axis
			//
			lineChart1.XAxisSettings.MinValue = Double.NaN;
			// Setting NaN replaces the designer's numeric X maximum of 110, so the date settings
			// below describe the axis instead.
			lineChart1.XAxisSettings.MaxValue = Double.NaN;
			lineChart1.XAxisSettings.AxisDelta = Double.NaN;
			lineChart1.XAxisSettings.StartDateTime = new DateTime(2007, 1, 1);
			lineChart1.XAxisSettings.EndDateTime = new DateTime(2008, 1, 1);
			// A 30-day span over a one-year range gives about twelve steps (365 / 30 ≈ 12.2).
			lineChart1.XAxisSettings.TimeSpan = new TimeSpan(30, 0, 0, 0);
			lineChart1.XAxisSettings.AxisLength = 500;
			
			// 
			// Initialize the X series data
			//
			lineChart1.XData.Clear();
			
			// XData is a list of series. After the clear, this four-date ArrayList is the only X
			// series.
			lineChart1.XData.Add(new ArrayList(
				new DateTime[]{
								  new DateTime(2007, 3, 9),
								  new DateTime(2007, 6, 10),
								  new DateTime(2007, 9, 13),
								  new DateTime(2007, 12, 14)}));

			lineChart1.XAxisSettings.DataFormat = DataFormat.DateTime;
			lineChart1.XAxisSettings.DateTimeFormat = DateTimeFormat.Year;
			lineChart1.XAxisSettings.RotationAngle = 30;
			lineChart1.XAxisSettings.DrawZero = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lineChart1 = new LineChart();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFFFFF00,l:90;#FF483D8B;#FFB0C4DE;0;0;0;0;,h:0;#FF7FFF00;#FF6B8E23,p:#FFFFFFFF;#FFFF6347;0;0;0;0;");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFFFFF80/1/0/0//0/0/10/,n:0/#FF0000C0/1/0/0//0/0/10/,n:0/#FF008000/1/0/0//0/0/10/,n:0/#FFFF0000/1/0/0//0/0/10/");
			this.lineChart1.DistBtwSeries = 0;
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFC0C0C0/0/0/0//0/0/10/");
			this.lineChart1.GridType = MindFusion.Charting.GridType.Both;
			this.lineChart1.GridWidth = 27.5F;
			this.lineChart1.LabelType = MindFusion.Charting.LabelType.Axis;
			this.lineChart1.LegendAlignment = MindFusion.Charting.Alignment.BottomLeft;
			this.lineChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
			this.lineChart1.LegendColumns = 4;
			this.lineChart1.LegendLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("12,87,36,9")));
			this.lineChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FFC0C0C0/0/0/0//0/0/10/");
			this.lineChart1.LegendPosition = MindFusion.Charting.Position.DockBottom;
			this.lineChart1.LineType = MindFusion.Charting.LineTypes.Bubbles;
			this.lineChart1.Location = new System.Drawing.Point(0, 0);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart1.ShapeSizes = ((System.Collections.IList)(new MindFusion.Charting.DoubleCollection("15")));
			this.lineChart1.Size = new System.Drawing.Size(537, 400);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.XAxisSettings.DivMarkerLength = 5;
			this.lineChart1.XAxisSettings.MaxValue = 110;
			this.lineChart1.YAxisSettings.AxisDelta = 10;
			this.lineChart1.YAxisSettings.DivMarkerLength = 5;
			this.lineChart1.YAxisSettings.MaxValue = 80;
			this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(537, 400);
			this.Controls.Add(this.lineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Bubble Chart";
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// [STAThread] on Main puts the message loop on a single-threaded apartment thread, as
			// Windows Forms needs.
			Application.Run(new MainForm());
		}
	}
}
