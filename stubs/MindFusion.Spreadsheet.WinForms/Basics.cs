// Stand-in for the component library's spreadsheet basics (plain, written from the callers):
// Measure, the enums the callers name and the event argument types.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Spreadsheet.Tests")]

namespace MindFusion.Spreadsheet
{
	public enum MeasureUnit { Pixel, Point, Inch, Millimeter, Centimeter }

	/// <summary>An amount with a unit; pixels convert at 96 dpi unless a resolution is given.</summary>
	public class Measure
	{
		static readonly string[] suffixes = { "px", "pt", "in", "mm", "cm" };

		public Measure(double amount) : this(amount, MeasureUnit.Pixel) { }

		public Measure(double amount, MeasureUnit unit) { Amount = amount; Unit = unit; }

		/// <summary>Parses "12pt", "3 mm", "10" (pixels); throws FormatException on other text.</summary>
		public Measure(string text)
		{
			text = (text ?? "").Trim().ToLowerInvariant();
			Unit = MeasureUnit.Pixel;
			for (int i = 0; i < suffixes.Length; i++)
				if (text.EndsWith(suffixes[i]))
				{
					Unit = (MeasureUnit)i;
					text = text.Substring(0, text.Length - 2).Trim();
					break;
				}
			double v;
			if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out v) &&
				!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
				throw new FormatException("Not a measure: " + text);
			Amount = v;
		}

		public double Amount { get; private set; }

		public MeasureUnit Unit { get; private set; }

		public static Measure Point(double amount) { return new Measure(amount, MeasureUnit.Point); }

		static double PerInch(MeasureUnit unit, double dpi)
		{
			switch (unit)
			{
				case MeasureUnit.Point: return 72;
				case MeasureUnit.Inch: return 1;
				case MeasureUnit.Millimeter: return 25.4;
				case MeasureUnit.Centimeter: return 2.54;
				default: return dpi;
			}
		}

		/// <summary>Converts to another unit; <paramref name="resolution"/> is any object with DpiX (or null for 96).</summary>
		public Measure ConvertTo(MeasureUnit unit, object resolution)
		{
			double dpi = 96;
			var p = resolution != null ? resolution.GetType().GetProperty("DpiX") : null;
			if (p != null)
				dpi = Convert.ToDouble(p.GetValue(resolution, null));
			return new Measure(Amount * PerInch(unit, dpi) / PerInch(Unit, dpi), unit);
		}

		internal float Pixels { get { return (float)(Amount * 96 / PerInch(Unit, 96)); } }

		internal static Measure FromPixels(double px, MeasureUnit unit)
		{
			return new Measure(px, MeasureUnit.Pixel).ConvertTo(unit, null);
		}

		public static Measure operator +(Measure m, double d) { return new Measure(m.Amount + d, m.Unit); }

		public static Measure operator -(Measure m, double d) { return new Measure(m.Amount - d, m.Unit); }

		public static bool operator ==(Measure a, Measure b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }

		public static bool operator !=(Measure a, Measure b) { return !(a == b); }

		public override bool Equals(object obj)
		{
			var m = obj as Measure;
			return m != null && Math.Abs(m.Pixels - Pixels) < 1e-4;
		}

		public override int GetHashCode() { return Math.Round(Pixels, 3).GetHashCode(); }

		public override string ToString()
		{
			return Amount.ToString(CultureInfo.CurrentCulture) + suffixes[(int)Unit];
		}

		internal string ToInvariant() { return Amount.ToString("R", CultureInfo.InvariantCulture) + suffixes[(int)Unit]; }

