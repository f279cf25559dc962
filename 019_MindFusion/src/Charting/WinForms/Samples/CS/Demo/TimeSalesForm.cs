/*
 * Charts the monthly sales and client totals read from a Jet database next to the executable, for
 * a month range picked in two combo boxes. Changing either combo box calls updateData. It queries
 * the grouped totals, resets the zoom, and replaces the chart's two series and its custom X
 * labels. The chart's rectangle-zoom behaviour lets the user zoom by dragging, and the two buttons
 * call ZoomOut and ResetZoom.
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
	/// A line chart of the total sales and clients of each month between a start and an end
	/// month, read from Sales.mdb. Dragging a rectangle over the plot zooms in.
	/// </summary>
	public class TimeSalesForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbStart;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbEnd;
		private System.Windows.Forms.Button btnZoomOut;
		private System.Windows.Forms.Button btnResetZoom;
		private System.ComponentModel.Container components = null;

		public TimeSalesForm()
		{
			InitializeComponent();
			for (int month = 1; month <= 12; month++)
			{
				// Items are the twelve months of 2010 in order, so combo index i stands for month
				// i + 1; updateData relies on this mapping.
				string name = new DateTime(2010, month, 1).ToString("MMM yyyy");
				cbStart.Items.Add(name);
				cbEnd.Items.Add(name);
			}
			// The handlers are already wired, so each assignment raises SelectedIndexChanged and
			// calls updateData. The first call returns early because cbEnd has no selection yet.
			cbStart.SelectedIndex = 0;
			cbEnd.SelectedIndex = 11;
		}

		/// <summary>
		/// Reads the monthly totals from the start to the end month into the two series.
		/// </summary>
		private void updateData()
		{
			// Skips the query while either combo box has no selection, as during construction.
			if (cbStart.SelectedIndex < 0 || cbEnd.SelectedIndex < 0)
				return;
			string dir = Path.GetDirectoryName(Application.ExecutablePath);
			OleDbConnection connection = new OleDbConnection(
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Sales.mdb"));
			OleDbCommand command = new OleDbCommand(
				"SELECT Month, Sum(Sales) AS TotalSales, Sum(Clients) AS TotalClients FROM Sales " +
				"WHERE Month >= ? AND Month <= ? GROUP BY Month ORDER BY Month", connection);
			// OleDb binds positional ? parameters in the order they are added, so Start must stay
			// before End. A start month after the end month gives no rows and an empty chart.
			command.Parameters.Add("Start", OleDbType.Date).Value = new DateTime(2010, cbStart.SelectedIndex + 1, 1);
			command.Parameters.Add("End", OleDbType.Date).Value = new DateTime(2010, cbEnd.SelectedIndex + 1, 1);
			OleDbDataAdapter adapter = new OleDbDataAdapter();
			adapter.SelectCommand = command;
			DataSet data = new DataSet();
			adapter.Fill(data);

			ArrayList months = new ArrayList();
			ArrayList sales = new ArrayList();
			ArrayList clients = new ArrayList();
			foreach (DataRow row in data.Tables[0].Rows)
			{
				months.Add(Convert.ToDateTime(row["Month"]).ToString("MMM"));
				sales.Add(Convert.ToDouble(row["TotalSales"]));
				clients.Add(Convert.ToDouble(row["TotalClients"]));
			}
			// The zoom is reset before the data is swapped, so the new range is shown unzoomed.
			lineChart1.ResetZoom();
			// YData holds one list per series, in the same order as the legend labels: sales
			// first, then clients.
			lineChart1.YData = new ArrayList(new object[] { sales, clients });
			lineChart1.XLabels = months;
			lineChart1.UpdateChart();
		}

		private void cbMonth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			updateData();
		}

		private void btnZoomOut_Click(object sender, System.EventArgs e)
		{
			lineChart1.ZoomOut();
		}

		private void btnResetZoom_Click(object sender, System.EventArgs e)
		{
			lineChart1.ResetZoom();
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
			this.cbStart = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbEnd = new System.Windows.Forms.ComboBox();
			this.btnZoomOut = new System.Windows.Forms.Button();
			this.btnResetZoom = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.lineChart1.Behavior = MindFusion.Charting.WinForms.Behavior.RectangleZoom;
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF4682B4/2/0/0//0/0/10/,n:0/#FFDC143C/2/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("Sales (mln USD),Clients");
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.Size = new System.Drawing.Size(592, 413);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleText = "Sales and clients by month";
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.CustomLabels;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbStart);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbEnd);
			this.panel1.Controls.Add(this.btnZoomOut);
			this.panel1.Controls.Add(this.btnResetZoom);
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
			this.label1.Text = "From:";
			// 
			// cbStart
			// 
			this.cbStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStart.Location = new System.Drawing.Point(50, 9);
			this.cbStart.Name = "cbStart";
			this.cbStart.Size = new System.Drawing.Size(90, 21);
			this.cbStart.TabIndex = 0;
			this.cbStart.SelectedIndexChanged += new System.EventHandler(this.cbMonth_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(150, 12);
			this.label2.Name = "label2";
			this.label2.Text = "To:";
			// 
			// cbEnd
			// 
			this.cbEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEnd.Location = new System.Drawing.Point(180, 9);
			this.cbEnd.Name = "cbEnd";
			this.cbEnd.Size = new System.Drawing.Size(90, 21);
			this.cbEnd.TabIndex = 1;
			this.cbEnd.SelectedIndexChanged += new System.EventHandler(this.cbMonth_SelectedIndexChanged);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.Location = new System.Drawing.Point(290, 8);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(80, 23);
			this.btnZoomOut.TabIndex = 2;
			this.btnZoomOut.Text = "Zoom Out";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// btnResetZoom
			// 
			this.btnResetZoom.Location = new System.Drawing.Point(380, 8);
			this.btnResetZoom.Name = "btnResetZoom";
			this.btnResetZoom.Size = new System.Drawing.Size(80, 23);
			this.btnResetZoom.TabIndex = 3;
			this.btnResetZoom.Text = "Reset Zoom";
			this.btnResetZoom.Click += new System.EventHandler(this.btnResetZoom_Click);
			// 
			// TimeSalesForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.lineChart1);
			this.Controls.Add(this.panel1);
			this.Name = "TimeSalesForm";
			this.Text = "Zoom";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
