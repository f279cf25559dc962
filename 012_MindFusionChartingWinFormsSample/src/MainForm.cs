/*
 * Plots live processor and disk activity as two lines in a window. The constructor swaps the
 * designer's sample data for two empty lists held in the chart's YData. Load creates two system
 * performance counters and starts a timer. Every 250 ms, each tick appends one reading per
 * counter, keeps only the newest 50 and redraws the chart.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;


using System.Threading;

namespace MindFusion.Charting.WinForms.Samples.CS.Performance
{
	// C# - Performance
	public class MainForm : System.Windows.Forms.Form
	{
		private LineChart lineChart;
		private System.Windows.Forms.Timer tmrPerformance;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		PerformanceCounter pfProcessor;
		PerformanceCounter pfDiskQueue;

		ArrayList processorData = new ArrayList();
		ArrayList diskQueueData = new ArrayList();
		
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Counters are not initialized yet
			pfProcessor = null;
			pfDiskQueue = null;
			
			// Configure the Y axis
			lineChart.YAxisSettings.MinValue = 0;
			// Both counters report percentages, so the Y range is fixed at 0 to 100.
			lineChart.YAxisSettings.MaxValue = 100;

			// Configure chart data
			lineChart.XData.Clear();
			lineChart.YData.Clear();
			// The order of these series matches the brushes and legend labels below: index 0 is
			// the processor and index 1 is the disk.
			lineChart.YData.Add(processorData);
			lineChart.YData.Add(diskQueueData);

			lineChart.ChartBrushes.Clear();
			lineChart.ChartBrushes.Add(
				new MindFusion.Drawing.SolidBrush(
				System.Drawing.Color.Magenta));
			// An alpha of 150 makes the disk series partly see-through, so the magenta processor
			// line stays visible where the two overlap.
			lineChart.ChartBrushes.Add(
				new MindFusion.Drawing.SolidBrush(
				System.Drawing.Color.FromArgb(150, System.Drawing.Color.LightSkyBlue)));

			lineChart.LegendLabels.Add("Processor activity");
			lineChart.LegendLabels.Add("Disk activity");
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lineChart = new MindFusion.Charting.WinForms.LineChart();
			this.tmrPerformance = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.lineChart)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart
			// 
			this.lineChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.lineChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFFF00FF,s:#FF87CEFA");
			this.lineChart.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.lineChart.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFEE82EE/1/0/0//0/0/10/,n:0/#FF87CEEB/1/0/0//0/0/10/");
			this.lineChart.DistBtwSeries = 0F;
			this.lineChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart.LineType = MindFusion.Charting.LineTypes.Straight;
			this.lineChart.Location = new System.Drawing.Point(0, 0);
			this.lineChart.Name = "lineChart";
			this.lineChart.PlotAreaBrush = null;
			this.lineChart.ResizeType = MindFusion.Charting.ResizeType.None;
			this.lineChart.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart.Size = new System.Drawing.Size(640, 454);
			this.lineChart.TabIndex = 0;
			this.lineChart.XAxisSettings.AxisLength = 500F;
			this.lineChart.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.ItemNumber;
			this.lineChart.XData = new MindFusion.Charting.SeriesCollection("100,20,80.5,53.33");
			this.lineChart.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart.YAxisSettings.DrawZero = true;
			this.lineChart.YData = new MindFusion.Charting.SeriesCollection("45,64,18.2,33.03");
			// 
			// tmrPerformance
			// 
			this.tmrPerformance.Interval = 250;
			this.tmrPerformance.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 454);
			this.Controls.Add(this.lineChart);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Performance";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.lineChart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		static void Main() 
		{
			System.Windows.Forms.Application.Run(new MainForm());
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Create counters
			
			pfProcessor = new PerformanceCounter();
			pfProcessor.CategoryName = "Processor";
			pfProcessor.CounterName = "% Processor Time";
			// The "_Total" instance combines all processors; the disk counter below does the same
			// for all disks.
			pfProcessor.InstanceName = "_Total";

			pfDiskQueue = new PerformanceCounter();
			pfDiskQueue.CategoryName = "PhysicalDisk";
			pfDiskQueue.CounterName = "% Disk Time";
			pfDiskQueue.InstanceName = "_Total";
			
			// Add a redrawing timer
			tmrPerformance.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Add processor activity 
			processorData.Add(pfProcessor.NextValue());

			// This keeps a sliding window: on the 51st tick the oldest sample is dropped, so the
			// list stays at 50 points.
			if (processorData.Count > 50)
				processorData.RemoveAt(0);

			// Add disk activity 
			diskQueueData.Add(pfDiskQueue.NextValue());

			if (diskQueueData.Count > 50)
				diskQueueData.RemoveAt(0); 
			
			// Redraw the chart
			lineChart.UpdateChart();
		}
	}
}
