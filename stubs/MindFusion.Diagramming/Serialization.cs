// Stand-in for the component library's diagram persistence, in the stand-in's own plain XML
// format (the same for .fns files, streams and SaveToXml): a <Diagram> element with the diagram's
// settings and styles, then one <Item Class=".."> per node or link in Z order, then <Group>s.
// Tags of simple types are written as <Tag Type="System.Int32">42</Tag>; when the diagram has
// SerializeTag / DeserializeTag handlers they write and read the <Tag> element instead.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using Brush = MindFusion.Drawing.Brush;
using Pen = MindFusion.Drawing.Pen;

namespace MindFusion.Diagramming.Serialization
{
	/// <summary>What the items read and write while a document is saved or loaded.</summary>
	public class XmlPersistContext
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		readonly Dictionary<object, string> ids = new Dictionary<object, string>();
		readonly Dictionary<string, object> items = new Dictionary<string, object>();
		readonly List<Action> afterLoad = new List<Action>();

		public XmlPersistContext(XmlDocument document, Diagram diagram) { XmlDocument = document; Diagram = diagram; }

		public XmlDocument XmlDocument { get; private set; }
		public Diagram Diagram { get; private set; }
		internal EventHandler<SerializeTagEventArgs> SerializeTag, DeserializeTag;
		internal Func<ControlNode, byte[]> SaveControl;
		/// <summary>When set (undo snapshots), tags, images and controls are kept by reference.</summary>
		internal Dictionary<string, object> Objects;

		internal bool KeepRef(XmlElement e, string name, object value)
		{
			if (Objects == null) return false;
			if (value != null) { string id = "r" + Objects.Count; Objects[id] = value; e.SetAttribute(name + "Ref", id); }
			return true;
		}

		internal bool FindRef(XmlElement e, string name, out object value)
		{
			value = null;
			if (Objects == null) return false;
			if (e.HasAttribute(name + "Ref")) value = Objects[e.GetAttribute(name + "Ref")];
			return true;
		}
		internal Action<ControlNode, byte[]> LoadControl;

		public XmlElement AddChild(XmlElement parent, string name)
		{
			XmlElement e = XmlDocument.CreateElement(name);
			parent.AppendChild(e);
			return e;
		}

		internal string IdOf(object item)
		{
			if (item == null) return "";
			string id;
			if (!ids.TryGetValue(item, out id)) { ids[item] = id = (ids.Count + 1).ToString(inv); items[id] = item; }
			return id;
		}

		internal void Map(string id, object item) { items[id] = item; ids[item] = id; }
		internal object ItemOf(string id) { object o; return id != null && items.TryGetValue(id, out o) ? o : null; }
		internal void AfterLoad(Action a) { afterLoad.Add(a); }
		internal void RunAfterLoad() { foreach (Action a in afterLoad) a(); afterLoad.Clear(); }

		static bool Raises(object owner) { return owner is DiagramItem || owner is Group || owner is TreeViewItem; }

		public void WriteTag(XmlElement element, object owner, object tag)
		{
			if (SerializeTag != null && Raises(owner))
			{
				SerializeTag(Diagram, new SerializeTagEventArgs(owner, this, AddChild(element, "Tag")));
				return;
			}
			if (KeepRef(element, "Tag", tag)) return;
			if (tag == null || !(tag is string || tag.GetType().IsPrimitive || tag is DateTime || tag is decimal)) return;
			XmlElement t = AddChild(element, "Tag");
			t.SetAttribute("Type", tag.GetType().FullName);
			t.InnerText = System.Convert.ToString(tag, inv);
		}

		public object ReadTag(XmlElement element, object owner)
		{
			object kept;
			if (FindRef(element, "Tag", out kept)) return kept;
			var t = element.SelectSingleNode("Tag") as XmlElement;
			if (t == null) return null;
			if (DeserializeTag != null && Raises(owner))
				AfterLoad(() => DeserializeTag(Diagram, new SerializeTagEventArgs(owner, this, t)));
			Type type = t.HasAttribute("Type") ? Type.GetType(t.GetAttribute("Type")) : null;
			if (type == null) return null;
			return type == typeof(string) ? t.InnerText : System.Convert.ChangeType(t.InnerText, type, inv);
		}

