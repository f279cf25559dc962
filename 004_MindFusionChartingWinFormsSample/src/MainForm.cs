/*
 * Shows a bubble chart and, as the mouse moves over it, labels only the bubble under the cursor
 * with a capital name and the bubble's value. Each mouse move hit-tests the chart. On a hit, the
 * handler blanks the shared label array, fills the hovered bubble's slot, swaps that array in as
 * the chart's labels and redraws.
 */
namespace MindFusion.Charting.WinForms.Samples.CS.BubbleHitTester
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Demonstrates how to perform hit-tests on chart bubbles.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
    {
		private LineChart lineChart1;
		private System.ComponentModel.Container components;
        private System.Windows.Forms.Label label1;

		/// <summary>
		/// The order matches the twelve data points, so entry i names bubble i.
		/// </summary>
		private string[] capitals = {
                 "Canberra",	// "Australia" 
				 "Vienna",		// "Austria" 
                 "Brussels",	// "Belgium"
                 "Sofia",		// "Bulgaria"
                 "Beijing",		// "China" 
                 "Cairo",		// "Egypt"     
                 "Paris",		// "France" 	 
                 "Helsinki",	// "Finland" 	 
                 "Seoul",		// "Korea" 	
                 "Tokyo",		// "Japan" 	
                 "Moscow",		// "Russia" 	
                 "Madrid",		// "Spain"
		};

        /// <summary>
        /// Holds one label slot per data point and is reused on every mouse move.
        /// </summary>
        private string[] emptyLabels = new string[12];

		public MainForm()
		{
			InitializeComponent();
            InitializeEmptyLabels();
		}

        private void InitializeEmptyLabels()
        {
            for (int i = 0; i < 12; i++)
            {
                emptyLabels[i] = "";
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // lineChart1
            // 
            this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.lineChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FF646464/0/0/0//0/0/10/");
            this.lineChart1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#BE90EE90");
            this.lineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
            this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFFF00FF/0/0/0//0/0/10/,n:0/#FF0000FF/0/0/0//0/0/10/,n:0/#FFFF0000/0/0/0/" +
                    "/0/0/10/,n:0/#FF00C000/0/0/0//0/0/10/");
            this.lineChart1.Depth3D = 50F;
            this.lineChart1.FontName = "Verdana";
            this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFDCDCDC/0/0/0//0/0/10/");
            this.lineChart1.GridType = MindFusion.Charting.GridType.Vertical;
            this.lineChart1.LabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.LabelType = MindFusion.Charting.LabelType.Y;
            this.lineChart1.LegendOffset = 30F;
            this.lineChart1.LineType = MindFusion.Charting.LineTypes.Bubbles;
            this.lineChart1.Location = new System.Drawing.Point(0, 0);
            this.lineChart1.MaxBubbleRadius = 40F;
            this.lineChart1.Name = "lineChart1";
            this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF646464/0/0/0//0/0/10/");
            this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
            this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
            this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
            this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
            this.lineChart1.Size = new System.Drawing.Size(698, 444);
            this.lineChart1.SubTitleFont = new System.Drawing.Font("Verdana", 12F);
            this.lineChart1.SubTitleOffset = 50F;
            this.lineChart1.SubTitleText = " in thousands";
            this.lineChart1.TabIndex = 0;
            this.lineChart1.TitleText = "Average Turnover";
            this.lineChart1.XAxisSettings.AxisDelta = 40;
            this.lineChart1.XAxisSettings.AxisLength = 600F;
            this.lineChart1.XAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
            this.lineChart1.XAxisSettings.DivMarkerLength = 8F;
            this.lineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FFA9A9A9");
            this.lineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Values;
            this.lineChart1.XAxisSettings.MinValue = -120;
            this.lineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("-35,-18,-22,-54,27,39,62,-83,67,91,32,-11");
            this.lineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.Y2Data = new MindFusion.Charting.SeriesCollection("2,13,32,19,9,21,5,16,23,8,13,14");
            this.lineChart1.YAxisSettings.AxisDelta = 40;
            this.lineChart1.YAxisSettings.AxisLength = 400F;
            this.lineChart1.YAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
            this.lineChart1.YAxisSettings.DivMarkerLength = 8F;
            this.lineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FFA9A9A9");
            this.lineChart1.YAxisSettings.MinValue = -80;
            this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Round;
            this.lineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.YAxisSettings.TitleLabelOffset = 20F;
            this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
            this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("-25,36,71,82,90,-23,-31,28,45,81,32,-10");
            this.lineChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lineChart1_MouseMove);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 461);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(703, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Move the mouse over the bubbles and see details for the chart data.";
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(703, 484);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lineChart1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MindFusion.Charting Sample: Bubble Hit-Tester";
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
            this.ResumeLayout(false);

		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		private void lineChart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			object hit = lineChart1.HitTest(e.X, e.Y);

			if (hit != null)
			{
                Bubble bubble = hit as Bubble;

				// Blanking first removes the label of the bubble hovered before.
				this.InitializeEmptyLabels();

                // An index outside either array leaves every label blank; for example, index 2
                // becomes "Brussels (" plus the value plus ")".
                if ((bubble.Index < this.emptyLabels.Length)
                    && (bubble.Index < this.capitals.Length))
                {
                    this.emptyLabels[bubble.Index]
                        = this.capitals[bubble.Index]
                        + " (" + bubble.Value + ")";
                }

                lineChart1.Labels.Clear();
                lineChart1.Labels.Add(this.emptyLabels);

                // Redraws so the new labels appear.
                lineChart1.UpdateChart();
			}
		}
	}
}
