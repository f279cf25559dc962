/*
 * Builds a vertical thermometer on one linear gauge with two side-by-side vertical scales, the
 * right one running 32 to 212 as set in the designer. Dragging the right scale's interactive
 * pointer raises ValueChanged, whose handler copies the new value into both the quicksilver
 * range's top and the colored indicator, so the column and the indicator move together. Both
 * scales share tick styling from Setup and differ only in alignment. The gauge's background and
 * foreground paint events are replaced by custom rounded shapes, and the bulb is drawn on scale
 * prepaint.
 */
using System; 
using System.Drawing; 
using System.Windows.Forms; 
using MindFusion.Gauges;

namespace MindFusion.Gauges.WinForms.Samples.CS.Thermometer {
	public partial class MainForm : Form
	{
        /// <summary>
        /// Shared by the constructor, AddCustomInterval and the value handler, so it is created at
        /// field initialization, before any of them run.
        /// </summary>
        private Indicator ind = new Indicator();
        public MainForm()
        {
            // Creates g and its two scales; every later line indexes g.Scales, so this must come
            // first.
            InitializeComponent();

            g.PrepaintBackground += new EventHandler<PrepaintEventArgs>(g_PrepaintBackground);
            g.PrepaintForeground += new EventHandler<PrepaintEventArgs>(g_PrepaintForeground);
            g.PrepaintScale += new EventHandler<PrepaintEventArgs>(g_PaintScale);

			//select 2-nd scale
            rightScale = g.Scales[1];
            // Both scales get identical geometry and ticks; only the alignment differs, left ticks
            // on the left side and right ticks on the right.
            Setup(g.Scales[0], Alignment.TopLeftCorner);
            Setup(rightScale, Alignment.TopRightCorner);

			// customize labels
			rightScale.MajorTickSettings.LabelOffset = new Length (-12);

            //setup different stroke color because labels are right aligned
            rightScale.Stroke = new MindFusion.Drawing.Pen(Color.White);

            //customize pointer
            rightScale.Pointers[0].IsInteractive = true;

			//add range
            quickSilver = new Range();
            // With the designer's MinValue of 32, the column starts at 20, below the scale's
            // lowest tick.
            quickSilver.MinValue = rightScale.MinValue - 12;
            // Only a starting value: the handler overwrites it once the pointer value is set to
            // 50.
            quickSilver.MaxValue = rightScale.MaxValue;
            quickSilver.Alignment = Alignment.BottomRightCorner;
            quickSilver.AutoSize = true;
            // The stops at 0.3, 0.31 and 0.35 put a narrow half-transparent white band between
            // reds, giving the column a highlight.
            quickSilver.Fill = Utils.LinearGradient(0,
                0F, Color.FromArgb(255, 170, 0, 0),
                0.3F, Color.FromArgb(255, 255, 102, 102),
                0.31F, Color.FromArgb(153, Color.White),
                0.35F, Color.FromArgb(255, 255, 102, 102),
                1F, Color.FromArgb(255, 170, 0, 0));

			quickSilver.Stroke = new MindFusion.Drawing.Pen(Color.Transparent);
            rightScale.Ranges.Add(quickSilver);

            // Subscribed before the pointer value is assigned so that assignment runs the handler;
            // otherwise the column would keep its initial top of 212.
            rightScale.Pointers[0].ValueChanged += new ValueChangedEventHandler<float>(Form1_ValueChanged);

            //change scale value after setup value changed event.
            rightScale.Pointers[0].Value = 50.0f;

			// Thermometer red tube.
            Range range = new Range();
            // A wedge from 150 to 212 whose width grows from 0 to 10, marking the hot zone.
            range.MinValue = 150F;
            range.MaxValue = 212F;
            range.Alignment = Alignment.TopRightCorner;
            range.StartWidth = new Length(0F);
            range.EndWidth = new Length(10F);
            range.Stroke = new MindFusion.Drawing.Pen(Color.White);
            range.Fill = Utils.LinearGradient(90, 0.25F, Color.Yellow, 0.9F, Color.Red);
            rightScale.Ranges.Add(range);

			// create indicator with states
            ind.Bounds = new RectangleF(-5, 130, 15, 15);
            // Three adjacent intervals cover 50 to 212; a value of 120, for example, falls in the
            // yellow one.
            AddCustomInterval(50, 100, Color.Green);
            AddCustomInterval(100, 150, Color.Yellow);
            AddCustomInterval(150, 212, Color.Red);
            rightScale.ScaleChildren.Add(ind);

			// display any custom labels
            Text t = new Text();
            // Both unit labels share the 0.9 top margin and differ only in left margin, 0 here
            // versus 0.75 below, so they sit side by side.
            t.Margin = new Thickness(0, (float)0.9, 0,0);
            t.Content = "°C";
            t.Foreground = Color.White;
            t.FontSize = new Length(15);
            rightScale.ScaleChildren.Add(t);

            t = new Text();
            t.Margin = new Thickness((float)0.75, (float)0.9, 0, 0);
            t.Content = "°F";
            t.Foreground = Color.White;
            t.FontSize = new Length(15);
            rightScale.ScaleChildren.Add(t);
        }

