/*
 * Draws an analog clock on the OvalGauge, replacing the gauge's own painting of the dial, the
 * glass and the hands with custom drawing in three prepaint handlers. The hands are found by the
 * names given to them in InitializeComponent ("HourHand", "MinuteHand", "SecondHand"), so those
 * names must match in both files. UpdateTime maps the current time of day onto the 0–60 scale and
 * sets each hand's value. It runs once from the constructor and then on every timer tick, every
 * 1000 ms.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;

namespace MindFusion.Gauges.WinForms.Samples.CS.Clock {
    public partial class MainForm : Form {
        public MainForm() {
            InitializeComponent();
            // Sets the hands before the first tick so the clock does not start at zero for a
            // second; InitializeComponent must run first or the named pointers do not exist yet.
            UpdateTime();
        }

        private void clock_PrepaintPointer(object sender, PrepaintEventArgs e) {
            // Default painting is cancelled, so a pointer whose name matches none of the branches
            // below is not drawn at all.
            e.CancelDefaultPainting = true;

            Brush brush = new SolidBrush(Color.FromArgb(94, 98, 99));
            // The scale maps the unit square onto the pointer's render size, so the shapes below
            // use 0–1 coordinates. Save and Restore keep the transform from leaking into later
            // painting.
            GraphicsState state = e.Graphics.Save();
            e.Graphics.ScaleTransform(e.Element.RenderSize.Width,
                e.Element.RenderSize.Height);

            if ( e.Element.Name == "HourHand" ) {
                // A bar along the full length at mid height, plus an ellipse at the start that
                // rounds off that end.
                e.Graphics.FillRectangle(brush, 0, 0.3f, 1.0f, 0.4f);
                e.Graphics.FillEllipse(brush, 0, 0, 0.08f, 1.0f);
            }
            else if ( e.Element.Name == "MinuteHand" ) {
                e.Graphics.FillRectangle(brush, 0, 0.3f, 1.0f, 0.4f);
                e.Graphics.FillEllipse(brush, 0, 0, 0.05f, 1.0f);
            }
            else if ( e.Element.Name == "SecondHand" ) {
                e.Graphics.FillRectangle(brush, 0, 0.4f, 1.0f, 0.2f);
                e.Graphics.FillEllipse(brush, 0, 0, 0.04f, 1.0f);
            }

            e.Graphics.Restore(state);
            brush.Dispose();
        }

        private void clock_PrepaintBackground(object sender, PrepaintEventArgs e) {
            e.CancelDefaultPainting = true;

            RectangleF rect = new RectangleF(0, 0, e.Element.RenderSize.Width,
                e.Element.RenderSize.Height);

            Pen border = new Pen(Color.FromArgb(122, 123, 124), 0.01f * rect.Width);
            Brush brush = new LinearGradientBrush(new PointF(0, 0.5f), new PointF(1, 0.5f),
                Color.FromArgb(245, 245, 245), Color.FromArgb(151, 156, 160));

            // Moves the rectangle inward by half the stroke width so the 1% border stays inside
            // the element's bounds.
            rect.Inflate(-border.Width / 2, -border.Width / 2);
            e.Graphics.FillEllipse(brush, rect);
            e.Graphics.DrawEllipse(border, rect);
            brush.Dispose();
            border.Dispose();

            // Shrinks the face by 2.5% of its size on each side, leaving the outer gradient
            // visible as a rim.
            rect.Inflate(-0.025f * rect.Width, -0.025f * rect.Height);
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(rect);
            PathGradientBrush brush1 = new PathGradientBrush(path);
            brush1.CenterPoint = new PointF(rect.Bottom, rect.Right);
            ColorBlend blend3 = new ColorBlend();
            blend3.Positions = new float[] { 0.0f, 0.3f, 0.7f, 1.0f };
            blend3.Colors = new Color[]{Color.FromArgb(225, 236, 238), Color.FromArgb(225, 236, 235),
                Color.White, Color.White };
            brush1.InterpolationColors = blend3;
            e.Graphics.FillEllipse(brush1, rect);
            brush1.Dispose();
            path.Dispose();

            path = new GraphicsPath();
            path.AddEllipse(rect);
            PathGradientBrush brush2 = new PathGradientBrush(path);
            ColorBlend blend4 = new ColorBlend();
            // For a path gradient, position 0 is the ellipse edge and 1 its centre, so this draws
            // a faint dark ring just inside the rim, peaking at 9% inward with alpha 32.
            blend4.Positions = new float[] { 0.0f, 0.03f, 0.09f, 0.13f, 1.0f };
            blend4.Colors = new Color[]{Color.FromArgb(0, Color.Black), Color.FromArgb(0, Color.Black),
                Color.FromArgb(32, Color.Black), Color.FromArgb(0, Color.Black),
                Color.FromArgb(0, Color.Black) };
            brush2.InterpolationColors = blend4;
            e.Graphics.FillEllipse(brush2, rect);
            brush2.Dispose();
            path.Dispose();

            Pen border2 = new Pen(Color.FromArgb(124, 137, 154), 0.01f);
            rect.Inflate(-border2.Width / 2, -border2.Width / 2);
            e.Graphics.DrawEllipse(border2, rect);
            border2.Dispose();
        }

        private void clock_PrepaintForeground(object sender, PrepaintEventArgs e) {
            e.CancelDefaultPainting = true;

            RectangleF rect = new RectangleF(0, 0, e.Element.RenderSize.Width,
                e.Element.RenderSize.Height);

            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(rect);
            // Both brushes share one path, which is disposed only after both reflections have been
            // painted.
            MindFusion.Drawing.PathGradientBrush brush1 = new MindFusion.Drawing.PathGradientBrush(Color.FromArgb(80, Color.White), Color.Transparent);
            brush1.Path = path;
            MindFusion.Drawing.PathGradientBrush brush2 = new MindFusion.Drawing.PathGradientBrush(Color.FromArgb(80, Color.White), Color.Transparent);
            brush2.Path = path;

            ArcArea reflection = new ArcArea();
            reflection.RelativeCoordinates = false;
            reflection.StartAngle = 160;
            reflection.EndAngle = -20;
            reflection.Margin = new Thickness(0.03f);
            reflection.Fill = brush1;

            ArcArea reflection2 = new ArcArea();
            reflection2.RelativeCoordinates = false;
            reflection2.StartAngle = 140;
            reflection2.EndAngle = -40;
            reflection2.Margin = new Thickness(0.03f);
            reflection2.Fill = brush2;

            e.PaintVisualElement(reflection, e.Element.RenderSize);
            e.PaintVisualElement(reflection2, e.Element.RenderSize);

            path.Dispose();
        }

        private void timer_Tick(object sender, EventArgs e) {
            UpdateTime();
        }

        private void UpdateTime() { 
            Pointer hour = 
                this.clock.GetElementByName("HourHand") as Pointer;
            Pointer minute =
                this.clock.GetElementByName("MinuteHand") as Pointer;
            Pointer second =
                this.clock.GetElementByName("SecondHand") as Pointer;
            
            TimeSpan time = DateTime.Now.TimeOfDay;

            // Hours are scaled to the 60-unit dial: at 14:30, 14.5 × 5 = 72.5, and 72.5 % 60 =
            // 12.5, halfway between the 2 and 3 marks.
            hour.Value = (float)((time.TotalHours * 5) % 60);
            minute.Value = (float)(time.TotalMinutes % 60);
            // Uses whole seconds, so the second hand jumps once per tick, while the hour and
            // minute hands move in fractions.
            second.Value = (float)time.Seconds;
        }
    }
}
