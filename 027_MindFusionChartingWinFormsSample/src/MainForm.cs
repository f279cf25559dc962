/*
 * Shows a line chart above a panel of sliders, and applies each slider's integer value directly to
 * one chart property whenever the user drags it. The property setters for the sliders detach the
 * Scroll handler from the old control and attach it to the new one, so assigning the controls
 * inside InitializeComponent is what connects every handler. On Load the form adds a legend label
 * and a second gradient brush, then calls UpdateChart so the brush change is drawn. Scroll fires
 * only on user input, not when Value is set in code, so the chart's designer values and the
 * sliders' starting values are kept equal by hand (xaxLength 300 and AxisLength 300, grid 10 and
 * GridWidth 10, for example).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Charting;
using MindFusion.Charting.WinForms;
using MindFusion.Drawing;


namespace MindFusion.Charting.WinForms.Samples.VB.LineChart
{
    public class MainForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// WinForms needs a single-threaded apartment for COM-based features such as the clipboard
        /// and drag-and-drop.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Blocks and runs the message loop until the form closes.
            System.Windows.Forms.Application.Run(new MainForm());
        }

        public MainForm()
            : base()
        {
            // Subscribing before InitializeComponent is harmless because Load fires only when the
            // form is first shown, and by then lineChart exists for MainForm_Load to use.
            base.Load += MainForm_Load;

            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and then managed objects must not
            // be touched; the null check covers a form that never created a container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The label properties only store their field. The Synchronized setter locks on the form
        /// instance for the length of the assignment.
        /// </summary>
        private System.Windows.Forms.Label withEventsField_Label1;
        internal virtual System.Windows.Forms.Label Label1
        {
            get { return withEventsField_Label1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label1 = value; }
        }
        private System.Windows.Forms.TrackBar _grid;

        /// <summary>
        /// The setter, not InitializeComponent, hooks grid.Scroll to grid_Scroll. Replacing the
        /// control moves the handler, so an old TrackBar cannot keep driving the chart.
        /// </summary>
        internal virtual System.Windows.Forms.TrackBar grid
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _grid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_grid != null)
                {
                    _grid.Scroll -= grid_Scroll;
                }

                // Stored between the unsubscribe and the subscribe, so the handler is attached
                // only to the current control and is never attached twice.
                _grid = value;
                if (_grid != null)
                {
                    _grid.Scroll += grid_Scroll;
                }
            }
        }

        private System.Windows.Forms.Label withEventsField_gridSlider;
        internal virtual System.Windows.Forms.Label gridSlider
        {
            get { return withEventsField_gridSlider; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_gridSlider = value; }
        }
        private System.Windows.Forms.Label withEventsField_Label2;
        internal virtual System.Windows.Forms.Label Label2
        {
            get { return withEventsField_Label2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label2 = value; }
        }
        private System.Windows.Forms.Label withEventsField_Label3;
        internal virtual System.Windows.Forms.Label Label3
        {
            get { return withEventsField_Label3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label3 = value; }
        }
        private System.Windows.Forms.Label withEventsField_Label4;
        internal virtual System.Windows.Forms.Label Label4
        {
            get { return withEventsField_Label4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label4 = value; }
        }
        private System.Windows.Forms.TrackBar _yaxLength;

        /// <summary>
        /// The handler here is TrackBar1_Scroll, which despite its name drives the Y axis length.
        /// </summary>
        internal virtual System.Windows.Forms.TrackBar yaxLength
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _yaxLength; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_yaxLength != null)
                {
                    _yaxLength.Scroll -= TrackBar1_Scroll;
                }

                _yaxLength = value;
                if (_yaxLength != null)
                {
                    _yaxLength.Scroll += TrackBar1_Scroll;
                }
            }
        }

        private System.Windows.Forms.TrackBar _yaxMax;

        /// <summary>
        /// Same detach-then-attach pattern as grid, hooking yaxMax_Scroll.
        /// </summary>
        internal virtual System.Windows.Forms.TrackBar yaxMax
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _yaxMax; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_yaxMax != null)
                {
                    _yaxMax.Scroll -= yaxMax_Scroll;
                }

                _yaxMax = value;
                if (_yaxMax != null)
                {
                    _yaxMax.Scroll += yaxMax_Scroll;
                }
            }
        }

        private System.Windows.Forms.Label withEventsField_Label5;
        internal virtual System.Windows.Forms.Label Label5
        {
            get { return withEventsField_Label5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label5 = value; }
        }
        private System.Windows.Forms.TrackBar _maxLegWidth;

        internal virtual System.Windows.Forms.TrackBar maxLegWidth
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _maxLegWidth; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_maxLegWidth != null)
                {
                    _maxLegWidth.Scroll -= maxLegWidth_Scroll;
                }

                _maxLegWidth = value;
                if (_maxLegWidth != null)
                {
                    _maxLegWidth.Scroll += maxLegWidth_Scroll;
                }
            }
        }

        private System.Windows.Forms.Label withEventsField_Label6;
        internal virtual System.Windows.Forms.Label Label6
        {
            get { return withEventsField_Label6; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label6 = value; }
        }
        private System.Windows.Forms.TrackBar _offset;

        internal virtual System.Windows.Forms.TrackBar offset
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _offset; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_offset != null)
                {
                    _offset.Scroll -= offset_Scroll;
                }

                _offset = value;
                if (_offset != null)
                {
                    _offset.Scroll += offset_Scroll;
                }
            }
        }

        private System.Windows.Forms.Label withEventsField_Label7;
        internal virtual System.Windows.Forms.Label Label7
        {
            get { return withEventsField_Label7; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label7 = value; }
        }
        private System.Windows.Forms.Label withEventsField_Label8;
        internal virtual System.Windows.Forms.Label Label8
        {
            get { return withEventsField_Label8; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { withEventsField_Label8 = value; }
        }
        private System.Windows.Forms.TrackBar _xaxLength;

        internal virtual System.Windows.Forms.TrackBar xaxLength
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _xaxLength; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_xaxLength != null)
                {
                    _xaxLength.Scroll -= xaxLength_Scroll;
                }

                _xaxLength = value;
                if (_xaxLength != null)
                {
                    _xaxLength.Scroll += xaxLength_Scroll;
                }
            }
        }

        private MindFusion.Charting.WinForms.LineChart _lineChart;
        /// <summary>
        /// Unlike the sliders, the chart has no events wired here, so its setter only stores the
        /// reference.
        /// </summary>
        internal virtual MindFusion.Charting.WinForms.LineChart lineChart
        {
            get
            {
                return _lineChart;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lineChart = value;
            }
        }

        private System.Windows.Forms.TrackBar _depth;

        internal virtual System.Windows.Forms.TrackBar depth
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _depth; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_depth != null)
                {
                    _depth.Scroll -= depth_Scroll;
                }

                _depth = value;
                if (_depth != null)
                {
                    _depth.Scroll += depth_Scroll;
                }
            }
        }

        /// <summary>
        /// The slider range is 200 to 400. Dragging to 350 sets XAxisSettings.AxisLength to 350
        /// with no scaling.
        /// </summary>
        private void xaxLength_Scroll(object sender, System.EventArgs e)
        {
            lineChart.XAxisSettings.AxisLength = xaxLength.Value;
        }

        /// <summary>
        /// Range 3 to 40, starting at 10 to match the designer's GridWidth.
        /// </summary>
        private void grid_Scroll(object sender, System.EventArgs e)
        {
            lineChart.GridWidth = grid.Value;
        }

        /// <summary>
        /// Range 5 to 40. Its start of 15 equals the designer's Depth3D.
        /// </summary>
        private void depth_Scroll(object sender, System.EventArgs e)
        {
            lineChart.Depth3D = depth.Value;
        }

        /// <summary>
        /// Range 100 to 200 with MinValue fixed at 0, so dragging to 150 makes the X axis span 0 to
        /// 150. The largest XData value, 100, stays inside every choice.
        /// </summary>
        private void xaxMax_Scroll(object sender, System.EventArgs e)
        {
            lineChart.XAxisSettings.MaxValue = xaxMax.Value;
        }

        /// <summary>
        /// Range 100 to 250, starting at 200 like YAxisSettings.AxisLength.
        /// </summary>
        private void TrackBar1_Scroll(object sender, System.EventArgs e)
        {
            lineChart.YAxisSettings.AxisLength = yaxLength.Value;
        }

        /// <summary>
        /// Range 80 to 300 with MinValue 0. The largest YData value, 64, fits even at the minimum
        /// of 80.
        /// </summary>
        private void yaxMax_Scroll(object sender, System.EventArgs e)
        {
            lineChart.YAxisSettings.MaxValue = yaxMax.Value;
        }

        /// <summary>
        /// Runs once, after InitializeComponent has set the chart's initial brush, so the new
        /// gradient brush is appended after it rather than replacing it.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            //Add a legend
            lineChart.LegendLabels.Add("Legend label");

            //Create a gradient brush and add it to the chart
            lineChart.ChartBrushes.Add(new MindFusion.Drawing.LinearGradientBrush(Color.Blue, Color.LightBlue, 60));

            //UpdateChart should be called after modifying the ChartBrushes collection
            lineChart.UpdateChart();
        }

        private System.Windows.Forms.Label _Label9;

        /// <summary>
        /// Plain stored property, like the other labels.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label9
        {
            get { return _Label9; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label9 = value; }
        }
        private System.Windows.Forms.TrackBar _xaxMax;

        /// <summary>
        /// Connects xaxMax.Scroll to xaxMax_Scroll when InitializeComponent assigns the TrackBar.
        /// </summary>
        internal virtual System.Windows.Forms.TrackBar xaxMax
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _xaxMax; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_xaxMax != null)
                {
                    _xaxMax.Scroll -= xaxMax_Scroll;
                }

                _xaxMax = value;
                if (_xaxMax != null)
                {
                    _xaxMax.Scroll += xaxMax_Scroll;
                }
            }
        }

        /// <summary>
        /// Creates every control first, then sets properties between BeginInit and EndInit, so each
        /// TrackBar's Minimum, Maximum and Value can be set in any order without range checks until
        /// EndInit. Sliders and labels are anchored bottom-left and keep their place under the
        /// chart, while the chart is anchored on all four sides and stretches with the form.
        /// SuspendLayout defers layout until all controls are added.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Label1 = new System.Windows.Forms.Label();
            this.xaxLength = new System.Windows.Forms.TrackBar();
            this.grid = new System.Windows.Forms.TrackBar();
            this.gridSlider = new System.Windows.Forms.Label();
            this.depth = new System.Windows.Forms.TrackBar();
            this.Label2 = new System.Windows.Forms.Label();
            this.xaxMax = new System.Windows.Forms.TrackBar();
            this.Label3 = new System.Windows.Forms.Label();
            this.yaxLength = new System.Windows.Forms.TrackBar();
            this.Label4 = new System.Windows.Forms.Label();
            this.yaxMax = new System.Windows.Forms.TrackBar();
            this.Label5 = new System.Windows.Forms.Label();
            this.maxLegWidth = new System.Windows.Forms.TrackBar();
            this.Label6 = new System.Windows.Forms.Label();
            this.offset = new System.Windows.Forms.TrackBar();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.lineChart = new MindFusion.Charting.WinForms.LineChart();
            this.tbOffset3D = new System.Windows.Forms.TrackBar();
            this.Label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xaxMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLegWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOffset3D)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label1.Location = new Point(12, 351);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(88, 16);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "XAxis - Length:";
            // 
            // xaxLength
            // 
            this.xaxLength.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.xaxLength.AutoSize = false;
            this.xaxLength.Location = new Point(108, 343);
            this.xaxLength.Maximum = 400;
            this.xaxLength.Minimum = 200;
            this.xaxLength.Name = "xaxLength";
            this.xaxLength.Size = new Size(144, 45);
            this.xaxLength.TabIndex = 2;
            this.xaxLength.TickFrequency = 25;
            this.xaxLength.Value = 300;
            // 
            // grid
            // 
            this.grid.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.grid.AutoSize = false;
            this.grid.Location = new Point(108, 487);
            this.grid.Maximum = 40;
            this.grid.Minimum = 3;
            this.grid.Name = "grid";
            this.grid.Size = new Size(144, 45);
            this.grid.TabIndex = 4;
            this.grid.TickFrequency = 10;
            this.grid.Value = 10;
            // 
            // gridSlider
            // 
            this.gridSlider.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.gridSlider.Location = new Point(28, 495);
            this.gridSlider.Name = "gridSlider";
            this.gridSlider.Size = new Size(56, 16);
            this.gridSlider.TabIndex = 3;
            this.gridSlider.Text = "GridWidth:";
            // 
            // depth
            // 
            this.depth.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.depth.AutoSize = false;
            this.depth.Location = new Point(108, 439);
            this.depth.Maximum = 40;
            this.depth.Minimum = 5;
            this.depth.Name = "depth";
            this.depth.Size = new Size(144, 45);
            this.depth.TabIndex = 6;
            this.depth.TickFrequency = 10;
            this.depth.Value = 15;
            // 
            // Label2
            // 
            this.Label2.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label2.Location = new Point(28, 447);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(56, 16);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "Depth3D:";
            // 
            // xaxMax
            // 
            this.xaxMax.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.xaxMax.AutoSize = false;
            this.xaxMax.Location = new Point(108, 391);
            this.xaxMax.Maximum = 200;
            this.xaxMax.Minimum = 100;
            this.xaxMax.Name = "xaxMax";
            this.xaxMax.Size = new Size(144, 45);
            this.xaxMax.TabIndex = 8;
            this.xaxMax.TickFrequency = 10;
            this.xaxMax.Value = 100;
            // 
            // Label3
            // 
            this.Label3.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label3.Location = new Point(4, 399);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(104, 16);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "XAxis - MaxValue:";
            // 
            // yaxLength
            // 
            this.yaxLength.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.yaxLength.AutoSize = false;
            this.yaxLength.Location = new Point(372, 343);
            this.yaxLength.Maximum = 250;
            this.yaxLength.Minimum = 100;
            this.yaxLength.Name = "yaxLength";
            this.yaxLength.Size = new Size(144, 45);
            this.yaxLength.TabIndex = 10;
            this.yaxLength.TickFrequency = 10;
            this.yaxLength.Value = 200;
            // 
            // Label4
            // 
            this.Label4.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label4.Location = new Point(268, 351);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(88, 16);
            this.Label4.TabIndex = 9;
            this.Label4.Text = "YAxis - Length:";
            // 
            // yaxMax
            // 
            this.yaxMax.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.yaxMax.AutoSize = false;
            this.yaxMax.Location = new Point(372, 391);
            this.yaxMax.Maximum = 300;
            this.yaxMax.Minimum = 80;
            this.yaxMax.Name = "yaxMax";
            this.yaxMax.Size = new Size(144, 45);
            this.yaxMax.TabIndex = 12;
            this.yaxMax.TickFrequency = 10;
            this.yaxMax.Value = 80;
            // 
            // Label5
            // 
            this.Label5.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label5.Location = new Point(260, 399);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(104, 16);
            this.Label5.TabIndex = 11;
            this.Label5.Text = "YAxis - MaxValue:";
            // 
            // maxLegWidth
            // 
            this.maxLegWidth.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.maxLegWidth.AutoSize = false;
            this.maxLegWidth.Location = new Point(372, 439);
            this.maxLegWidth.Maximum = 200;
            this.maxLegWidth.Minimum = 50;
            this.maxLegWidth.Name = "maxLegWidth";
            this.maxLegWidth.Size = new Size(144, 45);
            this.maxLegWidth.TabIndex = 14;
            this.maxLegWidth.TickFrequency = 10;
            this.maxLegWidth.Value = 100;
            // 
            // Label6
            // 
            this.Label6.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label6.Location = new Point(260, 447);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(96, 16);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "LegendWidth:";
            // 
            // offset
            // 
            this.offset.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.offset.AutoSize = false;
            this.offset.Location = new Point(372, 487);
            this.offset.Maximum = 30;
            this.offset.Name = "offset";
            this.offset.Size = new Size(144, 45);
            this.offset.TabIndex = 16;
            this.offset.TickFrequency = 10;
            // 
            // Label7
            // 
            this.Label7.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label7.Location = new Point(292, 495);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(40, 16);
            this.Label7.TabIndex = 15;
            this.Label7.Text = "Offset:";
            // 
            // Label8
            // 
            this.Label8.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label8.BackColor = Color.White;
            this.Label8.BorderStyle = BorderStyle.FixedSingle;
            this.Label8.Location = new Point(524, 343);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(192, 184);
            this.Label8.TabIndex = 17;
            this.Label8.Text = "This sample demonstrates the effect of various numerical properties upon the chart appearance. Drag a slider to see how the respective property value changes the chart above.";
            // 
            // lineChart
            // 
            this.lineChart.AccessibleRole = AccessibleRole.Chart;
            this.lineChart.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lineChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFFFF0");
            this.lineChart.Behavior = (Behavior)(0);
            this.lineChart.ChartBrushes = new BrushCollection("l:90;#FF0000FF;#FFADD8E6;0;0;0;0;");
            this.lineChart.ChartPens = new PenCollection("n:0/#FF0000FF/1/0/0//0/0/10/");
            this.lineChart.Depth3D = 15;
            this.lineChart.DistBtwSeries = 0;
            this.lineChart.GridPen = new MindFusion.Drawing.Pen("0/#FF000000/1/0/0//0/0/10/");
            this.lineChart.GridType = (GridType)(0);
            this.lineChart.GridWidth = 10;
            this.lineChart.LegendFont = new Font("Times New Roman", 12.0F);
            this.lineChart.LineType = (LineTypes)(2);
            this.lineChart.Location = new Point(0, 0);
            this.lineChart.Name = "lineChart";
            this.lineChart.ResizeType = (ResizeType)(2);
            this.lineChart.ShapeBrushes = new BrushCollection("s:#FFAFFBAF");
            this.lineChart.ShapePens = new PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
            this.lineChart.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
            this.lineChart.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
            this.lineChart.Size = new Size(721, 334);
            this.lineChart.SubTitleFont = new Font("Times New Roman", 13.0F);
            this.lineChart.SubTitleText = "Subtitle";
            this.lineChart.TabIndex = 18;
            this.lineChart.TitleText = "Title";
            this.lineChart.XAxisSettings.AxisLength = 300;
            this.lineChart.XAxisSettings.DataFormat = (DataFormat)(2);
            this.lineChart.XAxisSettings.DrawTicksUniformly = false;
            this.lineChart.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart.XAxisSettings.MaxValue = 100;
            this.lineChart.XAxisSettings.MinValue = 0;
            this.lineChart.XAxisSettings.NumberFormat = (NumberFormat)(4);
            this.lineChart.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart.XAxisSettings.TitleLabelOrientation = (LabelOrientation)(0);
            this.lineChart.XData = new SeriesCollection("100,20,80.5,53.33");
            this.lineChart.Y2AxisSettings.DrawTicksUniformly = false;
            this.lineChart.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart.Y2AxisSettings.LabelFont = new Font("Times New Roman", 12.0F);
            this.lineChart.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart.Y2AxisSettings.TitleLabelOrientation = (LabelOrientation)(0);
            this.lineChart.YAxisSettings.AxisLength = 200;
            this.lineChart.YAxisSettings.DrawTicksUniformly = false;
            this.lineChart.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart.YAxisSettings.MaxValue = 80;
            this.lineChart.YAxisSettings.MinValue = 0;
            this.lineChart.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
            this.lineChart.YAxisSettings.TitleLabelOrientation = (LabelOrientation)(0);
            this.lineChart.YData = new SeriesCollection("45,64,18.2,33.03");
            // 
            // tbOffset3D
            // 
            this.tbOffset3D.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.tbOffset3D.AutoSize = false;
            this.tbOffset3D.LargeChange = 10;
            this.tbOffset3D.Location = new Point(372, 528);
            this.tbOffset3D.Maximum = 30;
            this.tbOffset3D.Name = "tbOffset3D";
            this.tbOffset3D.Size = new Size(144, 45);
            this.tbOffset3D.SmallChange = 2;
            this.tbOffset3D.TabIndex = 20;
            this.tbOffset3D.TickFrequency = 2;
            // 
            // Label9
            // 
            this.Label9.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.Label9.Location = new Point(268, 537);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(64, 16);
            this.Label9.TabIndex = 19;
            this.Label9.Text = "Offset3D:";
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(721, 573);
            this.Controls.Add(this.tbOffset3D);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.lineChart);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.offset);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.maxLegWidth);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.yaxMax);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.yaxLength);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.xaxMax);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.depth);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.gridSlider);
            this.Controls.Add(this.xaxLength);
            this.Controls.Add(this.Label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MindFusion.Charting Sample: LineChart";
            ((System.ComponentModel.ISupportInitialize)(this.xaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xaxMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yaxMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLegWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOffset3D)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Range 50 to 200, starting at 100. The designer sets no LegendWidth, so the chart shows
        /// its own value until the first drag.
        /// </summary>
        private void maxLegWidth_Scroll(object sender, System.EventArgs e)
        {
            lineChart.LegendWidth = maxLegWidth.Value;
        }

        /// <summary>
        /// Minimum is left at the TrackBar default of 0, so this range is 0 to 30, and the slider
        /// starts at 0.
        /// </summary>
        private void offset_Scroll(object sender, System.EventArgs e)
        {
            lineChart.Offset = offset.Value;
        }

        /// <summary>
        /// Range 0 to 30. SmallChange 2 means an arrow key moves the value by 2, and LargeChange 10
        /// means Page Up or Page Down moves it by 10.
        /// </summary>
        private void tbOffset3D_Scroll(object sender, System.EventArgs e)
        {
            lineChart.Offset3D = tbOffset3D.Value;
        }

        private System.Windows.Forms.TrackBar _tbOffset3D;

        /// <summary>
        /// Declared after InitializeComponent but used the same way. Assigning the control there
        /// runs this setter and attaches tbOffset3D_Scroll.
        /// </summary>
        internal virtual System.Windows.Forms.TrackBar tbOffset3D
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _tbOffset3D; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from a null field is skipped, as on the first assignment, so only a
                // replaced control loses its handler.
                if (_tbOffset3D != null)
                {
                    _tbOffset3D.Scroll -= tbOffset3D_Scroll;
                }

                _tbOffset3D = value;
                if (_tbOffset3D != null)
                {
                    _tbOffset3D.Scroll += tbOffset3D_Scroll;
                }
            }
        }
    }
}
