/*
 * Samples the total processor time counter and shows the most recent sixty readings as a scrolling
 * chart. The load list is filled with zeros up front, so it always holds Points values. Step drops
 * the oldest value, appends a new reading and hands the list to the chart again. The constructor
 * calls Step once, and the enabled timer then calls it every 500 ms. The combo box only switches
 * between a polyline and an area drawing of the same data.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Monitors the processor load: every half second the timer adds a reading of the
	/// "% Processor Time" counter to a scrolling line or area chart.
	/// </summary>
	public class ProcessorForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbChartType;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		private PerformanceCounter processor;
		private ArrayList load = new ArrayList();
		/// <summary>
		/// This is the number of readings on screen; with the 500 ms timer interval, sixty points
		/// cover thirty seconds.
		/// </summary>
		private const int Points = 60;

		public ProcessorForm()
		{
			InitializeComponent();

			processor = new PerformanceCounter("Processor", "% Processor Time", "_Total");
			for (int i = 0; i < Points; i++)
				load.Add(0.0);
			// The gradient pen of the line: from green at the bottom to red at the top.
			lineChart1.ChartPens.Clear();
			lineChart1.ChartPens.Add(new MindFusion.Drawing.Pen(
				new MindFusion.Drawing.LinearGradientBrush(Color.Lime, Color.Red, 90f), 2f));
			// The area is half transparent, so the background shows through it.
			lineChart1.ChartBrushes.Clear();
			lineChart1.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush(Color.FromArgb(80, Color.Lime)));
			cbChartType.SelectedIndex = 0;
			Step();
		}

		private void Step()
		{
			// Removing one value before adding one keeps the count at Points, so each reading
			// moves one position left on every tick.
			load.RemoveAt(0);
			// For a rate counter the first NextValue has no earlier sample to compare with; the
			// call from the constructor takes that first sample.
			load.Add((double)processor.NextValue());
			lineChart1.YData = load;
			lineChart1.UpdateChart();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Step();
		}

		private void cbChartType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (cbChartType.SelectedIndex)
			{
				case 0:
					lineChart1.LineType = LineTypes.Polyline;
					break;
				case 1:
					lineChart1.LineType = LineTypes.Area;
					break;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The counter is not part of components, so it is disposed separately here.
				processor.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cbChartType = new System.Windows.Forms.ComboBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFFFFF00/2/0/0//0/0/10/");
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.LinearGradientBrush(System.Drawing.Color.MidnightBlue, System.Drawing.Color.Black, 90f);
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FF006400/1/0/0//0/0/10/");
			this.lineChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.Size = new System.Drawing.Size(592, 413);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleBrush = new MindFusion.Drawing.SolidBrush("#FFFFFF00");
			this.lineChart1.TitleText = "Processor load (%)";
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Empty;
			this.lineChart1.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Empty;
			this.lineChart1.YAxisSettings.MinValue = 0;
			this.lineChart1.YAxisSettings.MaxValue = 100;
			this.lineChart1.YAxisSettings.AxisDelta = 20;
			this.lineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#00000000");
			this.lineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#00000000");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cbChartType);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 40);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Chart type:";
			// 
			// cbChartType
			// 
			this.cbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChartType.Items.AddRange(new object[] { "Line", "Area" });
			this.cbChartType.Location = new System.Drawing.Point(90, 9);
			this.cbChartType.Name = "cbChartType";
			this.cbChartType.Size = new System.Drawing.Size(121, 21);
			this.cbChartType.TabIndex = 0;
			this.cbChartType.SelectedIndexChanged += new System.EventHandler(this.cbChartType_SelectedIndexChanged);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ProcessorForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.lineChart1);
			this.Controls.Add(this.panel1);
			this.Name = "ProcessorForm";
			this.Text = "Processor Monitor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
