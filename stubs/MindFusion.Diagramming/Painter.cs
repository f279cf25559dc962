// Stand-in helpers for painting diagrams: plain GDI+ drawing of the document's background, grid,
// items, arrowheads, images and (tag-stripped) styled text, shared by views, overview, printing
// and image export.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using MindFusion.Drawing;
using Brush = MindFusion.Drawing.Brush;
using Pen = MindFusion.Drawing.Pen;

namespace MindFusion.Diagramming
{
	internal static class Painter
	{
		static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
		internal static readonly StringFormat CenterFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
		internal static readonly StringFormat LeftFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
		internal static readonly StringFormat BottomFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };

		internal static Font GetFont(string family, float size, FontStyle style, GraphicsUnit unit)
		{
			string key = family + "|" + size + "|" + style + "|" + unit;
			Font f;
			if (!fonts.TryGetValue(key, out f)) fonts[key] = f = new Font(family, size, style, unit);
			return f;
		}

		/// <summary>The unit of the diagram being painted; drawing uses world units only, since
		/// libgdiplus ignores page units for text and gradients.</summary>
		[ThreadStatic] internal static MeasureUnit Unit;

		static float InchesPer(GraphicsUnit unit)
		{
			switch (unit)
			{
				case GraphicsUnit.Point: return 1 / 72f;
				case GraphicsUnit.Millimeter: return 1 / 25.4f;
				case GraphicsUnit.Inch: return 1;
				case GraphicsUnit.Document: return 1 / 300f;
				case GraphicsUnit.Display: return 1 / 100f;
				default: return 1 / 96f;
			}
		}

		/// <summary>The same font sized in the diagram's units, for drawing under a world transform.</summary>
		internal static Font WorldFont(Font f, MeasureUnit unit)
		{
			if (f == null || f.Unit == GraphicsUnit.World) return f;
			return GetFont(f.FontFamily.Name, f.Size * InchesPer(f.Unit) * UnitsPerInch(unit), f.Style, GraphicsUnit.World);
		}

		/// <summary>Units per inch of a measure unit (pixels counted at 96 per inch).</summary>
		internal static float UnitsPerInch(MeasureUnit unit)
		{
			switch (unit)
			{
				case MeasureUnit.Pixel: return 96;
				case MeasureUnit.Inch: return 1;
				case MeasureUnit.Point: return 72;
				case MeasureUnit.Document: return 300;
				case MeasureUnit.Display: return 100;
				case MeasureUnit.Centimeter: return 2.54f;
				default: return 25.4f;
			}
		}

		internal static float PixelsToUnits(float pixels, float dpi, MeasureUnit unit)
		{
			return pixels / (dpi > 0 ? dpi : 96) * UnitsPerInch(unit);
		}

		internal static void FillAndFrame(Graphics g, GraphicsPath p, DiagramNode node, RectangleF r)
		{
			if (node.Transparent) return;
			using (System.Drawing.Brush b = node.EffectiveBrush.CreateGdiBrush(r)) g.FillPath(b, p);
			using (System.Drawing.Pen pen = node.EffectivePen.CreateGdiPen()) g.DrawPath(pen, p);
		}

