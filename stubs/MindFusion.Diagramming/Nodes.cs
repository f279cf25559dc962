// Stand-in for the component library's container, control and tree-view nodes: plain, written
// from the callers. A container moves its children along; a control node holds a Windows Forms
// control that the view hosts or paints; a tree-view node paints a caption over indented items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using Brush = MindFusion.Drawing.Brush;

namespace MindFusion.Diagramming
{
	public class ContainerNode : DiagramNode
	{
		readonly List<DiagramNode> children = new List<DiagramNode>();
		bool fitting;

		public ContainerNode() : this(null) { }
		public ContainerNode(Diagram diagram) { Parent = diagram; }

		public string Caption { get; set; } = "Container";
		public float CaptionHeight { get; set; } = 5;
		public bool AutoShrink { get; set; }
		public bool AllowAddChildren { get; set; } = true;
		public ContainerNodeStyle Style { get; set; }
		public DiagramNodeCollection Children { get { return new DiagramNodeCollection(children); } }

		internal override Style GetStyle() { return Style; }
		internal override Color DefaultColor { get { return Color.FromArgb(245, 245, 245); } }
		internal override Style ThemeStyle(Theme theme) { return theme.ContainerNodeStyle; }

		public bool Add(DiagramNode node)
		{
			if (node == null || node == this || children.Contains(node) || !AllowAddChildren) return false;
			if (node.Container != null) node.Container.Remove(node);
			children.Add(node);
			node.Container = this;
			Fit();
			return true;
		}

		public void Remove(DiagramNode node)
		{
			if (children.Remove(node)) node.Container = null;
			Fit();
		}

		/// <summary>Shrinks or grows the container around its children when AutoShrink is set.</summary>
		internal void Fit()
		{
			if (children.Count == 0) { Repaint(); return; }
			RectangleF r = children[0].Bounds;
			foreach (DiagramNode n in children) r = RectangleF.Union(r, n.Bounds);
			r.Inflate(2, 2);
			r = RectangleF.FromLTRB(r.Left, r.Top - CaptionHeight, r.Right, r.Bottom);
			RectangleF b = Bounds;
			if (!AutoShrink) r = RectangleF.Union(r, b);
			if (r != b) { fitting = true; Bounds = r; fitting = false; }
			Repaint();
		}

		protected override void OnBoundsChanged(RectangleF old)
		{
			float dx = Bounds.X - old.X, dy = Bounds.Y - old.Y;
			if (!fitting && (dx != 0 || dy != 0) && Bounds.Size == old.Size)
				foreach (DiagramNode n in children) n.Offset(dx, dy);
			base.OnBoundsChanged(old);
		}

		internal override void OnRemoved() { foreach (DiagramNode n in children) n.Container = null; children.Clear(); }

		protected internal override void DrawContent(Graphics g)
		{
			RectangleF b = Bounds;
			using (System.Drawing.Brush br = EffectiveBrush.CreateGdiBrush(b)) g.FillRectangle(br, b);
			using (System.Drawing.Pen p = EffectivePen.CreateGdiPen())
			{
				g.DrawRectangle(p, b.X, b.Y, b.Width, b.Height);
				g.DrawLine(p, b.X, b.Y + CaptionHeight, b.Right, b.Y + CaptionHeight);
			}
			Painter.DrawText(g, Caption, EffectiveFont, EffectiveTextBrush, new RectangleF(b.X, b.Y, b.Width, CaptionHeight), Painter.CenterFormat);
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			element.SetAttribute("Caption", Caption);
			if (AutoShrink) element.SetAttribute("AutoShrink", "true");
			var ids = new List<string>();
			foreach (DiagramNode n in children) ids.Add(context.IdOf(n));
			element.SetAttribute("Children", string.Join(" ", ids.ToArray()));
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			Caption = element.GetAttribute("Caption");
			AutoShrink = element.GetAttribute("AutoShrink") == "true";
			string ids = element.GetAttribute("Children");
			context.AfterLoad(() =>
			{
				foreach (string id in ids.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					var n = context.ItemOf(id) as DiagramNode;
					if (n != null) { children.Add(n); n.Container = this; }
				}
			});
		}
	}

	public class ControlNode : DiagramNode
	{
		Control control;

		public ControlNode() : this(null) { }
		public ControlNode(Diagram diagram) { Parent = diagram; }
		public ControlNode(Diagram diagram, Control control) : this(diagram) { Control = control; }