		public void WriteBrush(XmlElement e, string name, Brush brush) { if (brush != null) e.SetAttribute(name, brush.ToString()); }
		public Brush ReadBrush(XmlElement e, string name) { return e.HasAttribute(name) ? Brush.Parse(e.GetAttribute(name)) : null; }

		public void WritePen(XmlElement e, string name, Pen pen)
		{
			if (pen == null) return;
			e.SetAttribute(name, pen.ToString());
			if (pen.CompoundArray != null) e.SetAttribute(name + "Compound", FormatFloats(pen.CompoundArray));
		}

		public Pen ReadPen(XmlElement e, string name)
		{
			if (!e.HasAttribute(name)) return null;
			var p = new Pen(e.GetAttribute(name));
			if (e.HasAttribute(name + "Compound")) p.CompoundArray = ParseFloats(e.GetAttribute(name + "Compound"));
			return p;
		}

		public void WriteFont(XmlElement e, string name, Font font)
		{
			if (font != null) e.SetAttribute(name, font.FontFamily.Name + ";" + F(font.Size) + ";" + font.Style + ";" + font.Unit);
		}

		public Font ReadFont(XmlElement e, string name)
		{
			if (!e.HasAttribute(name)) return null;
			string[] p = e.GetAttribute(name).Split(';');
			return new Font(p[0], float.Parse(p[1], inv), (FontStyle)Enum.Parse(typeof(FontStyle), p[2]), (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), p[3]));
		}

		public void WriteImage(XmlElement e, string name, Image image)
		{
			if (KeepRef(e, name, image) || image == null) return;
			using (var m = new MemoryStream())
			{
				new Bitmap(image).Save(m, ImageFormat.Png);
				e.SetAttribute(name, System.Convert.ToBase64String(m.ToArray()));
			}
		}

		public Image ReadImage(XmlElement e, string name)
		{
			object kept;
			if (FindRef(e, name, out kept)) return (Image)kept;
			if (!e.HasAttribute(name)) return null;
			return Image.FromStream(new MemoryStream(System.Convert.FromBase64String(e.GetAttribute(name))));
		}

		public float ReadFloat(XmlElement e, string name, float fallback)
		{
			float v;
			return e.HasAttribute(name) && float.TryParse(e.GetAttribute(name), NumberStyles.Float, inv, out v) ? v : fallback;
		}

		public T ReadEnum<T>(XmlElement e, string name, T fallback) where T : struct
		{
			T v;
			return e.HasAttribute(name) && Enum.TryParse(e.GetAttribute(name), out v) ? v : fallback;
		}

		public static string F(float v) { return v.ToString("R", inv); }
		static string FormatFloats(float[] v) { return string.Join(" ", Array.ConvertAll(v, F)); }
		static float[] ParseFloats(string s) { return Array.ConvertAll(s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), x => float.Parse(x, inv)); }
		public static string FormatRect(RectangleF r) { return FormatFloats(new[] { r.X, r.Y, r.Width, r.Height }); }
		public static RectangleF ParseRect(string s) { float[] v = ParseFloats(s); return v.Length == 4 ? new RectangleF(v[0], v[1], v[2], v[3]) : RectangleF.Empty; }
		public static string FormatPoint(PointF p) { return FormatFloats(new[] { p.X, p.Y }); }
		public static PointF ParsePoint(string s) { float[] v = ParseFloats(s); return new PointF(v[0], v[1]); }

		public static string FormatPoints(IEnumerable<PointF> points)
		{
			var parts = new List<string>();
			foreach (PointF p in points) parts.Add(FormatPoint(p));
			return string.Join(";", parts.ToArray());
		}

		public static List<PointF> ParsePoints(string s)
		{
			var result = new List<PointF>();
			foreach (string p in s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) result.Add(ParsePoint(p));
			return result;
		}
	}
}

