/*
 * Shows one month of product sales as a pie, querying the Sales table of Sales.mdb again each time
 * the slider picks a month. showMonth runs the query with the month as a parameter and builds
 * matching lists of sales and product names. It then sets those lists as the data and outer labels
 * and retitles the chart. The constructor calls it once for the slider's start value of 1. The 3D
 * check box and the inner label combo box only change how the current data is drawn.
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
	/// A 3D pie of the sales of each product in one month, read from the Sales table of
	/// Sales.mdb. The time slider picks the month; the other controls change the pie.
	/// </summary>
	public class SalesForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.PieChart pieChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar tbMonth;
		private System.Windows.Forms.CheckBox cb3D;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbInnerLabels;
		private System.ComponentModel.Container components = null;

		public SalesForm()
		{
			InitializeComponent();
			cbInnerLabels.SelectedIndex = 0;
			showMonth(tbMonth.Value);
		}

		/// <summary>
		/// Reads the products and their sales in a month (1 to 12) of 2010 into the pie.
		/// </summary>
		private void showMonth(int month)
		{
			string dir = Path.GetDirectoryName(Application.ExecutablePath);
			OleDbConnection connection = new OleDbConnection(
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Sales.mdb"));
			// The ? is a positional OLE DB placeholder, so the single parameter added below fills
			// it regardless of its name.
			OleDbCommand command = new OleDbCommand(
				"SELECT Product, Sales FROM Sales WHERE Month = ? ORDER BY Product", connection);
			// The Month column is compared as a date with the first day of the chosen month; for
			// example, slider value 3 becomes the first of March of the fixed year.
			command.Parameters.Add("Month", OleDbType.Date).Value = new DateTime(2010, month, 1);
			OleDbDataAdapter adapter = new OleDbDataAdapter();
			adapter.SelectCommand = command;
			DataSet data = new DataSet();
			adapter.Fill(data);

			ArrayList sales = new ArrayList();
			ArrayList products = new ArrayList();
			foreach (DataRow row in data.Tables[0].Rows)
			{
				// Products and sales are added together, so the label at each index belongs to the
				// value at the same index.
				products.Add(row["Product"]);
				sales.Add(Convert.ToDouble(row["Sales"]));
			}
			pieChart1.Data = sales;
			pieChart1.OuterLabels = products;
			// The MMMM yyyy format gives the full month name and the year in the current culture.
			pieChart1.TitleText = "Sales in " + new DateTime(2010, month, 1).ToString("MMMM yyyy");
			pieChart1.UpdateChart();
		}

		private void tbMonth_Scroll(object sender, System.EventArgs e)
		{
			showMonth(tbMonth.Value);
		}

		private void cb3D_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking the box gives Basic, not Ring, so this control never produces a doughnut.
			pieChart1.PieType = cb3D.Checked ? PieType.ThreeD : PieType.Basic;
		}

		private void cbInnerLabels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cases follow the item order Percent, Data, None.
			switch (cbInnerLabels.SelectedIndex)
			{
				case 0:
					pieChart1.InnerLabelType = LabelType.Percent;
					break;
				case 1:
					pieChart1.InnerLabelType = LabelType.Data;
					break;
				case 2:
					pieChart1.InnerLabelType = LabelType.None;
					break;
			}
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
			this.pieChart1 = new MindFusion.Charting.WinForms.PieChart();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.tbMonth = new System.Windows.Forms.TrackBar();
			this.cb3D = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbInnerLabels = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMonth)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pieChart1
			// 
			this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFAF0");
			this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF4682B4,s:#FFFFA500,s:#FF3CB371,s:#FFDC143C,s:#FF9370DB,s:#FFDAA520,s:#FF20B2AA,s:#FFCD5C5C,s:#FF778899,s:#FFBDB76B");
			this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.OuterLabelType = MindFusion.Charting.LabelType.CustomText;
			this.pieChart1.Pie3DThickness = 15F;
			this.pieChart1.PieType = MindFusion.Charting.PieType.ThreeD;
			this.pieChart1.PointerLength = 20F;
			this.pieChart1.Size = new System.Drawing.Size(592, 403);
			this.pieChart1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.tbMonth);
			this.panel1.Controls.Add(this.cb3D);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbInnerLabels);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 50);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Month:";
			// 
			// tbMonth
			// 
			this.tbMonth.Location = new System.Drawing.Point(56, 6);
			this.tbMonth.Maximum = 12;
			this.tbMonth.Minimum = 1;
			this.tbMonth.Name = "tbMonth";
			this.tbMonth.Size = new System.Drawing.Size(180, 45);
			this.tbMonth.TabIndex = 0;
			this.tbMonth.Value = 1;
			this.tbMonth.Scroll += new System.EventHandler(this.tbMonth_Scroll);
			// 
			// cb3D
			// 
			this.cb3D.Checked = true;
			this.cb3D.Location = new System.Drawing.Point(250, 12);
			this.cb3D.Name = "cb3D";
			this.cb3D.Size = new System.Drawing.Size(50, 20);
			this.cb3D.TabIndex = 1;
			this.cb3D.Text = "3D";
			this.cb3D.CheckedChanged += new System.EventHandler(this.cb3D_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(310, 14);
			this.label2.Name = "label2";
			this.label2.Text = "Inner labels:";
			// 
			// cbInnerLabels
			// 
			this.cbInnerLabels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbInnerLabels.Items.AddRange(new object[] { "Percent", "Data", "None" });
			this.cbInnerLabels.Location = new System.Drawing.Point(390, 10);
			this.cbInnerLabels.Name = "cbInnerLabels";
			this.cbInnerLabels.Size = new System.Drawing.Size(100, 21);
			this.cbInnerLabels.TabIndex = 2;
			this.cbInnerLabels.SelectedIndexChanged += new System.EventHandler(this.cbInnerLabels_SelectedIndexChanged);
			// 
			// SalesForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.pieChart1);
			this.Controls.Add(this.panel1);
			this.Name = "SalesForm";
			this.Text = "Database Binding";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMonth)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
