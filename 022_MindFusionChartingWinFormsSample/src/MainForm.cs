/*
 * Shows one horizontal bar chart, configured entirely in InitializeComponent, as the application's
 * main window, which Main runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Charting;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms.Samples.CS.ProfitMargin
{
    public class MainForm : System.Windows.Forms.Form
    {
		private MindFusion.Charting.WinForms.BarChart barChart1;
        private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
        {
            // Nothing assigns components, so this null check skips it.
            if( disposing && components != null )
                components.Dispose();
            
			base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// barChart1
			// 
			this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.barChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFBEBEBE/0/0/0//0/0/10/");
			this.barChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#FFD3D3D3");
			this.barChart1.BarSeriesLayout = MindFusion.Charting.BarSeriesLayout.OverlappedGroups;
			this.barChart1.BarType = MindFusion.Charting.BarType.Gradient;
			this.barChart1.BarWidth = 20F;
			this.barChart1.Behavior = MindFusion.Charting.Behavior.Default;
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("h:7;#640054E3;#FFFFFFC0,h:7;#FF0000FF;#FFC0C0FF,h:7;#FF0000FF;#FFFFC0C0");
			this.barChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.barChart1.Data = new MindFusion.Charting.SeriesCollection("79,55,43,12,18,19;12,34,7,23,9,16;19,38,10,4,10,17");
			this.barChart1.Depth3D = 50F;
			this.barChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFBEBEBE/0/0/0//0/0/10/");
			this.barChart1.GridType = MindFusion.Charting.GridType.Mixed;
			this.barChart1.Horizontal = true;
			this.barChart1.InnerLabelFormat = MindFusion.Charting.NumberFormat.Percentage_0;
			this.barChart1.InnerLabelType = MindFusion.Charting.LabelType.Data;
			this.barChart1.LabelFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
			this.barChart1.LegendFont = new System.Drawing.Font("Verdana", 9F);
			this.barChart1.LegendLabels = new MindFusion.Charting.StringCollection("January,February,March,April,May,June");
			this.barChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FFC7C7C7/0/0/0//0/0/10/");
			this.barChart1.Location = new System.Drawing.Point(0, 2);
			this.barChart1.Name = "barChart1";
			this.barChart1.Offset = 10F;
			this.barChart1.PlotAreaBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
			this.barChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFBEBEBE/0/0/0//0/0/10/");
			this.barChart1.Size = new System.Drawing.Size(552, 446);
			this.barChart1.SubTitleFont = new System.Drawing.Font("Verdana", 10F);
			this.barChart1.SubTitleText = "as a percentage of product price";
			this.barChart1.TabIndex = 0;
			this.barChart1.TitleFont = new System.Drawing.Font("Verdana", 14F);
			this.barChart1.TitleText = "Profit";
			this.barChart1.XAxisSettings.AxisDelta = 30D;
			this.barChart1.XAxisSettings.AxisLength = 300F;
			this.barChart1.XAxisSettings.DrawTicksUniformly = false;
			this.barChart1.XAxisSettings.DrawZero = true;
			this.barChart1.XAxisSettings.LabelAtTheAxis = false;
			this.barChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.RoundLabels;
			this.barChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Percentage_0;
			this.barChart1.XAxisSettings.TitleLabel = "Margin";
			this.barChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.barChart1.XAxisSettings.TitleLabelOffset = 10F;
			this.barChart1.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			this.barChart1.Y2AxisSettings.DrawTicksUniformly = false;
			this.barChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.YAxisSettings.AxisLength = 180F;
			this.barChart1.YAxisSettings.DrawTicksUniformly = false;
			this.barChart1.YAxisSettings.DrawZero = false;
			this.barChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.RoundTicks;
			this.barChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.YAxisSettings.TitleLabelOffset = 10F;
			this.barChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.RotateClockwise;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 451);
			this.Controls.Add(this.barChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Profit Margin";
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}   		
    }
}
