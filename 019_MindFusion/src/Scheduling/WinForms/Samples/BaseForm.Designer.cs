namespace MindFusion.Scheduling.WinForms.Samples {
    partial class BaseForm {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this._pnlInfo = new System.Windows.Forms.Panel();
            this._lbInfo = new System.Windows.Forms.WebBrowser();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlSeparator = new System.Windows.Forms.Panel();
            this._statusBar = new System.Windows.Forms.StatusStrip();
            this._pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlInfo
            // 
            this._pnlInfo.BackColor = System.Drawing.Color.Goldenrod;
            this._pnlInfo.Controls.Add(this._lbInfo);
            this._pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlInfo.Location = new System.Drawing.Point(0, 0);
            this._pnlInfo.Name = "_pnlInfo";
            this._pnlInfo.Size = new System.Drawing.Size(632, 64);
            this._pnlInfo.TabIndex = 2;
            // 
            // _lbInfo
            // 
            this._lbInfo.AllowWebBrowserDrop = false;
            this._lbInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._lbInfo.IsWebBrowserContextMenuEnabled = false;
            this._lbInfo.Location = new System.Drawing.Point(1, 1);
            this._lbInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this._lbInfo.Name = "_lbInfo";
            this._lbInfo.ScriptErrorsSuppressed = true;
            this._lbInfo.Size = new System.Drawing.Size(630, 62);
            this._lbInfo.TabIndex = 1;
            // 
            // _pnlMain
            // 
            this._pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlMain.Location = new System.Drawing.Point(0, 68);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new System.Drawing.Size(632, 523);
            this._pnlMain.TabIndex = 7;
            // 
            // _pnlSeparator
            // 
            this._pnlSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlSeparator.Location = new System.Drawing.Point(0, 64);
            this._pnlSeparator.Name = "_pnlSeparator";
            this._pnlSeparator.Size = new System.Drawing.Size(632, 4);
            this._pnlSeparator.TabIndex = 8;
            // 
            // _statusBar
            // 
            this._statusBar.Location = new System.Drawing.Point(0, 591);
            this._statusBar.Name = "_statusBar";
            this._statusBar.Size = new System.Drawing.Size(632, 22);
            this._statusBar.TabIndex = 11;
            // 
            // BaseForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(632, 613);
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._statusBar);
            this.Controls.Add(this._pnlSeparator);
            this.Controls.Add(this._pnlInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this._pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
