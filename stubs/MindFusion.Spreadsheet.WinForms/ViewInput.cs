// Stand-in for the component library's WorkbookView input (plain): clicks on tabs, headers, objects
// and cells with their events; the filter range's drop-down lists; drag-selecting cells, columns and rows; dragging objects; keys to move,
// clear and edit; in-place editing of cells and comments; copy, cut and paste as tab-separated text.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MindFusion.Spreadsheet
{
	public partial class WorkbookView
	{
		enum Drag { None, Cells, Columns, Rows, Object }

		Drag drag;
		object editItem;
		InteractiveObject dragged;
		PointF dragFrom;
		IDisposable dragOperation;
		readonly ToolTip toolTip = new ToolTip();

		/// <summary>The column and row under a point of the cell area (objects aside), or null.</summary>
		internal Point? CellAt(Point p)
		{
			if (active == null || !CellsArea.Contains(p)) return null;
			var sp = ToSheet(p);
			return new Point(active.Columns.IndexAt(sp.X), active.Rows.IndexAt(sp.Y));
		}

		internal Worksheet TabAt(Point p)
		{
			foreach (var t in tabs)
				if (t.Key.Contains(p)) return t.Value;
			return null;
		}

		InteractiveObject ObjectAt(PointF sheetPoint)
		{
			return PaintedObjects.LastOrDefault(o => RectangleF.Inflate(o.Bounds, 2, 2).Contains(sheetPoint));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			EndEdit(true);
			var tab = TabAt(e.Location);
			if (tab != null)
			{
				if (e.Button == MouseButtons.Left && tab != active) ActiveWorksheet = tab;
				if (WorksheetTabClicked != null) WorksheetTabClicked(this, new WorksheetMouseEventArgs(e, tab));
				return;
			}
			if (active == null) return;
			var grid = GridArea;
			var area = CellsArea;
			var sp = ToSheet(e.Location);
			int col = active.Columns.IndexAt(sp.X), row = active.Rows.IndexAt(sp.Y);
			bool left = e.Button == MouseButtons.Left, shift = (ModifierKeys & Keys.Shift) != 0;
			if (!grid.Contains(e.Location)) return;
			if (showHeaders && e.Y < area.Y && e.X < area.X)
			{
				if (left) Selection.SelectAll();
				return;
			}
			if (showHeaders && e.Y < area.Y)
			{
				if (left)
				{
					var st = State;
					Selection.SelectColumns(col);
					if (shift) { st.Sel = new CellRect(st.Col, 0, col, Worksheet.MaxRows - 1); OnSelectionChanged(); }
					else SetActiveCell(col, 0, false);
					drag = Drag.Columns;
				}
				if (ColumnClicked != null) ColumnClicked(this, new ColumnMouseEventArgs(e, active.Columns[col]));
				return;
			}
			if (showHeaders && e.X < area.X)
			{
				if (left)
				{
					var st = State;
					Selection.SelectRows(row);
					if (shift) { st.Sel = new CellRect(0, st.Row, Worksheet.MaxColumns - 1, row); OnSelectionChanged(); }
					else SetActiveCell(0, row, false);
					drag = Drag.Rows;
				}
				if (RowClicked != null) RowClicked(this, new RowMouseEventArgs(e, active.Rows[row]));
				return;
			}
			int filterColumn = FilterButtonAt(sp);
			if (filterColumn >= 0 && left)
			{
				ShowFilterMenu(filterColumn, e.Location);
				return;
			}
			var obj = ObjectAt(sp);
			if (obj != null)
			{
				if (left)
				{
					if ((ModifierKeys & Keys.Control) != 0) Selection.Toggle(obj);
					else if (!Selection.ContainsObject(obj)) Selection.Change(obj);
					drag = Drag.Object;
					dragged = obj;
					dragFrom = sp;
				}
				if (ObjectClicked != null) ObjectClicked(this, new ObjectMouseEventArgs(e, obj));
				return;
			}
			var cell = active.Cells[col, row];
			if (left)
			{
				var st = State;
				if (shift)
				{
					st.Sel = new CellRect(st.Col, st.Row, col, row);
					st.Objects.Clear();
					OnSelectionChanged();
				}
				else SetActiveCell(col, row, true);
				drag = Drag.Cells;
			}
			if (CellClicked != null) CellClicked(this, new CellMouseEventArgs(e, cell));
			if (left && e.Clicks == 2) BeginEdit(ActiveCell);
			else if (left && cell.hyperlink != null && HyperlinkClicked != null) HyperlinkClicked(this, new CellEventArgs(cell));
		}

		/// <summary>The drop-down button of a heading of the shown filter range, in sheet pixels.</summary>
		internal RectangleF FilterButton(int column)
		{
			int top = active.AutoFilter.Range.Top;
			return new RectangleF(active.Columns.Offset(column + 1) - 15, active.Rows.Offset(top + 1) - 15, 14, 14);
		}

		int FilterButtonAt(PointF sheetPoint)
		{
			var range = active.AutoFilter.Range;
			if (!showAutoFilterRange || !active.AutoFilterMode || range == null) return -1;
			int last = Math.Min(range.Right, active.UsedRect.R);
			for (int c = range.Left; c <= last; c++)
				if (FilterButton(c).Contains(sheetPoint)) return c;
			return -1;
		}

		/// <summary>The list a filter button opens: (All) and the texts of the column; a choice filters the rows.</summary>
		internal ContextMenuStrip FilterMenu { get; private set; }

		void ShowFilterMenu(int column, Point at)
		{
			var filter = active.AutoFilter;
			var sheet = active;
			string current;
			filter.Criteria.TryGetValue(column, out current);
			var texts = Enumerable.Range(filter.Range.Top + 1, Math.Max(0, Math.Min(filter.Range.Bottom, sheet.UsedRect.B) - filter.Range.Top))
				.Select(r => sheet.GetCell(column, r, false)).Select(c => c != null ? c.Text : "").Distinct().OrderBy(t => t);
			FilterMenu = new ContextMenuStrip();
			foreach (var t in new string[] { null }.Concat(texts))
			{
				string text = t;
				var item = new ToolStripMenuItem(t == null ? "(All)" : t.Length == 0 ? "(Blanks)" : t) { Checked = t == current };
				item.Click += (s, e) =>
				{
					using (workbook.StartChangeOperation(sheet))
					{
						if (text == null) filter.Criteria.Remove(column);
						else filter.Criteria[column] = text;
						filter.ApplyFilter();
					}
				};
				FilterMenu.Items.Add(item);
			}
			FilterMenu.Show(this, at);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (active == null) return;
			if (drag == Drag.None)
			{
				var at = CellAt(e.Location);
				var link = at.HasValue ? active.GetCell(at.Value.X, at.Value.Y, false) : null;
				string tip = link != null && link.hyperlink != null ? link.hyperlink.ToolTip ?? link.hyperlink.Target : null;
				if (tip != toolTip.GetToolTip(this)) toolTip.SetToolTip(this, tip);
				return;
			}
			var st = State;
			var sp = ToSheet(e.Location);
			int col = active.Columns.IndexAt(sp.X), row = active.Rows.IndexAt(sp.Y);
			CellRect r;
			switch (drag)
			{
				case Drag.Object:
					if (dragOperation == null && workbook != null) dragOperation = workbook.StartChangeOperation(active);
					foreach (var o in Selection.Objects.Where(x => !(x is CellAnnotation) || x == dragged))
					{
						o.HorizontalOffset = Measure.FromPixels(o.HorizontalOffset.Pixels + sp.X - dragFrom.X, o.HorizontalOffset.Unit);
						o.VerticalOffset = Measure.FromPixels(o.VerticalOffset.Pixels + sp.Y - dragFrom.Y, o.VerticalOffset.Unit);
					}
					dragFrom = sp;
					return;
				case Drag.Columns: r = new CellRect(st.Col, 0, col, Worksheet.MaxRows - 1); break;
				case Drag.Rows: r = new CellRect(0, st.Row, Worksheet.MaxColumns - 1, row); break;
				default: r = new CellRect(st.Col, st.Row, col, row); break;
			}
			if (!r.Equals(st.Sel))
			{
				st.Sel = r;
				OnSelectionChanged();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			drag = Drag.None;
			dragged = null;
			if (dragOperation != null) dragOperation.Dispose();
			dragOperation = null;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			var st = State;
			if (st == null) return;
			st.ScrollRow = Math.Max(0, Math.Min(Worksheet.MaxRows - 1, st.ScrollRow - Math.Sign(e.Delta) * 3));
			UpdateBars();
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Tab: case Keys.Enter: return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>A typed character starts editing the cell rather than acting as a menu or tool-strip mnemonic.</summary>
		protected override bool IsInputChar(char charCode)
		{
			return !char.IsControl(charCode) || base.IsInputChar(charCode);
		}

		/// <summary>Copy, cut and paste keys are the view's own (or its text boxes'), before any menu shortcut of the form's.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.C) || keyData == (Keys.Control | Keys.X) || keyData == (Keys.Control | Keys.V))
			{
				if (Focused) OnKeyDown(new KeyEventArgs(keyData));
				return Focused;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			var st = State;
			if (st == null || e.Handled) return;
			int dc = 0, dr = 0;
			switch (e.KeyCode)
			{
				case Keys.Left: dc = -1; break;
				case Keys.Right: case Keys.Tab: dc = 1; break;
				case Keys.Up: dr = -1; break;
				case Keys.Down: case Keys.Enter: dr = 1; break;
				case Keys.PageDown: dr = 20; break;
				case Keys.PageUp: dr = -20; break;
				case Keys.F2: BeginEdit(ActiveCell); return;
				case Keys.Delete:
					using (workbook.StartChangeOperation(active)) Selection.Range.Clear();
					return;
				case Keys.C: if (e.Control) Copy(false); return;
				case Keys.X: if (e.Control) Copy(true); return;
				case Keys.V: if (e.Control) Paste(); return;
				default: return;
			}
			e.Handled = true;
			var m = active.MergeAt(st.Col, st.Row);
			int c = Math.Max(0, Math.Min(Worksheet.MaxColumns - 1, (dc > 0 && m.HasValue ? m.Value.R : st.Col) + dc));
			int r = Math.Max(0, Math.Min(Worksheet.MaxRows - 1, (dr > 0 && m.HasValue ? m.Value.B : st.Row) + dr));
			if (e.Shift && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter)
			{
				st.Sel = new CellRect(st.Col, st.Row, dc != 0 ? (st.Sel.L < st.Col ? st.Sel.L : st.Sel.R) + dc : st.Sel.L == st.Col ? st.Sel.R : st.Sel.L,
					dr != 0 ? (st.Sel.T < st.Row ? st.Sel.T : st.Sel.B) + dr : st.Sel.T == st.Row ? st.Sel.B : st.Sel.T);
				OnSelectionChanged();
				return;
			}
			SetActiveCell(c, r, true);
			BringIntoView(ActiveCell);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (active != null && !e.Handled && !char.IsControl(e.KeyChar) && editItem == null)
			{
				BeginEdit(ActiveCell);
				editor.Text = e.KeyChar.ToString();
				editor.SelectionStart = 1;
				e.Handled = true;
			}
		}

		/// <summary>Starts editing a cell's data in place.</summary>
		internal void BeginEdit(Cell cell)
		{
			if (cell == null || cell.Worksheet != active) return;
			BringIntoView(cell);
			editItem = cell;
			editor.Multiline = false;
			editor.Bounds = ToScreen(CellBounds(active, cell.Column, cell.Row));
			editor.Text = cell.Data == null ? "" : Convert.ToString(cell.Data);
			editor.Visible = true;
			editor.Focus();
			editor.SelectAll();
		}

		/// <summary>Starts editing a comment's text in its box (Ctrl+Enter or leaving accepts, Esc cancels).</summary>
		public void BeginEdit(Annotation annotation)
		{
			if (annotation == null) return;
			if (annotation.Cell.Worksheet != active) SetActive(annotation.Cell.Worksheet, true);
			editItem = annotation;
			editor.Multiline = true;
			editor.Bounds = ToScreen(annotation.CellAnnotation.Bounds);
			editor.Text = annotation.Text ?? "";
			editor.Visible = true;
			editor.Focus();
			Invalidate();
		}

		void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			bool note = editItem is Annotation;
			if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = e.SuppressKeyPress = true; }
			else if (e.KeyCode == Keys.Enter && (!note || e.Control))
			{
				EndEdit(true);
				e.Handled = e.SuppressKeyPress = true;
				if (!note) OnKeyDown(new KeyEventArgs(Keys.Down));
			}
		}

		void EndEdit(bool accept)
		{
			var item = editItem;
			if (item == null) return;
			editItem = null;
			string text = editor.Text;
			editor.Visible = false;
			var cell = item as Cell;
			if (accept && cell != null) accept = Enter(cell, text);
			var note = item as Annotation;
			if (accept && note != null)
				using (workbook.StartChangeOperation(note.Cell.Worksheet)) note.Text = text;
			if (Focused || editor.Focused) Focus();
			if (InplaceEditEnded != null) InplaceEditEnded(this, new InplaceEditEventArgs(item, accept));
			UpdateBars();
			Invalidate();
		}

		/// <summary>Enters typed text into a cell as a number, a formula or text, as one undo step.</summary>
		bool Enter(Cell cell, string text)
		{
			object data = Parse(text);
			var validation = cell.Style.Validation;
			if (!validation.IsValid(data))
			{
				MessageBox.Show(this, validation.ErrorMessage ?? "The value is not valid for this cell.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			using (workbook.StartChangeOperation(cell.sheet)) cell.Data = data;
			return true;
		}

		static object Parse(string text)
		{
			double d;
			if (string.IsNullOrEmpty(text)) return null;
			if (!text.StartsWith("=") && double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d)) return d;
			return text;
		}

		void OnFormulaBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (active == null) return;
			if (e.KeyCode == Keys.Enter)
			{
				Enter(ActiveCell, formulaBox.Text);
				e.Handled = e.SuppressKeyPress = true;
				Focus();
				UpdateBars();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				Focus();
				UpdateBars();
			}
		}

		void Copy(bool cut)
		{
			var sel = State.Sel;
			var used = active.UsedRect;
			var text = new StringBuilder();
			for (int r = sel.T; r <= Math.Min(sel.B, used.B); r++)
			{
				for (int c = sel.L; c <= Math.Min(sel.R, used.R); c++)
				{
					var cell = active.GetCell(c, r, false);
					if (c > sel.L) text.Append('\t');
					if (cell != null && cell.Data != null) text.Append(Convert.ToString(cell.Data).Replace('\t', ' ').Replace("\r", "").Replace('\n', ' '));
				}
				text.Append("\r\n");
			}
			Clipboard.SetText(text.Length > 0 ? text.ToString() : " ");
			if (cut)
				using (workbook.StartChangeOperation(active)) Selection.Range.Clear();
		}

		void Paste()
		{
			if (!Clipboard.ContainsText()) return;
			var lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
			var st = State;
			using (workbook.StartChangeOperation(active))
				for (int i = 0; i < lines.Length; i++)
				{
					var parts = lines[i].Split('\t');
					for (int k = 0; k < parts.Length; k++)
						if (st.Col + k < Worksheet.MaxColumns && st.Row + i < Worksheet.MaxRows)
							active.Cells[st.Col + k, st.Row + i].Data = Parse(parts[k]);
				}
			st.Sel = new CellRect(st.Col, st.Row, st.Col + lines.Max(l => l.Split('\t').Length) - 1, st.Row + lines.Length - 1);
			OnSelectionChanged();
		}
	}
}
