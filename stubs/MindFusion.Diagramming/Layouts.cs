// Stand-in for the component library's automatic layouts. Layout engines stay plain here: each
// arranges the diagram's free nodes (those not attached to a group) in the simplest real way its
// name gives: trees and layered graphs by levels, force-directed ones by a short spring
// simulation, grids, circles and rows; links are then reset to straight, cascading or routed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using MindFusion.Layout;

namespace MindFusion.Diagramming.Layout
{
	public static class HierarchicalLayoutTraits
	{
		public static readonly object LayerIndex = "LayerIndex";
	}

	public class LayoutStatistics
	{
		public int EdgeCrossingsFound { get; set; }
	}

	/// <summary>Shared parts of the layouts: the graph to arrange and the placing of layers.</summary>
	public abstract class Layout
	{
		public LayoutProgress Progress { get; set; }
		public bool KeepGroupLayout { get; set; }
		public MultipleGraphsPlacement MultipleGraphsPlacement { get; set; }
		public SizeF Margins { get; set; } = new SizeF(5, 5);
		public DiagramNode Root { get; set; }
		public Orientation Orientation { get; set; } = Orientation.Vertical;
		public float LayerDistance { get; set; } = 15;
		public float NodeDistance { get; set; } = 10;
		public Anchoring Anchoring { get; set; }

		public abstract bool Arrange(Diagram diagram);
		/// <summary>
		/// The items argument is ignored in this stub, so every free node of the diagram is
		/// arranged. In the library, this overload arranges only the items passed to it.
		/// </summary>
		public bool Arrange(Diagram diagram, DiagramItemCollection items) { return Arrange(diagram); }

		protected void Report(int current, int total) { if (Progress != null) Progress(current, total); }

		protected static List<DiagramNode> Nodes(Diagram d)
		{
			var list = new List<DiagramNode>();
			foreach (DiagramNode n in d.Nodes) if (n.Visible && n.MasterGroup == null && n.Container == null) list.Add(n);
			return list;
		}

		protected static DiagramNode Free(DiagramNode n)
		{
			while (n != null && n.MasterGroup != null && n.MasterGroup.MainItem is DiagramNode) n = (DiagramNode)n.MasterGroup.MainItem;
			return n;
		}

		/// <summary>The arranged nodes' neighbours through visible links, following link direction or not.</summary>
		protected static Dictionary<DiagramNode, List<DiagramNode>> Edges(Diagram d, List<DiagramNode> nodes, bool directed)
		{
			var e = new Dictionary<DiagramNode, List<DiagramNode>>();
			foreach (DiagramNode n in nodes) e[n] = new List<DiagramNode>();
			foreach (DiagramLink l in d.Links)
			{
				DiagramNode a = Free(l.Origin), b = Free(l.Destination);
				if (a == null || b == null || a == b || !e.ContainsKey(a) || !e.ContainsKey(b)) continue;
				if (!e[a].Contains(b)) e[a].Add(b);
				if (!directed && !e[b].Contains(a)) e[b].Add(a);
			}
			return e;
		}

		/// <summary>The same neighbours with every link turned round.</summary>
		protected static Dictionary<DiagramNode, List<DiagramNode>> Reversed(Dictionary<DiagramNode, List<DiagramNode>> edges, List<DiagramNode> nodes)
		{
			var rev = new Dictionary<DiagramNode, List<DiagramNode>>();
			foreach (DiagramNode n in nodes) rev[n] = new List<DiagramNode>();
			foreach (var kv in edges) foreach (DiagramNode s in kv.Value) rev[s].Add(kv.Key);
			return rev;
		}

		protected static PointF Center(DiagramNode n) { return new PointF(n.Bounds.X + n.Bounds.Width / 2, n.Bounds.Y + n.Bounds.Height / 2); }
		protected static void MoveCenter(DiagramNode n, float x, float y) { n.Move(x - n.Bounds.Width / 2, y - n.Bounds.Height / 2); }

