using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Shows assembly information.
	/// </summary>
	public class AboutForm : Form
	{
		Panel _panel;
		Label _lblCopyright;
		Label _lblTitle;
		LinkLabel _linkMain;
		PictureBox _icon;
		PictureBox _frame;
		PictureBox _line1;
		PictureBox _line2;
		private Label _lblVersion;
		private System.ComponentModel.Container components = null;

		public AboutForm()
		{
			// Must run first, so the labels exist before the constructor writes to them.
			InitializeComponent();

			// Takes the version from the executing assembly's reference list instead of loading
			// the library; if no name matches, the version label keeps its empty designer text.
			AssemblyName[] names = Assembly.GetExecutingAssembly().
				GetReferencedAssemblies();
			Version version = null;
			foreach (AssemblyName asmName in names)
				if (asmName.Name == "MindFusion.Spreadsheet.WinForms")
				{
					version = asmName.Version;
					break;
				}

			if (version != null)
				_lblVersion.Text = "Version " + version.ToString();

			_lblCopyright.Text += (DateTime.Now.Year == 2013) ? " 2013, " +
				"Vendorsoft LLC." : 			
				String.Format(" 2013-{0}, Vendorsoft LLC.", DateTime.Today.Year);
		}

		private void _linkMain_LinkClicked(object sender, 
			LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://vendorsoft.example/");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._panel = new System.Windows.Forms.Panel();
            this._lblVersion = new System.Windows.Forms.Label();
            this._line2 = new System.Windows.Forms.PictureBox();
            this._linkMain = new System.Windows.Forms.LinkLabel();
            this._line1 = new System.Windows.Forms.PictureBox();
            this._lblCopyright = new System.Windows.Forms.Label();
            this._lblTitle = new System.Windows.Forms.Label();
            this._icon = new System.Windows.Forms.PictureBox();
            this._frame = new System.Windows.Forms.PictureBox();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._frame)).BeginInit();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.BackColor = System.Drawing.Color.Lavender;
            this._panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panel.Controls.Add(this._lblVersion);
            this._panel.Controls.Add(this._line2);
            this._panel.Controls.Add(this._linkMain);
            this._panel.Controls.Add(this._line1);
            this._panel.Controls.Add(this._lblCopyright);
            this._panel.Controls.Add(this._lblTitle);
            this._panel.Controls.Add(this._icon);
            this._panel.Controls.Add(this._frame);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 0);
            this._panel.Name = "_panel";
            this._panel.Padding = new System.Windows.Forms.Padding(1);
            this._panel.Size = new System.Drawing.Size(509, 266);
            this._panel.TabIndex = 0;
            // 
            // _lblVersion
            // 
            this._lblVersion.AutoSize = true;
            this._lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this._lblVersion.Location = new System.Drawing.Point(64, 44);
            this._lblVersion.Name = "_lblVersion";
            this._lblVersion.Size = new System.Drawing.Size(0, 13);
            this._lblVersion.TabIndex = 8;
            // 
            // _line2
            // 
            this._line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._line2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._line2.Location = new System.Drawing.Point(11, 239);
            this._line2.Name = "_line2";
            this._line2.Size = new System.Drawing.Size(485, 1);
            this._line2.TabIndex = 7;
            this._line2.TabStop = false;
            // 
            // _linkMain
            // 
            this._linkMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._linkMain.AutoSize = true;
            this._linkMain.LinkArea = new System.Windows.Forms.LinkArea(63, 26);
            this._linkMain.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkMain.Location = new System.Drawing.Point(11, 87);
            this._linkMain.Name = "_linkMain";
            this._linkMain.Size = new System.Drawing.Size(420, 17);
            this._linkMain.TabIndex = 5;
            this._linkMain.TabStop = true;
            this._linkMain.Text = "For information about Vendorsoft, please visit our website at: http://vendorsoft" +
    ".example/.";
            this._linkMain.UseCompatibleTextRendering = true;
            this._linkMain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkMain_LinkClicked);
            // 
            // _line1
            // 
            this._line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._line1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._line1.Location = new System.Drawing.Point(11, 64);
            this._line1.Name = "_line1";
            this._line1.Size = new System.Drawing.Size(485, 1);
            this._line1.TabIndex = 3;
            this._line1.TabStop = false;
            // 
            // _lblCopyright
            // 
            this._lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblCopyright.AutoSize = true;
            this._lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this._lblCopyright.ForeColor = System.Drawing.Color.Coral;
            this._lblCopyright.Location = new System.Drawing.Point(296, 243);
            this._lblCopyright.Name = "_lblCopyright";
            this._lblCopyright.Size = new System.Drawing.Size(61, 13);
            this._lblCopyright.TabIndex = 2;
            this._lblCopyright.Text = "Copyright ©";
            this._lblCopyright.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lblTitle
            // 
            this._lblTitle.AutoSize = true;
            this._lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblTitle.Location = new System.Drawing.Point(64, 24);
            this._lblTitle.Name = "_lblTitle";
            this._lblTitle.Size = new System.Drawing.Size(244, 17);
            this._lblTitle.TabIndex = 1;
            this._lblTitle.Text = "MindFusion.Spreadsheet Control";
            // 
            // _icon
            // 
            this._icon.Image = global::MindFusion.Spreadsheet.WinForms.Samples.CS.Demo.Properties.Resources.SpreadsheetIcon;
            this._icon.Location = new System.Drawing.Point(22, 11);
            this._icon.Name = "_icon";
            this._icon.Size = new System.Drawing.Size(36, 36);
            this._icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._icon.TabIndex = 9;
            this._icon.TabStop = false;
            // 
            // _frame
            // 
            this._frame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._frame.Dock = System.Windows.Forms.DockStyle.Fill;
            this._frame.Location = new System.Drawing.Point(1, 1);
            this._frame.Name = "_frame";
            this._frame.Size = new System.Drawing.Size(505, 262);
            this._frame.TabIndex = 6;
            this._frame.TabStop = false;
            // 
            // AboutForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(509, 266);
            this.Controls.Add(this._panel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About MindFusion.Spreadsheet";
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._frame)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
