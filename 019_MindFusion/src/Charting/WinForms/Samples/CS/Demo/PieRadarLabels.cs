/*
 * A WinForms demo form that shows a pie chart in the top split panel and a stacked radar chart in
 * the bottom one, each next to controls that change how its labels are drawn. Each control's event
 * handler writes one or two chart properties straight from the control's current value, so the
 * form keeps no state of its own beyond the controls and charts. Handlers are wired in
 * InitializeComponent, and the constructor then sets the combo selections so that the initial
 * label types reach the pie chart through those same handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Summary description for PieRadarLabels.
	/// </summary>
	public class PieRadarLabels : Form
	{
        private IContainer components;
        private SplitContainer splitContainer1;
        private PieChart pieChart1;
        private RadarChart radarChart1;
        private ComboBox cbOuterLabels;
        private ComboBox cbInnerLabels;
        private Label label2;
        private Label label1;
        private Label label3;
        private CheckBox cbBorder;
        private TrackBar trackBar1;
        private CheckBox cbSegmentLabels;
        private ComboBox cbOuterAxisLabels;
        private Label label4;
        private CheckBox cbRadarBorder;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBorder = new System.Windows.Forms.CheckBox();
            this.cbOuterLabels = new System.Windows.Forms.ComboBox();
            this.cbInnerLabels = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pieChart1 = new MindFusion.Charting.WinForms.PieChart();
            this.radarChart1 = new MindFusion.Charting.WinForms.RadarChart();
            this.cbSegmentLabels = new System.Windows.Forms.CheckBox();
            this.cbOuterAxisLabels = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRadarBorder = new System.Windows.Forms.CheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarChart1)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.trackBar1);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.cbBorder);
            this.splitContainer1.Panel1.Controls.Add(this.cbOuterLabels);
            this.splitContainer1.Panel1.Controls.Add(this.cbInnerLabels);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.pieChart1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cbRadarBorder);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.cbOuterAxisLabels);
            this.splitContainer1.Panel2.Controls.Add(this.cbSegmentLabels);
            this.splitContainer1.Panel2.Controls.Add(this.radarChart1);
            this.splitContainer1.Size = new System.Drawing.Size(775, 574);
            this.splitContainer1.SplitterDistance = 289;
            this.splitContainer1.TabIndex = 0;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(302, 12);
            this.trackBar1.Maximum = 90;
            this.trackBar1.Minimum = 5;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(104, 45);
            this.trackBar1.TabIndex = 7;
            this.trackBar1.TickFrequency = 5;
            this.trackBar1.Value = 50;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Inner label position:";
            // 
            // cbBorder
            // 
            this.cbBorder.AutoSize = true;
            this.cbBorder.Location = new System.Drawing.Point(660, 24);
            this.cbBorder.Name = "cbBorder";
            this.cbBorder.Size = new System.Drawing.Size(57, 17);
            this.cbBorder.TabIndex = 5;
            this.cbBorder.Text = "Border";
            this.cbBorder.UseVisualStyleBackColor = true;
            this.cbBorder.CheckedChanged += new System.EventHandler(this.cbBorder_CheckedChanged);
            // 
            // cbOuterLabels
            // 
            this.cbOuterLabels.FormattingEnabled = true;
            this.cbOuterLabels.Items.AddRange(new object[] {
            "Custom text",
            "Data",
            "Empty",
            "Percents"});
            this.cbOuterLabels.Location = new System.Drawing.Point(517, 22);
            this.cbOuterLabels.Name = "cbOuterLabels";
            this.cbOuterLabels.Size = new System.Drawing.Size(96, 21);
            this.cbOuterLabels.TabIndex = 4;
            this.cbOuterLabels.Text = "Custom text";
            this.cbOuterLabels.SelectedIndexChanged += new System.EventHandler(this.cbOuterLabels_SelectedIndexChanged);
            // 
            // cbInnerLabels
            // 
            this.cbInnerLabels.FormattingEnabled = true;
            this.cbInnerLabels.Items.AddRange(new object[] {
            "Custom text",
            "Data",
            "Empty",
            "Percents"});
            this.cbInnerLabels.Location = new System.Drawing.Point(82, 22);
            this.cbInnerLabels.Name = "cbInnerLabels";
            this.cbInnerLabels.Size = new System.Drawing.Size(96, 21);
            this.cbInnerLabels.TabIndex = 3;
            this.cbInnerLabels.Text = "Empty";
            this.cbInnerLabels.SelectedIndexChanged += new System.EventHandler(this.cbInnerLabels_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(436, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Outer labels:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Inner labels:";
            // 
            // pieChart1
            // 
            this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.pieChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pieChart1.BackColor = System.Drawing.SystemColors.Control;
            this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#C3FAF0E6,s:#C3FA8072,s:#C32E8B57,s:#C3DEB887,s:#C3FFA500,s:#C3B0C4DE,s:#C393" +
                    "70DB,s:#C3F0E68C,s:#C390EE90,s:#C3CD853F,s:#C3BC8F8F,s:#C3DDA0DD");
            this.pieChart1.Data = new MindFusion.Charting.DoubleCollection("35,16,28.32,45,19,33,28.06,16.92,42.12,5.05,9.16,8.33");
            this.pieChart1.FontName = "Tahoma";
            this.pieChart1.InnerLabelBackground = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.pieChart1.InnerLabelBorderMargin = 2F;
            this.pieChart1.InnerLabels = new MindFusion.Charting.StringCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec");
            this.pieChart1.Location = new System.Drawing.Point(3, 64);
            this.pieChart1.MultiColored = true;
            this.pieChart1.Name = "pieChart1";
            this.pieChart1.OuterLabelBackground = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.pieChart1.OuterLabelBorderMargin = 2F;
            this.pieChart1.OuterLabels = new MindFusion.Charting.StringCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec");
            this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF646464/0/0/0//0/0/10/");
            this.pieChart1.PieceOutIndex = 1;
            this.pieChart1.RadiusLength = 150F;
            this.pieChart1.Size = new System.Drawing.Size(769, 222);
            this.pieChart1.TabIndex = 0;
            // 
            // radarChart1
            // 
            this.radarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.radarChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radarChart1.BackColor = System.Drawing.SystemColors.Control;
            this.radarChart1.Background3D = System.Drawing.Color.LightGray;
            this.radarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF8FBC8B,s:#FFDEB887");
            this.radarChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#968FBC8B/2.5/0/0//0/0/10/,n:0/#96D2B48C/3/0/0//0/0/10/");
            this.radarChart1.Data = new MindFusion.Charting.SeriesCollection("92,45,28,62,19,34,59,21,72,84,91,65;53,68,90,49,62,28,40,41,32,19,88,52");
            this.radarChart1.FontName = "Tahoma";
            this.radarChart1.InnerAxisLabels = new MindFusion.Charting.StringCollection("");
            this.radarChart1.InnerLabelFormat = MindFusion.Charting.NumberFormat.Integral;
            this.radarChart1.Location = new System.Drawing.Point(3, 69);
            this.radarChart1.Name = "radarChart1";
            this.radarChart1.OuterAxisLabelBackground = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.radarChart1.OuterAxisLabels = new MindFusion.Charting.StringCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec");
            this.radarChart1.OuterAxisLabelType = MindFusion.Charting.AxisLabelType.Auto;
            this.radarChart1.OuterLabelBackground = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.radarChart1.OuterLabels = new MindFusion.Charting.StringCollection("");
            this.radarChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.radarChart1.RadarStyle = ((MindFusion.Charting.RadarStyle)(((MindFusion.Charting.RadarStyle.FillArea | MindFusion.Charting.RadarStyle.LineMarkers) 
            | MindFusion.Charting.RadarStyle.OuterLabels)));
            this.radarChart1.RadarType = MindFusion.Charting.RadarType.Stacked;
            this.radarChart1.RadiusLength = 150F;
            this.radarChart1.Size = new System.Drawing.Size(772, 200);
            this.radarChart1.SpiderWeb = true;
            this.radarChart1.TabIndex = 0;
            // 
            // cbSegmentLabels
            // 
            this.cbSegmentLabels.AutoSize = true;
            this.cbSegmentLabels.Location = new System.Drawing.Point(61, 31);
            this.cbSegmentLabels.Name = "cbSegmentLabels";
            this.cbSegmentLabels.Size = new System.Drawing.Size(117, 17);
            this.cbSegmentLabels.TabIndex = 1;
            this.cbSegmentLabels.Text = "Labels at segments";
            this.cbSegmentLabels.UseVisualStyleBackColor = true;
            this.cbSegmentLabels.CheckedChanged += new System.EventHandler(this.cbSegmentLabels_CheckedChanged);
            // 
            // cbOuterAxisLabels
            // 
            this.cbOuterAxisLabels.FormattingEnabled = true;
            this.cbOuterAxisLabels.Items.AddRange(new object[] {
            "Auto Scale",
            "Custom Labels",
            "Empty"});
            this.cbOuterAxisLabels.Location = new System.Drawing.Point(302, 29);
            this.cbOuterAxisLabels.Name = "cbOuterAxisLabels";
            this.cbOuterAxisLabels.Size = new System.Drawing.Size(104, 21);
            this.cbOuterAxisLabels.TabIndex = 2;
            this.cbOuterAxisLabels.Text = "Auto Scale";
            this.cbOuterAxisLabels.SelectedIndexChanged += new System.EventHandler(this.cbOuterAxisLabels_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Labels at axes:";
            // 
            // cbRadarBorder
            // 
            this.cbRadarBorder.AutoSize = true;
            this.cbRadarBorder.Location = new System.Drawing.Point(439, 31);
            this.cbRadarBorder.Name = "cbRadarBorder";
            this.cbRadarBorder.Size = new System.Drawing.Size(57, 17);
            this.cbRadarBorder.TabIndex = 6;
            this.cbRadarBorder.Text = "Border";
            this.cbRadarBorder.UseVisualStyleBackColor = true;
            this.cbRadarBorder.CheckedChanged += new System.EventHandler(this.cbRadarBorder_CheckedChanged);
            // 
            // PieRadarLabels
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(775, 574);
            this.Controls.Add(this.splitContainer1);
            this.Name = "PieRadarLabels";
            this.Text = "Labels for Pie and Radar Charts";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarChart1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		public PieRadarLabels()
		{
			InitializeComponent();

            // initialize controls
            cbOuterLabels.SelectedIndex = 0;
            cbInnerLabels.SelectedIndex = 2;
		}

        private void cbOuterLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Case numbers follow the order of the designer items "Custom text, Data, Empty,
            // Percents", so reordering those items means reordering these cases; an index of -1
            // matches no case and leaves the label type as it was.
            switch (cbOuterLabels.SelectedIndex)
            {
                case 0:
                    pieChart1.OuterLabelType = LabelType.CustomText;
                    break;
                case 1:
                    pieChart1.OuterLabelType = LabelType.Data;
                    break;
                case 2:
                    pieChart1.OuterLabelType = LabelType.Empty;
                    break;
                case 3:
                    pieChart1.OuterLabelType = LabelType.Percents;
                    break;
            }
        }

        private void cbSegmentLabels_CheckedChanged(object sender, EventArgs e)
        {
            // Checked supplies twelve month names, one for each of the twelve values in each radar
            // series; unchecked assigns an empty array, which clears the segment labels.
            if (cbSegmentLabels.Checked)
                radarChart1.OuterLabels = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            else
                radarChart1.OuterLabels = new string[] { };
        }

        private void cbOuterAxisLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cases follow the item order "Auto Scale, Custom Labels, Empty".
            switch (cbOuterAxisLabels.SelectedIndex)
            {
                case 0:
                    radarChart1.OuterAxisLabelType = AxisLabelType.Auto;
                    break;
                case 1:
                    radarChart1.OuterAxisLabelType = AxisLabelType.CustomLabels;
                    break;
                case 2:
                    radarChart1.OuterAxisLabelType = AxisLabelType.Empty;
                    break;
            }
        }

        private void cbRadarBorder_CheckedChanged(object sender, EventArgs e)
        {
            // Segment labels and axis labels always switch together between Double and Single
            // borders.
            if (cbRadarBorder.Checked)
            {
                radarChart1.OuterLabelBorder = Border.Double;
                radarChart1.OuterAxisLabelBorder = Border.Double;
            }
            else
            {
                radarChart1.OuterLabelBorder = Border.Single;
                radarChart1.OuterAxisLabelBorder = Border.Single;
            }
        }

        private void cbInnerLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same index-to-LabelType mapping as the outer-label handler, but sets
            // InnerLabelType.
            switch (cbInnerLabels.SelectedIndex)
            {
                case 0:
                    pieChart1.InnerLabelType = LabelType.CustomText;
                    break;
                case 1:
                    pieChart1.InnerLabelType = LabelType.Data;
                    break;
                case 2:
                    pieChart1.InnerLabelType = LabelType.Empty;
                    break;
                case 3:
                    pieChart1.InnerLabelType = LabelType.Percents;
                    break;
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The track bar's value, between 5 and 90, is passed unchanged as InnerLabelPosition.
            // Scroll fires only on user moves, so the designer's starting value of 50 reaches the
            // chart only after the first drag.
            pieChart1.InnerLabelPosition = trackBar1.Value;
        }

        private void cbBorder_CheckedChanged(object sender, EventArgs e)
        {
            // Inner and outer pie labels share one border setting.
            if (cbBorder.Checked)
            {
                pieChart1.OuterLabelBorder = Border.Double;
                pieChart1.InnerLabelBorder = Border.Double;
            }
            else
            {
                pieChart1.OuterLabelBorder = Border.Single;
                pieChart1.InnerLabelBorder = Border.Single;
            }
        }
    }
}