		/// <summary>Longest-path layers from the roots (nodes with no incoming links), cycles cut.</summary>
		protected static List<List<DiagramNode>> Layers(Diagram d, List<DiagramNode> nodes, DiagramNode root)
		{
			var succ = Edges(d, nodes, true);
			var indeg = new Dictionary<DiagramNode, int>();
			foreach (DiagramNode n in nodes) indeg[n] = 0;
			foreach (var kv in succ) foreach (DiagramNode s in kv.Value) indeg[s]++;
			var level = new Dictionary<DiagramNode, int>();
			var order = new List<DiagramNode>();
			var state = new Dictionary<DiagramNode, int>();
			Action<DiagramNode> visit = null;
			visit = n =>
			{
				state[n] = 1;
				foreach (DiagramNode s in succ[n]) if (!state.ContainsKey(s)) visit(s);
				state[n] = 2;
				order.Insert(0, n);
			};
			if (root != null && succ.ContainsKey(root)) visit(root);
			foreach (DiagramNode n in nodes) if (indeg[n] == 0 && !state.ContainsKey(n)) visit(n);
			foreach (DiagramNode n in nodes) if (!state.ContainsKey(n)) visit(n);
			var pos = new Dictionary<DiagramNode, int>();
			for (int i = 0; i < order.Count; i++) pos[order[i]] = i;
			foreach (DiagramNode n in order)
			{
				if (!level.ContainsKey(n)) level[n] = 0;
				foreach (DiagramNode s in succ[n])
					if (pos[s] > pos[n]) level[s] = Math.Max(level.ContainsKey(s) ? level[s] : 0, level[n] + 1);
			}
			var layers = new List<List<DiagramNode>>();
			foreach (DiagramNode n in order)
			{
				while (layers.Count <= level[n]) layers.Add(new List<DiagramNode>());
				layers[level[n]].Add(n);
			}
			return layers;
		}

		/// <summary>Orders each layer by its nodes' parents' places (one barycenter sweep).</summary>
		protected static void Sweep(Diagram d, List<DiagramNode> nodes, List<List<DiagramNode>> layers)
		{
			var pred = Reversed(Edges(d, nodes, true), nodes);
			for (int i = 1; i < layers.Count; i++)
			{
				var prev = layers[i - 1];
				var key = new Dictionary<DiagramNode, float>();
				for (int j = 0; j < layers[i].Count; j++)
				{
					DiagramNode n = layers[i][j];
					float sum = 0; int k = 0;
					foreach (DiagramNode p in pred[n]) { int at = prev.IndexOf(p); if (at >= 0) { sum += at; k++; } }
					key[n] = k > 0 ? sum / k : j;
				}
				layers[i].Sort((a, b) => key[a].CompareTo(key[b]));
			}
		}

		/// <summary>Places layers one after another along the orientation, each layer's nodes side by side.</summary>
		protected void PlaceLayers(Diagram d, List<List<DiagramNode>> layers, bool centered, bool reverse)
		{
			bool vertical = Orientation == Orientation.Vertical;
			var breadth = new List<float>();
			float widest = 0;
			foreach (var layer in layers)
			{
				float b = 0;
				foreach (DiagramNode n in layer) b += (vertical ? n.Bounds.Width : n.Bounds.Height) + NodeDistance;
				breadth.Add(b - NodeDistance);
				widest = Math.Max(widest, b - NodeDistance);
			}
			float along = vertical ? d.Bounds.Y + Margins.Height : d.Bounds.X + Margins.Width;
			int done = 0, total = 0;
			foreach (var layer in layers) total += layer.Count;
			for (int li = 0; li < layers.Count; li++)
			{
				int i = reverse ? layers.Count - 1 - li : li;
				float depth = 0;
				foreach (DiagramNode n in layers[i]) depth = Math.Max(depth, vertical ? n.Bounds.Height : n.Bounds.Width);
				float across = (vertical ? d.Bounds.X + Margins.Width : d.Bounds.Y + Margins.Height) + (centered ? (widest - breadth[i]) / 2 : 0);
				foreach (DiagramNode n in layers[i])
				{
					RectangleF r = n.Bounds;
					if (vertical) { n.Move(across, along + (depth - r.Height) / 2); across += r.Width + NodeDistance; }
					else { n.Move(along + (depth - r.Width) / 2, across); across += r.Height + NodeDistance; }
					Report(++done, total);
				}
				along += depth + LayerDistance;
			}
		}

