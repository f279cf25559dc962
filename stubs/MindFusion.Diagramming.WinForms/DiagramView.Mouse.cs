// Stand-in for the component library's DiagramView mouse and keyboard handling, plain: the
// Behavior decides what a drag on empty space draws (shape, table, control or container node,
// or a selection rectangle) and what a drag from a node does (draw a link or move it); handles of
// the selected node resize it and its round handle turns it (AdjustmentHandles.Rotate); clicks
// and double clicks raise the diagram's events with the point in diagram units; Delete removes
// the selection; in-place editing uses a text box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MindFusion.Diagramming.Commands;

namespace MindFusion.Diagramming.WinForms
{
	public partial class DiagramView
	{
		enum Op { None, Press, CreateNode, CreateLink, Move, Resize, Rubber, Pan }

		Op op;
		Point downAt, lastMouse;
		PointF downDoc, curDoc;
		MouseButtons downButton;
		DiagramItem downItem;
		int handle;
		RectangleF startBounds;
		List<ChangeItemCmd> changes;
		TextBox editor;
		object edited;
		readonly ToolTip tip = new ToolTip();
		string tipText;

		float HandleSize { get { return 6 / PixelsPerUnit; } }
		float Tolerance { get { return 3 / PixelsPerUnit; } }

		bool DrawsLinks { get { return Behavior == Behavior.Connect || Behavior == Behavior.DrawLinks || Behavior == Behavior.LinkShapes || Behavior == Behavior.LinkTables || Behavior == Behavior.DrawNodes || Behavior == Behavior.LinkedControls; } }

		DiagramNode CreateNodeForBehavior()
		{
			switch (Behavior)
			{
				case Behavior.DrawTables:
				case Behavior.LinkTables: return new TableNode(diagram);
				case Behavior.DrawContainers: return new ContainerNode(diagram);
				case Behavior.DrawControls:
				case Behavior.LinkedControls:
					{
						var n = new ControlNode(diagram);
						if (DefaultControlType != null) n.Control = (Control)Activator.CreateInstance(DefaultControlType);
						return n;
					}
				case Behavior.DrawShapes:
				case Behavior.LinkShapes:
				case Behavior.DrawNodes: return new ShapeNode(diagram);
				default: return null;
			}
		}

		/// <summary>0-7: the resize handles of the node's frame, clockwise from the top-left; 8: the
		/// rotation handle above it; -1 none.</summary>
		int HandleAt(DiagramNode node, PointF p)
		{
			if (node == null || node.Locked || !node.Selected) return -1;
			PointF[] h = Handles(node.Bounds, HandleSize);
			float s = HandleSize;
			for (int i = 0; i < h.Length; i++)
				if (Math.Abs(p.X - h[i].X) <= s && Math.Abs(p.Y - h[i].Y) <= s && (node.EnabledHandles & HandleFlag(i)) != 0) return i;
			return -1;
		}

		static AdjustmentHandles HandleFlag(int i)
		{
			AdjustmentHandles[] f = { AdjustmentHandles.ResizeTopLeft, AdjustmentHandles.ResizeTopCenter, AdjustmentHandles.ResizeTopRight, AdjustmentHandles.ResizeMiddleRight,
				AdjustmentHandles.ResizeBottomRight, AdjustmentHandles.ResizeBottomCenter, AdjustmentHandles.ResizeBottomLeft, AdjustmentHandles.ResizeMiddleLeft, AdjustmentHandles.Rotate };
			return f[i];
		}

		/// <summary>The rectangle with the two points as opposite corners.</summary>
		static RectangleF Span(PointF a, PointF b)
		{
			return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
		}

		static PointF[] Handles(RectangleF r, float s)
		{
			float cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
			return new[] { r.Location, new PointF(cx, r.Y), new PointF(r.Right, r.Y), new PointF(r.Right, cy), new PointF(r.Right, r.Bottom), new PointF(cx, r.Bottom), new PointF(r.X, r.Bottom), new PointF(r.X, cy), new PointF(cx, r.Y - 3 * s) };
		}

