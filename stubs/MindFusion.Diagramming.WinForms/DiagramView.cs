// Stand-in for the component library's DiagramView: a control that paints a Diagram (zoomed and
// scrolled), hosts control nodes' controls, and saves, loads, copies, pastes and prints through
// the stand-in's own plain XML format. Mouse handling is in DiagramView.Mouse.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MindFusion.Diagramming.Serialization;

namespace MindFusion.Diagramming.WinForms
{
	public enum Behavior
	{
		Modify, Connect, DrawShapes, LinkShapes, DrawTables, LinkTables, DrawNodes, DrawLinks,
		DrawControls, LinkedControls, DrawContainers, ZoomAndScroll, Pan, SelectOnly, DoNothing, Custom
	}

	public enum ModificationStart { SelectedOnly, AutoHandles }
	public enum ControlMouseAction { SelectNode, SendToControl }

	public class ControlNodeEventArgs : EventArgs
	{
		public ControlNodeEventArgs(ControlNode node, Stream stream) { Node = node; Stream = stream; }
		public ControlNode Node { get; private set; }
		public Stream Stream { get; private set; }
	}

	public class PaintControlEventArgs : EventArgs
	{
		public PaintControlEventArgs(Graphics g, ControlNode node, RectangleF rect) { Graphics = g; Node = node; PaintRect = rect; }
		public Graphics Graphics { get; private set; }
		public ControlNode Node { get; private set; }
		public RectangleF PaintRect { get; private set; }
		public bool Handled { get; set; }
	}

	public class PrintOptions
	{
		public string DocumentName { get; set; } = "Diagram";
		public Margins Margins { get; set; } = new Margins(50, 50, 50, 50);
	}

	public partial class DiagramView : Control
	{
		Diagram diagram;
		float zoom = 100, scrollX, scrollY;
		readonly HScrollBar hScroll = new HScrollBar { Visible = false };
		readonly VScrollBar vScroll = new VScrollBar { Visible = false };
		readonly HashSet<Control> hooked = new HashSet<Control>();
		bool syncing, magnifier;

		public DiagramView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			hScroll.Dock = DockStyle.Bottom;
			vScroll.Dock = DockStyle.Right;
			hScroll.Scroll += (s, e) => { scrollX = Diagram.Bounds.X + hScroll.Value / PixelsPerUnit; Changed(); };
			vScroll.Scroll += (s, e) => { scrollY = Diagram.Bounds.Y + vScroll.Value / PixelsPerUnit; Changed(); };
			Controls.Add(hScroll);
			Controls.Add(vScroll);
			Diagram = new Diagram();
		}

		public Diagram Diagram
		{
			get { return diagram; }
			set
			{
				if (diagram != null) { diagram.Repaint -= OnDiagramRepaint; diagram.ControlPainter = null; }
				diagram = value ?? new Diagram();
				diagram.Repaint += OnDiagramRepaint;
				diagram.ControlPainter = PaintControlNode;
				scrollX = diagram.Bounds.X;
				scrollY = diagram.Bounds.Y;
				Changed();
			}
		}

		public Behavior Behavior { get; set; } = Behavior.LinkShapes;
		public ModificationStart ModificationStart { get; set; }
		public ControlMouseAction ControlMouseAction { get; set; }
		public Type DefaultControlType { get; set; } = typeof(Button);
		public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;
		public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;
		public bool AllowInplaceEdit { get; set; }
		public bool AutoScroll { get; set; } = true;
		public bool ShowToolTips { get; set; } = true;
		public bool MagnifierEnabled { get { return magnifier; } set { magnifier = value; Invalidate(); } }
		public float MagnifierFactor { get; set; } = 200;
		public int MagnifierWidth { get; set; } = 150;
		public PrintOptions PrintOptions { get; } = new PrintOptions();

		public event EventHandler<ControlNodeEventArgs> SerializeControl, DeserializeControl;
		public event EventHandler<PaintControlEventArgs> PaintControl;

		/// <summary>Raised after scrolling, zooming or a repaint of the diagram (ruler and overview follow it).</summary>
		internal event EventHandler ViewChanged;

		void OnDiagramRepaint(object sender, EventArgs e) { Changed(); }

		void Changed()
		{
			UpdateScrollBars();
			Invalidate();
			if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
		}

		// Coordinates: diagram units at ZoomFactor percent, the client's top-left showing (scrollX, scrollY).
		internal float PixelsPerUnit
		{
			get
			{
				// The resolution is fixed at 96 dots per inch here, whatever the screen's, whereas
				// the library's view uses the real resolution of the device it draws on.
				float dpi = 96;
				return dpi / Painter.UnitsPerInch(diagram.MeasureUnit) * zoom / 100;
			}
		}

