// Stand-in for the component library's cells and ranges (plain, written from the callers): data and
// values, merging, clearing, sums, linear fills, sorting, shifting cells, hyperlinks, comments,
// conditional formats and validation settings, A1-style addresses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace MindFusion.Spreadsheet
{
	public class Cell
	{
		internal readonly Worksheet sheet;
		internal int col, row;
		internal object data;
		internal Dictionary<string, object> style;
		internal Hyperlink hyperlink;
		internal Annotation annotation;

		internal Cell(Worksheet sheet, int col, int row) { this.sheet = sheet; this.col = col; this.row = row; }

		/// <summary>What was entered: a number, text, "=formula" or "'literal text".</summary>
		public object Data
		{
			get { return data; }
			set
			{
				if (!sheet.RaiseChanging(this, value)) return;
				data = value;
				sheet.RaiseChanged(this, value);
			}
		}

		/// <summary>The computed value: numbers as double, formulas evaluated, a leading ' dropped.</summary>
		public object Value { get { return Formula.ValueOf(this); } }

		public int Column { get { return col; } }

		public int Row { get { return row; } }

		public Worksheet Worksheet { get { return sheet; } }

		public IStyle Style { get { return new RangeStyle(sheet, new CellRect(col, row, col, row)); } }

		public bool IsMerged { get { return sheet.MergeAt(col, row).HasValue; } }

		public Hyperlink Hyperlink { get { return hyperlink; } }

		public Annotation Annotation { get { return annotation; } }

		/// <summary>The value as shown, formatted by the cell's Format.</summary>
		public string Text { get { return Formula.Format(Value, sheet.GetStyleValue(col, row, "Format") as string); } }

		public void SetHyperlink(HyperlinkType type, string target) { SetHyperlink(type, target, null); }

		public void SetHyperlink(HyperlinkType type, string target, string subTarget)
		{
			hyperlink = new Hyperlink(this) { Type = type, Target = target, SubTarget = subTarget };
			sheet.Touch();
		}

		public void RemoveHyperlink() { hyperlink = null; sheet.Touch(); }

		public void SetAnnotation(string text)
		{
			annotation = new Annotation(this, text);
			sheet.Touch();
		}

		public void RemoveAnnotation() { annotation = null; sheet.Touch(); }

		public override string ToString() { return Address.Name(col, row); }
	}

	public class CellRange : IEnumerable<Cell>
	{
		internal readonly Worksheet sheet;
		internal readonly CellRect rect;

		internal CellRange(Worksheet sheet, CellRect rect) { this.sheet = sheet; this.rect = rect; }

		public Worksheet Worksheet { get { return sheet; } }

		public int Left { get { return rect.L; } }

		public int Top { get { return rect.T; } }

		public int Right { get { return rect.R; } }

		public int Bottom { get { return rect.B; } }

		public IStyle Style { get { return new RangeStyle(sheet, rect); } }

		public Validation Validation { get { return Style.Validation; } }

		public ConditionalFormatCollection ConditionalFormats { get { return new ConditionalFormatCollection(sheet, rect); } }

		/// <summary>Merges the range; false for a single cell or when it cuts through another merged area.</summary>
		public bool Merge()
		{
			if (rect.Area < 2 || sheet.merges.Any(m => m.Intersects(rect) && !m.Inside(rect)))
				return false;
			sheet.merges.RemoveAll(m => m.Inside(rect));
			sheet.merges.Add(rect);
			sheet.Touch();
			return true;
		}

		public void Unmerge()
		{
			var r = rect;
			sheet.merges.RemoveAll(m => m.Intersects(r));
			sheet.Touch();
		}

		/// <summary>Clears the data of the cells; each cell may refuse through CellChanging.</summary>
		public void Clear()
		{
			foreach (var cell in sheet.CellsIn(rect, false).Where(c => c.data != null).ToList())
				if (sheet.RaiseChanging(cell, null))
					cell.data = null;
			sheet.RaiseCleared();
		}

		public double Sum()
		{
			double sum = 0;
			foreach (var cell in sheet.CellsIn(rect, false))
			{
				var v = cell.Value;
				if (v is double) sum += (double)v;
			}
			return sum;
		}

		public void FillData(FillType type, FillDirection direction, FillDate date, double step)
		{
			FillData(type, direction, date, step, null, false);
		}

		/// <summary>Fills each line of the range from its first cell: a linear or growth series, a copy,
		/// or dates; with <paramref name="trend"/> the step is taken from the first two cells.</summary>
		public void FillData(FillType type, FillDirection direction, FillDate date, double step, double? stop, bool trend)
		{
			bool vertical = direction == FillDirection.Down || direction == FillDirection.Up;
			bool reverse = direction == FillDirection.Up || direction == FillDirection.Left;
			int lines = vertical ? rect.R - rect.L + 1 : rect.B - rect.T + 1;
			int length = vertical ? rect.B - rect.T + 1 : rect.R - rect.L + 1;
			for (int line = 0; line < lines; line++)
			{
				Func<int, Cell> at = k =>
				{
					int p = reverse ? length - 1 - k : k;
					return vertical ? sheet.GetCell(rect.L + line, rect.T + p, true) : sheet.GetCell(rect.L + p, rect.T + line, true);
				};
				var first = at(0).Value;
				double s = step;
				if (trend && length > 1 && first is double && at(1).Value is double)
					s = type == FillType.GrowthSeries ? (double)at(1).Value / (double)first : (double)at(1).Value - (double)first;
				for (int k = trend ? 2 : 1; k < length; k++)
				{
					object v;
					if (type == FillType.Copy || first == null || first is string) v = at(0).Data;
					else if (first is DateTime)
					{
						var d = (DateTime)first;
						int n = (int)(k * s);
						v = date == FillDate.Month ? d.AddMonths(n) : date == FillDate.Year ? d.AddYears(n) : d.AddDays(n);
					}
					else if (first is double)
					{
						double x = type == FillType.GrowthSeries ? (double)first * Math.Pow(s, k) : (double)first + k * s;
						if (stop.HasValue && (s >= 0 ? x > stop : x < stop)) break;
						v = x;
					}
					else v = at(0).Data;
					at(k).Data = v;
				}
			}
			sheet.Touch();
		}

		/// <summary>Sorts the rows (or columns) of the range by the keys' columns (rows).</summary>
		public void Sort(SortOptions options)
		{
			bool rows = options.Direction == SortDirection.Rows;
			int n = rows ? rect.B - rect.T + 1 : rect.R - rect.L + 1, w = rows ? rect.R - rect.L + 1 : rect.B - rect.T + 1;
			Func<int, int, Cell> at = (line, k) => rows ? sheet.GetCell(rect.L + k, rect.T + line, true) : sheet.GetCell(rect.L + line, rect.T + k, true);
			var lines = Enumerable.Range(0, n).Select(i => Enumerable.Range(0, w).Select(k => at(i, k)).Select(c =>
				new object[] { c.data, c.style, c.hyperlink, c.Value }).ToArray()).ToList();
			var cmp = options.CaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
			Comparison<object> compare = (a, b) =>
			{
				if (a is double && b is double) return ((double)a).CompareTo((double)b);
				if (a == null || b == null) return a == null ? (b == null ? 0 : 1) : -1;
				if (a is double) return -1;
				if (b is double) return 1;
				return cmp.Compare(a.ToString(), b.ToString());
			};
			var keys = options.Keys.Count > 0 ? options.Keys : new List<SortKey> { new SortKey(rows ? rect.L : rect.T) };
			var sorted = lines.Select((l, i) => new { l, i }).ToList();
			sorted.Sort((x, y) =>
			{
				foreach (var key in keys)
				{
					int k = key.Index - (rows ? rect.L : rect.T);
					if (k < 0 || k >= w) continue;
					int c = compare(x.l[k][3], y.l[k][3]);
					if (c != 0) return key.Order == SortOrder.Descending ? -c : c;
				}
				return x.i.CompareTo(y.i);
			});
			for (int i = 0; i < n; i++)
				for (int k = 0; k < w; k++)
				{
					var c = at(i, k);
					var src = sorted[i].l[k];
					c.data = src[0];
					c.style = (Dictionary<string, object>)src[1];
					c.hyperlink = (Hyperlink)src[2];
				}
			sheet.Touch();
		}

		public void Remove(ShiftDirection direction)
		{
			sheet.Delete(rect);
			if (direction == ShiftDirection.Left)
				sheet.Shift(true, rect.R + 1, -(rect.R - rect.L + 1), rect.T, rect.B);
			else
				sheet.Shift(false, rect.B + 1, -(rect.B - rect.T + 1), rect.L, rect.R);
		}

		/// <summary>Inserts empty cells in place of the range; throws when data would be pushed off the sheet.</summary>
		public void Insert(PushDirection direction)
		{
			bool right = direction == PushDirection.Right;
			int n = right ? rect.R - rect.L + 1 : rect.B - rect.T + 1;
			var tail = right ? new CellRect(Worksheet.MaxColumns - n, rect.T, Worksheet.MaxColumns - 1, rect.B)
				: new CellRect(rect.L, Worksheet.MaxRows - n, rect.R, Worksheet.MaxRows - 1);
			if (sheet.HasDataIn(tail))
				throw new InvalidOperationException("Cannot shift non-empty cells off the worksheet.");
			sheet.Delete(tail);
			sheet.Shift(right, right ? rect.L : rect.T, n, right ? rect.T : rect.L, right ? rect.B : rect.R);
		}

		/// <summary>Turns the auto-filter on over this range (its first row holds the headings).</summary>
		public bool AutoFilter()
		{
			if (rect.B <= rect.T) return false;
			sheet.AutoFilter.Range = this;
			sheet.AutoFilterMode = true;
			return true;
		}

		public override string ToString()
		{
			return Address.Name(rect.L, rect.T) + (rect.Area > 1 ? ":" + Address.Name(rect.R, rect.B) : "");
		}

		public IEnumerator<Cell> GetEnumerator() { return sheet.CellsIn(rect, true).GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SortKey
	{
		public SortKey(int index) { Index = index; }
		public int Index { get; set; }
		public SortOrder Order { get; set; }
	}

	public class SortOptions
	{
		public SortOptions() { Keys = new List<SortKey>(); }
		public bool CaseSensitive { get; set; }
		public SortDirection Direction { get; set; }
		public List<SortKey> Keys { get; private set; }
	}

	public class Hyperlink
	{
		readonly Cell cell;

		internal Hyperlink(Cell cell) { this.cell = cell; }

		public HyperlinkType Type { get; set; }

		public string Target { get; set; }

		public string SubTarget { get; set; }

		public string ToolTip { get; set; }

		/// <summary>True for links the component makes by itself; the stand-in makes none.</summary>
		public bool IsImplicit { get { return false; } }

		public Cell Cell { get { return cell; } }
	}

	/// <summary>A cell comment; its box on the sheet is <see cref="CellAnnotation"/>.</summary>
	public class Annotation
	{
		bool showAlways;

		internal Annotation(Cell cell, string text)
		{
			Cell = cell;
			Text = text;
			CellAnnotation = new CellAnnotation(this);
		}

		public Cell Cell { get; private set; }

		public string Text { get; set; }

		public bool ShowAlways { get { return showAlways; } set { showAlways = value; Cell.sheet.Touch(); } }

		public CellAnnotation CellAnnotation { get; private set; }

		public void Remove() { if (Cell.annotation == this) Cell.RemoveAnnotation(); }
	}

	public class ConditionalFormat
	{
		internal CellRect Rect;
		internal readonly Dictionary<string, object> Bag = new Dictionary<string, object>();

		internal ConditionalFormat(CellRect rect) { Rect = rect; Style = new BagStyle(Bag); }

		public ConditionalFormatType Type { get; set; }

		public ComparisonOperator Operator { get; set; }

		public string Value1 { get; set; }

		public string Value2 { get; set; }

		/// <summary>The style applied to cells that meet the condition.</summary>
		public IStyle Style { get; private set; }

		internal bool IsMet(Cell cell)
		{
			var v = cell != null ? cell.Value : null;
			if (v == null) return false;
			double a, b1 = 0, b2 = 0;
			int c;
			bool num = v is double && double.TryParse(Value1, NumberStyles.Float, CultureInfo.InvariantCulture, out b1);
			if (num) { a = (double)v; c = a.CompareTo(b1); }
			else { a = 0; c = string.Compare(v.ToString(), Value1 ?? "", StringComparison.OrdinalIgnoreCase); }
			switch (Operator)
			{
				case ComparisonOperator.Equal: return c == 0;
				case ComparisonOperator.NotEqual: return c != 0;
				case ComparisonOperator.GreaterThan: return c > 0;
				case ComparisonOperator.LessThan: return c < 0;
				case ComparisonOperator.GreaterThanOrEqual: return c >= 0;
				case ComparisonOperator.LessThanOrEqual: return c <= 0;
				default:
					return num && double.TryParse(Value2, NumberStyles.Float, CultureInfo.InvariantCulture, out b2) && a >= b1 && a <= b2;
			}
		}
	}

	public class ConditionalFormatCollection : IEnumerable<ConditionalFormat>
	{
		readonly Worksheet sheet;
		readonly CellRect rect;

		internal ConditionalFormatCollection(Worksheet sheet, CellRect rect) { this.sheet = sheet; this.rect = rect; }

		public ConditionalFormat Add(ConditionalFormatType type, ComparisonOperator op, string value1, string value2)
		{
			var cf = new ConditionalFormat(rect) { Type = type, Operator = op, Value1 = value1, Value2 = value2 };
			sheet.conditionalFormats.Add(cf);
			sheet.Touch();
			return cf;
		}

		/// <summary>Removes the formats lying within the range.</summary>
		public void Clear()
		{
			sheet.conditionalFormats.RemoveAll(cf => cf.Rect.Inside(rect));
			sheet.Touch();
		}

		public IEnumerator<ConditionalFormat> GetEnumerator()
		{
			var r = rect;
			return sheet.conditionalFormats.Where(cf => cf.Rect.Intersects(r)).ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>Validation settings of cells, kept in their style.</summary>
	public class Validation
	{
		readonly StyleBase style;

		internal Validation(StyleBase style) { this.style = style; }

		public ValidationType Type { get { return (ValidationType?)style.Get("Validation.Type") ?? ValidationType.Any; } set { style.Set("Validation.Type", value); } }

		public string Value1 { get { return style.Get("Validation.Value1") as string; } set { style.Set("Validation.Value1", value); } }

		public string Value2 { get { return style.Get("Validation.Value2") as string; } set { style.Set("Validation.Value2", value); } }

		public string ErrorMessage { get { return style.Get("Validation.Error") as string; } set { style.Set("Validation.Error", value); } }

		/// <summary>Whether <paramref name="data"/> may be entered: a number within Value1..Value2, an item of
		/// the comma-separated Value1 list, or text of a length within the bounds.</summary>
		public bool IsValid(object data)
		{
			if (Type == ValidationType.Any || data == null) return true;
			string text = data.ToString();
			if (Type == ValidationType.List)
				return (Value1 ?? "").Split(',').Any(s => s.Trim() == text);
			double v, lo, hi;
			if (Type == ValidationType.TextLength) v = text.Length;
			else if (!double.TryParse(text, out v) || (Type == ValidationType.WholeNumber && v != Math.Floor(v))) return false;
			if (double.TryParse(Value1, out lo) && v < lo) return false;
			if (double.TryParse(Value2, out hi) && v > hi) return false;
			return true;
		}
	}

	internal static class Address
	{
		static readonly Regex cellRegex = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$");

		public static string ColumnName(int c)
		{
			string s = "";
			for (c++; c > 0; c = (c - 1) / 26)
				s = (char)('A' + (c - 1) % 26) + s;
			return s;
		}

		public static string Name(int c, int r) { return ColumnName(c) + (r + 1).ToString(CultureInfo.InvariantCulture); }

		public static bool TryCell(string text, out int c, out int r)
		{
			c = r = 0;
			var m = cellRegex.Match(text.Trim());
			if (!m.Success) return false;
			foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) c = c * 26 + (ch - 'A' + 1);
			c--;
			r = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) - 1;
			return c >= 0 && c < Worksheet.MaxColumns && r >= 0 && r < Worksheet.MaxRows;
		}

		/// <summary>Splits "'Sheet'!A1:B2" into its sheet (the context's when none is named) and rectangle.</summary>
		public static Tuple<Worksheet, CellRect> Parse(string text, Worksheet context)
		{
			Worksheet sheet = context;
			int bang = text.LastIndexOf('!');
			if (bang >= 0)
			{
				string name = text.Substring(0, bang).Trim();
				if (name.Length > 1 && name[0] == '\'') name = name.Substring(1, name.Length - 2).Replace("''", "'");
				sheet = (context.workbook != null ? context.workbook.Worksheets[name] : null) ?? context;
				text = text.Substring(bang + 1);
			}
			var parts = text.Split(':');
			int c1, r1, c2, r2;
			if (!TryCell(parts[0], out c1, out r1))
				throw new ArgumentException("Not a cell address: " + text);
			c2 = c1; r2 = r1;
			if (parts.Length > 1 && !TryCell(parts[1], out c2, out r2))
				throw new ArgumentException("Not a cell address: " + text);
			return Tuple.Create(sheet, new CellRect(c1, r1, c2, r2));
		}
	}
}