namespace MindFusion.Diagramming
{
	/// <summary>Writes and reads whole diagrams.</summary>
	internal static class DiagramDocument
	{
		static void Settings(Diagram d, XmlElement e, XmlPersistContext c, bool save)
		{
			Func<string, string, string> attr = (name, value) => { if (save) { e.SetAttribute(name, value); return value; } return e.HasAttribute(name) ? e.GetAttribute(name) : null; };
			string s;
			if ((s = attr("Bounds", XmlPersistContext.FormatRect(d.Bounds))) != null) d.Bounds = XmlPersistContext.ParseRect(s);
			d.MeasureUnit = (MeasureUnit)Enum.Parse(typeof(MeasureUnit), attr("MeasureUnit", d.MeasureUnit.ToString()) ?? "Millimeter");
			d.ShowGrid = (attr("ShowGrid", d.ShowGrid ? "true" : "false") ?? "false") == "true";
			d.LinkShape = c.ReadEnum(e, "LinkShape", save ? d.LinkShape : LinkShape.Polyline); if (save) e.SetAttribute("LinkShape", d.LinkShape.ToString());
			d.LinkHeadShape = c.ReadEnum(e, "LinkHeadShape", save ? d.LinkHeadShape : ArrowHeads.Arrow); if (save) e.SetAttribute("LinkHeadShape", d.LinkHeadShape.ToString());
			d.ShadowsStyle = c.ReadEnum(e, "ShadowsStyle", save ? d.ShadowsStyle : ShadowsStyle.OneLevel); if (save) e.SetAttribute("ShadowsStyle", d.ShadowsStyle.ToString());
			d.ShapeCustomDraw = c.ReadEnum(e, "ShapeCustomDraw", save ? d.ShapeCustomDraw : CustomDraw.None); if (save) e.SetAttribute("ShapeCustomDraw", d.ShapeCustomDraw.ToString());
			d.LinkSegments = (int)float.Parse(attr("LinkSegments", d.LinkSegments.ToString()) ?? "1", CultureInfo.InvariantCulture);
			d.NodesExpandable = (attr("NodesExpandable", d.NodesExpandable ? "true" : "false") ?? "false") == "true";
			d.TableRowHeight = float.Parse(attr("TableRowHeight", XmlPersistContext.F(d.TableRowHeight)) ?? "5", CultureInfo.InvariantCulture);
			d.TableCaptionHeight = float.Parse(attr("TableCaptionHeight", XmlPersistContext.F(d.TableCaptionHeight)) ?? "5", CultureInfo.InvariantCulture);
			d.DefaultShape = Shape.FromId(attr("DefaultShape", d.DefaultShape.Id) ?? "Rectangle") ?? Shapes.Rectangle;
			if (save)
			{
				c.WriteBrush(e, "BackBrush", d.BackBrush);
				if (d.BackgroundImage != null) c.WriteImage(e, "BackgroundImage", d.BackgroundImage);
				d.DiagramStyle.Save(c.AddChild(e, "DiagramStyle"), c);
				d.ShapeNodeStyle.Save(c.AddChild(e, "ShapeNodeStyle"), c);
				d.DiagramLinkStyle.Save(c.AddChild(e, "DiagramLinkStyle"), c);
				d.TableNodeStyle.Save(c.AddChild(e, "TableNodeStyle"), c);
				if (d.Theme != null) c.AddChild(e, "Theme").InnerText = d.Theme.SaveToString();
				return;
			}
			d.BackBrush = c.ReadBrush(e, "BackBrush") ?? new MindFusion.Drawing.SolidBrush(Color.White);
			d.BackgroundImage = c.ReadImage(e, "BackgroundImage");
			XmlElement x;
			d.DiagramStyle = (x = e.SelectSingleNode("DiagramStyle") as XmlElement) != null ? (DiagramStyle)new DiagramStyle().Load(x, c) : new DiagramStyle();
			d.ShapeNodeStyle = (x = e.SelectSingleNode("ShapeNodeStyle") as XmlElement) != null ? (ShapeNodeStyle)new ShapeNodeStyle().Load(x, c) : new ShapeNodeStyle();
			d.DiagramLinkStyle = (x = e.SelectSingleNode("DiagramLinkStyle") as XmlElement) != null ? (DiagramLinkStyle)new DiagramLinkStyle().Load(x, c) : new DiagramLinkStyle();
			d.TableNodeStyle = (x = e.SelectSingleNode("TableNodeStyle") as XmlElement) != null ? (TableNodeStyle)new TableNodeStyle().Load(x, c) : new TableNodeStyle();
			if ((x = e.SelectSingleNode("Theme") as XmlElement) != null) { var t = new Theme(); t.LoadFromString(x.InnerText); d.Theme = t; }
			else d.Theme = null;
		}