		protected static void ResetLinks(Diagram d, LinkShape shape, int segments)
		{
			foreach (DiagramLink l in d.Links)
			{
				l.Shape = shape;
				l.ControlPoints.Clear();
				l.SegmentCount = segments;
				l.ResetPoints();
			}
			d.Invalidate();
		}

		protected static int Crossings(Diagram d)
		{
			var links = new List<DiagramLink>(d.Links);
			int count = 0;
			for (int i = 0; i < links.Count; i++)
				for (int j = i + 1; j < links.Count; j++)
				{
					PointCollection a = links[i].ControlPoints, b = links[j].ControlPoints;
					if (a.Count < 2 || b.Count < 2 || links[i].Origin == links[j].Origin || links[i].Destination == links[j].Destination || links[i].Origin == links[j].Destination || links[i].Destination == links[j].Origin) continue;
					if (Cross(a[0], a[a.Count - 1], b[0], b[b.Count - 1])) count++;
				}
			return count;
		}

		static bool Cross(PointF a, PointF b, PointF c, PointF e)
		{
			Func<PointF, PointF, PointF, float> side = (p, q, r) => (q.X - p.X) * (r.Y - p.Y) - (q.Y - p.Y) * (r.X - p.X);
			return side(a, b, c) * side(a, b, e) < 0 && side(c, e, a) * side(c, e, b) < 0;
		}
	}

	public enum Anchoring { Ignore, Keep, Reassign }

	public class TreeLayout : Layout
	{
		public TreeLayout() { LevelDistance = 15; NodeDistance = 10; }

		public TreeLayout(DiagramNode root, TreeLayoutType type, bool reversedLinks, TreeLayoutLinkType linkType, TreeLayoutDirections direction,
			float levelDistance, float nodeDistance, bool keepRootPosition, SizeF margins, bool keepGroupLayout)
		{
			Root = root; Type = type; ReversedLinks = reversedLinks; LinkType = linkType; Direction = direction;
			LevelDistance = levelDistance; NodeDistance = nodeDistance; KeepRootPosition = keepRootPosition; Margins = margins; KeepGroupLayout = keepGroupLayout;
		}

		public TreeLayoutType Type { get; set; } = TreeLayoutType.Centered;
		public TreeLayoutLinkType LinkType { get; set; }
		public TreeLayoutDirections Direction { get; set; } = TreeLayoutDirections.TopToBottom;
		public TreeLayoutBalance Balance { get; set; }
		public float LevelDistance { get; set; }
		public bool KeepRootPosition { get; set; }
		public bool ReversedLinks { get; set; }

