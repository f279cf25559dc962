// Stand-in for the component library's WorkbookView painting (plain): gridlines, cell backgrounds,
// text (formatted, aligned, wrapped or running over empty neighbours), borders, merged areas,
// comment marks, the filter range's drop-down buttons, the selection, pictures, charts and comment boxes, headers and sheet tabs;
// frozen columns and rows stay in their panes while the rest scrolls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Spreadsheet.Charts;

namespace MindFusion.Spreadsheet
{
	public partial class WorkbookView
	{
		readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
		readonly List<KeyValuePair<Rectangle, Worksheet>> tabs = new List<KeyValuePair<Rectangle, Worksheet>>();

		Font boldFont;

		Font BoldFont { get { return boldFont ?? (boldFont = new Font(Font, FontStyle.Bold)); } }

		internal Font FontOf(Worksheet s, int c, int r)
		{
			var cell = s.GetCell(c, r, false);
			string name = (string)s.GetStyleValue(c, r, "FontName");
			float size = (float)((double?)s.GetStyleValue(c, r, "FontSize") ?? 10);
			var style = FontStyle.Regular;
			if ((bool?)s.GetStyleValue(c, r, "FontBold") == true) style |= FontStyle.Bold;
			if ((bool?)s.GetStyleValue(c, r, "FontItalic") == true) style |= FontStyle.Italic;
			if ((bool?)s.GetStyleValue(c, r, "FontUnderline") == true || (cell != null && cell.hyperlink != null))
				style |= FontStyle.Underline;
			string key = name + "|" + size + "|" + style;
			Font f;
			if (!fonts.TryGetValue(key, out f))
				fonts[key] = f = new Font(name, Math.Max(1, size), style);
			return f;
		}

		/// <summary>The rectangle of a cell (or of its merged area) in sheet pixels at 100%.</summary>
		internal RectangleF CellBounds(Worksheet s, int c, int r)
		{
			var m = s.MergeAt(c, r) ?? new CellRect(c, r, c, r);
			float x = s.Columns.Offset(m.L), y = s.Rows.Offset(m.T);
			return new RectangleF(x, y, s.Columns.Offset(m.R + 1) - x, s.Rows.Offset(m.B + 1) - y);
		}

		/// <summary>The frozen columns and rows of the active sheet, shown before the scrolled ones.</summary>
		int FrozenCols { get { return Math.Max(0, Math.Min(active.FrozenColumnCount, Worksheet.MaxColumns - 1)); } }

		int FrozenRows { get { return Math.Max(0, Math.Min(active.FrozenRowCount, Worksheet.MaxRows - 1)); } }

		/// <summary>The first scrolled column and row, after the frozen ones.</summary>
		int FirstCol { get { return Math.Max(State.ScrollCol, FrozenCols); } }

		int FirstRow { get { return Math.Max(State.ScrollRow, FrozenRows); } }

		/// <summary>Sheet pixels at 100% of the top-left corner of the scrolled pane.</summary>
		PointF Origin { get { return new PointF(active.Columns.Offset(FirstCol), active.Rows.Offset(FirstRow)); } }

		/// <summary>Width and height at 100% of the frozen panes.</summary>
		SizeF Frozen { get { return new SizeF(active.Columns.Offset(FrozenCols), active.Rows.Offset(FrozenRows)); } }

		internal PointF ToSheet(Point p)
		{
			var a = CellsArea;
			var o = Origin;
			var f = Frozen;
			float x = (p.X - a.X) / Zoom, y = (p.Y - a.Y) / Zoom;
			return new PointF(x < f.Width ? x : x - f.Width + o.X, y < f.Height ? y : y - f.Height + o.Y);
		}

		float ScreenX(float x) { var f = Frozen; return CellsArea.X + (x < f.Width ? x : x - Origin.X + f.Width) * Zoom; }

		float ScreenY(float y) { var f = Frozen; return CellsArea.Y + (y < f.Height ? y : y - Origin.Y + f.Height) * Zoom; }

		internal Rectangle ToScreen(RectangleF r)
		{
			float z = Zoom;
			return Rectangle.Round(new RectangleF(ScreenX(r.X), ScreenY(r.Y), r.Width * z, r.Height * z));
		}

