/*
 * A diagram node drawn as a rounded card with a square photo on the left and, on the right, the
 * name in bold above the title. Saving writes the name, title and photo after the base node's
 * data, and loading reads them back the same way, so the two overrides must stay in step.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using MindFusion.Diagramming.Serialization;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Composite node of the composite nodes step (missing in the first commit): a card with a
	/// photo, the employee's name and title; saved under the class id "custom:employee".
	/// </summary>
	public class EmployeeNode : DiagramNode
	{
		public EmployeeNode()
		{
		}

		public EmployeeNode(Diagram diagram)
		{
		}

		public string FullName { get; set; } = "";

		public string Title { get; set; } = "";

		public Image Image { get; set; }

		protected override void DrawContent(Graphics g)
		{
			RectangleF r = Bounds;
			using (GraphicsPath path = Shapes.RoundRect.CreatePath(r))
			{
				using (System.Drawing.Brush brush = EffectiveBrush.CreateGdiBrush(r))
					g.FillPath(brush, path);
				using (System.Drawing.Pen pen = EffectivePen.CreateGdiPen())
					g.DrawPath(pen, path);
			}
			// The photo is a square as tall as the node less 2, capped at a third of its width,
			// and centred vertically; e.g. a 120x40 node gets a 38-unit square.
			float side = Math.Min(r.Height - 2, r.Width / 3);
			RectangleF photo = new RectangleF(r.X + 1, r.Y + (r.Height - side) / 2, side, side);
			if (Image != null)
				g.DrawImage(Image, photo);
			else
				g.DrawRectangle(Pens.Gray, photo.X, photo.Y, photo.Width, photo.Height);
			// The text fills the rest of the card with a 1-unit margin; the name takes the top
			// half and the title the bottom half.
			RectangleF text = RectangleF.FromLTRB(photo.Right + 1, r.Y + 1, r.Right - 1, r.Bottom - 1);
			Font font = EffectiveFont;
			using (Font bold = new Font(font, FontStyle.Bold))
			using (System.Drawing.Brush brush = EffectiveTextBrush.CreateGdiBrush(r))
			{
				g.DrawString(FullName, bold, brush, new RectangleF(text.X, text.Y, text.Width, text.Height / 2));
				g.DrawString(Title, font, brush, new RectangleF(text.X, text.Y + text.Height / 2, text.Width, text.Height / 2));
			}
		}

		protected override void SaveToXml(XmlElement element, XmlPersistContext context)
		{
			base.SaveToXml(element, context);
			element.SetAttribute("FullName", FullName);
			element.SetAttribute("Title", Title);
			context.WriteImage(element, "Photo", Image);
		}

		protected override void LoadFromXml(XmlElement element, XmlPersistContext context)
		{
			base.LoadFromXml(element, context);
			FullName = element.GetAttribute("FullName");
			Title = element.GetAttribute("Title");
			Image = context.ReadImage(element, "Photo");
		}
	}
}
