// Stand-in for the component library's drawing objects (plain, written from the callers): objects
// placed from a cell with offsets (or from the sheet's corner), with line settings and z-order;
// pictures, and the boxes of cell comments. Adding and removing objects are undo steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using MindFusion.Spreadsheet.Charts;

namespace MindFusion.Spreadsheet
{
	public abstract class InteractiveObject
	{
		DashStyle? lineStyle;
		Measure lineSize, hOffset = new Measure(0), vOffset = new Measure(0);
		Color? lineColor;
		ObjectAnchor anchor = ObjectAnchor.RelativeToCell;
		int fromColumn, fromRow;

		internal abstract Worksheet Sheet { get; }

		public DashStyle? LineStyle { get { return lineStyle; } set { lineStyle = value; Touch(); } }

		public Measure LineSize { get { return lineSize; } set { lineSize = value; Touch(); } }

		public Color? LineColor { get { return lineColor; } set { lineColor = value; Touch(); } }

		public ObjectAnchor Anchor { get { return anchor; } set { anchor = value; Touch(); } }

		public Measure HorizontalOffset { get { return hOffset; } set { hOffset = value ?? new Measure(0); Touch(); } }

		public Measure VerticalOffset { get { return vOffset; } set { vOffset = value ?? new Measure(0); Touch(); } }

		public int FromColumn { get { return fromColumn; } set { fromColumn = value; Touch(); } }

		public int FromRow { get { return fromRow; } set { fromRow = value; Touch(); } }

		/// <summary>Width and height in pixels at 100%.</summary>
		internal abstract SizeF PixelSize { get; }

		/// <summary>The bounds in sheet pixels at 100%.</summary>
		internal RectangleF Bounds
		{
			get
			{
				var s = Sheet;
				float x = HorizontalOffset.Pixels, y = VerticalOffset.Pixels;
				if (anchor == ObjectAnchor.RelativeToCell)
				{
					x += s.Columns.Offset(fromColumn);
					y += s.Rows.Offset(fromRow);
				}
				return new RectangleF(new PointF(x, y), PixelSize);
			}
		}

		internal void Touch() { if (Sheet != null) Sheet.Touch(); }

		List<InteractiveObject> Order { get { return Sheet.Drawing.items; } }

		public void BringForward() { int i = Order.IndexOf(this); if (i >= 0) { Order.RemoveAt(i); Order.Insert(Math.Min(Order.Count, i + 1), this); Touch(); } }

		public void SendBackward() { int i = Order.IndexOf(this); if (i >= 0) { Order.RemoveAt(i); Order.Insert(Math.Max(0, i - 1), this); Touch(); } }

		public void BringToFront() { if (Order.Remove(this)) { Order.Add(this); Touch(); } }

		public void SendToBack() { if (Order.Remove(this)) { Order.Insert(0, this); Touch(); } }
	}

	public class Picture : InteractiveObject
	{
		readonly Worksheet sheet;
		Bitmap source;

		internal Picture(Worksheet sheet) { this.sheet = sheet; }

		internal override Worksheet Sheet { get { return sheet; } }

		public Bitmap Source { get { return source; } set { source = value; Touch(); } }

		internal override SizeF PixelSize { get { return source != null ? new SizeF(source.Width, source.Height) : new SizeF(100, 100); } }
	}

	/// <summary>The box of a cell comment, placed from the cell to the right of its cell.</summary>
	public class CellAnnotation : InteractiveObject
	{
		Measure width = new Measure(120), height = new Measure(60);
		Color? backColor;

		internal CellAnnotation(Annotation parent)
		{
			Parent = parent;
			FromColumn = parent.Cell.Column + 1;
			FromRow = parent.Cell.Row;
			HorizontalOffset = new Measure(8);
		}

		internal override Worksheet Sheet { get { return Parent.Cell.sheet; } }

		public Annotation Parent { get; private set; }

		public Color? BackColor { get { return backColor; } set { backColor = value; Touch(); } }

		public Measure Width { get { return width; } set { width = value; Touch(); } }

		public Measure Height { get { return height; } set { height = value; Touch(); } }

		internal override SizeF PixelSize { get { return new SizeF(width.Pixels, height.Pixels); } }
	}

	/// <summary>The pictures and charts of a sheet, back to front.</summary>
	public class WorksheetDrawing : IEnumerable<InteractiveObject>
	{
		readonly Worksheet sheet;
		internal readonly List<InteractiveObject> items = new List<InteractiveObject>();

		internal WorksheetDrawing(Worksheet sheet) { this.sheet = sheet; }

		public int Count { get { return items.Count; } }

		public Picture AddPicture()
		{
			var p = new Picture(sheet);
			Add(p);
			return p;
		}

		public Picture AddPicture(string fileName, int column, int row)
		{
			var p = new Picture(sheet) { Source = new Bitmap(fileName), FromColumn = column, FromRow = row };
			Add(p);
			return p;
		}

		public Chart AddChart(int column, int row)
		{
			var c = new Chart(sheet) { FromColumn = column, FromRow = row };
			Add(c);
			return c;
		}

		internal void Add(InteractiveObject o)
		{
			items.Add(o);
			sheet.Touch();
			sheet.workbook.Record(() => { items.Remove(o); sheet.Touch(); }, () => Add(o));
		}

		public void Remove(InteractiveObject o)
		{
			int i = items.IndexOf(o);
			if (i < 0) return;
			items.RemoveAt(i);
			sheet.Touch();
			sheet.workbook.Record(() => { items.Insert(Math.Min(i, items.Count), o); sheet.Touch(); }, () => Remove(o));
		}

		public IEnumerator<InteractiveObject> GetEnumerator() { return items.ToList().GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
