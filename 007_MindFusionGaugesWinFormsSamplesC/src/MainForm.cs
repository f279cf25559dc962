/*
 * Shows a compass dial on one oval gauge with two scales, and draws most of the dial by hand in
 * the gauge's paint events. The designer setup adds an outer tick-only scale named "MainScale" and
 * an inner labelled scale named "InnerScale" that holds the interactive pointer "MainPointer". The
 * constructor then adds dark ranges to the inner scale and swaps its numeric labels for compass
 * letters. The background and foreground handlers cancel the default painting and draw in the
 * element's render area. The scale and pointer handlers act only when the element name matches, so
 * every other scale and pointer is left alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Gauges.WinForms.Samples.CS.Compass
{
    /// <summary>
    /// This sample demonstrates how to create a standard instrument - compass.
    /// </summary>
    public class MainForm : Form
    {
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public MainForm()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Initialize the inner ranges.
			for (int i = 15; i <= 345; i += 30)
			{
				// The loop runs for i = 15, 45, …, 345, which is twelve ranges, each 15 units wide
				// (15–30, 45–60, … 345–360). Together they make dark blocks that alternate with
				// unfilled gaps around the inner scale.
				Range range = new Range();
				range.MinValue = i;
				range.MaxValue = i + 15;

				range.Fill = new MindFusion.Drawing.SolidBrush(Color.FromArgb(0xff, 0x40, 0x40, 0x40));
				range.Stroke = new MindFusion.Drawing.Pen(Color.FromArgb(0xff, 0x20, 0x20, 0x20));

				// Type of alignment of the inner range.
				range.Alignment = Alignment.OuterOutside;

				// Index 1 is the second scale added in InitializeComponent, the one named
				// "InitializeComponent"'s "InnerScale". This depends on that Add order and on
				// InitializeComponent having already run.
				compass.Scales[1].Ranges.Add(range);
			}
			

			// Querry the label's value to be shown.
			compass.Scales[1].QueryLabelValue += new EventHandler<QueryLabelValueEventArgs>(InnerScale_QueryLabelValue);
		}

		#endregion

        #region Private events handling

		/// <summary>
		/// Each check is a separate if, and only the eight multiples of 45 from 0 to 315 are
		/// matched. For example, a computed value of 90 becomes "E". Any other value is not touched
		/// by this handler and keeps the label the gauge computed.
		/// </summary>
		private void InnerScale_QueryLabelValue(object sender, QueryLabelValueEventArgs e)
		{
			// To eliminate the direction value leave only these labels.
			// Label presentation of north direction.
			if (e.CalculatedLabelValue == 0)
			{
				e.NewValue = "N";
			}

			// Label presentation of northeast direction.
			if (e.CalculatedLabelValue == 45)
			{
				e.NewValue = "NE";
			}

			// Label presentation of east direction.
			if (e.CalculatedLabelValue == 90)
			{
				e.NewValue = "E";
			}

			// Label presentation of southeast direction.
			if (e.CalculatedLabelValue == 135)
			{
				e.NewValue = "SE";
			}

			// Label presentation of south direction.
			if (e.CalculatedLabelValue == 180)
			{
				e.NewValue = "S";
			}

			// Label presentation of southwest direction.
			if (e.CalculatedLabelValue == 225)
			{
				e.NewValue = "SW";
			}

			// Label presentation of west direction.
			if (e.CalculatedLabelValue == 270)
			{
				e.NewValue = "W";
			}

			// Label presentation of northwest direction.
			if (e.CalculatedLabelValue == 315)
			{
				e.NewValue = "NW";
			}
		}

		#endregion

        #region Prepaint strategies

		private void compass_PrepaintBackground(object sender, PrepaintEventArgs e)
		{
			// We will do custom painting.
			e.CancelDefaultPainting = true;
			
			// Get canvas position and size.
			float x = 0f, y = 0f, width = e.Element.RenderSize.Width, height = e.Element.RenderSize.Height;
			// The origin is fixed at (0,0), so drawing happens in the element's own coordinates
			// and fills its full render size.
			RectangleF outerBorder = new RectangleF(x, y, width, height);
			
			// Fill outer border with gradient.
			LinearGradientBrush outerBorderBrush = new LinearGradientBrush(new Point(0, 0),
				new PointF(outerBorder.Right, outerBorder.Bottom),
				Color.FromArgb(0xff, 0x94, 0x94, 0x94), Color.FromArgb(0xff, 0x30, 0x30, 0x30));
			// With positions 0, 0.2, 0.8, 1 and factors 0, 0, 1, 1, the first 20% of the diagonal
			// stays the light start colour and the last 20% the dark end colour. The colour blends
			// linearly only between those two bands.
			Blend b = new Blend();
			b.Positions = new float[] {0.0f, 0.2f, 0.8f, 1.0f};
			b.Factors = new float[] {0.0f, 0.0f, 1.0f, 1.0f};
			outerBorderBrush.Blend = b;
			e.Graphics.FillEllipse(outerBorderBrush, outerBorder);
			outerBorderBrush.Dispose();
			
			// Fill inner border with gradient.
			RectangleF innerBorder = outerBorder;
			// A negative Inflate removes the amount from every side. On a 400-wide render, 0.013 ×
			// 400 = 5.2 px comes off each side, leaving an inner ellipse 389.6 wide.
			innerBorder.Inflate(-0.013f * innerBorder.Width, -0.013f * innerBorder.Height);
			// The gradient runs from bottom-right to the origin, the reverse of the outer ring.
			// Light and dark swap places, which gives the ring a bevelled edge.
			LinearGradientBrush innerBorderBrush = new LinearGradientBrush(new PointF(innerBorder.Right, innerBorder.Bottom),
				new Point(0, 0),
				Color.FromArgb(0xff, 0x94, 0x94, 0x94),
				Color.FromArgb(0xff, 0x30, 0x30, 0x30));
			innerBorderBrush.Blend = b;
			e.Graphics.FillEllipse(innerBorderBrush, innerBorder);
			innerBorderBrush.Dispose();
			
			// Fill internal area.
			RectangleF internalArea = innerBorder;
			// This is shrunk again by 1.3% of the inner ellipse on each side, so the grey face
			// sits inside two thin gradient rings.
			internalArea.Inflate(-0.013f * internalArea.Width, -0.013f * internalArea.Height);
			SolidBrush brush = new SolidBrush(Color.FromArgb(0xff, 0xde, 0xde, 0xde));
			e.Graphics.FillEllipse(brush, internalArea);
			brush.Dispose();
		}

		private void compass_PrepaintForeground(object sender, PrepaintEventArgs e)
		{
			// We will do custom painting.
			e.CancelDefaultPainting = true;
			
			// Get canvas position and size.
			float x = 0f, y = 0f, width = e.Element.RenderSize.Width, height = e.Element.RenderSize.Height;

			// Define the ellipse in which all custom painting will be done.
			RectangleF ellipseBounds = new RectangleF(x, y, width, height);
			// Both glare brushes share this path, so it is disposed only after both areas have
			// been painted.
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(ellipseBounds);

			// Set a color (semi-transparent white) to be painted over the gauge.
			MindFusion.Drawing.PathGradientBrush pgb1 = new MindFusion.Drawing.PathGradientBrush(Color.FromArgb(0x60, Color.White),
				Color.Transparent);
			pgb1.Path = path;

			// Set a color (semi-transparent white) to be painted over the gauge.
			MindFusion.Drawing.PathGradientBrush pgb2 = new MindFusion.Drawing.PathGradientBrush(Color.FromArgb(0x40, Color.White),
				Color.Transparent);
			pgb2.Path = path;

			// Create an original shadow effect with two areas.
			ArcArea arcArea1 = new ArcArea();
            // Both arcs span the same 180-degree difference, and the second is rotated 20 degrees
            // further, so their overlap gives two brightness levels.
            arcArea1.StartAngle = 160;
            arcArea1.EndAngle = -20;
            arcArea1.Margin = new MindFusion.Thickness(0.03f);
			arcArea1.Fill = pgb1;

			ArcArea arcArea2 = new ArcArea();
            arcArea2.StartAngle = 140;
            arcArea2.EndAngle = -40;
            arcArea2.Margin = new MindFusion.Thickness(0.03f);
			arcArea2.Fill = pgb2;

			arcArea1.RelativeCoordinates = arcArea2.RelativeCoordinates = false;
			e.PaintVisualElement(arcArea1, e.Element.RenderSize);
			e.PaintVisualElement(arcArea2, e.Element.RenderSize);
			path.Dispose();
		}

		private void compass_PrepaintScale(object sender, PrepaintEventArgs e)
		{
			// This function can be used to prepaint any one of the scales.
			if (e.Element.Name == "InnerScale")
			{
				// One rotation matrix is reused for both pointer halves, so it must not be reset
				// between the two Transform calls.
				Matrix m = new Matrix();
				// Saving the state lets the unit-square scale transform below be undone at the
				// end, so later painting is not scaled.
				GraphicsState state = e.Graphics.Save();
				
				// Define sizes.
				e.Graphics.ScaleTransform(e.Element.RenderSize.Width, e.Element.RenderSize.Height);
				
				// Get colored brushes.
				Pen borderPen = new Pen(Color.FromArgb(0xff, 0x20, 0x20, 0x20), 0.001F);
				Brush brush1 = new SolidBrush(Color.FromArgb(0xff, 0xbf, 0xbf, 0xbf));
				Brush brush2 = new SolidBrush(Color.FromArgb(0xff, 0x80, 0x80, 0x80));

				// Calculate points for the first pointer.
				GraphicsPath arrow = new GraphicsPath();
				// A and D are the left and right waist of a vertical diamond, and B and C are its
				// top and bottom tips. The centre is (0.5, 0.5).
				PointF A = new PointF(0.44f, 0.50f);
				PointF B = new PointF(0.5f, 0.15f);
				PointF C = new PointF(0.5f, 0.85f);
				PointF D = new PointF(0.56f, 0.50f);

				// Draw the first pointer.
				arrow.AddPolygon(new PointF[] { A , B, C, D});
				e.Graphics.FillPolygon(brush1, new PointF[] {A, B, C, D });
				// A quarter turn about the centre moves the same shaded quarters onto the
				// horizontal arm.
				m.RotateAt(90, new PointF(0.5f, 0.50f));
				arrow.Transform(m);
				e.Graphics.FillPath( brush1, arrow);
				arrow.Dispose();

				// Calculate points for the second pointer.
				GraphicsPath arrow2 = new GraphicsPath();
				// The order D, B, C, A fills the remaining two quarters in the darker brush, so
				// each arm has a light half and a dark half.
				arrow2.AddPolygon(new PointF[] { D, B, C, A});
				e.Graphics.FillPolygon(brush2, new PointF[] {D, B, C , A });
				arrow2.Transform(m);
				e.Graphics.FillPath( brush2, arrow2);
				arrow2.Dispose();

				PointF E = new PointF(0.5f,0.56f);
				PointF F = new PointF(0.15f,0.50f);
				PointF G = new PointF(0.5f,0.44f);
				PointF H = new PointF(0.85f, 0.5f);
				
				// This non-crossing order outlines the whole vertical diamond. E, F, G, H below
				// outline the horizontal one.
				e.Graphics.DrawPolygon(borderPen, new PointF[] { A , B, D , C} );
				e.Graphics.DrawPolygon( borderPen, new PointF[] { E, F, G, H} );

				// Draw the inner star over the pointers.
				GraphicsPath star = new GraphicsPath();
				// The points alternate between four near the centre and four diagonal tips at 0.30
				// or 0.70, forming a diagonal four-pointed star.
				PointF P1 = new PointF(0.46f, 0.50f);
				PointF P2 = new PointF(0.30f, 0.30f);
				PointF P3 = new PointF(0.50f, 0.46f);
				PointF P4 = new PointF(0.70f, 0.30f);
				PointF P5 = new PointF(0.53f, 0.50f);
				PointF P6 = new PointF(0.70f, 0.70f);
				PointF P7 = new PointF(0.50f, 0.53f);
				PointF P8 = new PointF(0.30f, 0.70f);
				
				star.AddPolygon(new PointF[] {P1, P2, P3, P4, P5, P6, P7, P8 });
				e.Graphics.FillPolygon(brush1, new PointF[] {P1, P2, P3, P4, P5, P6, P7, P8 });
				e.Graphics.DrawPolygon(borderPen, new PointF[] {P1, P2, P3, P4, P5, P6, P7, P8 } );
				star.Dispose();

				// Highlight small circle.
				RectangleF circleBounds = new RectangleF(0, 0, 1, 1);
				// Inflating by -0.37 leaves the rectangle (0.37, 0.37, 0.26, 0.26). The next step
				// of -0.01 leaves (0.38, 0.38, 0.24, 0.24), a thin light ring around a grey disc.
				circleBounds.Inflate(-0.37f, -0.37f);
				e.Graphics.DrawEllipse(borderPen, circleBounds);
				e.Graphics.FillEllipse(brush1, circleBounds);
				circleBounds.Inflate(-0.01f,-0.01f);
				e.Graphics.DrawEllipse(borderPen, circleBounds);
				e.Graphics.FillEllipse(new SolidBrush(Color.FromArgb(0xff, 0xde, 0xde, 0xde)), circleBounds);
				
				borderPen.Dispose();
				brush1.Dispose();
				brush2.Dispose();
				m.Dispose();
				// Restore graphics state.
				e.Graphics.Restore(state);
			}
		}

		private void compass_PaintPointer(object sender, CustomPaintEventArgs e)
        {
			// Paint only the main pointer.
			if (e.Element.Name == "MainPointer")
			{
				GraphicsState state = e.Graphics.Save();
				
				// After this scale, (0,0)–(1,1) maps onto the pointer's render box, so all the
				// points below are fractions of it.
				e.Graphics.ScaleTransform(e.Element.RenderSize.Width, e.Element.RenderSize.Height);

				// Calculate circumscribed rectangle for the pointer.
				RectangleF circumscribedRect = new RectangleF(0, 0, 1, 1);

				// Get border pen.
				Pen borderPen = new Pen(Color.FromArgb(0xff, 0x20, 0x20, 0x20), 0.015f);
				
				// Create the path, that will determine the pointer's shape.
				GraphicsPath pointShape = new GraphicsPath();
				
				// Pointer points.
				PointF point1 = new PointF(0.5f, 0.0f);
				// Points 1–3 are the top, right and bottom of a diamond. Point 4 on the left later
				// completes the other half.
				PointF point2 = new PointF(1.0f, 0.5f);
				PointF point3 = new PointF(0.5f, 1.0f);
				
				// Use these points to make polygon.
				pointShape.AddPolygon(new PointF[] {point1, point2, point3});
				
				// Fill polygon with gradient.
				PathGradientBrush brush1 = new PathGradientBrush(pointShape);
				// The centre point is placed at the top tip, so the gradient runs from that tip
				// out to the edges of the triangle.
				brush1.CenterPoint = new PointF(0.5f, 0.0f);
				
				// Create color blend.
				ColorBlend colorBlend1 = new ColorBlend();
				colorBlend1.Positions = new float[] {0F, 0.3F, 1F};
				colorBlend1.Colors = new Color[] {
				Color.FromArgb(0xff,0xc1,0x00,0x00),
				Color.FromArgb(0xff,0xff,0x00,0x00),
				Color.FromArgb(0xff,0x66,0x00,0x00)
				};
				// For a path gradient, position 0 is the path boundary and 1 is the CenterPoint.
				// The edges start at the first red and the top tip ends at the darkest red.
				brush1.InterpolationColors = colorBlend1;
				
				e.Graphics.FillPolygon(brush1, new PointF[] {point1, point2, point3});
				
				// Calculate the fourth point.
				PointF point4 = new PointF(0.0f, 0.5f);
				
				// Create the rest of the polygon.
				pointShape.AddPolygon(new PointF[] {point1, point4, point3});
				
				// By now pointShape holds both triangles, so this gradient is laid over the full
				// diamond. Only the left triangle is filled with it.
				PathGradientBrush brush2 = new PathGradientBrush(pointShape);
				brush2.CenterPoint = new PointF(0.5f, 0.0f);
				
				ColorBlend colorBlend2 = new ColorBlend();
				colorBlend2.Positions = new float[] {0F, 0.3F, 1F};
				colorBlend2.Colors = new Color[] {
								Color.FromArgb(0xff,0xc1,0xc1,0xc1),
								Color.FromArgb(0xff,0xcc,0xcc,0xcc),
								Color.FromArgb(0xff,0x66,0x66,0x66)
												 };
				brush2.InterpolationColors = colorBlend2;
				
				e.Graphics.FillPolygon(brush2, new PointF[] {point1, point4, point3});
				// The outline is drawn after both fills so that neither fill covers it.
				e.Graphics.DrawPolygon(borderPen, new PointF[] {point1, point2, point3, point4});
				
				// Calculate the center of the gauge.
				PointF gaugeCenter = new PointF(circumscribedRect.Width/2, circumscribedRect.Height/2);
				// Size of the circle.
				SizeF circleSize = new SizeF(0.030f, 0.3f);
				
				// Draw and fill the black circle.
				e.Graphics.DrawEllipse(borderPen, new RectangleF(new PointF(gaugeCenter.X - circleSize.Width/2, gaugeCenter.Y - circleSize.Height/2), circleSize));
				// The ellipse is 0.03 wide and 0.3 tall, centred at (0.5, 0.5), so its box starts
				// at (0.485, 0.35).
				e.Graphics.FillEllipse(new SolidBrush(Color.DimGray), new RectangleF(new PointF(gaugeCenter.X - circleSize.Width/2, gaugeCenter.Y - circleSize.Height/2), circleSize));

				// Dispose objects.
				brush1.Dispose();
				brush2.Dispose();
				pointShape.Dispose();
				
				// Restore graphics state to the state as it was before transformation.
				e.Graphics.Restore(state);
			}
        }

        #endregion

        #region Initialization

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		
		/// <summary>
		/// Override this method to dispose any resources used.
		/// </summary>
		/// <param name="disposing">Indicates whether managed resources should be released.</param>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer generated code.
		/// </summary>
		private void InitializeComponent()
		{
			this.compass = new MindFusion.Gauges.WinForms.OvalGauge();
            OvalScale ovalScale1 = new OvalScale();
            MajorTickSettings majorTickSettings1 = new MajorTickSettings();
            MiddleTickSettings middleTickSettings1 = new MiddleTickSettings();
            MinorTickSettings minorTickSettings1 = new MinorTickSettings();
            OvalScale ovalScale2 = new OvalScale();
            MajorTickSettings majorTickSettings2 = new MajorTickSettings();
            MiddleTickSettings middleTickSettings2 = new MiddleTickSettings();
            Pointer pointer1 = new Pointer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.SuspendLayout();
			// 
			// compass
			// 
			this.compass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compass.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.compass.Location = new System.Drawing.Point(0, 0);
			this.compass.Name = "compass";
            ovalScale1.EndAngle = 645;
            ovalScale1.EndWidth = new MindFusion.Gauges.Length(5, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale1.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            majorTickSettings1.Count = 12;
            majorTickSettings1.FontFamily = "Times New Roman";
            majorTickSettings1.FontSize = new MindFusion.Gauges.Length(20, MindFusion.Gauges.LengthType.WidthProportion);
            majorTickSettings1.ShowLabels = false;
            majorTickSettings1.Stroke = new MindFusion.Drawing.Pen("0/#FF202020/0/0/0//0/0/10/");
            majorTickSettings1.TickAlignment = MindFusion.Gauges.Alignment.Outer;
            majorTickSettings1.TickShape = MindFusion.Gauges.TickShape.Outer_Shadow;
            majorTickSettings1.TickWidth = new MindFusion.Gauges.Length(100, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale1.MajorTickSettings = majorTickSettings1;
            ovalScale1.Margin = new MindFusion.Thickness(0.075F, 0.075F, 0.07499997F, 0.07499997F);
            ovalScale1.MaxValue = 360F;
            middleTickSettings1.Count = 6;
            middleTickSettings1.FontFamily = "Times New Roman";
            middleTickSettings1.ShowLabels = false;
            middleTickSettings1.Stroke = new MindFusion.Drawing.Pen("0/#FF202020/0/0/0//0/0/10/");
            middleTickSettings1.TickAlignment = MindFusion.Gauges.Alignment.Outer;
            middleTickSettings1.TickShape = MindFusion.Gauges.TickShape.Outer_Shadow;
            middleTickSettings1.TickWidth = new MindFusion.Gauges.Length(8, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale1.MiddleTickSettings = middleTickSettings1;
            minorTickSettings1.Count = 5;
            minorTickSettings1.ShowTicks = true;
            minorTickSettings1.Stroke = new MindFusion.Drawing.Pen("0/#FF202020/0/0/0//0/0/10/");
            minorTickSettings1.TickAlignment = MindFusion.Gauges.Alignment.Outer;
            minorTickSettings1.TickShape = MindFusion.Gauges.TickShape.Outer_Shadow;
            minorTickSettings1.TickWidth = new MindFusion.Gauges.Length(4, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale1.MinorTickSettings = minorTickSettings1;
            ovalScale1.Name = "MainScale";
            ovalScale1.ScaleRelativeRadius = 0.5743F;
            ovalScale1.StartAngle = 285F;
            ovalScale1.StartWidth = new MindFusion.Gauges.Length(5, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale1.Stroke = new MindFusion.Drawing.Pen("0/#FF202020/0/0/0//0/0/10/");
            ovalScale2.EndAngle = 630F;
            ovalScale2.EndWidth = new MindFusion.Gauges.Length(5, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale2.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            majorTickSettings2.Count = 4;
            majorTickSettings2.FontFamily = "Times New Roman";
            majorTickSettings2.FontSize = new MindFusion.Gauges.Length(14, MindFusion.Gauges.LengthType.WidthProportion);
            majorTickSettings2.LabelAlignment = MindFusion.Gauges.Alignment.Center;
            majorTickSettings2.LabelOffset = new MindFusion.Gauges.Length(-10, MindFusion.Gauges.LengthType.WidthProportion);
            majorTickSettings2.LabelRotation = MindFusion.Gauges.LabelRotation.Tangential;
            majorTickSettings2.ShowMaxValueTick = MindFusion.Gauges.DisplayType.Visible;
            majorTickSettings2.TickShape = MindFusion.Gauges.TickShape.None;
            ovalScale2.MajorTickSettings = majorTickSettings2;
            ovalScale2.Margin = new MindFusion.Thickness(0.075F, 0.075F, 0.07499997F, 0.07499997F);
            ovalScale2.MaxValue = 360F;
            middleTickSettings2.FontFamily = "Times New Roman";
            middleTickSettings2.FontStyle = System.Drawing.FontStyle.Bold;
            middleTickSettings2.LabelAlignment = MindFusion.Gauges.Alignment.Center;
            middleTickSettings2.LabelOffset = new MindFusion.Gauges.Length(-7, MindFusion.Gauges.LengthType.WidthProportion);
            middleTickSettings2.LabelRotation = MindFusion.Gauges.LabelRotation.Tangential;
            middleTickSettings2.ShowTicks = false;
            middleTickSettings2.TickShape = MindFusion.Gauges.TickShape.None;
            ovalScale2.MiddleTickSettings = middleTickSettings2;
            ovalScale2.Name = "InnerScale";
            pointer1.IsInteractive = true;
            pointer1.Margin = new MindFusion.Thickness(0F, 0F, 0.1999999F, 0.92F);
            pointer1.Name = "MainPointer";
            pointer1.PointerOffset = new MindFusion.Gauges.Length(90, MindFusion.Gauges.LengthType.WidthProportion);
            pointer1.PointerWidth = new MindFusion.Gauges.Length(200, MindFusion.Gauges.LengthType.WidthProportion);
            pointer1.Shape = MindFusion.Gauges.PointerShape.Line;
            ovalScale2.Pointers.Add(pointer1);
            ovalScale2.ScaleRelativeRadius = 0.4F;
            ovalScale2.StartAngle = 270F;
            ovalScale2.StartWidth = new MindFusion.Gauges.Length(5, MindFusion.Gauges.LengthType.WidthProportion);
            ovalScale2.Stroke = new MindFusion.Drawing.Pen("0/#FF202020/0/0/0//0/0/10/");
            this.compass.Scales.Add(ovalScale1);
            this.compass.Scales.Add(ovalScale2);
			this.compass.Size = new System.Drawing.Size(592, 366);
			this.compass.TabIndex = 0;
			this.compass.Text = "compass";
			this.compass.PrepaintBackground += new EventHandler<MindFusion.Gauges.PrepaintEventArgs>
				(compass_PrepaintBackground);
            this.compass.PrepaintForeground += new EventHandler<MindFusion.Gauges.PrepaintEventArgs>
				(compass_PrepaintForeground);
			this.compass.PrepaintScale += new EventHandler<MindFusion.Gauges.PrepaintEventArgs>
				( compass_PrepaintScale );
            this.compass.PaintPointer += new EventHandler<MindFusion.Gauges.CustomPaintEventArgs>(
				compass_PaintPointer);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Controls.Add(this.compass);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "MindFusion.Gauges Sample: Compass";
			this.ResumeLayout(false);

		}
        #endregion

		/// <summary>
		/// The gauge is created in InitializeComponent, which the constructor must run before
		/// touching its Scales.
		/// </summary>
		private OvalGauge compass;
    }
}