		public override bool Arrange(Diagram d)
		{
			List<DiagramNode> nodes = Nodes(d);
			if (nodes.Count == 0) return false;
			var succ = Edges(d, nodes, true);
			if (ReversedLinks)
				succ = Reversed(succ, nodes);
			var hasParent = new HashSet<DiagramNode>();
			foreach (var kv in succ) foreach (DiagramNode s in kv.Value) hasParent.Add(s);
			var roots = new List<DiagramNode>();
			if (Root != null && succ.ContainsKey(Root)) roots.Add(Root);
			foreach (DiagramNode n in nodes) if (!hasParent.Contains(n) && !roots.Contains(n)) roots.Add(n);
			var children = new Dictionary<DiagramNode, List<DiagramNode>>();
			var seen = new HashSet<DiagramNode>();
			var queue = new Queue<DiagramNode>();
			Action<DiagramNode> enqueue = r => { if (seen.Add(r)) { children[r] = new List<DiagramNode>(); queue.Enqueue(r); } };
			Action walk = () =>
			{
				while (queue.Count > 0)
				{
					DiagramNode n = queue.Dequeue();
					foreach (DiagramNode s in succ[n])
						if (!seen.Contains(s)) { enqueue(s); children[n].Add(s); }
					if (Balance == TreeLayoutBalance.Reversed) children[n].Reverse();
				}
			};
			foreach (DiagramNode r in roots) enqueue(r);
			walk();
			// Nodes reached from no root (on cycles) start trees of their own.
			foreach (DiagramNode n in nodes) if (!seen.Contains(n)) { roots.Add(n); enqueue(n); walk(); }
			PointF rootPos = roots.Count > 0 ? Center(roots[0]) : PointF.Empty;
			bool horizontal = (Direction & (TreeLayoutDirections.LeftToRight | TreeLayoutDirections.RightToLeft)) != 0;
			bool flip = (Direction & (TreeLayoutDirections.BottomToTop | TreeLayoutDirections.RightToLeft)) != 0;
			float offset = 0;
			int done = 0;
			foreach (DiagramNode r in roots)
			{
				var pos = new Dictionary<DiagramNode, PointF>();
				if (Type == TreeLayoutType.Radial) Radial(r, children, pos, 0, (float)(2 * Math.PI), 0);
				else Place(r, children, pos, 0, 0, horizontal);
				// The tree's extent counts the nodes' edges, so that its first nodes start at the margins.
				bool swap = horizontal && Type != TreeLayoutType.Radial;
				float minA = float.MaxValue, minB = float.MaxValue, maxA = float.MinValue, maxB = float.MinValue;
				foreach (var kv in pos)
				{
					float halfA = (swap ? kv.Key.Bounds.Height : kv.Key.Bounds.Width) / 2, halfB = (swap ? kv.Key.Bounds.Width : kv.Key.Bounds.Height) / 2;
					minA = Math.Min(minA, kv.Value.X - halfA); maxA = Math.Max(maxA, kv.Value.X + halfA); minB = Math.Min(minB, kv.Value.Y - halfB); maxB = Math.Max(maxB, kv.Value.Y + halfB);
				}
				bool side = MultipleGraphsPlacement != MultipleGraphsPlacement.Vertical;
				foreach (var kv in pos)
				{
					float a = kv.Value.X - minA, b = flip ? maxB - kv.Value.Y : kv.Value.Y - minB;
					if (side) a += offset; else b += offset;
					float x = swap ? b : a, y = swap ? a : b;
					MoveCenter(kv.Key, d.Bounds.X + Margins.Width + x, d.Bounds.Y + Margins.Height + y);
					Report(++done, nodes.Count);
				}
				offset += (side ? maxA - minA : maxB - minB) + NodeDistance * 2 + 20;
			}
			if (KeepRootPosition && roots.Count > 0)
			{
				PointF now = Center(roots[0]);
				foreach (DiagramNode n in nodes) n.Offset(rootPos.X - now.X, rootPos.Y - now.Y);
			}
			ResetLinks(d, LinkType == TreeLayoutLinkType.Default ? LinkShape.Polyline : LinkType == TreeLayoutLinkType.Rounded ? LinkShape.Bezier : LinkShape.Cascading, 1);
			return true;
		}

		float Extent(DiagramNode n, bool horizontal) { return horizontal ? n.Bounds.Height : n.Bounds.Width; }

		/// <summary>Places a subtree with its top-left corner at (a, b); returns its breadth.</summary>
		float Place(DiagramNode n, Dictionary<DiagramNode, List<DiagramNode>> children, Dictionary<DiagramNode, PointF> pos, float a, float b, bool horizontal)
		{
			float own = Extent(n, horizontal), depth = horizontal ? n.Bounds.Width : n.Bounds.Height, span = 0;
			foreach (DiagramNode c in children[n])
				span += Place(c, children, pos, a + span, b + depth / 2 + LevelDistance + (horizontal ? c.Bounds.Width : c.Bounds.Height) / 2, horizontal) + NodeDistance;
			span = Math.Max(own, span - (children[n].Count > 0 ? NodeDistance : 0));
			float at = Type == TreeLayoutType.Cascading ? a + own / 2 : a + span / 2;
			pos[n] = new PointF(at, b);
			return span;
		}