		/// <summary>Paints the view into another surface (printing, image export).</summary>
		internal void PaintSheet(Graphics g, Rectangle bounds)
		{
			var saved = g.Save();
			g.TranslateTransform(bounds.X, bounds.Y);
			g.SetClip(new Rectangle(0, 0, bounds.Width, bounds.Height));
			OnPaint(new PaintEventArgs(g, new Rectangle(0, 0, bounds.Width, bounds.Height)));
			g.Restore(saved);
		}

		/// <summary>The first column and row that do not wholly fit in the scrolled pane (printing's next page).</summary>
		internal Point PageEnd()
		{
			var area = CellsArea;
			float z = Zoom;
			var o = Origin;
			var f = Frozen;
			int c = FirstCol + 1, r = FirstRow + 1;
			while (c < Worksheet.MaxColumns && (active.Columns.Offset(c + 1) - o.X + f.Width) * z <= area.Width) c++;
			while (r < Worksheet.MaxRows && (active.Rows.Offset(r + 1) - o.Y + f.Height) * z <= area.Height) r++;
			return new Point(c, r);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			g.Clear(Color.White);
			PaintTabs(g);
			if (active == null)
			{
				g.FillRectangle(SystemBrushes.AppWorkspace, GridArea);
				return;
			}
			var st = State;
			var area = CellsArea;
			float z = Zoom;
			var o = Origin;
			var f = Frozen;
			// visible columns and rows with their sheet offsets: the frozen ones, then the scrolled ones
			var cols = new List<KeyValuePair<int, float>>();
			for (int c = 0; c < FrozenCols; c++) cols.Add(new KeyValuePair<int, float>(c, active.Columns.Offset(c)));
			for (int c = FirstCol; c < Worksheet.MaxColumns; c++)
			{
				float x = active.Columns.Offset(c);
				cols.Add(new KeyValuePair<int, float>(c, x));
				if ((x - o.X + f.Width) * z > area.Width) break;
			}
			var rows = new List<KeyValuePair<int, float>>();
			for (int r = 0; r < FrozenRows; r++) rows.Add(new KeyValuePair<int, float>(r, active.Rows.Offset(r)));
			float y0 = o.Y;
			for (int r = FirstRow; r < Worksheet.MaxRows; r++)
			{
				rows.Add(new KeyValuePair<int, float>(r, y0));
				if ((y0 - o.Y + f.Height) * z > area.Height) break;
				y0 += active.Rows.PixelSize(r);
			}
			foreach (var paneCols in new[] { cols.Take(FrozenCols).ToList(), cols.Skip(FrozenCols).ToList() })
				foreach (var paneRows in new[] { rows.Take(FrozenRows).ToList(), rows.Skip(FrozenRows).ToList() })
					if (paneCols.Count > 0 && paneRows.Count > 0) PaintPane(g, paneCols, paneRows);
			if (FrozenRows > 0) g.DrawLine(Pens.DimGray, area.X, area.Y + f.Height * z, area.Right, area.Y + f.Height * z);
			if (FrozenCols > 0) g.DrawLine(Pens.DimGray, area.X + f.Width * z, area.Y, area.X + f.Width * z, area.Bottom);
			if (showHeaders) PaintHeaders(g, cols, rows, st.Sel);
		}