		/// <summary>The hosted control; a view shows it over the node's bounds.</summary>
		public Control Control
		{
			get { return control; }
			set
			{
				if (control != null && control.Parent != null && value != control && control.Parent.GetType().Name == "DiagramView") control.Parent.Controls.Remove(control);
				// a control taken back from another parent (e.g. a form it was lent to) returns to the view
				if (value != null && value.Parent != null && value.Parent.GetType().Name != "DiagramView") value.Parent.Controls.Remove(value);
				control = value;
				Repaint();
			}
		}

		public bool Anchor { get; set; }

		protected internal override void DrawContent(Graphics g)
		{
			RectangleF b = Bounds;
			if (Parent != null && Parent.ControlPainter != null && Parent.ControlPainter(g, this)) return;
			using (var p = new System.Drawing.Pen(Color.Gray, 0)) g.DrawRectangle(p, b.X, b.Y, b.Width, b.Height);
			if (control != null)
				Painter.DrawText(g, control.GetType().Name, EffectiveFont, EffectiveTextBrush, b, Painter.CenterFormat);
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			if (context.KeepRef(element, "Control", control) || control == null) return;
			element.SetAttribute("ControlType", control.GetType().AssemblyQualifiedName);
			element.SetAttribute("ControlText", control.Text ?? "");
			if (context.SaveControl != null)
			{
				byte[] data = context.SaveControl(this);
				if (data != null && data.Length > 0) element.SetAttribute("ControlData", Convert.ToBase64String(data));
			}
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			object kept;
			if (context.FindRef(element, "Control", out kept)) { control = (Control)kept; return; }
			Type t = element.HasAttribute("ControlType") ? Type.GetType(element.GetAttribute("ControlType")) : null;
			if (t == null) return;
			control = (Control)Activator.CreateInstance(t);
			string text = element.GetAttribute("ControlText");
			if (text.Length > 0) control.Text = text;
			if (context.LoadControl != null && element.HasAttribute("ControlData"))
				context.LoadControl(this, Convert.FromBase64String(element.GetAttribute("ControlData")));
		}
	}

	public class TreeViewItem
	{
		public TreeViewItem() { Children = new TreeViewItemCollection(this); }
		public TreeViewItem(string label) : this() { Label = label; }
		public string Label { get; set; } = "";
		public Image Image { get; set; }
		public float Height { get; set; } = 5;
		public Font LabelFont { get; set; }
		public Brush LabelBrush { get; set; }
		public object Tag { get; set; }
		public bool Expanded { get; set; } = true;
		public TreeViewItem ParentItem { get; internal set; }
		public TreeViewItemCollection Children { get; private set; }
	}

	public class TreeViewItemCollection : Collection<TreeViewItem>
	{
		readonly TreeViewItem owner;
		internal TreeViewNode Node;
		internal TreeViewItemCollection(TreeViewItem owner) { this.owner = owner; }
		protected override void InsertItem(int index, TreeViewItem item)
		{
			item.ParentItem = owner;
			item.Children.Node = Node;
			base.InsertItem(index, item);
			if (Node != null) Node.Repaint();
		}
	}

	public class TreeViewNode : DiagramNode
	{
		public TreeViewNode() : this(null) { }
		public TreeViewNode(Diagram diagram)
		{
			Parent = diagram;
			Bounds = new RectangleF(0, 0, 40, 30);
			RootItems = new TreeViewItemCollection(null) { Node = this };
		}

		public string Caption { get; set; } = "TreeView";
		public float CaptionHeight { get; set; } = 5;
		public Image CaptionImage { get; set; }
		public bool EnableStyledText { get; set; }
		public TreeViewItemCollection RootItems { get; private set; }
		internal override Color DefaultColor { get { return Color.White; } }

		IEnumerable<KeyValuePair<TreeViewItem, int>> Visible(IList<TreeViewItem> items, int level)
		{
			foreach (TreeViewItem item in items)
			{
				yield return new KeyValuePair<TreeViewItem, int>(item, level);
				if (item.Expanded)
					foreach (var kv in Visible(item.Children, level + 1)) yield return kv;
			}
		}

