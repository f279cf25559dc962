/*
 * A Windows Forms demo that shows a line chart above a bar chart in a horizontally split
 * container, with combo boxes, check boxes and a track bar that change how each chart draws its
 * labels. Each control's event handler writes one label property straight onto its chart. The
 * combo box handlers turn the selected index into an enum value by position, so each switch must
 * follow the order of that combo box's Items list. The handlers keep no state of their own; the
 * charts hold the current settings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	public class LineBarLabels : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private LineChart lineChart1;
		private BarChart barChart1;
		private System.Windows.Forms.ComboBox cbInnerLabelType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbInnerLabelAlignment;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbTopLabelType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar tbRotationAngle;
		private System.Windows.Forms.CheckBox cbDrawBorder;
		private System.Windows.Forms.ComboBox cbLineLabelAlignment;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cbLineLabelType;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox cbDrawLineLabelBorder;

		public LineBarLabels()
		{
			InitializeComponent();
			// These indexes pick the same entries as the Text each combo box gets in
			// InitializeComponent: Data, Center, Empty, Data and Far. InitializeComponent must run
			// first because it creates the combo boxes and wires their handlers.
			cbInnerLabelType.SelectedIndex = 1;
			cbInnerLabelAlignment.SelectedIndex = 0;
			cbTopLabelType.SelectedIndex = 2;
			cbLineLabelType.SelectedIndex = 1;
			cbLineLabelAlignment.SelectedIndex = 1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is checked for null because InitializeComponent never assigns it.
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineBarLabels));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbDrawLineLabelBorder = new System.Windows.Forms.CheckBox();
            this.cbLineLabelAlignment = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbLineLabelType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDrawBorder = new System.Windows.Forms.CheckBox();
            this.tbRotationAngle = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.cbTopLabelType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbInnerLabelAlignment = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbInnerLabelType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lineChart1 = new MindFusion.Charting.WinForms.LineChart();
            this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRotationAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cbDrawLineLabelBorder);
            this.splitContainer1.Panel1.Controls.Add(this.cbLineLabelAlignment);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.cbLineLabelType);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.lineChart1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cbDrawBorder);
            this.splitContainer1.Panel2.Controls.Add(this.tbRotationAngle);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.cbTopLabelType);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.cbInnerLabelAlignment);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.cbInnerLabelType);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.barChart1);
            this.splitContainer1.Size = new System.Drawing.Size(952, 520);
            this.splitContainer1.SplitterDistance = 248;
            this.splitContainer1.TabIndex = 0;
            // 
            // cbDrawLineLabelBorder
            // 
            this.cbDrawLineLabelBorder.AutoSize = true;
            this.cbDrawLineLabelBorder.Location = new System.Drawing.Point(391, 15);
            this.cbDrawLineLabelBorder.Name = "cbDrawLineLabelBorder";
            this.cbDrawLineLabelBorder.Size = new System.Drawing.Size(84, 17);
            this.cbDrawLineLabelBorder.TabIndex = 10;
            this.cbDrawLineLabelBorder.Text = "Draw border";
            this.cbDrawLineLabelBorder.UseVisualStyleBackColor = true;
            this.cbDrawLineLabelBorder.CheckedChanged += new System.EventHandler(this.cbDrawLineLabelBorder_CheckedChanged);
            // 
            // cbLineLabelAlignment
            // 
            this.cbLineLabelAlignment.FormattingEnabled = true;
            this.cbLineLabelAlignment.Items.AddRange(new object[] {
            "Center",
            "Far",
            "Near"});
            this.cbLineLabelAlignment.Location = new System.Drawing.Point(285, 16);
            this.cbLineLabelAlignment.Name = "cbLineLabelAlignment";
            this.cbLineLabelAlignment.Size = new System.Drawing.Size(66, 21);
            this.cbLineLabelAlignment.TabIndex = 6;
            this.cbLineLabelAlignment.Text = "Far";
            this.cbLineLabelAlignment.SelectedIndexChanged += new System.EventHandler(this.cbLineLabelAlignment_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(184, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Label alignment:";
            // 
            // cbLineLabelType
            // 
            this.cbLineLabelType.FormattingEnabled = true;
            this.cbLineLabelType.Items.AddRange(new object[] {
            "Custom labels",
            "Data",
            "Empty",
            "Percent"});
            this.cbLineLabelType.Location = new System.Drawing.Point(61, 13);
            this.cbLineLabelType.Name = "cbLineLabelType";
            this.cbLineLabelType.Size = new System.Drawing.Size(92, 21);
            this.cbLineLabelType.TabIndex = 4;
            this.cbLineLabelType.Text = "Data";
            this.cbLineLabelType.SelectedIndexChanged += new System.EventHandler(this.cbLineLabelType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Labels:";
            // 
            // cbDrawBorder
            // 
            this.cbDrawBorder.AutoSize = true;
            this.cbDrawBorder.Location = new System.Drawing.Point(872, 19);
            this.cbDrawBorder.Name = "cbDrawBorder";
            this.cbDrawBorder.Size = new System.Drawing.Size(84, 17);
            this.cbDrawBorder.TabIndex = 9;
            this.cbDrawBorder.Text = "Draw border";
            this.cbDrawBorder.UseVisualStyleBackColor = true;
            this.cbDrawBorder.CheckedChanged += new System.EventHandler(this.cbDrawBorder_CheckedChanged);
            // 
            // tbRotationAngle
            // 
            this.tbRotationAngle.Location = new System.Drawing.Point(755, 19);
            this.tbRotationAngle.Maximum = 90;
            this.tbRotationAngle.Name = "tbRotationAngle";
            this.tbRotationAngle.Size = new System.Drawing.Size(104, 45);
            this.tbRotationAngle.TabIndex = 8;
            this.tbRotationAngle.TickFrequency = 5;
            this.tbRotationAngle.Scroll += new System.EventHandler(this.tbRotationAngle_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(630, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Top label rotation angle:";
            // 
            // cbTopLabelType
            // 
            this.cbTopLabelType.FormattingEnabled = true;
            this.cbTopLabelType.Items.AddRange(new object[] {
            "Custom labels",
            "Data",
            "Empty",
            "Percent"});
            this.cbTopLabelType.Location = new System.Drawing.Point(516, 19);
            this.cbTopLabelType.Name = "cbTopLabelType";
            this.cbTopLabelType.Size = new System.Drawing.Size(92, 21);
            this.cbTopLabelType.TabIndex = 6;
            this.cbTopLabelType.Text = "Empty";
            this.cbTopLabelType.SelectedIndexChanged += new System.EventHandler(this.cbTopLabelType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(451, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Top labels:";
            // 
            // cbInnerLabelAlignment
            // 
            this.cbInnerLabelAlignment.FormattingEnabled = true;
            this.cbInnerLabelAlignment.Items.AddRange(new object[] {
            "Center",
            "Far",
            "Near"});
            this.cbInnerLabelAlignment.Location = new System.Drawing.Point(324, 19);
            this.cbInnerLabelAlignment.Name = "cbInnerLabelAlignment";
            this.cbInnerLabelAlignment.Size = new System.Drawing.Size(121, 21);
            this.cbInnerLabelAlignment.TabIndex = 4;
            this.cbInnerLabelAlignment.Text = "Center";
            this.cbInnerLabelAlignment.SelectedIndexChanged += new System.EventHandler(this.cbInnerLabelAlignment_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(197, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Inner label alignment:";
            // 
            // cbInnerLabelType
            // 
            this.cbInnerLabelType.FormattingEnabled = true;
            this.cbInnerLabelType.Items.AddRange(new object[] {
            "Custom labels",
            "Data",
            "Empty",
            "Percent"});
            this.cbInnerLabelType.Location = new System.Drawing.Point(99, 19);
            this.cbInnerLabelType.Name = "cbInnerLabelType";
            this.cbInnerLabelType.Size = new System.Drawing.Size(92, 21);
            this.cbInnerLabelType.TabIndex = 2;
            this.cbInnerLabelType.Text = "Data";
            this.cbInnerLabelType.SelectedIndexChanged += new System.EventHandler(this.cbInnerLabelType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Inner labels:";
            // 
            // lineChart1
            // 
            this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.lineChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineChart1.BackColor = System.Drawing.SystemColors.Control;
            this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            this.lineChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lineChart1.BackgroundImage")));
            this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FFEE82EE");
            this.lineChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("lineChart1.ChartImage")));
            this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFBA55D3/0/0/0//0/0/10/");
            this.lineChart1.Depth3D = 10F;
            this.lineChart1.FontName = "Tahoma";
            this.lineChart1.LabelBorderBackground = new MindFusion.Drawing.SolidBrush("#FFFFE4E1");
            this.lineChart1.LabelBorderOutline = new MindFusion.Drawing.Pen("0/#FF5A5A5A/0/0/0//0/0/10/");
            this.lineChart1.LabelFormat = MindFusion.Charting.NumberFormat.Integer;
            this.lineChart1.Labels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec")));
            this.lineChart1.LabelType = MindFusion.Charting.LabelType.Data;
            this.lineChart1.LineType = MindFusion.Charting.LineTypes.Secondary;
            this.lineChart1.Location = new System.Drawing.Point(0, 48);
            this.lineChart1.MultiColored = true;
            this.lineChart1.Name = "lineChart1";
            this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
            this.lineChart1.Shapes = ((System.Collections.IList)(new MindFusion.Charting.ShapeCollection("Rhombus")));
            this.lineChart1.ShapeSizes = ((System.Collections.IList)(new MindFusion.Charting.DoubleCollection("15")));
            this.lineChart1.Size = new System.Drawing.Size(949, 197);
            this.lineChart1.TabIndex = 0;
            this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Values;
            this.lineChart1.XData = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("12,34,56,19,22,18,23,47,21,19,33,52")));
            this.lineChart1.Y2Data = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("29,38,76,39,41,18,32,19,43,51,62,44")));
            this.lineChart1.YAxisSettings.AxisDelta = 10;
            this.lineChart1.YData = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("22,19,56,91,48,22,30,18,42,81,73,59")));
            // 
            // barChart1
            // 
            this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.barChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barChart1.BackColor = System.Drawing.SystemColors.Control;
            this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
            this.barChart1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("barChart1.BackgroundImage")));
            this.barChart1.BarWidth = 40F;
            this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#C3EE82EE");
            this.barChart1.ChartImage = ((System.Drawing.Image)(resources.GetObject("barChart1.ChartImage")));
            this.barChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FFBA55D3/0/0/0//0/0/10/");
            this.barChart1.ClusterLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("")));
            this.barChart1.Cylinder = true;
            this.barChart1.CylinderTension = 70;
            this.barChart1.Data = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("80,60,90.5,73.33,22.12,35.18,24.03,56,72,41,32,22")));
            this.barChart1.Depth3D = 10F;
            this.barChart1.FontName = "Tahoma";
            this.barChart1.InnerLabelBackground = new MindFusion.Drawing.SolidBrush("#FFFFE4E1");
            this.barChart1.InnerLabelOutline = new MindFusion.Drawing.Pen("0/#FF5A5A5A/0/0/0//0/0/10/");
            this.barChart1.InnerLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec")));
            this.barChart1.InnerLabelType = MindFusion.Charting.LabelType.Data;
            this.barChart1.Location = new System.Drawing.Point(3, 70);
            this.barChart1.MultiColored = true;
            this.barChart1.Name = "barChart1";
            this.barChart1.Offset = 5F;
            this.barChart1.Offset3D = 4F;
            this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.barChart1.Size = new System.Drawing.Size(949, 195);
            this.barChart1.TabIndex = 0;
            this.barChart1.TopLabelBackground = new MindFusion.Drawing.SolidBrush("#FFFFE4E1");
            this.barChart1.TopLabelOutline = new MindFusion.Drawing.Pen("0/#FF5A5A5A/0/0/0//0/0/10/");
            this.barChart1.TopLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec")));
            this.barChart1.XLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec")));
            this.barChart1.YAxisSettings.AxisDelta = 10;
            this.barChart1.YAxisSettings.MaxValue = 100;
            // 
            // LineBarLabels
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(952, 520);
            this.Controls.Add(this.splitContainer1);
            this.Name = "LineBarLabels";
            this.Text = "Labels for Line and Bar Charts";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbRotationAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

		private void cbInnerLabelType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cases follow the Items order "Custom labels", "Data", "Empty", "Percent". For
			// example, index 3 maps to Percent. Any other index, including -1 when nothing is
			// selected, leaves InnerLabelType unchanged.
			switch (cbInnerLabelType.SelectedIndex)
			{
				case 0:
					barChart1.InnerLabelType = MindFusion.Charting.LabelType.CustomLabels;
					break;
				case 1:
					barChart1.InnerLabelType = MindFusion.Charting.LabelType.Data;
					break;
				case 2:
					barChart1.InnerLabelType = MindFusion.Charting.LabelType.Empty;
					break;
				case 3:
					barChart1.InnerLabelType = MindFusion.Charting.LabelType.Percent;
					break;
			}
		}

		private void cbInnerLabelAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The Items order is "Center", "Far", "Near", so index 1 maps to StringAlignment.Far
			// and not to the enum's own order.
			switch (cbInnerLabelAlignment.SelectedIndex)
			{
				case 0:
					barChart1.InnerLabelAlignment = StringAlignment.Center;
					break;
				case 1:
					barChart1.InnerLabelAlignment = StringAlignment.Far;
					break;
				case 2:
					barChart1.InnerLabelAlignment = StringAlignment.Near;
					break;
			}
		}

		private void cbTopLabelType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This uses the same index-to-LabelType mapping as the inner label handler, but it
			// sets the labels drawn above the bars.
			switch (cbTopLabelType.SelectedIndex)
			{
				case 0:
					barChart1.TopLabelType = MindFusion.Charting.LabelType.CustomLabels;
					break;
				case 1:
					barChart1.TopLabelType = MindFusion.Charting.LabelType.Data;
					break;
				case 2:
					barChart1.TopLabelType = MindFusion.Charting.LabelType.Empty;
					break;
				case 3:
					barChart1.TopLabelType = MindFusion.Charting.LabelType.Percent;
					break;
			}
		}

		private void tbRotationAngle_Scroll(object sender, System.EventArgs e)
		{
			// The value runs from 0 to 90 because the track bar's Maximum is 90 and its Minimum is
			// left at the default. The angle is updated only when the Scroll event fires.
			barChart1.TopLabelRotAngle = tbRotationAngle.Value;
		}

		private void cbDrawBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			// One check box controls both label kinds, so inner and top labels always get the same
			// border style.
			if (cbDrawBorder.Checked)
			{
				barChart1.InnerLabelBorder = Border.RoundedCorners;
				barChart1.TopLabelBorder = Border.RoundedCorners;
			}
			else
			{
				barChart1.InnerLabelBorder = Border.None;
				barChart1.TopLabelBorder = Border.None;
			}
		}

		private void cbDrawLineLabelBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			// This only affects lineChart1; the bar chart borders are set by cbDrawBorder.
			if (cbDrawLineLabelBorder.Checked)
			{
				lineChart1.LabelBorder = Border.RoundedCorners;
			}
			else
			{
				lineChart1.LabelBorder = Border.None;
			}
		}

		private void cbLineLabelType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cases follow the Items order of cbLineLabelType. For example, index 2 gives
			// LabelType.Empty.
			switch (cbLineLabelType.SelectedIndex)
			{
				case 0:
					lineChart1.LabelType = MindFusion.Charting.LabelType.CustomLabels;
					break;
				case 1:
					lineChart1.LabelType = MindFusion.Charting.LabelType.Data;
					break;
				case 2:
					lineChart1.LabelType = MindFusion.Charting.LabelType.Empty;
					break;
				case 3:
					lineChart1.LabelType = MindFusion.Charting.LabelType.Percent;
					break;
			}
		}

		private void cbLineLabelAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 gives Center, 1 gives Far and 2 gives Near, matching the Items list.
			switch (cbLineLabelAlignment.SelectedIndex)
			{
				case 0:
					lineChart1.LabelAlignment = StringAlignment.Center;
					break;
				case 1:
					lineChart1.LabelAlignment = StringAlignment.Far;
					break;
				case 2:
					lineChart1.LabelAlignment = StringAlignment.Near;
					break;
			}
		}
	}
}
