/*
 * Builds three designer-configured charts: two bar charts side by side above a curved line chart,
 * using nested split containers. Every value, label and brush comes from strings set at design
 * time. Page pairs a name with a view count, and PageComparer sorts Pages by ascending view count.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion;
using MindFusion.Drawing;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Summary description for PagesForm.
	/// </summary>
	public class PagesForm : System.Windows.Forms.Form
	{
		private LinearGradientBrush br = null;
		private LinearGradientBrush brOver = null;
		private bool mouseOverBar = false;
		private bool mouseOverBar1 = false;
		private double[] topLabels;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private MindFusion.Charting.WinForms.BarChart barChart1;
		private MindFusion.Charting.WinForms.BarChart barChart2;
		private MindFusion.Charting.WinForms.LineChart lineChart1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor does nothing beyond the designer setup, so all chart content is fixed in
		/// InitializeComponent.
		/// </summary>
		public PagesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagesForm));
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
			this.barChart2 = new MindFusion.Charting.WinForms.BarChart();
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barChart2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(0, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 550);
			this.splitter2.TabIndex = 3;
			this.splitter2.TabStop = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lineChart1);
			this.splitContainer1.Size = new System.Drawing.Size(618, 550);
			this.splitContainer1.SplitterDistance = 290;
			this.splitContainer1.TabIndex = 4;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.barChart1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.barChart2);
			this.splitContainer2.Size = new System.Drawing.Size(618, 290);
			this.splitContainer2.SplitterDistance = 306;
			this.splitContainer2.TabIndex = 0;
			// 
			// barChart1
			// 
			this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF7F7F7");
			this.barChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#5A000000");
			this.barChart1.BackColor = System.Drawing.SystemColors.Control;
			this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.barChart1.Behavior = MindFusion.Charting.Behavior.AllButtons;
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:0;#FFC0FFC0;#FF8FBC8B;0;0;0;0;,l:0;#FFFFE0C0;#FFFFC080;0;0;0;0;,l:0;#FFC0C0FF;#F" +
				"F708090;0;0;0;0;,l:0;#FFFFC0FF;#FFC000C0;0;0;0;0;,l:0;#FFF5F5DC;#FFEEE8AA;0;0;0;0;" +
				",l:0;#FFAFEEEE;#FF5F9EA0;0;0;0;0;");
			this.barChart1.ClusterLabels = new MindFusion.Charting.StringCollection("");
			this.barChart1.Data = new MindFusion.Charting.SeriesCollection("90,-60,90.5,73.33,-58,78");
			this.barChart1.Depth3D = 10;
			this.barChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFEBEBEB");
			this.barChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
			this.barChart1.GridType = MindFusion.Charting.GridType.Solid;
			this.barChart1.InnerLabels = new MindFusion.Charting.LabelsCollection("");
			this.barChart1.Location = new System.Drawing.Point(0, 0);
			this.barChart1.MultiColored = true;
			this.barChart1.Name = "barChart1";
			this.barChart1.Offset = 5;
			this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.barChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
			this.barChart1.Size = new System.Drawing.Size(306, 290);
			this.barChart1.TabIndex = 0;
			this.barChart1.TopLabels = new MindFusion.Charting.LabelsCollection("");
			this.barChart1.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June,July,August");
			this.barChart1.YAxisSettings.AxisDelta = 10;
			this.barChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			// 
			// barChart2
			// 
			this.barChart2.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart2.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF7F7F7");
			this.barChart2.BackColor = System.Drawing.SystemColors.Control;
			this.barChart2.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.barChart2.BarType = MindFusion.Charting.BarType.ConeCluster;
			this.barChart2.Behavior = MindFusion.Charting.Behavior.RectangleZoom;
			this.barChart2.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:0;#FFC0FFC0;#FF8FBC8B;0;0;0;0;,l:0;#FFFFE0C0;#FFFFC080;0;0;0;0;,l:0;#FFC0C0FF;#F" +
				"F708090;0;0;0;0;,l:0;#FFFFC0FF;#FFC000C0;0;0;0;0;,l:0;#FFF5F5DC;#FFEEE8AA;0;0;0;0;" +
				",l:0;#FFAFEEEE;#FF5F9EA0;0;0;0;0;");
			this.barChart2.ClusterLabels = new MindFusion.Charting.StringCollection("");
			this.barChart2.Data = new MindFusion.Charting.SeriesCollection("22,-18,-35,45,19,58");
			this.barChart2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart2.GridBrush = new MindFusion.Drawing.SolidBrush("#FFEBEBEB");
			this.barChart2.GridPen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
			this.barChart2.GridType = MindFusion.Charting.GridType.HorzSolid;
			this.barChart2.Horizontal = true;
			this.barChart2.InnerLabels = new MindFusion.Charting.LabelsCollection("");
			this.barChart2.Location = new System.Drawing.Point(0, 0);
			this.barChart2.MultiColored = true;
			this.barChart2.Name = "barChart2";
			this.barChart2.Offset = 5;
			this.barChart2.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.barChart2.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
			this.barChart2.Size = new System.Drawing.Size(308, 290);
			this.barChart2.TabIndex = 0;
			this.barChart2.TopLabels = new MindFusion.Charting.LabelsCollection("");
			this.barChart2.XAxisSettings.AxisDelta = 10;
			this.barChart2.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Numeric;
			this.barChart2.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.barChart2.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			this.barChart2.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Literal;
			this.barChart2.YLabels = new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun");
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF7F7F7");
			this.lineChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#5A000000");
			this.lineChart1.BackColor = System.Drawing.SystemColors.Control;
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.lineChart1.Behavior = ((MindFusion.Charting.Behavior)((MindFusion.Charting.Behavior.AllButtons | MindFusion.Charting.Behavior.RectangleZoom)));
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF000000/1/0/0/l:0;#FF90EE90;#FF66CDAA;0;0;0;0;/0/0/10/,n:0/#FFBA55D3/1/0/0//" +
				"0/0/10/");
			this.lineChart1.Curve = true;
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFEBEBEB");
			this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
			this.lineChart1.GridType = MindFusion.Charting.GridType.Solid;
			this.lineChart1.LineType = ((MindFusion.Charting.LineTypes)((MindFusion.Charting.LineTypes.Connected | MindFusion.Charting.LineTypes.ErrorBars)));
			this.lineChart1.Location = new System.Drawing.Point(0, 0);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF,s:#FFD8BFD8");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF000000/1/0/0/l:0;#FF90EE90;#FF66CDAA;0;0;0;0;/0/0/10/,n:0/#FFBA55D3/1/0/0//" +
				"0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Circle,Circle");
			this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("7,7");
			this.lineChart1.Size = new System.Drawing.Size(618, 256);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.XAxisSettings.AxisLength = 600;
			this.lineChart1.XAxisSettings.RotationAngle = 30F;
			this.lineChart1.XAxisSettings.SingleSeriesLabels = false;
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("-35,-16,22,40,65,78;-20,-10,35,48,60,82");
			this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("58,12,-56,-20,14,22;-23,-56,30,45,-29,70");
			// 
			// PagesForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(621, 550);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.splitter2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PagesForm";
			this.Text = "Popular pages";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barChart2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// A Page holds a name and a view count that cannot change after construction.
		/// </summary>
		class Page 
		{
			private string _name;
			private int _views;

			public Page(string name, int views)
			{
				_name = name;
				_views = views;
			}

			public string Name 
			{ 
				get { return _name; }
			}

			public int Views
			{ 
				get { return _views; }
			}
		}

		class PageComparer : IComparer
		{
			private ArrayList _list;

			public PageComparer(ArrayList list)
			{
				_list = list;
			}

			/// <summary>
			/// Both arguments are cast to Page, so any other object, including null, throws here.
			/// The result is -1, 0 or 1; for example, 40 views against 75 gives -1.
			/// </summary>
			public int Compare (object x, object y)
			{
				int l = ((Page)x).Views;
				int r = ((Page)y).Views;

				// Explicit comparisons are used instead of returning l - r, which could overflow
				// when l and r have opposite signs and large magnitudes.
				if (l < r)
					return -1;
				else
				{
					if (l > r)
						return 1;
					else
						return 0;
				}
			}
		}

	}

}
