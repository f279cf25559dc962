/*
 * Pairs an image with a SizeF. Both are set once in the constructor and exposed read-only, so the
 * two travel together as one object.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Holds an image and its size.
/// </summary>
namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	public class ImageDragData
	{
		public ImageDragData(Image image, SizeF size)
		{
			_image = image;
			_size = size;
		}

		public Image Image
		{
			get { return _image; }
		}

		public SizeF Size
		{
			get { return _size; }
		}

		private Image _image;
		private SizeF _size;
	};
}
