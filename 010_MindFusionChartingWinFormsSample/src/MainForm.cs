/*
 * Shows a line chart of two interest-rate series over 2010 in a window of its own.
 * InitializeComponent first builds the chart with integer X positions 0 to 11 and month labels.
 * The constructor then overrides those settings with a date-based X axis and shared DateTime X
 * data, and redraws the chart.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.InterestRates
{
	public class MainForm : Form
	{
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.ComponentModel.Container components;

		public MainForm()
		{
			InitializeComponent();

			//create shapes for the series
			lineChart1.Shapes.Clear ();
			// The designer set the shapes to "Circle,Circle"; after this the second series is
			// drawn with triangles.
			lineChart1.Shapes.Add(MindFusion.Charting.Shape.Circle);
			lineChart1.Shapes.Add(MindFusion.Charting.Shape.Triangle);

			//Setup Axis Settings
			lineChart1.XAxisSettings.MinValue = Double.NaN; 
			// Clears the designer's fixed range of 0 to 11 with step 1, which fitted the integer
			// XData that is also replaced below.
			lineChart1.XAxisSettings.MaxValue = Double.NaN;
			lineChart1.XAxisSettings.AxisDelta = Double.NaN;
			lineChart1.XAxisSettings.StartDateTime = new DateTime(2010,1,1);
			lineChart1.XAxisSettings.EndDateTime = new DateTime(2011, 1, 1);
			// The 365-day range in 30-day steps gives 12 full steps, the last one landing on Dec
			// 27, 2010.
			lineChart1.XAxisSettings.TimeSpan = new TimeSpan(30,0,0,0);
			lineChart1.XAxisSettings.AxisLength = 500f;

			//----Setup Axis Data
			lineChart1.XData.Clear();
			//Create data for X series. We use the same DateTimes in both series
			lineChart1.XData.Add(new ArrayList(new DateTime[] { 
																  new DateTime(2010, 1, 14), new DateTime(2010, 2, 1), new DateTime(2010, 3, 9),
																  new DateTime(2010, 4, 10), new DateTime(2010, 5, 2), new DateTime(2010, 6, 10), 
																  new DateTime(2010, 7, 7), new DateTime(2010, 8, 16), new DateTime(2010, 9, 13),
																  new DateTime(2010, 10, 7), new DateTime(2010, 11, 5), new DateTime(2010, 12, 14)}));
			// Set the X Axis value format so it displays the double values as DateTimes.
			lineChart1.XAxisSettings.DataFormat = DataFormat.DateTime;
			// Set how to format the DateTimes the value of which is displayed - as we setup an explicit timespan of a month, 
			// the start of each month will be specified in the X Axis. We thus desire to
			// get short textual month representation but in the local language format string i.e. Jan> MMM
			lineChart1.XAxisSettings.DateTimeFormat = DateTimeFormat.LocalMonthShort;
			// We also set the label rotation angle so labels donot over lap each other/
			lineChart1.XAxisSettings.RotationAngle = 30f;
			// This overrides the designer's DrawZero = true.
			lineChart1.XAxisSettings.DrawZero = false; 

			//Update the Chart
			lineChart1.UpdateChart();
			// UpdateChart comes first so that the repaint uses the new axis and data settings.
			lineChart1.Invalidate ();
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, not on a finalizer
			// call.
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
			this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFF5FF");
			this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFF8E2FC,s:#FFCEF2CE");
			this.lineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFFBBAFC/3/0/0//0/0/10/,n:0/#FF0CB00C/3/0/0//0/0/10/");
			this.lineChart1.DistBtwSeries = 0F;
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.FontName = "Verdana";
			this.lineChart1.LabelFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lineChart1.LegendBackgroundBrush = new MindFusion.Drawing.HatchBrush("4;#FFF8E2FC;#FFEAFAEA");
			this.lineChart1.LegendFont = new System.Drawing.Font("Tahoma", 10F);
			this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("in euro,in dollars");
			this.lineChart1.Location = new System.Drawing.Point(0, 0);
			this.lineChart1.MultiColored = false;
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.PlotAreaBrush = new MindFusion.Drawing.HatchBrush("4;#FFF8E2FC;#FFEAFAEA");
			this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF000000/0/0/0//0/0/10/");
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFFFE4E1,s:#FFC0FFC0");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FFFBBAFC/2/0/0//0/0/10/,n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Circle,Circle");
			this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("10");
			this.lineChart1.Size = new System.Drawing.Size(654, 507);
			this.lineChart1.SubTitleFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.SubTitleText = "interest rates";
			this.lineChart1.TabIndex = 0;
			this.lineChart1.TitleFont = new System.Drawing.Font("Tahoma", 16F);
			this.lineChart1.TitleText = "BBM Financial Group";
			this.lineChart1.XAxisSettings.AxisDelta = 1;
			this.lineChart1.XAxisSettings.DrawZero = true;
			this.lineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.XAxisSettings.MaxValue = 11;
			this.lineChart1.XAxisSettings.MinValue = 0;
			this.lineChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
			this.lineChart1.XAxisSettings.TitleLabel = "Time Period";
			this.lineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.XAxisSettings.TitleLabelOffset = 10F;
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("0,1,2,3,4,5,6,7,8,9,10,11");
			this.lineChart1.XLabels = new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sept,Oct,Nov,Dec");
			this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.FixedPoint;
			this.lineChart1.YAxisSettings.TitleLabel = "Rate";
			this.lineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Rotate0;
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("0.4,2.5,1.6,1.9,0.12,1.03,0.9,1.8,1.5,1.9,1.6,0.7;3.8,2.9,2.7,4.12,3.09,4.1,3.8,2.9,3.7,2.8,4.1,4.6");
			this.lineChart1.YLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(654, 507);
			this.Controls.Add(this.lineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Interest Rates";
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// The main entry point for the application.
		[STAThread]
		static void Main() 
		{
			// This call blocks until the form closes.
			Application.Run(new MainForm());
		}
	}
}
