/*
 * Hosts a docked, circular radar chart of seven survey values configured in InitializeComponent,
 * exposes it to the assembly through Chart, and closes the form on any mouse press over the chart.
 */
using System;
using System.Drawing;


// Import the namespace for commonly used classes.
using MindFusion.Charting;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.BubbleHitTester {
	/// <summary>
	/// Summary description for RadarChartForm.
	/// </summary>
	public class RadarChartForm : System.Windows.Forms.Form {

		private RadarChart radarChart1;
		private System.ComponentModel.Container components;

		public RadarChartForm() {
			InitializeComponent();
		}

		internal RadarChart Chart {
			get {
				return radarChart1;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}			
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadarChartForm));
			radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// radarChart1
			// 
			this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.radarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection("n:2/#FF000000/1.2/0/0//0/0/10/");
			this.radarChart1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.radarChart1.Background3D = Color.FromArgb(255, 224, 192);
			this.radarChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:0;#FF0000FF;#FF0000CD;0;0;0;0;");
			this.radarChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#96FF8000/2/0/0//0/0/10/");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("78,82,84,69,65,60,62");
			this.radarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radarChart1.InnerAxisLabels = new MindFusion.Charting.StringCollection("0,,20,,40,,60,,80,,100");
			this.radarChart1.InnerAxisLabelType = MindFusion.Charting.AxisLabelType.UseLabels;
			this.radarChart1.InnerAxisPosition = MindFusion.Charting.Position.Right;
			this.radarChart1.LabelFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radarChart1.LegendAlignment = MindFusion.Charting.Alignment.TopRight;
			this.radarChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFEFD5");
			this.radarChart1.LegendFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radarChart1.LegendLabels = new MindFusion.Charting.StringCollection("Year 2001");
			this.radarChart1.LegendPosition = MindFusion.Charting.Position.Top;
			this.radarChart1.Location = new System.Drawing.Point(0, 0);
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterAxisLabels = new MindFusion.Charting.StringCollection("");
			this.radarChart1.OuterAxisLabelType = MindFusion.Charting.AxisLabelType.ChartData;
			this.radarChart1.OuterLabelFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("");
			this.radarChart1.RadarStyle = MindFusion.Charting.RadarStyle.Circular;
			this.radarChart1.RadarType = MindFusion.Charting.RadarType.Multiple;
			this.radarChart1.SectionBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFFF80;0;0;0;0;");
			this.radarChart1.SectionPoints = new MindFusion.Charting.DoubleCollection("0,100");
			this.radarChart1.Size = new System.Drawing.Size(384, 389);
			this.radarChart1.SortSeriesBy = MindFusion.Charting.SortSeriesBy.Axis;
			this.radarChart1.Span = 10;
			this.radarChart1.TabIndex = 1;
			this.radarChart1.TitleFont = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radarChart1.TitleText = "Survey";
			this.radarChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radarChart1_MouseDown);
			// 
			// RadarChartForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 389);
			this.Controls.Add(this.radarChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RadarChartForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RadarChart";
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Any mouse button pressed on the chart closes the form, because the handler ignores e.
		/// </summary>
		private void radarChart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			Close();
		}
	}
}
