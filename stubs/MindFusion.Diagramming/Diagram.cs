// Stand-in for the component library's Diagram: the document that holds nodes, links and groups,
// the selection, default styles and the events the view raises. Plain, written from the callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using Brush = MindFusion.Drawing.Brush;

namespace MindFusion.Diagramming
{
	public class Diagram
	{
		internal readonly List<DiagramItem> ZOrder = new List<DiagramItem>();
		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();
		RectangleF bounds = new RectangleF(0, 0, 210, 297);
		Brush backBrush = new MindFusion.Drawing.SolidBrush(Color.White);
		Theme theme;
		bool showGrid, shadowEffects = true, embossEffects;
		DiagramItem activeItem;

		public Diagram()
		{
			Nodes = new DiagramNodeCollection();
			Nodes.Added = ItemAdded;
			Nodes.Removed = ItemRemoved;
			Links = new DiagramLinkCollection();
			Links.Added = ItemAdded;
			Links.Removed = ItemRemoved;
			Groups = new GroupCollection();
			Groups.Removed = g => { if (g.MainItem != null) g.MainItem.SubordinateGroup = null; g.DetachAll(); };
			Factory = new Factory(this);
			Selection = new Selection(this);
			UndoManager = new UndoManager(this);
			NodeEffects.Changed = Invalidate;
		}

		public DiagramNodeCollection Nodes { get; private set; }
		public DiagramLinkCollection Links { get; private set; }
		public GroupCollection Groups { get; private set; }
		public Factory Factory { get; private set; }
		public Selection Selection { get; private set; }
		public UndoManager UndoManager { get; private set; }
		public DiagramItemCollection Items { get { return new DiagramItemCollection(ZOrder); } }

		public RectangleF Bounds { get { return bounds; } set { bounds = value; Invalidate(); } }
		public Brush BackBrush { get { return backBrush; } set { backBrush = value; Invalidate(); } }
		public Image BackgroundImage { get; set; }
		public Theme Theme { get { return theme; } set { theme = value; Invalidate(); } }
		public bool ShowGrid { get { return showGrid; } set { showGrid = value; Invalidate(); } }
		public float GridSizeX { get; set; } = 4;
		public float GridSizeY { get; set; } = 4;
		public Color GridColor { get; set; } = Color.FromArgb(200, 200, 200);
		public MeasureUnit MeasureUnit { get; set; } = MeasureUnit.Millimeter;
		public DiagramStyle DiagramStyle { get; set; } = new DiagramStyle();
		public ShapeNodeStyle ShapeNodeStyle { get; set; } = new ShapeNodeStyle();
		public DiagramLinkStyle DiagramLinkStyle { get; set; } = new DiagramLinkStyle();
		public TableNodeStyle TableNodeStyle { get; set; } = new TableNodeStyle();
		public Shape DefaultShape { get; set; } = Shapes.Rectangle;
		public LinkShape LinkShape { get; set; }
		public int LinkSegments { get; set; } = 1;
		public Orientation LinkCascadeOrientation { get; set; }
		public ArrowHeads LinkHeadShape { get; set; } = ArrowHeads.Arrow;
		public float LinkHeadShapeSize { get; set; } = 5;
		public bool DynamicLinks { get; set; }
		public bool RouteLinks { get; set; }
		public bool NodesExpandable { get; set; }
		public bool SelectAfterCreate { get; set; } = true;
		public bool ShowDisabledHandles { get; set; } = true;
		public bool AllowSelfLoops { get; set; } = true;
		public CustomDraw ShapeCustomDraw { get; set; }
		public AutoResize AutoResize { get; set; }
		public RestrictToBounds RestrictItemsToBounds { get; set; }
		public HitTestPriority HitTestPriority { get; set; }
		public ShadowsStyle ShadowsStyle { get; set; } = ShadowsStyle.OneLevel;
		public EffectsProvider EffectsProvider { get; set; }
		public NodeEffectCollection NodeEffects { get; } = new NodeEffectCollection();
		public bool EnableShadowEffects { get { return shadowEffects; } set { shadowEffects = value; Invalidate(); } }
		public bool EnableEmbossEffects { get { return embossEffects; } set { embossEffects = value; Invalidate(); } }
		public float TableRowHeight { get; set; } = 5;
		public float TableCaptionHeight { get; set; } = 5;
		public int TableColumnCount { get; set; } = 2;
		public int TableRowCount { get; set; } = 4;
		public object FocusedComponent { get; set; }
		public bool Dirty { get; set; }

