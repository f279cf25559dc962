namespace MindFusion.Gauges.WinForms.Samples.CS.Clock {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MindFusion.Gauges.WinForms.OvalGauge clock;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            MindFusion.Gauges.OvalScale ovalScale2 = new MindFusion.Gauges.OvalScale();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            MindFusion.Gauges.MajorTickSettings majorTickSettings4 = new MindFusion.Gauges.MajorTickSettings();
            MindFusion.Gauges.MiddleTickSettings middleTickSettings2 = new MindFusion.Gauges.MiddleTickSettings();
            MindFusion.Gauges.Pointer pointer4 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.Pointer pointer5 = new MindFusion.Gauges.Pointer();
            MindFusion.Gauges.Pointer pointer6 = new MindFusion.Gauges.Pointer();
            this.clock = new MindFusion.Gauges.WinForms.OvalGauge();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // clock
            //
            this.clock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clock.Location = new System.Drawing.Point(0, 0);
            this.clock.Name = "clock";
            ovalScale2.Bounds = ((System.Drawing.RectangleF)(resources.GetObject("ovalScale2.Bounds")));
            ovalScale2.EndAngle = 270;
            ovalScale2.Fill = new MindFusion.Drawing.SolidBrush("#00FFFFFF");
            ovalScale2.Height = System.Double.NaN;
            majorTickSettings4.Count = 12;
            majorTickSettings4.Fill = new MindFusion.Drawing.SolidBrush("#FF5E6263");
            majorTickSettings4.ShowLabels = false;
            majorTickSettings4.ShowMaxValueTick = MindFusion.Gauges.DisplayType.Show;
            majorTickSettings4.Stroke = new MindFusion.Drawing.Pen("0/#FF5E6263/0/0/0//0/0/10/");
            majorTickSettings4.TickAlignment = MindFusion.Gauges.Alignment.Far;
            majorTickSettings4.TickHeight = new MindFusion.Gauges.Length(1, MindFusion.Gauges.LengthType.Relative);
            majorTickSettings4.TickShape = MindFusion.Gauges.TickShape.Tick;
            ovalScale2.MajorTickSettings = majorTickSettings4;
            ovalScale2.Margin = new MindFusion.Thickness(0.075F, 0.075F, 0.075F, 0.075F, true);
            ovalScale2.MaxValue = 60;
            middleTickSettings2.Count = 5;
            middleTickSettings2.Fill = new MindFusion.Drawing.PathGradientBrush("#FFFBFCFC;#FF8D9BA5;0;0;0;0;");
            middleTickSettings2.ShowLabels = false;
            middleTickSettings2.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            middleTickSettings2.TickAlignment = MindFusion.Gauges.Alignment.Far;
            middleTickSettings2.TickHeight = new MindFusion.Gauges.Length(3, MindFusion.Gauges.LengthType.Relative);
            middleTickSettings2.TickWidth = new MindFusion.Gauges.Length(3, MindFusion.Gauges.LengthType.Relative);
            ovalScale2.MiddleTickSettings = middleTickSettings2;
            pointer4.Bounds = ((System.Drawing.RectangleF)(resources.GetObject("pointer4.Bounds")));
            pointer4.CustomShape = null;
            pointer4.Height = System.Double.NaN;
            pointer4.Margin = new MindFusion.Thickness(0F, 0F, 0.75F, 0.98F, true);
            pointer4.Name = "HourHand";
            pointer4.PointerHeight = new MindFusion.Gauges.Length(4, MindFusion.Gauges.LengthType.Relative);
            pointer4.PointerWidth = new MindFusion.Gauges.Length(50, MindFusion.Gauges.LengthType.Relative);
            pointer4.Shape = MindFusion.Gauges.PointerShape.Triangle;
            pointer4.X = 0;
            pointer4.Y = 0;
            pointer5.Bounds = ((System.Drawing.RectangleF)(resources.GetObject("pointer5.Bounds")));
            pointer5.CustomShape = null;
            pointer5.Height = System.Double.NaN;
            pointer5.Margin = new MindFusion.Thickness(0F, 0F, 0.6F, 0.98F, true);
            pointer5.Name = "MinuteHand";
            pointer5.PointerHeight = new MindFusion.Gauges.Length(4, MindFusion.Gauges.LengthType.Relative);
            pointer5.PointerWidth = new MindFusion.Gauges.Length(80, MindFusion.Gauges.LengthType.Relative);
            pointer5.Shape = MindFusion.Gauges.PointerShape.Triangle;
            pointer5.X = 0;
            pointer5.Y = 0;
            pointer6.Bounds = ((System.Drawing.RectangleF)(resources.GetObject("pointer6.Bounds")));
            pointer6.CustomShape = null;
            pointer6.Height = System.Double.NaN;
            pointer6.Margin = new MindFusion.Thickness(0F, 0F, 0.55F, 0.98F, true);
            pointer6.Name = "SecondHand";
            pointer6.PointerHeight = new MindFusion.Gauges.Length(4, MindFusion.Gauges.LengthType.Relative);
            pointer6.PointerWidth = new MindFusion.Gauges.Length(90, MindFusion.Gauges.LengthType.Relative);
            pointer6.Shape = MindFusion.Gauges.PointerShape.Triangle;
            pointer6.X = 0;
            pointer6.Y = 0;
            ovalScale2.Pointers.Add(pointer4);
            ovalScale2.Pointers.Add(pointer5);
            ovalScale2.Pointers.Add(pointer6);
            ovalScale2.StartAngle = 270 - 360;
            ovalScale2.Stroke = new MindFusion.Drawing.Pen("0/#00FFFFFF/0/0/0//0/0/10/");
            ovalScale2.X = 0;
            ovalScale2.Y = 0;
            this.clock.Scales.Add(ovalScale2);
            this.clock.Size = new System.Drawing.Size(292, 273);
            this.clock.TabIndex = 0;
            this.clock.Text = "clock";
            this.clock.PrepaintBackground += new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(this.clock_PrepaintBackground);
            this.clock.PrepaintForeground += new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(this.clock_PrepaintForeground);
            this.clock.PrepaintPointer += new System.EventHandler<MindFusion.Gauges.PrepaintEventArgs>(this.clock_PrepaintPointer);
            //
            // timer
            //
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //
            // MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.clock);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "MindFusion.Gauges Sample: Clock";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
