/*
 * Shows three charts in one window, two pie charts on top and a bar chart below, and makes each
 * one react to the mouse. The constructor first runs InitializeComponent and then replaces the
 * designer's sample data and brushes with values drawn from one DataProvider. Each chart's
 * MouseMove handler calls HitTest and changes the chart based on the element under the cursor. The
 * first pie pulls the hovered slice out, and the second pie shows only the hovered slice's value.
 * The bar chart rebuilds all its brushes through setBarBrushes so that only the hovered bar is
 * drawn flat.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

// Use this namespace in all charting demos.
using MindFusion.Charting.WinForms;

using MindFusion.Charting;
using MindFusion.Charting.WinForms.Samples.CS;

// Used for pens and brushes.
using SolidBrush = MindFusion.Drawing.SolidBrush;
using HatchBrush = MindFusion.Drawing.HatchBrush;
using LinearGradientBrush = MindFusion.Drawing.LinearGradientBrush;

// Used for hatch brushes
using System.Drawing.Drawing2D;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo {
	/// <summary>
	/// Form that demonstrates the usage of the OnChartMouseOver event
	/// </summary>
    public class SharesForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// The pie charts share the top panel, split by _splitter2, and the bar chart fills the
        /// bottom panel below _splitter1.
        /// </summary>
        private System.Windows.Forms.Panel _panel1;
        private System.Windows.Forms.Splitter _splitter1;
        private MindFusion.Charting.WinForms.PieChart _pieChart1;
        private System.Windows.Forms.Splitter _splitter2;
        private MindFusion.Charting.WinForms.PieChart _pieChart2;
        private MindFusion.Charting.WinForms.BarChart _barChart;
        private System.Windows.Forms.Panel _panel2;

        /// <summary>
        /// Initializes the form.
        /// </summary>
        public SharesForm()
        {
			//
			// Required for Windows Form Designer support.
			//
            InitializeComponent();

			//
			// Initialize the data displayed on the charts.
			//
            ArrayList arr1 = new ArrayList();
            // arr1 feeds the first pie and arr2 feeds the second, so their lengths (five and
            // three) set each pie's slice count.
            ArrayList arr2 = new ArrayList();

            // Each label array matches its data list in length, so legend entry i names slice i.
            string[] strsArr1 = new string[5];
            string[] strsArr2 = new string[3];

            strsArr1[0]="J.P. Silvan";
            strsArr1[1]="OOO Ltd.";
            strsArr1[2]="Shub Htarugin";
            strsArr1[3]="Peter Pan";
            strsArr1[4]="Public";

            strsArr2[0]="Gogo Bit";
            strsArr2[1]="Andersons Co.";
            strsArr2[2]="Public";

            // One provider supplies all fifteen values: five for pie 1, three for pie 2 and seven
            // for the bar chart, in that order.
            DataProvider provider = new DataProvider(1, 200);

            for(int i=0; i<5; i++)
                arr1.Add(provider.Get());
            for(int i=0; i<3; i++)
                arr2.Add(provider.Get());

			//
			// Pie 1
			//
            _pieChart1.ChartBrushes.Clear();
            // Clearing drops the five brushes set in InitializeComponent, so the second pie keeps
            // only the three added below, one per slice.
            _pieChart2.ChartBrushes.Clear();
            // An alpha of 125 out of 255 makes every slice colour roughly half transparent over
            // the chart background.
            int alpha = 125;
            _pieChart1.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.Blue)) );
            _pieChart1.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.DarkGreen)) );
            _pieChart1.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.HotPink)) );
            _pieChart1.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.BurlyWood)) );
            // The fifth brush is hatched rather than solid, so the last slice stands apart from
            // the four before it.
            _pieChart1.ChartBrushes.Add( new HatchBrush(HatchStyle.BackwardDiagonal, System.Drawing.Color.Black, System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.Goldenrod)) );

            _pieChart1.LabelBrush = new SolidBrush(System.Drawing.Color.Yellow);
            _pieChart1.LegendBrush = new SolidBrush(System.Drawing.Color.LightGray);

			//
			// Pie 2
			//
            _pieChart2.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.Aqua)) );
            _pieChart2.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.Brown)) );
            _pieChart2.ChartBrushes.Add( new HatchBrush(HatchStyle.ForwardDiagonal, System.Drawing.Color.Black, System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.DarkSeaGreen)) );

            _pieChart2.LabelBrush = new SolidBrush(System.Drawing.Color.Yellow);
            _pieChart2.LegendBrush = new SolidBrush(System.Drawing.Color.LightGray);

			//
			// Initialize the pie charts.
			//
            _pieChart1.Data = arr1;
            // UpdateChart runs after the data and labels are assigned, so the chart redraws with
            // the new values instead of the designer's sample ones.
            _pieChart1.LegendLabels = strsArr1;
            _pieChart1.Size = new System.Drawing.Size(500, 400);
            _pieChart1.UpdateChart();

            _pieChart2.Data = arr2;
            _pieChart2.LegendLabels = strsArr2;
            // No size is set here, so the second pie keeps its Fill docking from
            // InitializeComponent.
            _pieChart2.UpdateChart();

			//
			// Initialize the BarChart
			//
            setBarBrushes( -1 );

			// Seven values line up with the seven legend labels below and with the seven brushes
			// (indices 0 to 6) built in setBarBrushes.
			int NSets = 7;
            ArrayList arr3 = new ArrayList(6);
            for (int i=0; i<NSets; i++)
                arr3.Add(provider.Get());

			_barChart.LegendLabels.Add("A1 Corporation");
			_barChart.LegendLabels.Add("B2 Holding");
			_barChart.LegendLabels.Add("C3 Company");
			_barChart.LegendLabels.Add("D4 Enterprise");
			_barChart.LegendLabels.Add("E5 Partnership");
			_barChart.LegendLabels.Add("F6 Venture");
			_barChart.LegendLabels.Add("G7 Association");

			_barChart.Data = arr3;
			_barChart.UpdateChart();
        }

        /// <summary>
        /// Rebuilds the bar chart's brushes in bar order. The bar whose index equals selectedIndex
        /// gets a solid brush in its gradient's middle colour, and every other bar keeps its
        /// gradient. Passing -1, or any value outside 0 to 6, gives every bar a gradient. For
        /// example, 2 makes the third bar flat orange (255,153,51) while the rest stay shaded.
        /// </summary>
        private void setBarBrushes( int selectedIndex ) {
			// Clearing first is needed because this runs on every mouse move; without it, the
			// brush list would grow and stop lining up with the bars.
			_barChart.ChartBrushes.Clear();
			//
			// The black colors don't have meaning. They just initialize the LinearGradientBrushes.
			// Use the Clone() method of the first one to produce identical copies, 
			// there's no need to type the mathod call for every one.
			//
			LinearGradientBrush gradient1 = new LinearGradientBrush(Color.Black, Color.Black, 0.0F);
			// Each bar needs its own brush object, because each gets different InterpolationColors
			// below.
			LinearGradientBrush gradient2 = (LinearGradientBrush)gradient1.Clone();
			LinearGradientBrush gradient3 = (LinearGradientBrush)gradient1.Clone();
			LinearGradientBrush gradient4 = (LinearGradientBrush)gradient1.Clone();
			LinearGradientBrush gradient5 = (LinearGradientBrush)gradient1.Clone();
			LinearGradientBrush gradient6 = (LinearGradientBrush)gradient1.Clone();
			LinearGradientBrush gradient7 = (LinearGradientBrush)gradient1.Clone();

			// Brushes are added strictly in index order, so the nth Add belongs to bar n; skipping
			// or reordering a branch would shift every later colour.
			if (selectedIndex == 0)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(61, 245, 0)) );
			else {
				// The three stops at 0, 0.5 and 1 make a symmetric shade: bar 0 runs from
				// (46,184,0) at both edges to (61,245,0) at the centre.
				ColorBlend blend1 = new ColorBlend(3);
				blend1.Colors[0] = Color.FromArgb(46, 184, 0);
				blend1.Colors[1] = Color.FromArgb(61, 245, 0);
				blend1.Colors[2] = Color.FromArgb(46, 184, 0);
				blend1.Positions[0] = 0.0F;
				blend1.Positions[1] = 0.5F;
				blend1.Positions[2] = 1.0F; 
				gradient1.InterpolationColors = blend1;
				_barChart.ChartBrushes.Add( gradient1 );
			}

			if (selectedIndex == 1)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(138, 0, 184)) );
			else {
				ColorBlend blend3 = new ColorBlend(3);
				blend3.Colors[0] = Color.FromArgb(184, 0, 245);
				blend3.Colors[1] = Color.FromArgb(138, 0, 184);
				blend3.Colors[2] = Color.FromArgb(184, 0, 245);
				blend3.Positions[0] = 0.0F;
				blend3.Positions[1] = 0.5F;
				blend3.Positions[2] = 1.0F; 
				gradient2.InterpolationColors = blend3;
				_barChart.ChartBrushes.Add( gradient2 );
			}

			if (selectedIndex == 2)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(255, 153, 51)) );
			else {
				ColorBlend blend5 = new ColorBlend(3);
				blend5.Colors[0] = Color.FromArgb(255, 255, 51);
				blend5.Colors[1] = Color.FromArgb(255, 153, 51);
				blend5.Colors[2] = Color.FromArgb(255, 255, 51);
				blend5.Positions[0] = 0.0F;
				blend5.Positions[1] = 0.5F;
				blend5.Positions[2] = 1.0F; 
				gradient3.InterpolationColors = blend5;
				_barChart.ChartBrushes.Add( gradient3 );
			}

			if (selectedIndex == 3)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(245, 245, 0)) );
			else {
				ColorBlend blend7 = new ColorBlend(3);
				blend7.Colors[0] = Color.FromArgb(184, 184, 0);
				blend7.Colors[1] = Color.FromArgb(245, 245, 0);
				blend7.Colors[2] = Color.FromArgb(184, 184, 0);
				blend7.Positions[0] = 0.0F;
				blend7.Positions[1] = 0.5F;
				blend7.Positions[2] = 1.0F; 
				gradient4.InterpolationColors = blend7;
				_barChart.ChartBrushes.Add( gradient4 );
			}

			if (selectedIndex == 4)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(51, 102, 255)) );
			else {
				ColorBlend blend9 = new ColorBlend(3);
				blend9.Colors[0] = Color.FromArgb(51, 204, 255);
				blend9.Colors[1] = Color.FromArgb(51, 102, 255);
				blend9.Colors[2] = Color.FromArgb(51, 204, 255);
				blend9.Positions[0] = 0.0F;
				blend9.Positions[1] = 0.5F;
				blend9.Positions[2] = 1.0F; 
				gradient5.InterpolationColors = blend9;
				_barChart.ChartBrushes.Add( gradient5 );
			}

			if (selectedIndex == 5)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(117, 209, 163)) );
			else {
				ColorBlend blend11 = new ColorBlend(3);
				blend11.Colors[0] = Color.FromArgb(71, 194, 133);
				blend11.Colors[1] = Color.FromArgb(117, 209, 163);
				blend11.Colors[2] = Color.FromArgb(71, 194, 133);
				blend11.Positions[0] = 0.0F;
				blend11.Positions[1] = 0.5F;
				blend11.Positions[2] = 1.0F; 
				gradient6.InterpolationColors = blend11;
				_barChart.ChartBrushes.Add( gradient6 );
			}

			if (selectedIndex == 6)
				_barChart.ChartBrushes.Add( new SolidBrush(System.Drawing.Color.FromArgb(228, 175, 149)) );
			else {
				ColorBlend blend13 = new ColorBlend(3);
				blend13.Colors[0] = Color.FromArgb(216, 139, 100);
				blend13.Colors[1] = Color.FromArgb(228, 175, 149);
				blend13.Colors[2] = Color.FromArgb(216, 139, 100);
				blend13.Positions[0] = 0.0F;
				blend13.Positions[1] = 0.5F;
				blend13.Positions[2] = 1.0F; 
				gradient7.InterpolationColors = blend13;
				_barChart.ChartBrushes.Add( gradient7 );
			}

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal; the base call still runs in both
			// cases.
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharesForm));
            this._panel1 = new System.Windows.Forms.Panel();
            this._pieChart2 = new MindFusion.Charting.WinForms.PieChart();
            this._splitter2 = new System.Windows.Forms.Splitter();
            this._pieChart1 = new MindFusion.Charting.WinForms.PieChart();
            this._splitter1 = new System.Windows.Forms.Splitter();
            this._panel2 = new System.Windows.Forms.Panel();
            this._barChart = new MindFusion.Charting.WinForms.BarChart();
            this._panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pieChart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pieChart1)).BeginInit();
            this._panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._barChart)).BeginInit();
            this.SuspendLayout();
            // 
            // _panel1
            // 
            this._panel1.Controls.Add(this._pieChart2);
            this._panel1.Controls.Add(this._splitter2);
            this._panel1.Controls.Add(this._pieChart1);
            this._panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this._panel1.Location = new System.Drawing.Point(0, 0);
            this._panel1.Name = "_panel1";
            this._panel1.Size = new System.Drawing.Size(544, 184);
            this._panel1.TabIndex = 3;
            // 
            // _pieChart2
            // 
            this._pieChart2.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this._pieChart2.BackColor = System.Drawing.SystemColors.Control;
            this._pieChart2.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
            this._pieChart2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_pieChart2.BackgroundImage")));
            this._pieChart2.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40,s:#FF1111FF,s:#FF9ACD32");
            this._pieChart2.Data = new MindFusion.Charting.DoubleCollection("25,69,9");
            this._pieChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pieChart2.DoughnutThickness = 65;
            this._pieChart2.InnerLabelFormat = MindFusion.Charting.NumberFormat.None;
            this._pieChart2.InnerLabelPosition = 70;
            this._pieChart2.InnerLabels = new MindFusion.Charting.StringCollection("");
            this._pieChart2.InnerLabelType = MindFusion.Charting.LabelType.Data;
            this._pieChart2.LabelFont = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._pieChart2.LegendFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pieChart2.Location = new System.Drawing.Point(278, 0);
            this._pieChart2.MultiColored = true;
            this._pieChart2.Name = "_pieChart2";
            this._pieChart2.OuterLabelFormat = MindFusion.Charting.NumberFormat.OneDecimal;
            this._pieChart2.OuterLabels = new MindFusion.Charting.StringCollection("");
            this._pieChart2.OuterLabelType = MindFusion.Charting.LabelType.Legend;
            this._pieChart2.OutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
            this._pieChart2.PieType = MindFusion.Charting.PieType.Basic;
            this._pieChart2.Size = new System.Drawing.Size(266, 184);
            this._pieChart2.TabIndex = 2;
            this._pieChart2.TitleFont = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(204)));
            this._pieChart2.TitleText = "B2 Holding distribution";
            this._pieChart2.MouseMove += new System.Windows.Forms.MouseEventHandler(this._pieChart2_MouseMove);
            // 
            // _splitter2
            // 
            this._splitter2.Location = new System.Drawing.Point(275, 0);
            this._splitter2.Name = "_splitter2";
            this._splitter2.Size = new System.Drawing.Size(3, 184);
            this._splitter2.TabIndex = 1;
            this._splitter2.TabStop = false;
            // 
            // _pieChart1
            // 
            this._pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this._pieChart1.BackColor = System.Drawing.SystemColors.Control;
            this._pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
            this._pieChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_pieChart1.BackgroundImage")));
            this._pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40,s:#FF1111FF,s:#FF9ACD32");
            this._pieChart1.Data = new MindFusion.Charting.DoubleCollection("100,60,90.5,73.33,12.8");
            this._pieChart1.Dock = System.Windows.Forms.DockStyle.Left;
            this._pieChart1.InnerLabels = new MindFusion.Charting.StringCollection("");
            this._pieChart1.LabelFont = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._pieChart1.LegendAlignment = MindFusion.Charting.Alignment.BottomRight;
            this._pieChart1.LegendBorderMargin = 5F;
            this._pieChart1.LegendColumns = 2;
            this._pieChart1.LegendFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._pieChart1.LegendOffset = 30F;
            this._pieChart1.Location = new System.Drawing.Point(0, 0);
            this._pieChart1.MultiColored = true;
            this._pieChart1.Name = "_pieChart1";
            this._pieChart1.OuterLabelFormat = MindFusion.Charting.NumberFormat.OneDecimal;
            this._pieChart1.OuterLabels = new MindFusion.Charting.StringCollection("Set 1,Set 2,Set 3,Set 4,Set 5");
            this._pieChart1.OuterLabelType = MindFusion.Charting.LabelType.AllLabels;
            this._pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
            this._pieChart1.PieType = MindFusion.Charting.PieType.ThreeD;
            this._pieChart1.Size = new System.Drawing.Size(275, 184);
            this._pieChart1.TabIndex = 0;
            this._pieChart1.TitleFont = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this._pieChart1.TitleText = "A1 Corporation distribution";
            this._pieChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this._pieChart1_MouseMove);
            // 
            // _splitter1
            // 
            this._splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this._splitter1.Location = new System.Drawing.Point(0, 184);
            this._splitter1.Name = "_splitter1";
            this._splitter1.Size = new System.Drawing.Size(544, 3);
            this._splitter1.TabIndex = 4;
            this._splitter1.TabStop = false;
            // 
            // _panel2
            // 
            this._panel2.Controls.Add(this._barChart);
            this._panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel2.Location = new System.Drawing.Point(0, 187);
            this._panel2.Name = "_panel2";
            this._panel2.Size = new System.Drawing.Size(544, 348);
            this._panel2.TabIndex = 5;
            // 
            // _barChart
            // 
            this._barChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this._barChart.BackColor = System.Drawing.SystemColors.Control;
            this._barChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
            this._barChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_barChart.BackgroundImage")));
            this._barChart.BarType = MindFusion.Charting.BarType.Y_Normal;
            this._barChart.ClusterLabels = new MindFusion.Charting.StringCollection("");
            this._barChart.Data = new MindFusion.Charting.SeriesCollection("100,60,90.5,73.33");
            this._barChart.DistBtwBars = 10F;
            this._barChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._barChart.InnerLabels = new MindFusion.Charting.LabelsCollection("");
            this._barChart.InnerLabelType = MindFusion.Charting.LabelType.AxisLabels;
            this._barChart.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._barChart.LegendFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._barChart.Location = new System.Drawing.Point(0, 0);
            this._barChart.MultiColored = true;
            this._barChart.Name = "_barChart";
            this._barChart.Offset = 5F;
            this._barChart.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this._barChart.ResizeType = MindFusion.Charting.WinForms.ResizeType.ProportionalResize;
            this._barChart.Size = new System.Drawing.Size(544, 348);
            this._barChart.SubTitleFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._barChart.TabIndex = 0;
            this._barChart.TitleFont = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((byte)(204)));
            this._barChart.TitleText = "Share price";
            this._barChart.TopLabels = new MindFusion.Charting.LabelsCollection("");
            this._barChart.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this._barChart.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.AxisLabels;
            this._barChart.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this._barChart.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
            this._barChart.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this._barChart.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this._barChart.YAxisSettings.DivMarkerLength = 6F;
            this._barChart.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this._barChart.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this._barChart.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
            this._barChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this._barChart_MouseMove);
            // 
            // SharesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(544, 535);
            this.Controls.Add(this._panel2);
            this.Controls.Add(this._splitter1);
            this.Controls.Add(this._panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SharesForm";
            this.Text = "MouseOver Event";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this._panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pieChart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pieChart1)).EndInit();
            this._panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._barChart)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Pulls the hovered slice out of the first pie and puts it back once the cursor leaves all
		/// slices.
		/// </summary>
		private void _pieChart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			PiePiece pieceOver = null;

			// Use HitTest to determine whether the mouse is over a piece
			object hitResult = _pieChart1.HitTest(e.X, e.Y);
			// HitTest returns null over empty space, and the as-cast returns null for chart
			// elements that are not slices. Both cases lead to the -1 branch.
			if (hitResult != null) {
				// The mouse is over some element of the chart. Check whether it is a piece.
				pieceOver = hitResult as PiePiece;
			}

			// Hovering the third slice, for example, sets PieceOutIndex to 2; -1 leaves every
			// slice in place.
			if (pieceOver != null) {
                // a piece is being moused over, up the protrusion
                _pieChart1.PieceOutIndex = pieceOver.Index;
			} else {
                // there's no piece being moused over, put the last piece back
                _pieChart1.PieceOutIndex = -1;
			}
		}

		/// <summary>
		/// Shows the value of the hovered slice as an inner label on the second pie and clears all
		/// inner labels otherwise.
		/// </summary>
		private void _pieChart2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			PiePiece pieceOver = null;

			// Use HitTest to determine whether the mouse is over a piece
			object hitResult = _pieChart2.HitTest(e.X, e.Y);
            // Sized to the slice count, so each slot i is the inner label of slice i.
            ArrayList innerLabels = new ArrayList(_pieChart2.Data.Count);

			if (hitResult != null) {
				// The mouse is over some element of the chart. Check whether it is a piece.
				pieceOver = hitResult as PiePiece;
			}

			// When no slice is hovered, the list stays empty and the assignment below removes
			// every inner label.
			if (pieceOver != null) {
                for (int i = 0; i < _pieChart2.Data.Count; i++) {
                    if (i == pieceOver.Index) {
                        // F0 rounds to a whole number, so a value of 68.6 shows as "69"; every
                        // other slice gets an empty label.
                        double val = (double)_pieChart2.Data[i];
                        innerLabels.Add(val.ToString("F0"));
                    }
                    else innerLabels.Add("");
                }
			}

			_pieChart2.InnerLabels = innerLabels;
		}

		/// <summary>
		/// Gives the hovered bar a solid fill by rebuilding all brushes on each mouse move, then
		/// redraws the chart.
		/// </summary>
		private void _barChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{ 
 			// Define a Bar object, it will be checked during the MouseOver event to  
			// determine the type of element the mouse is moved on top of. 
			// (Check the 'if' sentence below) 
			Bar barChartElement = null; 
			// Use HitTest to determine whether the mouse is over a chart element 
			// The method will return the specified element, if any, otherwise null 
			object hitElement = _barChart.HitTest(e.X, e.Y); 
			// Any element other than a Bar, or no element at all, passes -1, which restores the
			// gradient on every bar.
			if ( hitElement != null ) { 
				// Check whether the element referenced by hitElement is of a 
				// particular type. In this case we are checking for elements 
				// of the BarChart. 
				barChartElement = hitElement as Bar; 

				// Set the specific  Bar's chart brush to a different color and leave the others 
				// with their int original value. 
				setBarBrushes( (barChartElement != null) ? barChartElement.Index : -1 );
			}else{
				// Call setBarBrushes with a value of -1 (unexisting bar) to set original brushes
                setBarBrushes(-1);
			} 
			// The brush changes show only after this redraw; it runs on every move, whether or not
			// a bar is hovered.
			this._barChart.UpdateChart(); 
		} 
	}
}