        /// <summary>
        /// Each call appends one state to the indicator, with a white outline and the given fill.
        /// </summary>
        private void AddCustomInterval(float min, float max, Color c)
        {
            CustomInterval i = new CustomInterval();
            i.MinValue = min;
            i.MaxValue = max;
            i.Stroke = new MindFusion.Drawing.Pen(Color.White);
            i.Fill = new MindFusion.Drawing.SolidBrush(c);
            ind.States.Add(i);
        }

		/// <summary>
		/// The chained assignment sets the column top first, then the indicator; dragging to 120
		/// raises the column to 120 and selects the yellow state.
		/// </summary>
		void Form1_ValueChanged(object sender, ValueChangedEventArgs<float> e)
        {
            // update indicator's state
            ind.Value = quickSilver.MaxValue = e.NewValue;
        }

        /// <summary>
        /// Called once per scale from the constructor; the constructor's later overrides to
        /// rightScale must stay after these calls or Setup would reset them.
        /// </summary>
        private void Setup(LinearScale s, Alignment tickAlignment)
        {
            s.Left = new Length(50, LengthType.Percentage);
            s.Top = new Length(5, LengthType.Percentage);
            s.ScaleLength = new Length(80, LengthType.Percentage);
            s.Orientation = Orientation.Vertical;
            s.StartWidth = s.EndWidth = new Length(8F);

            //change colors
            s.Fill = new MindFusion.Drawing.SolidBrush(Color.Transparent);
            s.Stroke = new MindFusion.Drawing.Pen(Color.White);

			// customize ticks
            MajorTickSettings majors = s.MajorTickSettings;
			// ticks count
            majors.Count = 10;
            majors.TickShape = TickShape.Rectangle;
            majors.TickWidth = new Length(10);
            majors.TickHeight = new Length(1);
            // Positive offset suits the left scale; the right scale's labels are moved to -12
            // after this call.
            majors.LabelOffset = new Length(12);
            majors.Stroke = new MindFusion.Drawing.Pen(Color.White);
            majors.FontSize = new Length(10, LengthType.Percentage);
            majors.FontStyle = System.Drawing.FontStyle.Regular;
            majors.LabelForeground = Color.White;

            MiddleTickSettings middles = s.MiddleTickSettings;
			// ticks count
            middles.Count = 5;
			// show ticks
            middles.ShowTicks = true;
			// show tick labels
            middles.ShowLabels = false;
            middles.TickShape = TickShape.Rectangle;
            middles.TickWidth = new Length(4);
            middles.TickHeight = new Length(1);
            // Middle ticks reuse the major ticks' pen object rather than a copy.
            middles.Stroke = majors.Stroke;

            // setup alignment
            majors.LabelAlignment = majors.TickAlignment = middles.TickAlignment = tickAlignment;

            // hide all minor ticks
            s.MinorTickSettings.ShowTicks = false;
        }

        // draw bubble
        private void g_PaintScale(object sender, CustomPaintEventArgs e)
        {
            MindFusion.Gauges.Ellipse el = new MindFusion.Gauges.Ellipse();
            // With the relative flag set, the 0.35 side margins and 0.9 top margin leave a small
            // ellipse near the element's bottom as the bulb.
            el.Margin = new Thickness((float)0.35, (float)0.9, (float)0.35, (float)0.01, true);
            el.Fill = Utils.RadialGradient
                (0F, Color.FromArgb(255, 153, 0, 0), 1F, Color.FromArgb(255, 255, 102, 102));
            el.Stroke = new MindFusion.Drawing.Pen(Color.White);

            e.PaintVisualElement(el, e.Element.RenderSize);
        }

        // draw glass
        void g_PrepaintForeground(object sender, PrepaintEventArgs e)
        {
            // cancel default painting
            e.CancelDefaultPainting = true;

            // draw glass
            RoundRectangle glass = new RoundRectangle();
            // Uses the same roundness of 20 as the background shapes so the glass matches their
            // outline.
            glass.Roundness = 20;
            glass.Fill = Utils.LinearGradient(45,
                0.2F, Color.FromArgb(48, Color.White),
                0.6F, Color.Transparent);

            // A translucent white gradient fading out by 0.6 is laid over the gauge as a glass
            // reflection.
            e.PaintVisualElement(glass, e.Element.RenderSize);
        }

		// draw gauge's outer shape and light
        void g_PrepaintBackground(object sender, PrepaintEventArgs e)
        {
            // cancel default painting
            e.CancelDefaultPainting = true;

			//draw dark background
            RoundRectangle shape = new RoundRectangle();
            shape.Roundness = 20;
            // Insets the right and bottom edges by 3, leaving room beside the dark shape.
            shape.Margin = new Thickness(0, 0, 3, 3, false);
            shape.Stroke = new MindFusion.Drawing.Pen(Color.FromArgb(48, Color.White), 1);
            shape.Fill = Utils.LinearGradient(45,
                0F, Utils.Gray(154),
                0.6F, Utils.Gray(33));
            e.PaintVisualElement(shape, e.Element.RenderSize);

            // draw a gray thinner border
            RoundRectangle grayBorder = new RoundRectangle();
            grayBorder.Roundness = 20;
            grayBorder.Stroke = new MindFusion.Drawing.Pen(Utils.Gray(122), 2);
            // Painted after the dark shape and at full size, so this border lies on top of it and
            // outside its inset edges.
            e.PaintVisualElement(grayBorder, e.Element.RenderSize);
        }
	}
}
