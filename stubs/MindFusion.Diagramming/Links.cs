// Stand-in for the component library's DiagramLink: a polyline (or cascading / bezier line)
// between two nodes, painted with its head, hit-tested along its segments; routed round the other
// nodes by a plain grid search.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using Brush = MindFusion.Drawing.Brush;
using Pen = MindFusion.Drawing.Pen;

namespace MindFusion.Diagramming
{
	public class DiagramLink : DiagramItem
	{
		DiagramNode origin, destination;
		Pen headPen;
		DiagramLinkStyle style;

		public DiagramLink(Diagram diagram) { Parent = diagram; ControlPoints = new PointCollection(); ApplyDefaults(diagram); }

		public DiagramLink(Diagram diagram, DiagramNode origin, DiagramNode destination) : this(diagram)
		{
			this.origin = origin;
			this.destination = destination;
			SegmentCount = diagram != null && diagram.LinkShape == LinkShape.Cascading ? Math.Max(2, diagram.LinkSegments) : diagram != null ? Math.Max(1, diagram.LinkSegments) : 1;
			ResetPoints();
		}

		void ApplyDefaults(Diagram d)
		{
			if (d == null) return;
			Shape = d.LinkShape;
			HeadShape = d.LinkHeadShape;
			HeadShapeSize = d.LinkHeadShapeSize;
			CascadeOrientation = d.LinkCascadeOrientation;
			Dynamic = d.DynamicLinks;
		}

		public DiagramNode Origin { get { return origin; } set { origin = value; UpdateEnds(null, RectangleF.Empty); } }
		public DiagramNode Destination { get { return destination; } set { destination = value; UpdateEnds(null, RectangleF.Empty); } }
		public int OriginIndex { get; set; } = -1;
		public int DestinationIndex { get; set; } = -1;
		public PointCollection ControlPoints { get; private set; }
		public LinkShape Shape { get; set; }
		public ArrowHeads HeadShape { get; set; } = ArrowHeads.Arrow;
		public ArrowHeads BaseShape { get; set; }
		public float HeadShapeSize { get; set; } = 5;
		public Orientation CascadeOrientation { get; set; }
		public bool Dynamic { get; set; }
		public bool RetainForm { get; set; }
		public Pen HeadPen { get { return headPen; } set { headPen = value; Repaint(); } }
		public DiagramLinkStyle Style { get { return style; } set { style = value; Repaint(); } }

		public int SegmentCount
		{
			get { return Shape == LinkShape.Bezier ? Math.Max(1, (ControlPoints.Count - 1) / 3) : Math.Max(1, ControlPoints.Count - 1); }
			set
			{
				int n = Math.Max(1, value);
				if (Shape == LinkShape.Bezier) n = n * 3;
				if (ControlPoints.Count == n + 1) return;
				PointF a = ControlPoints.Count > 0 ? ControlPoints[0] : PointF.Empty, b = ControlPoints.Count > 0 ? ControlPoints[ControlPoints.Count - 1] : PointF.Empty;
				ControlPoints.Clear();
				for (int i = 0; i <= n; i++) ControlPoints.Add(new PointF(a.X + (b.X - a.X) * i / n, a.Y + (b.Y - a.Y) * i / n));
			}
		}

		internal override Style GetStyle() { return style; }
		internal override Style ThemeStyle(Theme theme) { return theme.DiagramLinkStyle; }
		internal override Style DiagramDefaultStyle(Diagram d) { return d.DiagramLinkStyle; }

		public override Pen EffectivePen
		{
			get
			{
				if (Pen != null) return Pen;
				Brush stroke = Lookup(s => s.Stroke);
				double w = style != null && !double.IsNaN(style.StrokeThickness) ? style.StrokeThickness : Parent != null && !double.IsNaN(Parent.DiagramLinkStyle.StrokeThickness) ? Parent.DiagramLinkStyle.StrokeThickness : 0;
				return new Pen(stroke != null ? stroke.MainColor : Color.Black, (float)w);
			}
		}

		public Pen EffectiveHeadPen
		{
			get
			{
				if (headPen != null) return headPen;
				Brush stroke = style != null ? style.HeadStroke : null;
				if (stroke == null && Parent != null) stroke = Parent.DiagramLinkStyle.HeadStroke;
				if (stroke == null) return EffectivePen;
				double w = style != null && !double.IsNaN(style.HeadStrokeThickness) ? style.HeadStrokeThickness : 0;
				return new Pen(stroke.MainColor, (float)w);
			}
		}

