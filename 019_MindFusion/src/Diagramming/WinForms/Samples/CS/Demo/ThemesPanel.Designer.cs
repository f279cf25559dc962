using System;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	public partial class ThemesPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTheme = new System.Windows.Forms.Label();
			this.listBoxThemes = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// labelTheme
			// 
			this.labelTheme.AutoSize = true;
			this.labelTheme.Location = new System.Drawing.Point(9, 6);
			this.labelTheme.Name = "labelTheme";
			this.labelTheme.Size = new System.Drawing.Size(76, 13);
			this.labelTheme.TabIndex = 0;
			this.labelTheme.Text = "Select Theme:";
			// 
			// listBoxThemes
			// 
			this.listBoxThemes.FormattingEnabled = true;
			this.listBoxThemes.IntegralHeight = false;
			this.listBoxThemes.Location = new System.Drawing.Point(91, 6);
			this.listBoxThemes.Name = "listBoxThemes";
			this.listBoxThemes.Size = new System.Drawing.Size(155, 67);
			this.listBoxThemes.TabIndex = 1;
			this.listBoxThemes.SelectedIndexChanged += new System.EventHandler(this.listBoxThemes_SelectedIndexChanged);
			// 
			// ThemesPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.listBoxThemes);
			this.Controls.Add(this.labelTheme);
			this.Name = "ThemesPanel";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label labelTheme;
		private ListBox listBoxThemes;
	}
}
