/*
 * Draws an image inside a rectangle on a GDI+ surface, sizing and placing it by alignment flags
 * and fading it by an alpha level from 0 to 255. Every public overload passes to one private Draw.
 * Overloads without a level pass full opacity, and the integer-rectangle ones ask for centred
 * offsets to be rounded to whole pixels. Draw clamps the level, builds a color matrix from it,
 * works out a paint size and offset, then draws once or tiles.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

/// <summary>
/// Implements drawing of images considering image alignment.
/// </summary>
namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	sealed class ImagePainter
	{
		private ImagePainter() { }

		#region Public methods

		/// <summary>
		/// Draws an image in a rectangle.
		/// </summary>
		public static void Draw(Graphics g, Image image, Rectangle rect, ImageAlignment align)
		{
			Draw(g, image, rect, align, ImagePainter.TransparencyOpaque);
		}

		public static void Draw(Graphics g, Image image, RectangleF rect, ImageAlignment align)
		{
			Draw(g, image, rect, align, ImagePainter.TransparencyOpaque);
		}

		/// <summary>
		/// Draws an image in a rectangle with specified transparency.
		/// </summary>
		public static void Draw(Graphics g, Image image, Rectangle rect, ImageAlignment align, int transparency)
		{
			RectangleF rectF = Rectangle.FromLTRB(
				rect.Left, rect.Top, rect.Right, rect.Bottom);
			Draw(g, image, rectF, align, transparency, true);
		}

		public static void Draw(Graphics g, Image image, RectangleF rect, ImageAlignment align, int transparency)
		{
			Draw(g, image, rect, align, transparency, false);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Draws an image in a rectangle with specified transparency.
		/// </summary>
		private static void Draw(Graphics g, Image image, RectangleF rect, ImageAlignment align, int transparency, bool wholeNumbers)
		{
			if(rect.Width == 0 || rect.Height == 0)
				return;

			if(image == null || g == null || align == ImageAlignment.Invalid)
				return;

			// Clamps the level to the 0..255 range that the alpha scale expects; a level of 0 then
			// returns early and nothing is drawn.
			if(transparency < 0)
				transparency = 0;
			if(transparency > 255)
				transparency = 255;

			if(transparency == ImagePainter.TransparencyInvisible)
				return;

			ColorMatrix cm = new ColorMatrix();
			// Matrix33 scales the alpha channel, so a level of 128 gives 128/255, about 0.5
			// opacity.
			cm.Matrix33 = transparency / 255f;
			ImageAttributes attr = new ImageAttributes();
			attr.SetColorMatrix(cm);

			float posX = 0;
			float posY = 0;
			float toPaintWidth = 0;
			float toPaintHeight = 0;
			float imageWidth = 0;
			float imageHeight = 0;

			imageWidth = image.Width;
			imageHeight = image.Height;

			toPaintWidth = imageWidth;
			toPaintHeight = imageHeight;

			if(imageWidth == 0 || imageHeight == 0)
				return;

			// Zoom fits the image inside the rectangle and keeps its aspect ratio. For example,
			// with a 200x100 rectangle and a 100x100 image, rectRatio is 2 and imageRatio is 1, so
			// 2 > 1 and it paints 100x100, leaving spare width.
			if((align & ImageAlignment.Zoom) > 0)
			{
				float rectWidth = rect.Width;
				float rectHeight = rect.Height;

				float rectRatio = rectWidth / rectHeight;
				float imageRatio = imageWidth / imageHeight;

				if(rectRatio == 0 || imageRatio == 0)
					return;

				if(rectRatio > imageRatio)
				{
					toPaintWidth = imageRatio * rectHeight;
					toPaintHeight = rectHeight;
					posY = 0;
				}
				else
				{
					toPaintWidth = rectWidth;
					toPaintHeight = rectWidth / imageRatio;
					posX = 0;
				}
			}

			if((align & ImageAlignment.Left) > 0)
			{
				posX = 0;
				// Left and Right together stretch the image to the full rectangle width.
				if((align & ImageAlignment.Right) > 0)
					toPaintWidth = rect.Width;
			}

			else if((align & ImageAlignment.Right) > 0)
				posX = rect.Width - toPaintWidth;

			// When neither Top nor Bottom is set, the image is centred vertically. For example, a
			// 100-high rectangle and a 60-high image give (100-60)/2 = 20.
			if((align & ImageAlignment.Top) == 0 && (align & ImageAlignment.Bottom) == 0)
			{
				posY = (rect.Height - toPaintHeight) / 2;
				if (wholeNumbers)
					posY = (float)Math.Round(posY);
			}

			if((align & ImageAlignment.Top) > 0)
			{
				posY = 0;
				if((align & ImageAlignment.Bottom) > 0)
					toPaintHeight = rect.Height;
			}

			else if((align & ImageAlignment.Bottom) > 0)
				posY = rect.Height - toPaintHeight;

			if((align & ImageAlignment.Left) == 0 && (align & ImageAlignment.Right) == 0)
			{
				posX = (rect.Width - toPaintWidth) / 2;
				if (wholeNumbers)
					posX = (float)Math.Round(posX);
			}

			if((align & ImageAlignment.Tile) > 0)
			{
				float startX = rect.X + posX;
				float startY = rect.Y + posY;

				// Steps the start back by whole image sizes until it reaches or passes the
				// rectangle's top-left, so tiles cover from the edge and stay aligned with the
				// placed image.
				while(startX > rect.X)
					startX -= toPaintWidth;

				while(startY > rect.Y)
					startY -= toPaintHeight;

				for(float x = startX; x < rect.Right; x += toPaintWidth)
				{
					// Each tile draws the full source image scaled into toPaintWidth by
					// toPaintHeight, with position and size truncated to integers.
					for(float y = startY; y < rect.Bottom;y += toPaintHeight)
						g.DrawImage(
							image,
							new Rectangle((int)x, (int)y, (int)toPaintWidth, (int)toPaintHeight),
							0, 0,
							image.Width, image.Height, 
							GraphicsUnit.Pixel, attr);
				}

			}
			else
			{
				g.DrawImage(
					image,
					new Rectangle((int)(rect.X + posX), (int)(rect.Y + posY), (int)toPaintWidth, (int)toPaintHeight),
					0, 0,
					image.Width, image.Height,
					GraphicsUnit.Pixel, attr);
			}
		}

		#endregion

		/// <summary>
		/// Level values for the transparency argument: 0 draws nothing and 255 draws fully opaque.
		/// </summary>
		public static int TransparencyInvisible = 0;
		public static int TransparencyOpaque = 255;
	}
}
