namespace MindFusion.Charting.WinForms.Samples.CS.LineHitTester
{
	partial class MainForm
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private MindFusion.Charting.WinForms.PieChart pieChart1;
		private System.Windows.Forms.Label label1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.pieChart1 = new MindFusion.Charting.WinForms.PieChart();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.lineChart1.Behavior = MindFusion.Charting.Behavior.XYPlot;
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/3/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.FontName = "Verdana";
			this.lineChart1.GridBrush = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFF5F5F5;0;0;0;0;");
			this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFF5F5F5/0/0/0//0/0/10/");
			this.lineChart1.GridType = MindFusion.Charting.GridType.HorzVertLines;
			this.lineChart1.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.lineChart1.Labels = new MindFusion.Charting.LabelsCollection("2005,2006,2007,2008,2009,2010");
			this.lineChart1.LabelType = MindFusion.Charting.LabelType.CustomText;
			this.lineChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Location = new System.Drawing.Point(0, 0);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FF98FB98");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this.lineChart1.Size = new System.Drawing.Size(376, 291);
			this.lineChart1.SubTitleFont = new System.Drawing.Font("Verdana", 14F);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleFont = new System.Drawing.Font("Verdana", 16F);
			this.lineChart1.XAxisSettings.AxisDelta = 1;
			this.lineChart1.XAxisSettings.AxisLength = 250F;
			this.lineChart1.XAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
			this.lineChart1.XAxisSettings.DivMarkerLength = 5F;
			this.lineChart1.XAxisSettings.DrawTicksUniformly = false;
			this.lineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.MinMaxValue;
			this.lineChart1.XAxisSettings.MaxValue = 7;
			this.lineChart1.XAxisSettings.MinValue = 0;
			this.lineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F);
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("1,2,3,4,5,6");
			this.lineChart1.Y2AxisSettings.DrawTicksUniformly = false;
			this.lineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F);
			this.lineChart1.YAxisSettings.AxisDelta = 5;
			this.lineChart1.YAxisSettings.DrawTicksUniformly = false;
			this.lineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.YAxisSettings.MaxValue = 30;
			this.lineChart1.YAxisSettings.MinValue = 0;
			this.lineChart1.YAxisSettings.TitleLabel = "Sales";
			this.lineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.lineChart1.YAxisSettings.TitleLabelOffset = 20F;
			this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("16,13,19,15,18,19");
			this.lineChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lineChart1_MouseDown);
			// 
			// pieChart1
			// 
			this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFF5EE");
			this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection(resources.GetString("pieChart1.ChartBrushes"));
			this.pieChart1.ChartMargins = new MindFusion.Charting.Margins("10,10,10,30");
			this.pieChart1.Data = new MindFusion.Charting.DoubleCollection("100,23,45,67,19,28,39,26,47,52,68,79");
			this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pieChart1.FontName = "Verdana";
			this.pieChart1.LabelFont = new System.Drawing.Font("Arial", 10F);
			this.pieChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.pieChart1.Location = new System.Drawing.Point(0, 0);
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.OuterLabels = new MindFusion.Charting.StringCollection("January,February,March,April,May,June,July,August,September,October,November,December");
			this.pieChart1.OuterLabelType = MindFusion.Charting.LabelType.CustomText;
			this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
			this.pieChart1.PieType = MindFusion.Charting.PieType.Ring;
			this.pieChart1.Size = new System.Drawing.Size(376, 291);
			this.pieChart1.StartAngle = 270;
			this.pieChart1.SubTitleFont = new System.Drawing.Font("Verdana", 14F);
			this.pieChart1.TabIndex = 1;
			this.pieChart1.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.pieChart1.TitleText = "Year 2001";
			this.pieChart1.Visible = false;
			this.pieChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pieChart1_MouseDown);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.GhostWhite;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Location = new System.Drawing.Point(0, 291);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(376, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Click on a scatter to see a detailed chart for the year.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.GhostWhite;
			this.ClientSize = new System.Drawing.Size(376, 307);
			this.Controls.Add(this.pieChart1);
			this.Controls.Add(this.lineChart1);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Line Hit-Tester";
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
