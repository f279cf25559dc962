/*
 * Samples system performance counters and plots them live in two charts. The constructor sets up
 * the counters and fills three ArrayLists with zeros. It then swaps the designer's sample series
 * for those lists and calls Step once. From then on the timer created in InitializeComponent calls
 * Step every 500 ms. The line chart keeps references to the same two rolling lists, so each Step
 * changes them in place and then asks the chart to redraw.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	public class MemoryForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Number of samples kept in each rolling line series; at 500 ms per tick, 200 samples
		/// cover about 100 seconds.
		/// </summary>
		private const int _steps = 200;

		private LineChart _lineChart;
		private BarChart _barChart;
		private System.Windows.Forms.Splitter _splitter;

		private PerformanceCounter _memory;
		private PerformanceCounter _cache;
		private PerformanceCounter[] _objects;

		/// <summary>
		/// Rolling buffers for the line chart. They are pre-filled so every Step can drop index 0
		/// and still hold exactly _steps values.
		/// </summary>
		private ArrayList _data;
		private ArrayList _cdata;
		private ArrayList _bdata;

		private Timer _timer;

		private System.ComponentModel.IContainer components;


		public MemoryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_memory = new PerformanceCounter();	
			_memory.CategoryName = "Memory";
			_memory.CounterName = "Available KBytes";
			_memory.InstanceName = "";

			_cache = new PerformanceCounter();	
			_cache.CategoryName = "Memory";
			_cache.CounterName = "Cache Bytes";
			_cache.InstanceName = "";

			_objects = new PerformanceCounter[6];
			for(int i = 0; i < 6; i++)
				_objects[i] = new PerformanceCounter();	

			_objects[0].CategoryName = "Objects";
			_objects[0].CounterName = "Processes";			
			_objects[1].CategoryName = "Objects";
			_objects[1].CounterName = "Threads";	
			_objects[2].CategoryName = "Objects";
			_objects[2].CounterName = "Events";			
			_objects[3].CategoryName = "Objects";
			_objects[3].CounterName = "Semaphores";			
			_objects[4].CategoryName = "Objects";
			_objects[4].CounterName = "Mutexes";			
			_objects[5].CategoryName = "Objects";
			_objects[5].CounterName = "Sections";		


			_data = new ArrayList();
			for(int i = 0; i < _steps; i++)
				_data.Add(0);

			_cdata = new ArrayList();
			for(int i = 0; i < _steps; i++)
				_cdata.Add(0);

			_bdata = new ArrayList();
			for(int i = 0; i < 6; i++)
				_bdata.Add(0);

			// The brush order follows the series order added below: the first brush pairs with
			// cache, the second with memory.
			_lineChart.ChartBrushes.Clear();
			_lineChart.ChartPens.Clear();
			_lineChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush(Color.FromArgb( 75, 0, 255, 128 )));
			_lineChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush(Color.FromArgb( 75, 0, 0, 255 )));
			_lineChart.UpdateChart();

			_barChart.ChartBrushes.Clear();
			_barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush( Color.FromArgb( 100, 255, 0, 0 ) ));
			_barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush( Color.FromArgb( 100, 128, 128, 0 ) ));
			_barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush( Color.FromArgb( 100, 0, 255, 0 ) ));
			_barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush( Color.FromArgb( 100, 0, 128, 128 ) ));
			_barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush( Color.FromArgb( 100, 0, 0, 255 ) ));
			_barChart.ChartBrushes.Add(new MindFusion.Drawing.SolidBrush( Color.FromArgb( 100, 128, 0, 128 ) ));

			// Clearing drops the designer's sample series. The cache list is added first so it
			// lines up with the first legend label and brush.
			_lineChart.XData.Clear();
			_lineChart.YData.Clear();
			_lineChart.YData.Add(_cdata);
			_lineChart.YData.Add(_data);
			_lineChart.LegendLabels.Add("Cache KBytes");
			_lineChart.LegendLabels.Add("Memory KBytes");
			
			_barChart.LegendLabels.Add("Processes");
			_barChart.LegendLabels.Add("Threads");
			_barChart.LegendLabels.Add("Events");
			_barChart.LegendLabels.Add("Semaphores");
			_barChart.LegendLabels.Add("Mutexes");
			_barChart.LegendLabels.Add("Sections");
			
			// Free labels take the six XLabels below in place of the designer's month names, and
			// 45 degrees overrides the designer's 30.
			_barChart.XAxisSettings.LabelType = AxisLabelType.Free;
			_barChart.XAxisSettings.RotationAngle = 45;
			_barChart.XLabels = new string[] { 
												 "Processes",
												 "Threads",
												 "Events",
												 "Semaphores",
												 "Mutexes",
												 "Sections" 
											 };

			// Takes one reading right away so the charts show data before the first timer tick.
			Step();
		}


		private void Step()
		{
			// Removing before adding keeps the count at _steps, so the plotted window slides left
			// by one sample.
			_data.RemoveAt(0);
			_data.Add((double)_memory.NextValue());

			_cdata.RemoveAt(0);
			// Cache Bytes is in bytes while the memory counter is already in KBytes, so dividing
			// by 1024 puts both series in KBytes; 2,097,152 bytes becomes 2048.
			_cdata.Add((double)(_cache.NextValue()/1024f));

			_lineChart.UpdateChart();

			// Each float reading is cast to int, which drops any fraction.
			for(int i = 0; i < 6; i++)
				_bdata[i] = (int)_objects[i].NextValue();
						
			_barChart.Data = _bdata;
			_barChart.LegendLabels = _bdata;
			_barChart.UpdateChart();
		}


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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryForm));
			this._lineChart = new MindFusion.Charting.WinForms.LineChart();
			this._barChart = new MindFusion.Charting.WinForms.BarChart();
			this._splitter = new System.Windows.Forms.Splitter();
			this._timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this._lineChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._barChart)).BeginInit();
			this.SuspendLayout();
			// 
			// _lineChart
			// 
			this._lineChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this._lineChart.BackColor = System.Drawing.Color.BlanchedAlmond;
			this._lineChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFEBCD");
			this._lineChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_lineChart.BackgroundImage")));
			this._lineChart.ChartMargins = new MindFusion.Charting.Margins("5,5,5,15");
			this._lineChart.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/3/0/0//0/0/10/");
			this._lineChart.DistBtwSeries = 0F;
			this._lineChart.Dock = System.Windows.Forms.DockStyle.Top;
			this._lineChart.LineType = MindFusion.Charting.LineTypes.Spline;
			this._lineChart.Location = new System.Drawing.Point(0, 0);
			this._lineChart.Name = "_lineChart";
			this._lineChart.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this._lineChart.ShapeBrushes = new MindFusion.Drawing.BrushCollection("s:#FFAFFBAF");
			this._lineChart.ShapePens = new MindFusion.Drawing.PenCollection("n:0/#FF0CB00C/2/0/0//0/0/10/");
			this._lineChart.Shapes = new MindFusion.Charting.ShapeCollection("Rhombus");
			this._lineChart.ShapeSizes = new MindFusion.Charting.DoubleCollection("15");
			this._lineChart.Size = new System.Drawing.Size(415, 247);
			this._lineChart.TabIndex = 1;
			this._lineChart.TitleFont = new System.Drawing.Font("Tahoma", 14F);
			this._lineChart.TitleText = "Memory";
			this._lineChart.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._lineChart.XAxisSettings.LabelType = MindFusion.Charting.AxisLabelType.ValuesAsString;
			this._lineChart.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._lineChart.XData = new MindFusion.Charting.SeriesCollection("100,20,80.5,53.33");
			this._lineChart.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._lineChart.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._lineChart.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._lineChart.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Fixed;
			this._lineChart.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._lineChart.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			this._lineChart.YData = new MindFusion.Charting.SeriesCollection("45,64,18.2,33.03");
			this._lineChart.YLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			// 
			// _barChart
			// 
			this._barChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this._barChart.BackColor = System.Drawing.Color.BlanchedAlmond;
			this._barChart.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFFEBCD");
			this._barChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_barChart.BackgroundImage")));
			this._barChart.BarWidth = 20F;
			this._barChart.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#FF0CB00C,s:#FFFF4040,s:#FFFFFF40,s:#FF1111FF");
			this._barChart.ChartMargins = new MindFusion.Charting.Margins("5,5,5,25");
			this._barChart.ClusterLabels = new MindFusion.Charting.StringCollection("");
			this._barChart.Cylinder = true;
			this._barChart.CylinderTension = 40;
			this._barChart.Data = new MindFusion.Charting.SeriesCollection("100,60,90.5,73.33");
			this._barChart.DistBtwBars = 30F;
			this._barChart.DistBtwSeries = 0F;
			this._barChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this._barChart.InnerLabels = new MindFusion.Charting.LabelsCollection("");
			this._barChart.LegendPosition = MindFusion.Charting.Position.Right;
			this._barChart.Location = new System.Drawing.Point(0, 247);
			this._barChart.MultiColored = true;
			this._barChart.Name = "_barChart";
			this._barChart.Offset = 5F;
			this._barChart.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
			this._barChart.Size = new System.Drawing.Size(415, 156);
			this._barChart.TabIndex = 3;
			this._barChart.TitleFont = new System.Drawing.Font("Tahoma", 14F);
			this._barChart.TitleText = "System resources";
			this._barChart.TopLabels = new MindFusion.Charting.LabelsCollection("");
			this._barChart.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._barChart.XAxisSettings.RotationAngle = 30F;
			this._barChart.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._barChart.XLabels = new MindFusion.Charting.LabelsCollection("March,April,May,June");
			this._barChart.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._barChart.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._barChart.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._barChart.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Fixed;
			this._barChart.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
			this._barChart.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.Horizontal;
			// 
			// _splitter
			// 
			this._splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this._splitter.Location = new System.Drawing.Point(0, 247);
			this._splitter.Name = "_splitter";
			this._splitter.Size = new System.Drawing.Size(415, 3);
			this._splitter.TabIndex = 6;
			this._splitter.TabStop = false;
			// 
			// _timer
			// 
			this._timer.Enabled = true;
			this._timer.Interval = 500;
			this._timer.Tick += new System.EventHandler(this.OnTimer);
			// 
			// MemoryForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(415, 403);
			this.Controls.Add(this._splitter);
			this.Controls.Add(this._barChart);
			this.Controls.Add(this._lineChart);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MemoryForm";
			this.Text = "Memory Monitor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this._lineChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._barChart)).EndInit();
			this.ResumeLayout(false);

		}

		#region Events

		/// <summary>
		/// Wired to the timer's Tick in InitializeComponent.
		/// </summary>
		private void OnTimer(object sender, System.EventArgs e)
		{
			Step();
		}

		#endregion		
	}
}
