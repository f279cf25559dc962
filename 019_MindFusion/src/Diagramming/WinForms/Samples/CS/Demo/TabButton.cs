using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Data for one tab of a TabList. An ImageIndex of -1 means no image. An image is drawn only
	/// when the index is below the image list's count.
	/// </summary>
	public class TabButton
	{
		#region Construction

		public TabButton()
		{
			imageIndex = -1;
			text = "";
		}

		public TabButton(string text)
		{
			imageIndex = -1;
			this.text = text;
		}

		public TabButton(string text, int imageIndex)
		{
			this.imageIndex = imageIndex;
			this.text = text;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Gets or sets the index of the image displayed in the button.
		/// </summary>
		public int ImageIndex
		{
			get
			{
				return imageIndex;
			}
			set
			{
				imageIndex = value;
			}
		}

		/// <summary>
		/// Gets or sets the text of the button.
		/// </summary>
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		#endregion

		/// <summary>
		/// Holds the imageIndex property.
		/// </summary>
		private int imageIndex;

		/// <summary>
		/// Holds the text property.
		/// </summary>
		private string text;
	}
}
