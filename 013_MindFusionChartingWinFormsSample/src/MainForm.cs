/*
 * Shows a pie chart and opens a separate bar-chart window for whichever slice is clicked. The
 * constructor builds three per-year tables (monthly values, a brush, a title), all indexed by
 * slice position. The mouse handler hit-tests the click, creates a YearSales form, fills its bar
 * chart through the Chart property from the matching entries and then shows it.
 */
namespace MindFusion.Charting.WinForms.Samples.CS.PieHitTester
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MindFusion.Drawing;

	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private PieChart pieChart1;
		private BrushCollection brushes;
		// Titles for each piece
		private string [] titles;
		/// <summary>
		/// Holds one double[12] per year; entry i feeds the bar chart for slice i.
		/// </summary>
		private ArrayList data;
		private System.Windows.Forms.Label label1;
		// Required designer variable.
		private System.ComponentModel.Container components;

		public MainForm()
		{
			InitializeComponent();

			// Create 5 random data arrays
			data = new ArrayList( 6 );

			brushes = new BrushCollection(
				"p:#FFFFFFFF;#FFFFC0CB;0;0;0;0;,p:#FFFFFFFF;#FF9ACD32;0;0;0;0;,"+
				"p:#FFFFFFFF;#FFADD8E6;0;0;0;0;,p:#FFFFFFFF;#FFFFD700;0;0;0;0;,"+
				"p:#FFFFFFFF;#FFDEB887;0;0;0;0;" );

			titles = new string [5];
			
			// A fixed seed makes the generated values the same on every run.
			Random rand = new Random(20);
			for ( int i = 0; i < 5; i++ )
			{
				// Fill with random data
				double [] chartData = new double[12];
				for ( int j = 0; j < 12; j++ )
				{
					// Next's upper bound is exclusive, so each month gets an integer from 1 to 44,
					// below the bar chart's Y axis maximum of 50.
					chartData[j] = rand.Next( 1, 45 );
				}
				data.Add( chartData );
				// For i = 0 this gives "Year 2006", matching the pie's first outer label.
				titles[i] = "Year " + ( 2006 + i );
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.pieChart1 = new MindFusion.Charting.WinForms.PieChart();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// pieChart1
			// 
			this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.pieChart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pieChart1.BackgroundBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFF5F5F5;0;0;0;0;");
			this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFC0CB;0;0;0;0;,p:#FFFFFFFF;#FF9ACD32;0;0;0;0;,p:#FFFFFFFF;#FFADD8E6;0;0;0;0;,p:#FFFFFFFF;#FFFFD700;0;0;0;0;,p:#FFFFFFFF;#FFDEB887;0;0;0;0" +
				";");
			this.pieChart1.Data = new MindFusion.Charting.DoubleCollection("100,60,90.5,73.33,12.8");
			this.pieChart1.LabelBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.SolidBrush("#FF716F64");
			this.pieChart1.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.pieChart1.Location = new System.Drawing.Point(1, 4);
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.OuterLabels = new MindFusion.Charting.StringCollection("2006,2007,2008,2009,2010");
			this.pieChart1.OuterLabelType = MindFusion.Charting.LabelType.None;
			this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFCFCFCF/0/0/0//0/0/10/");
			this.pieChart1.Size = new System.Drawing.Size(360, 349);
			this.pieChart1.SubTitleBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.SolidBrush("#FF716F64");
			this.pieChart1.SubTitleFont = new System.Drawing.Font("Verdana", 10F);
			this.pieChart1.SubTitleText = "Years 2006 - 2010";
			this.pieChart1.TabIndex = 0;
			this.pieChart1.TitleBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.SolidBrush("#FF716F64");
			this.pieChart1.TitleFont = new System.Drawing.Font("Verdana", 16F);
			this.pieChart1.TitleText = "M&L Corporation Sales";
			this.pieChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pieChart1_MouseDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(15, 365);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(329, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Click on a pie piece to see a detailed chart for this year.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(356, 387);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pieChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Pie Hit-Tester";
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		private void pieChart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			object hitObject = pieChart1.HitTest(e.X, e.Y);
			// Clicks on empty space or on chart parts other than slices open nothing.
			if ( hitObject != null && 
				hitObject is MindFusion.Charting.PiePiece )
			{
				MindFusion.Charting.PiePiece piece =
					hitObject as MindFusion.Charting.PiePiece;
				
				// Create a bar chart and initialize it
				// with data corresponding to the piece
				YearSales sales = new YearSales();
				setYearSalesData( piece.Index, sales.Chart );
				sales.Show();
			}
		}

		// Initializes the 'BarChart' object with data
		private void setYearSalesData( int pieceIndex, BarChart chart )
		{
			// Each table is checked on its own, so an index past one table's end leaves that part
			// at the bar chart's designer default instead of throwing.
			if ( pieceIndex < data.Count )
			{
				chart.Data = data[pieceIndex] as double [];
			}
			if ( pieceIndex <  brushes.Count )
			{
				// Clearing first leaves the year's brush as the only chart brush.
				chart.ChartBrushes.Clear();
				chart.ChartBrushes.Add( brushes[pieceIndex] );
			}
			if ( pieceIndex < titles.Length )
			{
				chart.TitleText = titles[pieceIndex];
			}
			// Redraws with the new data, brush and title.
			chart.UpdateChart();
		}

		private void label1_Click(object sender, System.EventArgs e)
		{}
	}


	/// <summary>
	/// Summary description for YearSales.
	/// </summary>
	public class YearSales : System.Windows.Forms.Form
	{
		private BarChart barChart1;
		// Required designer variable.
		private System.ComponentModel.Container components;

		public YearSales()
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YearSales));
			this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// barChart1
			// 
			this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFBEBEBE/0/0/0//0/0/10/");
			this.barChart1.AxisShadowBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.SolidBrush("#FFD4D0C8");
			this.barChart1.BackgroundBrush = (MindFusion.Drawing.Brush)new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFF5F5F5;0;0;0;0;");
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40,s:#FF1111FF");
			this.barChart1.Cylinder = true;
			this.barChart1.Data = new MindFusion.Charting.SeriesCollection("12.34,16.82,35.19,42.29,10.05,35.18,27.22,36.41,29.03,33.16,33.78,38.42");
			this.barChart1.DistBtwBars = 15F;
			this.barChart1.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.barChart1.Location = new System.Drawing.Point(16, 16);
			this.barChart1.MultiColored = false;
			this.barChart1.Name = "barChart1";
			this.barChart1.Offset = 20F;
			this.barChart1.Size = new System.Drawing.Size(352, 304);
			this.barChart1.TabIndex = 0;
			this.barChart1.TitleFont = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
			this.barChart1.TitleText = "Year 2003";
			this.barChart1.TopLabelOffset = 20F;
			this.barChart1.TopLabelType = MindFusion.Charting.LabelType.Data;
			this.barChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.barChart1.XAxisSettings.RotationAngle = 35F;
			this.barChart1.XLabels = new MindFusion.Charting.LabelsCollection("January,February,March,April,May,June,July,August,September,October,November,D" +
				"ecember");
			this.barChart1.YAxisSettings.AxisDelta = 5D;
			this.barChart1.YAxisSettings.AxisLength = 350F;
			this.barChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 12F);
			this.barChart1.YAxisSettings.MaxValue = 50D;
			this.barChart1.YAxisSettings.MinValue = 0D;
			// 
			// YearSales
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(384, 339);
			this.Controls.Add(this.barChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "YearSales";
			this.Text = "Year Sales";
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lets the pie form fill the bar chart before the window is shown.
		/// </summary>
		internal BarChart Chart
		{
			get
			{
				return this.barChart1;
			}
		}
	}
}
