/*
 * Shows a window holding one read-only curved line chart of three seven-point series against
 * weekday labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms.Samples.CS.NewCars
{
    public class MainForm : Form
    {
		private LineChart LineChart1;

		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Semicolons in XData, XLabels and YData separate the three series, and only the first
		/// series carries weekday labels.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.LineChart1 = new MindFusion.Charting.WinForms.LineChart();
			((System.ComponentModel.ISupportInitialize)(this.LineChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// LineChart1
			// 
			this.LineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.LineChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.LineChart1.Behavior = MindFusion.Charting.Behavior.ReadOnly;
			this.LineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("p:#FFEE82EE;#FFF4A460;0;0;0;0;,p:#FF5F9EA0;#FF8FBC8B;0;0;0;0;,p:#FFFFFF0" +
				"0;#FFEEE8AA;0;0;0;0;");
			this.LineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,15");
			this.LineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFF08080/3/0/0//0/0/10/,n:0/#FF228B22/0/0/0//0/0/10/,n:0/#FFFFFF00/0/0/0" +
				"//0/0/10/");
			this.LineChart1.Curve = true;
			this.LineChart1.DistBtwSeries = 0f;
			this.LineChart1.GridLabelOffset = 10f;
			this.LineChart1.GridType = MindFusion.Charting.GridType.DrawVertAndHorLines;
			this.LineChart1.HorGridPens = new MindFusion.Drawing.PenCollection("n:2/#FFF08080/3/0/0//0/0/10/,n:2/#FF228B22/3/0/0//0/0/10/,n:2/#FFFFFF00/3/0/0" +
				"//0/0/10/");
			this.LineChart1.HorGridPoints = new MindFusion.Charting.DoubleCollection("0,21,37.5,55,100");
			this.LineChart1.LabelFont = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LineChart1.LegendBackgroundBrush = new MindFusion.Drawing.PathGradientBrush("#FFF5FFFA;#FFF5F5F5;0;0;0;0;");
			this.LineChart1.LegendFont = new System.Drawing.Font("Verdana", 11F);
			this.LineChart1.LegendLabels = new MindFusion.Charting.StringCollection("January,February,March");
			this.LineChart1.LineType = MindFusion.Charting.LineTypes.Both;
			this.LineChart1.Location = new System.Drawing.Point(0, 0);
			this.LineChart1.Name = "LineChart1";
			this.LineChart1.Offset = 20F;
			this.LineChart1.PlotAreaBrush = new MindFusion.Drawing.PathGradientBrush("#FFF5FFFA;#FFF5F5F5;0;0;0;0;");
			this.LineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
			this.LineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.LineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.LineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this.LineChart1.Size = new System.Drawing.Size(473, 435);
			this.LineChart1.SortSeriesBy = MindFusion.Charting.SortSeriesBy.None;
			this.LineChart1.TabIndex = 1;
			this.LineChart1.TitleFont = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LineChart1.TitleText = "Sales for \"Perfectto\" Car Dealers";
			this.LineChart1.XAxisSettings.AxisLength = 450F;
			this.LineChart1.XAxisSettings.DrawTicksUniformly = false;
			this.LineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.XAxis;
			this.LineChart1.XAxisSettings.MaxValue = 10;
			this.LineChart1.XAxisSettings.MinValue = 0;
			this.LineChart1.XAxisSettings.RotationAngle = 30F;
			this.LineChart1.XAxisSettings.TitleLabel = "Day of the Week";
			this.LineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LineChart1.XAxisSettings.TitleLabelOffset = 20F;
			this.LineChart1.XData = new MindFusion.Charting.SeriesCollection("2,3,4,5,6,7,8;2,3,4,5,6,7,8;2,3,4,5,6,7,8");
			this.LineChart1.XLabels = new MindFusion.Charting.LabelsCollection("Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday;,,,,,,;,,,,,,");
			this.LineChart1.Y2AxisSettings.AxisDelta = 5;
			this.LineChart1.Y2AxisSettings.DrawTicksUniformly = false;
			this.LineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.Y2AxisSettings.MaxValue = 80;
			this.LineChart1.Y2AxisSettings.MinValue = 0;
			this.LineChart1.Y2AxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.RealNumber;
			this.LineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.Y2Data = new MindFusion.Charting.SeriesCollection("0");
			this.LineChart1.Y2GridLabels = new MindFusion.Charting.StringCollection("21,37.5,55");
			this.LineChart1.YAxisSettings.AxisDelta = 5;
			this.LineChart1.YAxisSettings.DrawTicksUniformly = false;
			this.LineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LineChart1.YAxisSettings.MaxValue = 80;
			this.LineChart1.YAxisSettings.MinValue = 0;
			this.LineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.RealNumber;
			this.LineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.LineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
			this.LineChart1.YData = new MindFusion.Charting.SeriesCollection("17,23,36,42,48,32,27;30,31,47,59,64,53,42;44,54,59,60,75,60,48");
			this.LineChart1.YGridLabels = new MindFusion.Charting.StringCollection("  Rolce Roys,Bently,Cadillac");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(474, 436);
			this.Controls.Add(this.LineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: New Cars";
			((System.ComponentModel.ISupportInitialize)(this.LineChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		static void Main()
		{
			// Runs the message loop until the form closes.
			Application.Run(new MainForm());
		}
	}
}
