/*
 * Asks for one line of text for an event log entry in a modal dialog. The Log button is the accept
 * button and returns DialogResult.OK, so Enter or a click closes the dialog, after which the
 * caller reads Log.
 */
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Summary description for AddLogForm.
	/// </summary>
	public class AddLogForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _logLabel;
		private System.Windows.Forms.TextBox _logEdit;
		private System.Windows.Forms.Button _logBtn;

		public AddLogForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads the text box directly rather than a stored copy, so it also returns text when the
		/// dialog was closed some other way.
		/// </summary>
		public string Log
		{
			get{ return _logEdit.Text; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddLogForm));
			this._logLabel = new System.Windows.Forms.Label();
			this._logEdit = new System.Windows.Forms.TextBox();
			this._logBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _logLabel
			// 
			this._logLabel.Location = new System.Drawing.Point(12, 18);
			this._logLabel.Name = "_logLabel";
			this._logLabel.Size = new System.Drawing.Size(83, 14);
			this._logLabel.TabIndex = 0;
			this._logLabel.Text = "Enter log event:";
			// 
			// _logEdit
			// 
			this._logEdit.Location = new System.Drawing.Point(12, 35);
			this._logEdit.Name = "_logEdit";
			this._logEdit.Size = new System.Drawing.Size(268, 20);
			this._logEdit.TabIndex = 1;
			// 
			// _logBtn
			// 
			this._logBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._logBtn.Location = new System.Drawing.Point(115, 73);
			this._logBtn.Name = "_logBtn";
			this._logBtn.Size = new System.Drawing.Size(62, 20);
			this._logBtn.TabIndex = 2;
			this._logBtn.Text = "Log";
			// 
			// AddLogForm
			// 
			this.AcceptButton = this._logBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 105);
			this.Controls.Add(this._logBtn);
			this.Controls.Add(this._logEdit);
			this.Controls.Add(this._logLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddLogForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Event Log";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
