/*
 * Shows a fixed five-value pie chart and lets the user change how it is drawn. The pie type combo
 * box sets PieType and turns the thickness slider on or off. The second combo box pulls out one
 * piece or none, and the slider sets the doughnut thickness. The constructor selects the first
 * item of each combo box after InitializeComponent has wired the handlers, so both handlers run
 * once at start and bring the chart in line with the controls.
 */
using System;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A pie chart with controls for its main settings: the pie type, the piece that is pulled
	/// out and the thickness of the doughnut.
	/// </summary>
	public class PieTypes : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.PieChart pieChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbPieType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbPieceOut;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar tbThickness;
		private System.ComponentModel.Container components = null;

		public PieTypes()
		{
			InitializeComponent();
			// Moving the index from -1 to 0 fires the handler, which also disables the slider
			// because Basic is not Ring.
			cbPieType.SelectedIndex = 0;
			cbPieceOut.SelectedIndex = 0;
		}

		private void cbPieType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The items are Basic, Doughnut and 3D in that order, so each case number must match
			// the position of its item in InitializeComponent.
			switch (cbPieType.SelectedIndex)
			{
				case 0:
					pieChart1.PieType = PieType.Basic;
					break;
				case 1:
					pieChart1.PieType = PieType.Ring;
					break;
				case 2:
					pieChart1.PieType = PieType.ThreeD;
					break;
			}
			// The thickness applies to doughnuts only.
			tbThickness.Enabled = pieChart1.PieType == PieType.Ring;
		}

		private void cbPieceOut_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The first item is "None", so the index of a piece is one less than the item's.
			pieChart1.PieceOutIndex = cbPieceOut.SelectedIndex - 1;
		}

		private void tbThickness_Scroll(object sender, System.EventArgs e)
		{
			// The slider's range of 10 to 90 bounds the values passed on, and it starts at 50.
			pieChart1.DoughnutThickness = tbThickness.Value;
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
			this.cbPieType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbPieceOut = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbThickness = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbThickness)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pieChart1
			// 
			this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFF8DC");
			this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF4682B4,s:#FFFFA500,s:#FF3CB371,s:#FFDC143C,s:#FF9370DB");
			this.pieChart1.Data = new MindFusion.Charting.DoubleCollection("35,25,20,12,8");
			this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pieChart1.InnerLabelType = MindFusion.Charting.LabelType.Percent;
			this.pieChart1.LegendLabels = new MindFusion.Charting.StringCollection("Rent,Salaries,Materials,Marketing,Other");
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.Size = new System.Drawing.Size(592, 403);
			this.pieChart1.TabIndex = 0;
			this.pieChart1.TitleText = "Expenses";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbPieType);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbPieceOut);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.tbThickness);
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
			this.label1.Text = "Pie type:";
			// 
			// cbPieType
			// 
			this.cbPieType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPieType.Items.AddRange(new object[] { "Basic", "Doughnut", "3D" });
			this.cbPieType.Location = new System.Drawing.Point(64, 10);
			this.cbPieType.Name = "cbPieType";
			this.cbPieType.Size = new System.Drawing.Size(90, 21);
			this.cbPieType.TabIndex = 0;
			this.cbPieType.SelectedIndexChanged += new System.EventHandler(this.cbPieType_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(166, 14);
			this.label2.Name = "label2";
			this.label2.Text = "Piece out:";
			// 
			// cbPieceOut
			// 
			this.cbPieceOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPieceOut.Items.AddRange(new object[] { "None", "Rent", "Salaries", "Materials", "Marketing", "Other" });
			this.cbPieceOut.Location = new System.Drawing.Point(226, 10);
			this.cbPieceOut.Name = "cbPieceOut";
			this.cbPieceOut.Size = new System.Drawing.Size(90, 21);
			this.cbPieceOut.TabIndex = 1;
			this.cbPieceOut.SelectedIndexChanged += new System.EventHandler(this.cbPieceOut_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(330, 14);
			this.label3.Name = "label3";
			this.label3.Text = "Doughnut:";
			// 
			// tbThickness
			// 
			this.tbThickness.Location = new System.Drawing.Point(392, 6);
			this.tbThickness.Maximum = 90;
			this.tbThickness.Minimum = 10;
			this.tbThickness.Name = "tbThickness";
			this.tbThickness.Size = new System.Drawing.Size(150, 45);
			this.tbThickness.TabIndex = 2;
			this.tbThickness.TickFrequency = 10;
			this.tbThickness.Value = 50;
			this.tbThickness.Scroll += new System.EventHandler(this.tbThickness_Scroll);
			// 
			// PieTypes
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.pieChart1);
			this.Controls.Add(this.panel1);
			this.Name = "PieTypes";
			this.Text = "Pie Types";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbThickness)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
