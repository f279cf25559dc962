// Stand-in for the component library's styles, themes and node effects. Plain: a style holds
// brushes, stroke and font values; an item's own value wins over its style, its style over the
// diagram theme, the theme over the diagram's defaults. Themes load from the stand-in's own plain
// XML text: <Theme><ShapeNode Brush=".." Stroke=".." .../><DiagramLink .../><TableNode .../></Theme>.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using Brush = MindFusion.Drawing.Brush;

namespace MindFusion.Diagramming
{
	public class Style
	{
		public Brush Brush { get; set; }
		public Brush Stroke { get; set; }
		public double StrokeThickness { get; set; } = double.NaN;
		public Brush TextBrush { get; set; }
		public Brush ShadowBrush { get; set; }
		public string FontFamily { get; set; }
		public float FontSize { get; set; }
		public GraphicsUnit FontUnit { get; set; } = GraphicsUnit.Point;
		public FontStyle? FontStyle { get; set; }

		internal virtual void Save(XmlElement e, XmlPersistContext c)
		{
			c.WriteBrush(e, "Brush", Brush);
			c.WriteBrush(e, "Stroke", Stroke);
			c.WriteBrush(e, "TextBrush", TextBrush);
			c.WriteBrush(e, "ShadowBrush", ShadowBrush);
			if (!double.IsNaN(StrokeThickness)) e.SetAttribute("StrokeThickness", XmlPersistContext.F((float)StrokeThickness));
			if (FontFamily != null) e.SetAttribute("FontFamily", FontFamily);
			if (FontSize > 0) { e.SetAttribute("FontSize", XmlPersistContext.F(FontSize)); e.SetAttribute("FontUnit", FontUnit.ToString()); }
			if (FontStyle.HasValue) e.SetAttribute("FontStyle", FontStyle.Value.ToString());
		}

		internal virtual Style Load(XmlElement e, XmlPersistContext c)
		{
			Brush = c.ReadBrush(e, "Brush");
			Stroke = c.ReadBrush(e, "Stroke");
			TextBrush = c.ReadBrush(e, "TextBrush");
			ShadowBrush = c.ReadBrush(e, "ShadowBrush");
			StrokeThickness = c.ReadFloat(e, "StrokeThickness", float.NaN);
			if (e.HasAttribute("FontFamily")) FontFamily = e.GetAttribute("FontFamily");
			FontSize = c.ReadFloat(e, "FontSize", 0);
			FontUnit = c.ReadEnum(e, "FontUnit", GraphicsUnit.Point);
			if (e.HasAttribute("FontStyle")) FontStyle = c.ReadEnum(e, "FontStyle", System.Drawing.FontStyle.Regular);
			return this;
		}
	}

	public class ShapeNodeStyle : Style { }
	public class TableNodeStyle : Style { }
	public class ContainerNodeStyle : Style { }

	public class DiagramLinkStyle : Style
	{
		public Brush HeadStroke { get; set; }
		public double HeadStrokeThickness { get; set; } = double.NaN;

		internal override void Save(XmlElement e, XmlPersistContext c)
		{
			base.Save(e, c);
			c.WriteBrush(e, "HeadStroke", HeadStroke);
			if (!double.IsNaN(HeadStrokeThickness)) e.SetAttribute("HeadStrokeThickness", XmlPersistContext.F((float)HeadStrokeThickness));
		}

		internal override Style Load(XmlElement e, XmlPersistContext c)
		{
			base.Load(e, c);
			HeadStroke = c.ReadBrush(e, "HeadStroke");
			HeadStrokeThickness = c.ReadFloat(e, "HeadStrokeThickness", float.NaN);
			return this;
		}
	}

	public class DiagramStyle : Style
	{
		public DiagramStyle() { FontFamily = "Microsoft Sans Serif"; FontSize = 10; FontUnit = GraphicsUnit.Point; }
	}