		public override RectangleF GetBounds()
		{
			if (ControlPoints.Count == 0) return RectangleF.Empty;
			float l = float.MaxValue, t = float.MaxValue, r = float.MinValue, b = float.MinValue;
			foreach (PointF p in ControlPoints) { l = Math.Min(l, p.X); t = Math.Min(t, p.Y); r = Math.Max(r, p.X); b = Math.Max(b, p.Y); }
			return RectangleF.FromLTRB(l, t, r, b);
		}

		static PointF Center(RectangleF r) { return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2); }

		/// <summary>Where the link meets a node: the nearest anchor point it may use when the node
		/// (or the table row) has an anchor pattern, else the frame towards the other end.</summary>
		PointF EndPoint(DiagramNode node, int row, PointF towards)
		{
			var table = node as TableNode;
			RectangleF area = table != null && row >= 0 && row < table.RowCount ? table.GetRowBounds(row) : node.Bounds;
			AnchorPattern pattern = table != null && row >= 0 && row < table.RowCount ? table.Rows[row].AnchorPattern : node.AnchorPattern;
			if (pattern != null)
			{
				bool outgoing = node == origin && (node != destination || row == OriginIndex);
				PointF best = PointF.Empty;
				float bestDist = float.MaxValue;
				foreach (AnchorPoint a in pattern.Points)
				{
					if (outgoing ? !a.AllowOutgoing : !a.AllowIncoming) continue;
					var p = new PointF(area.X + area.Width * a.X / 100, area.Y + area.Height * a.Y / 100);
					float d = (p.X - towards.X) * (p.X - towards.X) + (p.Y - towards.Y) * (p.Y - towards.Y);
					if (d < bestDist) { bestDist = d; best = p; }
				}
				if (bestDist < float.MaxValue) return best;
			}
			if (table != null && row >= 0)
			{
				float y = area.Y + area.Height / 2;
				return new PointF(towards.X < area.X + area.Width / 2 ? table.Bounds.Left : table.Bounds.Right, y);
			}
			return node.GetIntersection(towards);
		}

		/// <summary>Places the control points on a fresh straight, cascading or bezier line between the ends.</summary>
		public void ResetPoints()
		{
			if (origin == null || destination == null) return;
			PointF a = Center(origin.Bounds), b = Center(destination.Bounds);
			int n = Math.Max(1, ControlPoints.Count > 1 ? ControlPoints.Count - 1 : SegmentCountDefault());
			ControlPoints.Clear();
			if (Shape == LinkShape.Cascading)
			{
				bool vertical = CascadeOrientation == Orientation.Vertical || CascadeOrientation == Orientation.Auto && Math.Abs(b.Y - a.Y) > Math.Abs(b.X - a.X);
				Elbow(a, b, vertical, Math.Sign(vertical ? b.Y - a.Y : b.X - a.X) >= 0);
				return;
			}
			a = EndPoint(origin, OriginIndex, b);
			b = EndPoint(destination, DestinationIndex, a);
			if (Shape == LinkShape.Bezier) n = 3;
			for (int i = 0; i <= n; i++) ControlPoints.Add(new PointF(a.X + (b.X - a.X) * i / n, a.Y + (b.Y - a.Y) * i / n));
		}

		/// <summary>Adds an orthogonal elbow path from the origin's side to the destination's, with its
		/// bend halfway; <paramref name="forward"/>: the destination lies right of (or below) the origin.</summary>
		void Elbow(PointF a, PointF b, bool vertical, bool forward)
		{
			RectangleF o = origin.Bounds, d = destination.Bounds;
			PointF s = vertical ? new PointF(a.X, forward ? o.Bottom : o.Top) : new PointF(forward ? o.Right : o.Left, a.Y);
			PointF e = vertical ? new PointF(b.X, forward ? d.Top : d.Bottom) : new PointF(forward ? d.Left : d.Right, b.Y);
			ControlPoints.Add(s);
			if (vertical) { float my = (s.Y + e.Y) / 2; ControlPoints.Add(new PointF(s.X, my)); ControlPoints.Add(new PointF(e.X, my)); }
			else { float mx = (s.X + e.X) / 2; ControlPoints.Add(new PointF(mx, s.Y)); ControlPoints.Add(new PointF(mx, e.Y)); }
			ControlPoints.Add(e);
		}

