// Stand-in for the component library's exporters and importer. Foreign formats stay plain here:
// SVG gets each item's outline, fill, stroke and text; PDF is one page holding a picture of the
// diagram; Visio .vdx gets one shape per node (position, size, text) and the links as connects,
// and the importer reads that same plain subset back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace MindFusion.Diagramming.Export
{
	public class SvgExporter
	{
		static string C(Color c) { return c.A == 0 ? "none" : "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6"); }
		static string F(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

		static string Points(PointF[] pts)
		{
			var sb = new StringBuilder();
			foreach (PointF p in pts) sb.Append(F(p.X)).Append(',').Append(F(p.Y)).Append(' ');
			return sb.ToString().Trim();
		}

		public void Export(Diagram diagram, string fileName)
		{
			RectangleF b = diagram.Bounds;
			var sb = new StringBuilder();
			// Bounds are written as millimetres whatever the diagram's MeasureUnit is, and the PDF
			// and Visio sizes below make the same assumption, whereas the library's exporters
			// convert from the diagram's own unit.
			sb.AppendFormat(CultureInfo.InvariantCulture, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{0}mm\" height=\"{1}mm\" viewBox=\"{2} {3} {0} {1}\">\n", F(b.Width), F(b.Height), F(b.X), F(b.Y));
			// Only the main color of the background brush is used here, so a gradient or hatched
			// background becomes one flat color, while the library paints the brush itself.
			sb.AppendFormat("<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" fill=\"{4}\"/>\n", F(b.X), F(b.Y), F(b.Width), F(b.Height), C(diagram.BackBrush != null ? diagram.BackBrush.MainColor : Color.White));
			foreach (DiagramItem item in diagram.ZOrder)
			{
				if (!item.Visible) continue;
				var node = item as DiagramNode;
				if (node != null)
				{
					using (GraphicsPath p = node.GetOutline())
					{
						p.Flatten();
						if (p.PointCount > 2)
							sb.AppendFormat("<polygon points=\"{0}\" fill=\"{1}\" stroke=\"{2}\" stroke-width=\"0.2\"/>\n", Points(p.PathPoints), node.Transparent ? "none" : C(node.EffectiveBrush.MainColor), node.Transparent ? "none" : C(node.EffectivePen.Color));
					}
					string text = node is TableNode ? ((TableNode)node).Caption : node.Text;
					if (!string.IsNullOrEmpty(text))
						sb.AppendFormat("<text x=\"{0}\" y=\"{1}\" font-size=\"3\" text-anchor=\"middle\" fill=\"{2}\">{3}</text>\n", F(node.Bounds.X + node.Bounds.Width / 2), F(node is TableNode ? node.Bounds.Y + 4 : node.Bounds.Y + node.Bounds.Height / 2 + 1), C(node.EffectiveTextBrush.MainColor), System.Security.SecurityElement.Escape(text));
				}
				var link = item as DiagramLink;
				if (link != null)
					sb.AppendFormat("<polyline points=\"{0}\" fill=\"none\" stroke=\"{1}\" stroke-width=\"0.3\"/>\n", Points(link.ControlPoints.ToArray()), C(link.EffectivePen.Color));
			}
			sb.Append("</svg>\n");
			File.WriteAllText(fileName, sb.ToString());
		}
	}

	public class PdfExporter
	{
		/// <summary>Writes a one-page PDF holding a picture of the diagram at 4 pixels per unit.</summary>
		public void Export(Diagram diagram, string fileName)
		{
			RectangleF b = diagram.Bounds;
			int w = Math.Max(1, (int)(b.Width * 4)), h = Math.Max(1, (int)(b.Height * 4));
			byte[] jpeg;
			using (var bmp = new Bitmap(w, h))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.ScaleTransform(w / b.Width, h / b.Height);
					g.TranslateTransform(-b.X, -b.Y);
					Painter.DrawDiagram(g, diagram, b, true);
				}
				using (var m = new MemoryStream()) { bmp.Save(m, ImageFormat.Jpeg); jpeg = m.ToArray(); }
			}
			float pw = b.Width / 25.4f * 72, ph = b.Height / 25.4f * 72;
			var inv = CultureInfo.InvariantCulture;
			string content = string.Format(inv, "q {0:0.##} 0 0 {1:0.##} 0 0 cm /Im0 Do Q", pw, ph);
			var objects = new List<byte[]>
			{
				Encoding.ASCII.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"),
				Encoding.ASCII.GetBytes("<< /Type /Pages /Kids [3 0 R] /Count 1 >>"),
				Encoding.ASCII.GetBytes(string.Format(inv, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>", pw, ph)),
				Concat(Encoding.ASCII.GetBytes(string.Format(inv, "<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n", w, h, jpeg.Length)), jpeg, Encoding.ASCII.GetBytes("\nendstream")),
				Encoding.ASCII.GetBytes(string.Format(inv, "<< /Length {0} >>\nstream\n{1}\nendstream", content.Length, content))
			};
			using (var s = File.Create(fileName))
			{
				var offsets = new List<long>();
				Write(s, "%PDF-1.4\n");
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(s.Position);
					Write(s, (i + 1) + " 0 obj\n");
					s.Write(objects[i], 0, objects[i].Length);
					Write(s, "\nendobj\n");
				}
				long xref = s.Position;
				Write(s, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long o in offsets) Write(s, o.ToString("D10") + " 00000 n \n");
				Write(s, "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			}
		}

		static void Write(Stream s, string text) { byte[] b = Encoding.ASCII.GetBytes(text); s.Write(b, 0, b.Length); }
		static byte[] Concat(params byte[][] parts) { var m = new MemoryStream(); foreach (byte[] p in parts) m.Write(p, 0, p.Length); return m.ToArray(); }
	}

	public class VisioExporter
	{
		internal const string Ns = "http://schemas.microsoft.com/visio/2003/core";

		public void Export(Diagram diagram, string fileName)
		{
			var doc = new XmlDocument();
			XmlElement root = doc.CreateElement("VisioDocument", Ns);
			doc.AppendChild(root);
			XmlElement shapes = Add(Add(Add(root, "Pages"), "Page"), "Shapes");
			XmlElement connects = Add((XmlElement)shapes.ParentNode, "Connects");
			var ids = new Dictionary<DiagramNode, int>();
			float top = diagram.Bounds.Bottom;
			Func<float, string> inch = v => (v / 25.4f).ToString("0.####", CultureInfo.InvariantCulture);
			foreach (DiagramNode n in diagram.Nodes)
			{
				ids[n] = ids.Count + 1;
				XmlElement s = Add(shapes, "Shape");
				s.SetAttribute("ID", ids[n].ToString());
				s.SetAttribute("NameU", n is TableNode ? "Table" : n is ShapeNode ? ((ShapeNode)n).Shape.Id : n.GetType().Name);
				XmlElement x = Add(s, "XForm");
				Add(x, "PinX").InnerText = inch(n.Bounds.X + n.Bounds.Width / 2);
				Add(x, "PinY").InnerText = inch(top - n.Bounds.Y - n.Bounds.Height / 2);
				Add(x, "Width").InnerText = inch(n.Bounds.Width);
				Add(x, "Height").InnerText = inch(n.Bounds.Height);
				Add(s, "Text").InnerText = n is TableNode ? ((TableNode)n).Caption : n.Text;
			}
			int id = ids.Count;
			foreach (DiagramLink l in diagram.Links)
			{
				if (!ids.ContainsKey(l.Origin) || !ids.ContainsKey(l.Destination)) continue;
				XmlElement s = Add(shapes, "Shape");
				s.SetAttribute("ID", (++id).ToString());
				s.SetAttribute("NameU", "Dynamic connector");
				Add(s, "Text").InnerText = l.Text;
				foreach (var end in new[] { new { Cell = "BeginX", Node = l.Origin }, new { Cell = "EndX", Node = l.Destination } })
				{
					XmlElement c = Add(connects, "Connect");
					c.SetAttribute("FromSheet", id.ToString());
					c.SetAttribute("FromCell", end.Cell);
					c.SetAttribute("ToSheet", ids[end.Node].ToString());
				}
			}
			doc.Save(fileName);
		}

		static XmlElement Add(XmlElement parent, string name)
		{
			XmlElement e = parent.OwnerDocument.CreateElement(name, Ns);
			parent.AppendChild(e);
			return e;
		}
	}
}

namespace MindFusion.Diagramming.Import
{
	public class VisioImporter
	{
		/// <summary>Adds the shapes and connectors of every page of a .vdx file to the diagram.</summary>
		public void ImportAllPages(string fileName, Diagram diagram)
		{
			var doc = new XmlDocument { XmlResolver = null };
			doc.Load(fileName);
			var ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("v", Export.VisioExporter.Ns);
			var inv = CultureInfo.InvariantCulture;
			float offsetY = 0;
			foreach (XmlElement page in doc.SelectNodes("//v:Page", ns))
			{
				var nodes = new Dictionary<string, DiagramNode>();
				var links = new Dictionary<string, DiagramNode[]>();
				float maxY = 0;
				foreach (XmlElement s in page.SelectNodes("v:Shapes/v:Shape", ns))
				{
					XmlNode pin = s.SelectSingleNode("v:XForm/v:PinX", ns);
					if (pin == null) { links[s.GetAttribute("ID")] = new DiagramNode[2]; continue; }
					Func<string, float> f = n => { XmlNode x = s.SelectSingleNode("v:XForm/v:" + n, ns); return x != null ? float.Parse(x.InnerText, inv) * 25.4f : 0; };
					float w = f("Width"), h = f("Height");
					ShapeNode node = diagram.Factory.CreateShapeNode(f("PinX") - w / 2, 0, w, h);
					node.Tag = f("PinY");
					node.Shape = Shape.FromId(s.GetAttribute("NameU")) ?? Shapes.Rectangle;
					XmlNode t = s.SelectSingleNode("v:Text", ns);
					if (t != null) node.Text = t.InnerText;
					nodes[s.GetAttribute("ID")] = node;
					maxY = Math.Max(maxY, f("PinY") + h / 2);
				}
				foreach (DiagramNode n in nodes.Values)
				{
					float pinY = (float)n.Tag;
					n.Tag = null;
					n.Move(n.Bounds.X, offsetY + maxY - pinY - n.Bounds.Height / 2);
				}
				foreach (XmlElement c in page.SelectNodes("v:Connects/v:Connect", ns))
				{
					DiagramNode[] ends;
					DiagramNode to;
					if (links.TryGetValue(c.GetAttribute("FromSheet"), out ends) && nodes.TryGetValue(c.GetAttribute("ToSheet"), out to))
						ends[c.GetAttribute("FromCell") == "EndX" ? 1 : 0] = to;
				}
				foreach (DiagramNode[] ends in links.Values)
					if (ends[0] != null && ends[1] != null) diagram.Factory.CreateDiagramLink(ends[0], ends[1]);
				offsetY += maxY + 10;
			}
			diagram.Invalidate();
		}
	}
}