	/// <summary>Styles for each kind of item, applied to items that set no value of their own.</summary>
	public class Theme
	{
		public ShapeNodeStyle ShapeNodeStyle { get; set; } = new ShapeNodeStyle();
		public DiagramLinkStyle DiagramLinkStyle { get; set; } = new DiagramLinkStyle();
		public TableNodeStyle TableNodeStyle { get; set; } = new TableNodeStyle();
		public ContainerNodeStyle ContainerNodeStyle { get; set; } = new ContainerNodeStyle();
		public Brush BackBrush { get; set; }

		public void LoadFromString(string text)
		{
			var doc = new XmlDocument();
			doc.LoadXml(text);
			var c = new XmlPersistContext(doc, null);
			foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
				switch (e.Name)
				{
					case "ShapeNode": ShapeNodeStyle = (ShapeNodeStyle)new ShapeNodeStyle().Load(e, c); break;
					case "DiagramLink": DiagramLinkStyle = (DiagramLinkStyle)new DiagramLinkStyle().Load(e, c); break;
					case "TableNode": TableNodeStyle = (TableNodeStyle)new TableNodeStyle().Load(e, c); break;
					case "ContainerNode": ContainerNodeStyle = (ContainerNodeStyle)new ContainerNodeStyle().Load(e, c); break;
					case "Diagram": BackBrush = c.ReadBrush(e, "BackBrush"); break;
				}
		}

		public string SaveToString()
		{
			var doc = new XmlDocument();
			var c = new XmlPersistContext(doc, null);
			XmlElement root = doc.CreateElement("Theme");
			doc.AppendChild(root);
			ShapeNodeStyle.Save(c.AddChild(root, "ShapeNode"), c);
			DiagramLinkStyle.Save(c.AddChild(root, "DiagramLink"), c);
			TableNodeStyle.Save(c.AddChild(root, "TableNode"), c);
			ContainerNodeStyle.Save(c.AddChild(root, "ContainerNode"), c);
			c.WriteBrush(c.AddChild(root, "Diagram"), "BackBrush", BackBrush);
			return doc.OuterXml;
		}
	}

	/// <summary>Base of node effects; each paints a plain overlay over a node's outline.</summary>
	public abstract class NodeEffect
	{
		internal NodeEffectCollection Owner;
		internal void Changed() { if (Owner != null && Owner.Changed != null) Owner.Changed(); }
		internal abstract void Apply(Graphics g, GraphicsPath outline, RectangleF bounds);
	}

	/// <summary>A light sheen over the node's upper half (style 1), whole face (2) or lower edge (3).</summary>
	public class GlassEffect : NodeEffect
	{
		GlassEffectType type;
		public GlassEffectType Type { get { return type; } set { type = value; Changed(); } }

		internal override void Apply(Graphics g, GraphicsPath outline, RectangleF r)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			RectangleF band = Type == GlassEffectType.Style1 ? new RectangleF(r.X, r.Y, r.Width, r.Height / 2)
				: Type == GlassEffectType.Style2 ? r : new RectangleF(r.X, r.Y + r.Height * 2 / 3, r.Width, r.Height / 3);
			Region clip = g.Clip;
			g.SetClip(outline, CombineMode.Intersect);
			using (var b = new LinearGradientBrush(RectangleF.Inflate(band, 0, 0.01f), Color.FromArgb(150, Color.White), Color.FromArgb(20, Color.White), 90f))
				g.FillRectangle(b, band);
			g.Clip = clip;
		}
	}

	/// <summary>A translucent light rim inside the node's frame.</summary>
	public class AeroEffect : NodeEffect
	{
		internal override void Apply(Graphics g, GraphicsPath outline, RectangleF r)
		{
			using (var p = new System.Drawing.Pen(Color.FromArgb(120, Color.White), Math.Max(0.5f, Math.Min(r.Width, r.Height) / 12)))
				g.DrawPath(p, outline);
		}
	}

	/// <summary>The diagram's node effects; a change repaints the diagram.</summary>
	public class NodeEffectCollection : Collection<NodeEffect>
	{
		internal Action Changed;
		protected override void InsertItem(int index, NodeEffect item) { item.Owner = this; base.InsertItem(index, item); item.Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); if (Changed != null) Changed(); }
	}

	/// <summary>Marks a diagram as one that paints node effects.</summary>
	public class EffectsProvider { }
}
