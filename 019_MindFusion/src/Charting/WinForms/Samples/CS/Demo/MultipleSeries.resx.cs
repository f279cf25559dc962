/*
 * This is the designer half of the form. InitializeComponent builds a horizontal split with the
 * line chart and its controls on top and the bar chart and its layout radio buttons below. It
 * hooks each event handler, and BeginInit/EndInit bracket the chart setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Drawing;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	public partial class MultipleSeries : Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleSeries));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.lineChart1 = new LineChart();
			this.label1 = new System.Windows.Forms.Label();
			this.cbSort = new System.Windows.Forms.ComboBox();
			this.btnLineChartAdd = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbnStacked = new System.Windows.Forms.RadioButton();
			this.rbnInRows = new System.Windows.Forms.RadioButton();
			this.rbInColumns = new System.Windows.Forms.RadioButton();
			this.barChart1 = new BarChart();
			this.btnAddSeries = new System.Windows.Forms.Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.checkBox1);
			this.splitContainer1.Panel1.Controls.Add(this.lineChart1);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.cbSort);
			this.splitContainer1.Panel1.Controls.Add(this.btnLineChartAdd);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer1.Panel2.Controls.Add(this.barChart1);
			this.splitContainer1.Panel2.Controls.Add(this.btnAddSeries);
			this.splitContainer1.Size = new System.Drawing.Size(734, 506);
			this.splitContainer1.SplitterDistance = 244;
			this.splitContainer1.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(342, 15);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(66, 17);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "Stacked";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lineChart1.BackColor = System.Drawing.SystemColors.Control;
				this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
				this.lineChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lineChart1.BackgroundImage")));
				this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#C3FF0000,s:#C332CD32,s:#C387CEEB,s:#C3BA55D3,s:#C3FFA500,s:#C3FFFF00,s:#C3F0E68C,s:#C3A9A9A9");
				this.lineChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("lineChart1.ChartImage")));
				this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection(resources.GetString("lineChart1.ChartPens"));
			this.lineChart1.LineType = LineTypes.Curve;
			this.lineChart1.Location = new System.Drawing.Point(3, 50);
			this.lineChart1.Name = "lineChart1";
				this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
				this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
				this.lineChart1.Shapes = new ShapeCollection("Rhombus");
				this.lineChart1.ShapeSizes = new DoubleCollection("15");
			this.lineChart1.Size = new System.Drawing.Size(731, 191);
			this.lineChart1.TabIndex = 3;
			this.lineChart1.XAxisSettings.AxisLength = 500F;
				this.lineChart1.XAxisSettings.DivMarkerAlignment = StringAlignment.Center;
				this.lineChart1.XAxisSettings.DivMarkerLength = 6F;
			this.lineChart1.XAxisSettings.LabelType = AxisLabelType.Numeric;
			this.lineChart1.XData = new SeriesCollection("1,2,3,4");
				this.lineChart1.YAxisSettings.AxisDelta = 10D;
			this.lineChart1.YAxisSettings.AxisLength = 300F;
				this.lineChart1.YAxisSettings.DivMarkerAlignment = StringAlignment.Center;
				this.lineChart1.YAxisSettings.DivMarkerLength = 6F;
			this.lineChart1.YData = new SeriesCollection("45,64,18.2,33.03");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(144, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Sort series by:";
			// 
			// cbSort
			// 
			this.cbSort.FormattingEnabled = true;
			this.cbSort.Items.AddRange(new object[] {
									"Max Number",
									"None",
									"Sum"});
			this.cbSort.Location = new System.Drawing.Point(233, 13);
			this.cbSort.Name = "cbSort";
			this.cbSort.Size = new System.Drawing.Size(87, 21);
			this.cbSort.TabIndex = 1;
			this.cbSort.Text = "None";
			this.cbSort.SelectedIndexChanged += new System.EventHandler(this.cbSort_SelectedIndexChanged);
			// 
			// btnLineChartAdd
			// 
			this.btnLineChartAdd.Location = new System.Drawing.Point(34, 12);
			this.btnLineChartAdd.Name = "btnLineChartAdd";
			this.btnLineChartAdd.Size = new System.Drawing.Size(75, 23);
			this.btnLineChartAdd.TabIndex = 0;
			this.btnLineChartAdd.Text = "Add Series";
			this.btnLineChartAdd.UseVisualStyleBackColor = true;
			this.btnLineChartAdd.Click += new System.EventHandler(this.btnLineChartAdd_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbnStacked);
			this.groupBox1.Controls.Add(this.rbnInRows);
			this.groupBox1.Controls.Add(this.rbInColumns);
			this.groupBox1.Location = new System.Drawing.Point(129, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(279, 44);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Layout";
			// 
			// rbnStacked
			// 
			this.rbnStacked.AutoSize = true;
			this.rbnStacked.Location = new System.Drawing.Point(202, 19);
			this.rbnStacked.Name = "rbnStacked";
			this.rbnStacked.Size = new System.Drawing.Size(65, 17);
			this.rbnStacked.TabIndex = 5;
			this.rbnStacked.Text = "Stacked";
			this.rbnStacked.UseVisualStyleBackColor = true;
			this.rbnStacked.CheckedChanged += new System.EventHandler(this.rbnStacked_CheckedChanged);
			// 
			// rbnInRows
			// 
			this.rbnInRows.AutoSize = true;
			this.rbnInRows.Location = new System.Drawing.Point(117, 19);
			this.rbnInRows.Name = "rbnInRows";
			this.rbnInRows.Size = new System.Drawing.Size(64, 17);
			this.rbnInRows.TabIndex = 4;
			this.rbnInRows.Text = "In Rows";
			this.rbnInRows.UseVisualStyleBackColor = true;
			this.rbnInRows.CheckedChanged += new System.EventHandler(this.rbnInRows_CheckedChanged);
			// 
			// rbInColumns
			// 
			this.rbInColumns.AutoSize = true;
			this.rbInColumns.Checked = true;
			this.rbInColumns.Location = new System.Drawing.Point(18, 19);
			this.rbInColumns.Name = "rbInColumns";
			this.rbInColumns.Size = new System.Drawing.Size(77, 17);
			this.rbInColumns.TabIndex = 3;
			this.rbInColumns.TabStop = true;
			this.rbInColumns.Text = "In Columns";
			this.rbInColumns.UseVisualStyleBackColor = true;
			this.rbInColumns.CheckedChanged += new System.EventHandler(this.rbInColumns_CheckedChanged);
			// 
			// barChart1
			// 
			this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.barChart1.BackColor = System.Drawing.SystemColors.Control;
				this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
				this.barChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("barChart1.BackgroundImage")));
			this.barChart1.BarSeriesLayout = BarSeriesLayout.Clustered;
			this.barChart1.BarType = BarType.HorizontalRectangles;
				this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#C3FF0000,s:#C332CD32,s:#C387CEEB,s:#C3BA55D3,s:#C3FFA500,s:#C3FFFF00,s:#C3F0E68C,s:#C3A9A9A9");
				this.barChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("barChart1.ChartImage")));
				this.barChart1.ClusterLabels = new StringCollection("");
			this.barChart1.Data = new SeriesCollection("100,60,90.5,73.33");
				this.barChart1.InnerLabels = new LabelsCollection("");
			this.barChart1.Location = new System.Drawing.Point(3, 56);
			this.barChart1.MultiColored = true;
			this.barChart1.Name = "barChart1";
			this.barChart1.Offset = 5F;
				this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.barChart1.Size = new System.Drawing.Size(731, 199);
			this.barChart1.TabIndex = 2;
				this.barChart1.TopLabels = new LabelsCollection("");
			this.barChart1.XAxisSettings.LabelType = AxisLabelType.Custom;
			this.barChart1.XLabels = new LabelsCollection("March,April,May,June");
			this.barChart1.YAxisSettings.AxisDelta = 10D;
			// 
			// btnAddSeries
			// 
			this.btnAddSeries.Location = new System.Drawing.Point(34, 13);
			this.btnAddSeries.Name = "btnAddSeries";
			this.btnAddSeries.Size = new System.Drawing.Size(75, 23);
			this.btnAddSeries.TabIndex = 0;
			this.btnAddSeries.Text = "Add Series";
			this.btnAddSeries.UseVisualStyleBackColor = true;
			this.btnAddSeries.Click += new System.EventHandler(this.btnAddSeries_Click);
			// 
			// MultipleSeries
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(734, 506);
			this.Controls.Add(this.splitContainer1);
			this.Name = "MultipleSeries";
			this.Text = "Multiple Series";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private IContainer components;
		private SplitContainer splitContainer1;
		private Label label1;
		private ComboBox cbSort;
		private Button btnLineChartAdd;
		private LineChart lineChart1;
		private CheckBox checkBox1;
		private Button btnAddSeries;
		private BarChart barChart1;
		private RadioButton rbInColumns;
		private GroupBox groupBox1;
		private RadioButton rbnStacked;
		private RadioButton rbnInRows;
	}
}
