/*
 * Shows yearly gross income from the Income table as an area line chart above a pie chart, with
 * both charts bound to the same typed dataset. The constructor builds the controls and then
 * changes the line chart's line type and pens. It then fills the dataset through the OleDb adapter
 * and binds both charts. The button flips the line chart between vertical and horizontal layout by
 * exchanging the axis settings and the X and Y data collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms.Samples.CS.Income
{
	public class MainForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart;
		private MindFusion.Charting.WinForms.PieChart pieChart;
		private System.Data.OleDb.OleDbConnection conn;
		private System.Data.OleDb.OleDbDataAdapter adapter;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private MindFusion.Charting.WinForms.Samples.CS.Income.data data;
		private System.Windows.Forms.Button btReverse;
		private System.Windows.Forms.Splitter splitter;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This overrides the designer's Area-only setting, so the chart draws both the lines
			// and the filled area.
			this.lineChart.LineType =
				MindFusion.Charting.LineTypes.Lines | MindFusion.Charting.LineTypes.Area;
			// The designer's green pen collection is dropped, leaving one light cyan pen for the
			// series.
			this.lineChart.ChartPens.Clear();
			this.lineChart.ChartPens.Add(new MindFusion.Drawing.Pen(Color.LightCyan));

			// The rows must be loaded before DataBind, since both charts read the Income table
			// from this dataset.
			this.adapter.Fill(this.data);
			this.lineChart.DataBind();
			this.pieChart.DataBind();
			// Only the line chart is redrawn here, after its pen and line type changes.
			this.lineChart.UpdateChart();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.lineChart = new MindFusion.Charting.WinForms.LineChart();
			this.data = new MindFusion.Charting.WinForms.Samples.CS.Income.data();
			this.pieChart = new MindFusion.Charting.WinForms.PieChart();
			this.conn = new System.Data.OleDb.OleDbConnection();
			this.adapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.btReverse = new System.Windows.Forms.Button();
			this.splitter = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.lineChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.data)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pieChart)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart
			// 
			this.lineChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.lineChart.BkgrImagePos = ImagePos.AutoStretched;
			this.lineChart.ChartImage = ((System.Drawing.Image)(resources.GetObject("lineChart.ChartImage")));
			this.lineChart.ChartImagePos = ImagePos.Centered;
			this.lineChart.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/1/0/0//0/0/10/");
			this.lineChart.DataMember = "Income";
			this.lineChart.DataSource = this.data;
			this.lineChart.DistBtwSeries = 0F;
			this.lineChart.Dock = System.Windows.Forms.DockStyle.Top;
			this.lineChart.GridPen = new MindFusion.Drawing.Pen("0/#FFC0C0C0/0/0/0//0/0/10/");
			this.lineChart.GridType = MindFusion.Charting.GridType.HorizontalVertical;
			this.lineChart.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lineChart.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart.LineType =
				MindFusion.Charting.LineTypes.Area;
			this.lineChart.Location = new System.Drawing.Point(0, 0);
			this.lineChart.Name = "lineChart";
			this.lineChart.PlotAreaBrush = null;
			this.lineChart.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF000000/0/0/0//0/0/10/");
			this.lineChart.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart.Size = new System.Drawing.Size(696, 264);
			this.lineChart.TabIndex = 0;
			this.lineChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.lineChart.TitleFont = new System.Drawing.Font("Times New Roman", 22F);
			this.lineChart.TitleText = "Gross income";
			this.lineChart.XAxisSettings.AxisLength = 500F;
			this.lineChart.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Automatic;
			this.lineChart.XAxisSettings.MaxValue = 6;
			this.lineChart.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.lineChart.XData = new MindFusion.Charting.SeriesCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			this.lineChart.XDataFields = "id";
			this.lineChart.XLabels = new MindFusion.Charting.LabelsCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			this.lineChart.XLabelsFields = "Year";
			this.lineChart.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart.YAxisSettings.DivisionCoef = 1000D;
			this.lineChart.YAxisSettings.DivisionLabel = "in thousands";
			this.lineChart.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Manual;
			this.lineChart.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.lineChart.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Upward;
			this.lineChart.YData = new MindFusion.Charting.SeriesCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			this.lineChart.YDataFields = "GrossIncm";
			this.lineChart.YLabels = new MindFusion.Charting.LabelsCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			this.lineChart.YLabelsFields = "GrossIncm";
			// 
			// data
			// 
			this.data.DataSetName = "data";
			this.data.Locale = new System.Globalization.CultureInfo("en-US");
			this.data.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// pieChart
			// 
			this.pieChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.pieChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.pieChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("h:35;#FFD8BFD8;#FF00CED1,h:32;#FFF0FFF0;#FFFF0000,h:50;#FFADD8E6;#" +
				"FFE6E6FA,h:13;#FFD8BFD8;#FF7FFF00,h:51;#FFF08080;#FFFFE4C4");
			pieChart.Data = new MindFusion.Charting.DoubleCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			pieChart.DataField = "GrossIncm";
			this.pieChart.DataMember = "Income";
			this.pieChart.DataSource = this.data;
			this.pieChart.Dock = System.Windows.Forms.DockStyle.Fill;
			pieChart.InnerLabelPosition = 70;
			pieChart.InnerLabels = new MindFusion.Charting.StringCollection("");
			pieChart.InnerLabelType = MindFusion.Charting.LabelType.Percents;
			this.pieChart.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.pieChart.Location = new System.Drawing.Point(0, 268);
			this.pieChart.Name = "pieChart";
			pieChart.OuterLabels = new MindFusion.Charting.StringCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			pieChart.OuterLabelsField = "Year";
			pieChart.OuterLabelType = MindFusion.Charting.LabelType.Values;
			pieChart.Pie3DTension = 25;
			this.pieChart.Size = new System.Drawing.Size(696, 282);
			pieChart.StartAngle = 30F;
			this.pieChart.TabIndex = 1;
			this.pieChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// 
			// conn
			// 
			this.conn.ConnectionString = resources.GetString("conn.ConnectionString");
			// 
			// adapter
			// 
			this.adapter.SelectCommand = this.oleDbSelectCommand1;
			this.adapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Income", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("id", "id"),
                        new System.Data.Common.DataColumnMapping("Year", "Year"),
                        new System.Data.Common.DataColumnMapping("GrossIncm", "GrossIncm"),
                        new System.Data.Common.DataColumnMapping("Expr1", "Expr1")})});
			this.oleDbSelectCommand1.CommandText = "SELECT Year AS Expr1, GrossIncm, id, Year FROM Income ORDER BY Year";
			this.oleDbSelectCommand1.Connection = this.conn;
			// 
			// btReverse
			// 
			this.btReverse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btReverse.Location = new System.Drawing.Point(596, 12);
			this.btReverse.Name = "btReverse";
			this.btReverse.Size = new System.Drawing.Size(88, 23);
			this.btReverse.TabIndex = 2;
			this.btReverse.Text = "Reverse axes";
			this.btReverse.UseVisualStyleBackColor = false;
			this.btReverse.Click += new System.EventHandler(this.btReverse_Click);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.Location = new System.Drawing.Point(0, 264);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(696, 4);
			this.splitter.TabIndex = 3;
			this.splitter.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 550);
			this.Controls.Add(this.btReverse);
			this.Controls.Add(this.pieChart);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.lineChart);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Income";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.lineChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.data)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pieChart)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
		}

		private void btReverse_Click(object sender, System.EventArgs e)
		{
			// The current Horizontal flag picks the branch, and each branch sets it to the
			// opposite value, so clicks alternate between the two layouts.
			if (this.lineChart.Horizontal)
			{
				// This branch puts back the designer's vertical layout: an automatic X axis up to
				// 6 at length 500, and manual Y labels in thousands, with the Y length set to 300.
				this.lineChart.Horizontal = false;
				this.lineChart.GridType = GridType.HorizontalVertical;

				this.lineChart.XAxisSettings.LabelType = AxisLabelType.Automatic;
				this.lineChart.XAxisSettings.MaxValue = 6;
				this.lineChart.XAxisSettings.AxisLength = 500;
				this.lineChart.XAxisSettings.DivisionCoef = Double.NaN;
				this.lineChart.XAxisSettings.DivisionLabel = "";

				this.lineChart.YAxisSettings.LabelType = AxisLabelType.Manual;
				this.lineChart.YAxisSettings.DivisionCoef = 1000;
				this.lineChart.YAxisSettings.DivisionLabel = "in thousands";
				this.lineChart.YAxisSettings.MaxValue = Double.NaN;
				this.lineChart.YAxisSettings.AxisLength = 300;

				// The data collections are exchanged through a temporary variable, so each value
				// series moves to the other axis.
				System.Collections.IList XY = this.lineChart.YData;
				this.lineChart.YData = this.lineChart.XData;
				this.lineChart.XData = XY;
				this.lineChart.XLabels = this.lineChart.YLabels;
				this.lineChart.YLabels.Clear();

				// The chart is redrawn with the new axes before the resize behavior is changed.
				this.lineChart.UpdateChart();
				this.lineChart.ResizeType = ResizeType.MoveResizeShapes;
			}
			else
			{
				// This branch mirrors the one above, so the X axis now carries the thousands
				// division and the Y axis becomes the automatic axis up to 6.
				this.lineChart.Horizontal = true;
				this.lineChart.GridType = GridType.VerticalAxis | GridType.VerticalMinor;

				this.lineChart.YAxisSettings.LabelType = AxisLabelType.Automatic;
				this.lineChart.YAxisSettings.MaxValue = 6;
				this.lineChart.YAxisSettings.AxisLength = 300;
				this.lineChart.YAxisSettings.DivisionCoef = Double.NaN;
				this.lineChart.YAxisSettings.DivisionLabel = "";

				this.lineChart.XAxisSettings.LabelType = AxisLabelType.Manual;
				this.lineChart.XAxisSettings.DivisionCoef = 1000;
				this.lineChart.XAxisSettings.DivisionLabel = "in thousands";
				this.lineChart.XAxisSettings.MaxValue = Double.NaN;
				this.lineChart.XAxisSettings.AxisLength = 500;

				System.Collections.IList XY = this.lineChart.YData;
				this.lineChart.YData = this.lineChart.XData;
				this.lineChart.XData = XY;
				this.lineChart.YLabels = this.lineChart.XLabels;
				this.lineChart.XLabels.Clear();

				this.lineChart.UpdateChart();
				// In horizontal layout, resizing is limited to the vertical direction.
				this.lineChart.ResizeType = ResizeType.VerticalResizeOnly;
			}
		}
	}
}
