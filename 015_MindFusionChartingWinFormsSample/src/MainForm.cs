/*
 * Shows one window with a radar chart of three series, each given nine angles and nine matching
 * values, all set up by the method the constructor calls.
 */
namespace MindFusion.Charting.WinForms.Samples.CS.PolarSample2
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MainForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.RadarChart radarChart1;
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
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// radarChart1
			// 
			this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.radarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection("n:2/#FF000000/1.2/0/0//0/0/10/");
			this.radarChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radarChart1.Angles = new MindFusion.Charting.SeriesCollection("10,35,40,170,210,260,290,300,320;30,46,70,90,120,180,209,290,320;50,68,90,118,1" +
				"40,180,250,290,350");
			this.radarChart1.Background3D = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(254)), ((System.Byte)(220)));
			this.radarChart1.BackgroundBrush = new MindFusion.Drawing.LinearGradientBrush("91.86768;#FFFFFFFF;#FFDCFEDC;0;0;0;0;");
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFFF6347,s:#FFF7FF11,s:#FF4040FF");
			this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#96FF0000/1/0/0//0/0/10/,n:0/#96F7FF11/1/0/0//0/0/10/,n:0/#964040FF/1/0/0" +
				"//0/0/10/");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("76.19,60.31,49.09,70.21,87.65,90.18,92.12,87.12,14.3;25.89,18.09,68.23,45.81,6" +
				"3.76,42.19,90.17,20.71,81.17;90,60.5,73.33,22.18,52.8,28.18,43,87,69.05");
			this.radarChart1.InnerAxisPosition = MindFusion.Charting.Position.Right;
			this.radarChart1.InnerLabelFormat = MindFusion.Charting.NumberFormat.Normal;
			this.radarChart1.LabelFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radarChart1.LegendBackgroundBrush = new MindFusion.Drawing.LinearGradientBrush("92.93567;#FFFFFFFF;#FFDCFEDC;0;0;0;0;");
			this.radarChart1.LegendFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radarChart1.LegendLabels = new MindFusion.Charting.StringCollection("Series 1,Series 2,Series 3");
			this.radarChart1.LegendPosition = MindFusion.Charting.Position.Top;
			this.radarChart1.Location = new System.Drawing.Point(-8, 0);
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterAxisLabelType = MindFusion.Charting.AxisLabelType.Automatic;
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("");
			this.radarChart1.RadarType = MindFusion.Charting.RadarType.GridRing;
			this.radarChart1.Size = new System.Drawing.Size(433, 353);
			this.radarChart1.SortSeriesBy = MindFusion.Charting.SortSeriesBy.None;
			this.radarChart1.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(416, 349);
			this.Controls.Add(this.radarChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Polar Sample 2";
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
			this.ResumeLayout(false);

		}
		[STAThread]
		static void Main()
		{
			// Runs the message loop until the form closes; Windows Forms needs the single-threaded
			// apartment set above.
			Application.Run( new MainForm() );
		}
	}
}
