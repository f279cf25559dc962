/*
 * Lays out a line, bar, pie and radar chart in a two-by-two grid built from nested split
 * containers. Clicking a chart opens that chart's own wizard, and the wizards share no state with
 * each other.
 */
namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;

	// Show an introduction to the wizards.
	public class VisitorsForm : Form
	{
        /// <summary>
        /// Split horizontally into a top half holding splitContainer2 (line and bar charts) and a
        /// bottom half holding splitContainer3 (pie and radar charts).
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private LineChart lineChart1;
        private BarChart barChart1;
        private PieChart pieChart1;
        private RadarChart radarChart1;
		private Container components = null;
		
		public VisitorsForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitorsForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lineChart1 = new LineChart();
            this.barChart1 = new BarChart();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.pieChart1 = new PieChart();
            this.radarChart1 = new RadarChart();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(623, 503);
            this.splitContainer1.SplitterDistance = 238;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lineChart1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.barChart1);
            this.splitContainer2.Size = new System.Drawing.Size(623, 238);
            this.splitContainer2.SplitterDistance = 310;
            this.splitContainer2.TabIndex = 0;
            // 
            // lineChart1
            // 
            this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.lineChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.lineChart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFF0FF");
            this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF000000/4/0/0/s:#FFBA55D3/0/0/10/");
            this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineChart1.FontName = "Tahoma";
            this.lineChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
            this.lineChart1.GridPen = new MindFusion.Drawing.Pen("2/#FFC8C8C8/0/0/0//0/0/10/");
            this.lineChart1.GridType = GridType.Y;
            this.lineChart1.Location = new System.Drawing.Point(0, 0);
            this.lineChart1.Name = "lineChart1";
            this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFC8C8C8/0/0/0//0/0/10/");
            this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFD8BFD8");
            this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FFBA55D3/0/0/0//0/0/10/");
            this.lineChart1.Shapes = ((System.Collections.IList)(new MindFusion.Charting.ShapeCollection("Rhombus")));
            this.lineChart1.ShapeSizes = ((System.Collections.IList)(new MindFusion.Charting.DoubleCollection("25")));
            this.lineChart1.Size = new System.Drawing.Size(310, 238);
            this.lineChart1.TabIndex = 0;
            this.lineChart1.XAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
            this.lineChart1.XAxisSettings.DivMarkerLength = 4F;
            this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Values;
            this.lineChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
            this.lineChart1.XData = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("100,20,80.5,53.33,45")));
            this.lineChart1.YAxisSettings.AxisDelta = 10;
            this.lineChart1.YAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
            this.lineChart1.YAxisSettings.DivMarkerLength = 4F;
            this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
            this.lineChart1.YData = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("45,64,18.2,33.03,78")));
            this.lineChart1.Click += new System.EventHandler(this.lineChart1_Click);
            // 
            // barChart1
            // 
            this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.barChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.barChart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(235)))));
            this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFEBE3FB");
            this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("h:4;#FFADD8E6;#FFF0FFFF,h:2;#FFDEB887;#FFF5F5DC,h:3;#FF2E8B57;#FF98FB98,h:1;#FFBA55D3;#FFD8BFD8,h:42;#FFFFD700;#FFFFFACD");
            this.barChart1.Data = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("100,60,90.5,73.33,68")));
            this.barChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barChart1.FontName = "Tahoma";
            this.barChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
            this.barChart1.GridPen = new MindFusion.Drawing.Pen("2/#FFC8C8C8/0/0/0//0/0/10/");
            this.barChart1.GridType = GridType.Y;
            this.barChart1.Location = new System.Drawing.Point(0, 0);
            this.barChart1.MultiColored = true;
            this.barChart1.Name = "barChart1";
            this.barChart1.Offset = 5F;
            this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.barChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFC8C8C8/0/0/0//0/0/10/");
            this.barChart1.Size = new System.Drawing.Size(309, 238);
            this.barChart1.TabIndex = 0;
            this.barChart1.XLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Feb,Mar,Apr,May,Jun")));
            this.barChart1.Click += new System.EventHandler(this.barChart1_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.pieChart1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.radarChart1);
            this.splitContainer3.Size = new System.Drawing.Size(623, 261);
            this.splitContainer3.SplitterDistance = 310;
            this.splitContainer3.TabIndex = 0;
            // 
            // pieChart1
            // 
            this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.pieChart1.BackColor = System.Drawing.Color.LavenderBlush;
            this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFEBE3FB");
            this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("h:4;#FFADD8E6;#FFF0FFFF,h:2;#FFDEB887;#FFF5F5DC,h:3;#FF2E8B57;#FF98FB98,h:1;#FFBA55D3;#FFD8BFD8,h:42;#FFFFD700;#FFFFFACD");
            this.pieChart1.Data = ((System.Collections.IList)(new MindFusion.Charting.DoubleCollection("100,60,90.5,73.33,12.8")));
            this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pieChart1.FontName = "Tahoma";
            this.pieChart1.InnerLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("")));
            this.pieChart1.LabelFont = new System.Drawing.Font("Tahoma", 12F);
            this.pieChart1.Location = new System.Drawing.Point(0, 0);
            this.pieChart1.MultiColored = true;
            this.pieChart1.Name = "pieChart1";
            this.pieChart1.OuterLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("Feb,Mar,Apr,May,Jun")));
            this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
            this.pieChart1.Size = new System.Drawing.Size(310, 261);
            this.pieChart1.TabIndex = 0;
            this.pieChart1.Click += new System.EventHandler(this.pieChart1_Click);
            // 
            // radarChart1
            // 
            this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.radarChart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.radarChart1.Background3D = System.Drawing.Color.Silver;
            this.radarChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFEBFF");
            this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFD8BFD8,s:#FFE6E6FA");
            this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#96C000C0/2.5/0/0//0/0/10/,n:0/#968080FF/3/0/0//0/0/10/");
            this.radarChart1.Data = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("90,60.5,73.33,22.18,52.8,34;28,39,69,56,41,33")));
            this.radarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radarChart1.FontName = "Tahoma";
            this.radarChart1.InnerAxisPosition = MindFusion.Charting.Position.BottomInside;
            this.radarChart1.InnerLabelFormat = MindFusion.Charting.NumberFormat.Integer;
            this.radarChart1.Location = new System.Drawing.Point(0, 0);
            this.radarChart1.Name = "radarChart1";
            this.radarChart1.OuterAxisLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("Jan,Feb,Mar,Apr,May,Jun")));
            this.radarChart1.OuterLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("")));
            this.radarChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.radarChart1.RadarStyle = MindFusion.Charting.RadarStyle.Pointed;
            this.radarChart1.SectionBrushes = new MindFusion.Drawing.BrushCollection("s:#FFF5F5F5,s:#FFF0F0F0");
            this.radarChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFD8BFD8,s:#FFE6E6FA");
            this.radarChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#96C000C0/1/0/0//0/0/10/,n:0/#968080FF/1/0/0//0/0/10/");
            this.radarChart1.Shapes = ((System.Collections.IList)(new MindFusion.Charting.ShapeCollection("Rhombus,Square")));
            this.radarChart1.ShapeSizes = ((System.Collections.IList)(new MindFusion.Charting.DoubleCollection("12,12")));
            this.radarChart1.Size = new System.Drawing.Size(309, 261);
            this.radarChart1.SpiderWeb = true;
            this.radarChart1.TabIndex = 0;
            this.radarChart1.Click += new System.EventHandler(this.radarChart1_Click);
            // 
            // VisitorsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(623, 503);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VisitorsForm";
            this.Text = "Chart Wizards";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
            this.ResumeLayout(false);
		}

        /// <summary>
        /// Each of the four handlers is wired to its chart's Click event in InitializeComponent and
        /// calls RunWizard on that one chart.
        /// </summary>
        private void lineChart1_Click(object sender, System.EventArgs e)
        {
            lineChart1.RunWizard();
        }

        private void barChart1_Click(object sender, System.EventArgs e)
        {
            barChart1.RunWizard();
        }

        private void pieChart1_Click(object sender, System.EventArgs e)
        {
            pieChart1.RunWizard();
        }

        private void radarChart1_Click(object sender, System.EventArgs e)
        {
            radarChart1.RunWizard();
        }
	}
}
