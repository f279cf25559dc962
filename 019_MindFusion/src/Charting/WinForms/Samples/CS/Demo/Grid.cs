/*
 * Lets the user pick the line chart's grid style from a drop-down and, for the chess style only,
 * set the grid width with a slider, which stays disabled otherwise.
 */
using System;
using System.Windows.Forms;

using MindFusion.Charting.WinForms;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
  public partial class Grid : System.Windows.Forms.Form
  {
    public Grid()
    {
      InitializeComponent();
      // Index 2 is Custom, the grid type the chart already has.
      cbGridType.SelectedIndex = 2;
    }

    private void cbGridType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Reset the slider to disabled; only the chess case below turns it back on.
      if (tbGridWidth.Enabled)
      {
        tbGridWidth.Enabled = false;
        label2.Enabled = false;
      }

      switch (cbGridType.SelectedIndex) 
      {
        case 0:
          lineChart1.GridType = MindFusion.Charting.GridType.Chess;
          // Apply the slider's current value at once, since it may have moved during an earlier
          // chess selection.
          lineChart1.GridWidth = tbGridWidth.Value;
          tbGridWidth.Enabled = true;
          label2.Enabled = true;
          break;
        case 1:
          lineChart1.GridType = MindFusion.Charting.GridType.Cross;
          break;
        case 2:
          lineChart1.GridType = MindFusion.Charting.GridType.Custom;
          break;
        case 3:
          lineChart1.GridType = MindFusion.Charting.GridType.Horizontal;
          break;
        case 4:
          lineChart1.GridType = MindFusion.Charting.GridType.Vertical;
          break;
      }
    }

    private void tbGridWidth_Scroll(object sender, System.EventArgs e)
    {
      lineChart1.GridWidth = tbGridWidth.Value;
    }
  }
}
