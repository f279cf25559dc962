/*
 * A window for browsing drives and folders that charts up to 50 files of the selected folder. File
 * sizes in kilobytes go on a horizontal bar chart, and file counts per extension go on a pie
 * chart. Choosing a drive points the folder list at it, and the folder list's Change event
 * rebuilds both charts from scratch.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.IO;

namespace MindFusion.Charting.WinForms.Samples.CS.DirStats
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlNavigator;
		private System.Windows.Forms.Panel pnlStatistics;
		private System.Windows.Forms.Splitter splPanels;
		private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox drlbDrives;
		private Microsoft.VisualBasic.Compatibility.VB6.DirListBox dilbFolders;
		private BarChart barChart;
		private System.Windows.Forms.Splitter splStats;
		private PieChart pieChart;
		private System.Windows.Forms.Panel pnlInfo;
		private System.Windows.Forms.Panel pnlMain;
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
			if( disposing )
			{
				if(components != null)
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
			this.pnlNavigator = new System.Windows.Forms.Panel();
			this.dilbFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
			this.drlbDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
			this.pnlStatistics = new System.Windows.Forms.Panel();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.pieChart = new MindFusion.Charting.WinForms.PieChart();
			this.splStats = new System.Windows.Forms.Splitter();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.barChart = new MindFusion.Charting.WinForms.BarChart();
			this.splPanels = new System.Windows.Forms.Splitter();
			this.pnlNavigator.SuspendLayout();
			this.pnlStatistics.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pieChart)).BeginInit();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barChart)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlNavigator
			// 
			this.pnlNavigator.Controls.Add(this.dilbFolders);
			this.pnlNavigator.Controls.Add(this.drlbDrives);
			this.pnlNavigator.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlNavigator.Location = new System.Drawing.Point(0, 0);
			this.pnlNavigator.Name = "pnlNavigator";
			this.pnlNavigator.Size = new System.Drawing.Size(224, 565);
			this.pnlNavigator.TabIndex = 3;
			// 
			// dilbFolders
			// 
			this.dilbFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dilbFolders.FormattingEnabled = true;
			this.dilbFolders.IntegralHeight = false;
			this.dilbFolders.Location = new System.Drawing.Point(0, 21);
			this.dilbFolders.Name = "dilbFolders";
			this.dilbFolders.Size = new System.Drawing.Size(224, 544);
			this.dilbFolders.TabIndex = 1;
			this.dilbFolders.Change += new System.EventHandler(this.dilbFolders_Change);
			// 
			// drlbDrives
			// 
			this.drlbDrives.Dock = System.Windows.Forms.DockStyle.Top;
			this.drlbDrives.FormattingEnabled = true;
			this.drlbDrives.Location = new System.Drawing.Point(0, 0);
			this.drlbDrives.Name = "drlbDrives";
			this.drlbDrives.Size = new System.Drawing.Size(224, 21);
			this.drlbDrives.TabIndex = 0;
			this.drlbDrives.SelectionChangeCommitted += new System.EventHandler(this.drlbDrives_SelectionChangeCommitted);
			// 
			// pnlStatistics
			// 
			this.pnlStatistics.Controls.Add(this.pnlInfo);
			this.pnlStatistics.Controls.Add(this.splStats);
			this.pnlStatistics.Controls.Add(this.pnlMain);
			this.pnlStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStatistics.Location = new System.Drawing.Point(232, 0);
			this.pnlStatistics.Name = "pnlStatistics";
			this.pnlStatistics.Size = new System.Drawing.Size(478, 565);
			this.pnlStatistics.TabIndex = 5;
			// 
			// pnlInfo
			// 
			this.pnlInfo.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlInfo.Controls.Add(this.pieChart);
			this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlInfo.Location = new System.Drawing.Point(0, 355);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Padding = new System.Windows.Forms.Padding(1);
			this.pnlInfo.Size = new System.Drawing.Size(478, 210);
			this.pnlInfo.TabIndex = 4;
			// 
			// pieChart
			// 
			this.pieChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.pieChart.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pieChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFEEE8AA") ;
			this.pieChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:0;#FF00FFFF;#FFF0FFFF;0;0;0;0;,l:0;#FFFF0000;#FFB22222;0;0;" +
				"0;0;,l:0;#FF008000;#FFF0FFF0;0;0;0;0;,l:0;#FFF4A460;#FF5F9EA0;0;0;0;0;,l:0;#FF20B" +
				"2AA;#FFFF69B4;0;0;0;0;");
			this.pieChart.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.pieChart.Data = new MindFusion.Charting.DoubleCollection("100,60,90.5,73.33,12.8");
			this.pieChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pieChart.InnerLabelPosition = 65;
			this.pieChart.InnerLabels = new MindFusion.Charting.StringCollection("");
			this.pieChart.InnerLabelType = MindFusion.Charting.LabelType.Angle;
			this.pieChart.LabelFont = new System.Drawing.Font("Times New Roman", 9F);
			this.pieChart.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.pieChart.LegendLabels = new MindFusion.Charting.StringCollection("1 .exe file,3 .pdb file,3 .dll  file,2 .xml file");
			this.pieChart.Location = new System.Drawing.Point(1, 1);
			this.pieChart.Name = "pieChart";
			this.pieChart.OuterLabels = new MindFusion.Charting.StringCollection("Set1,Set2,Set3,Set4,Set5");
			this.pieChart.OuterLabelType = MindFusion.Charting.LabelType.Values;
			this.pieChart.OutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
			this.pieChart.Size = new System.Drawing.Size(476, 208);
			this.pieChart.TabIndex = 2;
			this.pieChart.TitleFont = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Underline);
			this.pieChart.TitleText = "File type statistics";
			// 
			// splStats
			// 
			this.splStats.Dock = System.Windows.Forms.DockStyle.Top;
			this.splStats.Location = new System.Drawing.Point(0, 347);
			this.splStats.Name = "splStats";
			this.splStats.Size = new System.Drawing.Size(478, 8);
			this.splStats.TabIndex = 1;
			this.splStats.TabStop = false;
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlMain.Controls.Add(this.barChart);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
			this.pnlMain.Size = new System.Drawing.Size(478, 347);
			this.pnlMain.TabIndex = 3;
			// 
			// barChart
			// 
			this.barChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#FFC8C8C8") ;
			this.barChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(255)))), ((int)(((byte)(241)))));
			this.barChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFD5FFF1") ;
			this.barChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("barChart.BackgroundImage")));
			this.barChart.BarWidth = 12F;
			this.barChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("l:90;#C800FFFF;#64F0FFFF;0;0;0;0;,l:90;#C8FF0000;#64B22222;0;0;0;0;" +
				",l:90;#C8008000;#64F0FFF0;0;0;0;0;,l:90;#C8F4A460;#645F9EA0;0;0;0;0;,l:90;#C820B" +
				"2AA;#64FF69B4;0;0;0;0;");
			this.barChart.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
			this.barChart.Data = new MindFusion.Charting.SeriesCollection("100,60,90.5,73.33");
			this.barChart.DistBtwBars = 10F;
			this.barChart.DistBtwSeries = 0F;
			this.barChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart.Horizontal = true;
			this.barChart.LabelFont = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
			this.barChart.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart.Location = new System.Drawing.Point(1, 1);
			this.barChart.Name = "barChart";
			this.barChart.Offset = 5F;
			this.barChart.PlotAreaBrush = null;
			this.barChart.ResizeType = MindFusion.Charting.WinForms.ResizeType.Scroll;
			this.barChart.Size = new System.Drawing.Size(476, 345);
			this.barChart.TabIndex = 1;
			this.barChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.barChart.TitleFont = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Underline);
			this.barChart.TitleText = "File size statistics";
			this.barChart.XAxisSettings.AxisLength = 600F;
			this.barChart.XAxisSettings.DrawZero = true;
			this.barChart.XAxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart.XAxisSettings.LabelSuffix = "K";
			this.barChart.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Values;
			this.barChart.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Decimal;
			this.barChart.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June;File 1;File 2;File 3");
			this.barChart.Y2AxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart.YAxisSettings.DrawZero = false;
			this.barChart.YAxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 12F);
			this.barChart.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Labels;
			// 
			// splPanels
			// 
			this.splPanels.Location = new System.Drawing.Point(224, 0);
			this.splPanels.Name = "splPanels";
			this.splPanels.Size = new System.Drawing.Size(8, 565);
			this.splPanels.TabIndex = 4;
			this.splPanels.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(710, 565);
			this.Controls.Add(this.pnlStatistics);
			this.Controls.Add(this.splPanels);
			this.Controls.Add(this.pnlNavigator);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Directory Statistics";
			this.pnlNavigator.ResumeLayout(false);
			this.pnlStatistics.ResumeLayout(false);
			this.pnlInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pieChart)).EndInit();
			this.pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barChart)).EndInit();
			this.ResumeLayout(false);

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

		private void drlbDrives_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from switching the folder list to the chosen drive is swallowed,
				// so a failed drive switch does not end the application.
				dilbFolders.Path = drlbDrives.Drive;
			}
			catch (Exception)
			{
			}
		}

		private void dilbFolders_Change(object sender, System.EventArgs e)
		{
			updateCharts();
		}

		private void updateCharts()
		{
			this.Text = dilbFolders.Path;

			ArrayList labels = new ArrayList();
			ArrayList sizes = new ArrayList();
			ListDictionary fileTypes = new ListDictionary();
			DirectoryInfo foldersDirectory = new DirectoryInfo(dilbFolders.Path);
			FileInfo[] files;
			try
			{
				// A folder that cannot be read yields an empty file list, so both charts are
				// emptied instead of the handler throwing.
				files = foldersDirectory.GetFiles();
			}
			catch (UnauthorizedAccessException)
			{
				files = new FileInfo[0];
			}
			// Only the first 50 files are charted.
			for(int i=0; i< Math.Min(files.Length, 50); i++)
			{
				labels.Add(files[i].Name);
				// Integer division truncates: a 1,500-byte file shows as 1 K, and a 900-byte file
				// shows as 0.
				sizes.Add(files[i].Length / 1024);

				// Extensions include the dot and are counted per extension, so a.txt and b.txt
				// give ".txt" a count of 2.
				if (fileTypes.Contains(files[i].Extension))
					fileTypes[files[i].Extension] = (int)(fileTypes[files[i].Extension]) + 1;
				else
					fileTypes[files[i].Extension] = 1;
			}
			
			barChart.Data = sizes;
			barChart.YLabels = labels;
			barChart.UpdateScrollBars();

			// Keys and Values come from the same dictionary in the same order, so each slice lines
			// up with its label.
			pieChart.OuterLabels = new ArrayList(fileTypes.Keys);
			pieChart.Data = new ArrayList(fileTypes.Values);
			pieChart.LegendLabels.Clear();
			foreach(string fileType in fileTypes.Keys)
			{
				// Produces legend entries such as "2 .txt files ".
				pieChart.LegendLabels.Add(
					fileTypes[fileType].ToString() + " " + 
					fileType + 
					(((int)fileTypes[fileType] == 1) ? " file " : " files "));
			}			
			pieChart.UpdateChart();
		}
	}
}
