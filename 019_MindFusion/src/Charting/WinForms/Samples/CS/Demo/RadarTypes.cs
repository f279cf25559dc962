/*
 * Shows two fixed series of six values on a radar chart scaled to a maximum of 10, and lets the
 * user change its look. The combo box picks one of three radar types. One check box toggles the
 * Circular flag of RadarStyle, and the other turns point shapes on or off. Only the combo box is
 * set in the constructor; both check boxes start unchecked, so their handlers run only when the
 * user clicks them.
 */
using System;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A radar chart with two series and controls for its main settings: the radar type, a
	/// circular grid and the point shapes.
	/// </summary>
	public class RadarTypes : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.RadarChart radarChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbRadarType;
		private System.Windows.Forms.CheckBox cbCircular;
		private System.Windows.Forms.CheckBox cbShapes;
		private System.ComponentModel.Container components = null;

		public RadarTypes()
		{
			InitializeComponent();
			cbRadarType.SelectedIndex = 0;
		}

		private void cbRadarType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (cbRadarType.SelectedIndex)
			{
				case 0:
					radarChart1.RadarType = RadarType.Multiple;
					break;
				case 1:
					radarChart1.RadarType = RadarType.Solid;
					break;
				case 2:
					radarChart1.RadarType = RadarType.Stacked;
					break;
			}
		}

		private void cbCircular_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbCircular.Checked)
				radarChart1.RadarStyle |= RadarStyle.Circular;
			else
				radarChart1.RadarStyle &= ~RadarStyle.Circular;
		}

		private void cbShapes_CheckedChanged(object sender, System.EventArgs e)
		{
			radarChart1.Shapes = cbShapes.Checked ?
				new ShapeCollection("Circle,Square") : new ShapeCollection("");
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
			this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cbRadarType = new System.Windows.Forms.ComboBox();
			this.cbCircular = new System.Windows.Forms.CheckBox();
			this.cbShapes = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radarChart1
			// 
			this.radarChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF0FFF0");
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#804682B4,s:#80FFA500");
			this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF4682B4/2/0/0//0/0/10/,n:0/#FFFFA500/2/0/0//0/0/10/");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("7,5,8,6,9,4;5,8,4,7,5,6");
			this.radarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radarChart1.LegendLabels = new MindFusion.Charting.StringCollection("Team A,Team B");
			this.radarChart1.MaxValue = 10;
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("Speed,Quality,Cost,Support,Design,Safety");
			this.radarChart1.Size = new System.Drawing.Size(592, 413);
			this.radarChart1.TabIndex = 0;
			this.radarChart1.TitleText = "Radar Types";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbRadarType);
			this.panel1.Controls.Add(this.cbCircular);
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
			this.label1.Text = "Radar type:";
			// 
			// cbRadarType
			// 
			this.cbRadarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRadarType.Items.AddRange(new object[] { "Lines", "Solid", "Stacked" });
			this.cbRadarType.Location = new System.Drawing.Point(80, 9);
			this.cbRadarType.Name = "cbRadarType";
			this.cbRadarType.Size = new System.Drawing.Size(100, 21);
			this.cbRadarType.TabIndex = 0;
			this.cbRadarType.SelectedIndexChanged += new System.EventHandler(this.cbRadarType_SelectedIndexChanged);
			// 
			// cbCircular
			// 
			this.cbCircular.Location = new System.Drawing.Point(195, 10);
			this.cbCircular.Name = "cbCircular";
			this.cbCircular.Size = new System.Drawing.Size(75, 20);
			this.cbCircular.TabIndex = 1;
			this.cbCircular.Text = "Circular";
			this.cbCircular.CheckedChanged += new System.EventHandler(this.cbCircular_CheckedChanged);
			// 
			// cbShapes
			// 
			this.cbShapes.Location = new System.Drawing.Point(275, 10);
			this.cbShapes.Name = "cbShapes";
			this.cbShapes.Size = new System.Drawing.Size(100, 20);
			this.cbShapes.TabIndex = 2;
			this.cbShapes.Text = "Point shapes";
			this.cbShapes.CheckedChanged += new System.EventHandler(this.cbShapes_CheckedChanged);
			// 
			// RadarTypes
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.radarChart1);
			this.Controls.Add(this.panel1);
			this.Name = "RadarTypes";
			this.Text = "Radar Types";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
