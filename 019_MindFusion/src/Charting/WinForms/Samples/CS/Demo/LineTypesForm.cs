/*
 * Plots three exchange-rate series over twelve months on a fixed 0.8 to 1.7 scale, with a top
 * panel that switches the line type and the point shapes. Selecting index 0 in the constructor
 * raises SelectedIndexChanged, so the chart starts as a polyline.
 */
using System;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A line chart of three exchange rates over a year, with controls for the line type and the
	/// point shapes.
	/// </summary>
	public class CurrenciesForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbLineType;
		private System.Windows.Forms.CheckBox cbShapes;
		private System.ComponentModel.Container components = null;

		public CurrenciesForm()
		{
			InitializeComponent();
			cbLineType.SelectedIndex = 0;
		}

		/// <summary>
		/// Indexes follow the order of the items added in InitializeComponent; any other index
		/// leaves LineType unchanged.
		/// </summary>
		private void cbLineType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (cbLineType.SelectedIndex)
			{
				case 0:
					lineChart1.LineType = LineTypes.Polyline;
					break;
				case 1:
					lineChart1.LineType = LineTypes.Spline;
					break;
				case 2:
					lineChart1.LineType = LineTypes.Area;
					break;
			}
		}

		private void cbShapes_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checked sets a collection of three shapes; unchecked sets an empty collection in its
			// place.
			lineChart1.Shapes = cbShapes.Checked ?
				new ShapeCollection("Circle,Square,Rhombus") : new ShapeCollection("");
		}

		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent()
		{
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cbLineType = new System.Windows.Forms.ComboBox();
			this.cbShapes = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#804682B4,s:#80FFA500,s:#803CB371");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF4682B4/2/0/0//0/0/10/,n:0/#FFFFA500/2/0/0//0/0/10/,n:0/#FF3CB371/2/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("EUR,GBP,CHF");
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.Size = new System.Drawing.Size(592, 413);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleText = "US Dollar for one unit of the currency";
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.CustomLabels;
			this.lineChart1.XLabels = new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec");
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("1.43,1.37,1.36,1.34,1.26,1.22,1.28,1.31,1.36,1.39,1.37,1.32;1.62,1.56,1.50,1.53,1.46,1.48,1.52,1.57,1.58,1.59,1.58,1.56;0.97,0.93,0.94,0.93,0.87,0.88,0.95,0.97,1.02,1.04,1.02,1.05");
			this.lineChart1.YAxisSettings.MinValue = 0.8;
			this.lineChart1.YAxisSettings.MaxValue = 1.7;
			this.lineChart1.YAxisSettings.AxisDelta = 0.1;
			this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Fixed;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbLineType);
			this.panel1.Controls.Add(this.cbShapes);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 40);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Line type:";
			// 
			// cbLineType
			// 
			this.cbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLineType.Items.AddRange(new object[] { "Polyline", "Spline", "Area" });
			this.cbLineType.Location = new System.Drawing.Point(70, 9);
			this.cbLineType.Name = "cbLineType";
			this.cbLineType.Size = new System.Drawing.Size(100, 21);
			this.cbLineType.TabIndex = 0;
			this.cbLineType.SelectedIndexChanged += new System.EventHandler(this.cbLineType_SelectedIndexChanged);
			// 
			// cbShapes
			// 
			this.cbShapes.Location = new System.Drawing.Point(190, 10);
			this.cbShapes.Name = "cbShapes";
			this.cbShapes.Size = new System.Drawing.Size(100, 20);
			this.cbShapes.TabIndex = 1;
			this.cbShapes.Text = "Point shapes";
			this.cbShapes.CheckedChanged += new System.EventHandler(this.cbShapes_CheckedChanged);
			// 
			// CurrenciesForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.lineChart1);
			this.Controls.Add(this.panel1);
			this.Name = "CurrenciesForm";
			this.Text = "Line Types";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
