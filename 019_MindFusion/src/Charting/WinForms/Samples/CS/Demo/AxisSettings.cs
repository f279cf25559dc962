/*
 * Edits the settings of one axis in a modal dialog: the properties are filled in before the form
 * is shown and read back after OK. Number properties go through ReadNumber and WriteNumber, so an
 * empty or unparsable field reads as NaN, a NaN value shows as an empty field, and the float
 * properties narrow that double. Enum properties map to drop-down lists holding every value of
 * their enum. InitializeComponent builds each row through the AddRow overloads, which add to table
 * and so need it created first.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// The modal dialog of the Axes sample: it shows the settings of one axis and returns the
	/// edited ones when closed with OK. Empty number fields stand for NaN (automatic).
	/// </summary>
	public class AxisSettings : Form
	{
		private TableLayoutPanel table;
		private TextBox tbTitle;
		private TextBox tbMinValue;
		private TextBox tbMaxValue;
		private TextBox tbInterval;
		private TextBox tbDivMarkerLength;
		private TextBox tbAxisLength;
		private TextBox tbRotationAngle;
		private ComboBox cbDivMarkerAlignment;
		private ComboBox cbAxisLabelType;
		private ComboBox cbTitleLabelOrientation;
		private Button btnOK;
		private Button btnCancel;

		public AxisSettings()
		{
			InitializeComponent();
		}

		public string Title
		{
			get { return tbTitle.Text; }
			set { tbTitle.Text = value; }
		}

		public double MinValue
		{
			get { return ReadNumber(tbMinValue); }
			set { WriteNumber(tbMinValue, value); }
		}

		public double MaxValue
		{
			get { return ReadNumber(tbMaxValue); }
			set { WriteNumber(tbMaxValue, value); }
		}

		public double Interval
		{
			get { return ReadNumber(tbInterval); }
			set { WriteNumber(tbInterval, value); }
		}

		public float DivMarkerLength
		{
			get { return (float)ReadNumber(tbDivMarkerLength); }
			set { WriteNumber(tbDivMarkerLength, value); }
		}

		public float AxisLength
		{
			get { return (float)ReadNumber(tbAxisLength); }
			set { WriteNumber(tbAxisLength, value); }
		}

		public float RotationAngle
		{
			get { return (float)ReadNumber(tbRotationAngle); }
			set { WriteNumber(tbRotationAngle, value); }
		}

		public StringAlignment DivMarkerAlignment
		{
			// The cast unboxes the selected enum item; AddRow preselects index 0, so the selection
			// is not null once the form is built.
			get { return (StringAlignment)cbDivMarkerAlignment.SelectedItem; }
			set { cbDivMarkerAlignment.SelectedItem = value; }
		}

		public AxisLabelType AxisLabelType
		{
			get { return (AxisLabelType)cbAxisLabelType.SelectedItem; }
			set { cbAxisLabelType.SelectedItem = value; }
		}

		public LabelOrientation TitleLabelOrientation
		{
			get { return (LabelOrientation)cbTitleLabelOrientation.SelectedItem; }
			set { cbTitleLabelOrientation.SelectedItem = value; }
		}

		/// <summary>
		/// Parses with the current culture, so where the comma is the decimal separator "1,5" reads
		/// as 1.5. Any text that fails, including an empty field, gives NaN.
		/// </summary>
		private static double ReadNumber(TextBox box)
		{
			double value;
			if (double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				return value;
			return double.NaN;
		}

		private static void WriteNumber(TextBox box, double value)
		{
			// Matches ReadNumber: NaN becomes an empty field and any other value is written in the
			// current culture, so it parses back.
			box.Text = double.IsNaN(value) ? "" : value.ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Fills a drop-down list with every item and preselects the first, which keeps the enum
		/// getters from casting a missing selection; an empty array would make setting
		/// SelectedIndex to 0 throw.
		/// </summary>
		private ComboBox AddRow(string label, Array items)
		{
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (object item in items)
				combo.Items.Add(item);
			combo.SelectedIndex = 0;
			AddRow(label, combo);
			return combo;
		}

		private TextBox AddRow(string label)
		{
			TextBox box = new TextBox();
			AddRow(label, box);
			return box;
		}

		/// <summary>
		/// The table has two columns and controls flow into it in order, so each call fills one
		/// row: the caption on the left, the control filling the right cell.
		/// </summary>
		private void AddRow(string label, Control control)
		{
			Label caption = new Label();
			caption.Text = label;
			caption.AutoSize = true;
			caption.Anchor = AnchorStyles.Left;
			control.Dock = DockStyle.Fill;
			table.Controls.Add(caption);
			table.Controls.Add(control);
		}

		/// <summary>
		/// table is created and given its two columns before the AddRow calls that fill it; the
		/// order of those calls is the order of the rows on screen.
		/// </summary>
		private void InitializeComponent()
		{
			this.table = new System.Windows.Forms.TableLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// table
			// 
			this.table.ColumnCount = 2;
			this.table.Location = new System.Drawing.Point(8, 8);
			this.table.Name = "table";
			this.table.Size = new System.Drawing.Size(320, 290);
			this.tbTitle = AddRow("Title");
			this.tbMinValue = AddRow("Min value");
			this.tbMaxValue = AddRow("Max value");
			this.tbInterval = AddRow("Interval");
			this.tbDivMarkerLength = AddRow("Division marker length");
			this.tbAxisLength = AddRow("Axis length");
			this.cbDivMarkerAlignment = AddRow("Division marker alignment", Enum.GetValues(typeof(StringAlignment)));
			this.cbAxisLabelType = AddRow("Label type", Enum.GetValues(typeof(AxisLabelType)));
			this.cbTitleLabelOrientation = AddRow("Title orientation", Enum.GetValues(typeof(LabelOrientation)));
			this.tbRotationAngle = AddRow("Label rotation angle");
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(172, 306);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(253, 306);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// AxisSettings
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 337);
			this.Controls.Add(this.table);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AxisSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Axis Settings";
			this.ResumeLayout(false);
		}
	}
}
