// Stand-in for the component library's bar chart effects (a glass look on the bars) and the
// alignment of the bars' inner labels. Plain, written from the callers.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MindFusion.Charting
{
	/// <summary>A glass look: a white sheen over the near half of each bar, fading across it.</summary>
	public class GlassEffect
	{
		public void Paint(Graphics g, RectangleF bar, bool horizontal)
		{
			if (bar.Width < 2 || bar.Height < 2)
				return;
			RectangleF sheen = horizontal
				? new RectangleF(bar.Left, bar.Top + bar.Height * 0.1f, bar.Width, bar.Height * 0.4f)
				: new RectangleF(bar.Left + bar.Width * 0.1f, bar.Top, bar.Width * 0.4f, bar.Height);
			using (var b = new LinearGradientBrush(sheen, Color.FromArgb(170, Color.White), Color.FromArgb(20, Color.White),
				horizontal ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
				g.FillRectangle(b, sheen);
		}
	}

	/// <summary>The effects a chart lays over its bars.</summary>
	public class EffectCollection : List<GlassEffect>
	{
	}
}

namespace MindFusion.Charting.WinForms
{
	public partial class BarChart
	{
		readonly EffectCollection effects = new EffectCollection();

		public EffectCollection Effects { get { return effects; } }

		public StringAlignment InnerLabelAlignment { get { return Get(StringAlignment.Center); } set { Set(value); } }

		void PaintEffects(Graphics g, RectangleF bar)
		{
			foreach (GlassEffect effect in effects)
				effect.Paint(g, bar, Horizontal);
		}

		/// <summary>Where an inner label of <paramref name="size"/> stands in its bar: centred, or at the
		/// bar's start (Near) or end (Far) along the value axis.</summary>
		PointF InnerLabelAt(RectangleF bar, SizeF size)
		{
			float x = bar.X + (bar.Width - size.Width) / 2, y = bar.Y + (bar.Height - size.Height) / 2;
			if (InnerLabelAlignment == StringAlignment.Far)
			{
				if (Horizontal) x = bar.Right - size.Width - 3; else y = bar.Top + 3;
			}
			else if (InnerLabelAlignment == StringAlignment.Near)
			{
				if (Horizontal) x = bar.Left + 3; else y = bar.Bottom - size.Height - 3;
			}
			return new PointF(x, y);
		}
	}
}
