/*
 * Animates a bar chart of four feature scores for one of three games. A 1 ms timer keeps easing
 * the shown values toward the selected game's row in data. The context menu changes the selection
 * by setting items. A left click on a bar builds a pie form that compares that feature across all
 * games, then hides this form until the pie form brings it back through the static main field.
 * Moving the mouse highlights the bar under the pointer and labels it with its current value.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Animation
{
	public class MainForm : Form
	{
		public BarChart barChart1;
		System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Index of the selected game into data (0 to 2). The menu handlers set it, and timer1_Tick
		/// and barChart1_MouseDown read it. A value of 3 or more would stop both the animation and
		/// the pie data fill.
		/// </summary>
		public int items = 0;
		public int piePiece;
		public ArrayList data0 = new ArrayList(new double[] {87, 60, 43, 63});
		public ArrayList data1 = new ArrayList(new double[] {74, 56, 75, 68});
		public ArrayList data2 = new ArrayList(new double[] {63, 82, 34, 59});
		/// <summary>
		/// One row per game. Each row's four values follow the XLabels order.
		/// </summary>
		public ArrayList[] data = new ArrayList[3];
		/// <summary>
		/// The values on screen right now. They start at zero, so the first ticks grow the bars up
		/// from the axis.
		/// </summary>
		public ArrayList current = new ArrayList(new double[4]);
		

		public MainForm()
		{
			InitializeComponent();
			data[0] = data0;
			data[1] = data1;
			data[2] = data2;
		}
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
      
			base.Dispose( disposing );
		}
    
    	// <summary>
    	// required method for Designer support - do not modify
    	// the contents of this method with the code editor
    	// </summary>
    	private void InitializeComponent()
    	{
    		this.components = new System.ComponentModel.Container();
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
    		this.barChart1 = new BarChart();
    		this.timer1 = new System.Windows.Forms.Timer(this.components);
    		this.contextMenu1 = new System.Windows.Forms.ContextMenu();
    		this.menuItem1 = new System.Windows.Forms.MenuItem();
    		this.menuItem2 = new System.Windows.Forms.MenuItem();
    		this.menuItem3 = new System.Windows.Forms.MenuItem();
    		this.menuItem4 = new System.Windows.Forms.MenuItem();
    		this.label1 = new System.Windows.Forms.Label();
    		((System.ComponentModel.ISupportInitialize)(this.barChart1)).BeginInit();
    		this.SuspendLayout();
    		// 
    		// barChart1
    		// 
    		this.barChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
    		this.barChart1.AxisPen = new MindFusion.Drawing.Pen("0/#FFB4B4B4/1/0/0//0/2/10/");
    		this.barChart1.AxisShadowBrush = new MindFusion.Drawing.SolidBrush("#FFDCDCDC");
    		this.barChart1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
    		this.barChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFD8E4F8");
    		this.barChart1.Behavior = Behavior.Custom;
    		this.barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFC0CB;0;0;0;0;,p:#FFFFFFFF;#FF9ACD32;0;0;0;0;,p:#FFFFFFFF;#FFADD8E6;0;0;0;0;,p:#FFFFFFFF;#FFFFD700;0;0;0;0;,p:#FFFFFFFF;#FFDEB887;0;0;0;0;");
    		this.barChart1.ChartImagePos = MindFusion.Charting.ImagePos.TopLeft;
    		this.barChart1.ChartPens = new MindFusion.Drawing.PenCollection("n:0/#FF000000/1/0/0//0/2/10/");
    		this.barChart1.Data = new MindFusion.Charting.SeriesCollection("10,10,10,10");
    		this.barChart1.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.barChart1.GridPen = new MindFusion.Drawing.Pen("0/#FFFFFFFF/1/0/0//0/0/10/");
    		this.barChart1.GridType = GridType.Both;
    		this.barChart1.GridWidth = 10;
    		this.barChart1.InnerLabels = new MindFusion.Charting.LabelsCollection(",,,");
    		this.barChart1.InnerLabelType = MindFusion.Charting.LabelType.Label;
    		this.barChart1.LabelFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    		this.barChart1.LegendAlignment = MindFusion.Charting.Alignment.Far;
    		this.barChart1.Location = new System.Drawing.Point(0, 0);
    		this.barChart1.Name = "barChart1";
    		this.barChart1.Offset = 30;
    		this.barChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFD3D3D3/0/0/0//0/0/10/");
    		this.barChart1.PlotAreaBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5F5");
    		this.barChart1.PlotAreaOutlinePen = new MindFusion.Drawing.Pen("0/#FFB4B4B4/1/0/0//0/2/10/");
    		this.barChart1.Size = new System.Drawing.Size(448, 414);
    		this.barChart1.TabIndex = 0;
    		this.barChart1.TitleFont = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    		this.barChart1.TitleText = "Game Reviews";
    		this.barChart1.XAxisSettings.AxisLength = 200;
    		this.barChart1.XAxisSettings.DrawTicksUniformly = false;
    		this.barChart1.XAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
    		this.barChart1.XAxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
    		this.barChart1.XAxisSettings.LabelOffset = 8;
    		this.barChart1.XAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
    		this.barChart1.XAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
    		this.barChart1.XLabels = new MindFusion.Charting.LabelsCollection("Graphics,Sound, Scenario, Price;");
    		this.barChart1.Y2AxisSettings.DrawTicksUniformly = false;
    		this.barChart1.Y2AxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
    		this.barChart1.Y2AxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
    		this.barChart1.YAxisSettings.AxisDelta = 10;
    		this.barChart1.YAxisSettings.AxisLength = 200;
    		this.barChart1.YAxisSettings.DrawTicksUniformly = false;
    		this.barChart1.YAxisSettings.LabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
    		this.barChart1.YAxisSettings.LabelFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    		this.barChart1.YAxisSettings.MaxValue = 100;
    		this.barChart1.YAxisSettings.MinValue = 0;
    		this.barChart1.YAxisSettings.NumberFormat = MindFusion.Charting.NumberFormat.Integer;
    		this.barChart1.YAxisSettings.TitleLabel = "Satisfied Customers";
    		this.barChart1.YAxisSettings.TitleLabelBrush = new MindFusion.Drawing.SolidBrush("#FF000000");
    		this.barChart1.YAxisSettings.TitleLabelFont = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    		this.barChart1.YAxisSettings.TitleLabelOrientation = MindFusion.Charting.LabelOrientation.HorizontalESE;
    		this.barChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.barChart1_MouseMove);
    		this.barChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.barChart1_MouseDown);
    		// 
    		// timer1
    		// 
    		this.timer1.Enabled = true;
    		this.timer1.Interval = 1;
    		this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
    		// 
    		// contextMenu1
    		// 
    		this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                    this.menuItem1,
                                    this.menuItem2,
                                    this.menuItem3,
                                    this.menuItem4});
    		// 
    		// menuItem1
    		// 
    		this.menuItem1.Index = 0;
    		this.menuItem1.Text = "Gothic 3";
    		this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
    		// 
    		// menuItem2
    		// 
    		this.menuItem2.Index = 1;
    		this.menuItem2.Text = "Diablo 2";
    		this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
    		// 
    		// menuItem3
    		// 
    		this.menuItem3.Index = 2;
    		this.menuItem3.Text = "Empire Earth 3";
    		this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
    		// 
    		// menuItem4
    		// 
    		this.menuItem4.Index = 3;
    		this.menuItem4.Text = "Close";
    		this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
    		// 
    		// label1
    		// 
    		this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    		this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
    		this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    		this.label1.Location = new System.Drawing.Point(0, 414);
    		this.label1.Name = "label1";
    		this.label1.Size = new System.Drawing.Size(448, 48);
    		this.label1.TabIndex = 1;
    		this.label1.Text = "Choose a different game from the context menu. Click on a bar to see a comparison" +
        	" chart for the selected feature for all games.";
    		// 
    		// MainForm
    		// 
    		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    		this.ClientSize = new System.Drawing.Size(448, 462);
    		this.Controls.Add(this.barChart1);
    		this.Controls.Add(this.label1);
    		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    		this.Name = "MainForm";
    		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    		this.Text = "MindFusion.Charting Sample: Animation";
    		((System.ComponentModel.ISupportInitialize)(this.barChart1)).EndInit();
    		this.ResumeLayout(false);
    	}
    
		[STAThread]
		static void Main() 
		{
			// Kept in a static field so GameReviewForm can make this form visible again.
			main = new MainForm();
			Application.Run(main);
		}
    
		/// <summary>
		/// Moves each of the four shown values one third of its remaining gap toward game i's
		/// score. For example, from 0 toward 87: 29, then 48.33, then 61.56, and so on, slowing as
		/// it closes in.
		/// </summary>
		private void CreateBars(int i)
		{
			int delay = 3;
			if ((double)(current[0])>(double)(data[i][0]))
			{
				current[0]=(double)(current[0])-(((double)(current[0])-(double)(data[i][0]))/(delay));
			}
			if ((double)(current[0])<(double)(data[i][0]))
			{
				current[0]=(double)(current[0])+(((double)(data[i][0])-(double)(current[0]))/(delay));
			}
			if ((double)(current[1])>(double)(data[i][1]))
			{
				current[1]=(double)(current[1])-(((double)(current[1])-(double)(data[i][1]))/(delay));
			}
			if ((double)(current[1])<(double)(data[i][1]))
			{
				current[1]=(double)(current[1])+(((double)(data[i][1])-(double)(current[1]))/(delay));
			}
			if ((double)(current[2])>(double)(data[i][2]))
			{
				current[2]=(double)(current[2])-(((double)(current[2])-(double)(data[i][2]))/(delay));
			}
			if ((double)(current[2])<(double)(data[i][2]))
			{
				current[2]=(double)(current[2])+(((double)(data[i][2])-(double)(current[2]))/(delay));
			}
			if ((double)(current[3])>(double)(data[i][3]))
			{
				current[3]=(double)(current[3])-(((double)(current[3])-(double)(data[i][3]))/(delay));
			}
			if ((double)(current[3])<(double)(data[i][3]))
			{
				current[3]=(double)(current[3])+(((double)(data[i][3])-(double)(current[3]))/(delay));
			}
			// Assigned on every call, even when no value changed.
			barChart1.Data = current;
		}
		
		/// <summary>
		/// Index of the bar the pointer was last over. The value 4 means no bar.
		/// </summary>
		int currentBar;
		
		/// <summary>
		/// Runs every millisecond while the timer is enabled. It refreshes the title for the
		/// current selection and takes one easing step.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (items == 0)
			{
				barChart1.TitleText = "Game Reviews - Gothic 3";
			}
			if (items == 1)
			{
				barChart1.TitleText = "Game Reviews - Diablo 2";
			}
			if (items == 2)
			{
				barChart1.TitleText = "Game Reviews - Empire Earth 3";
			}
			if (items < 3)
			{
				CreateBars(items);
			}
			
		}
		
		public static MainForm main;
		
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItem3;
		
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			items = 2;
		}
		
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			items = 1;
		}
		
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			items = 0;
		}
		
		private void barChart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//right click
			if (e.Button == MouseButtons.Right)
			{		
				// e.X and e.Y are chart coordinates, so the menu opens at the pointer.
				contextMenu1.Show(barChart1, new Point(e.X,e.Y));
			}
			
			//left- click
			//Creates pie chart form
			if (e.Button == MouseButtons.Left)
			{
				// HitTest gives the chart element under the point. Only a Bar goes on to open the
				// pie form.
				Object o = barChart1.HitTest(e.X,e.Y);
				if (o != null)
				{
					if (o is Bar)
					{
						Bar bar = o as Bar;
						piePiece = bar.Index;
						GameReviewForm game_review_form = new GameReviewForm();
						game_review_form.pieChart1.PieceOutPercent = 60;
						
						if (items < 3)
						{
							// Replaces the designer's four placeholder values with three slices,
							// one per game, for the clicked feature. For bar 0 these are 87, 74
							// and 63.
							game_review_form.pieChart1.Data.Clear();
							for (int count = 0; count < 3; count++)
							{
								game_review_form.pieChart1.Data.Add(data[count][bar.Index]);
							}
							// The selected game's slice is pulled out by the 60 percent set above.
							game_review_form.pieChart1.PieceOutIndex = items;
						}

						game_review_form.Show();
						// Gives the pie a single brush, chosen by bar index, that uses the same
						// brush string as that bar's default brush in InitializeComponent.
						if (bar.Index == 0)
						{
							game_review_form.pieChart1.ChartBrushes.Clear();
							game_review_form.pieChart1.ChartBrushes.Add
								(new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFFFC0CB;0;0;0;0;"));
						}
						else if (bar.Index == 1)
						{
							game_review_form.pieChart1.ChartBrushes.Clear();
							game_review_form.pieChart1.ChartBrushes.Add
								(new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FF9ACD32;0;0;0;0;"));
						}
						else if (bar.Index == 2)
						{
							game_review_form.pieChart1.ChartBrushes.Clear();
							game_review_form.pieChart1.ChartBrushes.Add
								(new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFADD8E6;0;0;0;0;"));
						}
						else if (bar.Index == 3)
						{
							game_review_form.pieChart1.ChartBrushes.Clear();
							game_review_form.pieChart1.ChartBrushes.Add
								(new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFFFD700;0;0;0;0;"));
						}
						game_review_form.pieChart1.UpdateChart();
						// Hidden, not closed. GameReviewForm sets Visible back to true.
						this.Visible = false;					
					}
				}
			}
		}
		
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// Closing the form passed to Application.Run ends the application.
			Close();
		}
		
		private void barChart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Object o = barChart1.HitTest(e.X,e.Y);
			//Sets label's text to display value for each bar
			if (o != null && o is Bar)
			{
				Bar bar = o as Bar;
				// Acts only when the hovered bar changes, so labels and brushes are not rebuilt on
				// every mouse move.
				if (bar.Index != currentBar)
				{
					if (bar.Index == 0)
					{
						currentBar = 0;
						// Labels only the hovered bar, rounding with format "0" (48.33 shows as
						// "48"), and swaps in that bar's highlight brush.
						barChart1.InnerLabels = new string[]{((double)(current[0])).ToString("0"),"","",""};
						barChart1.ChartBrushes[0] = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFFF8080;0;0;0;0;");
					}
					if (bar.Index == 1)
					{
						currentBar = 1;
						barChart1.InnerLabels = new string[]{"",((double)(current[1])).ToString("0"),"",""};
						barChart1.ChartBrushes[1] = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FF32CD32;0;0;0;0;");
					}
					if (bar.Index == 2)
					{
						currentBar = 2;
						barChart1.InnerLabels = new string[]{"","",((double)(current[2])).ToString("0"),""};
						barChart1.ChartBrushes[2] = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FF00BFFF;0;0;0;0;");
					}
					if (bar.Index == 3)
					{
						currentBar = 3;
						barChart1.InnerLabels = new string[]{"","","",((double)(current[3])).ToString("0")};
						barChart1.ChartBrushes[3] = new MindFusion.Drawing.PathGradientBrush("#FFFFFFFF;#FFFF8C00;0;0;0;0;");
					}
				}
			}
			else
			if (currentBar != 4)
			{
				currentBar = 4;
				barChart1.InnerLabels = new string[]{"","","",""};
				barChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFC0CB;0;0;0;0;,p:#FFFFFFFF;#FF9ACD32;0;0;0;0;,p:#FFFFFFFF;#FFADD8E6;0;0;0;0;,p:#FFFFFFFF;#FFFFD700;0;0;0;0;,p:#FFFFFFFF;#FFDEB887;0;0;0;0;");
			}
		}
	}
}
