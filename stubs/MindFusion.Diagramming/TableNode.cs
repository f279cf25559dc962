// Stand-in for the component library's TableNode: a node painted as a caption bar over a grid of
// cells (with spans, images and header rows); cells are found by the same geometry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using MindFusion.Diagramming.Serialization;
using MindFusion.Drawing;
using Brush = MindFusion.Drawing.Brush;

namespace MindFusion.Diagramming
{
	public class TableNode : DiagramNode
	{
		public class Cell
		{
			internal Cell(TableNode table) { Table = table; TextFormat = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter }; }
			public TableNode Table { get; private set; }
			public int ColumnIndex { get { return Table.IndexOf(this).X; } }
			public int RowIndex { get { return Table.IndexOf(this).Y; } }
			public string Text { get; set; } = "";
			public Image Image { get; set; }
			public ImageAlign ImageAlign { get; set; } = ImageAlign.Center;
			public int RowSpan { get; set; } = 1;
			public int ColumnSpan { get; set; } = 1;
			public StringFormat TextFormat { get; set; }
			public Brush Brush { get; set; }
			public Brush TextBrush { get; set; }
			public object Tag { get; set; }
			public string ToolTip { get; set; }
		}

		public class Column
		{
			public float Width { get; set; } = 20;
			public ColumnStyle ColumnStyle { get; set; } = ColumnStyle.AutoWidth;
			public object Tag { get; set; }
		}

		public class Row
		{
			internal TableNode table;
			public bool Header { get; set; }
			public float Height { get; set; }
			public AnchorPattern AnchorPattern { get; set; }
			public object Tag { get; set; }
			public bool Expanded { get; set; } = true;
			int Index { get { return table.Rows.IndexOf(this); } }
			public DiagramLinkCollection IncomingLinks { get { var c = new DiagramLinkCollection(); foreach (DiagramLink l in table.IncomingLinks) if (l.DestinationIndex == Index) c.Add(l); return c; } }
			public DiagramLinkCollection OutgoingLinks { get { var c = new DiagramLinkCollection(); foreach (DiagramLink l in table.OutgoingLinks) if (l.OriginIndex == Index) c.Add(l); return c; } }
		}

		readonly List<List<Cell>> cells = new List<List<Cell>>();
		string caption = "Table";

		public TableNode() : this(null) { }

		public TableNode(Diagram diagram)
		{
			Parent = diagram;
			Columns = new List<Column>();
			Rows = new List<Row>();
			RowHeight = diagram != null ? diagram.TableRowHeight : 5;
			CaptionHeight = diagram != null ? diagram.TableCaptionHeight : 5;
			RedimTable(diagram != null ? diagram.TableColumnCount : 2, diagram != null ? diagram.TableRowCount : 4);
		}

		public List<Column> Columns { get; private set; }
		public List<Row> Rows { get; private set; }
		public string Caption { get { return caption; } set { caption = value ?? ""; Repaint(); } }
		public Brush CaptionBackBrush { get; set; }
		public Brush CaptionBrush { get; set; }
		public Font CaptionFont { get; set; }
		public StringFormat CaptionFormat { get; set; } = new StringFormat(Painter.CenterFormat);
		public float CaptionHeight { get; set; }
		public float RowHeight { get; set; }
		public int CurrentScrollRow { get; set; }
		public bool Scrollable { get; set; }
		public bool OffsetHeaderRows { get; set; }
		public bool EnableStyledText { get; set; }
		public CellFrameStyle CellFrameStyle { get; set; } = CellFrameStyle.Simple;
		public SimpleShape Shape { get; set; }
		public TableNodeStyle Style { get; set; }
		public Image Image { get; set; }
		public int RowCount { get { return Rows.Count; } set { RedimTable(ColumnCount, value); } }
		public int ColumnCount { get { return Columns.Count; } set { RedimTable(value, RowCount); } }

		public Cell this[int column, int row] { get { return cells[row][column]; } }