		int Leaves(DiagramNode n, Dictionary<DiagramNode, List<DiagramNode>> children)
		{
			int c = 0;
			foreach (DiagramNode s in children[n]) c += Leaves(s, children);
			return Math.Max(1, c);
		}

		void Radial(DiagramNode n, Dictionary<DiagramNode, List<DiagramNode>> children, Dictionary<DiagramNode, PointF> pos, float start, float span, int level)
		{
			float rr = level * (LevelDistance + 10), mid = start + span / 2;
			pos[n] = level == 0 ? PointF.Empty : new PointF(rr * (float)Math.Cos(mid), rr * (float)Math.Sin(mid));
			int total = Leaves(n, children);
			foreach (DiagramNode c in children[n])
			{
				float part = span * Leaves(c, children) / total;
				Radial(c, children, pos, start, part, level + 1);
				start += part;
			}
		}
	}

	/// <summary>Layers by longest path, ordered by one barycenter sweep.</summary>
	public class LayeredLayout : Layout
	{
		public bool SplitLayers { get; set; }
		public float LinksCompactFactor { get; set; } = 1;
		public LayeredLayoutLinkType LinkType { get; set; }
		public int TimeLimit { get; set; }
		protected virtual bool Centered { get { return true; } }
		protected virtual LinkShape Links { get { return LinkType == LayeredLayoutLinkType.Cascading ? LinkShape.Cascading : LinkShape.Polyline; } }

		protected virtual List<List<DiagramNode>> MakeLayers(Diagram d, List<DiagramNode> nodes) { return Layers(d, nodes, Root); }

		public override bool Arrange(Diagram d)
		{
			List<DiagramNode> nodes = Nodes(d);
			if (nodes.Count == 0) return false;
			List<List<DiagramNode>> layers = MakeLayers(d, nodes);
			Sweep(d, nodes, layers);
			PlaceLayers(d, layers, Centered, false);
			ResetLinks(d, Links, 1);
			return true;
		}
	}

	public class FlowchartLayout : LayeredLayout
	{
		public bool IgnoreRepeatingLinks { get; set; }
		protected override LinkShape Links { get { return LinkShape.Cascading; } }
	}

	/// <summary>Layers given by each node's LayerIndex trait where set.</summary>
	public class HierarchicalLayout : LayeredLayout
	{
		protected override List<List<DiagramNode>> MakeLayers(Diagram d, List<DiagramNode> nodes)
		{
			List<List<DiagramNode>> layers = Layers(d, nodes, Root);
			var result = new List<List<DiagramNode>>();
			for (int i = 0; i < layers.Count; i++)
				foreach (DiagramNode n in layers[i])
				{
					object trait = n.LayoutTraits[HierarchicalLayoutTraits.LayerIndex];
					int at = trait is int ? Math.Max(0, (int)trait) : i;
					while (result.Count <= at) result.Add(new List<DiagramNode>());
					result[at].Add(n);
				}
			result.RemoveAll(l => l.Count == 0);
			return result;
		}
	}

	/// <summary>Layers placed from one edge, links cascading.</summary>
	public class CascadeLayout : LayeredLayout
	{
		protected override bool Centered { get { return false; } }
		protected override LinkShape Links { get { return LinkShape.Cascading; } }
	}

	/// <summary>Layers centred under each other, so a growing graph takes a triangle's form.</summary>
	public class TriangularLayout : LayeredLayout
	{
		protected override LinkShape Links { get { return LinkShape.Polyline; } }
	}

	/// <summary>Layers from left to right, so every link points one way.</summary>
	public class OneWayLayout : LayeredLayout
	{
		public OneWayLayout() { Orientation = Orientation.Horizontal; }
	}

