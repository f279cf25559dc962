/*
 * Sets up one oval gauge whose main scale gets a quadratic custom value mapping and its inverse, a
 * text child that shows the pointer's value, and painting handlers that replace the default look
 * of the background, the foreground and the pointer named "ScalePointer". The constructor builds
 * the text element, and the pointer's ValueChanged handler rewrites it. The radio-button handlers
 * switch the scale's FunctionType between linear, logarithmic and custom. Resizing the host panel
 * re-centers the gauge at its fixed 356x256 size.
 */
using MindFusion.Gauges;
using MindFusion.Gauges.WinForms;

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MindFusion.Gauges.WinForms.Samples.CS.Functions {
    public partial class MainForm : Form {

        /// <summary>
        /// Created in the constructor and updated on every pointer value change, so it must exist
        /// before the pointer first moves.
        /// </summary>
        Text text;
        public MainForm() {
            InitializeComponent();
            gauge.CacheVisuals = false;

            // Subscribe for events and link business logic
            OvalScale scale = gauge.GetElementByName("MainScale") as OvalScale;

            // Maps v to a*v*v + b, with a and b chosen so minValue maps to itself and maxValue
            // maps to itself. For a 0..100 scale, a = 100/10000 = 0.01 and b = 0, so 50 maps to
            // 25. The formula needs maxValue² and minValue² to differ.
            scale.CustomFunction =
                delegate(float value, float argument) {
                    // The bounds are read on every call, so changing the scale's range needs no
                    // new delegate.
                    float minValue = gauge.Scales[0].MinValue;
                    float maxValue = gauge.Scales[0].MaxValue;

                    float a = (maxValue - minValue) / ((float) Math.Pow(maxValue, 2) - (float) Math.Pow(minValue, 2));
                    float b = minValue - a * (float) Math.Pow(minValue, 2);

                    return a * value * value + b;
                };

            // Inverts the custom function by solving a*v*v + b = value for the non-negative root.
            // With the 0..100 example, 25 gives sqrt(25/0.01) = 50. Math.Sqrt returns NaN when
            // (value - b)/a is negative.
            scale.ReversedCustomFunction =
                delegate(float value, float argument) {
                    float minValue = gauge.Scales[0].MinValue;
                    float maxValue = gauge.Scales[0].MaxValue;

                    float a = (maxValue - minValue) / ((float) Math.Pow(maxValue, 2) - (float) Math.Pow(minValue, 2));
                    float b = minValue - a * (float) Math.Pow(minValue, 2);

                    return (float) Math.Sqrt((value - b) / a);
                };

            // Text in the center of the scale
            text = new Text();
            text.FontFamily = "Tahoma";
            // The label reads 0.0 until the pointer reports its first change.
            text.Content = string.Format("{0:0.0}", 0);
            text.FontSize = new Length(14, LengthType.Percent);
            text.FontStyle = FontStyle.Bold;
            text.Alignment = StringAlignment.Center;
            text.LineAlignment = StringAlignment.Center;
            text.Margin = new Thickness(0.3f, 0.5f, 0.3f, 0.3f);
            scale.ScaleChildren.Add(text);

            Pointer pointer = gauge.GetElementByName("ScalePointer") as Pointer;
            // The designer marks the pointer interactive, so dragging it also refreshes the label
            // through this handler.
            pointer.ValueChanged += new ValueChangedEventHandler<float>(pointer_ValueChanged);
                        
        }

        private void pointer_ValueChanged(object sender, ValueChangedEventArgs<float> e) {
            // One decimal place; for example 42.37 is shown as "42.4".
            text.Content = string.Format("{0:0.0}", e.NewValue);
        }

        private void gauge_PrepaintBackground(object sender, PrepaintEventArgs e) {

            // Turns off the gauge's own background so that only the layers drawn below appear.
            e.CancelDefaultPainting = true;
            // dx is the surplus width as a fraction of twice the height. For 356x256 it is 100/512
            // ≈ 0.195. It is subtracted from the horizontal margins so the shapes widen on a wide
            // gauge. The float cast on the numerator keeps this from being integer division.
            float dx = 0;
            if (gauge.Width > gauge.Height)
                dx = (float) (gauge.Width - gauge.Height) / (gauge.Height * 2);

            // One outline path is shared by all three borders, and each border only shrinks it
            // through a larger margin.
            string pathDesc = "M0.5,0 C0.75,0 1,0.3 1,0.75 C1,0.8 1,0.81 1,0.8 L0.57,0.9 C0.57,0.95 0.535,1 0.5,1 C0.465,1 0.43,0.95 0.43,0.9 L0,0.8 C0,0.3 0.25,0 0.5,0 Z";

            RoundRectangle frame = new RoundRectangle();
            frame.Roundness = 10;
            frame.Margin =  new Thickness(-dx, 0.05f, -dx + 0.01f, 0.05f);
            frame.Fill = e.CreateLinearGradient( 45, 
                                        0.2f, Color.FromArgb(0xA1, 0xAC, 0xBE),
                                        0.8f, Color.FromArgb(0x71, 0x7C, 0x9E));
            frame.Stroke = new MindFusion.Drawing.Pen(Color.FromArgb(0x5C, 0x69, 0x7A), 0);
            // Layers are painted in order: the frame first, then ever smaller borders on top, so
            // every later layer covers the middle of the one before it.
            e.PaintVisualElement(frame, e.Element.RenderSize);

            PathFigure border1 = new PathFigure(pathDesc);
            border1.Margin = new Thickness(-dx + 0.035f, 0.095f, -dx + 0.035f, 0.095f);
            // This gradient runs light to dark and border2's runs dark to light. Stacking the two
            // with a small inset gives a bevelled rim.
            border1.Fill = e.CreateLinearGradient( 45, 
                                        0, Color.FromArgb(0xFF, 0x90, 0x90, 0x90),
                                        0.2f, Color.FromArgb(0xFF, 0x90, 0x90, 0x90),
                                        0.8f, Color.FromArgb(0xFF, 0x30, 0x30, 0x30),
                                        1, Color.FromArgb(0xFF, 0x30, 0x30, 0x30));
            e.PaintVisualElement(border1, e.Element.RenderSize);

            PathFigure border2 = new PathFigure(pathDesc);
            border2.Margin = new Thickness(-dx + 0.045f, 0.105f, -dx + 0.045f, 0.105f);
            border2.Fill = e.CreateLinearGradient( 45, 
                                        0, Color.FromArgb(0xFF, 0x30, 0x30, 0x30),
                                        0.2f, Color.FromArgb(0xFF, 0x30, 0x30, 0x30),
                                        0.8f, Color.FromArgb(0xFF, 0x90, 0x90, 0x90),
                                        1, Color.FromArgb(0xFF, 0x90, 0x90, 0x90));
            e.PaintVisualElement(border2, e.Element.RenderSize);

            PathFigure border3 = new PathFigure(pathDesc);
            border3.Margin = new Thickness(-dx + 0.05f, 0.11f, -dx + 0.05f, 0.11f);
 
            border3.Fill = e.CreatePathGradient( new PointF(0.4f , 0.4f), 
                new object[]{ 0.15f,  Color.FromArgb(0xEF, 0xF8, 0xFF),
                             0.7f,  Color.FromArgb(0xB0, 0xC4, 0xDE)});
 
            // border3 is painted twice. The first pass is the light face, and the second lays a
            // translucent white path gradient, centred low, over that same shape.
            e.PaintVisualElement(border3, e.Element.RenderSize);
            border3.Fill = e.CreatePathGradient( new PointF(0.5f,  0.85f),
                new object[] { 0.7f,  Color.FromArgb(50, 255, 255, 255), 
                              1f,  Color.Transparent});
 
            e.PaintVisualElement(border3, e.Element.RenderSize);


            SizeF parentSize = e.Element.RenderSize;
            // A pixel rectangle taken from the render size, spanning 40–60% of the width and
            // 50–65% of the height. For a 200x100 element it is (80, 50, 40, 15).
            RectangleF scaleCenterEllipseRect = new RectangleF(0.4f * parentSize.Width, 0.5f * parentSize.Height, 0.2f * parentSize.Width, 0.15f * parentSize.Height);
            System.Drawing.Drawing2D.GraphicsPath centerPath = new System.Drawing.Drawing2D.GraphicsPath();
            centerPath.AddEllipse(scaleCenterEllipseRect);
            System.Drawing.Drawing2D.PathGradientBrush gradBrush1 = new System.Drawing.Drawing2D.PathGradientBrush(centerPath);

            ColorBlend blend = new ColorBlend();
            // For a PathGradientBrush, position 0 is the ellipse edge and position 1 is its
            // centre. So the rim stays transparent up to 20% of the way in, then shades toward the
            // translucent centre colour.
            blend.Colors = new Color[] { Color.Transparent ,Color.Transparent, Color.FromArgb(64, 64, 0, 64) };
            blend.Positions = new float[] { 0f , 0.2f, 1f };
            gradBrush1.InterpolationColors = blend;
            e.Graphics.FillEllipse(gradBrush1, scaleCenterEllipseRect);
            // New GDI+ objects are created on every paint, so they are disposed here and not kept
            // between calls.
            gradBrush1.Dispose();
            centerPath.Dispose();

        }

        private void gauge_PrepaintForeground(object sender, PrepaintEventArgs e) {

            // Replaces the default foreground with two translucent glare shapes.
            e.CancelDefaultPainting = true;

            float dx = 0;
            if (gauge.Width > gauge.Height)
                dx = (float) (gauge.Width - gauge.Height) / (gauge.Height * 2);
            PathFigure glark = new PathFigure("M0.51,0 C0.25,0 0.03,0.31 0.03,0.63 C0.03,0.69 0.09,0.71 0.12,0.71 C0.16,0.71 0.21,0.68 0.21,0.64 C0.21,0.59 0.24,0.47 0.32,0.41 C0.44,0.31 0.64,0.57 0.64,0.05 C0.64,0.03 0.55,0 0.51,0 Z");
            // A vertical gradient that is transparent near both ends and semi-opaque white in the
            // middle band, so the glare edges fade out.
            glark.Fill = e.CreateLinearGradient(90,
                                                0.05f, Color.Transparent,
                                                0.3f, Color.FromArgb(96, 255, 255, 255),
                                                0.7f, Color.FromArgb(96, 255, 255, 255),
                                                0.95f, Color.Transparent);
            glark.Margin = new Thickness(-dx + 0.05f, 0.11f, -dx + 0.05f, 0.11f);
            e.PaintVisualElement(glark, e.Element.RenderSize);

            PathFigure glark2 = new PathFigure("M0.8,0.32 L0.71,0.34 C0.795,0.37 0.89,0.44 0.95,0.54 C0.95,0.47 0.9,0.36 0.8,0.32 Z");
            glark2.Fill = e.CreateLinearGradient(90,
                                                0.05f, Color.Transparent,
                                                0.3f, Color.FromArgb(96, 255, 255, 255),
                                                0.7f, Color.FromArgb(96, 255, 255, 255),
                                                0.95f, Color.Transparent);
            // Unlike the first glare, this one has no top or bottom inset and only follows the dx
            // side adjustment.
            glark2.Margin = new Thickness(-dx + 0.05f, 0.0f, -dx + 0.05f, 0.0f);
            e.PaintVisualElement(glark2, e.Element.RenderSize);


        }

        private void gauge_PrepaintPointer(object sender, PrepaintEventArgs e) {

            // Any other pointer keeps the library's default painting.
            if (e.Element.Name != "ScalePointer")
                return;

            e.CancelDefaultPainting = true;

            //  pointer body
            RectangleF rect = Utils.ToRectangleF(e.Element.RenderSize);
 
            System.Drawing.Pen pointerPen = new System.Drawing.Pen(Color.FromArgb(50, 50, 50), 0.005f);

            // Shrinks the rectangle by 40% of its height at the top and at the bottom, leaving the
            // middle 20%. A height of 10 becomes 2, starting 4 lower.
            rect.Inflate(0, (float)(-0.4f * rect.Height));
            // Both colours are placeholders, because InterpolationColors replaces them with the
            // four-stop blend.
            LinearGradientBrush gradBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, 90f, true);
            ColorBlend blend = new ColorBlend();
            blend.Colors = new Color[] { Color.FromArgb(129, 129, 129), Color.FromArgb(96, 96, 96), Color.FromArgb(50, 50, 50), Color.FromArgb(0, 0, 0) };
            blend.Positions = new float[] { 0f, 0.25f, 0.75f, 1f };
            gradBrush.InterpolationColors = blend;
            // The outline is drawn before the fill, so the fill covers its inner half.
            e.Graphics.DrawRectangle(pointerPen, rect.X, rect.Y, rect.Width, rect.Height);
            e.Graphics.FillRectangle(gradBrush, rect);
            gradBrush.Dispose();

            // pointer pin
            rect = new RectangleF(0, 0, 0.125f * e.Element.RenderSize.Width, e.Element.RenderSize.Height);
            System.Drawing.Drawing2D.GraphicsPath centerPath = new System.Drawing.Drawing2D.GraphicsPath();
            centerPath.AddEllipse(rect);
            System.Drawing.Drawing2D.PathGradientBrush gradBrush1 = new System.Drawing.Drawing2D.PathGradientBrush(centerPath);
            gradBrush1.CenterColor = Color.White;
            gradBrush1.SurroundColors = new Color[1] { Color.Black };
            // Keeps the white centre solid over a quarter of the ellipse before it blends to
            // black.
            gradBrush1.FocusScales = new PointF(0.25f, 0.25f);
            e.Graphics.DrawEllipse(pointerPen, rect);
            e.Graphics.FillEllipse(gradBrush1, rect);
            gradBrush1.Dispose();
            centerPath.Dispose();

        }

        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being set. Only
        /// the newly checked button applies its function type.
        /// </summary>
        private void rbLinear_CheckedChanged(object sender, EventArgs e) {
            if (rbLinear.Checked)
                ((gauge.Scales[0]) as OvalScale).FunctionType = FunctionType.Linear;
        }

        private void rbLog_CheckedChanged(object sender, EventArgs e) {
            if (rbLog.Checked) {
                (gauge.Scales[0] as OvalScale).FunctionType = FunctionType.Logarithmic;
            }
        }

        private void rbCustom_CheckedChanged(object sender, EventArgs e) {
            if (rbCustom.Checked)
                ((gauge.Scales[0]) as OvalScale).FunctionType = FunctionType.Custom;
        }

        /// <summary>
        /// Centres the gauge at its fixed size: 178 and 128 are half of 356 and 256. A 465x274
        /// panel gives (54, 9), and a panel smaller than the gauge gives negative offsets.
        /// </summary>
        private void panel2_Resize(object sender, EventArgs e) {
            gauge.Bounds = new Rectangle( 
                (sender as Panel).Width / 2 - 178, 
                (sender as Panel).Height / 2 - 128, 356, 256);
        }
    }
}
