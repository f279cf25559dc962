// Stand-in for the component library's rectangle zoom of a line chart (Behavior RectangleZoom):
// dragging a rectangle over the plot sets the axes' ranges to it; ZoomOut goes one step back and
// ResetZoom to the first range. Plain, written from the callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Charting
{
	/// <summary>A function of x, computed for each point of a line chart.</summary>
	public delegate double CalcFunction(double x);
}

namespace MindFusion.Charting.WinForms
{
	public partial class LineChart
	{
		readonly Stack<double[]> zooms = new Stack<double[]>();
		Point? zoomStart;
		Rectangle zoomBand;

		bool Zooming { get { return Behavior != null && Behavior.ToString() == "RectangleZoom"; } }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Zooming && e.Button == MouseButtons.Left)
				zoomStart = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (zoomStart == null)
				return;
			Point s = zoomStart.Value;
			zoomBand = Rectangle.FromLTRB(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y), Math.Max(s.X, e.X), Math.Max(s.Y, e.Y));
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (zoomStart == null)
				return;
			Point s = zoomStart.Value;
			zoomStart = null;
			zoomBand = Rectangle.Empty;
			if (Math.Abs(e.X - s.X) >= 4 && Math.Abs(e.Y - s.Y) >= 4)
				ZoomTo(Rectangle.FromLTRB(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y), Math.Max(s.X, e.X), Math.Max(s.Y, e.Y)));
			Invalidate();
		}

		/// <summary>Shows only the data inside a rectangle of the control.</summary>
		public void ZoomTo(Rectangle r)
		{
			RectangleF plot = PlotRect(ContentArea(), YAxisSettings, XAxisSettings, false);
			double xMin, xMax, yMin, yMax;
			Layout(plot, out xMin, out xMax, out yMin, out yMax);
			zooms.Push(new[] { XAxisSettings.MinValue, XAxisSettings.MaxValue, YAxisSettings.MinValue, YAxisSettings.MaxValue });
			Func<float, double> x = px => xMin + (px - plot.Left) / plot.Width * (xMax - xMin);
			Func<float, double> y = py => yMin + (plot.Bottom - py) / plot.Height * (yMax - yMin);
			XAxisSettings.MinValue = x(r.Left);
			XAxisSettings.MaxValue = x(r.Right);
			YAxisSettings.MinValue = y(r.Bottom);
			YAxisSettings.MaxValue = y(r.Top);
		}

		void Restore(double[] range)
		{
			XAxisSettings.MinValue = range[0];
			XAxisSettings.MaxValue = range[1];
			YAxisSettings.MinValue = range[2];
			YAxisSettings.MaxValue = range[3];
		}

		/// <summary>Goes back to the range before the last zoom.</summary>
		public void ZoomOut()
		{
			if (zooms.Count > 0)
				Restore(zooms.Pop());
		}

		/// <summary>Goes back to the range before the first zoom.</summary>
		public void ResetZoom()
		{
			double[] first = null;
			while (zooms.Count > 0)
				first = zooms.Pop();
			if (first != null)
				Restore(first);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!zoomBand.IsEmpty)
				using (var p = new System.Drawing.Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
					e.Graphics.DrawRectangle(p, zoomBand);
		}
	}
}
