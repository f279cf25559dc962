/*
 * A window filled by one bar chart of three seven-value series, configured in InitializeComponent
 * and shown by Main.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Chocolates
{
	public class MainForm : Form
	{
		private BarChart barChart1;
		private Container components;
		
		public MainForm()
		{			
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not when called from a
			// finalizer.
			if ( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			barChart1 = new BarChart();
			((ISupportInitialize)(this.barChart1)).BeginInit();
			this.SuspendLayout();
			// barChart1
			this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(100)), ((System.Byte)(187)), ((System.Byte)(187)), ((System.Byte)(187))));
			this.barChart1.BackColor = System.Drawing.SystemColors.Control;
			this.barChart1.BarSeriesLayout = MindFusion.Charting.BarSeriesLayout.Cluster;
			this.barChart1.BarType = MindFusion.Charting.BarType.Vertical;
			this.barChart1.BarWidth = 35f;
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:360;#9BB38C8C;#9BD8C5C5;0;0;0;0;,l:90;#9BCC66FF;#9BECC4FF;0;0;0;0;,l:90;#9B7EE2B3;#9BC6F2DD;0;0;0;0;");
			this.barChart1.ClusterLabels = new StringCollection("");
			this.barChart1.Cylinder = true;
			this.barChart1.CylinderTension = 40;
			this.barChart1.Data = new SeriesCollection("2012,1572,1065,125,718,2492,2006;2317,3743,3909,3216,1921,2446,3402;4515,2918,2617,2817,2524,1017,4809");
			this.barChart1.DistBtwBars = 30f;
			this.barChart1.DistBtwSeries = 30f;
			this.barChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart1.FontName = "Verdana";
			this.barChart1.GridBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(245)), ((System.Byte)(245)), ((System.Byte)(245))));
			this.barChart1.GridPen = new MindFusion.Drawing.Pen("1/#FF8D8D8D/1/0/0//0/0/10/");
			this.barChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.barChart1.InnerLabels = new LabelsCollection("");
			this.barChart1.LabelFont = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.LegendBackgroundBrush = new MindFusion.Drawing.LinearGradientBrush("272.4059;#FFFFFFFF;#FFD8E4F8;0;0;0;0;");
			this.barChart1.LegendBorderMargin = 5f;
			this.barChart1.LegendFont = new System.Drawing.Font("Tahoma", 11F);
			this.barChart1.LegendLabels = new StringCollection("1st - 4th Grade, 5th - 12th Grade, College");
			this.barChart1.Location = new System.Drawing.Point(0, 0);
			this.barChart1.MultiColored = false;
			this.barChart1.Name = "barChart1";
			this.barChart1.Offset = 20f;
			this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF787878/0/0/0//0/0/10/");
			this.barChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.barChart1.Size = new System.Drawing.Size(560, 459);
			this.barChart1.SubTitleFont = new System.Drawing.Font("Tahoma", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.SubTitleText = "D. K. Private School";
			this.barChart1.TabIndex = 0;
			this.barChart1.TitleFont = new System.Drawing.Font("Tahoma", 15F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.TitleText = "Favourite Chocolate Desserts";
			this.barChart1.TopLabelFormat = MindFusion.Charting.NumberFormat.Integer;
			this.barChart1.TopLabelOffset = 15f;
			this.barChart1.TopLabels = new LabelsCollection("");
			this.barChart1.TopLabelType = MindFusion.Charting.LabelType.Percentage;
			this.barChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.barChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.barChart1.XAxisSettings.RotationAngle = 30f;
			this.barChart1.XAxisSettings.TitleLabel = "Chocolate Trademark";
			this.barChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.barChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.XAxisSettings.TitleLabelOffset = 15f;
			this.barChart1.XLabels = new LabelsCollection("TopChoco, Teddy, J&M Bar, Serena, Eden, Chokie, Best Bar");
			this.barChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.barChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.barChart1.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F);
			this.barChart1.YAxisSettings.AxisDelta = 500D;
			this.barChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.barChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.barChart1.YAxisSettings.MaxValue = 5000D;
			this.barChart1.YAxisSettings.MinValue = 0;
			this.barChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
			this.barChart1.YAxisSettings.TitleLabel = "Count of Students";
			this.barChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.barChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.YAxisSettings.TitleLabelOffset = 12f;
			this.barChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Hor;
	
			// MainForm
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 459);
			this.Controls.Add(this.barChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Chocolates";
			((ISupportInitialize)(this.barChart1)).EndInit();
			this.ResumeLayout(false);

		}
		
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}
	}
}
