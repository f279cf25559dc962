/*
 * Lets the user change the pie chart's legend border, position and alignment from three drop-downs
 * and its column count from a slider. Each handler maps a list index to the matching chart
 * setting, so the case numbers must follow the order of the designer's item arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
  public partial class Legend : System.Windows.Forms.Form
  {
    /// <summary>
    /// Disposes designer-created components only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Designer generated code
    private void InitializeComponent()
    {
      this.pieChart1 = new PieChart();
      this.label1 = new System.Windows.Forms.Label();
      this.cbBorder = new System.Windows.Forms.ComboBox();
      this.cbPosition = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cbAlignment = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.tbColumns = new System.Windows.Forms.TrackBar();
      ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbColumns)).BeginInit();
      this.SuspendLayout();
      // 
      // pieChart1
      // 
      this.pieChart1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
      this.pieChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pieChart1.BackColor = System.Drawing.SystemColors.Control;
      this.pieChart1.BackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFF5F5DC");
      this.pieChart1.ChartBrushes = new MindFusion.Drawing.BrushCollection("s:#C3ADD8E6,s:#C3BC8F8F,s:#C3BCF5BC,s:#C3FFE0C0,s:#C3D8BFD8,s:#C38FBC8B," +
        "s:#C3EEE8AA,s:#C3E9967A");
      this.pieChart1.Data = new MindFusion.Charting.DoubleCollection("100,60,90.5,73.33,12.8,24.56,13.09,56.19");
      this.pieChart1.DoughnutThickness = 80;
      this.pieChart1.FontName = "Tahoma";
      this.pieChart1.InnerLabels = new MindFusion.Charting.StringCollection("");
      this.pieChart1.LabelFont = new System.Drawing.Font("Tahoma", 10F);
      this.pieChart1.LegendBackgroundBrush = new MindFusion.Drawing.SolidBrush("#FFFAFAEE");
      this.pieChart1.LegendBorderMargin = 5F;
      this.pieChart1.LegendLabels = new MindFusion.Charting.StringCollection("Vienna,Sofia,Buenos Aires,Berlin,Beijing,Ottawa,San Francisco,Cairo");
      this.pieChart1.LegendPen = new MindFusion.Drawing.Pen("0/#FF969696/0/0/0//0/0/10/");
      this.pieChart1.Location = new System.Drawing.Point(0, 63);
      this.pieChart1.MultiColored = true;
      this.pieChart1.Name = "pieChart1";
      this.pieChart1.OuterLabels = new MindFusion.Charting.StringCollection("");
      this.pieChart1.OuterLabelType = MindFusion.Charting.LabelType.Percentage;
      this.pieChart1.OutlinePen = new MindFusion.Drawing.Pen("0/#FF404040/0/0/0//0/0/10/");
      this.pieChart1.Pie3DThickness = 10F;
      this.pieChart1.PieceOutIndex = 2;
      this.pieChart1.PieType = MindFusion.Charting.PieType.Half;
      this.pieChart1.RadiusLength = 120F;
      this.pieChart1.ResizeType = MindFusion.Charting.WinForms.ResizeType.ResizeFontGraphics;
      this.pieChart1.Size = new System.Drawing.Size(741, 470);
      this.pieChart1.TabIndex = 0;
      this.pieChart1.TitleOffset = 40F;
      this.pieChart1.TitleText = "Sales in Our Major Stores";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(318, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Border:";
      // 
      // cbBorder
      // 
      this.cbBorder.FormattingEnabled = true;
      object[] objArray1 = new object[] {
                                           "None",
                                           "Rectangle",
                                           "Rounded Rectangle"};
      this.cbBorder.Items.AddRange(objArray1);
      this.cbBorder.Location = new System.Drawing.Point(362, 12);
      this.cbBorder.Name = "cbBorder";
      this.cbBorder.Size = new System.Drawing.Size(117, 21);
      this.cbBorder.TabIndex = 2;
      this.cbBorder.Text = "Rectangle";
      this.cbBorder.SelectedIndexChanged += new System.EventHandler(this.cbBorder_SelectedIndexChanged);
      // 
      // cbPosition
      // 
      this.cbPosition.FormattingEnabled = true;
      object[] objArray2 = new object[] {
                                          "Bottom",
                                          "Left",
                                          "Right",
                                          "Top"};
      this.cbPosition.Items.AddRange(objArray2);
      this.cbPosition.Location = new System.Drawing.Point(74, 12);
      this.cbPosition.Name = "cbPosition";
      this.cbPosition.Size = new System.Drawing.Size(69, 21);
      this.cbPosition.TabIndex = 4;
      this.cbPosition.Text = "Right";
      this.cbPosition.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(21, 15);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(47, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Position:";
      // 
      // cbAlignment
      // 
      this.cbAlignment.FormattingEnabled = true;
      object[] objArray3 = new object[] {
                                           "Begin",
                                           "Center",
                                           "End"};
      this.cbAlignment.Items.AddRange(objArray3);
      this.cbAlignment.Location = new System.Drawing.Point(225, 12);
      this.cbAlignment.Name = "cbAlignment";
      this.cbAlignment.Size = new System.Drawing.Size(69, 21);
      this.cbAlignment.TabIndex = 6;
      this.cbAlignment.Text = "Begin";
      this.cbAlignment.SelectedIndexChanged += new System.EventHandler(this.cbAlignment_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(163, 15);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(56, 13);
      this.label3.TabIndex = 5;
      this.label3.Text = "Alignment:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(513, 15);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(50, 13);
      this.label4.TabIndex = 7;
      this.label4.Text = "Columns:";
      // 
      // tbColumns
      // 
      this.tbColumns.LargeChange = 3;
      this.tbColumns.Location = new System.Drawing.Point(560, 12);
      this.tbColumns.Maximum = 8;
      this.tbColumns.Minimum = 1;
      this.tbColumns.Name = "tbColumns";
      this.tbColumns.Size = new System.Drawing.Size(104, 45);
      this.tbColumns.TabIndex = 8;
      this.tbColumns.Value = 1;
      this.tbColumns.Scroll += new System.EventHandler(this.tbColumns_Scroll);
      // 
      // Legend
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(745, 535);
      this.Controls.Add(this.tbColumns);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.cbAlignment);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.cbPosition);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbBorder);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pieChart1);
      this.Name = "Legend";
      this.Text = "Legend";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbColumns)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    public Legend()
    {
      InitializeComponent();

      // These select Rectangle, Right and Begin; each change of index runs the matching handler,
      // which applies the choice to the chart.
      cbBorder.SelectedIndex = 1;
      cbPosition.SelectedIndex = 2;
      cbAlignment.SelectedIndex = 0;
    }

    private void cbBorder_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      switch (cbBorder.SelectedIndex) 
      {
        case 0:
          pieChart1.LegendBorder = MindFusion.Charting.Border.None;
          break;
        case 1:
          pieChart1.LegendBorder = MindFusion.Charting.Border.Rectangle;
          break;
        case 2:
          pieChart1.LegendBorder = MindFusion.Charting.Border.Rounded;
          break;
      }
    }

    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Cases follow the list order Bottom, Left, Right, Top.
      switch (cbPosition.SelectedIndex)
      {
        case 0:
          pieChart1.LegendPosition = MindFusion.Charting.Position.Bottom;
          break;
        case 1:
          pieChart1.LegendPosition = MindFusion.Charting.Position.Left;
          break;
        case 2:
          pieChart1.LegendPosition = MindFusion.Charting.Position.Right;
          break;
        case 3:
          pieChart1.LegendPosition = MindFusion.Charting.Position.Top;
          break;
      }
    }

    private void cbAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      switch (cbAlignment.SelectedIndex)
      {
        case 0:
          pieChart1.LegendAlignment = MindFusion.Charting.Alignment.Begin;
          break;
        case 1:
          pieChart1.LegendAlignment = MindFusion.Charting.Alignment.Center;
          break;
        case 2:
          pieChart1.LegendAlignment = MindFusion.Charting.Alignment.End;
          break;
      }
    }

    private void tbColumns_Scroll(object sender, System.EventArgs e)
    {
      // The slider is limited to 1 through 8, so the column count is never zero.
      pieChart1.LegendColumns = tbColumns.Value;
    }
  }
}
