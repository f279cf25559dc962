namespace MindFusion.Gauges.WinForms.Samples.CS.Thermometer {
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.g = new MindFusion.Gauges.WinForms.LinearGauge();
            this.SuspendLayout();
            // 
            // g
            // 
            this.g.Location = new System.Drawing.Point(199, 12);
            this.g.Name = "g";
			this.g.Orientation = MindFusion.Gauges.Orientation.Vertical;
            this.g.Scales.AddRange(new MindFusion.Gauges.LinearScale[] {
            new MindFusion.Gauges.LinearScale {
                Bounds = ((System.Drawing.RectangleF)(resources.GetObject("linearScale1.Bounds"))),
                Fill = new MindFusion.Drawing.SolidBrush("#00000000"),
                Height = double.NaN,
                MajorTickSettings = new MindFusion.Gauges.MajorTickSettings {
                    FontStyle = System.Drawing.FontStyle.Regular,
                    LabelForeground = System.Drawing.Color.White,
                    Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/"),
					TickAlignment = MindFusion.Gauges.Alignment.TopLeftCorner,
                    TickShape = MindFusion.Gauges.TickShape.Rectangle
                },
                Margin = new MindFusion.Thickness(0.1428571F, 0.04545455F, 0.1428571F, 0.04545455F, true),
                MiddleTickSettings = new MindFusion.Gauges.MiddleTickSettings {
                    Count = 5,
                    ShowLabels = false,
                    Stroke = null,
					TickAlignment = MindFusion.Gauges.Alignment.TopLeftCorner,
                    TickShape = MindFusion.Gauges.TickShape.Rectangle
                },
                RenderSize = new System.Drawing.SizeF(85.71429F, 290.9091F),
                Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/"),
                Top = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.Percentage),
                X = 0D,
                Y = 0D},
            new MindFusion.Gauges.LinearScale {
                Bounds = ((System.Drawing.RectangleF)(resources.GetObject("linearScale2.Bounds"))),
                Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF"),
                Height = double.NaN,
                MajorTickSettings = new MindFusion.Gauges.MajorTickSettings {
                    FontStyle = System.Drawing.FontStyle.Regular,
					LabelAlignment = MindFusion.Gauges.Alignment.TopRightCorner,
                    LabelForeground = System.Drawing.Color.White,
                    Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/"),
					TickAlignment = MindFusion.Gauges.Alignment.TopRightCorner,
                    TickShape = MindFusion.Gauges.TickShape.Rectangle
                },
                Margin = new MindFusion.Thickness(0.1428571F, 0.04545455F, 0.1428571F, 0.04545455F, true),
                MaxValue = 212F,
                MiddleTickSettings = new MindFusion.Gauges.MiddleTickSettings {
                    Count = 5,
                    ShowLabels = false,
                    Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/"),
					TickAlignment = MindFusion.Gauges.Alignment.TopRightCorner,
                    TickShape = MindFusion.Gauges.TickShape.Rectangle
                },
                MinValue = 32F,
                Pointers = {
                    new MindFusion.Gauges.Pointer {
                        Bounds = ((System.Drawing.RectangleF)(resources.GetObject("pointer1.Bounds"))),
						CustomShape = null,
                        Fill = new MindFusion.Drawing.LinearGradientBrush("360;#FFFF0000;#FFA52A2A;0;0;0;0;"),
                        Height = double.NaN,
                        Margin = new MindFusion.Thickness(0F, 0F, 0F, 0F, true),
                        RenderSize = new System.Drawing.SizeF(12.85714F, 12.85714F),
                        X = 0D,
                        Y = 0D}},
                RenderSize = new System.Drawing.SizeF(85.71429F, 290.9091F),
                Stroke = new MindFusion.Drawing.Pen("0/#FFFFFFFF/0/0/0//0/0/10/"),
                Top = new MindFusion.Gauges.Length(8F, MindFusion.Gauges.LengthType.Percentage),
                X = 0D,
                Y = 0D}});
            this.g.Size = new System.Drawing.Size(120, 320);
            this.g.TabIndex = 0;
            this.g.Text = "linearGauge1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 353);
            this.Controls.Add(this.g);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
			this.Text = "MindFusion.Gauges Sample: Thermometer";
            this.ResumeLayout(false);

		}

		#endregion

        private MindFusion.Gauges.WinForms.LinearGauge g;
        private MindFusion.Gauges.LinearScale rightScale;
        private MindFusion.Gauges.Range quickSilver;
	}
}