		internal static Measure ParseInvariant(string s)
		{
			if (string.IsNullOrEmpty(s)) return null;
			int i = Array.IndexOf(suffixes, s.Substring(s.Length - 2));
			return new Measure(double.Parse(s.Substring(0, s.Length - 2), CultureInfo.InvariantCulture), (MeasureUnit)i);
		}
	}

	public enum HorizontalAlignment { General, Left, Center, Right }

	// Center and Middle are one value: the callers set one name and read the other.
	public enum VerticalAlignment { Top, Center, Middle = Center, Bottom }

	// Code and File are one value (help links are made as Code and opened as File); Web and Url likewise.
	public enum HyperlinkType { Url, Email, File, Document, Code = File, Web = Url }

	// The callers set ToCell/ToPage/OneCell and read RelativeToCell/AbsolutePosition: each pair is one value.
	public enum ObjectAnchor { RelativeToCell, AbsolutePosition, ToCell = RelativeToCell, OneCell = RelativeToCell, ToPage = AbsolutePosition }

	public enum SortOrder { Ascending, Descending }

	public enum SortDirection { Rows, Columns }

	public enum FillType { LinearSeries, GrowthSeries, Copy, Date }

	public enum FillDirection { Down, Right, Up, Left }

	public enum FillDate { Day, Weekday, Month, Year }

	public enum ShiftDirection { Left, Up }

	public enum PushDirection { Right, Down }

	public enum ConditionalFormatType { CellComparison }

	public enum ComparisonOperator { Equal, NotEqual, GreaterThan, LessThan, GreaterThanOrEqual, LessThanOrEqual, Between }

	public enum ValidationType { Any, WholeNumber, Decimal, List, TextLength }

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
	}

	public class CellChangedEventArgs : CellEventArgs
	{
		public CellChangedEventArgs(Cell cell, object newData) : base(cell) { NewData = newData; }
		public object NewData { get; private set; }
	}

	public class CellValidationEventArgs : CellChangedEventArgs
	{
		public CellValidationEventArgs(Cell cell, object newData) : base(cell, newData) { }
		public bool Cancel { get; set; }
	}

	public class WorksheetEventArgs : EventArgs
	{
		public WorksheetEventArgs(Worksheet worksheet) { Worksheet = worksheet; }
		public Worksheet Worksheet { get; private set; }
	}

	public class WorksheetValidationEventArgs : WorksheetEventArgs
	{
		public WorksheetValidationEventArgs(Worksheet worksheet) : base(worksheet) { }
		public bool Cancel { get; set; }
	}

	public class PropertyEventArgs : EventArgs
	{
		public PropertyEventArgs(string name, object oldValue, object newValue) { PropertyName = name; OldValue = oldValue; NewValue = newValue; }
		public string PropertyName { get; private set; }
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}

	public class UndoEventArgs : EventArgs
	{
		public UndoEventArgs(Command command) { Command = command; }
		public Command Command { get; private set; }
	}

	public class InplaceEditEventArgs : EventArgs
	{
		public InplaceEditEventArgs(object item, bool accepted) { Item = item; Accepted = accepted; }
		public object Item { get; private set; }
		public bool Accepted { get; private set; }
	}

	public class CellMouseEventArgs : MouseEventArgs
	{
		public CellMouseEventArgs(MouseEventArgs e, Cell cell) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Cell = cell; }
		public Cell Cell { get; private set; }
	}

	public class ColumnMouseEventArgs : MouseEventArgs
	{
		public ColumnMouseEventArgs(MouseEventArgs e, Column column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Column = column; }
		public Column Column { get; private set; }
	}

	public class RowMouseEventArgs : MouseEventArgs
	{
		public RowMouseEventArgs(MouseEventArgs e, Row row) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Row = row; }
		public Row Row { get; private set; }
	}

	public class ObjectMouseEventArgs : MouseEventArgs
	{
		public ObjectMouseEventArgs(MouseEventArgs e, InteractiveObject obj) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Object = obj; }
		public InteractiveObject Object { get; private set; }
	}

	public class WorksheetMouseEventArgs : MouseEventArgs
	{
		public WorksheetMouseEventArgs(MouseEventArgs e, Worksheet sheet) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Worksheet = sheet; }
		public Worksheet Worksheet { get; private set; }
	}
}