		int SegmentCountDefault() { return Parent != null ? Math.Max(1, Parent.LinkSegments) : 1; }

		/// <summary>Keeps the ends on the nodes after one of them moved.</summary>
		internal void UpdateEnds(DiagramNode moved, RectangleF oldBounds)
		{
			if (origin == null || destination == null) return;
			if (ControlPoints.Count < 2 || Shape == LinkShape.Cascading || (moved != null && origin == destination)) { ResetPoints(); Repaint(); return; }
			int last = ControlPoints.Count - 1;
			if (moved != null && moved.MasterGroup != null && origin.MasterGroup == destination.MasterGroup && !oldBounds.IsEmpty)
			{
				float dx = moved.Bounds.X - oldBounds.X, dy = moved.Bounds.Y - oldBounds.Y;
				if (moved == origin) for (int i = 1; i < last; i++) ControlPoints[i] = new PointF(ControlPoints[i].X + dx / 2, ControlPoints[i].Y + dy / 2);
			}
			if (last == 1 || Shape == LinkShape.Bezier && last == 3 && !RetainForm)
			{
				ResetPoints();
			}
			else
			{
				ControlPoints[0] = EndPoint(origin, OriginIndex, ControlPoints[1]);
				ControlPoints[last] = EndPoint(destination, DestinationIndex, ControlPoints[last - 1]);
			}
			Repaint();
		}

		/// <summary>Routes the link round the other nodes (see <see cref="GridRoute"/>); an orthogonal
		/// elbow path where no way is found.</summary>
		public void Route()
		{
			// This stub ignores the diagram's routing options and always runs its own grid search,
			// with an orthogonal elbow as the fallback; the library's Route follows the settings
			// in the diagram's RoutingOptions.
			if (origin == null || destination == null) return;
			PointF a = Center(origin.Bounds), b = Center(destination.Bounds);
			ControlPoints.Clear();
			List<PointF> way = Parent != null && origin != destination ? GridRoute() : null;
			bool horizontal = Math.Abs(b.X - a.X) >= Math.Abs(b.Y - a.Y);
			if (way != null) ControlPoints.AddRange(way);
			else Elbow(a, b, !horizontal, horizontal ? b.X > a.X : b.Y > a.Y);
			Repaint();
		}

