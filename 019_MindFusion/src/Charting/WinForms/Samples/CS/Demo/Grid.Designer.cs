namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
    public partial class Grid
    {
        private System.ComponentModel.IContainer components;
        private LineChart lineChart1;
        private System.Windows.Forms.ComboBox cbGridType;
        private System.Windows.Forms.TrackBar tbGridWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region deigner
        private void InitializeComponent()
        {
            this.lineChart1 = new LineChart();
            this.cbGridType = new System.Windows.Forms.ComboBox();
            this.tbGridWidth = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.lineChart1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbGridWidth ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lineChart1
            // 
            this.lineChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.lineChart1.AltGridBrush = new MindFusion.Drawing.SolidBrush( "#C3E3E3E3" );
            this.lineChart1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lineChart1.BackColor = System.Drawing.Color.FloralWhite;
            this.lineChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush( "#FFFFFAF0" );
            this.lineChart1.ChartPens = new MindFusion.Drawing.PenCollection( "n:0/#FF000000/0/0/0/l:0;#FF90EE90;#FF66CDAA;0;0;0;0;/0/0/10/,n:0/#FF000000/0/" +
            "0/0/l:360;#FFFFF5EE;#FFCD853F;0;0;0;0;/0/0/10/" );
            this.lineChart1.Depth3D = 4F;
            this.lineChart1.GridBrush = new MindFusion.Drawing.SolidBrush( "#C3F5F5F5" );
            this.lineChart1.GridPen = new MindFusion.Drawing.Pen( "2/#FFBEBEBE/0/0/0//0/0/10/" );
            this.lineChart1.GridType = MindFusion.Charting.GridType.Custom;
            this.lineChart1.GridWidth = 20F;
            this.lineChart1.HorGridBrushes = new MindFusion.Drawing.BrushCollection( "s:#FFFFF0F5,s:#FFFFE4C4,s:#FFFFDAB9" );
            this.lineChart1.HorGridPens = new MindFusion.Drawing.PenCollection( "n:0/#FFC0C0C0/0/0/0//0/0/10/" );
            this.lineChart1.HorGridPoints = new MindFusion.Charting.DoubleCollection( "0,20,40,100" );
            this.lineChart1.LineType = MindFusion.Charting.LineTypes.Polyline;
            this.lineChart1.Location = new System.Drawing.Point( 3, 71 );
            this.lineChart1.Name = "lineChart1";
            this.lineChart1.Offset = 20F;
            this.lineChart1.OutlinePen = new MindFusion.Drawing.Pen( "0/#FFD3D3D3/0/0/0//0/0/10/" );
            this.lineChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen( "2/#FFBEBEBE/0/0/0//0/0/10/" );
            this.lineChart1.ResizeType = MindFusion.Charting.WinForms.ResizeType.ResizeFontGraphics;
            this.lineChart1.ShapeBrushes = new MindFusion.Drawing.BrushCollection( "s:#FFAFFBAF" );
            this.lineChart1.Shapes = new MindFusion.Charting.ShapeCollection( "Rhombus" );
            this.lineChart1.ShapeSizes = new MindFusion.Charting.DoubleCollection( "15" );
            this.lineChart1.Size = new System.Drawing.Size( 615, 435 );
            this.lineChart1.Stacked = true;
            this.lineChart1.TabIndex = 0;
            this.lineChart1.XAxisSettings.AxisDelta = 1;
            this.lineChart1.XAxisSettings.AxisLength = 400F;
            this.lineChart1.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Simple;
            this.lineChart1.XAxisSettings.MaxValue = 12;
            this.lineChart1.XAxisSettings.MinValue = 0;
            this.lineChart1.XData = new MindFusion.Charting.SeriesCollection( "" );
            this.lineChart1.Y2AxisSettings.AxisDelta = 20;
            this.lineChart1.Y2AxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Simple;
            this.lineChart1.Y2AxisSettings.MaxValue = 100;
            this.lineChart1.Y2AxisSettings.MinValue = -50;
            this.lineChart1.Y2GridLabels = new MindFusion.Charting.StringCollection( "Low,Medium,High" );
            this.lineChart1.YAxisSettings.AxisDelta = 20;
            this.lineChart1.YAxisSettings.AxisLength = 320F;
            this.lineChart1.YAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.Simple;
            this.lineChart1.YAxisSettings.MaxValue = 100;
            this.lineChart1.YAxisSettings.MinValue = -50;
            this.lineChart1.YData = new MindFusion.Charting.SeriesCollection( "34,17,22,19,-23,-15,21,-39,56,-44,-21,66;58,12,62,-39,24,88,-12,39,52,69,12,40" );
            this.lineChart1.YGridLabels = new MindFusion.Charting.StringCollection( "Low,Medium,High" );
            // 
            // cbGridType
            // 
            this.cbGridType.FormattingEnabled = true;
            object[] objArray1 = new object[] {
        "Chess",
        "Cross",
        "Custom",
        "Horizontal",
        "Vertical"};
            this.cbGridType.Items.AddRange( objArray1 );
            this.cbGridType.Location = new System.Drawing.Point( 98, 24 );
            this.cbGridType.Name = "cbGridType";
            this.cbGridType.Size = new System.Drawing.Size( 89, 21 );
            this.cbGridType.TabIndex = 1;
            this.cbGridType.Text = "Custom";
            this.cbGridType.SelectedIndexChanged += new System.EventHandler( this.cbGridType_SelectedIndexChanged );
            // 
            // tbGridWidth
            // 
            this.tbGridWidth.Enabled = false;
            this.tbGridWidth.LargeChange = 10;
            this.tbGridWidth.Location = new System.Drawing.Point( 329, 20 );
            this.tbGridWidth.Maximum = 100;
            this.tbGridWidth.Minimum = 5;
            this.tbGridWidth.Name = "tbGridWidth";
            this.tbGridWidth.Size = new System.Drawing.Size( 122, 45 );
            this.tbGridWidth.TabIndex = 2;
            this.tbGridWidth.TickFrequency = 5;
            this.tbGridWidth.Value = 20;
            this.tbGridWidth.Scroll += new System.EventHandler( this.tbGridWidth_Scroll );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 36, 24 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 56, 13 );
            this.label1.TabIndex = 3;
            this.label1.Text = "Grid Type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point( 285, 24 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 38, 13 );
            this.label2.TabIndex = 4;
            this.label2.Text = "Width:";
            // 
            // Grid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 621, 506 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tbGridWidth );
            this.Controls.Add( this.cbGridType );
            this.Controls.Add( this.lineChart1 );
            this.Name = "Grid";
            this.Text = "Grid";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ( (System.ComponentModel.ISupportInitialize)( this.lineChart1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbGridWidth ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