	/// <summary>Nodes in topological order along a row; links as arcs above it.</summary>
	public class TopologicalLayout : Layout
	{
		public override bool Arrange(Diagram d)
		{
			List<DiagramNode> nodes = Nodes(d);
			var order = new List<DiagramNode>();
			foreach (var layer in Layers(d, nodes, Root)) order.AddRange(layer);
			float x = d.Bounds.X + Margins.Width, y = d.Bounds.Y + Margins.Height + 40;
			for (int i = 0; i < order.Count; i++) { order[i].Move(x, y); x += order[i].Bounds.Width + NodeDistance; Report(i + 1, order.Count); }
			ResetLinks(d, LinkShape.Bezier, 1);
			foreach (DiagramLink l in d.Links)
			{
				if (l.ControlPoints.Count != 4) continue;
				PointF a = l.ControlPoints[0], b = l.ControlPoints[3];
				float h = Math.Abs(b.X - a.X) / 3;
				l.ControlPoints[0] = new PointF(a.X, l.Origin.Bounds.Top);
				l.ControlPoints[3] = new PointF(b.X, l.Destination.Bounds.Top);
				l.ControlPoints[1] = new PointF(a.X, l.Origin.Bounds.Top - h);
				l.ControlPoints[2] = new PointF(b.X, l.Destination.Bounds.Top - h);
			}
			return true;
		}
	}

	public class CircularLayout : Layout
	{
		public float Radius { get; set; }

		public override bool Arrange(Diagram d)
		{
			List<DiagramNode> nodes = Nodes(d);
			if (nodes.Count == 0) return false;
			var order = new List<DiagramNode>();
			foreach (var layer in Layers(d, nodes, Root)) order.AddRange(layer);
			float size = 0;
			foreach (DiagramNode n in order) size = Math.Max(size, Math.Max(n.Bounds.Width, n.Bounds.Height));
			float r = Radius > 0 ? Radius : Math.Max(size, order.Count * (size + NodeDistance) / (float)(2 * Math.PI));
			for (int i = 0; i < order.Count; i++)
			{
				double a = 2 * Math.PI * i / order.Count - Math.PI / 2;
				MoveCenter(order[i], d.Bounds.X + Margins.Width + r + size / 2 + r * (float)Math.Cos(a), d.Bounds.Y + Margins.Height + r + size / 2 + r * (float)Math.Sin(a));
				Report(i + 1, order.Count);
			}
			ResetLinks(d, LinkShape.Polyline, 1);
			return true;
		}
	}

	/// <summary>Nodes on the cells of a square grid in breadth-first order.</summary>
	public class GridLayout : Layout
	{
		public float GridSize { get; set; } = 25;
		public int Iterations { get; set; } = 1000;

		public override bool Arrange(Diagram d)
		{
			List<DiagramNode> nodes = Nodes(d);
			if (nodes.Count == 0) return false;
			var adj = Edges(d, nodes, false);
			var order = new List<DiagramNode>();
			var seen = new HashSet<DiagramNode>();
			foreach (DiagramNode start in Root != null && adj.ContainsKey(Root) ? new[] { Root }.Concat(nodes) : nodes)
			{
				if (!seen.Add(start)) continue;
				var q = new Queue<DiagramNode>();
				q.Enqueue(start);
				while (q.Count > 0) { DiagramNode n = q.Dequeue(); order.Add(n); foreach (DiagramNode s in adj[n]) if (seen.Add(s)) q.Enqueue(s); }
			}
			int cols = (int)Math.Ceiling(Math.Sqrt(order.Count));
			for (int i = 0; i < order.Count; i++)
			{
				MoveCenter(order[i], d.Bounds.X + Margins.Width + GridSize / 2 + i % cols * GridSize, d.Bounds.Y + Margins.Height + GridSize / 2 + i / cols * GridSize);
				Report(i + 1, order.Count);
			}
			ResetLinks(d, LinkShape.Polyline, 1);
			return true;
		}
	}

	/// <summary>A short spring simulation: links pull, all nodes push apart.</summary>
	public class SpringLayout : Layout
	{
		public SpringLayout() { }
		public SpringLayout(int iterations, float nodeDistance, bool minimizeCrossings, bool enableClusters)
		{
			Iterations = iterations; NodeDistance = nodeDistance; MinimizeCrossings = minimizeCrossings; EnableClusters = enableClusters;
		}

		public int Iterations { get; set; } = 100;
		public bool MinimizeCrossings { get; set; }
		public bool EnableClusters { get; set; }
		public bool Randomize { get; set; } = true;
		public SpringLayoutMethod LayoutMethod { get; set; }

