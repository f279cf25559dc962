// Stand-in for the component library's diagram items: the item base classes, links, groups and
// collections. Plain, written from the callers: items hold what they are given, paint a plain
// picture of themselves and hit-test by the geometry they paint.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using Brush = MindFusion.Drawing.Brush;
using Pen = MindFusion.Drawing.Pen;

namespace MindFusion.Diagramming
{
	/// <summary>Base of nodes and links.</summary>
	public abstract class DiagramItem
	{
		object tag;
		bool locked, visible = true;
		Pen pen;
		Brush brush, textBrush, shadowBrush;
		Font font;
		CustomDraw customDraw;
		string text = "", toolTip = "";

		public Diagram Parent { get; internal set; }
		public object Tag { get { return tag; } set { tag = value; } }
		public object Id { get; set; }
		public int ZIndex { get { return Parent == null ? 0 : Parent.ZOrder.IndexOf(this); } set { if (Parent != null) Parent.SetZIndex(this, value); } }
		public bool Locked { get { return locked; } set { locked = value; Repaint(); } }
		public virtual bool Visible { get { return visible; } set { visible = value; Repaint(); } }
		public virtual string Text { get { return text; } set { text = value ?? ""; Repaint(); } }
		public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; } }
		public Pen Pen { get { return pen; } set { pen = value; Repaint(); } }
		public Brush Brush { get { return brush; } set { brush = value; Repaint(); } }
		public Brush TextBrush { get { return textBrush; } set { textBrush = value; Repaint(); } }
		public Brush ShadowBrush { get { return shadowBrush; } set { shadowBrush = value; Repaint(); } }
		public Font Font { get { return font; } set { font = value; Repaint(); } }
		public CustomDraw CustomDraw { get { return customDraw; } set { customDraw = value; Repaint(); } }
		public float ShadowOffsetX { get; set; } = 1;
		public float ShadowOffsetY { get; set; } = 1;
		public Group SubordinateGroup { get; internal set; }

		public bool Selected
		{
			get { return Parent != null && Parent.Selection.Contains(this); }
			set
			{
				if (Parent == null) return;
				if (value) Parent.Selection.AddItem(this); else Parent.Selection.RemoveItem(this);
			}
		}

		/// <summary>The style the item's own style, the theme and the diagram fall back to.</summary>
		internal abstract Style GetStyle();
		internal abstract Style ThemeStyle(Theme theme);
		internal abstract Style DiagramDefaultStyle(Diagram d);

		internal T Lookup<T>(Func<Style, T> get) where T : class
		{
			T v = GetStyle() != null ? get(GetStyle()) : null;
			if (v == null && Parent != null && Parent.Theme != null && ThemeStyle(Parent.Theme) != null) v = get(ThemeStyle(Parent.Theme));
			if (v == null && Parent != null && DiagramDefaultStyle(Parent) != null) v = get(DiagramDefaultStyle(Parent));
			return v;
		}

		public virtual Brush EffectiveBrush { get { return brush ?? Lookup(s => s.Brush) ?? new MindFusion.Drawing.SolidBrush(DefaultColor); } }
		internal virtual Color DefaultColor { get { return Color.LightSteelBlue; } }
		public virtual Brush EffectiveTextBrush { get { return textBrush ?? Lookup(s => s.TextBrush) ?? new MindFusion.Drawing.SolidBrush(Color.Black); } }
		public virtual Brush EffectiveShadowBrush { get { return shadowBrush ?? Lookup(s => s.ShadowBrush) ?? new MindFusion.Drawing.SolidBrush(Color.FromArgb(60, Color.Black)); } }
		public virtual Pen EffectivePen
		{
			get
			{
				if (pen != null) return pen;
				Brush stroke = Lookup(s => s.Stroke);
				Style st = GetStyle();
				double w = st != null && !double.IsNaN(st.StrokeThickness) ? st.StrokeThickness : 0;
				return new Pen(stroke != null ? stroke.MainColor : Color.Black, (float)w);
			}
		}
		public virtual Font EffectiveFont
		{
			get
			{
				MeasureUnit unit = Parent != null ? Parent.MeasureUnit : MeasureUnit.Millimeter;
				if (font != null) return Painter.WorldFont(font, unit);
				Style s = GetStyle();
				Style t = Parent != null && Parent.Theme != null ? ThemeStyle(Parent.Theme) : null;
				DiagramStyle d = Parent != null ? Parent.DiagramStyle : new DiagramStyle();
				string family = s?.FontFamily ?? t?.FontFamily ?? d.FontFamily ?? "Microsoft Sans Serif";
				float size = s != null && s.FontSize > 0 ? s.FontSize : t != null && t.FontSize > 0 ? t.FontSize : d.FontSize > 0 ? d.FontSize : 3;
				GraphicsUnit fu = s != null && s.FontSize > 0 ? s.FontUnit : d.FontUnit;
				FontStyle fs = s != null && s.FontStyle.HasValue ? s.FontStyle.Value : d.FontStyle ?? FontStyle.Regular;
				return Painter.WorldFont(Painter.GetFont(family, size, fs, fu), unit);
			}
		}

		public abstract RectangleF GetBounds();
		internal abstract void Draw(Graphics g, bool shadow);
		internal abstract bool HitTest(PointF point, float tolerance);
		internal abstract void Offset(float dx, float dy);

		public void Repaint() { if (Parent != null) Parent.Invalidate(); }
		internal virtual void OnAdded() { }
		internal virtual void OnRemoved() { }

		/// <summary>Writes the item's state; derived items add theirs.</summary>
		protected internal virtual void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			context.WriteTag(element, this, tag);
			element.SetAttribute("Text", text);
			if (toolTip.Length > 0) element.SetAttribute("ToolTip", toolTip);
			if (locked) element.SetAttribute("Locked", "true");
			if (!visible) element.SetAttribute("Visible", "false");
			if (customDraw != CustomDraw.None) element.SetAttribute("CustomDraw", customDraw.ToString());
			context.WriteBrush(element, "Brush", brush);
			context.WriteBrush(element, "TextBrush", textBrush);
			context.WriteBrush(element, "ShadowBrush", shadowBrush);
			context.WritePen(element, "Pen", pen);
			context.WriteFont(element, "Font", font);
		}

		protected internal virtual void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			tag = context.ReadTag(element, this);
			text = element.GetAttribute("Text");
			toolTip = element.GetAttribute("ToolTip");
			locked = element.GetAttribute("Locked") == "true";
			visible = element.GetAttribute("Visible") != "false";
			customDraw = context.ReadEnum(element, "CustomDraw", CustomDraw.None);
			brush = context.ReadBrush(element, "Brush");
			textBrush = context.ReadBrush(element, "TextBrush");
			shadowBrush = context.ReadBrush(element, "ShadowBrush");
			pen = context.ReadPen(element, "Pen");
			font = context.ReadFont(element, "Font");
		}
	}

	/// <summary>Base of all nodes: a rectangle in the diagram that links connect.</summary>
	public abstract class DiagramNode : DiagramItem
	{
		RectangleF bounds = new RectangleF(0, 0, 20, 20);
		bool transparent, expanded = true;
		float rotation;

		public virtual RectangleF Bounds
		{
			get { return bounds; }
			set
			{
				RectangleF old = bounds;
				bounds = value;
				if (old != value) OnBoundsChanged(old);
			}
		}

		public void SetBounds(RectangleF r, bool a, bool b) { Bounds = r; }
		public override RectangleF GetBounds() { return bounds; }
		public void Move(float x, float y) { Bounds = new RectangleF(x, y, bounds.Width, bounds.Height); }
		public void Resize(float w, float h) { Bounds = new RectangleF(bounds.X, bounds.Y, w, h); }

		public bool Transparent { get { return transparent; } set { transparent = value; Repaint(); } }
		public float RotationAngle { get { return rotation; } set { rotation = value; Repaint(); } }
		public Group MasterGroup { get; internal set; }
		public AdjustmentHandles EnabledHandles { get; set; } = DefaultHandles;
		internal const AdjustmentHandles DefaultHandles = AdjustmentHandles.All & ~AdjustmentHandles.Rotate;
		public HandlesStyle HandlesStyle { get; set; }
		public AnchorPattern AnchorPattern { get; set; }
		public bool Obstacle { get; set; } = true;
		public bool Expandable { get; set; }
		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (expanded == value) return;
				expanded = value;
				if (Parent != null) Parent.SetSubtreeVisible(this, value);
			}
		}
		public LayoutTraits LayoutTraits { get; } = new LayoutTraits();
		public ContainerNode Container { get; internal set; }

		public DiagramLinkCollection IncomingLinks
		{
			get
			{
				var result = new DiagramLinkCollection();
				if (Parent != null) foreach (DiagramLink l in Parent.Links) if (l.Destination == this) result.Add(l);
				return result;
			}
		}

		public DiagramLinkCollection OutgoingLinks
		{
			get
			{
				var result = new DiagramLinkCollection();
				if (Parent != null) foreach (DiagramLink l in Parent.Links) if (l.Origin == this) result.Add(l);
				return result;
			}
		}

		public DiagramLinkCollection GetAllLinks()
		{
			var result = IncomingLinks;
			foreach (DiagramLink l in OutgoingLinks) if (!result.Contains(l)) result.Add(l);
			return result;
		}

		/// <summary>Attaches this node to <paramref name="node"/>'s group, at one of its corners or sides.</summary>
		public void AttachTo(DiagramNode node, AttachToNode position)
		{
			if (Parent == null) return;
			Group g = node.SubordinateGroup ?? Parent.Factory.CreateGroup(node);
			g.AttachToSide(this, position);
		}

		public void Detach() { if (MasterGroup != null) MasterGroup.Detach(this); }

		protected virtual void OnBoundsChanged(RectangleF old)
		{
			if (SubordinateGroup != null) SubordinateGroup.OnMainItemChanged(old, bounds);
			if (Parent != null)
			{
				foreach (DiagramLink l in GetAllLinks()) l.UpdateEnds(this, old);
				Parent.OnItemBoundsChanged(this);
			}
			Repaint();
		}

		internal override void Offset(float dx, float dy) { Bounds = new RectangleF(bounds.X + dx, bounds.Y + dy, bounds.Width, bounds.Height); }

		/// <summary>The outline painted for the node, in diagram coordinates.</summary>
		public virtual GraphicsPath GetOutline()
		{
			var p = new GraphicsPath();
			p.AddRectangle(bounds);
			return p;
		}

		/// <summary>Where a line from outside towards the centre first crosses the node's frame.</summary>
		public virtual PointF GetIntersection(PointF outside)
		{
			return Painter.RectIntersection(bounds, outside);
		}

		internal override bool HitTest(PointF point, float tolerance)
		{
			RectangleF r = bounds;
			r.Inflate(tolerance, tolerance);
			return r.Contains(point);
		}

		internal override Style GetStyle() { return null; }
		internal override Style ThemeStyle(Theme theme) { return theme.ShapeNodeStyle; }
		internal override Style DiagramDefaultStyle(Diagram d) { return d.ShapeNodeStyle; }

		/// <summary>Paints the shadow and the node and, for custom drawn nodes, raises DrawNode.</summary>
		internal override void Draw(Graphics g, bool shadow)
		{
			if (shadow)
			{
				if (Transparent || CustomDraw == CustomDraw.Full && Parent != null)
				{
					if (CustomDraw == CustomDraw.Full && Parent != null)
						Parent.RaiseDrawNode(g, this, new RectangleF(bounds.X + ShadowOffsetX, bounds.Y + ShadowOffsetY, bounds.Width, bounds.Height), true);
					return;
				}
				using (GraphicsPath p = GetOutline())
				using (var m = new Matrix())
				using (System.Drawing.Brush b = EffectiveShadowBrush.CreateGdiBrush(bounds))
				{
					m.Translate(ShadowOffsetX, ShadowOffsetY);
					p.Transform(m);
					g.FillPath(b, p);
				}
				return;
			}
			if (CustomDraw != CustomDraw.Full) DrawContent(g);
			if (CustomDraw != CustomDraw.None && Parent != null) Parent.RaiseDrawNode(g, this, bounds, false);
		}

		/// <summary>Paints the node's own picture.</summary>
		protected internal virtual void DrawContent(Graphics g)
		{
			using (GraphicsPath p = GetOutline())
				Painter.FillAndFrame(g, p, this, bounds);
			Painter.DrawText(g, Text, EffectiveFont, EffectiveTextBrush, bounds, Painter.CenterFormat);
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			element.SetAttribute("Bounds", XmlPersistContext.FormatRect(bounds));
			if (transparent) element.SetAttribute("Transparent", "true");
			if (rotation != 0) element.SetAttribute("Rotation", XmlPersistContext.F(rotation));
			if (EnabledHandles != DefaultHandles) element.SetAttribute("EnabledHandles", ((int)EnabledHandles).ToString());
			if (HandlesStyle != HandlesStyle.SquareHandles) element.SetAttribute("HandlesStyle", HandlesStyle.ToString());
			if (Expandable) element.SetAttribute("Expandable", "true");
			if (!expanded) element.SetAttribute("Expanded", "false");
			LayoutTraits.Save(element, context);
			AnchorPattern.Save(element, context, AnchorPattern);
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			bounds = XmlPersistContext.ParseRect(element.GetAttribute("Bounds"));
			transparent = element.GetAttribute("Transparent") == "true";
			rotation = context.ReadFloat(element, "Rotation", 0);
			EnabledHandles = (AdjustmentHandles)(int)context.ReadFloat(element, "EnabledHandles", (int)DefaultHandles);
			HandlesStyle = context.ReadEnum(element, "HandlesStyle", HandlesStyle.SquareHandles);
			Expandable = element.GetAttribute("Expandable") == "true";
			expanded = element.GetAttribute("Expanded") != "false";
			LayoutTraits.Load(element, context);
			AnchorPattern = AnchorPattern.Load(element);
		}
	}

	/// <summary>Layout hints kept per node.</summary>
	public class LayoutTraits
	{
		readonly Dictionary<object, object> values = new Dictionary<object, object>();
		public bool Contains(object key) { return values.ContainsKey(key); }
		public object this[object key]
		{
			get { object v; return values.TryGetValue(key, out v) ? v : null; }
			set { values[key] = value; }
		}
		public void Remove(object key) { values.Remove(key); }

		internal void Save(XmlElement element, XmlPersistContext context)
		{
			foreach (var kv in values)
				if (kv.Value is int)
				{
					XmlElement t = context.AddChild(element, "Trait");
					t.SetAttribute("Key", kv.Key.ToString());
					t.SetAttribute("Value", kv.Value.ToString());
				}
		}

		internal void Load(XmlElement element, XmlPersistContext context)
		{
			values.Clear();
			foreach (XmlElement t in element.SelectNodes("Trait"))
			{
				object key = t.GetAttribute("Key");
				if ((string)key == Layout.HierarchicalLayoutTraits.LayerIndex.ToString()) key = Layout.HierarchicalLayoutTraits.LayerIndex;
				values[key] = int.Parse(t.GetAttribute("Value"));
			}
		}
	}

	/// <summary>Points of a link.</summary>
	public class PointCollection : List<PointF>
	{
		public PointCollection() { }
		public PointCollection(IEnumerable<PointF> points) : base(points) { }
		public PointCollection(int count) : base(new PointF[count]) { }
	}

	/// <summary>A connection point on a node, in percents of its bounds.</summary>
	public class AnchorPoint
	{
		public AnchorPoint(float x, float y) : this(x, y, true, true, Color.Black, 0) { }
		public AnchorPoint(float x, float y, bool allowIncoming, bool allowOutgoing, Color color, int markStyle)
		{
			X = x; Y = y; AllowIncoming = allowIncoming; AllowOutgoing = allowOutgoing; Color = color; MarkStyle = markStyle;
		}
		public float X { get; set; }
		public float Y { get; set; }
		public bool AllowIncoming { get; set; }
		public bool AllowOutgoing { get; set; }
		public Color Color { get; set; }
		public int MarkStyle { get; set; }
		public AnchorPoint Clone() { return (AnchorPoint)MemberwiseClone(); }
	}

	public class AnchorPattern
	{
		public AnchorPattern(AnchorPoint[] points) { Points = new List<AnchorPoint>(points ?? new AnchorPoint[0]); }
		public List<AnchorPoint> Points { get; private set; }

		internal static void Save(XmlElement element, XmlPersistContext context, AnchorPattern pattern)
		{
			if (pattern == null) return;
			foreach (AnchorPoint a in pattern.Points)
			{
				XmlElement e = context.AddChild(element, "Anchor");
				e.SetAttribute("At", XmlPersistContext.FormatPoint(new PointF(a.X, a.Y)));
				e.SetAttribute("In", a.AllowIncoming ? "true" : "false");
				e.SetAttribute("Out", a.AllowOutgoing ? "true" : "false");
				e.SetAttribute("Color", a.Color.ToArgb().ToString());
				e.SetAttribute("Mark", a.MarkStyle.ToString());
			}
		}

		internal static AnchorPattern Load(XmlElement element)
		{
			XmlNodeList list = element.SelectNodes("Anchor");
			if (list.Count == 0) return null;
			var points = new List<AnchorPoint>();
			foreach (XmlElement e in list)
			{
				PointF at = XmlPersistContext.ParsePoint(e.GetAttribute("At"));
				points.Add(new AnchorPoint(at.X, at.Y, e.GetAttribute("In") != "false", e.GetAttribute("Out") != "false",
					Color.FromArgb(int.Parse(e.GetAttribute("Color"))), int.Parse(e.GetAttribute("Mark"))));
			}
			return new AnchorPattern(points.ToArray());
		}
	}

	/// <summary>A collection that tells its owner when items come and go.</summary>
	public class ItemCollection<T> : Collection<T>
	{
		internal Action<T> Added, Removed;
		public ItemCollection() { }
		public ItemCollection(IEnumerable<T> items) { foreach (T t in items) Add(t); }
		public void AddRange(IEnumerable<T> items) { foreach (T t in items) Add(t); }
		public T[] ToArray() { var a = new T[Count]; CopyTo(a, 0); return a; }
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			if (Added != null) Added(item);
		}
		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			if (Removed != null) Removed(item);
		}
		protected override void ClearItems()
		{
			while (Count > 0) RemoveItem(Count - 1);
		}
	}

	public class DiagramNodeCollection : ItemCollection<DiagramNode>
	{
		public DiagramNodeCollection() { }
		public DiagramNodeCollection(IEnumerable<DiagramNode> nodes) : base(nodes) { }
	}

	public class DiagramLinkCollection : ItemCollection<DiagramLink>
	{
		public DiagramLinkCollection() { }
		public DiagramLinkCollection(IEnumerable<DiagramLink> links) : base(links) { }
	}

	public class DiagramItemCollection : ItemCollection<DiagramItem>
	{
		public DiagramItemCollection() { }
		public DiagramItemCollection(IEnumerable<DiagramItem> items) : base(items) { }
	}

	public class GroupCollection : ItemCollection<Group> { }

	/// <summary>A main item and the nodes that follow it when it moves or resizes.</summary>
	public class Group
	{
		enum Kind { Corner, Side, LinkPoint, Proportional }

		class Attachment
		{
			public DiagramNode Node;
			public Kind Kind;
			public int Index;
			public PointF Offset;
		}

		readonly List<Attachment> attachments = new List<Attachment>();
		bool visible = true;

		public Group(Diagram diagram) { Parent = diagram; }
		public Diagram Parent { get; internal set; }
		public DiagramItem MainItem { get; internal set; }
		public object Tag { get; set; }

		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (MainItem != null) MainItem.Visible = value;
				foreach (Attachment a in attachments) a.Node.Visible = value;
			}
		}

		public DiagramNodeCollection AttachedNodes
		{
			get
			{
				var c = new DiagramNodeCollection();
				foreach (Attachment a in attachments) c.Add(a.Node);
				return c;
			}
		}

		PointF Anchor(Kind kind, int index)
		{
			var node = MainItem as DiagramNode;
			if (kind == Kind.LinkPoint)
			{
				var link = MainItem as DiagramLink;
				return link == null || link.ControlPoints.Count == 0 ? PointF.Empty : link.ControlPoints[Math.Min(index, link.ControlPoints.Count - 1)];
			}
			if (node == null) return PointF.Empty;
			RectangleF r = node.Bounds;
			if (kind == Kind.Corner)
				switch (index) { case 1: return new PointF(r.Right, r.Top); case 2: return new PointF(r.Right, r.Bottom); case 3: return new PointF(r.Left, r.Bottom); default: return r.Location; }
			switch ((AttachToNode)index)
			{
				case AttachToNode.TopCenter: return new PointF(r.X + r.Width / 2, r.Top);
				case AttachToNode.TopRight: return new PointF(r.Right, r.Top);
				case AttachToNode.MiddleRight: return new PointF(r.Right, r.Y + r.Height / 2);
				case AttachToNode.BottomRight: return new PointF(r.Right, r.Bottom);
				case AttachToNode.BottomCenter: return new PointF(r.X + r.Width / 2, r.Bottom);
				case AttachToNode.BottomLeft: return new PointF(r.Left, r.Bottom);
				case AttachToNode.MiddleLeft: return new PointF(r.Left, r.Y + r.Height / 2);
				default: return r.Location;
			}
		}

		bool Attach(DiagramNode node, Kind kind, int index)
		{
			if (node == null || node == MainItem) return false;
			if (node.MasterGroup != null) node.MasterGroup.Detach(node);
			PointF a = Anchor(kind, index);
			attachments.Add(new Attachment { Node = node, Kind = kind, Index = index, Offset = new PointF(node.Bounds.X - a.X, node.Bounds.Y - a.Y) });
			node.MasterGroup = this;
			return true;
		}

		public bool AttachToCorner(DiagramNode node, int corner) { return Attach(node, Kind.Corner, corner); }
		public bool AttachToLinkPoint(DiagramNode node, int point) { return Attach(node, Kind.LinkPoint, point); }
		internal bool AttachToSide(DiagramNode node, AttachToNode side) { return Attach(node, Kind.Side, (int)side); }

		public void Detach(DiagramNode node)
		{
			attachments.RemoveAll(a => a.Node == node);
			if (node.MasterGroup == this) node.MasterGroup = null;
		}

		internal void DetachAll()
		{
			foreach (Attachment a in attachments) a.Node.MasterGroup = null;
			attachments.Clear();
		}

		/// <summary>Moves the attached nodes after the main item moved.</summary>
		internal void OnMainItemChanged(RectangleF oldBounds, RectangleF newBounds)
		{
			foreach (Attachment a in attachments.ToArray())
			{
				PointF p = Anchor(a.Kind, a.Index);
				RectangleF r = a.Node.Bounds;
				a.Node.Bounds = new RectangleF(p.X + a.Offset.X, p.Y + a.Offset.Y, r.Width, r.Height);
			}
		}

		internal void Save(XmlElement element, XmlPersistContext context)
		{
			element.SetAttribute("Main", context.IdOf(MainItem));
			if (!visible) element.SetAttribute("Visible", "false");
			context.WriteTag(element, this, Tag);
			foreach (Attachment a in attachments)
			{
				XmlElement e = context.AddChild(element, "Attach");
				e.SetAttribute("Node", context.IdOf(a.Node));
				e.SetAttribute("Kind", a.Kind.ToString());
				e.SetAttribute("Index", a.Index.ToString());
				e.SetAttribute("Offset", XmlPersistContext.FormatPoint(a.Offset));
			}
		}

		internal void Load(XmlElement element, XmlPersistContext context)
		{
			visible = element.GetAttribute("Visible") != "false";
			Tag = context.ReadTag(element, this);
			foreach (XmlElement e in element.SelectNodes("Attach"))
			{
				var node = context.ItemOf(e.GetAttribute("Node")) as DiagramNode;
				if (node == null) continue;
				Kind kind = (Kind)Enum.Parse(typeof(Kind), e.GetAttribute("Kind"));
				attachments.Add(new Attachment { Node = node, Kind = kind, Index = int.Parse(e.GetAttribute("Index")), Offset = XmlPersistContext.ParsePoint(e.GetAttribute("Offset")) });
				node.MasterGroup = this;
			}
		}
	}
}