		public float ZoomFactor
		{
			get { return zoom; }
			set { zoom = Math.Max(1, Math.Min(5000, value)); Changed(); }
		}

		public void ZoomIn() { ZoomFactor = Math.Min(1500, zoom * 1.25f); }
		public void ZoomOut() { ZoomFactor = Math.Max(1, zoom / 1.25f); }

		public void ZoomToFit()
		{
			RectangleF r = diagram.GetContentBounds(true, false);
			if (r.IsEmpty) r = diagram.Bounds;
			Size c = ViewSize;
			if (r.Width <= 0 || r.Height <= 0 || c.Width <= 0 || c.Height <= 0) return;
			float ppu = PixelsPerUnit / zoom * 100;
			zoom = Math.Max(1, Math.Min(c.Width / (r.Width * ppu), c.Height / (r.Height * ppu)) * 100 * 0.95f);
			scrollX = r.X;
			scrollY = r.Y;
			Changed();
		}

		Size ViewSize { get { return new Size(ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0), ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0)); } }

		public RectangleF Viewport
		{
			get { Size s = ViewSize; return new RectangleF(scrollX, scrollY, s.Width / PixelsPerUnit, s.Height / PixelsPerUnit); }
		}


		public void ScrollTo(float x, float y)
		{
			scrollX = x;
			scrollY = y;
			Changed();
		}

		public void BringIntoView(DiagramItem item)
		{
			RectangleF r = item.GetBounds(), v = Viewport;
			if (v.Contains(r)) return;
			ScrollTo(r.X + r.Width / 2 - v.Width / 2, r.Y + r.Height / 2 - v.Height / 2);
		}

		public Point DocToClient(PointF p)
		{
			float k = PixelsPerUnit;
			return new Point((int)Math.Round((p.X - scrollX) * k), (int)Math.Round((p.Y - scrollY) * k));
		}

		public Rectangle DocToClient(RectangleF r)
		{
			Point a = DocToClient(r.Location), b = DocToClient(new PointF(r.Right, r.Bottom));
			return Rectangle.FromLTRB(a.X, a.Y, b.X, b.Y);
		}

		public PointF ClientToDoc(Point p)
		{
			float k = PixelsPerUnit;
			return new PointF(p.X / k + scrollX, p.Y / k + scrollY);
		}

		public RectangleF ClientToDoc(Rectangle r)
		{
			PointF a = ClientToDoc(r.Location), b = ClientToDoc(new Point(r.Right, r.Bottom));
			return RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y);
		}

		void UpdateScrollBars()
		{
			if (diagram == null) return;
			RectangleF b = diagram.Bounds, v = Viewport;
			float k = PixelsPerUnit;
			bool h = AutoScroll && b.Width > v.Width + 0.01f, vv = AutoScroll && b.Height > v.Height + 0.01f;
			hScroll.Visible = h;
			vScroll.Visible = vv;
			// The view keeps to the diagram's bounds, whichever side of the origin they lie.
			v = Viewport;
			scrollX = Math.Max(b.X, Math.Min(scrollX, b.Right - v.Width));
			scrollY = Math.Max(b.Y, Math.Min(scrollY, b.Bottom - v.Height));
			if (h) { hScroll.Maximum = Math.Max(1, (int)(b.Width * k)); hScroll.LargeChange = Math.Max(1, ViewSize.Width); hScroll.Value = Math.Max(0, Math.Min(hScroll.Maximum, (int)((scrollX - b.X) * k))); }
			if (vv) { vScroll.Maximum = Math.Max(1, (int)(b.Height * k)); vScroll.LargeChange = Math.Max(1, ViewSize.Height); vScroll.Value = Math.Max(0, Math.Min(vScroll.Maximum, (int)((scrollY - b.Y) * k))); }
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Changed();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if ((ModifierKeys & Keys.Control) != 0) { if (e.Delta > 0) ZoomIn(); else ZoomOut(); }
			else ScrollTo(scrollX, scrollY - e.Delta / 120f * 20 / PixelsPerUnit);
		}

		/// <summary>Mono's default handling passes a context-menu message the view leaves unhandled to its
		/// parent (a Ruler), whose menu would then open over the view: kept here.</summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x7B && ContextMenuStrip == null) return;
			base.WndProc(ref m);
		}

		/// <summary>Sets up a graphics to draw in diagram units at the view's zoom and scroll.</summary>
		internal void Prepare(Graphics g)
		{
			g.SmoothingMode = SmoothingMode;
			g.TextRenderingHint = TextRenderingHint;
			g.ScaleTransform(PixelsPerUnit, PixelsPerUnit);
			g.TranslateTransform(-scrollX, -scrollY);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			SyncControls();
			Graphics g = e.Graphics;
			g.Clear(Color.FromArgb(160, 160, 160));
			GraphicsState state = g.Save();
			Prepare(g);
			Painter.DrawDiagram(g, diagram, Viewport, false);
			DrawInteraction(g);
			g.Restore(state);
			if (MagnifierEnabled && ClientRectangle.Contains(lastMouse)) DrawMagnifier(g);
			base.OnPaint(e);
		}

		void DrawMagnifier(Graphics g)
		{
			int r = MagnifierWidth / 2;
			var circle = new Rectangle(lastMouse.X - r, lastMouse.Y - r, 2 * r, 2 * r);
			PointF center = ClientToDoc(lastMouse);
			using (var path = new GraphicsPath())
			{
				path.AddEllipse(circle);
				GraphicsState state = g.Save();
				g.SetClip(path);
				g.Clear(Color.White);
				float saved = zoom, sx = scrollX, sy = scrollY;
				zoom = zoom * MagnifierFactor / 100;
				scrollX = center.X - lastMouse.X / PixelsPerUnit;
				scrollY = center.Y - lastMouse.Y / PixelsPerUnit;
				Prepare(g);
				Painter.DrawDiagram(g, diagram, ClientToDoc(circle), false);
				zoom = saved; scrollX = sx; scrollY = sy;
				g.Restore(state);
				g.DrawEllipse(Pens.Gray, circle);
			}
		}

		/// <summary>Paints a control node's picture: PaintControl handlers first, else the control's own drawing.</summary>
		bool PaintControlNode(Graphics g, ControlNode node)
		{
			var e = new PaintControlEventArgs(g, node, node.Bounds);
			if (PaintControl != null) PaintControl(this, e);
			if (e.Handled) return true;
			Control c = node.Control;
			if (c == null || c.Width <= 0 || c.Height <= 0) return false;
			try
			{
				using (var bmp = new Bitmap(c.Width, c.Height))
				{
					c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
					g.DrawImage(bmp, node.Bounds);
				}
				return true;
			}
			catch (Exception) { return false; }
		}

		/// <summary>Shows each visible control node's control over its node and drops controls of removed nodes.</summary>
		void SyncControls()
		{
			if (syncing) return;
			syncing = true;
			var wanted = new HashSet<Control>();
			foreach (DiagramNode n in diagram.Nodes)
			{
				var cn = n as ControlNode;
				if (cn == null || cn.Control == null) continue;
				Control c = cn.Control;
				wanted.Add(c);
				if (c.Parent != this && c.Parent != null && !(c.Parent is DiagramView)) continue;
				if (c.Parent != this) Controls.Add(c);
				Rectangle r = DocToClient(cn.Bounds);
				if (c.Bounds != r) c.Bounds = r;
				c.Visible = cn.Visible;
				if (hooked.Add(c)) c.MouseDown += (s, e) => OnControlMouseDown(c, e);
			}
			foreach (Control c in Controls.Cast<Control>().ToList())
				if (c != hScroll && c != vScroll && c != editor && !wanted.Contains(c)) Controls.Remove(c);
			syncing = false;
		}

		ControlNode NodeOf(Control c)
		{
			foreach (DiagramNode n in diagram.Nodes) if (n is ControlNode && ((ControlNode)n).Control == c) return (ControlNode)n;
			return null;
		}

		void OnControlMouseDown(Control c, MouseEventArgs e)
		{
			ControlNode node = NodeOf(c);
			if (node == null || ControlMouseAction != ControlMouseAction.SelectNode || node.Locked) return;
			diagram.Selection.Clear();
			diagram.Selection.AddItem(node);
			diagram.RaiseNodeClicked(node, e.Button, ClientToDoc(new Point(c.Left + e.X, c.Top + e.Y)));
		}

		// Files, in the stand-in's own plain XML format.
		byte[] SaveControlData(ControlNode node)
		{
			if (SerializeControl == null) return null;
			var m = new MemoryStream();
			SerializeControl(this, new ControlNodeEventArgs(node, m));
			return m.ToArray();
		}

		void LoadControlData(ControlNode node, byte[] data)
		{
			if (DeserializeControl != null) DeserializeControl(this, new ControlNodeEventArgs(node, new MemoryStream(data)));
		}

		void Loaded()
		{
			scrollX = diagram.Bounds.X;
			scrollY = diagram.Bounds.Y;
			Changed();
		}

		public void SaveToFile(string fileName, bool clearDirty)
		{
			// This writes the same plain XML text as SaveToXml, only without the tag handler,
			// whereas the library's SaveToFile writes its binary format.
			using (Stream s = File.Create(fileName)) DiagramDocument.Save(diagram, s, SaveControlData, null);
			if (clearDirty) diagram.Dirty = false;
		}

		public void LoadFromFile(string fileName)
		{
			using (Stream s = File.OpenRead(fileName)) DiagramDocument.Load(diagram, s, LoadControlData);
			Loaded();
		}

		public void SaveToXml(string fileName)
		{
			using (Stream s = File.Create(fileName)) DiagramDocument.Save(diagram, s, SaveControlData, diagram.SerializeTagHandler);
		}

		public void LoadFromXml(string fileName)
		{
			using (Stream s = File.OpenRead(fileName)) DiagramDocument.Load(diagram, s, LoadControlData, diagram.DeserializeTagHandler);
			Loaded();
		}

		// Clipboard: the selected nodes, the links between them and their groups, as XML text.
		const string ClipboardFormat = "DiagramItems.Xml";
		static string clipboardCopy;

		public bool CopyToClipboard(bool persistent)
		{
			var items = new List<DiagramItem>();
			foreach (DiagramItem i in diagram.ZOrder)
				if (i.Selected && i is DiagramNode || i is DiagramLink && ((DiagramLink)i).Origin.Selected && ((DiagramLink)i).Destination.Selected) items.Add(i);
			if (items.Count == 0) return false;
			var groups = new List<Group>();
			foreach (Group g in diagram.Groups) if (g.MainItem != null && g.MainItem.Selected) groups.Add(g);
			var doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("Diagram"));
			var c = DiagramDocument.Context(diagram, doc, SaveControlData, null);
			DiagramDocument.WriteInto(diagram, doc.DocumentElement, c, items, groups);
			clipboardCopy = doc.OuterXml;
			try { Clipboard.SetDataObject(new DataObject(ClipboardFormat, clipboardCopy), persistent); } catch (Exception) { }
			return true;
		}

		public bool CutToClipboard(bool persistent)
		{
			if (!CopyToClipboard(persistent)) return false;
			DeleteSelection();
			return true;
		}

		public bool PasteFromClipboard(float dx, float dy)
		{
			string xml = null;
			try
			{
				IDataObject data = Clipboard.GetDataObject();
				if (data != null && data.GetDataPresent(ClipboardFormat)) xml = data.GetData(ClipboardFormat) as string;
			}
			catch (Exception) { }
			xml = xml ?? clipboardCopy;
			if (xml == null) return false;
			var doc = new XmlDocument();
			doc.LoadXml(xml);
			var c = DiagramDocument.Context(diagram, doc, null, LoadControlData);
			List<DiagramItem> pasted = DiagramDocument.ReadItems(diagram, doc.DocumentElement, c, dx, dy);
			diagram.Selection.Clear();
			CompositeCmd(() => { foreach (DiagramItem i in pasted) { diagram.UndoManager.RecordAdd(i); diagram.Selection.AddItem(i); } });
			return true;
		}

		internal void CompositeCmd(Action body)
		{
			var cmd = diagram.UndoManager.StartComposite("Edit");
			body();
			cmd.Execute();
		}

		// Printing: the diagram scaled to fit the page. It is painted on a picture at 2 pixels per
		// hundredth of an inch first, as Mono's printer graphics misplace text laid out in a rectangle.
		PrintDocument CreatePrintDocument()
		{
			var doc = new PrintDocument { DocumentName = PrintOptions.DocumentName };
			doc.DefaultPageSettings.Margins = PrintOptions.Margins;
			doc.PrintPage += (s, e) =>
			{
				RectangleF b = diagram.Bounds;
				Rectangle m = e.MarginBounds;
				using (var page = new Bitmap(m.Width * 2, m.Height * 2))
				{
					using (Graphics g = Graphics.FromImage(page))
					{
						float k = Math.Min(page.Width / b.Width, page.Height / b.Height);
						g.ScaleTransform(k, k);
						g.TranslateTransform(-b.X, -b.Y);
						g.SmoothingMode = SmoothingMode;
						Painter.DrawDiagram(g, diagram, b, true);
					}
					e.Graphics.DrawImage(page, m);
				}
			};
			return doc;
		}

		public void Print() { CreatePrintDocument().Print(); }

		public void PrintPreview() { PrintPreviewEx(); }

		public void PrintPreviewEx()
		{
			using (var dlg = new PrintPreviewDialog { Document = CreatePrintDocument(), Width = 800, Height = 600, Text = PrintOptions.DocumentName })
				dlg.ShowDialog(FindForm());
		}
	}
}
