// Stand-in for the component library's Worksheet, its columns and rows (plain, written from the
// callers): cells kept sparsely by position, merged areas, style layers for large ranges, sizes of
// columns and rows, outline levels and page breaks, a plain auto-filter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MindFusion.Spreadsheet
{
	/// <summary>A rectangle of cells, bounds inclusive.</summary>
	internal struct CellRect
	{
		public int L, T, R, B;
		public CellRect(int l, int t, int r, int b) { L = Math.Min(l, r); T = Math.Min(t, b); R = Math.Max(l, r); B = Math.Max(t, b); }
		public bool Contains(int c, int r) { return c >= L && c <= R && r >= T && r <= B; }
		public bool Intersects(CellRect o) { return o.L <= R && o.R >= L && o.T <= B && o.B >= T; }
		public bool Inside(CellRect o) { return L >= o.L && R <= o.R && T >= o.T && B <= o.B; }
		public long Area { get { return (long)(R - L + 1) * (B - T + 1); } }
	}

	internal class StyleLayer
	{
		public CellRect Rect;
		public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
	}

	public class Worksheet
	{
		internal const int MaxColumns = WinForms.Spreadsheet.ColumnCount, MaxRows = WinForms.Spreadsheet.RowCount;
		internal readonly Workbook workbook;
		internal readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
		internal readonly List<StyleLayer> layers = new List<StyleLayer>();
		internal readonly List<CellRect> merges = new List<CellRect>();
		internal readonly List<ConditionalFormat> conditionalFormats = new List<ConditionalFormat>();
		internal int initCount;
		string name;
		bool visible = true, autoFilterMode;
		int zoom = 100, frozenRows, frozenColumns;
		Measure defaultRowHeight = Measure.Point(15), defaultColumnWidth = Measure.Point(48);

		internal Worksheet(Workbook workbook, string name)
		{
			this.workbook = workbook;
			this.name = name;
			Cells = new CellCollection(this);
			CellRanges = new CellRangeCollection(this);
			Columns = new ColumnCollection(this);
			Rows = new RowCollection(this);
			Drawing = new WorksheetDrawing(this);
			AutoFilter = new AutoFilter(this);
		}

		public Workbook Workbook { get { return workbook; } }

		public string Name { get { return name; } set { name = value; Touch(); } }

		public bool Visible { get { return visible; } set { visible = value; Touch(); } }

		public int Zoom { get { return zoom; } set { zoom = Math.Max(10, Math.Min(400, value)); Touch(); } }

		public int FrozenRowCount { get { return frozenRows; } set { frozenRows = value; Touch(); } }

		public int FrozenColumnCount { get { return frozenColumns; } set { frozenColumns = value; Touch(); } }

		public Measure DefaultRowHeight { get { return defaultRowHeight; } set { defaultRowHeight = value; Touch(); } }

		public Measure DefaultColumnWidth { get { return defaultColumnWidth; } set { defaultColumnWidth = value; Touch(); } }

		public bool AutoFilterMode
		{
			get { return autoFilterMode; }
			set { autoFilterMode = value; if (!value) AutoFilter.ShowAllData(); Touch(); }
		}

		public AutoFilter AutoFilter { get; private set; }

		public CellCollection Cells { get; private set; }

		public CellRangeCollection CellRanges { get; private set; }

		public ColumnCollection Columns { get; private set; }

		public RowCollection Rows { get; private set; }

		public WorksheetDrawing Drawing { get; private set; }

		public event EventHandler<CellChangedEventArgs> CellChanged;

		public event EventHandler<CellValidationEventArgs> CellChanging;

		public event EventHandler CellsCleared;

		public void BeginInit() { initCount++; }

		public void EndInit() { if (initCount > 0) initCount--; Touch(); }

		/// <summary>The merged area holding the cell, or null.</summary>
		public CellRange GetMergedCell(Cell cell)
		{
			var m = MergeAt(cell.Column, cell.Row);
			return m.HasValue ? new CellRange(this, m.Value) : null;
		}

		public override string ToString() { return name; }

		internal static long Key(int c, int r) { return ((long)r << 10) | (uint)c; }

		internal Cell GetCell(int c, int r, bool create)
		{
			Cell cell;
			if (!cells.TryGetValue(Key(c, r), out cell) && create)
				cells[Key(c, r)] = cell = new Cell(this, c, r);
			return cell;
		}

		internal void Touch()
		{
			if (initCount == 0 && workbook != null)
				workbook.OnChanged();
		}

		internal CellRect? MergeAt(int c, int r)
		{
			foreach (var m in merges)
				if (m.Contains(c, r)) return m;
			return null;
		}

		internal bool RaiseChanging(Cell cell, object data)
		{
			if (initCount > 0 || CellChanging == null) return true;
			var e = new CellValidationEventArgs(cell, data);
			CellChanging(this, e);
			return !e.Cancel;
		}

		internal void RaiseChanged(Cell cell, object data)
		{
			Touch();
			if (initCount == 0 && CellChanged != null)
				CellChanged(this, new CellChangedEventArgs(cell, data));
		}

		internal void RaiseCleared()
		{
			Touch();
			if (initCount == 0 && CellsCleared != null)
				CellsCleared(this, EventArgs.Empty);
		}

		/// <summary>The effective style value of a cell: a met conditional format, the cell's own value,
		/// then the last large range styled, then the default.</summary>
		internal object GetStyleValue(int c, int r, string key)
		{
			object v;
			var cell = GetCell(c, r, false);
			for (int i = conditionalFormats.Count - 1; i >= 0; i--)
			{
				var cf = conditionalFormats[i];
				if (cf.Rect.Contains(c, r) && cf.Bag.TryGetValue(key, out v) && cf.IsMet(cell))
					return v;
			}
			if (cell != null && cell.style != null && cell.style.TryGetValue(key, out v))
				return v;
			for (int i = layers.Count - 1; i >= 0; i--)
				if (layers[i].Rect.Contains(c, r) && layers[i].Values.TryGetValue(key, out v))
					return v;
			return StyleBase.Default(key);
		}

		/// <summary>Cells (existing ones for large areas) in row-major order.</summary>
		internal IEnumerable<Cell> CellsIn(CellRect rect, bool create)
		{
			if (rect.Area <= 20000)
			{
				for (int r = rect.T; r <= rect.B; r++)
					for (int c = rect.L; c <= rect.R; c++)
					{
						var cell = GetCell(c, r, create);
						if (cell != null) yield return cell;
					}
			}
			else
				foreach (var cell in cells.Values.Where(x => rect.Contains(x.Column, x.Row)).OrderBy(x => x.Row).ThenBy(x => x.Column).ToList())
					yield return cell;
		}

		/// <summary>Moves the cells whose column (or row) is at least <paramref name="from"/> and whose row
		/// (or column) lies in the band by <paramref name="delta"/>; a full band moves headers and merges too.</summary>
		internal void Shift(bool columns, int from, int delta, int bandLo, int bandHi)
		{
			var moved = cells.Values.Where(x => (columns ? x.Column : x.Row) >= from &&
				(columns ? x.Row : x.Column) >= bandLo && (columns ? x.Row : x.Column) <= bandHi).ToList();
			foreach (var x in moved) cells.Remove(Key(x.Column, x.Row));
			foreach (var x in moved)
			{
				if (columns) x.col += delta; else x.row += delta;
				cells[Key(x.Column, x.Row)] = x;
			}
			bool full = bandLo == 0 && bandHi >= (columns ? MaxRows : MaxColumns) - 1;
			if (!full) { Touch(); return; }
			(columns ? (HeaderCollection)Columns : Rows).Shift(from, delta);
			for (int i = 0; i < merges.Count; i++)
			{
				var m = merges[i];
				if (columns && m.L >= from) merges[i] = new CellRect(m.L + delta, m.T, m.R + delta, m.B);
				else if (!columns && m.T >= from) merges[i] = new CellRect(m.L, m.T + delta, m.R, m.B + delta);
			}
			Touch();
		}

		/// <summary>Deletes the cells and merges in the rectangle.</summary>
		internal void Delete(CellRect rect)
		{
			foreach (var x in CellsIn(rect, false).ToList()) cells.Remove(Key(x.Column, x.Row));
			merges.RemoveAll(m => m.Intersects(rect));
		}

		internal bool HasDataIn(CellRect rect)
		{
			return cells.Values.Any(x => x.Data != null && rect.Contains(x.Column, x.Row));
		}

		/// <summary>The bounds of the cells holding data or style (A1 when empty).</summary>
		internal CellRect UsedRect
		{
			get
			{
				var used = cells.Values.Where(x => x.Data != null).ToList();
				if (used.Count == 0) return new CellRect(0, 0, 0, 0);
				return new CellRect(0, 0, used.Max(x => x.Column), used.Max(x => x.Row));
			}
		}
	}

	public class CellCollection
	{
		readonly Worksheet sheet;

		internal CellCollection(Worksheet sheet) { this.sheet = sheet; }

		public Cell this[int column, int row] { get { return sheet.GetCell(column, row, true); } }

		public Cell this[string address]
		{
			get { var a = Address.Parse(address, sheet); return a.Item1.GetCell(a.Item2.L, a.Item2.T, true); }
		}
	}

	public class CellRangeCollection
	{
		readonly Worksheet sheet;

		internal CellRangeCollection(Worksheet sheet) { this.sheet = sheet; }

		public CellRange this[int left, int top, int right, int bottom]
		{
			get
			{
				return new CellRange(sheet, new CellRect(Math.Max(0, left), Math.Max(0, top),
					Math.Min(right, Worksheet.MaxColumns - 1), Math.Min(bottom, Worksheet.MaxRows - 1)));
			}
		}

		/// <summary>"A1", "$A$1:$B$2", "Sheet1!A1:B2" or "'Sheet name'!A1".</summary>
		public CellRange this[string address]
		{
			get { var a = Address.Parse(address, sheet); return new CellRange(a.Item1, a.Item2); }
		}
	}

	/// <summary>The data kept for one column or row that differs from the defaults.</summary>
	internal class HeaderData
	{
		public Measure Size;
		public bool Hidden, PageBreak;
		public int? Outline;
		public bool IsDefault { get { return Size == null && !Hidden && !PageBreak && Outline == null; } }
	}

	public abstract class HeaderCollection
	{
		internal readonly Worksheet sheet;
		internal readonly bool columns;
		internal readonly Dictionary<int, HeaderData> data = new Dictionary<int, HeaderData>();

		internal HeaderCollection(Worksheet sheet, bool columns) { this.sheet = sheet; this.columns = columns; }

		public int Count { get { return columns ? Worksheet.MaxColumns : Worksheet.MaxRows; } }

		internal Measure DefaultSize { get { return columns ? sheet.DefaultColumnWidth : sheet.DefaultRowHeight; } }

		internal HeaderData Get(int i, bool create)
		{
			HeaderData d;
			if (!data.TryGetValue(i, out d) && create)
				data[i] = d = new HeaderData();
			return d;
		}

		internal float PixelSize(int i)
		{
			var d = Get(i, false);
			if (d != null && d.Hidden) return 0;
			return (d != null && d.Size != null ? d.Size : DefaultSize).Pixels;
		}

		/// <summary>Pixels (at 100%) before the column or row <paramref name="i"/>.</summary>
		internal float Offset(int i)
		{
			float def = DefaultSize.Pixels, s = i * def;
			foreach (var k in data.Keys)
				if (k < i) s += PixelSize(k) - def;
			return s;
		}

		/// <summary>The column or row at the given offset (pixels at 100%).</summary>
		internal int IndexAt(float offset)
		{
			float def = DefaultSize.Pixels, pos = 0;
			int i = 0;
			foreach (var k in data.Keys.OrderBy(k => k))
			{
				if (offset < pos + (k - i) * def) break;
				pos += (k - i) * def;
				float size = PixelSize(k);
				if (offset < pos + size) return k;
				pos += size;
				i = k + 1;
			}
			return Math.Max(0, Math.Min(Count - 1, i + (int)Math.Floor((offset - pos) / def)));
		}

		internal void Shift(int from, int delta)
		{
			var moved = data.Where(kv => kv.Key >= from).ToList();
			foreach (var kv in moved) data.Remove(kv.Key);
			foreach (var kv in moved)
				if (kv.Key + delta >= 0 && kv.Key + delta < Count) data[kv.Key + delta] = kv.Value;
		}

		/// <summary>Inserts empty columns (rows) before <paramref name="index"/>; throws when data would be pushed off the sheet.</summary>
		public void Insert(int index, int count)
		{
			var tail = columns ? new CellRect(Count - count, 0, Count - 1, Worksheet.MaxRows - 1)
				: new CellRect(0, Count - count, Worksheet.MaxColumns - 1, Count - 1);
			if (sheet.HasDataIn(tail))
				throw new InvalidOperationException("Cannot shift non-empty cells off the worksheet.");
			sheet.Delete(tail);
			sheet.Shift(columns, index, count, 0, int.MaxValue);
		}

		public void Remove(int index, int count)
		{
			sheet.Delete(columns ? new CellRect(index, 0, index + count - 1, Worksheet.MaxRows - 1)
				: new CellRect(0, index, Worksheet.MaxColumns - 1, index + count - 1));
			for (int i = index; i < index + count; i++) data.Remove(i);
			sheet.Shift(columns, index + count, -count, 0, int.MaxValue);
		}

		/// <summary>Indexes with stored data in [from, to], or every index for short spans.</summary>
		internal IEnumerable<int> Span(int from, int to)
		{
			if (to - from < 5000)
				return Enumerable.Range(from, to - from + 1);
			return data.Keys.Where(k => k >= from && k <= to).ToList();
		}
	}

	public abstract class HeaderItem
	{
		internal readonly HeaderCollection owner;

		internal HeaderItem(HeaderCollection owner, int index) { this.owner = owner; Index = index; }

		public int Index { get; private set; }

		internal Measure Size
		{
			get { var d = owner.Get(Index, false); return d != null && d.Size != null ? d.Size : owner.DefaultSize; }
			set { owner.Get(Index, true).Size = value; owner.sheet.Touch(); }
		}

		public bool IsHidden
		{
			get { var d = owner.Get(Index, false); return d != null && d.Hidden; }
			set { owner.Get(Index, true).Hidden = value; owner.sheet.Touch(); }
		}

		public bool PageBreak
		{
			get { var d = owner.Get(Index, false); return d != null && d.PageBreak; }
			set { owner.Get(Index, true).PageBreak = value; owner.sheet.Touch(); }
		}

		public int? OutlineLevel
		{
			get { var d = owner.Get(Index, false); return d != null ? d.Outline : null; }
			set { owner.Get(Index, true).Outline = value; owner.sheet.Touch(); }
		}
	}

	public class Column : HeaderItem
	{
		internal Column(HeaderCollection owner, int index) : base(owner, index) { }
		public Measure Width { get { return Size; } set { Size = value; } }
	}

	public class Row : HeaderItem
	{
		internal Row(HeaderCollection owner, int index) : base(owner, index) { }
		public Measure Height { get { return Size; } set { Size = value; } }
	}

	/// <summary>A span of columns or rows set at once.</summary>
	public abstract class HeaderRange
	{
		internal readonly HeaderCollection owner;
		readonly int from, to;

		internal HeaderRange(HeaderCollection owner, int from, int to) { this.owner = owner; this.from = Math.Min(from, to); this.to = Math.Max(from, to); }

		void Each(Action<HeaderData> set, bool create)
		{
			foreach (int i in owner.Span(from, to))
			{
				var d = owner.Get(i, create);
				if (d != null) set(d);
				if (d != null && d.IsDefault) owner.data.Remove(i);
			}
			owner.sheet.Touch();
		}

		internal Measure Size { set { Each(d => d.Size = value, value != null); } }

		public bool IsHidden { set { Each(d => d.Hidden = value, value); } }

		public int? OutlineLevel { set { Each(d => d.Outline = value, value != null); } }

		/// <summary>Raises the outline level of every column (row) in the span by one (up to 7).</summary>
		public void Group() { Each(d => d.Outline = Math.Min(7, (d.Outline ?? 0) + 1), true); }

		public void Ungroup() { Each(d => d.Outline = (d.Outline ?? 0) > 1 ? d.Outline - 1 : null, false); }
	}

	public class ColumnRange : HeaderRange
	{
		internal ColumnRange(HeaderCollection owner, int from, int to) : base(owner, from, to) { }
		public Measure Width { set { Size = value; } }
	}

	public class RowRange : HeaderRange
	{
		internal RowRange(HeaderCollection owner, int from, int to) : base(owner, from, to) { }
		public Measure Height { set { Size = value; } }
	}

	public class ColumnCollection : HeaderCollection, IEnumerable<Column>
	{
		internal ColumnCollection(Worksheet sheet) : base(sheet, true) { }

		public Column this[int index] { get { return new Column(this, index); } }

		public ColumnRange this[int from, int to] { get { return new ColumnRange(this, from, to); } }

		public IEnumerator<Column> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class RowCollection : HeaderCollection, IEnumerable<Row>
	{
		internal RowCollection(Worksheet sheet) : base(sheet, false) { }

		public Row this[int index] { get { return new Row(this, index); } }

		public RowRange this[int from, int to] { get { return new RowRange(this, from, to); } }

		public IEnumerator<Row> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>Plain auto-filter: per column, the text a cell must equal; ApplyFilter hides the other rows.</summary>
	public class AutoFilter
	{
		readonly Worksheet sheet;

		internal AutoFilter(Worksheet sheet) { this.sheet = sheet; Criteria = new Dictionary<int, string>(); }

		public CellRange Range { get; internal set; }

		/// <summary>Column index to required text.</summary>
		public Dictionary<int, string> Criteria { get; private set; }

		public bool On { get { return sheet.AutoFilterMode && Criteria.Count > 0; } }

		public void ApplyFilter()
		{
			if (Range == null) return;
			for (int r = Range.Top + 1; r <= Range.Bottom; r++)
				sheet.Rows[r].IsHidden = Criteria.Any(kv =>
				{
					var cell = sheet.GetCell(kv.Key, r, false);
					return (cell != null ? cell.Text : "") != kv.Value;
				});
		}

		public void ShowAllData()
		{
			Criteria.Clear();
			if (Range != null)
				for (int r = Range.Top + 1; r <= Range.Bottom; r++)
					if (sheet.Rows[r].IsHidden) sheet.Rows[r].IsHidden = false;
		}
	}
}
