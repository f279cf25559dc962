/*
 * Shows one docked radar chart, set up in polar style with two six-value data series and six outer
 * labels, and runs it as the application's main window.
 */
namespace MindFusion.Charting.WinForms.Samples.CS.PolarSample
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MainForm : System.Windows.Forms.Form
	{
		#region Designer genereted code
		internal MindFusion.Charting.WinForms.RadarChart RadarChart1;

		private System.ComponentModel.Container components;

		public MainForm()
		{
			InitializeComponent();
		}

		//Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// The components field is never assigned here, so this null check skips its disposal.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.RadarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			((System.ComponentModel.ISupportInitialize)(this.RadarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// RadarChart1
			// 
			this.RadarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.RadarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection("n:2/#FF9E9090/1.2/0/0//0/0/10/,n:2/#FF9E9090/1.2/0/0//0/0/10/,n:2/#FF9E" +
				"9090/1.2/0/0//0/0/10/");
			this.RadarChart1.Angles = new MindFusion.Charting.SeriesCollection("34,120,170");
			this.RadarChart1.Background3D = System.Drawing.Color.Gainsboro;
			this.RadarChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFEBE9E9");
			this.RadarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("");
			this.RadarChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.RadarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#96096909/2/0/0//0/0/10/,n:0/#96CA1616/2/0/0//0/0/10/");
			this.RadarChart1.Data = new MindFusion.Charting.SeriesCollection("2.27,3.15,8.21,6.27,7.19,5.09;6.27,8.02,4.15,3.82,5.74,2.12");
			this.RadarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadarChart1.FontName = "Verdana";
			this.RadarChart1.InnerAxisPen = new MindFusion.Drawing.Pen("2/#FF9E9090/1.2/0/0//0/0/10/");
			this.RadarChart1.InnerAxisPosition = MindFusion.Charting.Position.Outside;
			this.RadarChart1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.RadarChart1.LegendFont = new System.Drawing.Font("Verdana", 12F);
			this.RadarChart1.Location = new System.Drawing.Point(0, 0);
			this.RadarChart1.MaxValue = 10;
			this.RadarChart1.Name = "RadarChart1";
			this.RadarChart1.OuterAxisPen = new MindFusion.Drawing.Pen("0/#FF9E9090/1.2/0/0//0/0/10/");
			this.RadarChart1.OuterLabels = new MindFusion.Charting.StringCollection("Team 1,Team 2,Team 3,Team 4,Team 5,Team 6");
			this.RadarChart1.RadarStyle = ((MindFusion.Charting.RadarStyle)((MindFusion.Charting.RadarStyle.OuterAndInnerLabels | MindFusion.Charting.RadarStyle.Segments)));
			this.RadarChart1.RadarType = MindFusion.Charting.RadarType.Polar;
			this.RadarChart1.SegmentBrushes = new MindFusion.Drawing.BrushCollection("s:#FFF5F5F5");
			this.RadarChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FF00FF00,s:#FFFFC0C0");
			this.RadarChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#96096909/1/0/0//0/0/10/,n:0/#96CA1616/1/0/0//0/0/10/");
			this.RadarChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus,Rhombus");
			this.RadarChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("13,13");
			this.RadarChart1.Size = new System.Drawing.Size(424, 397);
			this.RadarChart1.SortSeriesBy = MindFusion.Charting.SortSeriesBy.None;
			this.RadarChart1.Span = 2;
			this.RadarChart1.SubTitleFont = new System.Drawing.Font("Verdana", 14F);
			this.RadarChart1.TabIndex = 1;
			this.RadarChart1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.RadarChart1.TitleOffset = 25;
			this.RadarChart1.TitleText = "Polar Sample";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 397);
			this.Controls.Add(this.RadarChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Polar Sample";
			((System.ComponentModel.ISupportInitialize)(this.RadarChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//The main entry point for the application.
		[STAThread]
		private static void Main() 
		{
			// Run blocks until this form closes.
			Application.Run(new MainForm());
		}
	}
}
