/*
 * Opens a window filled by a horizontal cylinder bar chart whose five values are labelled with
 * employee names on a 0–120 hours scale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Drawing;

#pragma warning disable 1591

namespace MindFusion.Charting.WinForms.Samples.CS.WorkingHours 
{
	public class MainForm : System.Windows.Forms.Form 
	{
        internal MindFusion.Charting.WinForms.BarChart BarChart1;

		private System.ComponentModel.Container components = null;
	
        public MainForm()
		{
			InitializeComponent();

            // This must follow InitializeComponent, because BarChart1 is null until that method
            // creates it.
            BarChart1.Effects.Add(new GlassEffect());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.BarChart1 = new MindFusion.Charting.WinForms.BarChart();
			((System.ComponentModel.ISupportInitialize)(this.BarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// BarChart1
			// 
			this.BarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.BarChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFFFA1D4");
			this.BarChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFC600F0/0/0/0//0/0/10/");
			this.BarChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#30000000");
			this.BarChart1.BackgroundBrush = new MindFusion.Drawing.LinearGradientBrush("88.37885;#FFFAF0E6;#FFFFFFF0;0;0;0;0;");
			this.BarChart1.Behavior = MindFusion.Charting.Behavior.None;
			this.BarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:90;#FFC000C0;#FFFFC0FF;0;0;0;0;");
			this.BarChart1.Cylinder = true;
			this.BarChart1.Data = new MindFusion.Charting.SeriesCollection("112,84,28,92,37");
			this.BarChart1.DistBtwBars = 10F;
			this.BarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BarChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFFFC1E3");
			this.BarChart1.GridPen = new MindFusion.Drawing.Pen("2/#FFC600F0/0/0/0//0/0/10/");
			this.BarChart1.GridType = MindFusion.Charting.GridType.VertScale;
			this.BarChart1.Horizontal = true;
			this.BarChart1.InnerLabelAlignment = System.Drawing.StringAlignment.Far;
			this.BarChart1.InnerLabelType = MindFusion.Charting.LabelType.Value;
			this.BarChart1.LabelFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.BarChart1.Location = new System.Drawing.Point(0, 0);
			this.BarChart1.Name = "BarChart1";
			this.BarChart1.Offset = 10F;
			this.BarChart1.PlotAreaBrush = new MindFusion.Drawing.LinearGradientBrush("266.8096;#FFEE82EE;#FFFFFFFF;0;0;0;0;");
			this.BarChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFC600F0/0/0/0//0/0/10/");
			this.BarChart1.Size = new System.Drawing.Size(616, 405);
			this.BarChart1.SubTitleFont = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.BarChart1.SubTitleText = "Sales & Marketing Team";
			this.BarChart1.TabIndex = 1;
			this.BarChart1.XAxisSettings.AxisDelta = 20;
			this.BarChart1.XAxisSettings.AxisLength = 270F;
			this.BarChart1.XAxisSettings.DrawTicksUniformly = false;
			this.BarChart1.XAxisSettings.DrawZero = true;
			this.BarChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.BarChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Value;
			this.BarChart1.XAxisSettings.MaxValue = 120;
			this.BarChart1.XAxisSettings.MinValue = 0;
			this.BarChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Float;
			this.BarChart1.XAxisSettings.TitleLabel = "Hours Spent Working on the Project";
			this.BarChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.BarChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BarChart1.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			this.BarChart1.Y2AxisSettings.DrawTicksUniformly = false;
			this.BarChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.BarChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.BarChart1.YAxisSettings.DrawTicksUniformly = false;
			this.BarChart1.YAxisSettings.DrawZero = false;
			this.BarChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.BarChart1.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.String;
			this.BarChart1.YAxisSettings.TitleLabel = "Employee Name";
			this.BarChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.BarChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BarChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this.BarChart1.YLabels = new MindFusion.Charting.LabelsCollection("Mary, John, Melissa, David,Bill");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(616, 405);
			this.Controls.Add(this.BarChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Working Hours";
			((System.ComponentModel.ISupportInitialize)(this.BarChart1)).EndInit();
			this.ResumeLayout(false);
		}

		[STAThread]
		static void Main()
		{
			// Blocks until the form closes.
			Application.Run(new MainForm());
		}
	}
}
