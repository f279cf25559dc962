// Stand-in for the component library's cell styles (plain, written from the callers). Each style
// property is a named value: a cell keeps its own values; styling a large range keeps one layer for
// the whole range instead of touching every cell; unset values fall back to the defaults below.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace MindFusion.Spreadsheet
{
	public interface IStyle
	{
		string FontName { get; set; }
		double? FontSize { get; set; }
		bool? FontBold { get; set; }
		bool? FontItalic { get; set; }
		bool? FontUnderline { get; set; }
		Color? TextColor { get; set; }
		bool? WrapText { get; set; }
		HorizontalAlignment? HorizontalAlignment { get; set; }
		VerticalAlignment? VerticalAlignment { get; set; }
		string Format { get; set; }
		MindFusion.Drawing.Brush Background { get; set; }
		Measure Indent { get; set; }
		Measure PaddingLeft { get; set; }
		Measure PaddingRight { get; set; }
		Validation Validation { get; }
		Color? BorderLeftColor { get; set; }
		Color? BorderTopColor { get; set; }
		Color? BorderRightColor { get; set; }
		Color? BorderBottomColor { get; set; }
		Color? PrimaryDiagonalColor { get; set; }
		Color? SecondaryDiagonalColor { get; set; }
		DashStyle? BorderLeftStyle { get; set; }
		DashStyle? BorderTopStyle { get; set; }
		DashStyle? BorderRightStyle { get; set; }
		DashStyle? BorderBottomStyle { get; set; }
		DashStyle? PrimaryDiagonalStyle { get; set; }
		DashStyle? SecondaryDiagonalStyle { get; set; }
		Measure BorderLeftSize { get; set; }
		Measure BorderTopSize { get; set; }
		Measure BorderRightSize { get; set; }
		Measure BorderBottomSize { get; set; }
		Measure PrimaryDiagonalSize { get; set; }
		Measure SecondaryDiagonalSize { get; set; }
		void Reset();
	}

	public abstract class StyleBase : IStyle
	{
		internal abstract object Get(string key);

		internal abstract void Set(string key, object value);

		public abstract void Reset();

		internal static object Default(string key)
		{
			switch (key)
			{
				case "FontName": return "Arial";
				case "FontSize": return 10.0;
				case "Indent": return new Measure(0);
				case "PaddingLeft":
				case "PaddingRight": return new Measure(2);
				default: return null;
			}
		}

		public string FontName { get { return (string)Get("FontName"); } set { Set("FontName", value); } }
		public double? FontSize { get { return (double?)Get("FontSize"); } set { Set("FontSize", value); } }
		public bool? FontBold { get { return (bool?)Get("FontBold"); } set { Set("FontBold", value); } }
		public bool? FontItalic { get { return (bool?)Get("FontItalic"); } set { Set("FontItalic", value); } }
		public bool? FontUnderline { get { return (bool?)Get("FontUnderline"); } set { Set("FontUnderline", value); } }
		public Color? TextColor { get { return (Color?)Get("TextColor"); } set { Set("TextColor", value); } }
		public bool? WrapText { get { return (bool?)Get("WrapText"); } set { Set("WrapText", value); } }
		public HorizontalAlignment? HorizontalAlignment { get { return (HorizontalAlignment?)Get("HorizontalAlignment"); } set { Set("HorizontalAlignment", value); } }
		public VerticalAlignment? VerticalAlignment { get { return (VerticalAlignment?)Get("VerticalAlignment"); } set { Set("VerticalAlignment", value); } }
		public string Format { get { return (string)Get("Format"); } set { Set("Format", value); } }
		public MindFusion.Drawing.Brush Background { get { return (MindFusion.Drawing.Brush)Get("Background"); } set { Set("Background", value); } }
		public Measure Indent { get { return (Measure)Get("Indent"); } set { Set("Indent", value); } }
		public Measure PaddingLeft { get { return (Measure)Get("PaddingLeft"); } set { Set("PaddingLeft", value); } }
		public Measure PaddingRight { get { return (Measure)Get("PaddingRight"); } set { Set("PaddingRight", value); } }
		public Validation Validation { get { return new Validation(this); } }
		public Color? BorderLeftColor { get { return (Color?)Get("BorderLeftColor"); } set { Set("BorderLeftColor", value); } }
		public Color? BorderTopColor { get { return (Color?)Get("BorderTopColor"); } set { Set("BorderTopColor", value); } }
		public Color? BorderRightColor { get { return (Color?)Get("BorderRightColor"); } set { Set("BorderRightColor", value); } }
		public Color? BorderBottomColor { get { return (Color?)Get("BorderBottomColor"); } set { Set("BorderBottomColor", value); } }
		public Color? PrimaryDiagonalColor { get { return (Color?)Get("PrimaryDiagonalColor"); } set { Set("PrimaryDiagonalColor", value); } }
		public Color? SecondaryDiagonalColor { get { return (Color?)Get("SecondaryDiagonalColor"); } set { Set("SecondaryDiagonalColor", value); } }
		public DashStyle? BorderLeftStyle { get { return (DashStyle?)Get("BorderLeftStyle"); } set { Set("BorderLeftStyle", value); } }
		public DashStyle? BorderTopStyle { get { return (DashStyle?)Get("BorderTopStyle"); } set { Set("BorderTopStyle", value); } }
		public DashStyle? BorderRightStyle { get { return (DashStyle?)Get("BorderRightStyle"); } set { Set("BorderRightStyle", value); } }
		public DashStyle? BorderBottomStyle { get { return (DashStyle?)Get("BorderBottomStyle"); } set { Set("BorderBottomStyle", value); } }
		public DashStyle? PrimaryDiagonalStyle { get { return (DashStyle?)Get("PrimaryDiagonalStyle"); } set { Set("PrimaryDiagonalStyle", value); } }
		public DashStyle? SecondaryDiagonalStyle { get { return (DashStyle?)Get("SecondaryDiagonalStyle"); } set { Set("SecondaryDiagonalStyle", value); } }
		public Measure BorderLeftSize { get { return (Measure)Get("BorderLeftSize"); } set { Set("BorderLeftSize", value); } }
		public Measure BorderTopSize { get { return (Measure)Get("BorderTopSize"); } set { Set("BorderTopSize", value); } }
		public Measure BorderRightSize { get { return (Measure)Get("BorderRightSize"); } set { Set("BorderRightSize", value); } }
		public Measure BorderBottomSize { get { return (Measure)Get("BorderBottomSize"); } set { Set("BorderBottomSize", value); } }
		public Measure PrimaryDiagonalSize { get { return (Measure)Get("PrimaryDiagonalSize"); } set { Set("PrimaryDiagonalSize", value); } }
		public Measure SecondaryDiagonalSize { get { return (Measure)Get("SecondaryDiagonalSize"); } set { Set("SecondaryDiagonalSize", value); } }
	}

	/// <summary>The style of a cell range: reads the top-left cell, writes every cell (or one layer for large ranges).</summary>
	internal class RangeStyle : StyleBase
	{
		const long LayerArea = 20000;
		readonly Worksheet sheet;
		readonly CellRect rect;

		public RangeStyle(Worksheet sheet, CellRect rect) { this.sheet = sheet; this.rect = rect; }

		internal CellRange Range { get { return new CellRange(sheet, rect); } }

		internal override object Get(string key) { return sheet.GetStyleValue(rect.L, rect.T, key); }

		internal override void Set(string key, object value)
		{
			if (rect.Area > LayerArea)
			{
				foreach (var cell in sheet.CellsIn(rect, false))
					if (cell.style != null) cell.style.Remove(key);
				var layer = sheet.layers.LastOrDefault();
				if (layer == null || !layer.Rect.Equals(rect))
					sheet.layers.Add(layer = new StyleLayer { Rect = rect });
				layer.Values[key] = value;
			}
			else
				foreach (var cell in sheet.CellsIn(rect, true))
				{
					if (cell.style == null) cell.style = new Dictionary<string, object>();
					cell.style[key] = value;
				}
			sheet.Touch();
		}

		public override void Reset()
		{
			foreach (var cell in sheet.CellsIn(rect, false))
				cell.style = null;
			var r = rect;
			sheet.layers.RemoveAll(l => l.Rect.Inside(r));
			sheet.Touch();
		}
	}

	/// <summary>A free-standing style (e.g. of a conditional format).</summary>
	internal class BagStyle : StyleBase
	{
		readonly Dictionary<string, object> bag;

		public BagStyle(Dictionary<string, object> bag) { this.bag = bag; }

		internal override object Get(string key) { object v; return bag.TryGetValue(key, out v) ? v : null; }

		internal override void Set(string key, object value) { if (value == null) bag.Remove(key); else bag[key] = value; }

		public override void Reset() { bag.Clear(); }
	}
}
