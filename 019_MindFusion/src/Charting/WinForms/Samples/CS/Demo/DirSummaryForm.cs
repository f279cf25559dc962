/*
 * Lets the user pick a drive and folder on the left and charts how large that folder's subfolders
 * are on the right. Choosing a drive sets the folder list to that drive's path, and every folder
 * change calls updateChart. updateChart takes up to ten subfolders and charts each one's size in
 * megabytes as a horizontal bar, labelled with the folder's name. The sizes come from sizeOfDir,
 * which walks the folder tree to a fixed depth and clamps the total. The constructor swaps the
 * designer's brushes and sample data for its own styling, then charts the starting folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion;
using MindFusion.Drawing;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using System.IO;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Summary description for DirSummaryForm.
	/// </summary>
	public class DirSummaryForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlNavigator;
		private System.Windows.Forms.Panel pnlStatistics;
		private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox drlbDrives;
		private Microsoft.VisualBasic.Compatibility.VB6.DirListBox dilbFolders;
		private MindFusion.Charting.WinForms.BarChart barChart;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public DirSummaryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set up the bar and summary brushes
			barChart.ChartBrushes.Clear();
			barChart.SummaryBrushes.Clear();
			barChart.SummaryPens.Clear();
			// The Clear calls above remove the designer's four solid brushes, so only these five
			// gradients are used for the bars.
			barChart.ChartBrushes.Add(new MindFusion.Drawing.LinearGradientBrush(Color.FromArgb(200, Color.Aqua), Color.FromArgb(100, Color.Azure), 0.0f));
			barChart.ChartBrushes.Add(new MindFusion.Drawing.LinearGradientBrush(Color.FromArgb(200, Color.Red), Color.FromArgb(100, Color.Firebrick), 0.0f));
			barChart.ChartBrushes.Add(new MindFusion.Drawing.LinearGradientBrush(Color.FromArgb(200, Color.Green), Color.FromArgb(100, Color.Honeydew), 0.0f));
			barChart.ChartBrushes.Add(new MindFusion.Drawing.LinearGradientBrush(Color.FromArgb(200, Color.SandyBrown), Color.FromArgb(100, Color.CadetBlue), 0.0f));
			barChart.ChartBrushes.Add(new MindFusion.Drawing.LinearGradientBrush(Color.FromArgb(200, Color.LightSeaGreen), Color.FromArgb(100, Color.HotPink), 0.0f));
			barChart.SummaryBrushes.Add(new MindFusion.Drawing.HatchBrush(HatchStyle.Divot, Color.FromArgb(100,0,0,0), Color.FromArgb(40, 200, 200, 0)));
			// This pen's color has alpha 0, so outlines drawn with it are invisible.
			barChart.SummaryPens.Add(new MindFusion.Drawing.Pen(new MindFusion.Drawing.SolidBrush(Color.FromArgb(0, Color.Black)), 0.0f));

			barChart.BarType = BarType.MarkerAbove;
            barChart.SummaryValues.Add(Summary.Avg);
            // This overrides the designer's Fractional4 format, so the megabyte axis shows integer
            // labels.
            barChart.XAxisSettings.NumberFormat = NumberFormat.Integer;

			// This replaces the designer's sample data and month labels with sizes from the folder
			// list's starting path.
			updateChart();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirSummaryForm));
			this.pnlNavigator = new System.Windows.Forms.Panel();
			this.dilbFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
			this.drlbDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
			this.pnlStatistics = new System.Windows.Forms.Panel();
			this.barChart = new MindFusion.Charting.WinForms.BarChart();
			this.pnlNavigator.SuspendLayout();
			this.pnlStatistics.SuspendLayout();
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
			this.pnlNavigator.TabIndex = 0;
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
			this.pnlStatistics.Controls.Add(this.barChart);
			this.pnlStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStatistics.Location = new System.Drawing.Point(224, 0);
			this.pnlStatistics.Name = "pnlStatistics";
			this.pnlStatistics.Size = new System.Drawing.Size(487, 565);
			this.pnlStatistics.TabIndex = 2;
			// 
			// barChart
			// 
			this.barChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.barChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(255)))), ((int)(((byte)(241)))));
			this.barChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFD5FFF1");
			this.barChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("barChart.BackgroundImage")));
			this.barChart.BarWidth = 12F;
			this.barChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40,s:#FF1111FF");
			this.barChart.Data = new MindFusion.Charting.SeriesCollection("100,60,90.5,73.33");
			this.barChart.DistBtwBars = 10F;
			this.barChart.DistBtwSeries = 0F;
			this.barChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barChart.Horizontal = true;
			this.barChart.LabelFont = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.barChart.Location = new System.Drawing.Point(0, 0);
			this.barChart.Name = "barChart";
			this.barChart.ResizeType = MindFusion.Charting.ResizeType.Both;
			this.barChart.Size = new System.Drawing.Size(487, 565);
			this.barChart.TabIndex = 0;
			this.barChart.TitleFont = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.barChart.TitleText = "Directory size statistics";
			this.barChart.XAxisSettings.DrawZero = true;
			this.barChart.XAxisSettings.LabelPrefix = "MB ";
			this.barChart.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Numeric;
			this.barChart.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Fractional4;
			this.barChart.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			this.barChart.YAxisSettings.DrawZero = false;
			this.barChart.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Literal;
			// 
			// DirSummaryForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(711, 565);
			this.Controls.Add(this.pnlStatistics);
			this.Controls.Add(this.pnlNavigator);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DirSummaryForm";
			this.Text = "Directory summary";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.pnlNavigator.ResumeLayout(false);
			this.pnlStatistics.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barChart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void drlbDrives_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from switching to the selected drive is swallowed, and the folder
				// list keeps its previous path.
				dilbFolders.Path = drlbDrives.Drive;
			}
			catch(Exception)
			{ }
		}

		private void dilbFolders_Change(object sender, System.EventArgs e)
		{
			updateChart();
		}
		private void updateChart()
		{
			Text = dilbFolders.Path;
			ArrayList labels = new ArrayList();
			ArrayList statistics = new ArrayList();

			DirectoryInfo worker = new DirectoryInfo(dilbFolders.Path);
			DirectoryInfo []dirs;
			try
			{
				// Only access denial is caught; a folder with no listable subfolders gives an
				// empty chart.
				dirs = worker.GetDirectories();
			}
			catch (UnauthorizedAccessException)
			{
				dirs = new DirectoryInfo[0];
			}

			// At most ten subfolders are charted, in the order GetDirectories returns them.
			for (int i = 0; i < Math.Min(dirs.Length, 10); i++)
			{
				// add dir name to the labels
				labels.Add(dirs[i].Name);

				// statistics is size in MB
				statistics.Add(sizeOfDir(dirs[i], 0)/1048576.0);
			}

			barChart.Data = statistics;
			barChart.YLabels = labels;
			barChart.UpdateScrollBars();
		}

		// returns the size of a folder in bytes
		private int sizeOfDir(DirectoryInfo di, int depth)
		{
			// limit the recursion depth
			if (depth > 3)
				return 10000;

			// The sum is kept in a long so that adding many int results cannot wrap before the
			// clamp below.
			long size = 0;

			try
			{
				FileInfo []fi = di.GetFiles();
				foreach (FileInfo f in fi)
					size += f.Length;

				// If listing subfolders is denied, the file sizes already added are kept and the
				// partial total is returned.
				DirectoryInfo []dirs = di.GetDirectories();
				foreach (DirectoryInfo d in dirs)
					size += sizeOfDir(d, depth + 1);
			}
			catch (UnauthorizedAccessException)
			{ }

			// overflow control
			if (size > Int32.MaxValue)
				return Int32.MaxValue;

			// A total above Int32.MaxValue is clamped to Int32.MaxValue, which charts as about
			// 2048 MB.
			return (int)size;
		}
	}
}