		/// <summary>The item whose painted row contains the point.</summary>
		public TreeViewItem ItemFromPoint(PointF point)
		{
			if (!Bounds.Contains(point)) return null;
			float y = Bounds.Y + CaptionHeight;
			foreach (var kv in Visible(RootItems, 0))
			{
				if (point.Y >= y && point.Y < y + kv.Key.Height) return kv.Key;
				y += kv.Key.Height;
			}
			return null;
		}

		public void RemoveItem(TreeViewItem item)
		{
			if (item.ParentItem != null) item.ParentItem.Children.Remove(item); else RootItems.Remove(item);
			Repaint();
		}

		protected internal override void DrawContent(Graphics g)
		{
			RectangleF b = Bounds;
			using (System.Drawing.Brush br = EffectiveBrush.CreateGdiBrush(b)) g.FillRectangle(br, b);
			using (System.Drawing.Pen p = EffectivePen.CreateGdiPen())
			{
				g.DrawRectangle(p, b.X, b.Y, b.Width, b.Height);
				g.DrawLine(p, b.X, b.Y + CaptionHeight, b.Right, b.Y + CaptionHeight);
			}
			var cap = new RectangleF(b.X, b.Y, b.Width, CaptionHeight);
			if (CaptionImage != null) { Painter.DrawImage(g, CaptionImage, new RectangleF(b.X + 0.5f, b.Y + 0.5f, CaptionHeight - 1, CaptionHeight - 1), MindFusion.Drawing.ImageAlign.Fit); cap.X += CaptionHeight; cap.Width -= CaptionHeight; }
			Painter.DrawStyledText(g, Caption, EffectiveFont, EffectiveTextBrush, cap, Painter.CenterFormat);
			Region clip = g.Clip;
			g.SetClip(b, System.Drawing.Drawing2D.CombineMode.Intersect);
			float y = b.Y + CaptionHeight;
			// Each visible item is drawn with a fixed indent of 4 per level and with no expand or
			// collapse button, so Expanded can only be changed from code in this stub; the
			// library's tree-view node lets the user expand and collapse items.
			foreach (var kv in Visible(RootItems, 0))
			{
				TreeViewItem item = kv.Key;
				float x = b.X + 1 + kv.Value * 4;
				if (item.Image != null) { Painter.DrawImage(g, item.Image, new RectangleF(x, y + 0.5f, item.Height - 1, item.Height - 1), MindFusion.Drawing.ImageAlign.Fit); x += item.Height; }
				Painter.DrawStyledText(g, item.Label, item.LabelFont ?? EffectiveFont, item.LabelBrush ?? EffectiveTextBrush, new RectangleF(x, y, b.Right - x, item.Height), Painter.LeftFormat);
				y += item.Height;
			}
			g.Clip = clip;
		}

		void SaveItems(XmlElement parent, IList<TreeViewItem> items, XmlPersistContext context)
		{
			foreach (TreeViewItem item in items)
			{
				XmlElement e = context.AddChild(parent, "Item");
				e.SetAttribute("Label", item.Label);
				e.SetAttribute("Height", XmlPersistContext.F(item.Height));
				context.WriteImage(e, "Image", item.Image);
				context.WriteFont(e, "Font", item.LabelFont);
				context.WriteBrush(e, "Brush", item.LabelBrush);
				context.WriteTag(e, item, item.Tag);
				SaveItems(e, item.Children, context);
			}
		}

		void LoadItems(XmlElement parent, IList<TreeViewItem> items, XmlPersistContext context)
		{
			foreach (XmlElement e in parent.SelectNodes("Item"))
			{
				var item = new TreeViewItem(e.GetAttribute("Label"))
				{
					Height = context.ReadFloat(e, "Height", 5), Image = context.ReadImage(e, "Image"),
					LabelFont = context.ReadFont(e, "Font"), LabelBrush = context.ReadBrush(e, "Brush")
				};
				items.Add(item);
				item.Tag = context.ReadTag(e, item);
				LoadItems(e, item.Children, context);
			}
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			element.SetAttribute("Caption", Caption);
			element.SetAttribute("CaptionHeight", XmlPersistContext.F(CaptionHeight));
			context.WriteImage(element, "CaptionImage", CaptionImage);
			SaveItems(element, RootItems, context);
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			Caption = element.GetAttribute("Caption");
			CaptionHeight = context.ReadFloat(element, "CaptionHeight", 5);
			CaptionImage = context.ReadImage(element, "CaptionImage");
			RootItems.Clear();
			LoadItems(element, RootItems, context);
		}
	}
}
