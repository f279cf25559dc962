/*
 * Windows Forms program that shows one line chart, styled and filled with fixed profit and loss
 * data in InitializeComponent; Main runs the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.ProfitLoss
{
	public class MainForm : System.Windows.Forms.Form
	{
		public MainForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, not from the finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		internal MindFusion.Charting.WinForms.LineChart LineChart1;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.LineChart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.LineChart1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.LineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
			this.LineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("p:#FFADFF2F;#FF008000;0;0;0;0;,p:#FFFF6347;#FFFF0000;0;0;0;0;");
			this.LineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.LineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF000000/3/0/0//0/0/10/,n:0/#FF000000/0/0/0//0/0/10/");
			this.LineChart1.DistBtwSeries = 0F;
			this.LineChart1.LabelFont = new System.Drawing.Font("Verdana", 7.25F);
			this.LineChart1.LegendAlignment = MindFusion.Charting.Alignment.Center;
			this.LineChart1.LegendBackgroundBrush = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFECE9D8;0;0;0;0;");
			this.LineChart1.LegendColumns = 2;
			this.LineChart1.LegendFont = new System.Drawing.Font("Verdana", 9F);
			this.LineChart1.LegendLabels = new MindFusion.Charting.StringCollection("profit,loss");
			this.LineChart1.LegendPosition = MindFusion.Charting.Position.South;
			this.LineChart1.LineType = MindFusion.Charting.LineTypes.Curve;
			this.LineChart1.Location = new System.Drawing.Point(0, 0);
			this.LineChart1.Name = "LineChart1";
			this.LineChart1.PlotAreaBrush = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFECE9D8;0;0;0;0;");
			this.LineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF000000/0/0/0//0/0/10/");
			this.LineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("p:#FFADFF2F;#FF008000;0;0;0;0;,p:#FFFF6347;#FFFF0000;0;0;0;0;");
			this.LineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF00C000/0/0/0//0/0/10/,n:0/#FFFF0000/0/0/0//0/0/10/");
			this.LineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.LineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this.LineChart1.Size = new System.Drawing.Size(432, 400);
			this.LineChart1.TabIndex = 1;
			this.LineChart1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LineChart1.TitleText = "Northfield Tannery Ltd.";
			this.LineChart1.XAxisSettings.AxisLength = 200F;
			this.LineChart1.XAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
			this.LineChart1.XAxisSettings.DivMarkerLength = 5F;
			this.LineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 9F);
			this.LineChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
			this.LineChart1.XData = new MindFusion.Charting.SeriesCollection("1,2,3,4,5,6,7,8,9,10,10.2");
			this.LineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.LineChart1.YAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
			this.LineChart1.YAxisSettings.DivMarkerLength = 5F;
			this.LineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 9F);
			this.LineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
			this.LineChart1.YData = new MindFusion.Charting.SeriesCollection("12,5,7.29,4.18,9,5.09,17.32,10.12,14.21,3.03;-3.12,-5.18,-2.98,-6.43,-7.04,-7" +
				".29,-8.04,-6.77,-8.21,-9.02");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 405);
			this.Controls.Add(this.LineChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Profit Loss";
			((System.ComponentModel.ISupportInitialize)(this.LineChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}
	}
}
