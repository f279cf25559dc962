/*
 * Shows four car-style dashboard gauges (speedometer, cyclometer, battery and oil meters), each
 * driven by a track bar whose Scroll handler copies its value into a named pointer.
 * InitializeComponent builds the gauges, scales, ranges and pointers and wires the events, then
 * the constructor adds runtime-only elements: a fuel warning indicator, "Volt" and "Oil" captions,
 * and E/F fuel labels. Most visuals are drawn by Prepaint handlers that cancel default painting
 * and draw with GDI+ or gauge elements. Several handlers are shared between gauges, so changing
 * one restyles every gauge that subscribes to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MindFusion.Gauges;
using MindFusion.Drawing;

using Pen = MindFusion.Drawing.Pen;
using SolidBrush = MindFusion.Drawing.SolidBrush;
using LinearGradientBrush = System.Drawing.Drawing2D.LinearGradientBrush;
using ColorBlend = System.Drawing.Drawing2D.ColorBlend;

namespace MindFusion.Gauges.WinForms.Samples.CS.CarGauges
{
	public class MainForm : Form
	{
		/// <summary>
		/// Lives on the speedometer's FuelScale; its Value is mirrored from GasPointer by
		/// gasPointer_ValueChanged.
		/// </summary>
		Indicator fuelIndicator;
		private System.ComponentModel.IContainer components;
		private OvalGauge speedometer;
		private TrackBar speedTrack;
		private Label label1;
		private TrackBar fuelTrack;
		private Label label2;
		private OvalGauge cyclometer;
		private Label label3;
		private TrackBar rpmTrack;
		private OvalGauge batteryMeter;
		private Label label4;
		private TrackBar batteryTrack;
		private Label label5;
		private TrackBar oilTrack;
		private OvalGauge oilMeter;
		private SplitContainer splitContainer1;
		private SplitContainer splitContainer2;
		private SplitContainer splitContainer3;
		private Label label6;
		private Panel panel1;
		private Panel panel3;
		private Panel panel4;
		private Panel panel2;
		private Label label7;
		private Label label9;
		private Label label8;

		/// <summary>
		/// InitializeComponent must run first, because every GetElementByName lookup below searches
		/// scales and pointers that it creates.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			fuelIndicator = new Indicator();
			// Margins of 0.47 left and right leave a centered 6% wide slot, placed low on the fuel
			// scale.
			fuelIndicator.Margin = new Thickness(0.47f, 0.85f, 0.47f, 0.09f);
			// A single state for values 0 to 20, drawn with red fill, white stroke and red
			// foreground.
			fuelIndicator.States.Add(new CustomInterval()
			{
				MinValue = 0, 
				MaxValue = 20,
				Fill = new SolidBrush(Color.Red),
				Stroke = new Pen(Color.White, 0),
				Foreground = Color.Red
			});

			// The name must match ovalScale2.Name set in InitializeComponent; a mismatch yields
			// null and the next line throws.
			OvalScale fuelScale = speedometer.GetElementByName("FuelScale") as OvalScale;
			fuelScale.ScaleChildren.Add(fuelIndicator);

			Text t1 = new Text();
			t1.Content = "Volt";
			t1.FontFamily = "Verdana";
			t1.FontSize = new Length(25, LengthType.RelativeDimension);
			t1.FontStyle = FontStyle.Bold;
            t1.Alignment = StringAlignment.Center;
            t1.LineAlignment = StringAlignment.Center;
            t1.Foreground = Color.White;
			t1.Margin = new Thickness(0.3f, 0.3f, 0.3f, 0.3f);

			(batteryMeter.GetElementByName("BatteryScale")
				as OvalScale).ScaleChildren.Add(t1);

			Text t2 = new Text();
			t2.Content = "Oil";
			t2.FontFamily = "Verdana";
			t2.FontSize = new Length(25, LengthType.RelativeDimension);
			t2.FontStyle = FontStyle.Bold;
            t2.Alignment = StringAlignment.Center;
            t2.LineAlignment = StringAlignment.Center;
            t2.Foreground = Color.White;
			t2.Margin = new Thickness(0.3f, 0.3f, 0.3f, 0.3f);

			(oilMeter.GetElementByName("OilScale")
				as OvalScale).ScaleChildren.Add(t2);

			// Subscribed after the fuel scale exists so its labels can be rewritten on each
			// layout.
			fuelScale.QueryLabelValue += 
                new EventHandler<QueryLabelValueEventArgs>(
                    fuelScale_QueryLabelValue);

			(speedometer.GetElementByName("GasPointer") 
                as Pointer).ValueChanged += 
                    new ValueChangedEventHandler<float>(
                        gasPointer_ValueChanged);
		}

		/// <summary>
		/// Keeps the indicator in step with the gas pointer, so dragging fuelTrack to 15 sets both
		/// to 15, which falls inside the 0 to 20 state.
		/// </summary>
		private void gasPointer_ValueChanged(
			object sender, 
			ValueChangedEventArgs<float> e)
		{
			fuelIndicator.Value = e.NewValue;
		}

		private void fuelScale_QueryLabelValue(
			object sender, 
			QueryLabelValueEventArgs e)
		{
		    // Only major tick labels are rewritten; 0 becomes "E", 100 becomes "F", and any other
		    // value, such as 50, keeps its calculated text because NewValue is left unset.
		    if (e.Settings.TickType == TickType.Major)
			{
				if (e.CalculatedLabelValue == 0)
				{
					e.NewValue = "E";
				}
				if (e.CalculatedLabelValue == 100)
				{
					e.NewValue = "F";
				}
			}
		}

		/// <summary>
		/// Shared by all four gauges. It replaces the default pointer with a hub ellipse filled
		/// with the pointer's own Fill and Stroke, then a fixed red arrow. For a 100 by 20 pointer,
		/// the hub is 20 by 20 and the arrow runs from (0,8.5) to the tip at (100,10).
		/// </summary>
		private void speedometer_PrepaintPointer(object sender, PrepaintEventArgs e)
		{
			e.CancelDefaultPainting = true;

			Pointer el = e.Element as Pointer;
			SizeF size = el.RenderSize;
			RectangleF bounds = size.ToRectangleF();

			System.Drawing.Brush brush = el.Fill.CreateGdiBrush(bounds);
			System.Drawing.Pen pen = el.Stroke.CreateGdiPen(e.Graphics);

			e.Graphics.FillEllipse(brush, 0, 0, 0.2f * bounds.Width, bounds.Height);
			e.Graphics.DrawEllipse(pen, 0, 0, 0.2f * bounds.Width, bounds.Height);

			// The GDI brush and pen are disposed before the variables are reused for the arrow, so
			// each handle is released once.
			pen.Dispose();
			brush.Dispose();

			PointF[] arrow = new PointF[] {
				new PointF(0, 0.425f*bounds.Height),
				new PointF(0, 0.575f*bounds.Height),
				new PointF(0.95f*bounds.Width, 0.575f*bounds.Height),
				new PointF(bounds.Width, 0.5f*bounds.Height),
				new PointF(0.95f*bounds.Width, 0.425f*bounds.Height)};

            brush = new System.Drawing.SolidBrush(Color.FromArgb(255, 51, 51));
            
            pen = new System.Drawing.Pen(Color.DarkRed, 0);

			e.Graphics.FillPolygon(brush, arrow);
			e.Graphics.DrawPolygon(pen, arrow);

			pen.Dispose();
			brush.Dispose();
		}
	
		/// <summary>
		/// Shared by speedometer and cyclometer. It draws three nested ellipses: a light-to-dark
		/// diagonal rim, a reversed rim inset by 1.5% per side, then a radial face.
		/// </summary>
		private void speedometer_PrepaintBackground(object sender, PrepaintEventArgs e)
		{
			e.CancelDefaultPainting = true;

			VisualElement element = e.Element;
			SizeF size = element.RenderSize;
			RectangleF bounds = size.ToRectangleF();

			// draw frame
			LinearGradientBrush lb = new LinearGradientBrush(new PointF(), size.ToPointF(),
				Color.Transparent, Color.Transparent);

			ColorBlend cb = new ColorBlend();
			// Positions 0, 0.2, 0.8 and 1 hold a flat color over the first and last fifth of the
			// diagonal, with the blend only in the middle.
			cb.Positions = new float[] { 0, 0.2f, 0.8f, 1 };
			cb.Colors = new Color[] {
				Color.FromArgb(144, 144, 144),
				Color.FromArgb(144, 144, 144),
				Color.FromArgb(48, 48, 48),
				Color.FromArgb(48, 48, 48) };

			lb.InterpolationColors = cb;

			e.Graphics.FillEllipse(lb, bounds);
			lb.Dispose();

			// Inflating by -1.5% of the size shrinks a 300 wide ellipse by 4.5 on each side, so
			// the reversed gradient shows a thin bevel ring.
			bounds.Inflate(-0.015f * size.Width, -0.015f * size.Height);
			lb = new LinearGradientBrush(new PointF(), size.ToPointF(),
				Color.Transparent, Color.Transparent);

			cb = new ColorBlend();
			cb.Positions = new float[] { 0, 0.2f, 0.8f, 1 };
			cb.Colors = new Color[] { 
				Color.FromArgb(48, 48, 48),
				Color.FromArgb(48, 48, 48), 
				Color.FromArgb(144, 144, 144),
				Color.FromArgb(144, 144, 144) };

			lb.InterpolationColors = cb;

			e.Graphics.FillEllipse(lb, bounds);
			lb.Dispose();

			bounds.Inflate(-0.015f * size.Width, -0.015f * size.Height);
			System.Drawing.Drawing2D.GraphicsPath path =
				new System.Drawing.Drawing2D.GraphicsPath();
			path.AddEllipse(bounds);

			System.Drawing.Drawing2D.PathGradientBrush pgb =
				new System.Drawing.Drawing2D.PathGradientBrush(path);

			pgb.CenterPoint = new PointF(0.5f, 0.3f);
			cb = new ColorBlend();
			// For a GDI+ path gradient, position 0 is the path boundary and 1 the center, so the
			// face is dark at its edge and light toward the center.
			cb.Positions = new float[] { 0, 1 };
			cb.Colors = new Color[] { 
				Color.FromArgb(32, 32, 32), 
				Color.FromArgb(187, 187, 187) };

			pgb.InterpolationColors = cb;

			e.Graphics.FillEllipse(pgb, bounds);
			pgb.Dispose();
		}

		/// <summary>
		/// Shared by speedometer and cyclometer. It paints two translucent white arcs that fade to
		/// transparent over the dial ellipse to suggest gloss.
		/// </summary>
		private void speedometer_PrepaintForeground(object sender, PrepaintEventArgs e)
		{
			e.CancelDefaultPainting = true;

			VisualElement element = e.Element;
			SizeF size = element.RenderSize;
			RectangleF bounds = size.ToRectangleF();
			
			// shiny spots
			System.Drawing.Drawing2D.GraphicsPath path =
				new System.Drawing.Drawing2D.GraphicsPath();
			path.AddEllipse(bounds);

            MindFusion.Drawing.PathGradientBrush pg1 =
                new MindFusion.Drawing.PathGradientBrush(
                    Color.FromArgb(153, Color.White),
                    Color.Transparent);

            // Both brushes share one path, so it is disposed only after both areas are painted.
            pg1.Path = path;

            MindFusion.Drawing.PathGradientBrush pg2 =
                new MindFusion.Drawing.PathGradientBrush(
                    Color.FromArgb(32, Color.White),
                    Color.Transparent);

            pg2.Path = path;

			// The two arcs differ in sweep (160 to -20 and 140 to -40) and alpha (153 and 32),
			// giving a bright spot over a faint wider one.
			ArcArea area1 = new ArcArea();
			area1.RelativeCoordinates = false;
			area1.StartAngle = 160;
			area1.EndAngle = -20;
			area1.Margin = new Thickness(0.03f);
			area1.Fill = pg1;

			ArcArea area2 = new ArcArea();
			area2.RelativeCoordinates = false;
			area2.StartAngle = 140;
			area2.EndAngle = -40;
			area2.Margin = new Thickness(0.03f);
			area2.Fill = pg2;

            e.PaintVisualElement(area1, e.Element.RenderSize);
            e.PaintVisualElement(area2, e.Element.RenderSize);

			path.Dispose();
		}

		/// <summary>
		/// Default scale painting is not cancelled; only FuelScale gets the extra icon drawn, and
		/// other scales pass through untouched.
		/// </summary>
		private void speedometer_PrepaintScale(object sender, PrepaintEventArgs e)
		{
			if ((e.Element as OvalScale).Name == "FuelScale")
			{
				// Paint the Gas icon
				PathFigure figure = new PathFigure("M0,0.08 C0,0.03 0.05,0 0.1,0 L0.45,0 C0.5,0 0.55,0.03 0.55,0.08 L0.55,0.41 L0.68,0.41 C0.74,0.41 0.78,0.46 0.78,0.52 L0.78,0.89 C0.78,0.96 0.925,0.96 0.925,0.89 L0.86,0.6 L0.86,0.29 C0.86,0.27 0.86,0.26 0.84,0.24 L0.64,0.08 L0.7,0.05 L0.9,0.21 C0.93,0.24 0.93,0.26 0.93,0.28 L0.93,0.58 L1,0.9 C0.98,1.04 0.72,1.04 0.7,0.9 L0.7,0.5 C0.7,0.47 0.67,0.47 0.66,0.47 L0.55,0.47 L0.55,1 L0,1 L0,0.08 M0.11,0.06 L0.44,0.06 C0.46,0.06 0.47,0.07 0.47,0.09 L0.47,0.29 C0.47,0.3 0.46,0.32 0.44,0.32 L0.11,0.32 C0.09,0.32 0.08,0.31 0.08,0.29 L0.08,0.09 C0.08,0.07 0.09,0.06 0.11,0.06 z");
				figure.Stroke = new Pen(Color.Transparent, 0);
				figure.Fill = new SolidBrush(Color.White);
				// Margins of 0.46 and 0.46 across, and 0.73 and 0.17 down, leave an icon box 8%
				// wide and 10% high.
				figure.Margin = new Thickness(0.46f, 0.73f, 0.46f, 0.17f);

                e.PaintVisualElement(figure, e.Element.RenderSize);
			}
		}

		/// <summary>
		/// Shared by batteryMeter and oilMeter, so sender is cast instead of naming either field.
		/// It layers three rounded rectangles, then refills the last one with a radial gradient
		/// clipped to an inset ellipse.
		/// </summary>
		private void batteryMeter_PrepaintBackground(object sender, PrepaintEventArgs e)
		{
			e.CancelDefaultPainting = true;
			OvalGauge gauge = (OvalGauge)sender; // the meter being painted, battery or oil

			// backplate
			float spaceLeft = 0;
			// For a 260 by 140 meter, spaceLeft is (260 - 140) / 2 = 60; each rectangle's X is set
			// to -60.
			if (gauge.Width > gauge.Height)
				spaceLeft = (gauge.Width - gauge.Height) / 2.0f;

			RoundRectangle rect = new RoundRectangle();
			rect.Name = "BateryBackground";
			rect.RelativeCoordinates = false;
			rect.Roundness = 20;
			rect.X = -spaceLeft;
            rect.Fill = e.CreateLinearGradient(new PointF(), new PointF(1, 1), new object[]{ 
                0.2f, Color.FromArgb(144, 144, 144), 
                0.8f, Color.FromArgb(48, 48, 48)});

            e.PaintVisualElement(rect, gauge.Size);

            rect = new RoundRectangle();
			rect.Roundness = 20;
			// The margin is 1.5% of the gauge width, 3.9 for a 260 wide meter; the next layer uses
			// 3%, or 7.8.
			rect.Margin = new Thickness(0.015f * gauge.Width, false);
			rect.X = -spaceLeft;
            rect.Fill = e.CreateLinearGradient(new PointF(0, 0), new PointF(1, 1), new object[]{ 
                0.2f, Color.FromArgb(48, 48, 48), 
                0.8f, Color.FromArgb(144, 144, 144)});

            e.PaintVisualElement(rect, gauge.Size);

            rect = new RoundRectangle();
			rect.X = -spaceLeft;
			rect.Margin = new Thickness(0.03f * gauge.Width, false);
			rect.Roundness = 20;
			rect.Fill = new SolidBrush(Color.FromArgb(96, 96, 96));

            e.PaintVisualElement(rect, gauge.Size);

            MindFusion.Drawing.PathGradientBrush grad =
				e.CreatePathGradient(new PointF(0.4f * gauge.Width, 0.3f * gauge.Height),
                    new object[]{ 
                        0.2f, Color.FromArgb(96, 96, 96), 
                        0.8f, Color.FromArgb(187, 187, 187)});

			System.Drawing.Drawing2D.GraphicsPath path = 
				new System.Drawing.Drawing2D.GraphicsPath();
			RectangleF r = new RectangleF(new Point(), gauge.Size);
			// The ellipse is inset by 6% of each dimension, for example 15.6 by 8.4 on a 260 by
			// 140 meter.
			r.Inflate(-0.06f * r.Width, -0.06f * r.Height);
			path.AddEllipse(r);
			grad.Path = path;
			// Reuses the third rectangle so the radial face has the same geometry as the flat gray
			// layer it covers.
			rect.Fill = grad;
            e.PaintVisualElement(rect, gauge.Size);
			path.Dispose();
		}

	
		/// <summary>
		/// Same gloss arcs as speedometer_PrepaintForeground, but the ellipse comes from the
		/// control's Size rather than the element's RenderSize.
		/// </summary>
		private void batteryMeter_PrepaintForeground(object sender, PrepaintEventArgs e)
		{
            e.CancelDefaultPainting = true;
            OvalGauge gauge = (OvalGauge)sender; // the meter being painted, battery or oil

            System.Drawing.Drawing2D.GraphicsPath path =
                        new System.Drawing.Drawing2D.GraphicsPath();
            path.AddEllipse(((SizeF)gauge.Size).ToRectangleF());
            PathGradientBrush pgb1 =
                    new PathGradientBrush(
                    Color.FromArgb(153, Color.White),
                    Color.Transparent);

            pgb1.Path = path;

            PathGradientBrush pgb2 =
                    new PathGradientBrush(
                    Color.FromArgb(32, Color.White),
                    Color.Transparent);

            pgb2.Path = path;

            ArcArea area1 = new ArcArea();
            area1.RelativeCoordinates = false;
            area1.StartAngle = 160;
            area1.EndAngle = -20;
            area1.Margin = new Thickness(0.03f);
            area1.Fill = pgb1;

            ArcArea area2 = new ArcArea();
            area2.RelativeCoordinates = false;
            area2.StartAngle = 140;
            area2.EndAngle = -40;
            area2.Margin = new Thickness(0.03f);
            area2.Fill = pgb2;

            e.PaintVisualElement(area1, e.Element.RenderSize);
            e.PaintVisualElement(area2, e.Element.RenderSize);

            path.Dispose();
		}

		/// <summary>
		/// Each track bar's Maximum matches its scale's MaxValue (speed 190, RPM 90, battery 96,
		/// oil 100), so the full slider travel covers the whole dial.
		/// </summary>
		private void speedTrack_Scroll(object sender, EventArgs e)
		{
			(speedometer.GetElementByName("SpeedPointer") as Pointer).Value = speedTrack.Value;
		}

		/// <summary>
		/// Moving GasPointer raises its ValueChanged event, which also updates fuelIndicator.
		/// </summary>
		private void fuelTrack_Scroll(object sender, EventArgs e)
		{
			(speedometer.GetElementByName("GasPointer") as Pointer).Value = fuelTrack.Value;
		}

		private void rpmTrack_Scroll(object sender, EventArgs e)
		{
			(cyclometer.GetElementByName("RpmPointer") as Pointer).Value = rpmTrack.Value;
		}

		private void batteryTrack_Scroll(object sender, EventArgs e)
		{
			(batteryMeter.GetElementByName("BatteryPointer") as Pointer).Value = batteryTrack.Value;
		}

		private void oilTrack_Scroll(object sender, EventArgs e)
		{
			(oilMeter.GetElementByName("OilPointer") as Pointer).Value = oilTrack.Value;
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose call, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout of three split containers and the scale trees of all four gauges. It
		/// sets the element names that the constructor and Scroll handlers look up by string, and
		/// attaches the shared Prepaint handlers.
		/// </summary>
		private void InitializeComponent()
		{
            MindFusion.Gauges.OvalScale ovalScale1 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings1 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings1 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.OvalScale ovalScale2 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings2 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings2 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.MinorTickSettings minorTickSettings1 = new MindFusion.Gauges.MinorTickSettings();
            MindFusion.Gauges.Pointer pointer1 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.Range range1 = new MindFusion.Gauges.Range();
            MindFusion.Gauges.Range range2 = new MindFusion.Gauges.Range();
            MindFusion.Gauges.OvalScale ovalScale3 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings3 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings3 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.OvalScale ovalScale4 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings4 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.CustomInterval customInterval1 = new MindFusion.Gauges.CustomInterval();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings4 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.CustomInterval customInterval2 = new MindFusion.Gauges.CustomInterval();
            MindFusion.Gauges.MinorTickSettings minorTickSettings2 = new MindFusion.Gauges.MinorTickSettings();
            MindFusion.Gauges.CustomInterval customInterval3 = new MindFusion.Gauges.CustomInterval();
            MindFusion.Gauges.Pointer pointer2 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.OvalScale ovalScale5 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings5 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.CustomInterval customInterval4 = new MindFusion.Gauges.CustomInterval();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings5 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.CustomInterval customInterval5 = new MindFusion.Gauges.CustomInterval();
            MindFusion.Gauges.Pointer pointer3 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.Range range3 = new MindFusion.Gauges.Range();
            MindFusion.Gauges.OvalScale ovalScale6 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings6 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings6 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.Pointer pointer4 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.Range range4 = new MindFusion.Gauges.Range();
            MindFusion.Gauges.Range range5 = new MindFusion.Gauges.Range();
            MindFusion.Gauges.Range range6 = new MindFusion.Gauges.Range();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            MindFusion.Gauges.OvalScale ovalScale7 = new MindFusion.Gauges.OvalScale();
            MindFusion.Gauges.MajorTickSettings majorTickSettings7 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings7 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.Pointer pointer5 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.Range range7 = new MindFusion.Gauges.Range();
            MindFusion.Gauges.Range range8 = new MindFusion.Gauges.Range();
            this.speedometer = new MindFusion.Gauges.WinForms.OvalGauge();
            this.speedTrack = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.fuelTrack = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.cyclometer = new MindFusion.Gauges.WinForms.OvalGauge();
            this.label3 = new System.Windows.Forms.Label();
            this.rpmTrack = new System.Windows.Forms.TrackBar();
            this.batteryMeter = new MindFusion.Gauges.WinForms.OvalGauge();
            this.label4 = new System.Windows.Forms.Label();
            this.batteryTrack = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.oilTrack = new System.Windows.Forms.TrackBar();
            this.oilMeter = new MindFusion.Gauges.WinForms.OvalGauge();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.speedTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpmTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oilTrack)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // speedometer
            // 
            this.speedometer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.speedometer.Location = new System.Drawing.Point(3, 29);
            this.speedometer.Name = "speedometer";
            ovalScale1.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            majorTickSettings1.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings1.FontFamily = "Verdana";
            majorTickSettings1.FontSize = new MindFusion.Gauges.Length(9F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings1.LabelAlignment = MindFusion.Gauges.Alignment.End;
            majorTickSettings1.LabelForeground = System.Drawing.Color.White;
            majorTickSettings1.LabelOffset = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings1.LabelRotation = MindFusion.Gauges.LabelRotation.LineNormal;
            majorTickSettings1.ShowMaxValueTick = MindFusion.Gauges.DisplayType.Never;
            majorTickSettings1.Step = 20F;
            majorTickSettings1.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            majorTickSettings1.TickAlignment = MindFusion.Gauges.Alignment.End;
            majorTickSettings1.TickHeight = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings1.TickShape = MindFusion.Gauges.TickShape.Line;
            majorTickSettings1.TickWidth = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale1.MajorTickSettings = majorTickSettings1;
            ovalScale1.Margin = new MindFusion.Thickness(0.15F, 0.15F, 0.15F, 0.15F);
            ovalScale1.MaxValue = 305.77F;
            middleTickSettings1.ShowLabels = false;
            middleTickSettings1.ShowTicks = false;
            ovalScale1.MiddleTickSettings = middleTickSettings1;
            ovalScale1.Name = "KphScale";
            ovalScale1.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            ovalScale2.EndAngle = 60F;
            ovalScale2.EndWidth = new MindFusion.Gauges.Length(0F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings2.Count = 1;
            majorTickSettings2.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings2.FontFamily = "verdana";
            majorTickSettings2.LabelAlignment = MindFusion.Gauges.Alignment.End;
            majorTickSettings2.LabelForeground = System.Drawing.Color.White;
            majorTickSettings2.LabelOffset = new MindFusion.Gauges.Length(18F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings2.LabelRotation = MindFusion.Gauges.LabelRotation.Horz;
            majorTickSettings2.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            majorTickSettings2.TickAlignment = MindFusion.Gauges.Alignment.Begin;
            majorTickSettings2.TickHeight = new MindFusion.Gauges.Length(3F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings2.TickShape = MindFusion.Gauges.TickShape.Line;
            majorTickSettings2.TickWidth = new MindFusion.Gauges.Length(10F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale2.MajorTickSettings = majorTickSettings2;
            ovalScale2.Margin = new MindFusion.Thickness(0.25F, 0.4F, 0.25F, 0.1F);
            middleTickSettings2.Count = 3;
            middleTickSettings2.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            middleTickSettings2.ShowLabels = false;
            middleTickSettings2.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            middleTickSettings2.TickAlignment = MindFusion.Gauges.Alignment.Begin;
            middleTickSettings2.TickHeight = new MindFusion.Gauges.Length(3F, MindFusion.Gauges.LengthType.RelativeDimension);
            middleTickSettings2.TickShape = MindFusion.Gauges.TickShape.Line;
            middleTickSettings2.TickWidth = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale2.MiddleTickSettings = middleTickSettings2;
            minorTickSettings1.Count = 6;
            minorTickSettings1.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            minorTickSettings1.ShowTicks = true;
            minorTickSettings1.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            minorTickSettings1.TickAlignment = MindFusion.Gauges.Alignment.Begin;
            minorTickSettings1.TickHeight = new MindFusion.Gauges.Length(1.5F, MindFusion.Gauges.LengthType.RelativeDimension);
            minorTickSettings1.TickShape = MindFusion.Gauges.TickShape.Line;
            minorTickSettings1.TickWidth = new MindFusion.Gauges.Length(5F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale2.MinorTickSettings = minorTickSettings1;
            ovalScale2.Name = "FuelScale";
            pointer1.Fill = new MindFusion.Drawing.LinearGradientBrush(
                "224.0768;#FFCCCCCC;#FF666666;0;0;0;0;");
            pointer1.Margin = new MindFusion.Thickness(0F, 0F, 0.5F, 0.9F);
            pointer1.Name = "GasPointer";
            pointer1.PointerWidth = new MindFusion.Gauges.Length(100F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale2.Pointers.Add(pointer1);
            range1.EndWidth = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            range1.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            range1.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range1.MaxValue = 15F;
            range1.Offset = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range1.StartWidth = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            range1.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            range2.EndWidth = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            range2.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFF00");
            range2.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range2.MaxValue = 20F;
            range2.MinValue = 15F;
            range2.Offset = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range2.StartWidth = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            range2.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            ovalScale2.Ranges.Add(range1);
            ovalScale2.Ranges.Add(range2);
            ovalScale2.StartWidth = new MindFusion.Gauges.Length(0F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale2.Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/");
            ovalScale3.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            majorTickSettings3.Fill = new MindFusion.Drawing.SolidBrush("#FFCCCCCC");
            majorTickSettings3.ShowLabels = false;
            majorTickSettings3.Step = 20F;
            majorTickSettings3.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            majorTickSettings3.TickAlignment = MindFusion.Gauges.Alignment.InsideEnd;
            majorTickSettings3.TickHeight = new MindFusion.Gauges.Length(3F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings3.TickOffset = new MindFusion.Gauges.Length(-0.5F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings3.TickShape = MindFusion.Gauges.TickShape.Line;
            majorTickSettings3.TickWidth = new MindFusion.Gauges.Length(5F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale3.MajorTickSettings = majorTickSettings3;
            ovalScale3.MaxValue = 190F;
            middleTickSettings3.Fill = new MindFusion.Drawing.SolidBrush("#FF999999");
            middleTickSettings3.ShowLabels = false;
            middleTickSettings3.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            middleTickSettings3.TickAlignment = MindFusion.Gauges.Alignment.InsideEnd;
            middleTickSettings3.TickHeight = new MindFusion.Gauges.Length(3F, MindFusion.Gauges.LengthType.RelativeDimension);
            middleTickSettings3.TickOffset = new MindFusion.Gauges.Length(-0.5F, MindFusion.Gauges.LengthType.RelativeDimension);
            middleTickSettings3.TickShape = MindFusion.Gauges.TickShape.Line;
            middleTickSettings3.TickWidth = new MindFusion.Gauges.Length(5F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale3.MiddleTickSettings = middleTickSettings3;
            ovalScale3.Name = "OuterTickScale";
            ovalScale3.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            ovalScale4.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            customInterval1.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            customInterval1.MinValue = 160F;
            majorTickSettings4.CustomIntervals.Add(customInterval1);
            majorTickSettings4.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings4.FontFamily = "Verdana";
            majorTickSettings4.FontSize = new MindFusion.Gauges.Length(9F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings4.LabelAlignment = MindFusion.Gauges.Alignment.End;
            majorTickSettings4.LabelForeground = System.Drawing.Color.White;
            majorTickSettings4.LabelOffset = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings4.LabelRotation = MindFusion.Gauges.LabelRotation.LineNormal;
            majorTickSettings4.Step = 20F;
            majorTickSettings4.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            majorTickSettings4.TickAlignment = MindFusion.Gauges.Alignment.Outside;
            majorTickSettings4.TickHeight = new MindFusion.Gauges.Length(2F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings4.TickShape = MindFusion.Gauges.TickShape.Line;
            ovalScale4.MajorTickSettings = majorTickSettings4;
            ovalScale4.MaxValue = 190F;
            customInterval2.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            customInterval2.MinValue = 160F;
            middleTickSettings4.CustomIntervals.Add(customInterval2);
            middleTickSettings4.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            middleTickSettings4.ShowLabels = false;
            middleTickSettings4.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            middleTickSettings4.TickAlignment = MindFusion.Gauges.Alignment.Outside;
            middleTickSettings4.TickHeight = new MindFusion.Gauges.Length(2F, MindFusion.Gauges.LengthType.RelativeDimension);
            middleTickSettings4.TickShape = MindFusion.Gauges.TickShape.Line;
            middleTickSettings4.TickWidth = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale4.MiddleTickSettings = middleTickSettings4;
            minorTickSettings2.Count = 5;
            customInterval3.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            customInterval3.MinValue = 160F;
            minorTickSettings2.CustomIntervals.Add(customInterval3);
            minorTickSettings2.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            minorTickSettings2.ShowTicks = true;
            minorTickSettings2.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            minorTickSettings2.TickAlignment = MindFusion.Gauges.Alignment.Outside;
            minorTickSettings2.TickHeight = new MindFusion.Gauges.Length(1F, MindFusion.Gauges.LengthType.RelativeDimension);
            minorTickSettings2.TickShape = MindFusion.Gauges.TickShape.Line;
            minorTickSettings2.TickWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale4.MinorTickSettings = minorTickSettings2;
            ovalScale4.Name = "MphScale";
            pointer2.Fill = new MindFusion.Drawing.LinearGradientBrush(
                "224.0768;#FFCCCCCC;#FF666666;0;0;0;0;");
            pointer2.Margin = new MindFusion.Thickness(0F, 0F, 0.5F, 0.9F);
            pointer2.Name = "SpeedPointer";
            pointer2.PointerWidth = new MindFusion.Gauges.Length(100F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale4.Pointers.Add(pointer2);
            ovalScale4.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            this.speedometer.Scales.Add(ovalScale1);
            this.speedometer.Scales.Add(ovalScale2);
            this.speedometer.Scales.Add(ovalScale3);
            this.speedometer.Scales.Add(ovalScale4);
            this.speedometer.Size = new System.Drawing.Size(384, 277);
            this.speedometer.TabIndex = 0;
            this.speedometer.Text = "speedometer";
            this.speedometer.PrepaintBackground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintBackground);

            this.speedometer.PrepaintForeground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintForeground);
            this.speedometer.PrepaintScale += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintScale);
            this.speedometer.PrepaintPointer += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintPointer);
            // 
            // speedTrack
            // 
            this.speedTrack.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.speedTrack.LargeChange = 10;
            this.speedTrack.Location = new System.Drawing.Point(116, 3);
            this.speedTrack.Maximum = 190;
            this.speedTrack.Name = "speedTrack";
            this.speedTrack.Size = new System.Drawing.Size(216, 42);
            this.speedTrack.TabIndex = 4;
            this.speedTrack.TickFrequency = 10;
            this.speedTrack.Scroll += new EventHandler(speedTrack_Scroll);
            // 
            // label1
            // 
            this.label1.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Speed:";
            // 
            // fuelTrack
            // 
            this.fuelTrack.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.fuelTrack.LargeChange = 10;
            this.fuelTrack.Location = new System.Drawing.Point(116, 36);
            this.fuelTrack.Maximum = 100;
            this.fuelTrack.Name = "fuelTrack";
            this.fuelTrack.Size = new System.Drawing.Size(216, 42);
            this.fuelTrack.TabIndex = 6;
            this.fuelTrack.TickFrequency = 10;
            this.fuelTrack.Scroll += new EventHandler(fuelTrack_Scroll);
            // 
            // label2
            // 
            this.label2.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Fuel:";
            // 
            // cyclometer
            // 
            this.cyclometer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cyclometer.Location = new System.Drawing.Point(4, 29);
            this.cyclometer.Name = "cyclometer";
            ovalScale5.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            customInterval4.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            customInterval4.MinValue = 60F;
            majorTickSettings5.CustomIntervals.Add(customInterval4);
            majorTickSettings5.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings5.FontFamily = "Verdana";
            majorTickSettings5.FontSize = new MindFusion.Gauges.Length(9F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings5.LabelAlignment = MindFusion.Gauges.Alignment.End;
            majorTickSettings5.LabelForeground = System.Drawing.Color.White;
            majorTickSettings5.LabelOffset = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings5.LabelRotation = MindFusion.Gauges.LabelRotation.LineNormal;
            majorTickSettings5.Step = 10F;
            majorTickSettings5.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            majorTickSettings5.TickHeight = new MindFusion.Gauges.Length(2F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings5.TickShape = MindFusion.Gauges.TickShape.RegularPolygon;
            ovalScale5.MajorTickSettings = majorTickSettings5;
            ovalScale5.MaxValue = 90F;
            middleTickSettings5.Count = 5;
            customInterval5.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            customInterval5.MinValue = 60F;
            middleTickSettings5.CustomIntervals.Add(customInterval5);
            middleTickSettings5.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            middleTickSettings5.ShowLabels = false;
            middleTickSettings5.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            middleTickSettings5.TickHeight = new MindFusion.Gauges.Length(3F, MindFusion.Gauges.LengthType.RelativeDimension);
            middleTickSettings5.TickWidth = new MindFusion.Gauges.Length(3F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale5.MiddleTickSettings = middleTickSettings5;
            ovalScale5.Name = "RpmScale";
            pointer3.Fill = new MindFusion.Drawing.LinearGradientBrush(
                "224.0768;#FFCCCCCC;#FF666666;0;0;0;0;");
            pointer3.Margin = new MindFusion.Thickness(0F, 0F, 0.5F, 0.9F);
            pointer3.Name = "RpmPointer";
            pointer3.PointerWidth = new MindFusion.Gauges.Length(100F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale5.Pointers.Add(pointer3);
            range3.Alignment = MindFusion.Gauges.Alignment.InsideCenter;
            range3.EndWidth = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.RelativeDimension);
            range3.Fill = new MindFusion.Drawing.SolidBrush("#60FF0000");
            range3.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range3.MaxValue = 90F;
            range3.MinValue = 60F;
            range3.StartWidth = new MindFusion.Gauges.Length(0F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale5.Ranges.Add(range3);
            ovalScale5.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            this.cyclometer.Scales.Add(ovalScale5);
            this.cyclometer.Size = new System.Drawing.Size(391, 311);
            this.cyclometer.TabIndex = 7;
            this.cyclometer.Text = "ovalGauge1";
            this.cyclometer.PrepaintBackground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintBackground);

            this.cyclometer.PrepaintForeground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintForeground);
            this.cyclometer.PrepaintPointer += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintPointer);
            // 
            // label3
            // 
            this.label3.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(70, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "RPM:";
            // 
            // rpmTrack
            // 
            this.rpmTrack.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.rpmTrack.LargeChange = 10;
            this.rpmTrack.Location = new System.Drawing.Point(113, 3);
            this.rpmTrack.Maximum = 90;
            this.rpmTrack.Name = "rpmTrack";
            this.rpmTrack.Size = new System.Drawing.Size(216, 42);
            this.rpmTrack.TabIndex = 4;
            this.rpmTrack.TickFrequency = 10;
            this.rpmTrack.Scroll += new EventHandler(rpmTrack_Scroll);
            // 
            // batteryMeter
            // 
            this.batteryMeter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.batteryMeter.CacheVisuals = false;
            this.batteryMeter.Location = new System.Drawing.Point(70, 29);
            this.batteryMeter.Name = "batteryMeter";
            ovalScale6.EndAngle = 345F;
            ovalScale6.EndWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale6.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings6.Count = 4;
            majorTickSettings6.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings6.FontFamily = "verdana";
            majorTickSettings6.FontSize = new MindFusion.Gauges.Length(20F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings6.LabelForeground = System.Drawing.Color.White;
            majorTickSettings6.LabelOffset = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings6.LabelRotation = MindFusion.Gauges.LabelRotation.Horz;
            majorTickSettings6.Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/");
            majorTickSettings6.TickAlignment = MindFusion.Gauges.Alignment.Center;
            majorTickSettings6.TickHeight = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings6.TickOffset = new MindFusion.Gauges.Length(-3F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings6.TickShape = MindFusion.Gauges.TickShape.Line;
            majorTickSettings6.TickWidth = new MindFusion.Gauges.Length(12F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale6.MajorTickSettings = majorTickSettings6;
            ovalScale6.MaxValue = 96F;
            middleTickSettings6.ShowLabels = false;
            middleTickSettings6.ShowTicks = false;
            ovalScale6.MiddleTickSettings = middleTickSettings6;
            ovalScale6.Name = "BatteryScale";
            pointer4.Fill = new MindFusion.Drawing.LinearGradientBrush(
                "224.0768;#FFCCCCCC;#FF666666;0;0;0;0;");
            pointer4.Margin = new MindFusion.Thickness(0F, 0F, 0.06500006F, 0.813F);
            pointer4.Name = "BatteryPointer";
            pointer4.PointerHeight = new MindFusion.Gauges.Length(22F, MindFusion.Gauges.LengthType.RelativeDimension);
            pointer4.PointerWidth = new MindFusion.Gauges.Length(110F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale6.Pointers.Add(pointer4);
            range4.Alignment = MindFusion.Gauges.Alignment.InsideEnd;
            range4.EndWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range4.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            range4.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range4.MaxValue = 30F;
            range4.Offset = new MindFusion.Gauges.Length(-1F, MindFusion.Gauges.LengthType.RelativeDimension);
            range4.StartWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range4.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            range5.Alignment = MindFusion.Gauges.Alignment.InsideEnd;
            range5.EndWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range5.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFF00");
            range5.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range5.MaxValue = 48F;
            range5.MinValue = 30F;
            range5.Offset = new MindFusion.Gauges.Length(-1F, MindFusion.Gauges.LengthType.RelativeDimension);
            range5.StartWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range5.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            range6.Alignment = MindFusion.Gauges.Alignment.InsideEnd;
            range6.EndWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range6.Fill = new MindFusion.Drawing.SolidBrush("#FF008000");
            range6.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range6.MaxValue = 96F;
            range6.MinValue = 48F;
            range6.Offset = new MindFusion.Gauges.Length(-1F, MindFusion.Gauges.LengthType.RelativeDimension);
            range6.StartWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range6.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            ovalScale6.Ranges.Add(range4);
            ovalScale6.Ranges.Add(range5);
            ovalScale6.Ranges.Add(range6);
            ovalScale6.ScaleRelativeCenter = ((System.Drawing.PointF)(resources.GetObject("ovalScale6.ScaleRelativeCenter")));
            ovalScale6.ScaleRelativeRadius = 0.85F;
            ovalScale6.StartAngle = 195F;
            ovalScale6.StartWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale6.Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/");
            this.batteryMeter.Scales.Add(ovalScale6);
            this.batteryMeter.Size = new System.Drawing.Size(260, 140);
            this.batteryMeter.TabIndex = 8;
            this.batteryMeter.Text = "ovalGauge1";
            this.batteryMeter.PrepaintBackground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.batteryMeter_PrepaintBackground);

            this.batteryMeter.PrepaintForeground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.batteryMeter_PrepaintForeground);

            this.batteryMeter.PrepaintPointer += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintPointer);
            // 
            // label4
            // 
            this.label4.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(70, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Volt:";
            // 
            // batteryTrack
            // 
            this.batteryTrack.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.batteryTrack.LargeChange = 10;
            this.batteryTrack.Location = new System.Drawing.Point(104, 3);
            this.batteryTrack.Maximum = 96;
            this.batteryTrack.Name = "batteryTrack";
            this.batteryTrack.Size = new System.Drawing.Size(216, 42);
            this.batteryTrack.TabIndex = 6;
            this.batteryTrack.TickFrequency = 10;
            this.batteryTrack.Scroll += new EventHandler(batteryTrack_Scroll);
            // 
            // label5
            // 
            this.label5.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(77, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Oil:";
            // 
            // oilTrack
            // 
            this.oilTrack.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));

            this.oilTrack.LargeChange = 10;
            this.oilTrack.Location = new System.Drawing.Point(105, 3);
            this.oilTrack.Maximum = 100;
            this.oilTrack.Name = "oilTrack";
            this.oilTrack.Size = new System.Drawing.Size(216, 42);
            this.oilTrack.TabIndex = 6;
            this.oilTrack.TickFrequency = 10;
            this.oilTrack.Scroll += new EventHandler(oilTrack_Scroll);
            // 
            // oilMeter
            // 
            this.oilMeter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.oilMeter.CacheVisuals = false;
            this.oilMeter.Location = new System.Drawing.Point(70, 29);
            this.oilMeter.Name = "oilMeter";
            ovalScale7.EndAngle = 345F;
            ovalScale7.EndWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale7.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings7.Count = 4;
            majorTickSettings7.Fill = new MindFusion.Drawing.SolidBrush("#FFFFFFFF");
            majorTickSettings7.FontFamily = "verdana";
            majorTickSettings7.FontSize = new MindFusion.Gauges.Length(20F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings7.LabelForeground = System.Drawing.Color.White;
            majorTickSettings7.LabelOffset = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings7.LabelRotation = MindFusion.Gauges.LabelRotation.Horz;
            majorTickSettings7.ShowLabels = false;
            majorTickSettings7.Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/");
            majorTickSettings7.TickAlignment = MindFusion.Gauges.Alignment.Center;
            majorTickSettings7.TickHeight = new MindFusion.Gauges.Length(4F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings7.TickOffset = new MindFusion.Gauges.Length(-3F, MindFusion.Gauges.LengthType.RelativeDimension);
            majorTickSettings7.TickShape = MindFusion.Gauges.TickShape.Line;
            majorTickSettings7.TickWidth = new MindFusion.Gauges.Length(12F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale7.MajorTickSettings = majorTickSettings7;
            ovalScale7.MaxValue = 100F;
            middleTickSettings7.ShowLabels = false;
            middleTickSettings7.ShowTicks = false;
            ovalScale7.MiddleTickSettings = middleTickSettings7;
            ovalScale7.Name = "OilScale";
            pointer5.Fill = new MindFusion.Drawing.LinearGradientBrush(
                "224.0768;#FFCCCCCC;#FF666666;0;0;0;0;");
            pointer5.Margin = new MindFusion.Thickness(0F, 0F, 0.06500006F, 0.813F);
            pointer5.Name = "OilPointer";
            pointer5.PointerHeight = new MindFusion.Gauges.Length(22F, MindFusion.Gauges.LengthType.RelativeDimension);
            pointer5.PointerWidth = new MindFusion.Gauges.Length(110F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale7.Pointers.Add(pointer5);
            range7.Alignment = MindFusion.Gauges.Alignment.InsideEnd;
            range7.EndWidth = new MindFusion.Gauges.Length(0F, MindFusion.Gauges.LengthType.RelativeDimension);
            range7.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            range7.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range7.MaxValue = 20F;
            range7.Offset = new MindFusion.Gauges.Length(-1F, MindFusion.Gauges.LengthType.RelativeDimension);
            range7.StartWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range7.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            range8.Alignment = MindFusion.Gauges.Alignment.InsideEnd;
            range8.EndWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            range8.Fill = new MindFusion.Drawing.SolidBrush("#FFFF0000");
            range8.Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F);
            range8.MaxValue = 100F;
            range8.MinValue = 80F;
            range8.StartWidth = new MindFusion.Gauges.Length(0F, MindFusion.Gauges.LengthType.RelativeDimension);
            range8.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            ovalScale7.Ranges.Add(range7);
            ovalScale7.Ranges.Add(range8);
            ovalScale7.ScaleRelativeCenter = ((System.Drawing.PointF)(resources.GetObject("ovalScale7.ScaleRelativeCenter")));
            ovalScale7.ScaleRelativeRadius = 0.85F;
            ovalScale7.StartAngle = 195F;
            ovalScale7.StartWidth = new MindFusion.Gauges.Length(6F, MindFusion.Gauges.LengthType.RelativeDimension);
            ovalScale7.Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/");
            this.oilMeter.Scales.Add(ovalScale7);
            this.oilMeter.Size = new System.Drawing.Size(260, 140);
            this.oilMeter.TabIndex = 8;
            this.oilMeter.Text = "ovalGauge1";
            this.oilMeter.PrepaintBackground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.batteryMeter_PrepaintBackground);

            this.oilMeter.PrepaintForeground += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.batteryMeter_PrepaintForeground);

            this.oilMeter.PrepaintPointer += 
                new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(
                this.speedometer_PrepaintPointer);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(792, 593);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.TabIndex = 9;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            this.splitContainer2.Panel1.Controls.Add(this.speedometer);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.label9);
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Panel2.Controls.Add(this.batteryMeter);
            this.splitContainer2.Size = new System.Drawing.Size(390, 593);
            this.splitContainer2.SplitterDistance = 380;
            this.splitContainer2.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(3);
            this.label7.Size = new System.Drawing.Size(390, 26);
            this.label7.TabIndex = 10;
            this.label7.Text = "Speedometer";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.fuelTrack);
            this.panel3.Controls.Add(this.speedTrack);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 312);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(390, 68);
            this.panel3.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(3);
            this.label9.Size = new System.Drawing.Size(390, 26);
            this.label9.TabIndex = 11;
            this.label9.Text = "Battery";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.batteryTrack);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 175);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(390, 34);
            this.panel4.TabIndex = 9;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.label8);
            this.splitContainer3.Panel1.Controls.Add(this.panel2);
            this.splitContainer3.Panel1.Controls.Add(this.cyclometer);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.oilMeter);
            this.splitContainer3.Panel2.Controls.Add(this.panel1);
            this.splitContainer3.Panel2.Controls.Add(this.label6);
            this.splitContainer3.Size = new System.Drawing.Size(398, 593);
            this.splitContainer3.SplitterDistance = 380;
            this.splitContainer3.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(3);
            this.label8.Size = new System.Drawing.Size(398, 26);
            this.label8.TabIndex = 11;
            this.label8.Text = "Cyclometer";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rpmTrack);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 346);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(398, 34);
            this.panel2.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.oilTrack);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 175);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 34);
            this.panel1.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(3);
            this.label6.Size = new System.Drawing.Size(398, 26);
            this.label6.TabIndex = 9;
            this.label6.Text = "Oil";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 593);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "MindFusion.Gauges Sample: Car Gauges";
            ((System.ComponentModel.ISupportInitialize)(this.speedTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpmTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oilTrack)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
