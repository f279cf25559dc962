/*
 * Sets up a window showing one radar chart in 3D arc style, with three nine-value data series
 * against nine outer axis labels and a bottom legend. The constructor calls InitializeComponent,
 * which sets all of the chart's data and appearance; Main runs this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.RadarChartArcs
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Anchored to all four edges, so the chart resizes along with the form.
		/// </summary>
		private MindFusion.Charting.WinForms.RadarChart radarChart1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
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
			// Components are released only on an explicit dispose, not on the finalizer path.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// radarChart1
			// 
			this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.radarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection("n:2/#FF000000/1.2/0/0//0/0/10/");
			this.radarChart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.radarChart1.Background3D = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.radarChart1.BackgroundBrush = new MindFusion.Drawing.PathGradientBrush("#FFF5F5F5;#FFF0F8FF;0;0;0;0;");
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFF50B7F,s:#FF0F14F1,s:#FF0EBC5C");
			this.radarChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#96FF0000/2/0/0//0/0/10/,n:0/#96070BA5/2/0/0//0/0/10/,n:0/#960D5B30/2/0/0//" +
				"0/0/10/");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("78,82,84,69,65,60,62,81,84;39,38,50,49,45,46,55,53,51;23,15,28,19,9,8,12,13,7"
				);
			this.radarChart1.InnerAxisLabels = new MindFusion.Charting.StringCollection("0,,20,,40,,60,,80,,100");
			this.radarChart1.InnerAxisLabelType = MindFusion.Charting.AxisLabelType.Values;
			this.radarChart1.InnerAxisPosition = MindFusion.Charting.Position.Right;
			this.radarChart1.LabelFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radarChart1.LegendAlignment = MindFusion.Charting.Alignment.Near;
			this.radarChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFAF0");
			this.radarChart1.LegendBorderMargin = 5F;
			this.radarChart1.LegendColumns = 3;
			this.radarChart1.LegendFont = new System.Drawing.Font("Arial", 10F);
			this.radarChart1.LegendLabels = new MindFusion.Charting.StringCollection("Deposits,Credits,Insurances");
			this.radarChart1.LegendOffset = 20F;
			this.radarChart1.LegendPosition = MindFusion.Charting.Position.Bottom;
			this.radarChart1.LegendWidth = 300F;
			this.radarChart1.Location = new System.Drawing.Point(1, 2);
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterAxisLabels = new MindFusion.Charting.StringCollection("Paris,Athens,Rome,London,Tokyo,Cape Town,Rio de Janeiro,Ottawa,Moscow");
			this.radarChart1.OuterLabelFormat = MindFusion.Charting.NumberFormat.Absolute;
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("");
			this.radarChart1.RadarStyle = MindFusion.Charting.RadarStyle.Arc;
			this.radarChart1.RadarType = MindFusion.Charting.RadarType._3D;
			this.radarChart1.SectionBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFFF80;0;0;0;0;");
			this.radarChart1.Size = new System.Drawing.Size(386, 389);
			this.radarChart1.SortSeriesBy = MindFusion.Charting.SortSeriesBy.Longest;
			this.radarChart1.Span = 10;
			this.radarChart1.TabIndex = 0;
			this.radarChart1.TitleFont = new System.Drawing.Font("Arial", 16F);
			this.radarChart1.TitleOffset = 15F;
			this.radarChart1.TitleText = "Sales";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 389);
			this.Controls.Add(this.radarChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: RadarChart Arcs";
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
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
