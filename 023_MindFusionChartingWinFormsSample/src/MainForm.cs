/*
 * Shows snowfall figures as a 3D bar chart, with combo boxes that pick the year, the bar type and
 * a row or column layout. The constructor builds three four-month series in inches and a matching
 * set in centimeters, then starts on one year in Single3D. Each selection handler rewrites the
 * chart's data, label kinds and axis titles, then calls UpdateChart. The year and layout handlers
 * read the chart's current BarType, so their effect depends on what the chart-type handler last
 * set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using MindFusion.Charting;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.Snowfall
{
	public class MainForm : System.Windows.Forms.Form
	{
		private BarChart chart;
		private System.Windows.Forms.Label periodLabel;
		private System.Windows.Forms.ComboBox years;
		private System.Windows.Forms.Label type;
		private System.Windows.Forms.ComboBox chartType;
		/// <summary>
		/// One double[4] per year. The list index matches Years and the year combo items, and the
		/// element order matches Months.
		/// </summary>
		private System.Collections.ArrayList data;
        /// <summary>
        /// Same shape as data, with each value multiplied by 2.54 for the secondary axis; for
        /// example 4.8 becomes 12.192.
        /// </summary>
        private System.Collections.ArrayList data_Y2;
		private string[] Months;
		private string[] Years;
        /// <summary>
        /// Indexed by the chart-type combo's selected index: 0 is Single3D, 1 is DataGroups3D and 2
        /// is Clustered3D.
        /// </summary>
        private string[] Descriptions;

		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Label layoutLabel;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();

		    data = new System.Collections.ArrayList(4);            
			data_Y2 = new System.Collections.ArrayList(4);
            // Rows are 2008, 2009 and 2010 in that order, and columns run Nov, Dec, Jan, Feb.
            data.Add(new double[4] {4.8,12.6,22.3,23});
            data.Add(new double[4] {3,11.1,21.3,26.1});
            data.Add(new double[4] {7.2,11.3,9.8,23.4});
			// Each row gets a new array, so converting to centimeters leaves the inch values in
			// data untouched.
			foreach(double[] o in data)
			{
				double[] Item = new double[4];
				int i = 0;
				foreach(double k in o)
				{
					double tmp = (double)k;
					Item[i] = tmp * 2.54;
					i++;
				}
				data_Y2.Add(Item);
			}

			Years = new string[3] {"2008","2009","2010"};
			Months = new string[4] {"Nov","Dec","Jan","Feb"};
			Descriptions = new string[3] {"3D bar chart. Data for the chart is set with one array. Bars are drawn in the same order as the value they refer to.", 
                "Data for DataGroups charts are set with several data arrays. Each series correspond to one data array.",
				"Data for clusterd bars is set with several data arrays. One value from each data array is taken in order to build the clusters."};

			// Setting SelectedIndex raises the SelectedIndexChanged handlers wired in
			// InitializeComponent. The years box must be filled and selected first, because the
			// chart-type handler indexes data by years.SelectedIndex and reads years.SelectedItem.
			years.Items.AddRange(new object[] {2008,2009,2010});
			years.SelectedIndex = 0;

			chartType.Items.AddRange(new object[] {"Single3D","DataGroups3D","Clustered3D"});
			chartType.SelectedIndex = 0;

			// Replaces the designer's multi-series data, and its single Y2 value, with the first
			// year's array.
			chart.Data.Clear();
			chart.Data = (double[])data[0];            
			chart.Y2Data = (double[])data_Y2[0];
			chart.YAxisSettings.TitleLabel = "in inches";
			chart.Y2AxisSettings.TitleLabel = "in centimeters";
			descriptionLabel.Text = "3D bar chart. Data for the chart is set with one array. Bars are drawn in the same order as the value they refer to.";

			this.BackColor = Color.FromArgb(242,243,252);
			chart.BackColor = Color.FromArgb(242,243,252);

			chart.LabelFont = new Font("Verdana",9);
			// UpdateChart rebuilds the chart from the new settings, and Invalidate then forces a
			// repaint.
			chart.UpdateChart();
			chart.Invalidate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.chart = new MindFusion.Charting.WinForms.BarChart();
			this.periodLabel = new System.Windows.Forms.Label();
			this.years = new System.Windows.Forms.ComboBox();
			this.type = new System.Windows.Forms.Label();
			this.chartType = new System.Windows.Forms.ComboBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.layoutLabel = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
			this.SuspendLayout();
			// 
			// chart
			// 
			this.chart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.chart.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.chart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF2F3FC");
			this.chart.Behavior = MindFusion.Charting.WinForms.Behavior.Default;
			this.chart.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:360;#FFD31DB3;#FFF9A3EA;0;0;0;0;,l:360;#FFF8F626;#FFFDFCB9;0;0;0;0;,l:360;#FF0F8D47" +
				";#FF42F614;0;0;0;0;,l:360;#FF1634EA;#FFBDC6F9;0;0;0;0;");
			this.chart.Data = new MindFusion.Charting.SeriesCollection("4.8,12.6,22.3,23;3,11.1,21.3,26.1;7.2,11.3,9.8,23.4");
			this.chart.Depth3D = 15;
			this.chart.DistBtwBars = 10;
			this.chart.Location = new System.Drawing.Point(8, 56);
			this.chart.Name = "chart";
			this.chart.Offset = 20;
			this.chart.Size = new System.Drawing.Size(584, 376);
			this.chart.TabIndex = 0;
			this.chart.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chart.TitleText = "Snowfall Statistics";
			this.chart.XAxisSettings.DrawTicksUniformly = false;
			this.chart.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.chart.XAxisSettings.RotationAngle = 35;
			this.chart.XAxisSettings.TitleLabel = "For the year 2009";
			this.chart.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.chart.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 9.75F);
			this.chart.XAxisSettings.TitleLabelOffset = 15;
			this.chart.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			this.chart.Y2AxisSettings.DrawTicksUniformly = false;
			this.chart.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.chart.Y2AxisSettings.TitleLabel = "In centimeters";
			this.chart.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.chart.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 9.75F);
			this.chart.Y2AxisSettings.TitleLabelOffset = 15;
			this.chart.Y2AxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
			this.chart.Y2Data = new MindFusion.Charting.SeriesCollection("60");
			this.chart.YAxisSettings.DrawTicksUniformly = false;
			this.chart.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.chart.YAxisSettings.TitleLabel = "In inches";
			this.chart.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.chart.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 9.75F);
			this.chart.YAxisSettings.TitleLabelOffset = 10;
			this.chart.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
			// 
			// periodLabel
			// 
			this.periodLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.periodLabel.Location = new System.Drawing.Point(16, 16);
			this.periodLabel.Name = "periodLabel";
			this.periodLabel.Size = new System.Drawing.Size(48, 16);
			this.periodLabel.TabIndex = 1;
			this.periodLabel.Text = "Period";
			// 
			// years
			// 
			this.years.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.years.Location = new System.Drawing.Point(70, 13);
			this.years.Name = "years";
			this.years.Size = new System.Drawing.Size(112, 22);
			this.years.TabIndex = 2;
			this.years.SelectedIndexChanged += new System.EventHandler(this.years_SelectedIndexChanged);
			// 
			// type
			// 
			this.type.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.type.Location = new System.Drawing.Point(202, 16);
			this.type.Name = "type";
			this.type.Size = new System.Drawing.Size(80, 16);
			this.type.TabIndex = 3;
			this.type.Text = "Chart type";
			// 
			// chartType
			// 
			this.chartType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chartType.Location = new System.Drawing.Point(288, 13);
			this.chartType.Name = "chartType";
			this.chartType.Size = new System.Drawing.Size(121, 22);
			this.chartType.TabIndex = 4;
			this.chartType.Text = "type";
			this.chartType.SelectedIndexChanged += new System.EventHandler(this.chartType_SelectedIndexChanged);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.descriptionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.descriptionLabel.Location = new System.Drawing.Point(8, 448);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(584, 32);
			this.descriptionLabel.TabIndex = 5;
			this.descriptionLabel.Text = "3D bar chart. Data for the chart is set with one array. Bars are drawn in the sam" +
				"e order as the value they refer to.";
			// 
			// layoutLabel
			// 
			this.layoutLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.layoutLabel.Location = new System.Drawing.Point(418, 16);
			this.layoutLabel.Name = "layoutLabel";
			this.layoutLabel.Size = new System.Drawing.Size(56, 23);
			this.layoutLabel.TabIndex = 6;
			this.layoutLabel.Text = "Layout";
			// 
			// comboBox1
			// 
			this.comboBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox1.Items.AddRange(new object[] {
														   "Row",
														   "Column"});
			this.comboBox1.Location = new System.Drawing.Point(480, 13);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(88, 22);
			this.comboBox1.TabIndex = 7;
			this.comboBox1.Text = "Row";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(242, 243, 252);
			this.ClientSize = new System.Drawing.Size(600, 494);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.layoutLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.chartType);
			this.Controls.Add(this.type);
			this.Controls.Add(this.years);
			this.Controls.Add(this.periodLabel);
			this.Controls.Add(this.chart);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Snowfall";
			((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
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

		private void years_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Single3D shows only the chosen year's array, so both axes' data and the custom month
			// labels are reset for it.
			if(chart.BarType == BarType.Single3D)
			{
				chart.Data = (double[])data[years.SelectedIndex];
				chart.Y2Data = (double[])data_Y2[years.SelectedIndex];
				chart.XAxisSettings.TitleLabel = "For year " + years.SelectedItem.ToString();
				chart.XAxisSettings.LabelType = AxisLabelType.Custom;
				chart.XLabels.Clear();
				chart.XLabels.Add(new ArrayList(Months));
				chart.XAxisSettings.RotationAngle = 0;
				chart.TopLabelRotAngle = 0;
				chart.InnerLabelType = LabelType.Series;
				chart.TopLabelType = LabelType.Value;
				descriptionLabel.Text = Descriptions[0];
			}
			else
			{
				// Grouped and clustered types already plot every year, so only the data list is
				// reassigned here.
				chart.Data = data;
			}
			chart.UpdateChart();
			chart.Invalidate();
		}

		private void chartType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each branch sets data, bar type, labels and axis titles as one unit, then shows the
			// matching entry of Descriptions.
			if(chartType.SelectedIndex == 0)
			{
				chart.Data = (double[])data[years.SelectedIndex];
				chart.Y2Data = (double[])data_Y2[years.SelectedIndex];
				chart.BarType = BarType.Single3D;
				// Inner labels left over from the grouped or clustered views are cleared, so they
				// don't carry into the single-series view.
				chart.InnerLabels.Clear();
				chart.XAxisSettings.TitleLabel = "For the year " + years.SelectedItem.ToString();
				chart.YAxisSettings.TitleLabelOrientation = LabelOrientation.Vertical;
				chart.Y2AxisSettings.TitleLabelOrientation = LabelOrientation.Vertical;
				chart.XAxisSettings.LabelType = AxisLabelType.Custom;
				chart.XLabels.Clear();
				chart.XLabels.Add(new ArrayList(Months));
				chart.XAxisSettings.RotationAngle = 0;
				chart.TopLabelRotAngle = 30;
				chart.InnerLabelType = LabelType.Series;
				chart.TopLabelType = LabelType.Value;
				chart.ClusterLabels.Clear();
				chart.UpdateChart();
				descriptionLabel.Text = Descriptions[0];
			}
			else if(chartType.SelectedIndex == 1)
			{
				chart.Data = data;
				chart.Y2Data = data_Y2;
				chart.BarType = BarType.DataGroups3D;
				// In DataGroups3D each group is one year, so the years serve as the group labels.
				chart.ClusterLabels = Years;
				// Layout index 0 is Row, and any other index, including no selection, takes the
				// column branch.
				if(comboBox1.SelectedIndex == 0)
				{
					chart.BarSeriesLayout = BarSeriesLayout.InRow;
					chart.InnerLabels.Clear();
					// One Months list per series, three in all, so each bar is labelled with its
					// month.
					chart.InnerLabels.Add(new ArrayList(Months));
					chart.InnerLabels.Add(new ArrayList(Months));
					chart.InnerLabels.Add(new ArrayList(Months));
					chart.TopLabelRotAngle = 30;
					chart.InnerLabelType = LabelType.Custom;
					chart.TopLabelType = LabelType.Series;
				}
				else
				{
					chart.BarSeriesLayout = BarSeriesLayout.InColumn;
					chart.TopLabelType = LabelType.Value;
					chart.InnerLabelType = LabelType.Value;
					chart.XAxisSettings.LabelType = AxisLabelType.Cluster;
				}
				chart.XAxisSettings.LabelType = AxisLabelType.Custom;
				chart.XAxisSettings.TitleLabel = "";
				chart.XAxisSettings.RotationAngle = 0;
				chart.YAxisSettings.TitleLabelOrientation = LabelOrientation.Horizontal;
				chart.Y2AxisSettings.TitleLabelOrientation = LabelOrientation.Horizontal;
				chart.UpdateChart();
				descriptionLabel.Text = Descriptions[1];
			}
			else if(chartType.SelectedIndex == 2)
			{
				chart.Data = data;
				chart.Y2Data = data_Y2;
				chart.BarType = BarType.Clustered3D;
				if(comboBox1.SelectedIndex == 0)
				{
					chart.BarSeriesLayout = BarSeriesLayout.InRow;
					chart.TopLabelType = LabelType.Path;
					chart.InnerLabels.Clear();
					// Each of the three series gets its year repeated four times, once per bar, so
					// every bar inside a month cluster shows which year it belongs to.
					chart.InnerLabels.Add(new ArrayList(new string[4] {"2008","2008","2008","2008"}));
					chart.InnerLabels.Add(new ArrayList(new string[4] {"2009","2009","2009","2009"}));
					chart.InnerLabels.Add(new ArrayList(new string[4] {"2010","2010","2010","2010"}));
					chart.InnerLabelType = LabelType.Custom;
				}
				else
				{
					chart.BarSeriesLayout = BarSeriesLayout.InColumn;
					chart.TopLabelType = LabelType.Value;
					chart.InnerLabelType = LabelType.Value;
					chart.XAxisSettings.LabelType = AxisLabelType.Cluster;
				}
				chart.XAxisSettings.LabelType = AxisLabelType.Custom;
				chart.YAxisSettings.TitleLabelOrientation = LabelOrientation.Vertical;
				chart.Y2AxisSettings.TitleLabelOrientation = LabelOrientation.Vertical;
				// Here clusters are months, whereas DataGroups3D clusters by year.
				chart.ClusterLabels = Months;
				chart.XAxisSettings.TitleLabel = "";
				chart.TopLabelRotAngle = 0;
				chart.UpdateChart();
					descriptionLabel.Text = Descriptions[2];

			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// test is false only for Single3D. In that case neither branch below runs, and the
			// chart is just refreshed.
			bool test = true;

			if(chart.BarType == BarType.Single3D)
				test = false;

			if(comboBox1.SelectedIndex == 0 && test != false)
			{
				// Series top labels are the default for row layout. The Clustered3D branch then
				// swaps them for Path labels.
				chart.TopLabelType = LabelType.Series;
				if(chart.BarType == BarType.Clustered3D)
				{
					chart.TopLabelType = LabelType.Path;
					chart.InnerLabels.Clear();
					chart.InnerLabels.Add(new ArrayList(new string[4] {"2008","2008","2008","2008"}));
					chart.InnerLabels.Add(new ArrayList(new string[4] {"2009","2009","2009","2009"}));
					chart.InnerLabels.Add(new ArrayList(new string[4] {"2010","2010","2010","2010"}));
					chart.InnerLabelType = LabelType.Custom;
				}
				else if(chart.BarType == BarType.DataGroups3D)
				{
					chart.InnerLabels.Clear();
					chart.InnerLabels.Add(new ArrayList(Months));
					chart.InnerLabels.Add(new ArrayList(Months));
					chart.InnerLabels.Add(new ArrayList(Months));
					chart.InnerLabelType = LabelType.Custom;
					chart.TopLabelType = LabelType.Series;
				}
				// Set after the labels, so the chart's layout and label kinds change together
				// before UpdateChart.
				chart.BarSeriesLayout = BarSeriesLayout.InRow;
			}
			else if(test)
			{
				// Column layout uses values for both the top and inner labels, so the custom year
				// or month inner labels no longer show.
				chart.BarSeriesLayout = BarSeriesLayout.InColumn;
				chart.TopLabelType = LabelType.Value;
				chart.InnerLabelType = LabelType.Value;
				chart.XAxisSettings.LabelType = AxisLabelType.Cluster;
			}
			chart.UpdateChart();
			chart.Invalidate();

		}


	}
}