		/// <summary>Paints the cells, selection and objects of one pane (frozen or scrolled columns and rows).</summary>
		void PaintPane(Graphics g, List<KeyValuePair<int, float>> cols, List<KeyValuePair<int, float>> rows)
		{
			var st = State;
			var area = CellsArea;
			float z = Zoom;
			var o = new PointF(cols[0].Value, rows[0].Value);
			float sx = ScreenX(o.X), sy = ScreenY(o.Y);
			float ex = cols[0].Key < FrozenCols ? area.X + Frozen.Width * z : area.Right, ey = rows[0].Key < FrozenRows ? area.Y + Frozen.Height * z : area.Bottom;
			var visible = new CellRect(cols[0].Key, rows[0].Key, cols[cols.Count - 1].Key, rows[rows.Count - 1].Key);
			var state = g.Save();
			g.SetClip(RectangleF.Intersect(area, new RectangleF(sx, sy, ex - sx, ey - sy)));
			g.TranslateTransform(sx, sy);
			g.ScaleTransform(z, z);
			g.TranslateTransform(-o.X, -o.Y);
			float right = active.Columns.Offset(visible.R + 1), bottom = active.Rows.Offset(visible.B + 1);
			if (showGridLines)
			{
				foreach (var c in cols) g.DrawLine(Pens.Gainsboro, c.Value, o.Y, c.Value, bottom);
				foreach (var r in rows) g.DrawLine(Pens.Gainsboro, o.X, r.Value, right, r.Value);
				g.DrawLine(Pens.Gainsboro, right, o.Y, right, bottom);
				g.DrawLine(Pens.Gainsboro, o.X, bottom, right, bottom);
			}
			// cells: merged areas in view, then the other cells
			var owners = active.merges.Where(m => m.Intersects(visible)).Select(m => new Point(m.L, m.T)).ToList();
			foreach (var r in rows)
				foreach (var c in cols)
					if (!active.MergeAt(c.Key, r.Key).HasValue) owners.Add(new Point(c.Key, r.Key));
			foreach (var p in owners) PaintBackground(g, p.X, p.Y);
			foreach (var p in owners) PaintText(g, p.X, p.Y, visible.R);
			foreach (var p in owners) PaintBorders(g, p.X, p.Y);
			var filter = active.AutoFilter;
			if (showAutoFilterRange && active.AutoFilterMode && filter.Range != null && filter.Range.Top >= visible.T && filter.Range.Top <= visible.B)
			{
				int last = Math.Min(Math.Min(filter.Range.Right, visible.R), active.UsedRect.R);
				for (int c = Math.Max(filter.Range.Left, visible.L); c <= last; c++)
				{
					var fb = FilterButton(c);
					g.FillRectangle(SystemBrushes.Control, fb);
					g.DrawRectangle(SystemPens.ControlDark, fb.X, fb.Y, fb.Width, fb.Height);
					float mx = fb.X + fb.Width / 2, my = fb.Y + fb.Height / 2;
					g.FillPolygon(filter.Criteria.ContainsKey(c) ? Brushes.RoyalBlue : Brushes.Black, new[] { new PointF(mx - 4, my - 2), new PointF(mx + 4, my - 2), new PointF(mx, my + 3) });
				}
			}
			// selection
			var sel = st.Sel;
			if (st.Objects.Count == 0 && sel.Intersects(visible))
			{
				var sr = RectangleF.Union(CellBounds(active, sel.L, sel.T), CellBounds(active, Math.Min(sel.R, visible.R + 1), Math.Min(sel.B, visible.B + 1)));
				using (var fill = new SolidBrush(Color.FromArgb(40, Color.RoyalBlue)))
					g.FillRectangle(fill, sr);
				var ac = CellBounds(active, st.Col, st.Row);
				g.DrawRectangle(Pens.White, ac.X + 1, ac.Y + 1, ac.Width - 2, ac.Height - 2);
				using (var pen = new Pen(Color.RoyalBlue, 2 / z))
					g.DrawRectangle(pen, sr.X, sr.Y, sr.Width, sr.Height);
			}
			PaintObjects(g);
			g.Restore(state);
		}

		void PaintBackground(Graphics g, int c, int r)
		{
			var brush = active.GetStyleValue(c, r, "Background") as MindFusion.Drawing.Brush;
			if (brush == null) return;
			var b = CellBounds(active, c, r);
			using (var gdi = brush.CreateGdiBrush(b))
				g.FillRectangle(gdi, b.X, b.Y, b.Width + 0.5f, b.Height + 0.5f);
		}

