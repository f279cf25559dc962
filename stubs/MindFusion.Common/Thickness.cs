// Stand-in for the component library's MindFusion.Thickness: margins of an element, either
// relative (fractions of the element's size) or absolute.
namespace MindFusion
{
	public struct Thickness
	{
		public Thickness(float all) : this(all, all, all, all, true) { }

		public Thickness(float all, bool isRelative) : this(all, all, all, all, isRelative) { }

		public Thickness(float left, float top, float right, float bottom)
			: this(left, top, right, bottom, true) { }

		public Thickness(float left, float top, float right, float bottom, bool isRelative)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
			IsRelative = isRelative;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
		public bool IsRelative { get; set; }

		/// <summary>The rectangle left inside <paramref name="bounds"/> by this margin.</summary>
		public System.Drawing.RectangleF Apply(System.Drawing.RectangleF bounds)
		{
			float l = IsRelative ? Left * bounds.Width : Left, r = IsRelative ? Right * bounds.Width : Right;
			float t = IsRelative ? Top * bounds.Height : Top, b = IsRelative ? Bottom * bounds.Height : Bottom;
			return new System.Drawing.RectangleF(bounds.X + l, bounds.Y + t,
				System.Math.Max(0, bounds.Width - l - r), System.Math.Max(0, bounds.Height - t - b));
		}
	}
}