		public DiagramItem ActiveItem
		{
			get { return activeItem; }
			set
			{
				if (activeItem == value) return;
				DiagramItem old = activeItem;
				activeItem = value;
				if (old is DiagramNode) RaiseNode(NodeDeactivated, (DiagramNode)old);
				if (old is DiagramLink && LinkDeactivated != null) LinkDeactivated(this, new LinkEventArgs((DiagramLink)old));
				if (value is DiagramNode) RaiseNode(NodeActivated, (DiagramNode)value);
				if (value is DiagramLink && LinkActivated != null) LinkActivated(this, new LinkEventArgs((DiagramLink)value));
				Invalidate();
			}
		}

		public event EventHandler SelectionChanged;
		public event EventHandler<LinkEventArgs> LinkActivated, LinkCreated, LinkDeactivated, LinkClicked, LinkDoubleClicked;
		public event EventHandler<NodeEventArgs> NodeClicked, NodeCreated, NodeActivated, NodeDeactivated, TreeExpanded, TreeCollapsed, NodeDoubleClicked, NodeModified;
		public event EventHandler<DiagramEventArgs> Clicked, DoubleClicked, DrawForeground, DrawBackground;
		public event EventHandler<DrawNodeEventArgs> DrawNode;
		public event EventHandler<DrawLinkEventArgs> DrawLink;
		public event EventHandler<CellValidationEventArgs> CellTextEditing;
		public event EventHandler<NodeValidationEventArgs> NodeDeleting;
		public event EventHandler<LinkValidationEventArgs> LinkCreating;
		public event EventHandler<CellEventArgs> CellClicked, CellDoubleClicked;
		public event EventHandler<SerializeTagEventArgs> SerializeTag, DeserializeTag;

		/// <summary>Set by a view: paints a control node's picture; false lets the node paint a frame.</summary>
		internal Func<Graphics, ControlNode, bool> ControlPainter;

		/// <summary>Raised when the picture changed and views should repaint.</summary>
		internal event EventHandler Repaint;

		public void Invalidate() { if (Repaint != null) Repaint(this, EventArgs.Empty); }
		/// <summary>
		/// The rectangle is ignored and the whole picture is repainted, whereas the library
		/// invalidates only the given area.
		/// </summary>
		public void Invalidate(RectangleF rect) { Invalidate(); }

		void ItemAdded(DiagramItem item)
		{
			item.Parent = this;
			if (!ZOrder.Contains(item)) ZOrder.Add(item);
			var link = item as DiagramLink;
			if (link != null && link.ControlPoints.Count < 2) link.ResetPoints();
			item.OnAdded();
			Invalidate();
		}

		void ItemRemoved(DiagramItem item)
		{
			ZOrder.Remove(item);
			Selection.RemoveItem(item);
			if (activeItem == item) ActiveItem = null;
			var node = item as DiagramNode;
			if (node != null)
			{
				foreach (DiagramLink l in node.GetAllLinks()) Links.Remove(l);
				if (node.MasterGroup != null) node.MasterGroup.Detach(node);
			}
			if (item.SubordinateGroup != null) Groups.Remove(item.SubordinateGroup);
			item.OnRemoved();
			Invalidate();
		}

		internal void SetZIndex(DiagramItem item, int index)
		{
			ZOrder.Remove(item);
			ZOrder.Insert(Math.Max(0, Math.Min(index, ZOrder.Count)), item);
			Invalidate();
		}

		/// <summary>Removes every item and resets the diagram's own settings.</summary>
		public void ClearAll()
		{
			Selection.Clear();
			ActiveItem = null;
			Groups.Clear();
			Links.Clear();
			Nodes.Clear();
			ZOrder.Clear();
			UndoManager.History.Clear();
			Invalidate();
		}

		public DiagramNode FindNode(object tag)
		{
			foreach (DiagramNode n in Nodes) if (object.Equals(n.Tag, tag)) return n;
			return null;
		}

		public Group FindGroup(object tag)
		{
			foreach (Group g in Groups) if (object.Equals(g.Tag, tag)) return g;
			return null;
		}

		/// <summary>The topmost visible item whose painted geometry contains the point.</summary>
		public DiagramItem GetItemAt(PointF point, float tolerance)
		{
			DiagramNode node = GetNodeAt(point, tolerance);
			DiagramLink link = GetLinkAt(point, tolerance);
			if (node == null) return link;
			if (link == null || HitTestPriority == HitTestPriority.NodesBeforeLinks || HitTestPriority == HitTestPriority.Shape) return node;
			return ZOrder.IndexOf(link) > ZOrder.IndexOf(node) ? (DiagramItem)link : node;
		}

