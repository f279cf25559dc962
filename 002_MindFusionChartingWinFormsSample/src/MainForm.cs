/*
 * Shows a window holding one line chart of five yearly values, set up in code, and starts it as
 * the program's entry point.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Charting;


namespace MindFusion.Charting.WinForms.Samples.CS.BeerStatistics
{
    public class MainForm : System.Windows.Forms.Form
    {
        private LineChart LineChart1;

        private System.ComponentModel.Container components;

        public MainForm()
        {
			InitializeComponent();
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

		/// <summary>
		/// XData indices 0 to 4 pair each of the five XLabels years with one YData value.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.LineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.LineChart1.BeginInit();
			this.SuspendLayout();
			// 
			// LineChart1
			// 
			this.LineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.LineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFE40645/0/0/0//0/0/10/");
			this.LineChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#64A03A57");
			this.LineChart1.BackgroundBrush = new MindFusion.Drawing.PathGradientBrush("#FFFFFAF0;#FFFFE4E1;0;0;0;0;");
			this.LineChart1.Behavior = MindFusion.Charting.WinForms.Behavior.Default;
			this.LineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:90;#9BFFFFFF;#9BDC143C;0;0;0;0;");
			this.LineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.LineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFFFC0FF/1/0/0//0/0/10/");
			this.LineChart1.Depth3D = 15;
			this.LineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LineChart1.FontName = "Verdana";
			this.LineChart1.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.LineChart1.LegendAlignment = MindFusion.Charting.Alignment.Center;
			this.LineChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFF0F5");
			this.LineChart1.LegendBorderMargin = 5;
			this.LineChart1.LegendFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.LineChart1.LegendLabels = new MindFusion.Charting.StringCollection("45 thousand litres,64 thousand litres,18.02 thousand litres,33.03 thousand litres,50.21 thousand litres");
			this.LineChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FFE40645/0/0/0//0/0/10/");
			this.LineChart1.LegendPosition = MindFusion.Charting.Position.Bottom;
			this.LineChart1.LineType = MindFusion.Charting.LineTypes.DashDot;
			this.LineChart1.Location = new System.Drawing.Point(0, 0);
			this.LineChart1.MaxBubbleRadius = 40;
			this.LineChart1.MinBubbleRadius = 20;
			this.LineChart1.Name = "LineChart1";
			this.LineChart1.Offset = 45;
			this.LineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
			this.LineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.LineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.LineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this.LineChart1.Size = new System.Drawing.Size(504, 403);
			this.LineChart1.SubTitleFont = new System.Drawing.Font("Verdana", 14F);
			this.LineChart1.TabIndex = 0;
			this.LineChart1.TitleFont = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.LineChart1.TitleText = "Beer Consumption";
			this.LineChart1.XAxisSettings.AxisLength = 250;
			this.LineChart1.XAxisSettings.DrawTicksUniformly = false;
			this.LineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.LineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.DefaultLabels;
			this.LineChart1.XAxisSettings.TitleLabel = "Years";
			this.LineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.LineChart1.XData = new MindFusion.Charting.SeriesCollection("0,1,2,3,4");
			this.LineChart1.XLabels = new MindFusion.Charting.LabelsCollection("2006,2007,2008,2009,2010");
			this.LineChart1.Y2AxisSettings.DrawTicksUniformly = false;
			this.LineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.LineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F);
			this.LineChart1.YAxisSettings.DrawTicksUniformly = false;
			this.LineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.LineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.LineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F);
			this.LineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Regular;
			this.LineChart1.YData = new MindFusion.Charting.SeriesCollection("45,64,18.2,33.03,50.21");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 403);
			this.Controls.Add(this.LineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Beer Statistics";
			this.LineChart1.EndInit();
			this.ResumeLayout(false);
		}    

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main() 
        {
            Application.Run(new MainForm());
        }
    }
}
