/*
 * Shows a pie chart that the main form fills with one feature's scores for each game, with the
 * selected game's slice pulled out. The main form hides itself when it opens this form. Both ways
 * of leaving here make it visible again: a left click on the chart, or closing the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Animation
{
	/// <summary>
	/// Summary description for GameReviewForm.
	/// </summary>
	public class GameReviewForm : Form
	{
		public PieChart pieChart1;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public GameReviewForm()
		{
			InitializeComponent();		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameReviewForm));
    		this.pieChart1 = new PieChart();
    		this.label1 = new System.Windows.Forms.Label();
    		((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
    		this.SuspendLayout();
    		// 
    		// pieChart1
    		// 
    		this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
    		this.pieChart1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
    		this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFD8E4F8");
    		this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("p:#FFFFFFFF;#FFFFC0CB;0;0;0;0;,p:#FFFFFFFF;#FF9ACD32;0;0;0;0;,p:#FFFFFFFF;#FFADD8E6;0;0;0;0;,p:#FFFFFFFF;#FFFFD700;0;0;0;0;,p:#FFFFFFFF;#FFDEB887;0;0;0;0;");
    		this.pieChart1.Data = new DoubleCollection("10,10,10,10");
    		this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.pieChart1.InnerLabels = new StringCollection("");
    		this.pieChart1.InnerLabelType = MindFusion.Charting.LabelType.Label;
    		this.pieChart1.LabelFont = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    		this.pieChart1.LegendAlignment = MindFusion.Charting.Alignment.Far;
    		this.pieChart1.LegendOffset = 50;
    		this.pieChart1.Location = new System.Drawing.Point(0, 0);
    		this.pieChart1.Name = "pieChart1";
    		this.pieChart1.OuterLabels = new StringCollection("Gothic 3,Diablo 2, Empire Earth 3");
    		this.pieChart1.OuterLabelType = LabelType.Label;
    		this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FFB4B4B4/1/0/0//0/2/10/");
    		this.pieChart1.PieMargins = 200;
    		this.pieChart1.PointerLength = 50;
    		this.pieChart1.ResizeType = ResizeType.ResizeBoth;
    		this.pieChart1.Size = new System.Drawing.Size(600, 526);
    		this.pieChart1.TabIndex = 0;
    		this.pieChart1.TitleFont = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
    		this.pieChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pieChart1_MouseDown);
    		// 
    		// label1
    		// 
    		this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    		this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
    		this.label1.Font = new System.Drawing.Font("Times New Roman", 12F);
    		this.label1.Location = new System.Drawing.Point(0, 502);
    		this.label1.Name = "label1";
    		this.label1.Size = new System.Drawing.Size(600, 24);
    		this.label1.TabIndex = 1;
    		this.label1.Text = "Click on the form to return back.";
    		// 
    		// GameReviewForm
    		// 
    		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    		this.ClientSize = new System.Drawing.Size(600, 526);
    		this.Controls.Add(this.label1);
    		this.Controls.Add(this.pieChart1);
    		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    		this.Name = "GameReviewForm";
    		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    		this.Text = "Game Reviews";
    		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GameReviewForm_FormClosing);
    		((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
    		this.ResumeLayout(false);
    	}
		   
		private void pieChart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Restore the hidden main form before closing. Close also raises FormClosing,
				// which sets Visible again, but that does no harm.
				MainForm.main.Visible = true;
				this.Close();
			}
		}
		
		private void GameReviewForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Covers closing from the title bar, which would otherwise leave the main form hidden
			// with no way back.
			MainForm.main.Visible = true;
		}
	}
}
