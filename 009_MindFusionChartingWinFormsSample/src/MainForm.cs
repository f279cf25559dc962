/*
 * Shows one window holding a line chart that fills it, with data, labels, colors and titles fixed
 * in InitializeComponent; Main runs that window until it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing.Drawing2D;

using MindFusion.Charting;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.DiscountSales
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public class MainForm : Form
    {
		/// <summary>
		/// Given three semicolon-separated groups of five Y values, one group per legend label,
		/// plotted over X values 0 to 4.
		/// </summary>
		private LineChart lineChart1;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components;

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
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base form always does its own cleanup.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.lineChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#FFD4D0C8");
			this.lineChart1.Behavior = ((MindFusion.Charting.Behavior)(0));
			this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:90;#FFFF9595;#FFFFCCCC;0;0;0;0;,l:90;#FFFFFACD;#FFFFFF00;0;0;0;0;,l:90" +
					";#FFFFFFFF;#FF0000FF;0;0;0;0;");
			this.lineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFFF0000/0/0/0//0/0/10/,n:0/#FFFFD700/0/0/0//0/0/10/,n:0/#FF4169E1/0/0/0//" +
					"0/0/10/");
			this.lineChart1.Depth3D = 15F;
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridPen = new MindFusion.Drawing.Pen("1/#FFC0C0C0/1/0/0//0/0/10/");
			this.lineChart1.GridType = ((MindFusion.Charting.GridType)(0));
			this.lineChart1.GridWidth = 30F;
			this.lineChart1.LabelFont = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
			this.lineChart1.LegendBorderMargin = 5F;
			this.lineChart1.LegendFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("Perfecta, Nancy, Sam Perons ");
			this.lineChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.lineChart1.LegendWidth = 130F;
			this.lineChart1.LineType = ((MindFusion.Charting.LineTypes)(8));
			this.lineChart1.Location = new System.Drawing.Point(0, 0);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this.lineChart1.Size = new System.Drawing.Size(504, 427);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleFont = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.TitleText = "Shoe Sales for November 2010";
			this.lineChart1.XAxisSettings.AxisLength = 300F;
			this.lineChart1.XAxisSettings.DrawTicksUniformly = false;
			this.lineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.XAxisSettings.LabelOffset = 10F;
			this.lineChart1.XAxisSettings.LabelType = ((MindFusion.Charting.AxisLabelType)(2));
			this.lineChart1.XAxisSettings.TitleLabel = "Weeks";
			this.lineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("0,1,2,3,4");
			this.lineChart1.XLabels = new MindFusion.Charting.LabelsCollection("1 - 4,5 - 11, 12 - 18, 19 - 25, 26 - 30 ");
			this.lineChart1.Y2AxisSettings.DrawTicksUniformly = false;
			this.lineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.DrawTicksUniformly = false;
			this.lineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.TitleLabel = "Sales, in USD";
			this.lineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.YAxisSettings.TitleLabelOffset = 15F;
			this.lineChart1.YAxisSettings.TitleLabelOrientation = ((MindFusion.Charting.LabelOrientation)(0));
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("35,32,48,52,27;47,49,68,65,74;69,74,54,61,46");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 427);
			this.Controls.Add(this.lineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Discount Sales";
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
     
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
		[STAThread]
		static void Main() 
		{
			// Blocks until the form closes.
			Application.Run(new MainForm());
		}
	}
}