		public DiagramNode GetNodeAt(PointF point, float tolerance = 0)
		{
			for (int i = ZOrder.Count - 1; i >= 0; i--)
			{
				var n = ZOrder[i] as DiagramNode;
				if (n != null && n.Visible && n.HitTest(point, tolerance)) return n;
			}
			return null;
		}

		public DiagramLink GetLinkAt(PointF point, float tolerance)
		{
			for (int i = ZOrder.Count - 1; i >= 0; i--)
			{
				var l = ZOrder[i] as DiagramLink;
				if (l != null && l.Visible && l.HitTest(point, tolerance)) return l;
			}
			return null;
		}

		public RectangleF GetContentBounds(bool onlyVisible, bool onlySelected)
		{
			RectangleF r = RectangleF.Empty;
			foreach (DiagramItem item in ZOrder)
			{
				if (onlyVisible && !item.Visible || onlySelected && !item.Selected) continue;
				RectangleF b = item.GetBounds();
				r = r.IsEmpty ? b : RectangleF.Union(r, b);
			}
			return r;
		}

		public void ResizeToFitItems(float margin) { ResizeToFitItems(margin, false); }

		public void ResizeToFitItems(float margin, bool onlyVisible)
		{
			RectangleF r = GetContentBounds(onlyVisible, false);
			if (r.IsEmpty) return;
			r.Inflate(margin, margin);
			Bounds = r;
		}

		/// <summary>Grows the diagram when an item passes its right or bottom edge.</summary>
		internal void OnItemBoundsChanged(DiagramNode node)
		{
			if (AutoResize == AutoResize.None) return;
			RectangleF b = node.Bounds, d = bounds;
			float r = Math.Max(d.Right, b.Right + 5), bt = Math.Max(d.Bottom, b.Bottom + 5);
			float l = AutoResize == AutoResize.AllDirections ? Math.Min(d.Left, b.Left - 5) : d.Left;
			float t = AutoResize == AutoResize.AllDirections ? Math.Min(d.Top, b.Top - 5) : d.Top;
			if (r != d.Right || bt != d.Bottom || l != d.Left || t != d.Top) bounds = RectangleF.FromLTRB(l, t, r, bt);
		}

		/// <summary>Routes every link plainly, see <see cref="DiagramLink.Route"/>.</summary>
		public void RouteAllLinks()
		{
			foreach (DiagramLink l in Links) l.Route();
			Invalidate();
		}

		/// <summary>Shows or hides what hangs below a node through its outgoing links.</summary>
		internal void SetSubtreeVisible(DiagramNode root, bool visible)
		{
			var seen = new HashSet<DiagramNode> { root };
			var stack = new Stack<DiagramNode>();
			stack.Push(root);
			while (stack.Count > 0)
				foreach (DiagramLink l in stack.Pop().OutgoingLinks)
				{
					l.Visible = visible;
					if (l.Destination != null && seen.Add(l.Destination))
					{
						l.Destination.Visible = visible;
						if (!visible || l.Destination.Expanded) stack.Push(l.Destination);
					}
				}
			Invalidate();
		}

		public static void RegisterItemClass(Type itemClass, string classId, int classVersion)
		{
			// The classVersion argument is dropped here, whereas the library keeps the version
			// with the class for serializing its items.
			classes[classId] = itemClass;
		}

		internal static string ClassIdOf(Type t)
		{
			foreach (var kv in classes) if (kv.Value == t) return kv.Key;
			return t.Name;
		}

		internal static Type ClassOf(string id)
		{
			Type t;
			if (classes.TryGetValue(id, out t)) return t;
			return typeof(Diagram).Assembly.GetType("MindFusion.Diagramming." + id);
		}

