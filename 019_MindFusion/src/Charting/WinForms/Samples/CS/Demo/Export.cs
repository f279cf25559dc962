/*
 * Hosts a radar chart beside a property grid that edits it, with a row of buttons that send the
 * chart to PDF, a PNG image, the printer or an XML file. Each save handler asks for a path through
 * askSavePath and does nothing when the dialog is cancelled. Loading replaces the chart's settings
 * from a file and then refreshes the grid. Printing goes through printDocument1, whose PrintPage
 * handler draws a bitmap of the chart.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A radar chart that can be customized in the property grid, exported to PDF or an image,
	/// printed, and saved to or loaded from XML (e.g. sample_radar.xml beside the program).
	/// </summary>
	public class Export : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.RadarChart radarChart1;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnPdf;
		private System.Windows.Forms.Button btnImage;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnSave;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.ComponentModel.Container components = null;

		public Export()
		{
			InitializeComponent();
			// Set after InitializeComponent, so the grid shows the chart as configured there and
			// its edits set the chart's properties.
			propertyGrid1.SelectedObject = radarChart1;
		}

		private void exportPdf(string path)
		{
			new PdfExporter().Export(radarChart1, path);
		}

		/// <summary>
		/// Captures the chart at its current size on screen, so the PNG is as large as the control;
		/// the bitmap is disposed once it is saved.
		/// </summary>
		private void exportImage(string path)
		{
			using (Bitmap bitmap = new Bitmap(radarChart1.Width, radarChart1.Height))
			{
				radarChart1.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				bitmap.Save(path, ImageFormat.Png);
			}
		}

		private void loadXml(string path)
		{
			radarChart1.LoadFromXml(path);
			// The grid shows the values it read when the chart was selected, so it is refreshed to
			// show the loaded ones.
			propertyGrid1.Refresh();
		}

		private void saveXml(string path)
		{
			radarChart1.SaveToXml(path);
		}

		/// <summary>
		/// Returns null when the dialog is cancelled, which each caller checks before writing
		/// anything.
		/// </summary>
		private string askSavePath(string filter)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = filter;
				return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
			}
		}

		private void btnPdf_Click(object sender, System.EventArgs e)
		{
			string path = askSavePath("PDF files (*.pdf)|*.pdf");
			if (path != null)
				exportPdf(path);
		}

		private void btnImage_Click(object sender, System.EventArgs e)
		{
			string path = askSavePath("PNG images (*.png)|*.png");
			if (path != null)
				exportImage(path);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string path = askSavePath("XML files (*.xml)|*.xml");
			if (path != null)
				saveXml(path);
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "XML files (*.xml)|*.xml";
				dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// A file that cannot be read as a chart is reported, and the chart stays as it was.
					try { loadXml(dialog.FileName); }
					catch (XmlException exc) { MessageBox.Show(exc.Message); }
					catch (IOException exc) { MessageBox.Show(exc.Message); }
				}
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = printDocument1;
				// Print raises PrintPage for each page; the handler never sets HasMorePages, so
				// one page is printed.
				if (dialog.ShowDialog(this) == DialogResult.OK)
					printDocument1.Print();
			}
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			// The chart's picture as on screen, scaled down into the page's margins. A picture for Mono,
			// whose printer graphics place text drawn on them too far from the top left corner.
			using (Bitmap bitmap = new Bitmap(radarChart1.Width, radarChart1.Height))
			{
				radarChart1.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				// The scale only shrinks: a 900 by 600 chart on 650 by 900 margins gives min(1,
				// min(0.722, 1.5)) = 0.722 and is drawn about 650 by 433; a chart that fits keeps
				// scale 1.
				float scale = Math.Min(1, Math.Min((float)e.MarginBounds.Width / bitmap.Width, (float)e.MarginBounds.Height / bitmap.Height));
				e.Graphics.DrawImage(bitmap, e.MarginBounds.Left, e.MarginBounds.Top, bitmap.Width * scale, bitmap.Height * scale);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Adds one 90 by 23 button to the row at x and wires its Click; panel1 must already exist,
		/// and the callers space the buttons 96 pixels apart.
		/// </summary>
		private Button addButton(string text, int x, EventHandler click)
		{
			Button button = new Button();
			button.Location = new System.Drawing.Point(x, 8);
			button.Size = new System.Drawing.Size(90, 23);
			button.Text = text;
			button.Click += click;
			panel1.Controls.Add(button);
			return button;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// panel1 is created before the addButton calls that fill it. The chart is added first and
		/// the panel last, so the docked panel, grid and splitter take their edges before the chart
		/// fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// radarChart1
			// 
			this.radarChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
			this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#804682B4,s:#80DC143C");
			this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("60,75,40,90,55,70;80,50,65,45,85,60");
			this.radarChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radarChart1.LegendLabels = new MindFusion.Charting.StringCollection("2009,2010");
			this.radarChart1.Name = "radarChart1";
			this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("North,North-East,South-East,South,South-West,North-West");
			this.radarChart1.RadarType = MindFusion.Charting.RadarType.Solid;
			this.radarChart1.TabIndex = 0;
			this.radarChart1.TitleText = "Sales by region";
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Left;
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(220, 413);
			this.propertyGrid1.TabIndex = 1;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(220, 40);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 413);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(692, 40);
			this.panel1.TabIndex = 3;
			this.btnPdf = addButton("Export PDF", 8, new System.EventHandler(this.btnPdf_Click));
			this.btnImage = addButton("Export Image", 104, new System.EventHandler(this.btnImage_Click));
			this.btnPrint = addButton("Print", 200, new System.EventHandler(this.btnPrint_Click));
			this.btnLoad = addButton("Load XML", 296, new System.EventHandler(this.btnLoad_Click));
			this.btnSave = addButton("Save XML", 392, new System.EventHandler(this.btnSave_Click));
			// 
			// printDocument1
			// 
			this.printDocument1.DocumentName = "Radar chart";
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// Export
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(692, 453);
			this.Controls.Add(this.radarChart1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.propertyGrid1);
			this.Controls.Add(this.panel1);
			this.Name = "Export";
			this.Text = "Export";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
