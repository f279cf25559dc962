using System;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Tourists
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private LineChart lineChart1;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // lineChart1
            // 
            this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.lineChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
            this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF8F8FF");
            this.lineChart1.Behavior = MindFusion.Charting.Behavior.View;
            this.lineChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FF000080,s:#FFFF0000,s:#FF00FFFF");
            this.lineChart1.ChartMargins = new MindFusion.Charting.Margins("5,5,5,5");
            this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/3/0/0//0/0/10/,n:0/#FF000080/3/0/0//0/0/10/,n:0/#FFFF0000/3/0/0//0/0/10/,n:0/#FF00FFFF/3/0/0//0/0/10/");
            this.lineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineChart1.FontName = "Verdana";
            this.lineChart1.GridPen = new MindFusion.Drawing.Pen("0/#FF000000/1/0/0//0/0/10/");
            this.lineChart1.GridType = MindFusion.Charting.GridType.Vertical;
            this.lineChart1.GridWidth = ((float)(40));
            this.lineChart1.LabelFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lineChart1.LegendAlignment = MindFusion.Charting.Alignment.Near;
            this.lineChart1.LegendColumns = 4;
            this.lineChart1.LegendFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lineChart1.LegendLabels = new MindFusion.Charting.StringCollection("Paradise,Ocean,Romance,Lorene");
            this.lineChart1.LegendPosition = MindFusion.Charting.Position.Bottom;
            this.lineChart1.LineType = MindFusion.Charting.LineTypes.Bezier;
            this.lineChart1.Location = new System.Drawing.Point(0, 0);
            this.lineChart1.Name = "lineChart1";
            this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
            this.lineChart1.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FFFF0000/0/0/0//0/0/10/");
            this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
            this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
            this.lineChart1.Size = new System.Drawing.Size(672, 453);
            this.lineChart1.SubTitleFont = new System.Drawing.Font("Verdana", 14F);
            this.lineChart1.TabIndex = 0;
            this.lineChart1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lineChart1.TitleText = "Profit Margins for Four Hotels";
            this.lineChart1.XAxisSettings.AxisLength = ((float)(400));
            this.lineChart1.XAxisSettings.DrawTicksUniformly = false;
            this.lineChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 8F);
            this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Selected;
            this.lineChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Number;
            this.lineChart1.XAxisSettings.TitleLabel = "Tourists (in millions)";
            this.lineChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.XAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineChart1.XData = new MindFusion.Charting.SeriesCollection("1,2,3,4,5,6,7;1,1.5,2.5,3.5,4.5,5.5,6.5;2,2.3,3.2,3.8,4.2,4.8,5.1;3.12,4.18,4.98,5.45,6.12,6.79,7.01");
            this.lineChart1.XLabels = new MindFusion.Charting.LabelsCollection("81,110,150,250,1000,2000,3000;,100,145,171,500,1500,2500");
            this.lineChart1.Y2AxisSettings.DrawTicksUniformly = false;
            this.lineChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.Y2AxisSettings.LabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.Y2AxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 10F);
            this.lineChart1.YAxisSettings.AxisDelta = 10;
            this.lineChart1.YAxisSettings.AxisLength = ((float)(200));
            this.lineChart1.YAxisSettings.DrawTicksUniformly = false;
            this.lineChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Verdana", 8F);
            this.lineChart1.YAxisSettings.MaxValue = 50;
            this.lineChart1.YAxisSettings.MinValue = 0;
            this.lineChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Monetary;
            this.lineChart1.YAxisSettings.TitleLabel = "Profit (in millions)";
            this.lineChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
            this.lineChart1.YData = new MindFusion.Charting.SeriesCollection("9,43,43,42.5,41.12,46.03,46.19,46.22;3.15,3.16,42.02,41.19,40.28,45.52,46.2;8.03,41.12,41.14,42.28,43.05,44.07,44.13;8.12,44.12,44.08,44.98,45.04,45.39,45.92");
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(672, 453);
            this.Controls.Add(this.lineChart1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MindFusion.Charting Sample: Tourists";
            ((System.ComponentModel.ISupportInitialize)(this.lineChart1)).EndInit();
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
    }
}
