using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Tab strip drawn and hit-tested by hand. Tab widths come from measured text, so OnPaint and
	/// OnMouseDown each rebuild the same left-to-right layout.
	/// </summary>
	public class TabList : Control
	{
		#region Construction

		public TabList()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			textColor = SystemColors.ControlText;
			buttons = new ArrayList();
			// -1 means no tab is selected.
			selectedIndex = -1;
		}

		#endregion

		#region Event handling and painting

		/// <summary>
		/// Draws the control.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Rectangle rect = this.ClientRectangle;
			Brush brush = new SolidBrush(this.BackColor);
			e.Graphics.FillRectangle(brush, rect);

			Pen pen = new Pen(this.ForeColor);
			e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);

			Brush textBrush = new SolidBrush(textColor);

			int posX = rect.Left + 2;
			// Strip height is the font height + 2, raised to the image height + 2 when an image
			// list is set.
			int posY = (int)Font.GetHeight(e.Graphics) + 2;

			if(imageList != null)
			{
				posY = Math.Max(posY, imageList.ImageSize.Height + 2);
			}

			int count = 0;
			foreach(TabButton button in buttons)
			{
				// A separator is skipped next to the selected tab, because that tab's outline
				// already draws the edge.
				bool selectedToRight = false;
				if(count > 0)
				{
					selectedToRight = count - 1 == selectedIndex;
				}
				bool selectedToLeft = false;
				if(count < buttons.Count - 1)
				{
					selectedToLeft = count + 1 == selectedIndex;
				}
				// Tab width is the text width plus 10%, widened for a valid image. For example, 50
				// px of text gives 55.
				int tabSize = (int)(e.Graphics.MeasureString(button.Text, Font, 1000).Width * 1.1);
				bool hasImage = false;
				if(button.ImageIndex != -1 && imageList != null && button.ImageIndex < imageList.Images.Count)
				{
					hasImage = true;
					tabSize += imageList.ImageSize.Width + 4;
				}

				if(selectedIndex == count)
				{
					// Outline of the selected tab, open at the top, with 2-pixel diagonal corners
					// at the bottom.
					PointF[] polyPath = 
						new PointF[]{
										new PointF(posX, rect.Top),
										new PointF(posX, rect.Top + posY),
										new PointF(posX + 2, rect.Top + posY + 2),
										new PointF(posX + 2 + tabSize, rect.Top + posY + 2),
										new PointF(posX + 4 + tabSize, rect.Top + posY),
										new PointF(posX + 4 + tabSize, rect.Top)
									};
					e.Graphics.FillPolygon(brush, polyPath);
					e.Graphics.DrawLines(pen, polyPath);
				}
				else
				{
					// The first tab gets no left separator and the last gets no right one.
					if(!selectedToRight && count != 0)
						e.Graphics.DrawLine(pen, posX, rect.Top + 4, posX, rect.Top + posY - 2);
					if(!selectedToLeft && count != buttons.Count - 1)
						e.Graphics.DrawLine(pen, posX + 4 + tabSize, rect.Top + 4, posX + 4 + tabSize, rect.Top + posY - 2);
				}

				int textStart = posX + 2;
				if(hasImage)
				{
					textStart++;
					e.Graphics.DrawImage(imageList.Images[button.ImageIndex], textStart, rect.Top + 2);
					textStart += imageList.ImageSize.Width + 2;
				}
				
				RectangleF textRect = new RectangleF(textStart, rect.Top, tabSize, posY + 2);
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;				
				e.Graphics.DrawString(button.Text, Font, textBrush, textRect, format);
				format.Dispose();

				// Each tab advances by its width plus a 4-pixel gap. OnMouseDown steps the same
				// way to map clicks to tabs.
				posX += 4 + tabSize;
				count++;
			}

			brush.Dispose();
			textBrush.Dispose();
			pen.Dispose();
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);
		}

		/// <summary>
		/// Determines to which tab button the mouse clicked on.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			Rectangle rect = this.ClientRectangle;
			// A Graphics is created to measure text outside of painting. It is disposed at the
			// end.
			Graphics g = this.CreateGraphics();

			int posX = rect.Left + 2;
			int posY = (int)Font.GetHeight(g) + 2;

			if(imageList != null)
			{
				posY = Math.Max(posY, imageList.ImageSize.Height + 2);
			}

			int count = 0;
			foreach(TabButton button in buttons)
			{
				int tabSize = (int)(g.MeasureString(button.Text, Font, 1000).Width * 1.1);
				if(button.ImageIndex != -1 && imageList != null && button.ImageIndex < imageList.Images.Count)
				{
					tabSize += imageList.ImageSize.Width + 4;
				}

				RectangleF tabButton = new RectangleF(posX, rect.Top + 2, tabSize + 4, posY - 2);

				// The first tab containing the point wins. Clicking the selected tab, or clicking
				// outside every tab, raises no event.
				if(tabButton.Contains(e.X, e.Y))
				{
					if(selectedIndex != count)
					{
						selectedIndex = count;
						OnSelectedIndexChanged(EventArgs.Empty);
						Invalidate();					
					}
					break;
				}
				
				posX += 4 + tabSize;
				count++;
			}

			g.Dispose();
		}

		/// <summary>
		/// Raises the SelectedIndexChanged event.
		/// </summary>
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			// The event is null when there are no subscribers.
			if(SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the buttons that represent the user interface of a tab list.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ArrayList Buttons
		{
			get
			{
				return this.buttons;
			}
			// Replacing the list does not repaint the control.
			set
			{
				this.buttons = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to draw the texts in the buttons.
		/// </summary>
		[Category("Appearance")]
		public Color TextColor
		{
			get
			{
				return this.textColor;
			}
			set
			{
				// An equal color returns early to avoid a needless repaint.
				if(textColor.Equals(value))
					return;
				textColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image list that contains the images of the buttons.
		/// </summary>
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get
			{
				return imageList;
			}
			set
			{
				imageList = value;
			}
		}

		/// <summary>
		/// Gets or sets the index of the currently selected tab in the tab list.
		/// </summary>
		[DefaultValue(-1)]
		public int SelectedIndex
		{
			get
			{
				return selectedIndex;
			}
			// Setting this neither raises SelectedIndexChanged nor repaints.
			set
			{
				selectedIndex = value;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when a different tab gets selected.
		/// </summary>
		public event EventHandler SelectedIndexChanged;

		#endregion

		#region Fields

		/// <summary>
		/// Determines the color used to draw the texts in the buttons.
		/// </summary>
		private Color textColor;			
		
		/// <summary>
		/// Stores the TabButton objects that correspond to the tabs in the control.
		/// </summary>
		private ArrayList buttons;

		/// <summary>
		/// Determines the index of the currently active tab.
		/// </summary>
		private int selectedIndex;
		
		/// <summary>
		/// Holds the ImageList property.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		
		#endregion
	}
}
