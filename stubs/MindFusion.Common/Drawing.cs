// Stand-in for the component library's MindFusion.Drawing namespace (the real assemblies are not
// available). Plain brushes and pens that hold what they are given, parse the designer's string
// form culture-invariantly and turn into System.Drawing brushes and pens for painting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace MindFusion.Drawing
{
	internal static class Spec
	{
		public static Color ParseColor(string s)
		{
			s = s.Trim().TrimStart('#');
			if (s.Length == 0)
				return System.Drawing.Color.Transparent;
			uint v = uint.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			if (s.Length <= 6)
				v |= 0xFF000000;
			return System.Drawing.Color.FromArgb(unchecked((int)v));
		}

		public static float ParseFloat(string s)
		{
			float f;
			return float.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0;
		}

		public static string ToHex(Color c)
		{
			return "#" + c.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Base of all brushes.</summary>
	public abstract class Brush : ICloneable
	{
		/// <summary>The colour the brush shows where one colour is needed.</summary>
		public abstract Color MainColor { get; }

		public abstract System.Drawing.Brush CreateGdiBrush(RectangleF bounds);

		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>Parses one item of a brush collection string: "s:#c", "l:angle;#c1;#c2;...",
		/// "h:style;#fore;#back" or "p:#c1;#c2;...".</summary>
		public static Brush Parse(string item)
		{
			item = item.Trim();
			if (item.Length < 2 || item[1] != ':')
				return new SolidBrush(item);
			string body = item.Substring(2);
			switch (item[0])
			{
				case 'l': return new LinearGradientBrush(body);
				case 'h': return new HatchBrush(body);
				case 'p': return new PathGradientBrush(body);
				default: return new SolidBrush(body);
			}
		}
	}

	public class SolidBrush : Brush
	{
		public SolidBrush(Color color) { Color = color; }

		public SolidBrush(string spec) { Color = Spec.ParseColor(spec.Split(';')[0]); }

		public Color Color { get; set; }

		public override Color MainColor { get { return Color; } }

		public override System.Drawing.Brush CreateGdiBrush(RectangleF bounds)
		{
			return new System.Drawing.SolidBrush(Color);
		}

		public override string ToString() { return "s:" + Spec.ToHex(Color); }
	}

	public class LinearGradientBrush : Brush
	{
		public LinearGradientBrush(Color color1, Color color2, float angle = 90)
		{
			LinearColors = new[] { color1, color2 };
			Angle = angle;
		}

		/// <summary>"angle;#c1;#c2;..."</summary>
		public LinearGradientBrush(string spec)
		{
			string[] parts = spec.Split(';');
			Angle = Spec.ParseFloat(parts[0]);
			LinearColors = new[] {
				parts.Length > 1 ? Spec.ParseColor(parts[1]) : System.Drawing.Color.White,
				parts.Length > 2 ? Spec.ParseColor(parts[2]) : System.Drawing.Color.Black };
		}

		public Color[] LinearColors { get; set; }

		public float Angle { get; set; }

		public ColorBlend InterpolationColors { get; set; }

		public override Color MainColor { get { return LinearColors[LinearColors.Length - 1]; } }

		public override System.Drawing.Brush CreateGdiBrush(RectangleF bounds)
		{
			if (bounds.Width < 1) bounds.Width = 1;
			if (bounds.Height < 1) bounds.Height = 1;
			var brush = new System.Drawing.Drawing2D.LinearGradientBrush(
				bounds, LinearColors[0], LinearColors[LinearColors.Length - 1], Angle);
			if (InterpolationColors != null && InterpolationColors.Colors.Length > 1)
				brush.InterpolationColors = InterpolationColors;
			return brush;
		}

		public override object Clone()
		{
			var copy = (LinearGradientBrush)base.Clone();
			copy.LinearColors = (Color[])LinearColors.Clone();
			return copy;
		}

		public override string ToString()
		{
			return "l:" + Angle.ToString(CultureInfo.InvariantCulture) + ";" +
				Spec.ToHex(LinearColors[0]) + ";" + Spec.ToHex(LinearColors[LinearColors.Length - 1]);
		}
	}

	public class PathGradientBrush : Brush
	{
		public PathGradientBrush(Color centerColor, Color surroundColor)
		{
			CenterColor = centerColor;
			SurroundColor = surroundColor;
		}

		/// <summary>"#center;#surround;..."</summary>
		public PathGradientBrush(string spec)
		{
			string[] parts = spec.Split(';');
			CenterColor = Spec.ParseColor(parts[0]);
			SurroundColor = parts.Length > 1 ? Spec.ParseColor(parts[1]) : CenterColor;
		}

		public Color CenterColor { get; set; }

		public Color SurroundColor { get; set; }

		/// <summary>The outline the gradient follows; the painted bounds' ellipse when null.</summary>
		public GraphicsPath Path { get; set; }

		public override Color MainColor { get { return SurroundColor; } }

		public override System.Drawing.Brush CreateGdiBrush(RectangleF bounds)
		{
			if (bounds.Width < 1) bounds.Width = 1;
			if (bounds.Height < 1) bounds.Height = 1;
			GraphicsPath path = Path;
			if (path == null)
			{
				path = new GraphicsPath();
				path.AddEllipse(bounds);
			}
			return new System.Drawing.Drawing2D.PathGradientBrush(path)
			{
				CenterColor = CenterColor,
				SurroundColors = new[] { SurroundColor }
			};
		}

		public override string ToString()
		{
			return "p:" + Spec.ToHex(CenterColor) + ";" + Spec.ToHex(SurroundColor);
		}
	}

	public class HatchBrush : Brush
	{
		public HatchBrush(HatchStyle hatchStyle, Color foregroundColor, Color backgroundColor)
		{
			HatchStyle = hatchStyle;
			ForegroundColor = foregroundColor;
			BackgroundColor = backgroundColor;
		}

		/// <summary>"style;#fore;#back"</summary>
		public HatchBrush(string spec)
		{
			string[] parts = spec.Split(';');
			HatchStyle = (HatchStyle)(int)Spec.ParseFloat(parts[0]);
			ForegroundColor = parts.Length > 1 ? Spec.ParseColor(parts[1]) : System.Drawing.Color.Black;
			BackgroundColor = parts.Length > 2 ? Spec.ParseColor(parts[2]) : System.Drawing.Color.White;
		}

		public HatchStyle HatchStyle { get; set; }

		public Color ForegroundColor { get; set; }

		public Color BackgroundColor { get; set; }

		public override Color MainColor { get { return ForegroundColor; } }

		public override System.Drawing.Brush CreateGdiBrush(RectangleF bounds)
		{
			return new System.Drawing.Drawing2D.HatchBrush(HatchStyle, ForegroundColor, BackgroundColor);
		}

		public override string ToString()
		{
			return "h:" + ((int)HatchStyle).ToString(CultureInfo.InvariantCulture) + ";" +
				Spec.ToHex(ForegroundColor) + ";" + Spec.ToHex(BackgroundColor);
		}
	}

	public class Pen : ICloneable
	{
		public Pen(Color color) : this(color, 1) { }

		public Pen(Color color, float width)
		{
			Color = color;
			Width = width;
		}

		public Pen(Brush brush, float width)
		{
			Brush = brush;
			Color = brush != null ? brush.MainColor : System.Drawing.Color.Black;
			Width = width;
		}

		/// <summary>"dashStyle/#color/width/0/0/brush/0/0/10/"</summary>
		public Pen(string spec)
		{
			string[] parts = spec.Split('/');
			DashStyle = (DashStyle)(int)Spec.ParseFloat(parts[0]);
			Color = parts.Length > 1 ? Spec.ParseColor(parts[1]) : System.Drawing.Color.Black;
			Width = parts.Length > 2 ? Spec.ParseFloat(parts[2]) : 0;
			if (parts.Length > 5 && parts[5].Length > 0)
				Brush = Brush.Parse(parts[5]);
		}

		public Color Color { get; set; }

		public float Width { get; set; }

		public DashStyle DashStyle { get; set; }

		public Brush Brush { get; set; }

		public float[] CompoundArray { get; set; }

		public System.Drawing.Pen CreateGdiPen()
		{
			return CreateGdiPen(RectangleF.Empty);
		}

		/// <summary>A pen made from a brush paints with that brush over <paramref name="bounds"/> (with
		/// the brush's main colour where no bounds are given).</summary>
		public System.Drawing.Pen CreateGdiPen(RectangleF bounds)
		{
			var pen = Brush != null && !bounds.IsEmpty ? new System.Drawing.Pen(Brush.CreateGdiBrush(bounds), Width) : new System.Drawing.Pen(Color, Width);
			if (DashStyle != DashStyle.Custom)
				pen.DashStyle = DashStyle;
			if (CompoundArray != null && CompoundArray.Length > 1)
				pen.CompoundArray = CompoundArray;
			return pen;
		}

		public System.Drawing.Pen CreateGdiPen(Graphics graphics)
		{
			return CreateGdiPen();
		}

		public Pen Clone()
		{
			var copy = (Pen)MemberwiseClone();
			if (CompoundArray != null)
				copy.CompoundArray = (float[])CompoundArray.Clone();
			return copy;
		}

		object ICloneable.Clone() { return Clone(); }

		public override string ToString()
		{
			return ((int)DashStyle).ToString(CultureInfo.InvariantCulture) + "/" + Spec.ToHex(Color) + "/" +
				Width.ToString(CultureInfo.InvariantCulture) + "/0/0//0/0/10/";
		}
	}

	/// <summary>A list of brushes; the string form is comma separated brush items.</summary>
	public class BrushCollection : CollectionBase
	{
		public BrushCollection() { }

		public BrushCollection(string spec)
		{
			foreach (string item in (spec ?? "").Split(','))
				if (item.Trim().Length > 0)
					Add(Brush.Parse(item));
		}

		public Brush this[int index]
		{
			get { return (Brush)List[index]; }
			set { List[index] = value; }
		}

		public int Add(Brush brush) { return List.Add(brush); }

		public void Remove(Brush brush) { List.Remove(brush); }

		public bool Contains(Brush brush) { return List.Contains(brush); }

		public override string ToString()
		{
			var items = new List<string>();
			foreach (Brush b in List)
				items.Add(b.ToString());
			return string.Join(",", items.ToArray());
		}
	}

	/// <summary>A list of pens; the string form is comma separated "n:pen" items.</summary>
	public class PenCollection : CollectionBase
	{
		public PenCollection() { }

		public PenCollection(string spec)
		{
			foreach (string item in (spec ?? "").Split(','))
			{
				string s = item.Trim();
				if (s.Length == 0)
					continue;
				if (s.Length > 1 && s[1] == ':')
					s = s.Substring(2);
				Add(new Pen(s));
			}
		}

		public Pen this[int index]
		{
			get { return (Pen)List[index]; }
			set { List[index] = value; }
		}

		public int Add(Pen pen) { return List.Add(pen); }

		public void Remove(Pen pen) { List.Remove(pen); }

		public override string ToString()
		{
			var items = new List<string>();
			foreach (Pen p in List)
				items.Add("n:" + p);
			return string.Join(",", items.ToArray());
		}
	}

	/// <summary>How an image is placed in its frame.</summary>
	public enum ImageAlign
	{
		TopLeft, BottomLeft, TopRight, BottomRight, Center, Fit, Stretch, Tile,
		TopCenter, BottomCenter, MiddleLeft, MiddleRight
	}
}
