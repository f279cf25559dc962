/*
 * Shows a window with a line chart filling the space above a caption label docked at the bottom.
 * InitializeComponent sets all chart data and styling: two series from YData against the left
 * axis, one series from Y2Data against a second Y axis, and both sharing twelve X points labelled
 * by month.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.SecondY
{
	/// <summary>
	/// Main form showing a line chart with a second Y axis.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		LineChart lc;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not during
			// finalization.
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
			System.ComponentModel.ComponentResourceManager resources = new
		    System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lc = new MindFusion.Charting.WinForms.LineChart();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
			this.SuspendLayout();
			// 
			// lc
			// 
			this.lc.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lc.AxisPen = new MindFusion.Drawing.Pen("0/#FFFFFFFF/1/0/0//0/0/10/");
			this.lc.BackColor = System.Drawing.Color.Black;
			this.lc.BackgroundBrush = new MindFusion.Drawing.LinearGradientBrush("329.9314;#FF000000;#FFA9A9A9;0;0;0;0;");
			this.lc.Behavior = MindFusion.Charting.Behavior.Drag;
			this.lc.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40");
			this.lc.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.lc.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/0/0/0//0/0/10/,n:0/#FFFF4040/0/0/0//0/0/10/");
			this.lc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lc.FontName = "Verdana";
			this.lc.GridType = MindFusion.Charting.GridType.Cross;
			this.lc.LabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.lc.LegendAlignment = MindFusion.Charting.Alignment.Center;
			this.lc.LegendBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.LegendColumns = 3;
			this.lc.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lc.LegendLabels = new MindFusion.Charting.StringCollection("\"Min. temperature\", \"Avg. temperature\", \"Avg. rainfall\" ");
			this.lc.LegendPen = new MindFusion.Drawing.Pen("0/#FFF5F5DC/1/0/0//0/0/10/");
			this.lc.LegendPosition = MindFusion.Charting.Position.Top;
			this.lc.LegendWidth = 500F;
			this.lc.Location = new System.Drawing.Point(0, 0);
			this.lc.Name = "lc";
			this.lc.Offset = 30F;
			this.lc.ResizeType = MindFusion.Charting.ResizeType.Units;
			this.lc.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFB4FAB4,s:#FFFFDDDD");
			this.lc.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/0/0/0//0/0/10/,n:0/#FFFF4040/0/0/0//0/0/10/");
			this.lc.Shapes = new MindFusion.Charting.ShapeCollection("Square,Square");
			this.lc.ShapeSizes = new MindFusion.Charting.DoubleCollection("8,8");
			this.lc.Size = new System.Drawing.Size(704, 411);
			this.lc.SubTitleFont = new System.Drawing.Font("Verdana", 14F);
			this.lc.TabIndex = 0;
			this.lc.TitleBrush = new MindFusion.Drawing.SolidBrush("#FFF08080");
			this.lc.TitleFont = new System.Drawing.Font("Verdana", 16F);
			this.lc.TitleText = "CLIMATE SUMMARY";
			this.lc.XAxisSettings.AxisLength = 450F;
			this.lc.XAxisSettings.DrawTicksUniformly = false;
			this.lc.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lc.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Automatic;
			this.lc.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lc.XData = new MindFusion.Charting.SeriesCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			this.lc.XLabels = new MindFusion.Charting.LabelsCollection("Jan, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec");
			this.lc.Y2AxisSettings.DrawTicksUniformly = false;
			this.lc.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lc.Y2AxisSettings.LabelSuffix = " mm";
			this.lc.Y2AxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Absolute;
			this.lc.Y2AxisSettings.TitleLabel = "Rainfall";
			this.lc.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lc.Y2AxisSettings.TitleLabelOffset = 10F;
			this.lc.Y2AxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this.lc.Y2ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFFFFF40");
			this.lc.Y2Data = new MindFusion.Charting.SeriesCollection("65,77,92,105,90,65,77,96,102,72,89,101");
			this.lc.Y2ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFFFFFC6");
			this.lc.Y2ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FFFFFF40/0/0/0//0/0/10/");
			this.lc.Y2Shapes = new MindFusion.Charting.ShapeCollection("Square");
			this.lc.Y2ShapeSizes = new MindFusion.Charting.DoubleCollection("8");
			this.lc.YAxisSettings.AxisDelta = 5;
			this.lc.YAxisSettings.DrawTicksUniformly = false;
			this.lc.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lc.YAxisSettings.LabelSuffix = "°";
			this.lc.YAxisSettings.MaxValue = 40;
			this.lc.YAxisSettings.MinValue = -5;
			this.lc.YAxisSettings.TitleLabel = "Temperature";
			this.lc.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
			this.lc.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lc.YAxisSettings.TitleLabelOffset = 10F;
			this.lc.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this.lc.YData = new MindFusion.Charting.SeriesCollection("-5,-1,3,7,16,26,32,30,23,14,7,1;2,4,6,12,20,29,37,33,26,17,9,3");
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 411);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(704, 48);
			this.label1.TabIndex = 1;
            this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 459);
			this.Controls.Add(this.lc);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Second Y";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Run blocks until this form closes.
			Application.Run(new MainForm());
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{

		}
	}
}
