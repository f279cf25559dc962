/*
 * Shows a radar chart of two five-value series against five labelled outer axes, set up in
 * InitializeComponent and docked to fill a centred window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;
using MindFusion.Charting;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms.Samples.CS.TeamExpenses
{
	public class MainForm : System.Windows.Forms.Form
	{
		internal RadarChart RadarChart1;
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing &&
				components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
			this.RadarChart1 = new MindFusion.Charting.WinForms.RadarChart();
			((System.ComponentModel.ISupportInitialize)(this.RadarChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// RadarChart1
			// 
			this.RadarChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
			this.RadarChart1.AltAxesPens = new MindFusion.Drawing.PenCollection( "n:2/#FF895823/1.2/0/0//0/0/10/" );
			this.RadarChart1.Background3D = Color.FromArgb( 230, 209, 186 );
			this.RadarChart1.BackgroundBrush = new MindFusion.Drawing.LinearGradientBrush( "86.45129;#FFFFFFFF;#FFFFFFC0;0;0;0;0;" );
			this.RadarChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection( "s:#FFFBFD45,s:#FFF69124" );
			this.RadarChart1.ChartMargins = new MindFusion.Charting.Margins( "5,5,5,5" );
			this.RadarChart1.ChartPens = new MindFusion.Drawing.PenCollection( "n:0/#96EAEA03/2/0/0//0/0/10/,n:0/#96DA7100/2/0/0//0/0/10/" );
			this.RadarChart1.Data = new MindFusion.Charting.SeriesCollection( "90,60.5,73.33,22.18,52.8;45,68,39,20.19,87.67" );
			this.RadarChart1.Dock = DockStyle.Fill;
			this.RadarChart1.InnerAxisPen = new MindFusion.Drawing.Pen( "0/#FF7C460C/0/0/0//0/0/10/" );
			this.RadarChart1.LabelBrush = new MindFusion.Drawing.SolidBrush( "#FF5E3810" );
			this.RadarChart1.LabelFont = new Font( "Tahoma", 10F );
			this.RadarChart1.LegendAlignment = MindFusion.Charting.Alignment.Top;
			this.RadarChart1.LegendBrush = new MindFusion.Drawing.SolidBrush( "#FF5E3810" );
			this.RadarChart1.LegendColumns = 2;
			this.RadarChart1.LegendFont = new Font( "Tahoma", 10F );
			this.RadarChart1.LegendLabels = new MindFusion.Charting.StringCollection( "Data Warehouse Ltd.  ,Diamond CD Plc." );
			this.RadarChart1.LegendPen = new MindFusion.Drawing.Pen( "0/#FF5E3810/0/0/0//0/0/10/" );
			this.RadarChart1.LegendPosition = MindFusion.Charting.Position.Left;
			this.RadarChart1.Location = new Point( 0, 0 );
			this.RadarChart1.Name = "RadarChart1";
			this.RadarChart1.OuterAxisLabels = new MindFusion.Charting.StringCollection( "IT,Logistics,Finance,Marketing,Sales" );
			this.RadarChart1.OuterAxisPen = new MindFusion.Drawing.Pen( "0/#FF895823/0/0/0//0/0/10/" );
			this.RadarChart1.OuterLabels = new MindFusion.Charting.StringCollection( "" );
			this.RadarChart1.RadarType = MindFusion.Charting.RadarType.Solid;
			this.RadarChart1.Size = new Size( 504, 381 );
			this.RadarChart1.SpiderWeb = true;
			this.RadarChart1.SubTitleFont = new Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
			this.RadarChart1.TabIndex = 1;
			this.RadarChart1.TitleBrush = new MindFusion.Drawing.SolidBrush( "#FF5E3810" );
			this.RadarChart1.TitleFont = new Font( "Tahoma", 16F );
			this.RadarChart1.TitleText = "Expenses";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new Size( 5, 13 );
			this.ClientSize = new Size( 504, 381 );
			this.Controls.Add( this.RadarChart1 );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Charting Sample: Team Expenses";
			( (System.ComponentModel.ISupportInitialize)( this.RadarChart1 ) ).EndInit();
			this.ResumeLayout( false );

		}

		[STAThread]
		static void Main()
		{
			// Blocks on the form's message loop until the window closes.
			Application.Run( new MainForm() );
		}
	}
}