		internal override Style GetStyle() { return Style; }
		internal override Color DefaultColor { get { return Color.White; } }
		internal override Style ThemeStyle(Theme theme) { return theme.TableNodeStyle; }
		internal override Style DiagramDefaultStyle(Diagram d) { return d.TableNodeStyle; }

		internal Point IndexOf(Cell cell)
		{
			for (int r = 0; r < cells.Count; r++)
			{
				int c = cells[r].IndexOf(cell);
				if (c >= 0) return new Point(c, r);
			}
			return new Point(-1, -1);
		}

		public void RedimTable(int columns, int rows)
		{
			while (Columns.Count < columns) Columns.Add(new Column());
			if (Columns.Count > columns) Columns.RemoveRange(columns, Columns.Count - columns);
			while (Rows.Count < rows) Rows.Add(new Row { table = this, Height = RowHeight });
			if (Rows.Count > rows) Rows.RemoveRange(rows, Rows.Count - rows);
			while (cells.Count < rows) cells.Add(new List<Cell>());
			if (cells.Count > rows) cells.RemoveRange(rows, cells.Count - rows);
			foreach (List<Cell> row in cells)
			{
				while (row.Count < columns) row.Add(new Cell(this));
				if (row.Count > columns) row.RemoveRange(columns, row.Count - columns);
			}
			Repaint();
		}

		public int AddRow()
		{
			RedimTable(ColumnCount, RowCount + 1);
			return RowCount - 1;
		}

		/// <summary>The widths the columns are painted with: fixed ones keep theirs, automatic ones share the rest.</summary>
		float[] ColumnWidths()
		{
			var w = new float[Columns.Count];
			float used = 0;
			int auto = 0;
			for (int i = 0; i < w.Length; i++)
				if (Columns[i].ColumnStyle == ColumnStyle.FixedWidth) used += w[i] = Columns[i].Width; else auto++;
			float rest = Math.Max(0, Bounds.Width - used);
			for (int i = 0; i < w.Length; i++)
				if (Columns[i].ColumnStyle != ColumnStyle.FixedWidth)
				{
					float share = auto > 0 ? rest / auto : 0;
					w[i] = auto == w.Length ? share : Math.Max(Columns[i].Width, share);
				}
			return w;
		}

		public RectangleF GetRowBounds(int row)
		{
			float y = Bounds.Y + CaptionHeight;
			for (int i = CurrentScrollRow; i < row && i < Rows.Count; i++) y += Rows[i].Height;
			return new RectangleF(Bounds.X, y, Bounds.Width, row < Rows.Count ? Rows[row].Height : RowHeight);
		}

		RectangleF CellRect(int col, int row, float[] widths)
		{
			Cell cell = this[col, row];
			float x = Bounds.X;
			for (int i = 0; i < col; i++) x += widths[i];
			float w = 0, h = 0;
			for (int i = col; i < Math.Min(col + Math.Max(1, cell.ColumnSpan), widths.Length); i++) w += widths[i];
			for (int i = row; i < Math.Min(row + Math.Max(1, cell.RowSpan), Rows.Count); i++) h += Rows[i].Height;
			RectangleF rb = GetRowBounds(row);
			return new RectangleF(OffsetHeaderRows && !Rows[row].Header && col == 0 ? x + 2 : x, rb.Y, w, h);
		}

		bool Covered(int col, int row)
		{
			for (int r = 0; r <= row; r++)
				for (int c = 0; c <= col; c++)
				{
					if (r == row && c == col) continue;
					Cell o = this[c, r];
					if (r + Math.Max(1, o.RowSpan) > row && c + Math.Max(1, o.ColumnSpan) > col) return true;
				}
			return false;
		}

		/// <summary>The cell painted at the point, or null on the caption or outside.</summary>
		public Cell CellFromPoint(PointF point)
		{
			if (!Bounds.Contains(point) || point.Y < Bounds.Y + CaptionHeight) return null;
			float[] widths = ColumnWidths();
			for (int r = CurrentScrollRow; r < RowCount; r++)
				for (int c = 0; c < ColumnCount; c++)
					if (!Covered(c, r) && CellRect(c, r, widths).Contains(point)) return this[c, r];
			return null;
		}

