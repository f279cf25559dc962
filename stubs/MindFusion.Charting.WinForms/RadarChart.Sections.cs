// Stand-in for the component library's radar chart, continued: section rings filled in turn with
// SectionBrushes (over a 3D shadow in Background3D), the inner axis' ring labels, labels outside the
// rim, series painted as arcs, and the order series are painted in. Plain, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MindFusion.Drawing;

namespace MindFusion.Charting.WinForms
{
	public partial class RadarChart
	{
		bool Round
		{
			get { return (RadarStyle & RadarStyle.Circular) != 0 || RadarType == RadarType.Polar || RadarType == RadarType.GridRing; }
		}

		/// <summary>The rings from the outside in, each filled with the next section brush; a 3D radar
		/// first gets its shadow, offset down and right in Background3D.</summary>
		void PaintSections(Graphics g, PointF c, float radius, int count, Func<int, int, double, PointF> at, double min, double max)
		{
			int span = Math.Max(1, Span);
			Func<int, PointF[]> ring = k => Round ? null
				: Enumerable.Range(0, count).Select(i => at(0, i, min + (max - min) * k / span)).ToArray();
			if (RadarType == RadarType._3D)
				using (var b = new System.Drawing.SolidBrush(Background3D.IsEmpty ? Color.Gray : Background3D))
				{
					var state = g.Save();
					g.TranslateTransform(radius / 20, radius / 20);
					if (Round) g.FillEllipse(b, c.X - radius, c.Y - radius, 2 * radius, 2 * radius);
					else g.FillPolygon(b, ring(span));
					g.Restore(state);
				}
			BrushCollection brushes = SectionBrushes;
			if (brushes == null || brushes.Count == 0)
				return;
			for (int k = span; k >= 1; k--)
			{
				float r = radius * k / span;
				var bounds = new RectangleF(c.X - r, c.Y - r, 2 * r, 2 * r);
				using (var b = brushes[(k - 1) % brushes.Count].CreateGdiBrush(bounds))
					if (Round) g.FillEllipse(b, bounds);
					else g.FillPolygon(b, ring(k));
			}
		}

		/// <summary>The value of each ring along the inner axis (to the right of the centre, or left),
		/// from InnerAxisLabels when its type is Values, else the ring's value; a label that would overlap
		/// the one before is left out.</summary>
		void PaintInnerAxisLabels(Graphics g, PointF c, float radius, double min, double max, Font font)
		{
			int span = Math.Max(1, Span);
			bool values = InnerAxisLabelType == AxisLabelType.Values && InnerAxisLabels.Count > 0;
			using (var pen = GdiPen(InnerAxisPen, Color.Empty))
				if (InnerAxisPen != null)
					g.DrawLine(pen, c.X, c.Y, c.X + (InnerAxisPosition == Position.Left ? -radius : radius), c.Y);
			float free = float.MinValue;
			for (int k = 0; k <= span; k++)
			{
				string text = values ? LabelAt(InnerAxisLabels, 0, k)
					: FormatNumber(min + (max - min) * k / span, InnerLabelFormat == NumberFormat.String ? NumberFormat.Normal : InnerLabelFormat);
				if (string.IsNullOrEmpty(text))
					continue;
				float r = radius * k / span;
				SizeF size = g.MeasureString(text, font);
				if (r < free)
					continue;
				float x = InnerAxisPosition == Position.Left ? c.X - r - size.Width : c.X + r;
				g.DrawString(text, font, Brushes.DimGray, x, c.Y);
				free = r + size.Width + 4;
			}
		}

		/// <summary>A label just outside the rim at <paramref name="at"/>, on the side away from the centre.</summary>
		void PaintOuterLabel(Graphics g, string label, PointF c, PointF at, Font font, Border border, MindFusion.Drawing.Brush background)
		{
			if (string.IsNullOrEmpty(label))
				return;
			SizeF size = g.MeasureString(label, font);
			LabelBox.Draw(g, label, font, at.X + (at.X < c.X - 1 ? -size.Width : at.X > c.X + 1 ? 0 : -size.Width / 2),
				at.Y + (at.Y < c.Y ? -size.Height : 0), border, background, null);
		}

		/// <summary>A series as arcs: each value a sector centred on its axis, as wide as the axes' spacing
		/// and as long as the value.</summary>
		void PaintArcs(Graphics g, int s, PointF c, PointF[] pts, int count)
		{
			float sweep = 360f / count;
			using (var b = GdiBrush(BrushAt(s), Color.SteelBlue, new RectangleF(c.X - 1, c.Y - 1, 2, 2)))
			using (var p = GdiPen(PenAt(s), Color.SteelBlue))
				foreach (PointF pt in pts)
				{
					float dx = pt.X - c.X, dy = pt.Y - c.Y, r = (float)Math.Sqrt(dx * dx + dy * dy);
					if (r < 0.5f)
						continue;
					float mid = (float)(Math.Atan2(dy, dx) * 180 / Math.PI);
					g.FillPie(b, c.X - r, c.Y - r, 2 * r, 2 * r, mid - sweep / 2, sweep);
					g.DrawPie(p, c.X - r, c.Y - r, 2 * r, 2 * r, mid - sweep / 2, sweep);
				}
		}
	}
}