		RectangleF ExpandButton(DiagramNode n) { float s = 8 / PixelsPerUnit; return new RectangleF(n.Bounds.Right - s, n.Bounds.Bottom - s, s, s); }

		/// <summary>Paints selection handles, the expand buttons and the shape being drawn.</summary>
		void DrawInteraction(Graphics g)
		{
			float s = HandleSize;
			using (var pen = new Pen(Color.Black, 0))
			using (var fill = new SolidBrush(Color.White))
			{
				foreach (DiagramItem item in diagram.Selection.Items)
				{
					var node = item as DiagramNode;
					if (node != null)
					{
						if (!node.Visible || node.Locked && !diagram.ShowDisabledHandles) continue;
						using (var dash = new Pen(Color.Gray, 0) { DashStyle = DashStyle.Dash }) g.DrawRectangle(dash, node.Bounds.X, node.Bounds.Y, node.Bounds.Width, node.Bounds.Height);
						if (node.HandlesStyle == HandlesStyle.MoveOnly) continue;
						PointF[] h = Handles(node.Bounds, s);
						for (int i = 0; i < h.Length; i++)
						{
							if ((node.EnabledHandles & HandleFlag(i)) == 0 && (i == 8 || !diagram.ShowDisabledHandles)) continue;
							var r = new RectangleF(h[i].X - s / 2, h[i].Y - s / 2, s, s);
							fill.Color = node == diagram.ActiveItem ? Color.White : Color.LightGray;
							g.FillRectangle(fill, r);
							if (i == 8) g.DrawEllipse(pen, r); else g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
						}
					}
					var link = item as DiagramLink;
					if (link != null)
						foreach (PointF p in link.ControlPoints) { g.FillRectangle(fill, p.X - s / 2, p.Y - s / 2, s, s); g.DrawRectangle(pen, p.X - s / 2, p.Y - s / 2, s, s); }
				}
				if (diagram.NodesExpandable)
					foreach (DiagramNode n in diagram.Nodes)
					{
						if (!n.Visible || !n.Expandable || n.OutgoingLinks.Count == 0) continue;
						RectangleF r = ExpandButton(n);
						g.FillRectangle(Brushes.White, r);
						g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
						g.DrawLine(pen, r.X + r.Width / 4, r.Y + r.Height / 2, r.Right - r.Width / 4, r.Y + r.Height / 2);
						if (!n.Expanded) g.DrawLine(pen, r.X + r.Width / 2, r.Y + r.Height / 4, r.X + r.Width / 2, r.Bottom - r.Height / 4);
					}
				using (var dash = new Pen(Color.Black, 0) { DashStyle = DashStyle.Dot })
				{
					RectangleF d = Span(downDoc, curDoc);
					if (op == Op.CreateNode || op == Op.Rubber) g.DrawRectangle(dash, d.X, d.Y, d.Width, d.Height);
					if (op == Op.CreateLink && downItem is DiagramNode)
					{
						RectangleF o = ((DiagramNode)downItem).Bounds;
						g.DrawLine(dash, o.X + o.Width / 2, o.Y + o.Height / 2, curDoc.X, curDoc.Y);
					}
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			EndEdit(true);
			downAt = e.Location;
			downButton = e.Button;
			downDoc = curDoc = ClientToDoc(e.Location);
			downItem = diagram.GetItemAt(downDoc, Tolerance);
			op = Op.Press;
			if (e.Button != MouseButtons.Left) return;
			var active = diagram.ActiveItem as DiagramNode;
			if ((handle = HandleAt(active, downDoc)) >= 0) { Begin(Op.Resize, active); return; }
			var node = downItem as DiagramNode;
			if (node != null && diagram.NodesExpandable && node.Expandable && ExpandButton(node).Contains(downDoc))
			{
				node.Expanded = !node.Expanded;
				diagram.RaiseTree(node, node.Expanded);
				op = Op.None;
			}
		}

		void Begin(Op what, DiagramNode node)
		{
			op = what;
			if (node == null) return;
			startBounds = node.Bounds;
			var items = new List<DiagramItem>();
			var nodes = new List<DiagramNode>();
			if (what == Op.Move && node.Selected) { foreach (DiagramNode n in diagram.Selection.Nodes) if (!n.Locked) nodes.Add(n); }
			else nodes.Add(node);
			foreach (DiagramNode n in nodes) Collect(n, items);
			changes = new List<ChangeItemCmd>();
			foreach (DiagramItem i in items) changes.Add(new ChangeItemCmd(i, "Modify"));
		}

		static void Collect(DiagramNode n, List<DiagramItem> items)
		{
			if (items.Contains(n)) return;
			items.Add(n);
			foreach (DiagramLink l in n.GetAllLinks()) if (!items.Contains(l)) items.Add(l);
			if (n.SubordinateGroup != null) foreach (DiagramNode a in n.SubordinateGroup.AttachedNodes) Collect(a, items);
			if (n is ContainerNode) foreach (DiagramNode c in ((ContainerNode)n).Children) Collect(c, items);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			lastMouse = e.Location;
			PointF p = ClientToDoc(e.Location);
			if (op == Op.Press && downButton == MouseButtons.Left && (Math.Abs(e.X - downAt.X) > 2 || Math.Abs(e.Y - downAt.Y) > 2)) StartDrag();
			PointF prev = curDoc;
			curDoc = p;
			switch (op)
			{
				case Op.Move:
					{
						var node = (DiagramNode)downItem;
						float dx = p.X - prev.X, dy = p.Y - prev.Y;
						var moved = node.Selected ? diagram.Selection.Nodes : new DiagramNodeCollection { node };
						foreach (DiagramNode n in moved) if (!n.Locked && (n.EnabledHandles & AdjustmentHandles.Move) != 0 && (n.MasterGroup == null || !moved.Contains(n.MasterGroup.MainItem as DiagramNode))) n.Offset(dx, dy);
						break;
					}
				case Op.Resize:
					{
						var node = (DiagramNode)diagram.ActiveItem;
						RectangleF r = startBounds;
						if (handle == 8)
						{
							node.RotationAngle = (float)(Math.Atan2(p.Y - r.Y - r.Height / 2, p.X - r.X - r.Width / 2) * 180 / Math.PI + 90);
							break;
						}
						float dx = p.X - downDoc.X, dy = p.Y - downDoc.Y, l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom;
						if (handle == 0 || handle == 6 || handle == 7) l += dx;
						if (handle == 2 || handle == 3 || handle == 4) rt += dx;
						if (handle == 0 || handle == 1 || handle == 2) t += dy;
						if (handle == 4 || handle == 5 || handle == 6) b += dy;
						float min = 2 * HandleSize;
						node.Bounds = RectangleF.FromLTRB(Math.Min(l, rt - min), Math.Min(t, b - min), Math.Max(rt, l + min), Math.Max(b, t + min));
						break;
					}
				case Op.Pan:
					ScrollTo(scrollX - (p.X - prev.X), scrollY - (p.Y - prev.Y));
					curDoc = ClientToDoc(e.Location);
					break;
				case Op.None:
				case Op.Press:
					if (ShowToolTips)
					{
						DiagramItem item = diagram.GetItemAt(p, Tolerance);
						string text = item != null ? item.ToolTip : "";
						if (text != tipText) { tipText = text; tip.SetToolTip(this, text); }
					}
					break;
			}
			if (op != Op.None || MagnifierEnabled) Invalidate();
		}

		void StartDrag()
		{
			var node = downItem as DiagramNode;
			if (Behavior == Behavior.ZoomAndScroll || Behavior == Behavior.Pan) { op = Op.Pan; return; }
			if (Behavior == Behavior.DoNothing) { op = Op.None; return; }
			if (node != null)
			{
				if (DrawsLinks && !node.Selected) { op = Op.CreateLink; return; }
				if (ModificationStart == ModificationStart.SelectedOnly && !node.Selected && CreateNodeForBehaviorKind()) { op = Op.CreateNode; return; }
				if (!node.Locked && (node.EnabledHandles & AdjustmentHandles.Move) != 0)
				{
					if (!node.Selected) { diagram.Selection.Clear(); diagram.Selection.AddItem(node); }
					Begin(Op.Move, node);
					return;
				}
				op = Op.None;
				return;
			}
			if (downItem == null && CreateNodeForBehaviorKind()) { op = Op.CreateNode; return; }
			op = downItem == null ? Op.Rubber : Op.None;
		}

		bool CreateNodeForBehaviorKind()
		{
			switch (Behavior)
			{
				case Behavior.DrawShapes: case Behavior.LinkShapes: case Behavior.DrawNodes: case Behavior.DrawTables: case Behavior.LinkTables:
				case Behavior.DrawControls: case Behavior.LinkedControls: case Behavior.DrawContainers: return true;
				default: return false;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			PointF p = ClientToDoc(e.Location);
			Op was = op;
			op = Op.None;
			switch (was)
			{
				case Op.Press: Click(e.Button, p); break;
				case Op.CreateNode: FinishNode(p); break;
				case Op.CreateLink: FinishLink(p); break;
				case Op.Move:
				case Op.Resize: FinishChange(was == Op.Move ? (DiagramNode)downItem : (DiagramNode)diagram.ActiveItem); break;
				case Op.Rubber:
					{
						RectangleF r = Span(downDoc, p);
						if ((ModifierKeys & Keys.Control) == 0) diagram.Selection.Clear();
						foreach (DiagramItem i in diagram.ZOrder) if (i.Visible && !i.Locked && r.Contains(i.GetBounds())) diagram.Selection.AddItem(i);
						break;
					}
			}
			Invalidate();
		}

		void Click(MouseButtons button, PointF p)
		{
			DiagramItem item = downItem;
			if (item == null)
			{
				if (button == MouseButtons.Left && (ModifierKeys & Keys.Control) == 0) diagram.Selection.Clear();
				diagram.RaiseClicked(button, p);
				return;
			}
			if (button == MouseButtons.Left && !item.Locked && Behavior != Behavior.DoNothing)
			{
				if ((ModifierKeys & Keys.Control) != 0) diagram.Selection.Toggle(item);
				else if (!item.Selected) { diagram.Selection.Clear(); diagram.Selection.AddItem(item); }
				else diagram.ActiveItem = item;
			}
			var node = item as DiagramNode;
			if (node != null)
			{
				var table = node as TableNode;
				TableNode.Cell cell = table != null ? table.CellFromPoint(p) : null;
				if (cell != null && diagram.RaiseCellClicked(cell, button, p, false)) return;
				diagram.RaiseNodeClicked(node, button, p);
			}
			else diagram.RaiseLinkClicked((DiagramLink)item, button, p);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			op = Op.None;
			PointF p = ClientToDoc(e.Location);
			DiagramItem item = diagram.GetItemAt(p, Tolerance);
			var node = item as DiagramNode;
			if (node != null)
			{
				var table = node as TableNode;
				TableNode.Cell cell = table != null ? table.CellFromPoint(p) : null;
				if (cell != null)
				{
					if (diagram.RaiseCellClicked(cell, e.Button, p, true)) return;
					if (AllowInplaceEdit && !table.Locked && diagram.ConfirmCellEditing(cell)) { BeginEdit(cell, table.GetRowBounds(cell.RowIndex)); return; }
				}
				diagram.RaiseNodeDoubleClicked(node, e.Button, p);
				if (AllowInplaceEdit && !node.Locked && node is ShapeNode) BeginEdit(node, node.Bounds);
			}
			else if (item is DiagramLink) diagram.RaiseLinkDoubleClicked((DiagramLink)item, e.Button, p);
			else diagram.RaiseDoubleClicked(e.Button, p);
		}

		void FinishNode(PointF p)
		{
			RectangleF r = Span(downDoc, p);
			if (r.Width < HandleSize || r.Height < HandleSize) return;
			DiagramNode node = CreateNodeForBehavior();
			if (node == null) return;
			node.Bounds = r;
			diagram.Nodes.Add(node);
			foreach (DiagramNode n in diagram.Nodes)
				if (n is ContainerNode && n != node && n.Bounds.Contains(r)) { ((ContainerNode)n).Add(node); break; }
			diagram.UndoManager.RecordAdd(node);
			if (diagram.SelectAfterCreate) { diagram.Selection.Clear(); diagram.Selection.AddItem(node); }
			diagram.RaiseNodeCreated(node);
			SyncControls();
		}

		void FinishLink(PointF p)
		{
			var origin = downItem as DiagramNode;
			DiagramNode target = diagram.GetNodeAt(p, Tolerance);
			if (origin == null || target == null || target == origin && !diagram.AllowSelfLoops) return;
			var link = new DiagramLink(diagram, origin, target);
			var ot = origin as TableNode;
			var dt = target as TableNode;
			if (ot != null) link.OriginIndex = ot.RowFromPoint(downDoc);
			if (dt != null) link.DestinationIndex = dt.RowFromPoint(p);
			link.ResetPoints();
			if (!diagram.ConfirmLinkCreating(link, origin, target)) return;
			diagram.Links.Add(link);
			diagram.UndoManager.RecordAdd(link);
			if (diagram.SelectAfterCreate) { diagram.Selection.Clear(); diagram.Selection.AddItem(link); }
			diagram.RaiseLinkCreated(link);
		}

		void FinishChange(DiagramNode node)
		{
			if (node == null) return;
			if (changes != null)
			{
				CompositeCmd(() => { foreach (ChangeItemCmd c in changes) c.Execute(); });
				changes = null;
			}
			foreach (DiagramNode n in diagram.Nodes)
			{
				var box = n as ContainerNode;
				if (box == null || box == node) continue;
				bool inside = box.Bounds.Contains(node.Bounds);
				if (inside && node.Container == null) box.Add(node);
				else if (!inside && node.Container == box) box.Remove(node);
				else if (node.Container == box) box.Fit();
			}
			diagram.RaiseNodeModified(node);
		}

		/// <summary>Removes the selected items whose NodeDeleting handlers do not cancel.</summary>
		internal void DeleteSelection()
		{
			CompositeCmd(() =>
			{
				foreach (DiagramItem item in diagram.Selection.Items)
				{
					if (item.Locked) continue;
					var node = item as DiagramNode;
					if (node != null && !diagram.ConfirmNodeDeleting(node)) continue;
					if (item.Parent != diagram) continue;
					var cmd = new AddRemoveCmd(item, false);
					if (node != null) diagram.Nodes.Remove(node); else diagram.Links.Remove((DiagramLink)item);
					cmd.Execute();
				}
			});
		}

		protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Delete || base.IsInputKey(keyData); }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Delete && editor == null) { DeleteSelection(); e.Handled = true; }
			if (e.KeyCode == Keys.Escape) { op = Op.None; Invalidate(); }
		}

		void BeginEdit(object target, RectangleF bounds)
		{
			EndEdit(true);
			edited = target;
			var cell = target as TableNode.Cell;
			editor = new TextBox { Multiline = true, Bounds = DocToClient(bounds), Text = cell != null ? cell.Text : ((DiagramItem)target).Text };
			editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && !e.Shift) { EndEdit(true); e.SuppressKeyPress = true; } else if (e.KeyCode == Keys.Escape) EndEdit(false); };
			editor.LostFocus += (s, e) => EndEdit(true);
			Controls.Add(editor);
			editor.Focus();
			editor.SelectAll();
		}

		/// <summary>Ends in-place editing, keeping the text when <paramref name="accept"/> is true.</summary>
		public void EndEdit(bool accept)
		{
			if (editor == null) return;
			TextBox box = editor;
			editor = null;
			if (accept)
			{
				var cell = edited as TableNode.Cell;
				if (cell != null) { cell.Text = box.Text; cell.Table.Repaint(); }
				else if (edited is DiagramItem) ((DiagramItem)edited).Text = box.Text;
			}
			Controls.Remove(box);
			box.Dispose();
			edited = null;
			Invalidate();
		}
	}
}
