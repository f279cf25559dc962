/*
 * A fixed about box with a title, a description and one OK button that both Enter and Esc press.
 */
using System;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// The about box of the demo, shown modally from Help > About.
	/// </summary>
	public class AboutForm : Form
	{
		private Label lblTitle;
		private Label lblText;
		private Button btnOK;

		public AboutForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(296, 24);
			this.lblTitle.Text = "Charting Demo";
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 44);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(296, 48);
			this.lblText.Text = "Samples of the charting controls for Windows Forms: line, bar, pie and radar charts.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(233, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(320, 135);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
