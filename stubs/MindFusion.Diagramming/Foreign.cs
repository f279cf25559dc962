// Stand-in for the component library's SVG, Visio-stencil and map nodes. Engines for foreign
// formats stay plain here: SVG content draws the basic SVG elements (rect, circle, ellipse, line,
// polyline, polygon, simple paths) from the file's own text; a Visio stencil lists its masters by
// name and a Visio node paints a box with the master's name; map content reads polygon
// shapefiles (.shp with their .dbf label column) and paints each shape filled by its colour index.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using MindFusion.Diagramming.Serialization;

namespace MindFusion.Svg
{
	public class SvgContent
	{
		string text;
		XmlDocument doc; // the parsed Text, kept until Text changes

		public string Text { get { return text; } set { text = value; doc = null; } }

		public void LoadImage(string fileName, RectangleF bounds)
		{
			string content = File.ReadAllText(fileName);
			var parsed = new XmlDocument { XmlResolver = null };
			parsed.LoadXml(content);
			Text = content;
			doc = parsed;
		}

		static float F(XmlElement e, string name) { float v; return float.TryParse(Regex.Match(e.GetAttribute(name), @"-?[\d.]+").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0; }

		static Color ColorOf(string s, Color fallback)
		{
			if (string.IsNullOrEmpty(s)) return fallback;
			if (s == "none") return Color.Empty;
			try { return ColorTranslator.FromHtml(s); } catch { return fallback; }
		}

		static PointF[] Numbers(string s)
		{
			var m = Regex.Matches(s, @"-?\d*\.?\d+(?:e-?\d+)?");
			var pts = new PointF[m.Count / 2];
			for (int i = 0; i < pts.Length; i++)
				pts[i] = new PointF(float.Parse(m[2 * i].Value, CultureInfo.InvariantCulture), float.Parse(m[2 * i + 1].Value, CultureInfo.InvariantCulture));
			return pts;
		}

		/// <summary>Paints the content scaled into the rectangle.</summary>
		public void Draw(Graphics g, RectangleF rect)
		{
			if (string.IsNullOrEmpty(Text)) return;
			if (doc == null)
			{
				var parsed = new XmlDocument { XmlResolver = null };
				parsed.LoadXml(Text);
				doc = parsed;
			}
			XmlElement root = doc.DocumentElement;
			string[] vb = root.GetAttribute("viewBox").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
			RectangleF box = vb.Length == 4 ? new RectangleF(float.Parse(vb[0], CultureInfo.InvariantCulture), float.Parse(vb[1], CultureInfo.InvariantCulture), float.Parse(vb[2], CultureInfo.InvariantCulture), float.Parse(vb[3], CultureInfo.InvariantCulture))
				: new RectangleF(0, 0, Math.Max(1, F(root, "width")), Math.Max(1, F(root, "height")));
			GraphicsState state = g.Save();
			g.TranslateTransform(rect.X, rect.Y);
			g.ScaleTransform(rect.Width / box.Width, rect.Height / box.Height);
			g.TranslateTransform(-box.X, -box.Y);
			foreach (XmlNode n in root.SelectNodes("//*"))
			{
				var e = n as XmlElement;
				var path = new GraphicsPath();
				switch (e.LocalName)
				{
					case "rect": path.AddRectangle(new RectangleF(F(e, "x"), F(e, "y"), F(e, "width"), F(e, "height"))); break;
					case "circle": path.AddEllipse(F(e, "cx") - F(e, "r"), F(e, "cy") - F(e, "r"), 2 * F(e, "r"), 2 * F(e, "r")); break;
					case "ellipse": path.AddEllipse(F(e, "cx") - F(e, "rx"), F(e, "cy") - F(e, "ry"), 2 * F(e, "rx"), 2 * F(e, "ry")); break;
					case "line": path.AddLine(F(e, "x1"), F(e, "y1"), F(e, "x2"), F(e, "y2")); break;
					case "polyline": { PointF[] p = Numbers(e.GetAttribute("points")); if (p.Length > 1) path.AddLines(p); break; }
					case "polygon": { PointF[] p = Numbers(e.GetAttribute("points")); if (p.Length > 2) path.AddPolygon(p); break; }
					case "path":
						foreach (Match fig in Regex.Matches(e.GetAttribute("d"), @"[Mm][^Mm]*"))
						{
							PointF[] p = Numbers(fig.Value);
							if (p.Length > 1) path.AddLines(p);
							if (fig.Value.TrimEnd().EndsWith("z", StringComparison.OrdinalIgnoreCase)) path.CloseFigure();
						}
						break;
					default: path.Dispose(); continue;
				}
				Color fill = ColorOf(e.GetAttribute("fill"), e.LocalName == "line" || e.LocalName == "polyline" ? Color.Empty : Color.Black);
				Color stroke = ColorOf(e.GetAttribute("stroke"), Color.Empty);
				if (!fill.IsEmpty) using (var b = new System.Drawing.SolidBrush(fill)) g.FillPath(b, path);
				if (!stroke.IsEmpty) using (var p = new System.Drawing.Pen(stroke, Math.Max(0, F(e, "stroke-width")))) g.DrawPath(p, path);
				path.Dispose();
			}
			g.Restore(state);
		}
	}
}

namespace MindFusion.Vsx
{
	/// <summary>A stencil master, known by its name.</summary>
	public class Master<TColor, TImage>
	{
		public string UniversalName { get; set; }
		public string Name { get; set; }
	}
}

namespace MindFusion.Mapping
{
	public class Point
	{
		public Point(double x, double y) { X = x; Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
	}