		public int RowFromPoint(PointF point)
		{
			Cell cell = CellFromPoint(point);
			return cell != null ? cell.RowIndex : -1;
		}

		protected internal override void DrawContent(Graphics g)
		{
			RectangleF b = Bounds;
			using (GraphicsPath path = (Shape == SimpleShape.RoundedRectangle ? Shapes.RoundRect : Shapes.Rectangle).CreatePath(b))
			{
				using (System.Drawing.Brush br = EffectiveBrush.CreateGdiBrush(b)) g.FillPath(br, path);
				Region clip = g.Clip;
				g.SetClip(path, CombineMode.Intersect);
				if (CaptionHeight > 0)
				{
					var cr = new RectangleF(b.X, b.Y, b.Width, CaptionHeight);
					if (CaptionBackBrush != null) using (System.Drawing.Brush br = CaptionBackBrush.CreateGdiBrush(cr)) g.FillRectangle(br, cr);
					Painter.DrawStyledText(g, caption, CaptionFont ?? EffectiveFont, CaptionBrush ?? EffectiveTextBrush, cr, CaptionFormat);
				}
				if (Image != null) Painter.DrawImage(g, Image, b, ImageAlign.Center);
				float[] widths = ColumnWidths();
				using (System.Drawing.Pen frame = EffectivePen.CreateGdiPen())
				{
					for (int r = CurrentScrollRow; r < RowCount; r++)
					{
						if (GetRowBounds(r).Top >= b.Bottom) break;
						for (int c = 0; c < ColumnCount; c++)
						{
							if (Covered(c, r)) continue;
							Cell cell = this[c, r];
							RectangleF rc = CellRect(c, r, widths);
							if (cell.Brush != null) using (System.Drawing.Brush br = cell.Brush.CreateGdiBrush(rc)) g.FillRectangle(br, rc);
							else if (Rows[r].Header) using (var br = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(40, System.Drawing.Color.Gray))) g.FillRectangle(br, rc);
							if (cell.Image != null) Painter.DrawImage(g, cell.Image, RectangleF.Inflate(rc, -0.3f, -0.3f), cell.ImageAlign);
							Painter.DrawStyledText(g, cell.Text, EffectiveFont, cell.TextBrush ?? EffectiveTextBrush, RectangleF.Inflate(rc, -0.5f, 0), cell.TextFormat);
							if (CellFrameStyle != CellFrameStyle.None) g.DrawRectangle(frame, rc.X, rc.Y, rc.Width, rc.Height);
						}
					}
					g.Clip = clip;
					g.DrawPath(frame, path);
					if (CaptionHeight > 0) g.DrawLine(frame, b.X, b.Y + CaptionHeight, b.Right, b.Y + CaptionHeight);
				}
			}
		}

		protected internal override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			element.SetAttribute("Caption", caption);
			element.SetAttribute("CaptionHeight", XmlPersistContext.F(CaptionHeight));
			element.SetAttribute("RowHeight", XmlPersistContext.F(RowHeight));
			context.WriteBrush(element, "CaptionBackBrush", CaptionBackBrush);
			context.WriteBrush(element, "CaptionBrush", CaptionBrush);
			element.SetAttribute("CellFrameStyle", CellFrameStyle.ToString());
			element.SetAttribute("TableShape", Shape.ToString());
			if (Scrollable) element.SetAttribute("Scrollable", "true");
			if (OffsetHeaderRows) element.SetAttribute("OffsetHeaderRows", "true");
			foreach (Column col in Columns)
			{
				XmlElement e = context.AddChild(element, "Column");
				e.SetAttribute("Width", XmlPersistContext.F(col.Width));
				e.SetAttribute("Style", col.ColumnStyle.ToString());
			}
			for (int r = 0; r < RowCount; r++)
			{
				XmlElement e = context.AddChild(element, "Row");
				if (Rows[r].Header) e.SetAttribute("Header", "true");
				e.SetAttribute("Height", XmlPersistContext.F(Rows[r].Height));
				AnchorPattern.Save(e, context, Rows[r].AnchorPattern);
				for (int c = 0; c < ColumnCount; c++)
				{
					Cell cell = this[c, r];
					XmlElement ce = context.AddChild(e, "Cell");
					ce.SetAttribute("Text", cell.Text);
					if (cell.RowSpan != 1) ce.SetAttribute("RowSpan", cell.RowSpan.ToString());
					if (cell.ColumnSpan != 1) ce.SetAttribute("ColumnSpan", cell.ColumnSpan.ToString());
					if (cell.TextFormat.Alignment != StringAlignment.Near) ce.SetAttribute("TextAlign", cell.TextFormat.Alignment.ToString());
					if (cell.Image != null) { context.WriteImage(ce, "Image", cell.Image); ce.SetAttribute("ImageAlign", cell.ImageAlign.ToString()); }
					context.WriteBrush(ce, "Brush", cell.Brush);
					context.WriteBrush(ce, "TextBrush", cell.TextBrush);
					context.WriteTag(ce, cell, cell.Tag);
				}
			}
		}

		protected internal override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			caption = element.GetAttribute("Caption");
			CaptionHeight = context.ReadFloat(element, "CaptionHeight", 5);
			RowHeight = context.ReadFloat(element, "RowHeight", 5);
			CaptionBackBrush = context.ReadBrush(element, "CaptionBackBrush");
			CaptionBrush = context.ReadBrush(element, "CaptionBrush");
			CellFrameStyle = context.ReadEnum(element, "CellFrameStyle", CellFrameStyle.Simple);
			Shape = context.ReadEnum(element, "TableShape", SimpleShape.Rectangle);
			Scrollable = element.GetAttribute("Scrollable") == "true";
			OffsetHeaderRows = element.GetAttribute("OffsetHeaderRows") == "true";
			XmlNodeList cols = element.SelectNodes("Column"), rows = element.SelectNodes("Row");
			Columns.Clear(); Rows.Clear(); cells.Clear();
			RedimTable(cols.Count, rows.Count);
			for (int c = 0; c < cols.Count; c++)
			{
				var e = (XmlElement)cols[c];
				Columns[c].Width = context.ReadFloat(e, "Width", 20);
				Columns[c].ColumnStyle = context.ReadEnum(e, "Style", ColumnStyle.AutoWidth);
			}
			for (int r = 0; r < rows.Count; r++)
			{
				var e = (XmlElement)rows[r];
				Rows[r].Header = e.GetAttribute("Header") == "true";
				Rows[r].Height = context.ReadFloat(e, "Height", RowHeight);
				Rows[r].AnchorPattern = AnchorPattern.Load(e);
				XmlNodeList cl = e.SelectNodes("Cell");
				for (int c = 0; c < cl.Count && c < ColumnCount; c++)
				{
					var ce = (XmlElement)cl[c];
					Cell cell = this[c, r];
					cell.Text = ce.GetAttribute("Text");
					cell.RowSpan = (int)context.ReadFloat(ce, "RowSpan", 1);
					cell.ColumnSpan = (int)context.ReadFloat(ce, "ColumnSpan", 1);
					cell.TextFormat.Alignment = context.ReadEnum(ce, "TextAlign", StringAlignment.Near);
					cell.Image = context.ReadImage(ce, "Image");
					cell.ImageAlign = context.ReadEnum(ce, "ImageAlign", ImageAlign.Center);
					cell.Brush = context.ReadBrush(ce, "Brush");
					cell.TextBrush = context.ReadBrush(ce, "TextBrush");
					cell.Tag = context.ReadTag(ce, cell);
				}
			}
		}
	}
}
