/*
 * Loads customers added between two picked dates from an Access database over OLE DB, plots their
 * total sales on the chart, and prints or previews them as a paged customer list followed by the
 * chart image. FillData refills four parallel lists and the chart's data whenever a date changes
 * or a preview is requested. The PrintPage handler walks those lists from recordsPrinted onward.
 * BeginPrint resets that counter, so every print or preview job restarts at the first customer.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace MindFusion.Charting.WinForms.Samples.CS.CompletePrint
{
	public class MainForm : System.Windows.Forms.Form
	{
		private LineChart lineChart1;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.Button btnPrintPreview;
		/// <summary>
		/// names, phones, companies and sales are filled row by row together, so one index refers
		/// to the same customer in each list.
		/// </summary>
		private ArrayList names;
		private ArrayList phones;
		private ArrayList companies;
		private ArrayList sales;
		/// <summary>
		/// Index of the next customer to print; it carries across PrintPage calls so each page
		/// resumes where the previous one stopped.
		/// </summary>
		private int recordsPrinted;
		private System.Drawing.Printing.PrintDocument document;
		private System.Windows.Forms.Button btnPageSettings;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Main entry point
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		/// <summary>
		/// The sample constructor
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			names = new ArrayList();
			phones = new ArrayList();
			companies = new ArrayList();
			sales = new ArrayList();

			// The document and its handlers are created once and reused, so page and printer
			// settings chosen in the dialogs persist across later previews and prints.
			CreatePrintDocument();

			recordsPrinted = 0;

			// Loads the rows for the pickers' initial dates, replacing the designer's placeholder
			// series before the chart is first drawn.
			FillData(); // initializes the chart with data
			this.lineChart1.UpdateChart();
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
			this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.btnPrintPreview = new System.Windows.Forms.Button();
			this.btnPageSettings = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lineChart1
			// 
			this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.lineChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
			this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/3/0/0//0/0/10/");
			this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lineChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFD3D3D3");
			this.lineChart1.GridType = MindFusion.Charting.GridType.HorzVert;
			this.lineChart1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.Location = new System.Drawing.Point(1, 1);
			this.lineChart1.Name = "lineChart1";
			this.lineChart1.PlotAreaBrush = null;
			this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FF000000/0/0/0//0/0/10/");
			this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this.lineChart1.Size = new System.Drawing.Size(414, 289);
			this.lineChart1.TabIndex = 0;
			this.lineChart1.XAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
			this.lineChart1.XAxisSettings.DivMarkerLength = 5F;
			this.lineChart1.XAxisSettings.DrawZero = true;
			this.lineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat._float;
			this.lineChart1.XAxisSettings.TitleLabel = "Count of Customers";
			this.lineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("100,23,45,67");
			this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.lineChart1.YAxisSettings.DivMarkerAlignment = System.Drawing.StringAlignment.Center;
			this.lineChart1.YAxisSettings.DivMarkerLength = 5F;
			this.lineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
			this.lineChart1.YAxisSettings.TitleLabel = "Total Sales";
			this.lineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 11F);
			this.lineChart1.YAxisSettings.TitleLabelOffset = 15F;
			this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("45,64,18.2,33.03");
			// 
			// startDateTimePicker
			// 
			this.startDateTimePicker.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.startDateTimePicker.Location = new System.Drawing.Point(144, 20);
			this.startDateTimePicker.Name = "startDateTimePicker";
			this.startDateTimePicker.Size = new System.Drawing.Size(200, 20);
			this.startDateTimePicker.TabIndex = 1;
			this.startDateTimePicker.Value = new System.DateTime(2009, 1, 10, 12, 18, 0, 0);
			this.startDateTimePicker.ValueChanged += new System.EventHandler(this.startDateTimePicker_ValueChanged);
			// 
			// endDateTimePicker
			// 
			this.endDateTimePicker.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.endDateTimePicker.Location = new System.Drawing.Point(144, 52);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(200, 20);
			this.endDateTimePicker.TabIndex = 2;
			this.endDateTimePicker.ValueChanged += new System.EventHandler(this.endDateTimePicker_ValueChanged);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrintPreview.Location = new System.Drawing.Point(70, 375);
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.Size = new System.Drawing.Size(96, 24);
			this.btnPrintPreview.TabIndex = 3;
			this.btnPrintPreview.Text = "Print Preview";
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			// 
			// btnPageSettings
			// 
			this.btnPageSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPageSettings.Location = new System.Drawing.Point(172, 375);
			this.btnPageSettings.Name = "btnPageSettings";
			this.btnPageSettings.Size = new System.Drawing.Size(96, 24);
			this.btnPageSettings.TabIndex = 4;
			this.btnPageSettings.Text = "Page Settings";
			this.btnPageSettings.Click += new System.EventHandler(this.btnPageSettings_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrint.Location = new System.Drawing.Point(274, 375);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(96, 24);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Location = new System.Drawing.Point(56, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Start Date:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Location = new System.Drawing.Point(56, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "End Date:";
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel.Controls.Add(this.lineChart1);
			this.panel.Location = new System.Drawing.Point(12, 78);
			this.panel.Name = "panel";
			this.panel.Padding = new System.Windows.Forms.Padding(1);
			this.panel.Size = new System.Drawing.Size(416, 291);
			this.panel.TabIndex = 8;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 411);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnPageSettings);
			this.Controls.Add(this.btnPrintPreview);
			this.Controls.Add(this.endDateTimePicker);
			this.Controls.Add(this.startDateTimePicker);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Complete Print";
			((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

		private void CreatePrintDocument()
		{
			document = new PrintDocument();

			document.PrintPage += new PrintPageEventHandler(pd_PrintPage);
			document.BeginPrint += new PrintEventHandler(document_BeginPrint);
		}		

		void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			// Reloads the data so the preview matches the current date range.
			FillData();

			PrintPreviewDialog dlg = new PrintPreviewDialog();
			document.PrintController = new StandardPrintController(); // Mono leaves the last preview's or print's controller on the document
			dlg.Document = document;
			dlg.ShowDialog();
		}

		/// <summary>
		/// Called once per page. Draws each customer as a block of labels, values and gray rules,
		/// checking before most lines whether another font height still fits above the bottom
		/// margin. The chart is drawn only once every customer is out, and only if its metafile
		/// fits below the last block.
		/// </summary>
		void pd_PrintPage(object sender, PrintPageEventArgs ev)
		{
			Font font = new Font("Arial", 12);
			float fontHeight = font.GetHeight();

			float x = ev.MarginBounds.Left;
			float y = ev.MarginBounds.Top;
			float y1 = y;
			// Rules inside a block span half the margin width; the closing double rule after each
			// customer extends to three quarters of it.
			float width = ev.MarginBounds.Width / 2f;
			bool printed = false;
			StringFormat format = new StringFormat();
			
			while (recordsPrinted < names.Count)
			{
				int record = recordsPrinted + 1;

				// A break happens before recordsPrinted is incremented, so a customer cut off by
				// the page bottom is drawn again from its header on the next page.
				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				// customer's number
				ev.Graphics.DrawString("Customer #" + record, font, Brushes.Gray, 
					x, y1, format);

				y1 += fontHeight;
				y1 += 5;
				ev.Graphics.DrawLine(Pens.Gray, x, y1, x+width, y1);
				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				// customer's name
				ev.Graphics.DrawString(names[recordsPrinted].ToString(), font, Brushes.Black, 
					x, y1, format);
				
				y1 += fontHeight;
				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				ev.Graphics.DrawString("Phone", font, Brushes.Gray, x, y1, format);

				y1 += fontHeight;
				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				ev.Graphics.DrawLine(Pens.Gray, x, y1, x+width, y1);
				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				// customer's phone
				ev.Graphics.DrawString(phones[recordsPrinted].ToString(), font, Brushes.Black, x, y1, format);
				
				y1 += fontHeight;
				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				ev.Graphics.DrawString("Company", font, Brushes.Gray, x, y1, format);

				y1 += fontHeight;
				y1 += 5;
				ev.Graphics.DrawLine(Pens.Gray, x, y1, x+width, y1);
				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;
				// customer's company
				ev.Graphics.DrawString(companies[recordsPrinted].ToString(), font, Brushes.Black, x, y1, format);
				
				y1 += fontHeight;
				y1 += 10;
				ev.Graphics.DrawLine(Pens.Gray, x, y1, x+width+width/2, y1);

				y1 += 5;

				if (y1 + fontHeight > ev.MarginBounds.Bottom)
					break;

				ev.Graphics.DrawLine(Pens.Gray, x, y1, x+width+width/2, y1);
				y1 += 30;
				
				// Only a fully drawn block counts as printed.
				recordsPrinted += 1;
			}
			
			// chart's image
			if (recordsPrinted == names.Count)
			{
				Metafile mf = lineChart1.CreateMetafile();

				// If the chart does not fit under the list, printed stays false and another page
				// is requested; on that page the loop draws nothing and the chart starts at the
				// top margin.
				if (mf.Height + y1 < ev.MarginBounds.Bottom)
				{
					ev.Graphics.DrawImage(mf, x+5, y1);
					printed = true;
				}

				mf.Dispose();
			}

			ev.HasMorePages = false;

			// customers left or chart not printed yet, more pages required
			if ((recordsPrinted < names.Count) || !printed)
				ev.HasMorePages = true;
		}
		
		/// <summary>
		/// Queries customers whose DateAdded lies strictly between the start value and the day
		/// after the end date, refills the four lists in the query's column order, and rebinds the
		/// chart with sales on Y and positions 1 to n on X.
		/// </summary>
		private void FillData()
		{
			string conn = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\"Customers.mdb\";Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";
			// Creating the SQL query
			string query = "SELECT Customers.CustomerName, Customers.CustomerPhone, Customers.TotalSales, Customers.Company, Customers.DateAdded "
				+ "FROM Customers WHERE (((Customers.DateAdded)>? And (Customers.DateAdded)<?));";
			
			// Open a OLE DB data connection
			OleDbConnection cnn = new OleDbConnection(conn);
			
			// Initialize OLE DB data command
			OleDbCommand cmd = new OleDbCommand(query, cnn);
			// The start value keeps its time of day, so only rows added after that exact moment
			// match.
			cmd.Parameters.Add("@start", OleDbType.Date).Value = this.startDateTimePicker.Value;
			// The end value is moved to the midnight after the end date and the comparison is
			// strict, so customers added on the end date itself are included.
			cmd.Parameters.Add("@end", OleDbType.Date).Value = this.endDateTimePicker.Value.Date.AddDays(1);
			
			// Open the database connection
			cnn.Open(); 
			
			// Create a data reader
			OleDbDataReader dr = cmd.ExecuteReader();

			// The lists are cleared only after the reader has opened, so a failure in opening or
			// querying leaves the previous data in place.
			this.names.Clear();
			this.phones.Clear();
			this.sales.Clear();
			this.companies.Clear();

			// Repeat till no other data
			while (dr.Read()) 
			{	
				// get a string value
				this.names.Add(dr.GetString(0));
				
				this.phones.Add(dr.GetString(1));
				// get a double precision float
				this.sales.Add(dr.GetDouble(2));
				
				this.companies.Add(dr.GetString(3));
			}

			dr.Close();
			cnn.Close();

			// Scaling the axes & update chart
			this.lineChart1.YData = this.sales;
			// X values are 1-based customer positions; for three customers XData is 1, 2, 3.
			ArrayList intarray = new ArrayList();
			for(int i=1; i<=this.sales.Count; i++)
				intarray.Add(i);
		
			this.lineChart1.XData = intarray;
			this.lineChart1.XAxisSettings.AxisDelta = 1.0d;
			// With three customers the axis runs from 0 to 4 in steps of 1, leaving one empty unit
			// on each side of the points.
			this.lineChart1.XAxisSettings.MaxValue = this.sales.Count + 1;
			this.lineChart1.XAxisSettings.MinValue = 0;
			this.lineChart1.UpdateChart();
		}

		private void document_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Without this reset, a second preview or print would start past the last customer and
			// produce only the chart.
			this.recordsPrinted =  0;
		}

		/// <summary>
		/// Each date change re-queries the database at once; both pickers share the same reload.
		/// </summary>
		private void startDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			FillData();
		}

		private void endDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			FillData();
		}

		private void btnPageSettings_Click(object sender, System.EventArgs e)
		{
			PageSetupDialog dlg = new PageSetupDialog();
			PageSettings settings = document.DefaultPageSettings;
			dlg.PageSettings = settings;
			
			if (dlg.ShowDialog() == DialogResult.OK)
				document.DefaultPageSettings = dlg.PageSettings;
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			PrintDialog dlg = new PrintDialog();
			dlg.PrinterSettings = document.PrinterSettings;
			dlg.Document = document;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen printer is stored back on the shared document, so later previews and
				// prints use it too.
				document.PrinterSettings = dlg.PrinterSettings;
				document.PrintController = new StandardPrintController(); // Mono leaves the last preview's controller on the document
				document.Print();
			}
		}
	}
}