	public class Label
	{
		public string Text { get; set; } = "";
	}

	/// <summary>A map shape: polygon parts in map coordinates, a label and a colour index.</summary>
	public class Shape
	{
		public Label Label { get; } = new Label();
		public int Color { get; set; }
		public List<PointF[]> Parts { get; } = new List<PointF[]>();

		internal GraphicsPath CreatePath()
		{
			var p = new GraphicsPath(FillMode.Alternate);
			foreach (PointF[] part in Parts) if (part.Length > 2) p.AddPolygon(part);
			return p;
		}
	}

	public class Map
	{
		public List<Shape> Shapes { get; } = new List<Shape>();
		public RectangleF Bounds { get; set; }

		/// <summary>The shape whose polygons contain the point.</summary>
		public Shape HitTest(Point point)
		{
			foreach (Shape s in Shapes)
				using (GraphicsPath p = s.CreatePath())
					if (p.IsVisible((float)point.X, (float)point.Y)) return s;
			return null;
		}
	}
}

namespace MindFusion.Diagramming
{
	public class SvgNode : ShapeNode
	{
		public SvgNode() : this(null) { }
		public SvgNode(Diagram diagram) : base(diagram) { }
		public Svg.SvgContent Content { get; set; }

		protected internal override void DrawContent(Graphics g)
		{
			base.DrawContent(g);
			if (Content != null) Content.Draw(g, Bounds);
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			if (Content != null && Content.Text != null) context.AddChild(element, "Svg").InnerText = Content.Text;
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			XmlNode svg = element.SelectSingleNode("Svg");
			Content = svg != null ? new Svg.SvgContent { Text = svg.InnerText } : null;
		}
	}

	public class VisioStencil
	{
		public List<Vsx.Master<Color, Image>> Masters { get; } = new List<Vsx.Master<Color, Image>>();

		/// <summary>Reads the masters' names from a .vsx (stencil XML) file.</summary>
		public static VisioStencil LoadFromXml(string fileName)
		{
			var doc = new XmlDocument { XmlResolver = null };
			doc.Load(fileName);
			var stencil = new VisioStencil();
			foreach (XmlNode n in doc.GetElementsByTagName("Master"))
			{
				var e = (XmlElement)n;
				string name = e.GetAttribute("NameU");
				if (name.Length == 0) name = e.GetAttribute("Name");
				stencil.Masters.Add(new Vsx.Master<Color, Image> { UniversalName = name, Name = e.GetAttribute("Name") });
			}
			return stencil;
		}
	}

