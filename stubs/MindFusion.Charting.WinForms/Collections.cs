// Stand-in for the component library's charting collections and value types: lists built from the
// designer's strings (',' separates items, ';' separates series), parsed culture-invariantly.
using System;
using System.Collections;
using System.Globalization;

namespace MindFusion.Charting
{
	internal static class Parse
	{
		public static double Number(string s)
		{
			double d;
			return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		/// <summary>Splits "a,b;c,d;" into series; a trailing ';' gives no empty series.</summary>
		public static string[][] Series(string spec)
		{
			spec = spec ?? "";
			if (spec.EndsWith(";"))
				spec = spec.Substring(0, spec.Length - 1);
			if (spec.Length == 0)
				return new string[0][];
			string[] parts = spec.Split(';');
			var result = new string[parts.Length][];
			for (int i = 0; i < parts.Length; i++)
				result[i] = parts[i].Split(',');
			return result;
		}
	}

	/// <summary>A list of numbers.</summary>
	public class DoubleCollection : ArrayList
	{
		public DoubleCollection() { }

		public DoubleCollection(ICollection values) : base(values) { }

		public DoubleCollection(string spec)
		{
			foreach (string[] series in Parse.Series(spec))
				foreach (string item in series)
					if (item.Trim().Length > 0)
						Add(Parse.Number(item));
		}

		public int Add(double value) { return base.Add(value); }
	}

	/// <summary>A list of strings; "" gives an empty list.</summary>
	public class StringCollection : ArrayList
	{
		public StringCollection() { }

		public StringCollection(ICollection values) : base(values) { }

		public StringCollection(string spec)
		{
			if (!string.IsNullOrEmpty(spec))
				foreach (string item in spec.Split(','))
				{
					string t = item.Trim();
					// A quoted item ("Min. temperature") stands for the text inside the quotes.
					Add(t.Length > 1 && t[0] == '"' && t[t.Length - 1] == '"' ? t.Substring(1, t.Length - 2) : item);
				}
		}

		public int Add(string value) { return base.Add(value); }
	}

	/// <summary>A list of series, each a DoubleCollection.</summary>
	public class SeriesCollection : ArrayList
	{
		public SeriesCollection() { }

		public SeriesCollection(string spec)
		{
			foreach (string[] series in Parse.Series(spec))
			{
				var values = new DoubleCollection();
				foreach (string item in series)
					if (item.Trim().Length > 0)
						values.Add(Parse.Number(item));
				Add(values);
			}
		}
	}

	/// <summary>A list of label series, each a StringCollection.</summary>
	public class LabelsCollection : ArrayList
	{
		public LabelsCollection() { }

		public LabelsCollection(ICollection values) : base(values) { }

		public LabelsCollection(string spec)
		{
			foreach (string[] series in Parse.Series(spec))
			{
				var labels = new StringCollection();
				foreach (string item in series)
					labels.Add(item.Trim());
				Add(labels);
			}
		}
	}

	/// <summary>A list of point shapes, e.g. "Circle,Rhombus".</summary>
	public class ShapeCollection : ArrayList
	{
		public ShapeCollection() { }

		public ShapeCollection(string spec)
		{
			if (!string.IsNullOrEmpty(spec))
				foreach (string item in spec.Split(','))
				{
					Shape shape;
					Add(Enum.TryParse(item.Trim(), out shape) ? shape : Shape.Circle);
				}
		}

		public int Add(Shape shape) { return base.Add(shape); }
	}

	/// <summary>Margins around the plot, "left,top,right,bottom".</summary>
	public class Margins
	{
		public Margins(string spec)
		{
			string[] parts = (spec ?? "").Split(',');
			Left = parts.Length > 0 ? (float)Parse.Number(parts[0]) : 0;
			Top = parts.Length > 1 ? (float)Parse.Number(parts[1]) : 0;
			Right = parts.Length > 2 ? (float)Parse.Number(parts[2]) : 0;
			Bottom = parts.Length > 3 ? (float)Parse.Number(parts[3]) : 0;
		}

		public Margins(float left, float top, float right, float bottom)
		{
			Left = left; Top = top; Right = right; Bottom = bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	/// <summary>What HitTest finds: a bar of a bar chart.</summary>
	public class Bar
	{
		public Bar(int series, int index, double value) { Series = series; Index = index; Value = value; }
		public int Series { get; private set; }
		public int Index { get; private set; }
		public double Value { get; private set; }
	}

	/// <summary>What HitTest finds: a slice of a pie chart.</summary>
	public class PiePiece
	{
		public PiePiece(int index, double value) { Index = index; Value = value; }
		public int Index { get; private set; }
		public double Value { get; private set; }
	}

	/// <summary>What HitTest finds: a point of a line chart.</summary>
	public class Scatter
	{
		public Scatter(int series, int index, double value) { Series = series; Index = index; Value = value; }
		public int Series { get; private set; }
		public int Index { get; private set; }
		public double Value { get; private set; }
	}

	/// <summary>What HitTest finds: a bubble of a bubble chart (Value is its Y value).</summary>
	public class Bubble : Scatter
	{
		public Bubble(int series, int index, double value) : base(series, index, value) { }
	}
}