		/// <summary>A plain grid search: the grid's lines run along the nodes' edges, the other visible
		/// nodes kept a margin off (not those under an end, nor those holding another node: lanes and
		/// backgrounds); the cheapest way (length, plus a cost for each bend) from a side's middle of the
		/// origin to one of the destination, or null.</summary>
		List<PointF> GridRoute()
		{
			RectangleF o = origin.Bounds, d = destination.Bounds;
			float m = Math.Min(Math.Min(o.Width, o.Height), Math.Min(d.Width, d.Height)) / 4, bend = 4 * m;
			if (m <= 0) return null;
			var blocks = new List<RectangleF> { o, d };
			foreach (DiagramNode n in Parent.Nodes)
			{
				RectangleF r = n.Bounds;
				r.Inflate(m, m);
				if (n != origin && n != destination && n.Visible && !r.Contains(Center(o)) && !r.Contains(Center(d))
					&& !Parent.Nodes.Any(k => k != n && n.Bounds.Contains(k.Bounds))) blocks.Add(r);
			}
			// Sides 0-3: right, bottom, left, top; a side's outward direction has its number.
			Func<RectangleF, int, float, PointF> side = (r, i, off) => new PointF(
				i == 0 ? r.Right + off : i == 2 ? r.Left - off : r.X + r.Width / 2, i == 1 ? r.Bottom + off : i == 3 ? r.Top - off : r.Y + r.Height / 2);
			var xs = new SortedSet<float>();
			var ys = new SortedSet<float>();
			foreach (RectangleF r in blocks) { xs.Add(r.Left); xs.Add(r.Right); ys.Add(r.Top); ys.Add(r.Bottom); }
			for (int i = 0; i < 4; i++) foreach (RectangleF r in new[] { o, d }) { xs.Add(side(r, i, m).X); ys.Add(side(r, i, m).Y); }
			float[] X = xs.ToArray(), Y = ys.ToArray();
			int nx = X.Length, ny = Y.Length;
			int[] dx = { 1, 0, -1, 0 }, dy = { 0, 1, 0, -1 };
			// Whether the step from grid point (i, j) to (i + 1, j), or to (i, j + 1), passes inside a node.
			bool[,] across = new bool[nx, ny], down = new bool[nx, ny];
			foreach (RectangleF r in blocks)
			{
				int a = Array.BinarySearch(X, r.Left), b = Array.BinarySearch(X, r.Right), c = Array.BinarySearch(Y, r.Top), e = Array.BinarySearch(Y, r.Bottom);
				for (int i = a; i <= b; i++)
					for (int j = c; j <= e; j++)
					{
						if (i < b && j > c && j < e) across[i, j] = true;
						if (j < e && i > a && i < b) down[i, j] = true;
					}
			}
			var cost = new float[nx * ny * 4];
			var prev = new int[cost.Length];
			for (int k = 0; k < cost.Length; k++) { cost[k] = float.MaxValue; prev[k] = -1; }
			// A*: a way's cost so far plus at least what remains, the distance to the margin round the destination.
			var queue = new SortedSet<Tuple<float, int>>();
			Func<int, float> rest = id => Math.Max(0, Math.Abs(X[id / 4 / ny] - Center(d).X) - d.Width / 2 - m) + Math.Max(0, Math.Abs(Y[id / 4 % ny] - Center(d).Y) - d.Height / 2 - m);
			Func<PointF, int, int> state = (p, dir) => ((Array.BinarySearch(X, p.X) * ny) + Array.BinarySearch(Y, p.Y)) * 4 + dir;
			int[] exits = Enumerable.Range(0, 4).Select(i => state(side(d, i, m), 0) / 4).ToArray();
			for (int i = 0; i < 4; i++) { int s = state(side(o, i, m), i); cost[s] = m; queue.Add(Tuple.Create(m + rest(s), s)); }
			int best = -1, bestSide = 0;
			float bestCost = float.MaxValue;
			while (queue.Count > 0 && queue.Min.Item1 < bestCost)
			{
				Tuple<float, int> top = queue.Min;
				queue.Remove(top);
				int id = top.Item2, dir = id % 4, ix = id / 4 / ny, iy = id / 4 % ny;
				if (top.Item1 > cost[id] + rest(id)) continue;
				// The way ends outside a side of the destination, then goes in, against that side's outward direction.
				int at = Array.IndexOf(exits, id / 4);
				float end = at < 0 ? float.MaxValue : cost[id] + (dir != (at + 2) % 4 ? bend : 0);
				if (end < bestCost) { bestCost = end; best = id; bestSide = at; }
				for (int nd = 0; nd < 4; nd++)
				{
					int jx = ix + dx[nd], jy = iy + dy[nd];
					if (nd == (dir + 2) % 4 || jx < 0 || jy < 0 || jx >= nx || jy >= ny) continue;
					if (nd % 2 == 0 ? across[Math.Min(ix, jx), iy] : down[ix, Math.Min(iy, jy)]) continue;
					int next = (jx * ny + jy) * 4 + nd;
					float c = cost[id] + Math.Abs(X[jx] - X[ix]) + Math.Abs(Y[jy] - Y[iy]) + (nd != dir ? bend : 0);
					if (c < cost[next]) { cost[next] = c; prev[next] = id; queue.Add(Tuple.Create(c + rest(next), next)); }
				}
			}
			if (best < 0) return null;
			var points = new List<PointF> { side(d, bestSide, 0) };
			for (int k = best; k >= 0; k = prev[k])
			{
				points.Add(new PointF(X[k / 4 / ny], Y[k / 4 % ny]));
				if (prev[k] < 0) points.Add(side(o, k % 4, 0));
			}
			points.Reverse();
			// Only the bends are kept.
			var way = new List<PointF>();
			foreach (PointF p in points)
				if (way.Count >= 2 && (way[way.Count - 2].X == p.X && way[way.Count - 1].X == p.X || way[way.Count - 2].Y == p.Y && way[way.Count - 1].Y == p.Y))
					way[way.Count - 1] = p;
				else way.Add(p);
			return way;
		}

		internal override void Offset(float dx, float dy)
		{
			for (int i = 0; i < ControlPoints.Count; i++) ControlPoints[i] = new PointF(ControlPoints[i].X + dx, ControlPoints[i].Y + dy);
		}

