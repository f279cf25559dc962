/*
 * Opens a window filled by a docked spline line chart of two weekday series. The constructor
 * applies every chart setting through InitializeComponent, and Main runs the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.TeamPerformance
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true; on finalization they are left
			// alone.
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
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFC0C0C0/0/0/0//0/0/10/");
			this.lineChart1.AxisShadowBrush = ((MindFusion.Drawing.Brush)(new MindFusion.Drawing.SolidBrush("#649EABBA")));
			this.lineChart1.BackgroundBrush = ((MindFusion.Drawing.Brush)(new MindFusion.Drawing.SolidBrush("#FFF0F8FF")));
			this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:90;#5AFFFFFF;#5A0000FF;0;0;0;0;,l:90;#5AFFFF80;#5AFFFF00;0;0;0;0;");
			this.lineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,10");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFC0C0FF/1/0/0//0/0/10/,n:0/#FFFFFF80/1/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFA1CDFF/0/0/0//0/0/10/");
			this.lineChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.lineChart1.LabelFont = new System.Drawing.Font("Arial", 7.25F);
			this.lineChart1.LegendAlignment = MindFusion.Charting.Alignment.TopLeft;
			this.lineChart1.LegendBackgroundBrush = ((MindFusion.Drawing.Brush)(new MindFusion.Drawing.LinearGradientBrush("360;#FFF5F5F5;#FFE0FFFF;0;0;0;0;")));
			this.lineChart1.LegendFont = new System.Drawing.Font("Arial", 8.25F);
			this.lineChart1.LegendGridType = MindFusion.Charting.GridType.Crossed;
			this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("Mary\'s sales team ,John\'s sales team ");
			this.lineChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FFA1CDFF/0/0/0//0/0/10/");
			this.lineChart1.LegendPosition = MindFusion.Charting.Position.NW;
			this.lineChart1.LineType = MindFusion.Charting.LineTypes.Spline;
			this.lineChart1.Location = new System.Drawing.Point(0, 0);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.PlotAreaBrush = ((MindFusion.Drawing.Brush)(new MindFusion.Drawing.LinearGradientBrush("360;#FFF5F5F5;#FFE0FFFF;0;0;0;0;")));
			this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFA1CDFF/0/0/0//0/0/10/");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart1.Size = new System.Drawing.Size(485, 360);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.XAxisSettings.AxisLength = 200F;
			this.lineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Arial", 10F);
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Custom;
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("1,3,5,7,9,0;2,4,6,8,10");
			this.lineChart1.XLabels = new MindFusion.Charting.LabelsCollection("Mon,Tue,Wed,Thur,Fri,");
			this.lineChart1.Y2Data = new MindFusion.Charting.SeriesCollection("7,12,21,8,5;3,9,2,18,15");
			this.lineChart1.YAxisSettings.AxisDelta = 10;
			this.lineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Arial", 9F);
			this.lineChart1.YAxisSettings.TitleLabel = "Number of Contracts";
			this.lineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Arial", 10F);
			this.lineChart1.YAxisSettings.TitleLabelOffset = 10F;
			this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("45,64,28.2,33.03,56.16;23,27,14,6,28");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(485, 360);
			this.Controls.Add(this.lineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Team Performance";
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs the single-threaded apartment model on its UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

	}
}
