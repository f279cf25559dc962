// Stand-in for the component library's diagramming enumerations and event arguments: plain,
// written from the callers (every member a caller names exists).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MindFusion.Diagramming.Serialization;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MindFusion.Diagramming.WinForms")]

namespace MindFusion.Diagramming
{
	public enum CustomDraw { None, Additional, Full, AdditionalOverlay, ShadowOnly }
	public enum AutoResize { None, RightAndDown, AllDirections }
	public enum RestrictToBounds { NoRestrictions, InsideOnly, Intersection }
	public enum HitTestPriority { NodesBeforeLinks, ZOrder, Shape }
	public enum ShadowsStyle { None, OneLevel, ZOrder }
	public enum ArrowHeads { None, Arrow, Triangle, Tetragon, Circle, Rhombus, PointerArrow, Quill, BowArrow }
	public enum LinkShape { Polyline, Bezier, Cascading, Spline }
	public enum MeasureUnit { Millimeter, Pixel, Inch, Point, Percent, Document, Display, Centimeter }
	public enum Orientation { Auto, Horizontal, Vertical }
	public enum AttachToNode { TopLeft, TopCenter, TopRight, MiddleRight, BottomRight, BottomCenter, BottomLeft, MiddleLeft }
	[Flags]
	public enum AdjustmentHandles
	{
		None = 0, ResizeTopLeft = 1, ResizeTopRight = 2, ResizeBottomRight = 4, ResizeBottomLeft = 8,
		ResizeTopCenter = 16, ResizeMiddleRight = 32, ResizeBottomCenter = 64, ResizeMiddleLeft = 128,
		Move = 256, Rotate = 512, All = 1023
	}
	public enum CellFrameStyle { None, Simple, System3D }
	public enum HandlesStyle { SquareHandles, DashFrame, MoveOnly, HatchHandles, EasyMove, InvisibleMove }
	public enum SimpleShape { Rectangle, RoundedRectangle }
	public enum ColumnStyle { FixedWidth, AutoWidth }
	public enum GlassEffectType { Style1 = 0, Style2 = 1, Style3 = 2 }

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(DiagramNode node) : this(node, MouseButtons.None, PointF.Empty) { }
		public NodeEventArgs(DiagramNode node, MouseButtons button, PointF position)
		{ Node = node; MouseButton = button; MousePosition = position; }
		public DiagramNode Node { get; private set; }
		public MouseButtons MouseButton { get; private set; }
		public PointF MousePosition { get; private set; }
	}

	public class LinkEventArgs : EventArgs
	{
		public LinkEventArgs(DiagramLink link) : this(link, MouseButtons.None, PointF.Empty) { }
		public LinkEventArgs(DiagramLink link, MouseButtons button, PointF position)
		{ Link = link; MouseButton = button; MousePosition = position; }
		public DiagramLink Link { get; private set; }
		public MouseButtons MouseButton { get; private set; }
		public PointF MousePosition { get; private set; }
	}

	public class DiagramEventArgs : EventArgs
	{
		public DiagramEventArgs(Graphics graphics, MouseButtons button, PointF position)
		{ Graphics = graphics; MouseButton = button; MousePosition = position; }
		public Graphics Graphics { get; private set; }
		public MouseButtons MouseButton { get; private set; }
		public PointF MousePosition { get; private set; }
	}

	public class DrawNodeEventArgs : EventArgs
	{
		public DrawNodeEventArgs(Graphics g, DiagramNode node, RectangleF bounds, bool shadow)
		{ Graphics = g; Node = node; Bounds = bounds; Shadow = shadow; }
		public Graphics Graphics { get; private set; }
		public DiagramNode Node { get; private set; }
		public RectangleF Bounds { get; private set; }
		public bool Shadow { get; private set; }
	}

	public class DrawLinkEventArgs : EventArgs
	{
		public DrawLinkEventArgs(Graphics g, DiagramLink link, PointCollection points, bool shadow)
		{ Graphics = g; Link = link; Points = points; Shadow = shadow; }
		public Graphics Graphics { get; private set; }
		public DiagramLink Link { get; private set; }
		public PointCollection Points { get; private set; }
		public bool Shadow { get; private set; }
	}

	public class NodeValidationEventArgs : NodeEventArgs
	{
		public NodeValidationEventArgs(DiagramNode node) : base(node) { }
		public bool Cancel { get; set; }
	}

	public class LinkValidationEventArgs : EventArgs
	{
		public LinkValidationEventArgs(DiagramLink link, DiagramNode origin, DiagramNode destination)
		{ Link = link; Origin = origin; Destination = destination; }
		public DiagramLink Link { get; private set; }
		public DiagramNode Origin { get; private set; }
		public DiagramNode Destination { get; private set; }
		public bool Cancel { get; set; }
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(TableNode.Cell cell, MouseButtons button, PointF position)
		{ Cell = cell; MouseButton = button; MousePosition = position; }
		public TableNode.Cell Cell { get; private set; }
		public TableNode Table { get { return Cell.Table; } }
		public int Row { get { return Cell.RowIndex; } }
		public int Column { get { return Cell.ColumnIndex; } }
		public MouseButtons MouseButton { get; private set; }
		public PointF MousePosition { get; private set; }
		public bool PreventNodeEvent { get; set; }
	}

	public class CellValidationEventArgs : CellEventArgs
	{
		public CellValidationEventArgs(TableNode.Cell cell) : base(cell, MouseButtons.None, PointF.Empty) { }
		public bool Cancel { get; set; }
	}

	public class SerializeTagEventArgs : EventArgs
	{
		public SerializeTagEventArgs(object obj, XmlPersistContext context, XmlElement representation)
		{ Object = obj; Context = context; Representation = representation; }
		public object Object { get; private set; }
		public XmlPersistContext Context { get; private set; }
		public XmlElement Representation { get; private set; }
	}
}

namespace MindFusion.Diagramming.Layout
{
	/// <summary>Reports layout progress.</summary>
	public delegate void LayoutProgress(int current, int total);
	public enum Orientation { Horizontal, Vertical }
	public enum MultipleGraphsPlacement { Horizontal, Vertical, MinimalArea }
	public enum TreeLayoutType { Cascading, Centered, Radial, Unconstrained }
	public enum TreeLayoutLinkType { Default, Polyline, Cascading, Rounded }
	[Flags]
	public enum TreeLayoutDirections { TopToBottom = 1, BottomToTop = 2, LeftToRight = 4, RightToLeft = 8 }
	public enum TreeLayoutBalance { Original, Reversed, LeftHeavy, RightHeavy }
	public enum LayeredLayoutLinkType { Straight, Cascading }
}

namespace MindFusion.Layout
{
	public enum SpringLayoutMethod { Classic, Mapped }
}