		void PaintText(Graphics g, int c, int r, int lastVisible)
		{
			var cell = active.GetCell(c, r, false);
			if (cell == null) return;
			var b = CellBounds(active, c, r);
			if (cell.annotation != null)
				g.FillPolygon(Brushes.Red, new[] { new PointF(b.Right - 6, b.Top), new PointF(b.Right, b.Top), new PointF(b.Right, b.Top + 6) });
			if (cell.Data == null) return;
			var value = cell.Value;
			string text = cell.Text;
			var h = (HorizontalAlignment?)active.GetStyleValue(c, r, "HorizontalAlignment") ?? HorizontalAlignment.General;
			if (h == HorizontalAlignment.General) h = value is double || value is DateTime ? HorizontalAlignment.Right : value is bool ? HorizontalAlignment.Center : HorizontalAlignment.Left;
			var v = (VerticalAlignment?)active.GetStyleValue(c, r, "VerticalAlignment") ?? VerticalAlignment.Bottom;
			bool wrap = (bool?)active.GetStyleValue(c, r, "WrapText") == true;
			var color = (Color?)active.GetStyleValue(c, r, "TextColor") ?? (cell.hyperlink != null ? Color.Blue : Color.Black);
			float left = ((Measure)active.GetStyleValue(c, r, "PaddingLeft") ?? new Measure(2)).Pixels + ((Measure)active.GetStyleValue(c, r, "Indent") ?? new Measure(0)).Pixels;
			float pad = ((Measure)active.GetStyleValue(c, r, "PaddingRight") ?? new Measure(2)).Pixels;
			var rect = new RectangleF(b.X + left, b.Y + 1, Math.Max(1, b.Width - left - pad), Math.Max(1, b.Height - 2));
			if (!wrap && h == HorizontalAlignment.Left && !cell.IsMerged)
				for (int n = c + 1; n <= lastVisible + 1; n++)
				{
					var next = active.GetCell(n, r, false);
					if ((next != null && next.Data != null) || active.MergeAt(n, r).HasValue) break;
					rect.Width += active.Columns.PixelSize(n);
				}
			using (var sf = new StringFormat())
			using (var brush = new SolidBrush(color))
			{
				sf.Alignment = h == HorizontalAlignment.Right ? StringAlignment.Far : h == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
				sf.LineAlignment = v == VerticalAlignment.Top ? StringAlignment.Near : v == VerticalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
				if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
				sf.Trimming = StringTrimming.None;
				var clip = g.Clip;
				g.IntersectClip(rect);
				g.DrawString(text, FontOf(active, c, r), brush, rect, sf);
				g.Clip = clip;
			}
		}

		void PaintBorders(Graphics g, int c, int r)
		{
			var b = CellBounds(active, c, r);
			var m = active.MergeAt(c, r) ?? new CellRect(c, r, c, r);
			Line(g, m.L, m.T, "BorderLeft", b.Left, b.Top, b.Left, b.Bottom);
			Line(g, m.L, m.T, "BorderTop", b.Left, b.Top, b.Right, b.Top);
			Line(g, m.R, m.B, "BorderRight", b.Right, b.Top, b.Right, b.Bottom);
			Line(g, m.R, m.B, "BorderBottom", b.Left, b.Bottom, b.Right, b.Bottom);
			Line(g, m.L, m.T, "PrimaryDiagonal", b.Left, b.Top, b.Right, b.Bottom);
			Line(g, m.L, m.T, "SecondaryDiagonal", b.Left, b.Bottom, b.Right, b.Top);
		}

		void Line(Graphics g, int c, int r, string side, float x1, float y1, float x2, float y2)
		{
			var size = active.GetStyleValue(c, r, side + "Size") as Measure;
			var color = (Color?)active.GetStyleValue(c, r, side + "Color");
			if (size == null && color == null) return;
			using (var pen = new Pen(color ?? Color.Black, Math.Max(1, size != null ? size.Pixels : 1)))
			{
				pen.DashStyle = (DashStyle?)active.GetStyleValue(c, r, side + "Style") ?? DashStyle.Solid;
				g.DrawLine(pen, x1, y1, x2, y2);
			}
		}

		/// <summary>Objects of the active sheet front to back order reversed (back first), with shown comments last.</summary>
		internal IEnumerable<InteractiveObject> PaintedObjects
		{
			get
			{
				var st = State;
				foreach (var o in active.Drawing.items) yield return o;
				foreach (var cell in active.cells.Values.Where(x => x.annotation != null).ToList())
					if (cell.annotation.ShowAlways || st.Objects.Contains(cell.annotation.CellAnnotation) ||
						(st.Col == cell.Column && st.Row == cell.Row) || editItem == cell.annotation)
						yield return cell.annotation.CellAnnotation;
			}
		}

