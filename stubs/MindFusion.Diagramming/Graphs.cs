// Stand-in for the component library's graph search: paths and cycles found by breadth-first and
// depth-first search over the diagram's links, following link direction.
using System;
using System.Collections.Generic;

namespace MindFusion.Diagramming
{
	public class Path
	{
		public DiagramNodeCollection Nodes { get; } = new DiagramNodeCollection();
		public DiagramLinkCollection Links { get; } = new DiagramLinkCollection();
		public DiagramItemCollection Items
		{
			get
			{
				var c = new DiagramItemCollection();
				for (int i = 0; i < Nodes.Count; i++) { c.Add(Nodes[i]); if (i < Links.Count) c.Add(Links[i]); }
				return c;
			}
		}
		public float Length { get { return Links.Count; } }
	}

	public class PathCollection : ItemCollection<Path> { }

	public class PathFinder
	{
		readonly Diagram diagram;
		public PathFinder(Diagram diagram) { this.diagram = diagram; }
		public PathFinder(Diagram diagram, bool ignoreDirection) : this(diagram) { IgnoreDirection = ignoreDirection; }
		public bool IgnoreDirection { get; set; }

		IEnumerable<KeyValuePair<DiagramLink, DiagramNode>> Next(DiagramNode n)
		{
			foreach (DiagramLink l in diagram.Links)
			{
				if (l.Origin == n) yield return new KeyValuePair<DiagramLink, DiagramNode>(l, l.Destination);
				else if (IgnoreDirection && l.Destination == n) yield return new KeyValuePair<DiagramLink, DiagramNode>(l, l.Origin);
			}
		}

		static Path Make(List<DiagramNode> nodes, List<DiagramLink> links)
		{
			var p = new Path();
			foreach (DiagramNode n in nodes) p.Nodes.Add(n);
			foreach (DiagramLink l in links) p.Links.Add(l);
			return p;
		}

		/// <summary>The path with the fewest links, or null.</summary>
		public Path FindShortestPath(DiagramNode from, DiagramNode to)
		{
			var via = new Dictionary<DiagramNode, DiagramLink> { { from, null } };
			var queue = new Queue<DiagramNode>();
			queue.Enqueue(from);
			while (queue.Count > 0)
			{
				DiagramNode n = queue.Dequeue();
				if (n == to)
				{
					var nodes = new List<DiagramNode>();
					var links = new List<DiagramLink>();
					for (DiagramNode c = to; c != from; )
					{
						DiagramLink l = via[c];
						nodes.Insert(0, c); links.Insert(0, l);
						c = l.Destination == c ? l.Origin : l.Destination;
					}
					nodes.Insert(0, from);
					return Make(nodes, links);
				}
				foreach (var kv in Next(n))
					if (kv.Value != null && !via.ContainsKey(kv.Value)) { via[kv.Value] = kv.Key; queue.Enqueue(kv.Value); }
			}
			return null;
		}

		/// <summary>Every simple path between the nodes.</summary>
		public PathCollection FindAllPaths(DiagramNode from, DiagramNode to)
		{
			var result = new PathCollection();
			var nodes = new List<DiagramNode> { from };
			var links = new List<DiagramLink>();
			Action<DiagramNode> walk = null;
			walk = n =>
			{
				if (n == to && nodes.Count > 1) { result.Add(Make(nodes, links)); return; }
				foreach (var kv in Next(n))
				{
					if (kv.Value == null || nodes.Contains(kv.Value) && kv.Value != to) continue;
					if (kv.Value == to && nodes.Contains(to)) continue;
					nodes.Add(kv.Value); links.Add(kv.Key);
					walk(kv.Value);
					nodes.RemoveAt(nodes.Count - 1); links.RemoveAt(links.Count - 1);
				}
			};
			walk(from);
			return result;
		}

		/// <summary>A cycle through the node, or null.</summary>
		public Path FindCycle(DiagramNode node)
		{
			foreach (var kv in Next(node))
			{
				if (kv.Value == node) return Make(new List<DiagramNode> { node, node }, new List<DiagramLink> { kv.Key });
				Path back = FindShortestPath(kv.Value, node);
				if (back != null)
				{
					var p = new Path();
					p.Nodes.Add(node);
					p.Links.Add(kv.Key);
					foreach (DiagramNode n in back.Nodes) p.Nodes.Add(n);
					foreach (DiagramLink l in back.Links) p.Links.Add(l);
					return p;
				}
			}
			return null;
		}

		/// <summary>Any cycle in the graph, or null.</summary>
		public Path FindCycle()
		{
			foreach (DiagramNode n in diagram.Nodes)
			{
				Path p = FindCycle(n);
				if (p != null) return p;
			}
			return null;
		}

		/// <summary>Every simple cycle, each found once (from its first node in diagram order).</summary>
		public PathCollection FindAllCycles()
		{
			var result = new PathCollection();
			var order = new List<DiagramNode>(diagram.Nodes);
			foreach (DiagramNode start in order)
			{
				int si = order.IndexOf(start);
				var nodes = new List<DiagramNode> { start };
				var links = new List<DiagramLink>();
				Action<DiagramNode> walk = null;
				walk = n =>
				{
					foreach (var kv in Next(n))
					{
						if (kv.Value == start) { links.Add(kv.Key); nodes.Add(start); result.Add(Make(nodes, links)); links.RemoveAt(links.Count - 1); nodes.RemoveAt(nodes.Count - 1); continue; }
						if (kv.Value == null || nodes.Contains(kv.Value) || order.IndexOf(kv.Value) < si) continue;
						nodes.Add(kv.Value); links.Add(kv.Key);
						walk(kv.Value);
						nodes.RemoveAt(nodes.Count - 1); links.RemoveAt(links.Count - 1);
					}
				};
				walk(start);
			}
			return result;
		}
	}
}