	public class VisioContent
	{
		public string MasterName { get; set; }
		/// <summary>
		/// This stub ignores the stencil argument and keeps only the master name, which the node
		/// prints as text; the library instead builds the content's picture from that master in the
		/// stencil.
		/// </summary>
		public static VisioContent Create(VisioStencil stencil, string masterName) { return new VisioContent { MasterName = masterName }; }
	}

	public class VisioNode : ShapeNode
	{
		public VisioNode() : this(null) { }
		public VisioNode(Diagram diagram) : base(diagram) { Shape = Shapes.RoundRect; }
		public VisioContent Content { get; set; }

		protected internal override void DrawContent(Graphics g)
		{
			base.DrawContent(g);
			if (Content != null && Text.Length == 0)
				Painter.DrawText(g, Content.MasterName, EffectiveFont, EffectiveTextBrush, Bounds, Painter.CenterFormat);
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			if (Content != null) element.SetAttribute("Master", Content.MasterName);
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			Content = element.HasAttribute("Master") ? new VisioContent { MasterName = element.GetAttribute("Master") } : null;
		}
	}

	public class MapContent
	{
		public Mapping.Map Map { get; } = new Mapping.Map();

		/// <summary>Reads the polygons of a shapefile and the labels of its .dbf column.</summary>
		public static MapContent FromFile(string fileName, bool loadLabels, string labelField)
		{
			var content = new MapContent();
			using (var r = new BinaryReader(File.OpenRead(fileName)))
			{
				r.BaseStream.Position = 36;
				double x0 = r.ReadDouble(), y0 = r.ReadDouble(), x1 = r.ReadDouble(), y1 = r.ReadDouble();
				content.Map.Bounds = RectangleF.FromLTRB((float)x0, (float)-y1, (float)x1, (float)-y0);
				r.BaseStream.Position = 100;
				while (r.BaseStream.Position + 12 <= r.BaseStream.Length)
				{
					r.ReadInt32();
					byte[] len = r.ReadBytes(4);
					long next = r.BaseStream.Position + 2L * ((len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3]);
					var shape = new Mapping.Shape();
					if (r.ReadInt32() == 5)
					{
						r.BaseStream.Position += 32;
						int parts = r.ReadInt32(), points = r.ReadInt32();
						var starts = new int[parts + 1];
						for (int i = 0; i < parts; i++) starts[i] = r.ReadInt32();
						starts[parts] = points;
						for (int i = 0; i < parts; i++)
						{
							var pts = new PointF[starts[i + 1] - starts[i]];
							for (int j = 0; j < pts.Length; j++) pts[j] = new PointF((float)r.ReadDouble(), (float)-r.ReadDouble());
							shape.Parts.Add(pts);
						}
					}
					content.Map.Shapes.Add(shape);
					r.BaseStream.Position = next;
				}
			}
			string dbf = System.IO.Path.ChangeExtension(fileName, ".dbf");
			if (loadLabels && File.Exists(dbf)) ReadLabels(dbf, labelField, content.Map.Shapes);
			return content;
		}

		static void ReadLabels(string dbf, string field, List<Mapping.Shape> shapes)
		{
			byte[] d = File.ReadAllBytes(dbf);
			int count = BitConverter.ToInt32(d, 4), header = BitConverter.ToInt16(d, 8), size = BitConverter.ToInt16(d, 10);
			int offset = 1, length = 0;
			for (int p = 32; p < header && d[p] != 0x0D; p += 32)
			{
				string name = Encoding.ASCII.GetString(d, p, 11).TrimEnd('\0', ' ');
				if (string.Equals(name, field, StringComparison.OrdinalIgnoreCase)) { length = d[p + 16]; break; }
				offset += d[p + 16];
			}
			for (int i = 0; i < count && i < shapes.Count && length > 0; i++)
				shapes[i].Label.Text = Encoding.Default.GetString(d, header + i * size + offset, length).Trim();
		}