		internal static XmlPersistContext Context(Diagram d, XmlDocument doc, Func<ControlNode, byte[]> saveControl, Action<ControlNode, byte[]> loadControl)
		{
			return new XmlPersistContext(doc, d) { SaveControl = saveControl, LoadControl = loadControl };
		}

		internal static void Save(Diagram d, Stream stream, Func<ControlNode, byte[]> saveControl, EventHandler<SerializeTagEventArgs> serializeTag)
		{
			var doc = new XmlDocument();
			XmlPersistContext c = Context(d, doc, saveControl, null);
			c.SerializeTag = serializeTag;
			doc.AppendChild(doc.CreateElement("Diagram"));
			WriteInto(d, doc.DocumentElement, c, d.ZOrder, d.Groups);
			doc.Save(stream);
		}

		internal static void WriteInto(Diagram d, XmlElement root, XmlPersistContext c, IEnumerable<DiagramItem> items, IEnumerable<Group> groups)
		{
			root.SetAttribute("Version", "1");
			Settings(d, root, c, true);
			foreach (DiagramItem item in items)
			{
				XmlElement e = c.AddChild(root, "Item");
				e.SetAttribute("Class", Diagram.ClassIdOf(item.GetType()));
				e.SetAttribute("Id", c.IdOf(item));
				item.SaveToXml(e, c);
			}
			foreach (Group g in groups)
				if (g.MainItem != null) g.Save(c.AddChild(root, "Group"), c);
		}

		internal static void Load(Diagram d, Stream stream, Action<ControlNode, byte[]> loadControl, EventHandler<SerializeTagEventArgs> deserializeTag = null)
		{
			var doc = new XmlDocument { XmlResolver = null };
			doc.Load(stream);
			XmlPersistContext c = Context(d, doc, null, loadControl);
			c.DeserializeTag = deserializeTag;
			d.ClearAll();
			Settings(d, doc.DocumentElement, c, false);
			ReadItems(d, doc.DocumentElement, c, 0, 0);
			d.Invalidate();
		}

		/// <summary>Adds the items and groups of a document element to the diagram, moved by (dx, dy).</summary>
		internal static List<DiagramItem> ReadItems(Diagram d, XmlElement root, XmlPersistContext c, float dx, float dy)
		{
			var elements = new List<XmlElement>();
			var created = new List<DiagramItem>();
			foreach (XmlElement e in root.SelectNodes("Item"))
			{
				Type t = Diagram.ClassOf(e.GetAttribute("Class"));
				if (t == null) continue;
				var ctor = t.GetConstructor(new[] { typeof(Diagram) });
				var item = (DiagramItem)(ctor != null ? ctor.Invoke(new object[] { d }) : Activator.CreateInstance(t));
				item.Parent = d;
				c.Map(e.GetAttribute("Id"), item);
				elements.Add(e);
				created.Add(item);
			}
			for (int i = 0; i < created.Count; i++)
			{
				DiagramItem item = created[i];
				item.LoadFromXml(elements[i], c);
				if (dx != 0 || dy != 0) item.Offset(dx, dy);
				if (item is DiagramNode) d.Nodes.Add((DiagramNode)item);
				else if (item is DiagramLink && ((DiagramLink)item).Origin != null && ((DiagramLink)item).Destination != null) d.Links.Add((DiagramLink)item);
			}
			foreach (XmlElement e in root.SelectNodes("Group"))
			{
				var main = c.ItemOf(e.GetAttribute("Main")) as DiagramItem;
				if (main == null || main.Parent != d) continue;
				Group g = d.Factory.CreateGroup(main);
				g.Load(e, c);
			}
			c.RunAfterLoad();
			return created;
		}
	}
}
