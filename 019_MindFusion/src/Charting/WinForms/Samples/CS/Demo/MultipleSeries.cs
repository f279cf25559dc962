/*
 * Fills a line chart and a bar chart with random series and lets the user add series and change
 * sorting, stacking and bar layout. The constructor replaces the designer's sample data with one
 * generated series per chart. Each button adds a series and then calls UpdateChart and Invalidate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MindFusion.Drawing;
using MindFusion.Charting;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	public partial class MultipleSeries : Form
	{
		public MultipleSeries()
		{
			InitializeComponent();
			
			// Clearing both collections keeps X and Y series paired one to one, as the add button
			// also appends one of each.
			this.lineChart1.YData.Clear();
			this.lineChart1.XData.Clear();
			this.lineChart1.YData.Add(generateYSeries(10));
			this.lineChart1.XData.Add(generateXSeries(10));
			// Setting index 1 raises cbSort_SelectedIndexChanged, which sets SortSeriesBy.None.
			cbSort.SelectedIndex = 1;
			this.lineChart1.UpdateChart();
			
			barChart1.Data.Clear();
			barChart1.Data.Add(generateYSeries(10));
			barChart1.UpdateChart();
		}
		
		private void btnLineChartAdd_Click(object sender, EventArgs e)
		{
			this.lineChart1.YData.Add(generateYSeries(10));
			this.lineChart1.XData.Add(generateXSeries(10));
			this.lineChart1.UpdateChart();
			this.lineChart1.Invalidate();
		}
		
		private List<double> generateXSeries(int count)
		{
			List<double> result = new List<double>();
			
			// The seed is the current millisecond, so calls in the same millisecond give the same
			// sequence. Magnitudes stay below the current second, and are all zero at second 0.
			// Indices 0, 3, 6 and 9 are negated: at second 20 those lie in (-20, 0] and the rest
			// in [0, 20).
			Random random = new Random(DateTime.Now.Millisecond);
			double rangeRestrictor = DateTime.Now.Second;
			
			for(int i = 0; i < count; i++)
			{
				if((double)(i % 3) == 0.0)
					result.Add(random.NextDouble() * -rangeRestrictor);
				else
					result.Add(random.NextDouble() * rangeRestrictor);
			}
			
			return result;
		}
		
		private List<double> generateYSeries(int count)
		{
			List<double> result = new List<double>();
			
			// Works like generateXSeries, but negates the even indices, so the signs alternate.
			Random random = new Random(DateTime.Now.Millisecond);
			double rangeRestrictor = DateTime.Now.Second;
			
			for(int i = 0; i < count; i++)
			{
				if((double)(i % 2) == 0.0)
					result.Add(random.NextDouble() * -rangeRestrictor);
				else
					result.Add(random.NextDouble() * rangeRestrictor);
			}
			
			return result;
		}
		
		private void cbSort_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch(cbSort.SelectedIndex)
			{
				case 0: lineChart1.SortSeriesBy = SortSeriesBy.MaxNumber; break;
				case 1: lineChart1.SortSeriesBy = SortSeriesBy.None; break;
				case 2: lineChart1.SortSeriesBy = SortSeriesBy.Sum; break;
			}
		}
		
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox1.Checked)
				this.lineChart1.Stacked = true;
			else
				this.lineChart1.Stacked = false;
		}
		
		private void btnAddSeries_Click(object sender, EventArgs e)
		{
			// The generator alternates by series count: with one series present, the Y pattern is
			// added; with two, the X pattern.
			if(barChart1.Data.Count % 2 == 0)
				barChart1.Data.Add(generateXSeries(10));
			else
				barChart1.Data.Add(generateYSeries(10));

			barChart1.UpdateChart();
			barChart1.Invalidate();
		}
		
		private void rbInColumns_CheckedChanged(object sender, EventArgs e)
		{
			this.barChart1.BarSeriesLayout = BarSeriesLayout.Clustered;
		}
		
		private void rbnInRows_CheckedChanged(object sender, EventArgs e)
		{
			this.barChart1.BarSeriesLayout = BarSeriesLayout.Stacked;
		}
		
		private void rbnStacked_CheckedChanged(object sender, EventArgs e)
		{
		    this.barChart1.BarSeriesLayout = BarSeriesLayout.Stacked100;
		}
	}
}
