/*
 * Shows source text in a docked, read-only monospace text box that scrolls both ways and does not
 * wrap.
 */
using System;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Shows the source code of a sample in a read-only text box.
	/// </summary>
	public class SourceForm : Form
	{
		public TextBox tbSource;

		public SourceForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.tbSource = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// tbSource
			// 
			this.tbSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSource.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbSource.Multiline = true;
			this.tbSource.Name = "tbSource";
			this.tbSource.ReadOnly = true;
			this.tbSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbSource.WordWrap = false;
			// 
			// SourceForm
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.tbSource);
			this.Name = "SourceForm";
			this.Text = "Source code";
			this.ResumeLayout(false);
		}
	}
}
