/*
 * Shows a bar chart with three buttons, one per axis (X, Y and the secondary Y2), that each open
 * an axis-settings dialog for that axis. Each click handler copies ten values from the chart's
 * axis settings into a new AxisSettings dialog, shows it modally and copies the same ten values
 * back only when the user confirms with OK. The dialog is rebuilt on every click, so the chart's
 * own axis settings objects are the only state that lasts between edits. InitializeComponent must
 * run first, because the handlers read barChart1.
 */
namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class Axes : Form
	{
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose's null
        /// check skips it.
        /// </summary>
        private IContainer components;

        private Button btnYAxis;
        private Button btnY2Axis;
        private Button btnXAxis;
        /// <summary>
        /// Holds the XAxisSettings, YAxisSettings and Y2AxisSettings objects that the three click
        /// handlers read from and write back to.
        /// </summary>
        private MindFusion.Charting.WinForms.BarChart barChart1;

        /// <summary>
        /// Disposes the container only on an explicit Dispose (disposing is true), then lets the
        /// base form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
		/// <summary>
		/// BeginInit/EndInit bracket the chart's property assignments, and
		/// SuspendLayout/ResumeLayout(false) put off layout until all four controls have been
		/// added.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnYAxis = new System.Windows.Forms.Button();
            this.btnY2Axis = new System.Windows.Forms.Button();
            this.btnXAxis = new System.Windows.Forms.Button();
            this.barChart1 = new MindFusion.Charting.WinForms.BarChart();
            ((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnYAxis
            // 
            this.btnYAxis.Location = new System.Drawing.Point(148, 13);
            this.btnYAxis.Name = "btnYAxis";
            this.btnYAxis.Size = new System.Drawing.Size(90, 23);
            this.btnYAxis.TabIndex = 0;
            this.btnYAxis.Text = "Y-axis Settings";
            this.btnYAxis.UseVisualStyleBackColor = true;
            this.btnYAxis.Click += new System.EventHandler(this.btnYAxis_Click);
            // 
            // btnY2Axis
            // 
            this.btnY2Axis.Location = new System.Drawing.Point(259, 13);
            this.btnY2Axis.Name = "btnY2Axis";
            this.btnY2Axis.Size = new System.Drawing.Size(102, 23);
            this.btnY2Axis.TabIndex = 1;
            this.btnY2Axis.Text = "Y2-axis Settings";
            this.btnY2Axis.UseVisualStyleBackColor = true;
            this.btnY2Axis.Click += new System.EventHandler(this.btnY2Axis_Click);
            // 
            // btnXAxis
            // 
            this.btnXAxis.Location = new System.Drawing.Point(36, 12);
            this.btnXAxis.Name = "btnXAxis";
            this.btnXAxis.Size = new System.Drawing.Size(89, 23);
            this.btnXAxis.TabIndex = 2;
            this.btnXAxis.Text = "X-axis Settings";
            this.btnXAxis.UseVisualStyleBackColor = true;
            this.btnXAxis.Click += new System.EventHandler(this.btnXAxis_Click);
            // 
            // barChart1
            // 
            this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.barChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush("#FFF0F0F0");
            this.barChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barChart1.BackColor = System.Drawing.SystemColors.Control;
            this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
            this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("h:5;#C33CB371;#C390EE90");
            this.barChart1.ClusterLabels = ((System.Collections.IList)(new MindFusion.Charting.StringCollection("")));
            this.barChart1.Data = ((System.Collections.IList)(new MindFusion.Charting.SeriesCollection("82,60,90.5,73.33,12.98,62.04,33.15,38.21")));
            this.barChart1.Depth3D = 10F;
            this.barChart1.FontName = "Verdana";
            this.barChart1.GridBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
            this.barChart1.GridPen = new MindFusion.Drawing.Pen("2/#FFBEBEBE/0/0/0//0/0/10/");
            this.barChart1.GridType = MindFusion.Charting.GridType.Y;
            this.barChart1.InnerLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("")));
            this.barChart1.Location = new System.Drawing.Point(2, 43);
            this.barChart1.MultiColored = true;
            this.barChart1.Name = "barChart1";
            this.barChart1.Offset = 5F;
            this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
            this.barChart1.ResizeType = ResizeType.None;
            this.barChart1.Size = new System.Drawing.Size(685, 480);
            this.barChart1.TabIndex = 3;
            this.barChart1.TitleOffset = 40F;
            this.barChart1.TitleText = "Fruit Sales";
            this.barChart1.TopLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("")));
            this.barChart1.XAxisSettings.AxisLength = float.NaN;
            this.barChart1.XLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug")));
            this.barChart1.Y2AxisSettings.AxisDelta = 22D;
            this.barChart1.Y2AxisSettings.LabelOffset = 10F;
            this.barChart1.Y2AxisSettings.MaxValue = 220D;
            this.barChart1.Y2AxisSettings.MinValue = 0D;
            this.barChart1.Y2AxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
            this.barChart1.Y2AxisSettings.TitleLabel = "pounds";
            this.barChart1.Y2AxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
            this.barChart1.Y2Labels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug")));
            this.barChart1.YAxisSettings.AxisDelta = 10D;
            this.barChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
            this.barChart1.YAxisSettings.TitleLabel = "kilograms";
            this.barChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Vertical;
            this.barChart1.YLabels = ((System.Collections.IList)(new MindFusion.Charting.LabelsCollection("Jan,Feb,Mar,Apr,May,Jun,Jul,Aug")));
            // 
            // Axes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(690, 525);
            this.Controls.Add(this.barChart1);
            this.Controls.Add(this.btnXAxis);
            this.Controls.Add(this.btnY2Axis);
            this.Controls.Add(this.btnYAxis);
            this.Name = "Axes";
            this.Text = "Axes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
            this.ResumeLayout(false);
		}

        /// <summary>
        /// InitializeComponent has to run here, because the click handlers dereference barChart1
        /// and would fail on a null field otherwise.
        /// </summary>
        public Axes()
        {
			InitializeComponent();
        }

        #region Event handlers

        /// <summary>
        /// The dialog's names differ from the chart's: Title maps to TitleLabel, Interval to
        /// AxisDelta and AxisLabelType to LabelType, and the write-back below uses the same
        /// mapping. The X axis starts with AxisLength set to NaN, and that NaN goes into the dialog
        /// unchanged.
        /// </summary>
        private void btnXAxis_Click(object sender, EventArgs e)
        {
            AxisSettings settings = new AxisSettings();
            settings.Title = barChart1.XAxisSettings.TitleLabel;
            settings.MinValue = barChart1.XAxisSettings.MinValue;
            settings.MaxValue = barChart1.XAxisSettings.MaxValue;
            settings.Interval = barChart1.XAxisSettings.AxisDelta;
            settings.DivMarkerLength = barChart1.XAxisSettings.DivMarkerLength;
            settings.AxisLength = barChart1.XAxisSettings.AxisLength;
            settings.DivMarkerAlignment = barChart1.XAxisSettings.DivMarkerAlignment;
            settings.AxisLabelType = barChart1.XAxisSettings.LabelType;
            settings.TitleLabelOrientation = barChart1.XAxisSettings.TitleLabelOrientation;
            settings.RotationAngle = barChart1.XAxisSettings.RotationAngle;
            // Any result other than OK, such as Cancel or closing the window, discards the edits
            // and leaves the chart as it was.
            if (settings.ShowDialog() == DialogResult.OK)
            {
                barChart1.XAxisSettings.TitleLabel = settings.Title;
                barChart1.XAxisSettings.MinValue = settings.MinValue;
                barChart1.XAxisSettings.MaxValue = settings.MaxValue;
                barChart1.XAxisSettings.AxisDelta = settings.Interval;
                barChart1.XAxisSettings.DivMarkerLength = settings.DivMarkerLength;
                barChart1.XAxisSettings.AxisLength = settings.AxisLength;
                barChart1.XAxisSettings.DivMarkerAlignment = settings.DivMarkerAlignment;
                barChart1.XAxisSettings.LabelType = settings.AxisLabelType;
                barChart1.XAxisSettings.TitleLabelOrientation = settings.TitleLabelOrientation;
                barChart1.XAxisSettings.RotationAngle = settings.RotationAngle;
            }
        }

        /// <summary>
        /// Same round trip for the primary Y axis, which starts with AxisDelta 10, integer number
        /// format and the vertical title "kilograms".
        /// </summary>
        private void btnYAxis_Click(object sender, EventArgs e)
        {
            AxisSettings settings = new AxisSettings();
            settings.Title = barChart1.YAxisSettings.TitleLabel;
            settings.MinValue = barChart1.YAxisSettings.MinValue;
            settings.MaxValue = barChart1.YAxisSettings.MaxValue;
            settings.Interval = barChart1.YAxisSettings.AxisDelta;
            settings.DivMarkerLength = barChart1.YAxisSettings.DivMarkerLength;
            settings.AxisLength = barChart1.YAxisSettings.AxisLength;
            settings.DivMarkerAlignment = barChart1.YAxisSettings.DivMarkerAlignment;
            settings.AxisLabelType = barChart1.YAxisSettings.LabelType;
            settings.TitleLabelOrientation = barChart1.YAxisSettings.TitleLabelOrientation;
            settings.RotationAngle = barChart1.YAxisSettings.RotationAngle;
            if (settings.ShowDialog() == DialogResult.OK)
            {
                barChart1.YAxisSettings.TitleLabel = settings.Title;
                barChart1.YAxisSettings.MinValue = settings.MinValue;
                barChart1.YAxisSettings.MaxValue = settings.MaxValue;
                barChart1.YAxisSettings.AxisDelta = settings.Interval;
                barChart1.YAxisSettings.DivMarkerLength = settings.DivMarkerLength;
                barChart1.YAxisSettings.AxisLength = settings.AxisLength;
                barChart1.YAxisSettings.DivMarkerAlignment = settings.DivMarkerAlignment;
                barChart1.YAxisSettings.LabelType = settings.AxisLabelType;
                barChart1.YAxisSettings.TitleLabelOrientation = settings.TitleLabelOrientation;
                barChart1.YAxisSettings.RotationAngle = settings.RotationAngle;
            }
        }

        /// <summary>
        /// Same round trip for the Y2 axis, which starts at 0 to 220 with AxisDelta 22, giving 220
        /// / 22 = 10 intervals, under the vertical title "pounds".
        /// </summary>
        private void btnY2Axis_Click(object sender, EventArgs e)
        {
            AxisSettings settings = new AxisSettings();
            settings.Title = barChart1.Y2AxisSettings.TitleLabel;
            settings.MinValue = barChart1.Y2AxisSettings.MinValue;
            settings.MaxValue = barChart1.Y2AxisSettings.MaxValue;
            settings.Interval = barChart1.Y2AxisSettings.AxisDelta;
            settings.DivMarkerLength = barChart1.Y2AxisSettings.DivMarkerLength;
            settings.AxisLength = barChart1.Y2AxisSettings.AxisLength;
            settings.DivMarkerAlignment = barChart1.Y2AxisSettings.DivMarkerAlignment;
            settings.AxisLabelType = barChart1.Y2AxisSettings.LabelType;
            settings.TitleLabelOrientation = barChart1.Y2AxisSettings.TitleLabelOrientation;
            settings.RotationAngle = barChart1.Y2AxisSettings.RotationAngle;
            if (settings.ShowDialog() == DialogResult.OK)
            {
                barChart1.Y2AxisSettings.TitleLabel = settings.Title;
                barChart1.Y2AxisSettings.MinValue = settings.MinValue;
                barChart1.Y2AxisSettings.MaxValue = settings.MaxValue;
                barChart1.Y2AxisSettings.AxisDelta = settings.Interval;
                barChart1.Y2AxisSettings.DivMarkerLength = settings.DivMarkerLength;
                barChart1.Y2AxisSettings.AxisLength = settings.AxisLength;
                barChart1.Y2AxisSettings.DivMarkerAlignment = settings.DivMarkerAlignment;
                barChart1.Y2AxisSettings.LabelType = settings.AxisLabelType;
                barChart1.Y2AxisSettings.TitleLabelOrientation = settings.TitleLabelOrientation;
                barChart1.Y2AxisSettings.RotationAngle = settings.RotationAngle;
            }
        }
        #endregion
    }
}
