/*
 * Shows a three-series bar chart under a top panel whose controls are wired straight to the chart:
 * each handler copies one control's state into a property of barChart1. Selecting index 0 in the
 * constructor raises SelectedIndexChanged, so the chart starts with the clustered layout that the
 * combo shows.
 */
using System;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A bar chart with three series and controls for its main settings: the layout of the
	/// series, horizontal bars, cylinders and the bar width.
	/// </summary>
	public class BarTypes : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.BarChart barChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbLayout;
		private System.Windows.Forms.CheckBox cbHorizontal;
		private System.Windows.Forms.CheckBox cbCylinder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar tbBarWidth;
		private System.ComponentModel.Container components = null;

		public BarTypes()
		{
			InitializeComponent();
			cbLayout.SelectedIndex = 0;
		}

		/// <summary>
		/// Indexes follow the order of the items added in InitializeComponent; any other index
		/// leaves the layout unchanged.
		/// </summary>
		private void cbLayout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (cbLayout.SelectedIndex)
			{
				case 0:
					barChart1.BarSeriesLayout = BarSeriesLayout.Clustered;
					break;
				case 1:
					barChart1.BarSeriesLayout = BarSeriesLayout.Stacked;
					break;
				case 2:
					barChart1.BarSeriesLayout = BarSeriesLayout.Stacked100;
					break;
			}
		}

		private void cbHorizontal_CheckedChanged(object sender, System.EventArgs e)
		{
			barChart1.Horizontal = cbHorizontal.Checked;
		}

		private void cbCylinder_CheckedChanged(object sender, System.EventArgs e)
		{
			barChart1.Cylinder = cbCylinder.Checked;
		}

		/// <summary>
		/// The track bar keeps the width between 5 and 60. Scroll is raised only when the user
		/// moves the thumb, not when Value is set in code.
		/// </summary>
		private void tbBarWidth_Scroll(object sender, System.EventArgs e)
		{
			barChart1.BarWidth = tbBarWidth.Value;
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
			this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cbLayout = new System.Windows.Forms.ComboBox();
			this.cbHorizontal = new System.Windows.Forms.CheckBox();
			this.cbCylinder = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbBarWidth = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBarWidth)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// barChart1
			// 
			this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF5FFFA");
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF4682B4,s:#FFFFA500,s:#FF3CB371");
			this.barChart1.Data = new MindFusion.Charting.SeriesCollection("30,45,60,25,50;20,35,40,45,30;10,25,15,35,40");
			this.barChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart1.GridType = MindFusion.Charting.GridType.Horizontal;
			this.barChart1.LegendLabels = new MindFusion.Charting.StringCollection("North,South,West");
			this.barChart1.Name = "barChart1";
			this.barChart1.Size = new System.Drawing.Size(592, 403);
			this.barChart1.TabIndex = 0;
			this.barChart1.TitleText = "Bar Types";
			this.barChart1.XLabels = new MindFusion.Charting.LabelsCollection("2006,2007,2008,2009,2010");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbLayout);
			this.panel1.Controls.Add(this.cbHorizontal);
			this.panel1.Controls.Add(this.cbCylinder);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.tbBarWidth);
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
			this.label1.Text = "Layout:";
			// 
			// cbLayout
			// 
			this.cbLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLayout.Items.AddRange(new object[] { "Clustered", "Stacked", "Stacked 100%" });
			this.cbLayout.Location = new System.Drawing.Point(56, 10);
			this.cbLayout.Name = "cbLayout";
			this.cbLayout.Size = new System.Drawing.Size(100, 21);
			this.cbLayout.TabIndex = 0;
			this.cbLayout.SelectedIndexChanged += new System.EventHandler(this.cbLayout_SelectedIndexChanged);
			// 
			// cbHorizontal
			// 
			this.cbHorizontal.Location = new System.Drawing.Point(170, 12);
			this.cbHorizontal.Name = "cbHorizontal";
			this.cbHorizontal.Size = new System.Drawing.Size(80, 20);
			this.cbHorizontal.TabIndex = 1;
			this.cbHorizontal.Text = "Horizontal";
			this.cbHorizontal.CheckedChanged += new System.EventHandler(this.cbHorizontal_CheckedChanged);
			// 
			// cbCylinder
			// 
			this.cbCylinder.Location = new System.Drawing.Point(255, 12);
			this.cbCylinder.Name = "cbCylinder";
			this.cbCylinder.Size = new System.Drawing.Size(75, 20);
			this.cbCylinder.TabIndex = 2;
			this.cbCylinder.Text = "Cylinder";
			this.cbCylinder.CheckedChanged += new System.EventHandler(this.cbCylinder_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(340, 14);
			this.label2.Name = "label2";
			this.label2.Text = "Bar width:";
			// 
			// tbBarWidth
			// 
			this.tbBarWidth.Location = new System.Drawing.Point(400, 6);
			this.tbBarWidth.Maximum = 60;
			this.tbBarWidth.Minimum = 5;
			this.tbBarWidth.Name = "tbBarWidth";
			this.tbBarWidth.Size = new System.Drawing.Size(150, 45);
			this.tbBarWidth.TabIndex = 3;
			this.tbBarWidth.Value = 20;
			this.tbBarWidth.Scroll += new System.EventHandler(this.tbBarWidth_Scroll);
			// 
			// BarTypes
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.barChart1);
			this.Controls.Add(this.panel1);
			this.Name = "BarTypes";
			this.Text = "Bar Types";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBarWidth)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
