/*
 * Builds a 3D pie of the local fixed disks when the form is created. Three parallel lists collect
 * each disk's size, name and legend text; they are then set as the chart's data, outer labels and
 * legend labels, and UpdateChart redraws it.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// A 3D pie of the local hard disks: one piece for each fixed drive, sized by its capacity.
	/// </summary>
	public class HDDForm : System.Windows.Forms.Form
	{
		private MindFusion.Charting.WinForms.PieChart pieChart1;
		private System.ComponentModel.Container components = null;

		public HDDForm()
		{
			InitializeComponent();

			// One piece for each local disk that is ready; its size in GB.
			ArrayList sizes = new ArrayList();
			ArrayList names = new ArrayList();
			ArrayList legend = new ArrayList();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				// The checks short-circuit, so TotalSize is read only from ready fixed drives, and
				// a drive of size zero adds no empty piece.
				if (drive.DriveType != DriveType.Fixed || !drive.IsReady || drive.TotalSize == 0)
					continue;
				// Divides by 2^30 bytes: 500107862016 bytes gives about 465.8, shown in the legend
				// as "465.8 GB".
				double size = drive.TotalSize / 1073741824.0;
				sizes.Add(size);
				names.Add(drive.Name);
				legend.Add(drive.Name + " (" + size.ToString("F1") + " GB)");
			}

			pieChart1.Data = sizes;
			pieChart1.OuterLabels = names;
			pieChart1.LegendLabels = legend;
			pieChart1.UpdateChart();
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.pieChart1 = new MindFusion.Charting.WinForms.PieChart();
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// pieChart1
			// 
			this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF0F8FF");
			this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF4682B4,s:#FFFFA500,s:#FF3CB371,s:#FFDC143C,s:#FF9370DB,s:#FFDAA520");
			this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pieChart1.InnerLabelPosition = 80F;
			this.pieChart1.InnerLabelType = MindFusion.Charting.LabelType.Percent;
			this.pieChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
			this.pieChart1.LegendBorder = MindFusion.Charting.Border.Rounded;
			this.pieChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FF808080/1/0/0//0/0/10/");
			this.pieChart1.LegendPosition = MindFusion.Charting.Position.Bottom;
			this.pieChart1.Name = "pieChart1";
			this.pieChart1.OuterLabelType = MindFusion.Charting.LabelType.CustomText;
			this.pieChart1.Pie3DThickness = 20F;
			this.pieChart1.PieType = MindFusion.Charting.PieType.ThreeD;
			this.pieChart1.PointerLength = 25F;
			this.pieChart1.Size = new System.Drawing.Size(592, 453);
			this.pieChart1.TabIndex = 0;
			this.pieChart1.TitleText = "Local Hard Disks";
			// 
			// HDDForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(592, 453);
			this.Controls.Add(this.pieChart1);
			this.Name = "HDDForm";
			this.Text = "Local HDDs";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
