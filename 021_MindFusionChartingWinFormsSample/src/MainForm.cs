/*
 * Shows a window filled by a radar chart of two eight-value series, with a legend and a title.
 * Main runs this window as the application's form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.RadarSectionsSample
{
	public class MainForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.RadarChart radarChart1;
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();

		}


		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer's components. A call from the
			// finalizer skips them.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			this.SuspendLayout();
			// radarChart1
			this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.radarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection("n:2/#FF000000/1.2/0/0//0/0/10/");
			this.radarChart1.BackgroundBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFFFFAF0;0;0;0;0;");
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFF50B7F,s:#FF0F14F1");
			this.radarChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#96FF0000/2/0/0//0/0/10/,n:0/#96070BA5/2/0/0//0/0/10/");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("17.3,26.5,48.9,20.1,37.4,29.2,41.6,45.2;34.6,17.5,29.3,19.2,39.7,16.8,47.3,39.1");
			this.radarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radarChart1.InnerAxisPosition = MindFusion.Charting.Position.Right;
			this.radarChart1.InnerLabelFormat = MindFusion.Charting.NumberFormat.String;
			this.radarChart1.LabelFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radarChart1.LegendBackgroundBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.SolidBrush("#FFFAF0E6");
			this.radarChart1.LegendFont = new System.Drawing.Font("Arial", 10F);
			this.radarChart1.LegendLabels = new MindFusion.Charting.StringCollection("2009,2010");
			this.radarChart1.LegendPosition = MindFusion.Charting.Position.Top;
			this.radarChart1.Location = new System.Drawing.Point(0, 0);
			this.radarChart1.MaxValue = 50;
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("January,February,March,April,May,June,Jul,August");
			this.radarChart1.SectionBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFC0C0;0;0;0;0;,p:#FFFFFFFF;#FFBCFEBC;0;0;0;0;,p:#FFFFFFFF;#FFFFFF80;0;0;0;0;");
			this.radarChart1.Size = new System.Drawing.Size(470, 384);
			this.radarChart1.SortSeriesBy = MindFusion.Charting.SortSeriesBy.Value;
			this.radarChart1.Span = 10;
			this.radarChart1.TabIndex = 0;
			this.radarChart1.TitleFont = new System.Drawing.Font("Arial", 16F);
			this.radarChart1.TitleText = "Rainfall";
			// MainForm
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(470, 384);
			this.Controls.Add(this.radarChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Radar Sections Sample";
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