		// Saving and loading, in the stand-in's own plain XML format (see XmlPersistContext).
		public void SaveToStream(Stream stream) { DiagramDocument.Save(this, stream, null, null); }
		public void LoadFromStream(Stream stream) { DiagramDocument.Load(this, stream, null); }
		/// <summary>
		/// This writes plain XML text like SaveToXml, only without the SerializeTag handler,
		/// whereas the library's Diagram.SaveToFile writes its binary format.
		/// </summary>
		public void SaveToFile(string fileName) { using (Stream s = File.Create(fileName)) SaveToStream(s); }
		public void LoadFromFile(string fileName) { using (Stream s = File.OpenRead(fileName)) LoadFromStream(s); }
		public void SaveToXml(string fileName) { using (Stream s = File.Create(fileName)) DiagramDocument.Save(this, s, null, SerializeTag); }
		public void LoadFromXml(string fileName) { using (Stream s = File.OpenRead(fileName)) DiagramDocument.Load(this, s, null, DeserializeTag); }
		public string SaveToString() { using (var m = new MemoryStream()) { SaveToStream(m); return System.Text.Encoding.UTF8.GetString(m.ToArray()); } }
		public void LoadFromString(string text) { LoadFromStream(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text))); }

		internal EventHandler<SerializeTagEventArgs> SerializeTagHandler { get { return SerializeTag; } }
		internal EventHandler<SerializeTagEventArgs> DeserializeTagHandler { get { return DeserializeTag; } }

		// Raisers used by the view.
		void RaiseNode(EventHandler<NodeEventArgs> h, DiagramNode node) { if (h != null) h(this, new NodeEventArgs(node)); }
		internal void RaiseSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); }
		internal void RaiseNodeCreated(DiagramNode n) { RaiseNode(NodeCreated, n); }
		internal void RaiseNodeModified(DiagramNode n) { RaiseNode(NodeModified, n); }
		internal void RaiseLinkCreated(DiagramLink l) { if (LinkCreated != null) LinkCreated(this, new LinkEventArgs(l)); }
		internal void RaiseNodeClicked(DiagramNode n, MouseButtons b, PointF p) { if (NodeClicked != null) NodeClicked(this, new NodeEventArgs(n, b, p)); }
		internal void RaiseNodeDoubleClicked(DiagramNode n, MouseButtons b, PointF p) { if (NodeDoubleClicked != null) NodeDoubleClicked(this, new NodeEventArgs(n, b, p)); }
		internal void RaiseLinkClicked(DiagramLink l, MouseButtons b, PointF p) { if (LinkClicked != null) LinkClicked(this, new LinkEventArgs(l, b, p)); }
		internal void RaiseLinkDoubleClicked(DiagramLink l, MouseButtons b, PointF p) { if (LinkDoubleClicked != null) LinkDoubleClicked(this, new LinkEventArgs(l, b, p)); }
		internal void RaiseClicked(MouseButtons b, PointF p) { if (Clicked != null) Clicked(this, new DiagramEventArgs(null, b, p)); }
		internal void RaiseDoubleClicked(MouseButtons b, PointF p) { if (DoubleClicked != null) DoubleClicked(this, new DiagramEventArgs(null, b, p)); }
		internal void RaiseTree(DiagramNode n, bool expanded) { RaiseNode(expanded ? TreeExpanded : TreeCollapsed, n); }
		internal void RaiseDrawForeground(Graphics g) { if (DrawForeground != null) DrawForeground(this, new DiagramEventArgs(g, MouseButtons.None, PointF.Empty)); }
		internal void RaiseDrawBackground(Graphics g) { if (DrawBackground != null) DrawBackground(this, new DiagramEventArgs(g, MouseButtons.None, PointF.Empty)); }
		internal void RaiseDrawNode(Graphics g, DiagramNode n, RectangleF r, bool shadow) { if (DrawNode != null) DrawNode(this, new DrawNodeEventArgs(g, n, r, shadow)); }
		internal void RaiseDrawLink(Graphics g, DiagramLink l, bool shadow)
		{
			if (DrawLink == null) return;
			var pts = new PointCollection(l.ControlPoints);
			if (shadow) for (int i = 0; i < pts.Count; i++) pts[i] = new PointF(pts[i].X + l.ShadowOffsetX, pts[i].Y + l.ShadowOffsetY);
			DrawLink(this, new DrawLinkEventArgs(g, l, pts, shadow));
		}
		internal bool ConfirmNodeDeleting(DiagramNode n)
		{
			var e = new NodeValidationEventArgs(n);
			if (NodeDeleting != null) NodeDeleting(this, e);
			return !e.Cancel;
		}
		internal bool ConfirmLinkCreating(DiagramLink l, DiagramNode o, DiagramNode d)
		{
			var e = new LinkValidationEventArgs(l, o, d);
			if (LinkCreating != null) LinkCreating(this, e);
			return !e.Cancel;
		}
		internal bool ConfirmCellEditing(TableNode.Cell cell)
		{
			var e = new CellValidationEventArgs(cell);
			if (CellTextEditing != null) CellTextEditing(this, e);
			return !e.Cancel;
		}
		internal bool RaiseCellClicked(TableNode.Cell cell, MouseButtons b, PointF p, bool twice)
		{
			var e = new CellEventArgs(cell, b, p);
			var h = twice ? CellDoubleClicked : CellClicked;
			if (h != null) h(this, e);
			return e.PreventNodeEvent;
		}
	}

	/// <summary>Creates items with the diagram's defaults and adds them to it.</summary>
	public class Factory
	{
		readonly Diagram diagram;
		internal Factory(Diagram diagram) { this.diagram = diagram; }

		T Add<T>(T node, RectangleF r) where T : DiagramNode
		{
			node.Bounds = r;
			diagram.Nodes.Add(node);
			return node;
		}

		public ShapeNode CreateShapeNode(float x, float y, float width, float height) { return Add(new ShapeNode(diagram), new RectangleF(x, y, width, height)); }
		public ShapeNode CreateShapeNode(RectangleF bounds) { return Add(new ShapeNode(diagram), bounds); }
		public ShapeNode CreateShapeNode(PointF location, SizeF size) { return Add(new ShapeNode(diagram), new RectangleF(location, size)); }
		public ShapeNode CreateShapeNode(float x, float y, float width, float height, Shape shape)
		{
			ShapeNode n = CreateShapeNode(x, y, width, height);
			n.Shape = shape;
			return n;
		}
		public TableNode CreateTableNode(float x, float y, float width, float height) { return Add(new TableNode(diagram), new RectangleF(x, y, width, height)); }
		public TableNode CreateTableNode(RectangleF bounds) { return Add(new TableNode(diagram), bounds); }
		public VisioNode CreateVisioNode(float x, float y, float width, float height) { return Add(new VisioNode(diagram), new RectangleF(x, y, width, height)); }
		public MapNode CreateMapNode(float x, float y, float width, float height, MapContent content)
		{
			MapNode n = Add(new MapNode(diagram), new RectangleF(x, y, width, height));
			n.Content = content;
			return n;
		}

		public DiagramLink CreateDiagramLink(DiagramNode origin, DiagramNode destination)
		{
			var link = new DiagramLink(diagram, origin, destination);
			diagram.Links.Add(link);
			return link;
		}

		public DiagramLink CreateDiagramLink(TableNode origin, int originRow, TableNode destination, int destinationRow)
		{
			var link = new DiagramLink(diagram, origin, destination) { OriginIndex = originRow, DestinationIndex = destinationRow };
			link.ResetPoints();
			diagram.Links.Add(link);
			return link;
		}

		/// <summary>The item's group, created when it has none yet.</summary>
		public Group CreateGroup(DiagramItem mainItem)
		{
			if (mainItem == null) return null;
			if (mainItem.SubordinateGroup != null) return mainItem.SubordinateGroup;
			var g = new Group(diagram) { MainItem = mainItem };
			mainItem.SubordinateGroup = g;
			diagram.Groups.Add(g);
			return g;
		}
	}

	/// <summary>The selected items; nodes and links are read from it as fresh collections.</summary>
	public class Selection
	{
		readonly Diagram diagram;
		readonly List<DiagramItem> items = new List<DiagramItem>();
		internal Selection(Diagram diagram) { this.diagram = diagram; }

		public DiagramItemCollection Items { get { return new DiagramItemCollection(items); } }
		public DiagramNodeCollection Nodes { get { var c = new DiagramNodeCollection(); foreach (DiagramItem i in items) if (i is DiagramNode) c.Add((DiagramNode)i); return c; } }
		public DiagramLinkCollection Links { get { var c = new DiagramLinkCollection(); foreach (DiagramItem i in items) if (i is DiagramLink) c.Add((DiagramLink)i); return c; } }
		public bool Contains(DiagramItem item) { return items.Contains(item); }

		public bool AddItem(DiagramItem item)
		{
			if (item == null || items.Contains(item)) return false;
			items.Add(item);
			diagram.ActiveItem = item;
			diagram.RaiseSelectionChanged();
			diagram.Invalidate();
			return true;
		}

		public void RemoveItem(DiagramItem item)
		{
			if (!items.Remove(item)) return;
			if (diagram.ActiveItem == item) diagram.ActiveItem = items.Count > 0 ? items[items.Count - 1] : null;
			diagram.RaiseSelectionChanged();
			diagram.Invalidate();
		}

		public void Clear()
		{
			if (items.Count == 0 && diagram.ActiveItem == null) return;
			items.Clear();
			diagram.ActiveItem = null;
			diagram.RaiseSelectionChanged();
			diagram.Invalidate();
		}

		public void Toggle(DiagramItem item) { if (Contains(item)) RemoveItem(item); else AddItem(item); }
	}
}
