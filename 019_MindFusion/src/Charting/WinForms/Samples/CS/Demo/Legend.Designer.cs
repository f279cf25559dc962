namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
    public partial class Legend
    {
        private System.ComponentModel.IContainer components;
        private PieChart pieChart1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBorder;
        private System.Windows.Forms.ComboBox cbPosition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbAlignment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar tbColumns;
    }
}