		internal void Save(XmlElement element, XmlPersistContext context)
		{
			element.SetAttribute("MapBounds", XmlPersistContext.FormatRect(Map.Bounds));
			foreach (Mapping.Shape s in Map.Shapes)
			{
				XmlElement e = context.AddChild(element, "MapShape");
				e.SetAttribute("Label", s.Label.Text);
				if (s.Color != 0) e.SetAttribute("Color", s.Color.ToString());
				foreach (PointF[] part in s.Parts) context.AddChild(e, "Part").InnerText = XmlPersistContext.FormatPoints(part);
			}
		}

		internal static MapContent Load(XmlElement element, XmlPersistContext context)
		{
			var c = new MapContent();
			c.Map.Bounds = XmlPersistContext.ParseRect(element.GetAttribute("MapBounds"));
			foreach (XmlElement e in element.SelectNodes("MapShape"))
			{
				var s = new Mapping.Shape { Color = (int)context.ReadFloat(e, "Color", 0) };
				s.Label.Text = e.GetAttribute("Label");
				foreach (XmlElement p in e.SelectNodes("Part")) s.Parts.Add(XmlPersistContext.ParsePoints(p.InnerText).ToArray());
				c.Map.Shapes.Add(s);
			}
			return c;
		}
	}

	public class MapNode : DiagramNode
	{
		public MapNode() : this(null) { }
		public MapNode(Diagram diagram) { Parent = diagram; }
		public MapContent Content { get; set; }
		public Color[] FillColors { get; set; } = { Color.LightGray };
		public bool DrawLabels { get; set; }

		Matrix MapToDiagram()
		{
			RectangleF m = Content.Map.Bounds, b = Bounds;
			var t = new Matrix();
			if (m.Width <= 0 || m.Height <= 0) return t;
			t.Translate(b.X, b.Y);
			t.Scale(b.Width / m.Width, b.Height / m.Height);
			t.Translate(-m.X, -m.Y);
			return t;
		}

		/// <summary>The map point under a diagram point, or null outside the map.</summary>
		public Mapping.Point DiagramToMap(PointF point)
		{
			if (Content == null || !Bounds.Contains(point)) return null;
			using (Matrix t = MapToDiagram())
			{
				t.Invert();
				var pts = new[] { point };
				t.TransformPoints(pts);
				return new Mapping.Point(pts[0].X, pts[0].Y);
			}
		}

		public void ResizeToFitMap()
		{
			if (Content == null || Content.Map.Bounds.Height <= 0) return;
			RectangleF m = Content.Map.Bounds;
			Bounds = new RectangleF(Bounds.X, Bounds.Y, Bounds.Height * m.Width / m.Height, Bounds.Height);
		}

		protected internal override void DrawContent(Graphics g)
		{
			if (Content == null) { base.DrawContent(g); return; }
			using (Matrix t = MapToDiagram())
			using (System.Drawing.Pen pen = EffectivePen.CreateGdiPen())
				foreach (Mapping.Shape s in Content.Map.Shapes)
					using (GraphicsPath p = s.CreatePath())
					{
						p.Transform(t);
						Color c = FillColors != null && FillColors.Length > 0 ? FillColors[Math.Min(Math.Max(0, s.Color), FillColors.Length - 1)] : Color.LightGray;
						using (var b = new System.Drawing.SolidBrush(c)) g.FillPath(b, p);
						g.DrawPath(pen, p);
						if (DrawLabels && s.Label.Text.Length > 0) Painter.DrawText(g, s.Label.Text, EffectiveFont, EffectiveTextBrush, p.GetBounds(), Painter.CenterFormat);
					}
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			if (Content != null) Content.Save(context.AddChild(element, "Map"), context);
			if (DrawLabels) element.SetAttribute("DrawLabels", "true");
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			var m = element.SelectSingleNode("Map") as XmlElement;
			Content = m != null ? MapContent.Load(m, context) : null;
			DrawLabels = element.GetAttribute("DrawLabels") == "true";
		}
	}
}
