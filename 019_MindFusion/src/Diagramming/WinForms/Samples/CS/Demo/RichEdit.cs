/*
 * A user control that wraps a RichTextBox with a formatting toolbar docked below it, shown only
 * while the text box has focus. Three fields cache the current font name, size and style.
 * Selection changes refresh those fields from the selected text's font. Each font or size menu
 * item, and each style button, changes one field and rebuilds SelectionFont from all three.
 * Alignment, colour and bullet buttons act on the selection directly, and the content moves in and
 * out as RTF through the Rtf property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	public class RichEdit : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolBar1;
		private System.Windows.Forms.ToolStripDropDownButton toolBarButton1;
		private System.Windows.Forms.RichTextBox rtb;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip contextMenu1;
		private System.Windows.Forms.ToolStripMenuItem menuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuItem2;
		private System.Windows.Forms.ToolStripMenuItem menuItem3;
		private System.Windows.Forms.ToolStripMenuItem menuItem4;
		private System.Windows.Forms.ToolStripDropDownButton toolBarButton2;
		private System.Windows.Forms.ContextMenuStrip contextMenu2;
		private System.Windows.Forms.ToolStripMenuItem menuItem5;
		private System.Windows.Forms.ToolStripMenuItem menuItem6;
		private System.Windows.Forms.ToolStripMenuItem menuItem7;
		private System.Windows.Forms.ToolStripMenuItem menuItem8;
		private System.Windows.Forms.ToolStripMenuItem menuItem9;
		private System.Windows.Forms.ToolStripMenuItem menuItem10;
		private System.Windows.Forms.ToolStripMenuItem menuItem11;
		private System.Windows.Forms.ToolStripMenuItem menuItem12;
		private System.Windows.Forms.ToolStripSeparator toolBarButton3;
		private System.Windows.Forms.ToolStripButton toolBarButton4;
		private System.Windows.Forms.ToolStripButton toolBarButton5;
		private System.Windows.Forms.ToolStripButton toolBarButton6;
		private System.Windows.Forms.ToolStripSeparator toolBarButton7;
		private System.Windows.Forms.ToolStripButton toolBarButton8;
		private System.Windows.Forms.ToolStripButton toolBarButton9;
		private System.Windows.Forms.ToolStripButton toolBarButton10;
		private System.Windows.Forms.ToolStripSeparator toolBarButton11;
		private System.Windows.Forms.ToolStripButton toolBarButton12;
		private System.Windows.Forms.ToolStripButton toolBarButton13;
		private System.Windows.Forms.ColorDialog colorDialog1;

		/// <summary>
		/// Cached parts of the selection font. They start as 10-point Arial with no style and are
		/// overwritten whenever the selection has a single font.
		/// </summary>
		private string fontName = "Arial";
		private float fontSize = 10;
		private FontStyle fontStyle;

		public RichEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Each family and size handler replaces one cached part and applies a new Font built from
		/// all three. Size and style therefore survive a family change, and family and style
		/// survive a size change.
		/// </summary>
		private void menuItem1_Click(object sender, EventArgs e)
		{
			fontName = "Arial";
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem2_Click(object sender, EventArgs e)
		{
			fontName = "Times New Roman";
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem3_Click(object sender, EventArgs e)
		{
			fontName = "Courier New";
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem4_Click(object sender, EventArgs e)
		{
			fontName = "Verdana";
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem5_Click(object sender, EventArgs e)
		{
			fontSize = 8f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem6_Click(object sender, EventArgs e)
		{
			fontSize = 10f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem7_Click(object sender, EventArgs e)
		{
			fontSize = 12f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem8_Click(object sender, EventArgs e)
		{
			fontSize = 16f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem9_Click(object sender, EventArgs e)
		{
			fontSize = 20f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem10_Click(object sender, EventArgs e)
		{
			fontSize = 36f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem11_Click(object sender, EventArgs e)
		{
			fontSize = 48f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		private void menuItem12_Click(object sender, EventArgs e)
		{
			fontSize = 72f;
			rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
		}

		/// <summary>
		/// Handles every toolbar click by comparing the clicked item with the button fields.
		/// Separators and the two drop-down buttons match no branch and do nothing here, because
		/// their menu items have their own Click handlers.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == toolBarButton4)
			{
				// SelectionFont is null when the selection mixes fonts, so there is no single
				// style to toggle, and the style becomes bold alone. Otherwise XOR flips only the
				// bold bit: Bold|Italic becomes Italic, and Italic becomes Bold|Italic.
				if (rtb.SelectionFont == null)
				{
					fontStyle = FontStyle.Bold;
				}
				else
				{
					fontStyle ^= FontStyle.Bold;
				}
				rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
			}
			else if (e.ClickedItem == toolBarButton5)
			{
				// Same pattern as bold, applied to the italic bit.
				if (rtb.SelectionFont == null)
				{
					fontStyle = FontStyle.Italic;
				}
				else
				{
					fontStyle ^= FontStyle.Italic;
				}
				rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
			}
			else if (e.ClickedItem == toolBarButton6)
			{
				// Same pattern as bold, applied to the underline bit.
				if (rtb.SelectionFont == null)
				{
					fontStyle = FontStyle.Underline;
				}
				else
				{
					fontStyle ^= FontStyle.Underline;
				}
				rtb.SelectionFont = new Font(fontName, fontSize, fontStyle);
			}
			else if (e.ClickedItem == toolBarButton8)
			{
				// Alignment is a paragraph setting, so it needs no cached font state and is set on
				// the selection directly.
				rtb.SelectionAlignment = HorizontalAlignment.Left;
			}
			else if (e.ClickedItem == toolBarButton9)
			{
				rtb.SelectionAlignment = HorizontalAlignment.Center;
			}
			else if (e.ClickedItem == toolBarButton10)
			{
				rtb.SelectionAlignment = HorizontalAlignment.Right;
			}
			else if (e.ClickedItem == toolBarButton12)
			{
				// The colour is applied only when the dialog is confirmed, so cancelling leaves
				// the selection unchanged.
				if (colorDialog1.ShowDialog(this) == DialogResult.OK)
					rtb.SelectionColor = colorDialog1.Color;
			}
			else if (e.ClickedItem == toolBarButton13)
			{
				// Flips bullets on the selected paragraphs. The bullet indent comes from
				// BulletIndent, which is set to 20 during initialization.
				rtb.SelectionBullet = !rtb.SelectionBullet;
			}
		}

		/// <summary>
		/// Keeps the cached font parts in step with the selection, so the next menu or button
		/// change starts from the font under the caret. With mixed fonts SelectionFont is null and
		/// the previous values stay.
		/// </summary>
		private void rtb_SelectionChanged(object sender, EventArgs e)
		{
			Font font = rtb.SelectionFont;
			if (font != null)
			{
				fontName = font.Name;
				fontSize = font.Size;
				fontStyle = font.Style;
			}
		}

		/// <summary>
		/// The toolbar starts hidden at initialization and becomes visible when the text box gains
		/// focus.
		/// </summary>
		private void rtb_Enter(object sender, EventArgs e)
		{
			toolBar1.Visible = true;
		}

		private void rtb_Leave(object sender, EventArgs e)
		{
			toolBar1.Visible = false;
		}

		/// <summary>
		/// Gets or sets the entire content as RTF by passing straight through to the inner text
		/// box.
		/// </summary>
		public string Rtf
		{
			get
			{
				return rtb.Rtf;
			}
			set
			{
				rtb.Rtf = value;
			}
		}

		public Font Font
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container, which owns the image list, is disposed only on an explicit
			// Dispose call, not during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RichEdit));
			this.toolBar1 = new System.Windows.Forms.ToolStrip();
			this.toolBarButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip();
			this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolBarButton2 = new System.Windows.Forms.ToolStripDropDownButton();
			this.contextMenu2 = new System.Windows.Forms.ContextMenuStrip();
			this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolBarButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBarButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBarButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBarButton12 = new System.Windows.Forms.ToolStripButton();
			this.toolBarButton13 = new System.Windows.Forms.ToolStripButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.rtb = new System.Windows.Forms.RichTextBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
			this.toolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarButton1,
            this.toolBarButton2,
            this.toolBarButton3,
            this.toolBarButton4,
            this.toolBarButton5,
            this.toolBarButton6,
            this.toolBarButton7,
            this.toolBarButton8,
            this.toolBarButton9,
            this.toolBarButton10,
            this.toolBarButton11,
            this.toolBarButton12,
            this.toolBarButton13});
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 97);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.Size = new System.Drawing.Size(160, 71);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.Visible = false;
			this.toolBar1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.DropDown = this.contextMenu1;
			this.toolBarButton1.ImageIndex = 4;
			this.toolBarButton1.ToolTipText = "Font";
			// 
			// contextMenu1
			// 
			this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4});

			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Arial";
			this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Times New Roman";
			this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Courier";
			this.menuItem3.Click += new EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Verdana";
			this.menuItem4.Click += new EventHandler(this.menuItem4_Click);
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.DropDown = this.contextMenu2;
			this.toolBarButton2.ImageIndex = 8;
			this.toolBarButton2.ToolTipText = "Size";
			// 
			// contextMenu2
			// 
			this.contextMenu2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.menuItem9,
            this.menuItem10,
            this.menuItem11,
            this.menuItem12});

			// 
			// menuItem5
			// 
			this.menuItem5.Text = "8";
			this.menuItem5.Click += new EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "10";
			this.menuItem6.Click += new EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "12";
			this.menuItem7.Click += new EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "16";
			this.menuItem8.Click += new EventHandler(this.menuItem8_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Text = "20";
			this.menuItem9.Click += new EventHandler(this.menuItem9_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Text = "36";
			this.menuItem10.Click += new EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Text = "48";
			this.menuItem11.Click += new EventHandler(this.menuItem11_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Text = "72";
			this.menuItem12.Click += new EventHandler(this.menuItem12_Click);
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 0;
			this.toolBarButton4.ToolTipText = "Bold";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.ImageIndex = 5;
			this.toolBarButton5.ToolTipText = "Italic";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.ImageIndex = 9;
			this.toolBarButton6.ToolTipText = "Undeline";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.ImageIndex = 6;
			this.toolBarButton8.ToolTipText = "Left";
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.ImageIndex = 3;
			this.toolBarButton9.ToolTipText = "Center";
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.ImageIndex = 7;
			this.toolBarButton10.ToolTipText = "Right";
			// 
			// toolBarButton12
			// 
			this.toolBarButton12.ImageIndex = 2;
			this.toolBarButton12.ToolTipText = "Text Color";
			// 
			// toolBarButton13
			// 
			this.toolBarButton13.ImageIndex = 1;
			this.toolBarButton13.ToolTipText = "Bullets";
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth4Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// rtb
			// 
			this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rtb.BulletIndent = 20;
			this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb.Location = new System.Drawing.Point(0, 0);
			this.rtb.Name = "rtb";
			this.rtb.Size = new System.Drawing.Size(160, 97);
			this.rtb.TabIndex = 1;
			this.rtb.Text = "";
			this.rtb.Leave += new System.EventHandler(this.rtb_Leave);
			this.rtb.SelectionChanged += new System.EventHandler(this.rtb_SelectionChanged);
			this.rtb.Enter += new System.EventHandler(this.rtb_Enter);
			// 
			// RichEdit
			// 
			this.Controls.Add(this.rtb);
			this.Controls.Add(this.toolBar1);
			this.Name = "RichEdit";
			this.Size = new System.Drawing.Size(160, 168);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