		internal static void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF r, StringFormat format)
		{
			if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
			font = WorldFont(font, Unit);
			using (System.Drawing.Brush b = brush.CreateGdiBrush(r)) g.DrawString(text, font, b, r, format);
		}

		static readonly Regex tags = new Regex(@"</?(b|i|u|sub|sup|color(=[^>]*)?)>", RegexOptions.IgnoreCase);

		/// <summary>Draws text that may hold &lt;b&gt;, &lt;i&gt;, &lt;u&gt; and &lt;color&gt; tags: tags are
		/// stripped and a text wrapped whole in &lt;b&gt; is drawn bold.</summary>
		internal static void DrawStyledText(Graphics g, string text, Font font, Brush brush, RectangleF r, StringFormat format)
		{
			if (string.IsNullOrEmpty(text)) return;
			// Tags are removed here, not rendered. Only a leading <b> changes the font, and then
			// the whole text is drawn bold, even past its </b>. MindFusion's styled text formats
			// only the text each tag encloses.
			if (text.IndexOf('<') >= 0 && tags.IsMatch(text))
			{
				if (text.StartsWith("<b>", StringComparison.OrdinalIgnoreCase)) font = GetFont(font.FontFamily.Name, font.Size, font.Style | FontStyle.Bold, font.Unit);
				text = tags.Replace(text, "");
			}
			DrawText(g, text, font, brush, r, format);
		}

		internal static void DrawImage(Graphics g, Image image, RectangleF r, ImageAlign align)
		{
			if (image == null || r.Width <= 0 || r.Height <= 0) return;
			float uw = PixelsToUnits(image.Width, image.HorizontalResolution, Unit), uh = PixelsToUnits(image.Height, image.VerticalResolution, Unit);
			RectangleF d;
			switch (align)
			{
				case ImageAlign.Stretch: d = r; break;
				case ImageAlign.Fit:
					{
						float k = Math.Min(r.Width / image.Width, r.Height / image.Height);
						d = new RectangleF(r.X + (r.Width - image.Width * k) / 2, r.Y + (r.Height - image.Height * k) / 2, image.Width * k, image.Height * k);
						break;
					}
				case ImageAlign.Tile:
					{
						Region clip = g.Clip;
						g.SetClip(r, CombineMode.Intersect);
						for (float y = r.Y; y < r.Bottom; y += uh)
							for (float x = r.X; x < r.Right; x += uw) g.DrawImage(image, x, y, uw, uh);
						g.Clip = clip;
						return;
					}
				default:
					{
						float x = align == ImageAlign.TopLeft || align == ImageAlign.BottomLeft || align == ImageAlign.MiddleLeft ? r.X
							: align == ImageAlign.TopRight || align == ImageAlign.BottomRight || align == ImageAlign.MiddleRight ? r.Right - uw : r.X + (r.Width - uw) / 2;
						float y = align == ImageAlign.TopLeft || align == ImageAlign.TopRight || align == ImageAlign.TopCenter ? r.Y
							: align == ImageAlign.BottomLeft || align == ImageAlign.BottomRight || align == ImageAlign.BottomCenter ? r.Bottom - uh : r.Y + (r.Height - uh) / 2;
						d = new RectangleF(x, y, uw, uh);
						break;
					}
			}
			g.DrawImage(image, d);
		}

		internal static void Rotate(Graphics g, RectangleF r, float angle)
		{
			g.TranslateTransform(r.X + r.Width / 2, r.Y + r.Height / 2);
			g.RotateTransform(angle);
			g.TranslateTransform(-r.X - r.Width / 2, -r.Y - r.Height / 2);
		}

		internal static PointF RectIntersection(RectangleF r, PointF outside)
		{
			PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
			float dx = outside.X - c.X, dy = outside.Y - c.Y;
			if (dx == 0 && dy == 0) return c;
			float tx = dx != 0 ? (r.Width / 2) / Math.Abs(dx) : float.MaxValue, ty = dy != 0 ? (r.Height / 2) / Math.Abs(dy) : float.MaxValue;
			float t = Math.Min(1, Math.Min(tx, ty));
			return new PointF(c.X + dx * t, c.Y + dy * t);
		}

		/// <summary>The outline point nearest the outside point along the line to the centre (bisection).</summary>
		internal static PointF PathIntersection(GraphicsPath path, RectangleF r, PointF outside)
		{
			PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
			if (path.IsVisible(outside)) return RectIntersection(r, outside);
			PointF a = c, b = outside;
			for (int i = 0; i < 20; i++)
			{
				var m = new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2);
				if (path.IsVisible(m)) a = m; else b = m;
			}
			return a;
		}

		internal static float DistanceToSegment(PointF p, PointF a, PointF b)
		{
			float dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
			float t = len > 0 ? Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len)) : 0;
			float x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
			return (float)Math.Sqrt(x * x + y * y);
		}

		/// <summary>Paints an arrowhead at <paramref name="tip"/>, pointing away from <paramref name="from"/>.</summary>
		internal static void DrawHead(Graphics g, ArrowHeads head, PointF from, PointF tip, float size, Pen pen, Brush brush)
		{
			if (head == ArrowHeads.None) return;
			float dx = tip.X - from.X, dy = tip.Y - from.Y, len = (float)Math.Sqrt(dx * dx + dy * dy);
			if (len == 0) return;
			dx /= len; dy /= len;
			float s = size / 2, w = size / 3;
			PointF back = new PointF(tip.X - dx * s, tip.Y - dy * s), back2 = new PointF(tip.X - dx * s * 2, tip.Y - dy * s * 2);
			PointF l = new PointF(back.X - dy * w, back.Y + dx * w), r = new PointF(back.X + dy * w, back.Y - dx * w);
			PointF[] poly;
			switch (head)
			{
				case ArrowHeads.Tetragon:
				case ArrowHeads.Rhombus: poly = new[] { tip, l, back2, r }; break;
				case ArrowHeads.Circle:
					using (var b = brush.CreateGdiBrush(new RectangleF(tip.X - w, tip.Y - w, 2 * w, 2 * w))) g.FillEllipse(b, tip.X - dx * w - w, tip.Y - dy * w - w, 2 * w, 2 * w);
					return;
				case ArrowHeads.PointerArrow:
					using (System.Drawing.Pen p = pen.CreateGdiPen()) g.DrawLines(p, new[] { l, tip, r });
					return;
				default: poly = new[] { tip, l, r }; break;
			}
			using (System.Drawing.Brush b = brush.CreateGdiBrush(new RectangleF(tip.X - s, tip.Y - s, 2 * s, 2 * s))) g.FillPolygon(b, poly);
			using (System.Drawing.Pen p = pen.CreateGdiPen()) g.DrawPolygon(p, poly);
		}

		/// <summary>Paints the document: background and grid, shadows, items in Z order, foreground.</summary>
		internal static void DrawDiagram(Graphics g, Diagram d, RectangleF clip, bool print)
		{
			RectangleF b = d.Bounds;
			Unit = d.MeasureUnit;
			using (System.Drawing.Brush back = (d.Theme != null && d.Theme.BackBrush != null ? d.Theme.BackBrush : d.BackBrush ?? new MindFusion.Drawing.SolidBrush(Color.White)).CreateGdiBrush(b))
				g.FillRectangle(back, b);
			if (d.BackgroundImage != null) DrawImage(g, d.BackgroundImage, b, ImageAlign.Center);
			d.RaiseDrawBackground(g);
			if (d.ShowGrid && !print && d.GridSizeX > 0 && d.GridSizeY > 0)
			{
				RectangleF area = RectangleF.Intersect(b, clip);
				float sx = d.GridSizeX, sy = d.GridSizeY;
				while ((area.Width / sx) * (area.Height / sy) > 40000) { sx *= 2; sy *= 2; }
				using (var pen = new System.Drawing.Pen(d.GridColor, 0))
					for (float y = b.Y + (float)Math.Ceiling((area.Y - b.Y) / sy) * sy; y <= area.Bottom; y += sy)
						for (float x = b.X + (float)Math.Ceiling((area.X - b.X) / sx) * sx; x <= area.Right; x += sx)
							g.DrawLine(pen, x, y, x + sx / 20, y);
			}
			var visible = new List<DiagramItem>();
			foreach (DiagramItem item in d.ZOrder)
				if (item.Visible && RectangleF.Inflate(item.GetBounds(), 5, 5).IntersectsWith(clip)) visible.Add(item);
			if (d.ShadowsStyle != ShadowsStyle.None && d.EnableShadowEffects)
				foreach (DiagramItem item in visible) item.Draw(g, true);
			foreach (DiagramItem item in visible)
			{
				item.Draw(g, false);
				var node = item as DiagramNode;
				if (node != null && d.EnableEmbossEffects && !node.Transparent)
					using (var light = new System.Drawing.Pen(Color.FromArgb(110, Color.White), 0.6f))
					using (var dark = new System.Drawing.Pen(Color.FromArgb(80, Color.Black), 0.6f))
					{
						RectangleF r = RectangleF.Inflate(node.Bounds, -0.4f, -0.4f);
						g.DrawLines(light, new[] { new PointF(r.X, r.Bottom), r.Location, new PointF(r.Right, r.Y) });
						g.DrawLines(dark, new[] { new PointF(r.Right, r.Y), new PointF(r.Right, r.Bottom), new PointF(r.X, r.Bottom) });
					}
			}
			d.RaiseDrawForeground(g);
		}
	}
}

namespace MindFusion.Diagramming.Utilities
{
	/// <summary>Polar and cartesian conversions; angles in degrees, counter-clockwise with y pointing down.</summary>
	public static class Convert
	{
		public static void CartesianToPolar(PointF center, PointF point, ref float angle, ref float radius)
		{
			float dx = point.X - center.X, dy = point.Y - center.Y;
			radius = (float)Math.Sqrt(dx * dx + dy * dy);
			angle = (float)(Math.Atan2(-dy, dx) * 180 / Math.PI);
		}

		public static void PolarToCartesian(PointF center, float angle, float radius, ref PointF point)
		{
			double a = angle * Math.PI / 180;
			point = new PointF(center.X + radius * (float)Math.Cos(a), center.Y - radius * (float)Math.Sin(a));
		}
	}
}