		void PaintObjects(Graphics g)
		{
			var st = State;
			foreach (var o in PaintedObjects)
			{
				var b = o.Bounds;
				var pic = o as Picture;
				var chart = o as Chart;
				var note = o as CellAnnotation;
				if (pic != null && pic.Source != null) g.DrawImage(pic.Source, b);
				else if (chart != null) chart.Paint(g, b);
				else if (note != null)
				{
					var cb = CellBounds(active, note.Parent.Cell.Column, note.Parent.Cell.Row);
					g.DrawLine(Pens.Black, cb.Right, cb.Top, b.Left, b.Top);
					using (var fill = new SolidBrush(note.BackColor ?? Color.LightYellow))
						g.FillRectangle(fill, b);
					g.DrawString(note.Parent.Text ?? "", Font, Brushes.Black, RectangleF.Inflate(b, -3, -3));
				}
				using (var pen = new Pen(o.LineColor ?? Color.DimGray, o.LineSize != null ? Math.Max(1, o.LineSize.Pixels) : 1))
				{
					pen.DashStyle = o.LineStyle ?? DashStyle.Solid;
					if (note != null || chart != null || o.LineStyle.HasValue || o.LineColor.HasValue)
						g.DrawRectangle(pen, b.X, b.Y, b.Width, b.Height);
				}
				if (st.Objects.Contains(o))
				{
					using (var pen = new Pen(Color.RoyalBlue, 1) { DashStyle = DashStyle.Dash })
						g.DrawRectangle(pen, b.X - 2, b.Y - 2, b.Width + 4, b.Height + 4);
					foreach (var p in new[] { new PointF(b.Left, b.Top), new PointF(b.Right, b.Top), new PointF(b.Left, b.Bottom), new PointF(b.Right, b.Bottom) })
						g.FillRectangle(Brushes.RoyalBlue, p.X - 3, p.Y - 3, 6, 6);
				}
			}
		}

		void PaintHeaders(Graphics g, List<KeyValuePair<int, float>> cols, List<KeyValuePair<int, float>> rows, CellRect sel)
		{
			var grid = GridArea;
			var area = CellsArea;
			var o = Origin;
			float z = Zoom;
			g.FillRectangle(SystemBrushes.Control, grid.X, grid.Y, grid.Width, HeaderHeight);
			g.FillRectangle(SystemBrushes.Control, grid.X, grid.Y, HeaderWidth, grid.Height);
			using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				foreach (var c in cols)
				{
					var r = new RectangleF(ScreenX(c.Value), grid.Y, active.Columns.PixelSize(c.Key) * z, HeaderHeight);
					if (r.Width <= 0 || r.Left > area.Right) continue;
					if (c.Key >= sel.L && c.Key <= sel.R) g.FillRectangle(Brushes.LightSteelBlue, r);
					g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height);
					g.DrawString(Address.ColumnName(c.Key), Font, Brushes.Black, r, sf);
				}
				foreach (var row in rows)
				{
					var r = new RectangleF(grid.X, ScreenY(row.Value), HeaderWidth, active.Rows.PixelSize(row.Key) * z);
					if (r.Height <= 0 || r.Top > area.Bottom) continue;
					if (row.Key >= sel.T && row.Key <= sel.B) g.FillRectangle(Brushes.LightSteelBlue, r);
					g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height);
					g.DrawString((row.Key + 1).ToString(), Font, Brushes.Black, r, sf);
				}
			}
			g.FillRectangle(SystemBrushes.Control, grid.X, grid.Y, HeaderWidth, HeaderHeight);
			g.DrawRectangle(SystemPens.ControlDark, grid.X, grid.Y, HeaderWidth, HeaderHeight);
		}

		void PaintTabs(Graphics g)
		{
			tabs.Clear();
			var area = TabsArea;
			if (area.IsEmpty || workbook == null) return;
			g.FillRectangle(SystemBrushes.Control, area);
			int x = area.X + 4;
			foreach (var w in workbook.Worksheets.Where(w => w.Visible))
			{
				var font = w == active ? BoldFont : Font;
				int width = (int)g.MeasureString(w.Name, font).Width + 16;
				var r = new Rectangle(x, area.Y, width, area.Height - 2);
				g.FillRectangle(w == active ? Brushes.White : Brushes.Gainsboro, r);
				g.DrawRectangle(SystemPens.ControlDark, r);
				g.DrawString(w.Name, font, Brushes.Black, r.X + 8, r.Y + 4);
				tabs.Add(new KeyValuePair<Rectangle, Worksheet>(r, w));
				x += width;
			}
		}
	}
}
