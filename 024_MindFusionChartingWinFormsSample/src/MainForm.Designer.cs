using System;
using System.ComponentModel;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Drawing;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.VB.BarChart
{
	public class MainForm : System.Windows.Forms.Form{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.Label Label1{
			get { return _Label1; }
			set { _Label1 = value; }
		}
		private System.Windows.Forms.TrackBar _depth;
		internal virtual System.Windows.Forms.TrackBar depth{
			get { return _depth; }
			set{
				if (_depth != null)
					_depth.Scroll -= new EventHandler(depth_Scroll);
				_depth = value;
				if (_depth != null)
					_depth.Scroll += new EventHandler(depth_Scroll);
			}
		}
		private MindFusion.Charting.WinForms.BarChart _barChart;
		internal virtual MindFusion.Charting.WinForms.BarChart barChart{
			get { return _barChart; }
			set { _barChart = value; }
		}
		private System.Windows.Forms.TrackBar _grid;
		internal virtual System.Windows.Forms.TrackBar grid{
			get { return _grid; }
			set{
				if (_grid != null)
					_grid.Scroll -= new EventHandler(grid_Scroll);
				_grid = value;
				if (_grid != null)
					_grid.Scroll += new EventHandler(grid_Scroll);
			}
		}
		private System.Windows.Forms.Label _gridSlider;
		internal virtual System.Windows.Forms.Label gridSlider{
			get { return _gridSlider; }
			set { _gridSlider = value; }
		}
		private System.Windows.Forms.TrackBar _barWidth;
		internal virtual System.Windows.Forms.TrackBar barWidth{
			get { return _barWidth; }
			set{
				if (_barWidth != null)
					_barWidth.Scroll -= new EventHandler(barWidth_Scroll);
				_barWidth = value;
				if (_barWidth != null)
					_barWidth.Scroll += new EventHandler(barWidth_Scroll);
			}
		}
		private System.Windows.Forms.Label _Label2;
		internal virtual System.Windows.Forms.Label Label2{
			get { return _Label2; }
			set { _Label2 = value; }
		}
		private System.Windows.Forms.TrackBar _distBtwBars;
		internal virtual System.Windows.Forms.TrackBar distBtwBars{
			get { return _distBtwBars; }
			set{
				if (_distBtwBars != null)
					_distBtwBars.Scroll -= new EventHandler(distBtwBars_Scroll);
				_distBtwBars = value;
				if (_distBtwBars != null)
					_distBtwBars.Scroll += new EventHandler(distBtwBars_Scroll);
			}
		}
		private System.Windows.Forms.Label _Label3;
		internal virtual System.Windows.Forms.Label Label3{
			get { return _Label3; }
			set { _Label3 = value; }
		}
		private System.Windows.Forms.Label _Label4;
		internal virtual System.Windows.Forms.Label Label4{
			get { return _Label4; }
			set { _Label4 = value; }
		}
		private System.Windows.Forms.TrackBar _yaxLength;
		internal virtual System.Windows.Forms.TrackBar yaxLength{
			get { return _yaxLength; }
			set{
				if (_yaxLength != null)
					_yaxLength.Scroll -= new EventHandler(TrackBar1_Scroll);
				_yaxLength = value;
				if (_yaxLength != null)
					_yaxLength.Scroll += new EventHandler(TrackBar1_Scroll);
			}
		}
		private System.Windows.Forms.TrackBar _yaxMax;
		internal virtual System.Windows.Forms.TrackBar yaxMax{
			get { return _yaxMax; }
			set{
				if (_yaxMax != null)
					_yaxMax.Scroll -= new EventHandler(yaxMax_Scroll);
				_yaxMax = value;
				if (_yaxMax != null)
					_yaxMax.Scroll += new EventHandler(yaxMax_Scroll);
			}
		}
		private System.Windows.Forms.Label _Label5;
		internal virtual System.Windows.Forms.Label Label5{
			get { return _Label5; }
			set { _Label5 = value; }
		}
		private System.Windows.Forms.TrackBar _maxLegWidth;
		internal virtual System.Windows.Forms.TrackBar maxLegWidth{
			get { return _maxLegWidth; }
			set{
				if (_maxLegWidth != null)
					_maxLegWidth.Scroll -= new EventHandler(maxLegWidth_Scroll);
				_maxLegWidth = value;
				if (_maxLegWidth != null)
					_maxLegWidth.Scroll += new EventHandler(maxLegWidth_Scroll);
			}
		}
		private System.Windows.Forms.Label _Label6;
		internal virtual System.Windows.Forms.Label Label6{
			get { return _Label6; }
			set { _Label6 = value; }
		}
		private System.Windows.Forms.TrackBar _offset;
		internal virtual System.Windows.Forms.TrackBar offset{
			get { return _offset; }
			set{
				if (_offset != null)
					_offset.Scroll -= new EventHandler(offset_Scroll);
				_offset = value;
				if (_offset != null)
					_offset.Scroll += new EventHandler(offset_Scroll);
			}
		}
		private System.Windows.Forms.Label _Label7;
		internal virtual System.Windows.Forms.Label Label7{
			get { return _Label7; }
			set { _Label7 = value; }
		}
		private System.Windows.Forms.TrackBar _tbOffset3D;
		internal virtual System.Windows.Forms.TrackBar tbOffset3D{
			get { return _tbOffset3D; }
			set{
				if (_tbOffset3D != null)
					_tbOffset3D.Scroll -= new EventHandler(tbOffset3D_Scroll);
				_tbOffset3D = value;
				if (_tbOffset3D != null)
					_tbOffset3D.Scroll += new EventHandler(tbOffset3D_Scroll);
			}
		}
		private System.Windows.Forms.Label _Label9;
		internal virtual System.Windows.Forms.Label Label9{
			get { return _Label9; }
			set { _Label9 = value; }
		}
		private System.Windows.Forms.Label _Label8;
		internal virtual System.Windows.Forms.Label Label8{
			get { return _Label8; }
			set { _Label8 = value; }
		}
		[STAThread()]
		public static void Main(){
			Application.Run(new MainForm());
		}
		public MainForm(){
			Load += new EventHandler(MainForm_Load);
			InitializeComponent();
		}
		protected override void Dispose(bool disposing){
			if (disposing){
				if (!(components == null))
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.barChart = new MindFusion.Charting.WinForms.BarChart();
            this.Label1 = new System.Windows.Forms.Label();
            this.depth = new System.Windows.Forms.TrackBar();
            this.grid = new System.Windows.Forms.TrackBar();
            this.gridSlider = new System.Windows.Forms.Label();
            this.barWidth = new System.Windows.Forms.TrackBar();
            this.Label2 = new System.Windows.Forms.Label();
            this.distBtwBars = new System.Windows.Forms.TrackBar();
            this.Label3 = new System.Windows.Forms.Label();
            this.yaxLength = new System.Windows.Forms.TrackBar();
            this.Label4 = new System.Windows.Forms.Label();
            this.yaxMax = new System.Windows.Forms.TrackBar();
            this.Label5 = new System.Windows.Forms.Label();
            this.maxLegWidth = new System.Windows.Forms.TrackBar();
            this.Label6 = new System.Windows.Forms.Label();
            this.offset = new System.Windows.Forms.TrackBar();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.tbOffset3D = new System.Windows.Forms.TrackBar();
            this.Label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.barChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distBtwBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLegWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOffset3D)).BeginInit();
            this.SuspendLayout();
            // 
            // barChart
            // 
            this.barChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.barChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barChart.BackColor = System.Drawing.Color.LightCyan;
            this.barChart.BackgroundBrush = ((MindFusion.Drawing.Brush)(new MindFusion.Drawing.SolidBrush("#FFE0FFFF")));
            this.barChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40,s:#FF1111FF");
            this.barChart.Data = new MindFusion.Charting.SeriesCollection("100,60,90.5,73.33");
            this.barChart.Depth3D = 15F;
            this.barChart.DistBtwSeries = 0F;
            this.barChart.GridPen = new MindFusion.Drawing.Pen("0/#FF000000/1/0/0//0/0/10/");
            this.barChart.GridType = MindFusion.Charting.GridType.Horizontal;
            this.barChart.GridWidth = 10F;
            this.barChart.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
            this.barChart.Location = new System.Drawing.Point(5, 0);
            this.barChart.Name = "barChart";
            this.barChart.Offset = 20F;
            this.barChart.PlotAreaBrush = null;
            this.barChart.ResizeType = MindFusion.Charting.ResizeType.BothClipText;
            this.barChart.Size = new System.Drawing.Size(699, 316);
            this.barChart.SubTitleFont = new System.Drawing.Font("Times New Roman", 12F);
            this.barChart.SubTitleText = "Subtitle";
            this.barChart.TabIndex = 0;
            this.barChart.TitleText = "Title";
            this.barChart.XAxisSettings.LabelSpan = 0F;
            this.barChart.XAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
            this.barChart.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
            this.barChart.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
            this.barChart.Y2AxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
            this.barChart.YAxisSettings.AxisLength = 200F;
            this.barChart.YAxisSettings.MaxValue = 100;
            this.barChart.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
            // 
            // Label1
            // 
            this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label1.Location = new System.Drawing.Point(12, 330);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(72, 16);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Depth3D:";
            // 
            // depth
            // 
            this.depth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.depth.AutoSize = false;
            this.depth.Location = new System.Drawing.Point(84, 330);
            this.depth.Maximum = 80;
            this.depth.Minimum = 2;
            this.depth.Name = "depth";
            this.depth.Size = new System.Drawing.Size(144, 45);
            this.depth.TabIndex = 2;
            this.depth.TickFrequency = 10;
            this.depth.Value = 15;
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grid.AutoSize = false;
            this.grid.Location = new System.Drawing.Point(84, 370);
            this.grid.Maximum = 40;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(144, 45);
            this.grid.TabIndex = 4;
            this.grid.TickFrequency = 10;
            this.grid.Value = 10;
            // 
            // gridSlider
            // 
            this.gridSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gridSlider.Location = new System.Drawing.Point(12, 378);
            this.gridSlider.Name = "gridSlider";
            this.gridSlider.Size = new System.Drawing.Size(72, 16);
            this.gridSlider.TabIndex = 3;
            this.gridSlider.Text = "GridWidth:";
            // 
            // barWidth
            // 
            this.barWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.barWidth.AutoSize = false;
            this.barWidth.Location = new System.Drawing.Point(84, 418);
            this.barWidth.Maximum = 100;
            this.barWidth.Minimum = 5;
            this.barWidth.Name = "barWidth";
            this.barWidth.Size = new System.Drawing.Size(144, 45);
            this.barWidth.TabIndex = 6;
            this.barWidth.TickFrequency = 10;
            this.barWidth.Value = 30;
            // 
            // Label2
            // 
            this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label2.Location = new System.Drawing.Point(12, 426);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(72, 16);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "BarWidth:";
            // 
            // distBtwBars
            // 
            this.distBtwBars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.distBtwBars.AutoSize = false;
            this.distBtwBars.Location = new System.Drawing.Point(84, 466);
            this.distBtwBars.Maximum = 40;
            this.distBtwBars.Minimum = 1;
            this.distBtwBars.Name = "distBtwBars";
            this.distBtwBars.Size = new System.Drawing.Size(144, 45);
            this.distBtwBars.TabIndex = 8;
            this.distBtwBars.TickFrequency = 10;
            this.distBtwBars.Value = 20;
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label3.Location = new System.Drawing.Point(12, 474);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(72, 16);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "DistBtwBars:";
            // 
            // yaxLength
            // 
            this.yaxLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.yaxLength.AutoSize = false;
            this.yaxLength.Location = new System.Drawing.Point(348, 322);
            this.yaxLength.Maximum = 250;
            this.yaxLength.Minimum = 100;
            this.yaxLength.Name = "yaxLength";
            this.yaxLength.Size = new System.Drawing.Size(144, 45);
            this.yaxLength.TabIndex = 10;
            this.yaxLength.TickFrequency = 10;
            this.yaxLength.Value = 200;
            // 
            // Label4
            // 
            this.Label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label4.Location = new System.Drawing.Point(244, 330);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(84, 16);
            this.Label4.TabIndex = 9;
            this.Label4.Text = "YAxis - Length:";
            // 
            // yaxMax
            // 
            this.yaxMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.yaxMax.AutoSize = false;
            this.yaxMax.Location = new System.Drawing.Point(348, 370);
            this.yaxMax.Maximum = 300;
            this.yaxMax.Minimum = 100;
            this.yaxMax.Name = "yaxMax";
            this.yaxMax.Size = new System.Drawing.Size(144, 45);
            this.yaxMax.TabIndex = 12;
            this.yaxMax.TickFrequency = 10;
            this.yaxMax.Value = 100;
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label5.Location = new System.Drawing.Point(244, 378);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(104, 16);
            this.Label5.TabIndex = 11;
            this.Label5.Text = "YAxis - MaxValue:";
            // 
            // maxLegWidth
            // 
            this.maxLegWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.maxLegWidth.AutoSize = false;
            this.maxLegWidth.Location = new System.Drawing.Point(348, 418);
            this.maxLegWidth.Maximum = 200;
            this.maxLegWidth.Minimum = 50;
            this.maxLegWidth.Name = "maxLegWidth";
            this.maxLegWidth.Size = new System.Drawing.Size(144, 45);
            this.maxLegWidth.TabIndex = 14;
            this.maxLegWidth.TickFrequency = 10;
            this.maxLegWidth.Value = 100;
            // 
            // Label6
            // 
            this.Label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label6.Location = new System.Drawing.Point(244, 426);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(96, 16);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "LegendWidth:";
            // 
            // offset
            // 
            this.offset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.offset.AutoSize = false;
            this.offset.Location = new System.Drawing.Point(348, 466);
            this.offset.Maximum = 60;
            this.offset.Name = "offset";
            this.offset.Size = new System.Drawing.Size(144, 45);
            this.offset.TabIndex = 16;
            this.offset.TickFrequency = 10;
            this.offset.Value = 20;
            // 
            // Label7
            // 
            this.Label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label7.Location = new System.Drawing.Point(260, 474);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(56, 16);
            this.Label7.TabIndex = 15;
            this.Label7.Text = "Offset:";
            // 
            // Label8
            // 
            this.Label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label8.BackColor = System.Drawing.Color.White;
            this.Label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label8.Location = new System.Drawing.Point(508, 322);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(192, 184);
            this.Label8.TabIndex = 17;
            this.Label8.Text = "This sample demonstrates the effect of various numerical properties upon the chart" +
                " appearance. Drag a slider to see how the respective property value changes the c" +
                "hart above.";
            // 
            // tbOffset3D
            // 
            this.tbOffset3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbOffset3D.AutoSize = false;
            this.tbOffset3D.LargeChange = 10;
            this.tbOffset3D.Location = new System.Drawing.Point(348, 517);
            this.tbOffset3D.Maximum = 30;
            this.tbOffset3D.Name = "tbOffset3D";
            this.tbOffset3D.Size = new System.Drawing.Size(144, 45);
            this.tbOffset3D.SmallChange = 2;
            this.tbOffset3D.TabIndex = 19;
            this.tbOffset3D.TickFrequency = 2;
            this.tbOffset3D.Value = 5;
            // 
            // Label9
            // 
            this.Label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label9.Location = new System.Drawing.Point(260, 517);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(56, 16);
            this.Label9.TabIndex = 18;
            this.Label9.Text = "Offset3D:";
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(708, 581);
            this.Controls.Add(this.tbOffset3D);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.offset);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.maxLegWidth);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.yaxMax);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.yaxLength);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.distBtwBars);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.barWidth);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.gridSlider);
            this.Controls.Add(this.depth);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.barChart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MindFusion.Charting Sample: BarChart";
            ((System.ComponentModel.ISupportInitialize)(this.barChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distBtwBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLegWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOffset3D)).EndInit();
            this.ResumeLayout(false);

		}

		private void depth_Scroll(object sender, EventArgs e){
			barChart.Depth3D = depth.Value;
		}

		private void grid_Scroll(object sender, EventArgs e){
			barChart.GridWidth = grid.Value;
		}

		private void barWidth_Scroll(object sender, EventArgs e){
			barChart.BarWidth = barWidth.Value;
		}

		private void distBtwBars_Scroll(object sender, EventArgs e){
			barChart.DistBtwBars = distBtwBars.Value;
		}

		private void TrackBar1_Scroll(object sender, EventArgs e){
			barChart.YAxisSettings.AxisLength = yaxLength.Value;
		}

		private void yaxMax_Scroll(object sender, EventArgs e){
			barChart.YAxisSettings.MaxValue = yaxMax.Value;
		}

		private void MainForm_Load(object sender, EventArgs e){
			barChart.LegendLabels.Add("Legend label");
			barChart.ChartBrushes.Clear();
			barChart.ChartBrushes.Add(new LinearGradientBrush(Color.Green, Color.LightCyan, 60.0F));
			barChart.ChartBrushes.Add(new LinearGradientBrush(Color.Red, Color.Pink, 60.0F));
			barChart.ChartBrushes.Add(new LinearGradientBrush(Color.Yellow, Color.LightYellow, 60.0F));
			barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush("#FF1111FF"));
			barChart.UpdateChart();
		}

		private void maxLegWidth_Scroll(object sender, EventArgs e){
			barChart.LegendWidth = maxLegWidth.Value;
		}

		private void offset_Scroll(object sender, EventArgs e){
			barChart.Offset = offset.Value;
		}

		private void tbOffset3D_Scroll(object sender, EventArgs e){
			barChart.Offset3D = tbOffset3D.Value;
		}
	}
}