		internal GraphicsPath GetPath()
		{
			var p = new GraphicsPath();
			if (ControlPoints.Count < 2) return p;
			if (Shape == LinkShape.Bezier && (ControlPoints.Count - 1) % 3 == 0) p.AddBeziers(ControlPoints.ToArray());
			else if (Shape == LinkShape.Spline) p.AddCurve(ControlPoints.ToArray());
			else p.AddLines(ControlPoints.ToArray());
			return p;
		}

		internal override bool HitTest(PointF point, float tolerance)
		{
			for (int i = 0; i + 1 < ControlPoints.Count; i++)
				if (Painter.DistanceToSegment(point, ControlPoints[i], ControlPoints[i + 1]) <= tolerance) return true;
			return false;
		}

		internal override void Draw(Graphics g, bool shadow)
		{
			if (ControlPoints.Count < 2) return;
			if (shadow)
			{
				if (CustomDraw == CustomDraw.Full && Parent != null) Parent.RaiseDrawLink(g, this, true);
				return;
			}
			if (CustomDraw != CustomDraw.Full)
			{
				using (System.Drawing.Pen p = EffectivePen.CreateGdiPen())
				using (GraphicsPath path = GetPath())
					g.DrawPath(p, path);
				int n = ControlPoints.Count;
				Pen head = EffectiveHeadPen;
				Brush headFill = Lookup(s => s.Brush) ?? new MindFusion.Drawing.SolidBrush(head.Color);
				Painter.DrawHead(g, HeadShape, ControlPoints[n - 2], ControlPoints[n - 1], HeadShapeSize, head, headFill);
				Painter.DrawHead(g, BaseShape, ControlPoints[1], ControlPoints[0], HeadShapeSize, head, headFill);
				if (Text.Length > 0)
				{
					int m = (n - 1) / 2;
					PointF c = new PointF((ControlPoints[m].X + ControlPoints[m + 1].X) / 2, (ControlPoints[m].Y + ControlPoints[m + 1].Y) / 2);
					Painter.DrawText(g, Text, EffectiveFont, EffectiveTextBrush, new RectangleF(c.X - 30, c.Y - 8, 60, 8), Painter.BottomFormat);
				}
			}
			if (CustomDraw != CustomDraw.None && Parent != null) Parent.RaiseDrawLink(g, this, false);
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			element.SetAttribute("Origin", context.IdOf(origin));
			element.SetAttribute("Destination", context.IdOf(destination));
			if (OriginIndex >= 0) element.SetAttribute("OriginIndex", OriginIndex.ToString());
			if (DestinationIndex >= 0) element.SetAttribute("DestinationIndex", DestinationIndex.ToString());
			element.SetAttribute("Points", XmlPersistContext.FormatPoints(ControlPoints));
			element.SetAttribute("Shape", Shape.ToString());
			element.SetAttribute("HeadShape", HeadShape.ToString());
			if (BaseShape != ArrowHeads.None) element.SetAttribute("BaseShape", BaseShape.ToString());
			element.SetAttribute("HeadSize", XmlPersistContext.F(HeadShapeSize));
			context.WritePen(element, "HeadPen", headPen);
			if (style != null) style.Save(context.AddChild(element, "Style"), context);
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			origin = context.ItemOf(element.GetAttribute("Origin")) as DiagramNode;
			destination = context.ItemOf(element.GetAttribute("Destination")) as DiagramNode;
			OriginIndex = (int)context.ReadFloat(element, "OriginIndex", -1);
			DestinationIndex = (int)context.ReadFloat(element, "DestinationIndex", -1);
			ControlPoints.Clear();
			ControlPoints.AddRange(XmlPersistContext.ParsePoints(element.GetAttribute("Points")));
			Shape = context.ReadEnum(element, "Shape", LinkShape.Polyline);
			HeadShape = context.ReadEnum(element, "HeadShape", ArrowHeads.Arrow);
			BaseShape = context.ReadEnum(element, "BaseShape", ArrowHeads.None);
			HeadShapeSize = context.ReadFloat(element, "HeadSize", 5);
			headPen = context.ReadPen(element, "HeadPen");
			var st = element.SelectSingleNode("Style") as XmlElement;
			style = st != null ? (DiagramLinkStyle)new DiagramLinkStyle().Load(st, context) : null;
			if (ControlPoints.Count < 2) ResetPoints();
		}
	}
}