		public override bool Arrange(Diagram d)
		{
			List<DiagramNode> nodes = Nodes(d);
			if (nodes.Count == 0) return false;
			var adj = Edges(d, nodes, false);
			var pos = new Dictionary<DiagramNode, PointF>();
			var rnd = new Random(nodes.Count);
			float k = NodeDistance + 10;
			for (int i = 0; i < nodes.Count; i++)
				pos[nodes[i]] = Randomize ? new PointF((float)rnd.NextDouble() * k * 4, (float)rnd.NextDouble() * k * 4) : Center(nodes[i]);
			int steps = Math.Max(1, Math.Min(Iterations, 500));
			for (int it = 0; it < steps; it++)
			{
				float t = k * (1 - (float)it / steps);
				var move = new Dictionary<DiagramNode, PointF>();
				foreach (DiagramNode a in nodes)
				{
					float fx = 0, fy = 0;
					foreach (DiagramNode b in nodes)
					{
						if (a == b) continue;
						float dx = pos[a].X - pos[b].X, dy = pos[a].Y - pos[b].Y, dist = Math.Max(0.1f, (float)Math.Sqrt(dx * dx + dy * dy));
						float f = k * k / dist * (EnableClusters && !adj[a].Contains(b) ? 1.5f : 1);
						fx += dx / dist * f; fy += dy / dist * f;
					}
					foreach (DiagramNode b in adj[a])
					{
						float dx = pos[a].X - pos[b].X, dy = pos[a].Y - pos[b].Y, dist = Math.Max(0.1f, (float)Math.Sqrt(dx * dx + dy * dy));
						fx -= dx * dist / k; fy -= dy * dist / k;
					}
					float len = Math.Max(0.1f, (float)Math.Sqrt(fx * fx + fy * fy));
					move[a] = new PointF(pos[a].X + fx / len * Math.Min(len, t), pos[a].Y + fy / len * Math.Min(len, t));
				}
				pos = move;
				Report(it + 1, steps);
			}
			float minX = float.MaxValue, minY = float.MaxValue;
			foreach (DiagramNode n in nodes) { minX = Math.Min(minX, pos[n].X - n.Bounds.Width / 2); minY = Math.Min(minY, pos[n].Y - n.Bounds.Height / 2); }
			foreach (DiagramNode n in nodes) MoveCenter(n, pos[n].X - minX + d.Bounds.X + Margins.Width, pos[n].Y - minY + d.Bounds.Y + Margins.Height);
			ResetLinks(d, LinkShape.Polyline, 1);
			return true;
		}
	}

	/// <summary>The spring simulation, reporting the link crossings it leaves.</summary>
	public class AnnealLayout : SpringLayout
	{
		/// <summary>
		/// This stub never reads InitialTemperature, and its Arrange only sets Iterations from
		/// Stages before running the spring simulation. The library's AnnealLayout performs
		/// simulated annealing, starting from this temperature.
		/// </summary>
		public double InitialTemperature { get; set; }
		public int Stages { get; set; } = 30;
		public bool GatherStatistics { get; set; }
		public LayoutStatistics Statistics { get; private set; }

		public override bool Arrange(Diagram d)
		{
			Iterations = Math.Max(50, Stages * 10);
			bool done = base.Arrange(d);
			Statistics = GatherStatistics ? new LayoutStatistics { EdgeCrossingsFound = Crossings(d) } : null;
			return done;
		}
	}

	/// <summary>Grid placement with orthogonally routed links.</summary>
	public class OrthogonalLayout : GridLayout
	{
		public override bool Arrange(Diagram d)
		{
			bool done = base.Arrange(d);
			d.RouteAllLinks();
			return done;
		}
	}

	/// <summary>Routes every link orthogonally without moving nodes.</summary>
	public class OrthogonalRouter : Layout
	{
		public override bool Arrange(Diagram d)
		{
			int i = 0, n = d.Links.Count;
			foreach (DiagramLink l in d.Links) { l.Route(); Report(++i, n); }
			d.Invalidate();
			return true;
		}
	}
}
