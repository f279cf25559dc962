// Stand-in for the component library's charting enums: every member a caller names. Numeric casts
// in the programs ((GridType)0, (LineTypes)8, ...) rely on the order given here.
using System;

namespace MindFusion.Charting
{
	public enum Alignment { Near, Center, Far, Begin, End, Top, TopLeft, TopRight, BottomLeft, BottomRight }

	public enum Position { Right, Bottom, Top, Left, DockBottom, BottomInside, Outside, NW, South }

	public enum GridType
	{
		None, Horizontal, Vertical, Both, HorizontalVertical, HorzVert, HorzVertLines, Crossed, Cross,
		Mixed, VerticalAxis, VerticalMinor, Chess, Custom, DrawVertAndHorLines, HorzSolid, Solid, VertScale, Y
	}

	public enum LabelType
	{
		None, Label, Data, Value, Values, Percent, Percents, Percentage, Series, CustomText, Custom, CustomLabels,
		Axis, AxisLabels, AllLabels, Angle, Empty, Legend, Path, Y
	}

	public enum NumberFormat
	{
		Normal, Integer, Decimal, Fixed, FixedPoint, Float, _float, Fractional4, Integral, Monetary, None, Number,
		OneDecimal, Percentage_0, RealNumber, Round, String, Absolute
	}

	public enum LabelOrientation { Horizontal, Vertical, Hor, HorizontalESE, Regular, Rotate0, RotateClockwise, Upward }

	[Flags]
	public enum LineTypes
	{
		None = 0, Lines = 1, Straight = 1, Connected = 1, Polyline = 1, Area = 4, Both = 5,
		Curve = 8, Spline = 16, Bezier = 32, DashDot = 64, ErrorBars = 128, Secondary = 256, Bubbles = 512
		// (LineTypes)2, cast by a line chart with point shapes, paints lines and shapes.
	}

	public enum AxisLabelType
	{
		Automatic, Auto, ChartData, Values, Value, ValuesAsString, Numeric, DefaultLabels, Labels, UseLabels,
		AxisLabels, CustomLabels, Custom, Cluster, Empty, Free, ItemNumber, Literal, Manual, MinMaxValue,
		RoundLabels, RoundTicks, Selected, Simple, String, XAxis
	}

	public enum DataFormat { Number, DateTime }

	public enum DateTimeFormat { ShortDate, LongDate, Year, LocalMonthShort, LocalMonthLong, Time }

	public enum ImagePos { TopLeft, Centered, AutoStretched, Stretched, Tiled }

	public enum BarSeriesLayout { Cluster, Clustered, Stacked, Stacked100, InRow, InColumn, OverlappedGroups }

	public enum BarType
	{
		Vertical, Gradient, Single3D, DataGroups3D, Clustered3D, ConeCluster, HorizontalRectangles, MarkerAbove, Y_Normal
	}

	[Flags]
	public enum RadarStyle
	{
		None = 0, Circular = 1, Arc = 2, Segments = 4, Sections = 8, OuterLabels = 16, OuterAndInnerLabels = 32,
		FillArea = 64, LineMarkers = 128, Pointed = 256, Shapes = 512
	}

	public enum RadarType { Multiple, Polar, GridRing, Solid, Stacked, _3D }

	public enum SortSeriesBy { None, Axis, Value, Longest, MaxNumber, Sum }

	public enum Shape { None, Circle, Triangle, Rhombus, Square, Rectangle, Cross, Star, Pentagon }

	public enum PieType { Basic, Ring, Half, ThreeD, _3D }

	public enum Behavior { Default, None, Custom, XYPlot, AllButtons, Drag, ReadOnly, RectangleZoom, View }

	public enum ResizeType
	{
		None, Both, BothClipText, Units, MoveResizeShapes, VerticalResizeOnly, ResizeBoth, Scroll,
		ProportionalResize, ResizeFontGraphics
	}
}

namespace MindFusion.Charting.WinForms
{
	public enum Behavior { Default, None, Custom, XYPlot, AllButtons, Drag, ReadOnly, RectangleZoom, View }

	public enum ResizeType
	{
		None, Both, BothClipText, Units, MoveResizeShapes, VerticalResizeOnly, ResizeBoth, Scroll,
		ProportionalResize, ResizeFontGraphics
	}
}
