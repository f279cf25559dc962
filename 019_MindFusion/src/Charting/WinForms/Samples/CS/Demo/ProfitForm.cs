/*
 * Reads the Day, Profit and Costs columns of the Profit table, ordered by day, from Sales.mdb in
 * the executable's folder. It shows them twice: as a two-line chart with the days as X labels, and
 * as a horizontal bar chart with the days as Y labels. Both charts get the same profit and costs
 * lists, so the series order Profit then Costs must match the legend labels and colours set in
 * InitializeComponent.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// The profit and costs on each reporting day, read from the Profit table of Sales.mdb: a
	/// line chart above and a horizontal bar chart below, both labelled with the dates.
	/// </summary>
	public class ProfitForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.Windows.Forms.Splitter splitter1;
		private MindFusion.Charting.WinForms.BarChart barChart1;
		private System.ComponentModel.Container components = null;

		public ProfitForm()
		{
			InitializeComponent();

			string dir = Path.GetDirectoryName(Application.ExecutablePath);
			OleDbConnection connection = new OleDbConnection(
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Sales.mdb"));
			OleDbDataAdapter adapter = new OleDbDataAdapter();
			adapter.SelectCommand = new OleDbCommand("SELECT Day, Profit, Costs FROM Profit ORDER BY Day", connection);
			DataSet data = new DataSet();
			// Fill opens the closed connection itself and closes it again when done.
			adapter.Fill(data);

			ArrayList days = new ArrayList();
			ArrayList profit = new ArrayList();
			ArrayList costs = new ArrayList();
			foreach (DataRow row in data.Tables[0].Rows)
			{
				// The dates are shown as short date strings.
				days.Add(Convert.ToDateTime(row["Day"]).ToShortDateString());
				profit.Add(Convert.ToDouble(row["Profit"]));
				costs.Add(Convert.ToDouble(row["Costs"]));
			}

			// Each inner list is one series with one value per row, in the same order as days, so
			// the labels line up with the points.
			lineChart1.YData = new ArrayList(new object[] { profit, costs });
			lineChart1.XLabels = days;
			lineChart1.UpdateChart();

			barChart1.Data = new ArrayList(new object[] { profit, costs });
			// Because the bars run horizontally, the day labels go on the Y axis, which is set to
			// CustomLabels.
			barChart1.YLabels = days;
			barChart1.UpdateChart();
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
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF228B22/2/0/0//0/0/10/,n:0/#FFB22222/2/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lineChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lineChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("Profit,Costs");
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FF228B22,s:#FFB22222");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Circle,Square");
			this.lineChart1.Size = new System.Drawing.Size(592, 225);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleText = "Profit and costs (thousand USD)";
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.CustomLabels;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 225);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(592, 4);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// barChart1
			// 
			this.barChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF228B22,s:#FFB22222");
			this.barChart1.Depth3D = 10F;
			this.barChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart1.GridType = MindFusion.Charting.GridType.Vertical;
			this.barChart1.Horizontal = true;
			this.barChart1.LegendLabels = new MindFusion.Charting.StringCollection("Profit,Costs");
			this.barChart1.Name = "barChart1";
			this.barChart1.Size = new System.Drawing.Size(592, 224);
			this.barChart1.TabIndex = 2;
			this.barChart1.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.CustomLabels;
			// 
			// ProfitForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.barChart1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.lineChart1);
			this.Name = "ProfitForm";
			this.Text = "DateTime values";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
