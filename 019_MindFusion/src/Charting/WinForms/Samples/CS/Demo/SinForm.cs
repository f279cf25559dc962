/*
 * Plots one of four functions held as CalcFunction delegates in an array whose order matches the
 * items of the combo box. Picking an item looks up the delegate by index. plot then samples it in
 * steps of pi/20 from -2 pi to 2 pi and sets the X and Y lists and the title. Selecting the first
 * item in the constructor draws the sine at start.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Plots the mathematical function picked in the combo box: a CalcFunction delegate computes
	/// the Y value of each X from -2 pi to 2 pi.
	/// </summary>
	public class SineForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbFunction;
		private System.ComponentModel.Container components = null;

		private CalcFunction[] functions =
		{
			new CalcFunction(Math.Sin),
			new CalcFunction(Math.Cos),
			new CalcFunction(SinXByX),
			new CalcFunction(Cube)
		};

		public SineForm()
		{
			InitializeComponent();
			cbFunction.SelectedIndex = 0;
		}

		private static double SinXByX(double x)
		{
			// sin(x)/x tends to 1 as x approaches 0, so 1 is returned there instead of computing
			// 0/0.
			return x == 0 ? 1 : Math.Sin(x) / x;
		}

		private static double Cube(double x)
		{
			// Dividing by 50 keeps the curve on a scale near the other functions; at x = 2 pi the
			// result is about 4.96.
			return x * x * x / 50;
		}

		/// <summary>
		/// Computes the points of a function and shows them.
		/// </summary>
		private void plot(CalcFunction function)
		{
			ArrayList xData = new ArrayList();
			ArrayList yData = new ArrayList();
			// The 0.001 margin lets the last point at 2 pi through despite rounding in the
			// repeated additions; 80 steps of pi/20 give 81 points.
			for (double x = -2 * Math.PI; x <= 2 * Math.PI + 0.001; x += Math.PI / 20)
			{
				xData.Add(x);
				yData.Add(function(x));
			}
			lineChart1.XData = xData;
			lineChart1.YData = yData;
			lineChart1.TitleText = cbFunction.Text;
			lineChart1.UpdateChart();
		}

		private void cbFunction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which would be out of range for the
			// array.
			if (cbFunction.SelectedIndex >= 0)
				plot(functions[cbFunction.SelectedIndex]);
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
			this.cbFunction = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.HatchBrush(HatchStyle.SmallCheckerBoard, System.Drawing.Color.FromArgb(30, System.Drawing.Color.SteelBlue), System.Drawing.Color.White);
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFDC143C/2/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridType = MindFusion.Charting.GridType.Crossed;
			this.lineChart1.LineType = MindFusion.Charting.LineTypes.Spline;
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.Size = new System.Drawing.Size(592, 413);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Numeric;
			this.lineChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.OneDecimal;
			this.lineChart1.XAxisSettings.MinValue = -2 * Math.PI;
			this.lineChart1.XAxisSettings.MaxValue = 2 * Math.PI;
			this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.OneDecimal;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbFunction);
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
			this.label1.Text = "Function:";
			// 
			// cbFunction
			// 
			this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFunction.Items.AddRange(new object[] { "y = sin(x)", "y = cos(x)", "y = sin(x) / x", "y = x^3 / 50" });
			this.cbFunction.Location = new System.Drawing.Point(70, 9);
			this.cbFunction.Name = "cbFunction";
			this.cbFunction.Size = new System.Drawing.Size(130, 21);
			this.cbFunction.TabIndex = 0;
			this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
			// 
			// SineForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.lineChart1);
			this.Controls.Add(this.panel1);
			this.Name = "SineForm";
			this.Text = "Delegates";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
