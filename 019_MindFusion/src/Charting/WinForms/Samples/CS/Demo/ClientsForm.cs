/*
 * A drill-down form that loads monthly sales and client figures once from an Access database
 * beside the executable and shows them in four charts. The constructor runs fillData before it
 * binds the shared arrays, so every chart reads filled data. Clicking a pie slice swaps the pie
 * for a bar chart of that month's clients per product, and clicking the bar chart swaps back. The
 * line and radar charts pair the same way for monthly average sales and per-product sales. The
 * splitter handler keeps the pie and bar chart the same size, so a swap does not shift the layout.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	public class ClientsForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.PieChart pieChart1;
		private MindFusion.Charting.WinForms.LineChart lineChart1;
		private System.Windows.Forms.Splitter splitter1;
		private MindFusion.Charting.WinForms.BarChart barChart1;
		private MindFusion.Charting.WinForms.RadarChart radarChart1;

		private System.ComponentModel.Container components = null;

		public ClientsForm()
		{
			InitializeComponent();

			fillData();

			// Slice i is month i, and its Index is later passed to setBarData as a month index.
			pieChart1.Data = clientsTotal;
			pieChart1.OuterLabels = months;
			pieChart1.UpdateChart();

			lineChart1.YData.Clear();
			// The averages are wrapped as one series, so a hit point's Index is used by
			// setRadarData as a month index.
			lineChart1.YData.Add( new ArrayList(salesTotal) );
			lineChart1.Labels.Clear();
			lineChart1.Labels.Add( new ArrayList(months) );
			lineChart1.UpdateChart();

			// The names come from the per-product query in fillData, one per row.
			radarChart1.OuterAxisLabels = productNames;
			radarChart1.UpdateChart();

			barChart1.XLabels.Clear();
			barChart1.XLabels.Add( new ArrayList(productNames) );
			barChart1.UpdateChart();
		}

		// data for the chart
		private double[] salesTotal  = new double[12];	// used to store averages over all products
		/// <summary>
		/// Average client count per month, index 0 being January.
		/// </summary>
		private double[] clientsTotal = new double[12];
		private ArrayList sales = new ArrayList(12);	// used to store data by product over months
		/// <summary>
		/// Twelve lists in month order, each holding one 16-bit client count per product in row
		/// order. It mirrors sales.
		/// </summary>
		private ArrayList clients = new ArrayList(12);
		private string[] productNames = new string[10];
		private string[] months = 
		{ "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
		/// <summary>
		/// Indexed by the same month index as months, for chart titles.
		/// </summary>
		private string[] fullMonths = 
		{"January", "February", "March", "April", "May", "June", "July",
		 "August", "September", "October", "November", "December"};

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The radar and bar charts start hidden. Their Data is set only when the user drills down
		/// from the line or pie chart.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientsForm));
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
			this.pieChart1 = new MindFusion.Charting.WinForms.PieChart();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.LightGray;
			this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 386);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(487, 3);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// radarChart1
			// 
			this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.radarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection("n:2/#FF808080/0/0/0//0/0/10/");
			this.radarChart1.BackColor = System.Drawing.SystemColors.Control;
			this.radarChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.radarChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radarChart1.BackgroundImage")));
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF90EE90");
			this.radarChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("radarChart1.ChartImage")));
			this.radarChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#963CB371/3/0/0//0/0/10/");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("90,60.5,73.33,22.18,52.8,67.12");
			this.radarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radarChart1.InnerAxisLabels = new MindFusion.Charting.StringCollection("");
			this.radarChart1.InnerAxisPen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.radarChart1.InnerLabelFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.radarChart1.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.radarChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.radarChart1.Location = new System.Drawing.Point(0, 386);
			this.radarChart1.MaxValue = System.Double.NaN;
			this.radarChart1.MinValue = System.Double.NaN;
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterAxisLabels = new MindFusion.Charting.StringCollection("Bananas,Lettuce,Tomatos,Oranges,Peppers,Lemons");
			this.radarChart1.OuterAxisPen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("");
			this.radarChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.radarChart1.RadarStyle = ((MindFusion.Charting.RadarStyle)((MindFusion.Charting.RadarStyle.Shapes | MindFusion.Charting.RadarStyle.Sections)));
			this.radarChart1.SectionBrushes = new MindFusion.Drawing.BrushCollection("s:#FFF5F5F5,s:#FFE3E3E3");
			this.radarChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FF90EE90");
			this.radarChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#963CB371/1/0/0//0/0/10/");
			this.radarChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.radarChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this.radarChart1.Size = new System.Drawing.Size(487, 112);
			this.radarChart1.Span = 40;
			this.radarChart1.SpiderWeb = true;
			this.radarChart1.TabIndex = 1;
			this.radarChart1.TitleFont = new System.Drawing.Font("Tahoma", 14F);
			this.radarChart1.TitleOffset = 30;
			this.radarChart1.Visible = false;
			this.radarChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radarChart1_MouseDown);
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.BackColor = System.Drawing.SystemColors.Control;
			this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.lineChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lineChart1.BackgroundImage")));
			this.lineChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("lineChart1.ChartImage")));
			this.lineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:1/#FFC000C0/3/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.lineChart1.Labels = new MindFusion.Charting.LabelsCollection("A,B,C,D,E,F");
			this.lineChart1.LabelType = MindFusion.Charting.LabelType.None;
			this.lineChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Location = new System.Drawing.Point(0, 386);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFD8BFD8");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FFC000C0/0/0/0//0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("20");
			this.lineChart1.Size = new System.Drawing.Size(487, 112);
			this.lineChart1.TabIndex = 1;
			this.lineChart1.TitleFont = new System.Drawing.Font("Tahoma", 14F);
			this.lineChart1.TitleOffset = 30;
			this.lineChart1.TitleText = "Average Sales";
			this.lineChart1.XAxisSettings.AxisDelta = 1;
			this.lineChart1.XAxisSettings.AxisLength = 600;
			this.lineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Labels;
			this.lineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("1,2,3,4,5,6");
			this.lineChart1.XLabels = new MindFusion.Charting.LabelsCollection("2006,3007,2008,2009,2010");
			this.lineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.AxisDelta = 20;
			this.lineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lineChart1.YAxisSettings.LabelOffset = 2;
			this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.lineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.lineChart1.YAxisSettings.TitleLabelOffset = 0;
			this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("37,68,43,58,72,29");
			this.lineChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lineChart1_MouseDown);
			// 
			// barChart1
			// 
			this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.barChart1.BackColor = System.Drawing.SystemColors.Control;
			this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.barChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("barChart1.BackgroundImage")));
			this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#BEF08080,s:#BE8FBC8B,s:#BE7B68EE,s:#BED2B48C,s:#BEBA55D3,s:#BEF4A460,s:#BECD5C5C,s:#BE9ACD32,s:#BE000080,s:#BEF0E68C,s:#BEFF69B4,s:#BEFFE4C4");
			this.barChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("barChart1.ChartImage")));
			this.barChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,20");
			this.barChart1.ClusterLabels = new MindFusion.Charting.StringCollection("");
			this.barChart1.Data = new MindFusion.Charting.SeriesCollection("213.34,312.67,209.11,490.21,210.45,309.33");
			this.barChart1.Dock = System.Windows.Forms.DockStyle.Top;
			this.barChart1.InnerLabels = new MindFusion.Charting.LabelsCollection("");
			this.barChart1.InnerLabelType = MindFusion.Charting.LabelType.Value;
			this.barChart1.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.barChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart1.Location = new System.Drawing.Point(0, 301);
			this.barChart1.MultiColored = true;
			this.barChart1.Name = "barChart1";
			this.barChart1.Offset = 20;
			this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this.barChart1.Size = new System.Drawing.Size(487, 85);
			this.barChart1.TabIndex = 0;
			this.barChart1.TitleFont = new System.Drawing.Font("Tahoma", 14F);
			this.barChart1.TitleOffset = 30;
			this.barChart1.TopLabels = new MindFusion.Charting.LabelsCollection("");
			this.barChart1.Visible = false;
			this.barChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.barChart1.XAxisSettings.RotationAngle = 30;
			this.barChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.XLabels = new MindFusion.Charting.LabelsCollection("Bananas,Lettuce,Tomatos,Oranges,Peppers,Lemons");
			this.barChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.YAxisSettings.AxisDelta = 50;
			this.barChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.YAxisSettings.MaxValue = 500;
			this.barChart1.YAxisSettings.MinValue = 0;
			this.barChart1.YAxisSettings.TitleLabel = "In Mln USD";
			this.barChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this.barChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Tahoma", 12F);
			this.barChart1.YAxisSettings.TitleLabelOffset = 15;
			this.barChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
			this.barChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.barChart1_MouseDown);
			// 
			// pieChart1
			// 
			this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.pieChart1.BackColor = System.Drawing.SystemColors.Control;
			this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.pieChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pieChart1.BackgroundImage")));
			this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#BEF08080,s:#BE8FBC8B,s:#BE7B68EE,s:#BED2B48C,s:#BEBA55D3,s:#BEF4A460,s:#BECD5C5C,s:#BE9ACD32,s:#BE000080,s:#BEF0E68C,s:#BEFF69B4,s:#BEFFE4C4");
			this.pieChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("pieChart1.ChartImage")));
			this.pieChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.pieChart1.Data = new MindFusion.Charting.DoubleCollection("100,60,90.5,73.33,12.8,20.6");
			this.pieChart1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pieChart1.InnerLabels = new MindFusion.Charting.StringCollection("");
			this.pieChart1.LabelFont = new System.Drawing.Font("Tahoma", 10F);
			this.pieChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.pieChart1.Location = new System.Drawing.Point(0, 0);
			this.pieChart1.MultiColored = true;
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.OuterLabels = new MindFusion.Charting.StringCollection("Product A,Product B,Product C,Product D,Product E,Product F");
			this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF808080/0/0/0//0/0/10/");
			this.pieChart1.PieceOutIndex = 4;
			this.pieChart1.PieType = MindFusion.Charting.PieType._3D;
			this.pieChart1.Size = new System.Drawing.Size(487, 301);
			this.pieChart1.TabIndex = 0;
			this.pieChart1.TitleFont = new System.Drawing.Font("Tahoma", 14F);
			this.pieChart1.TitleOffset = 30;
			this.pieChart1.TitleText = "Average Number of Clients";
			this.pieChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pieChart1_MouseDown);
			// 
			// ClientsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(487, 498);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.radarChart1);
			this.Controls.Add(this.lineChart1);
			this.Controls.Add(this.barChart1);
			this.Controls.Add(this.pieChart1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ClientsForm";
			this.Text = "Drill Down";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// populates database data arrays from the sample database
		void fillData()
		{
			string dir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			// The trailing semicolon ends the Data Source entry, because this path is spliced into
			// the middle of the connection string.
			dir += @"\\Sales.mdb;";
    
			string connStr;
			// The Jet 4.0 OLE DB provider is only available to 32-bit processes.
			connStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Password="""";User ID=Admin;Data Source="; 
			connStr += dir; 
			connStr += @"Mode=Share Deny None;Extended Properties="""";Jet OLEDB:System database="""";";
			connStr += @"Jet OLEDB:Registry Path="""";Jet OLEDB:Database Password="""";";
			connStr += @"Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;"; 
			connStr += @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;"; 
			connStr += @"Jet OLEDB:New Database Password="""";Jet OLEDB:Create System Database=False;";
			connStr += @"Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;";
			connStr += @"Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False";

			// Averaging over the whole table gives one row of 24 columns that alternate sales and
			// clients from January to December. The reader reads by position, so the aliases play
			// no part.
			string query = 
				@"SELECT DISTINCTROW " +
				"Avg([Clients].[Sales012010]) AS [Avg Of Sales012010], " +
				"Avg([Clients].[Clients012010]) AS [Avg Of Clients012010], " +
				"Avg([Clients].[Sales022010]) AS [Avg Of Sales022010], " +
				"Avg([Clients].[Clients022010]) AS [Avg Of Clients022010], " +
				"Avg([Clients].[Sales032010]) AS [Avg Of Sales032010], " +
				"Avg([Clients].[Clients032010]) AS [Avg Of Clients032010], " +
				"Avg([Clients].[Sales042010]) AS [Avg Of Sales042010], " +
				"Avg([Clients].[Clients042010]) AS [Avg Of Clients042010], " +
				"Avg([Clients].[Sales052010]) AS [Avg Of Sales052010], " +
				"Avg([Clients].[Clients052010]) AS [Avg Of Clients052010], " +
				"Avg([Clients].[Sales062010]) AS [Avg Of Sales062010], " +
				"Avg([Clients].[Clients062010]) AS [Avg Of Clients062010], " +
				"Avg([Clients].[Sales072010]) AS [Avg Of Sales072010], " +
				"Avg([Clients].[Clients072010]) AS [Avg Of Clients07010], " +
				"Avg([Clients].[Sales082010]) AS [Avg Of Sales082010], " +
				"Avg([Clients].[Clients082010]) AS [Avg Of Clients08010], " +
				"Avg([Clients].[Sales092010]) AS [Avg Of Sales092010], " +
				"Avg([Clients].[Clients092010]) AS [Avg Of Clients09010], " +
				"Avg([Clients].[Sales102010]) AS [Avg Of Sales102010], " +
				"Avg([Clients].[Clients102010]) AS [Avg Of Clients10010], " +
				"Avg([Clients].[Sales112010]) AS [Avg Of Sales112010], " +
				"Avg([Clients].[Clients112010]) AS [Avg Of Clients11010], " +
				"Avg([Clients].[Sales122010]) AS [Avg Of Sales122010], " +
				"Avg([Clients].[Clients122010]) AS [Avg Of Clients122010]" +
				"FROM Clients;";

			OleDbConnection connection = new OleDbConnection(connStr);
			OleDbCommand command = new OleDbCommand(query, connection);

			connection.Open();

			OleDbDataReader reader = command.ExecuteReader();

			int cell = 0;
			while (reader.Read())
			{
				// Each pass reads one month's pair. For example, i = 0 fills January from columns
				// 0 and 1, and i = 22 fills December (cell 11) from columns 22 and 23.
				for ( int i=0; i<24; i+=2 )
				{
					salesTotal[cell] = reader.GetDouble(i);
					clientsTotal[cell] = reader.GetDouble(i+1);
					cell++;
				}
			}

			// The first reader must be closed before the same connection and command run the
			// second query.
			reader.Close();

			// Column 0 is the product name. Then sales and clients alternate by month, so month m
			// is at columns 2m+1 and 2m+2.
			query =
				"SELECT Clients.Product, Clients.Sales012010, Clients.Clients012010, " +
				"Clients.Sales022010, Clients.Clients022010, Clients.Sales032010, " +
				"Clients.Clients032010, Clients.Sales042010, Clients.Clients042010, " +
				"Clients.Sales052010, Clients.Clients052010, Clients.Sales062010, " +
				"Clients.Clients062010, Clients.Sales072010, Clients.Clients072010, " +
				"Clients.Sales082010, Clients.Clients082010, Clients.Sales092010, " +
				"Clients.Clients092010, Clients.Sales102010, Clients.Clients102010, " +
				"Clients.Sales112010, Clients.Clients112010, Clients.Sales122010, " +
				"Clients.Clients122010 FROM Clients;";

			command.CommandText = query;
			reader = command.ExecuteReader();
			
			cell = 0;
			// One list per month, filled as rows are read. After the loop each list holds one
			// value per product, in the same order as productNames.
			ArrayList sj01 = new ArrayList(12);
			ArrayList sj02 = new ArrayList(12);
			ArrayList s01 = new ArrayList(12);
			ArrayList s02 = new ArrayList(12);
			ArrayList s03 = new ArrayList(12);
			ArrayList s04 = new ArrayList(12);
			ArrayList s05 = new ArrayList(12);
			ArrayList s06 = new ArrayList(12);
			ArrayList s07 = new ArrayList(12);
			ArrayList s08 = new ArrayList(12);
			ArrayList s09 = new ArrayList(12);
			ArrayList s10 = new ArrayList(12);

			ArrayList cj01 = new ArrayList(12);
			ArrayList cj02 = new ArrayList(12);
			ArrayList c01 = new ArrayList(12);
			ArrayList c02 = new ArrayList(12);
			ArrayList c03 = new ArrayList(12);
			ArrayList c04 = new ArrayList(12);
			ArrayList c05 = new ArrayList(12);
			ArrayList c06 = new ArrayList(12);
			ArrayList c07 = new ArrayList(12);
			ArrayList c08 = new ArrayList(12);
			ArrayList c09 = new ArrayList(12);
			ArrayList c10 = new ArrayList(12);

			while (reader.Read())
			{
				// Here cell counts product rows, and productNames has room for ten.
				productNames[cell] = reader.GetString(0);

				sj01.Add(reader.GetDouble(1));
				// Client columns are read as Int16 and sales as Double, so the column types in the
				// database must match these getters.
				cj01.Add(reader.GetInt16(2));
				sj02.Add(reader.GetDouble(3));
				cj02.Add(reader.GetInt16(4));
				s01.Add(reader.GetDouble(5));
				c01.Add(reader.GetInt16(6));
				s02.Add(reader.GetDouble(7));
				c02.Add(reader.GetInt16(8));
				s03.Add(reader.GetDouble(9));
				c03.Add(reader.GetInt16(10));
				s04.Add(reader.GetDouble(11));
				c04.Add(reader.GetInt16(12));
				s05.Add(reader.GetDouble(13));
				c05.Add(reader.GetInt16(14));
				s06.Add(reader.GetDouble(15));
				c06.Add(reader.GetInt16(16));
				s07.Add(reader.GetDouble(17));
				c07.Add(reader.GetInt16(18));
				s08.Add(reader.GetDouble(19));
				c08.Add(reader.GetInt16(20));
				s09.Add(reader.GetDouble(21));
				c09.Add(reader.GetInt16(22));
				s10.Add(reader.GetDouble(23));
				c10.Add(reader.GetInt16(24));

				cell++;
			}

			reader.Close();
			connection.Close();

			// Adding the lists in month order makes sales[m] month m, matching months and
			// fullMonths.
			sales.Add( sj01 );
			sales.Add( sj02 );
			sales.Add( s01 );
			sales.Add( s02 );
			sales.Add( s03 );
			sales.Add( s04 );
			sales.Add( s05 );
			sales.Add( s06 );
			sales.Add( s07 );
			sales.Add( s08 );
			sales.Add( s09 );
			sales.Add( s10 );

			clients.Add( cj01 );
			clients.Add( cj02 );
			clients.Add( c01 );
			clients.Add( c02 );
			clients.Add( c03 );
			clients.Add( c04 );
			clients.Add( c05 );
			clients.Add( c06 );
			clients.Add( c07 );
			clients.Add( c08 );
			clients.Add( c09 );
			clients.Add( c10 );
		}

		/// <summary>
		/// HitTest returns the element under the cursor. Only a Scatter point starts the
		/// drill-down, and clicks anywhere else are ignored.
		/// </summary>
		private void lineChart1_MouseDown(object sender, MouseEventArgs e)
		{
			object element = lineChart1.HitTest(e.X, e.Y);

			if (element is Scatter)
			{
				Scatter sc = element as Scatter;
				setRadarData(sc.Index);
				lineChart1.Visible = false;
				radarChart1.Visible = true;
			}
		}

		/// <summary>
		/// Any click on the bar chart returns to the pie without a hit test. SuspendLayout makes
		/// docking recompute once for both visibility changes.
		/// </summary>
		private void barChart1_MouseDown(object sender, MouseEventArgs e)
		{
			this.SuspendLayout();
			pieChart1.Visible = true;
			barChart1.Visible = false;
			this.ResumeLayout();
		}

		private void pieChart1_MouseDown(object sender, MouseEventArgs e)
		{
			object element = pieChart1.HitTest( e.X, e.Y );

			if (element is PiePiece)
			{
				this.SuspendLayout();

				PiePiece pp = element as PiePiece;
				setBarData(pp.Index);

				// Copying the pie's height lets the top-docked bar chart fill the same space the
				// pie leaves.
				barChart1.Height = pieChart1.Height;
				barChart1.Visible = true;
				pieChart1.Visible = false;

				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Any click on the radar chart returns to the line chart.
		/// </summary>
		private void radarChart1_MouseDown(object sender, MouseEventArgs e)
		{
			this.SuspendLayout();
			lineChart1.Visible = true;
			radarChart1.Visible = false;
			this.ResumeLayout();
		}

		/// <summary>
		/// Replaces the bar data with a single series: that month's client counts per product. For
		/// example, index 2 shows the third month's list, titled "Clients for March". An index of
		/// 12 or more leaves the chart unchanged.
		/// </summary>
		private void setBarData(int index)
		{
			if ( index >= 12 )
				return;

			barChart1.Data.Clear();
			barChart1.Data.Add( clients[index] );
			barChart1.TitleText = "Clients for " + fullMonths[index];
			barChart1.UpdateChart();
		}

		/// <summary>
		/// Shows month index's per-product sales on the radar's product axes. An index of 12 or
		/// more leaves the chart unchanged.
		/// </summary>
		private void setRadarData(int index)
		{
			if ( index >= 12 )
				return;

			radarChart1.Data.Clear();
			radarChart1.Data.Add( sales[index] );
			if ( index < months.Length )
				radarChart1.TitleText = "Sales for " + fullMonths[index];
			radarChart1.UpdateChart();
		}

		/// <summary>
		/// Dragging the splitter resizes only the visible top-docked chart. Its size is copied to
		/// the hidden partner, so the next swap keeps the height the user chose.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			Size size = Size.Empty;
			if ( pieChart1.Visible )
			{
				size = pieChart1.Size;
				barChart1.Size = size;
			}
			else
			{
				size = barChart1.Size;
				pieChart1.Size = size;
			}
		}
	}	
}
