// Stand-in for the component library's standard dialogs (plain, written from the callers): each is a
// modal form of labelled fields above OK and Cancel, giving back what its caller reads. The chart
// dialog edits the data range, plot direction, type and title only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Spreadsheet.Charts;
using MindFusion.Spreadsheet.WinForms.StandardForms;

namespace MindFusion.Spreadsheet.WinForms.StandardForms
{
	/// <summary>Base of the stand-in's dialogs: a table of labelled fields above OK and Cancel.</summary>
	public class StandardForm : Form
	{
		readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
		protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true, WrapContents = false };

		protected StandardForm(string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Padding = new Padding(8);
			var ok = new Button { Text = "OK" };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			ok.Click += (s, e) =>
			{
				// Mono's NumericUpDown can keep its old value after one typed edit: take the typed numbers.
				foreach (var number in table.Controls.OfType<NumericUpDown>())
				{
					decimal typed;
					if (decimal.TryParse(number.Text, out typed)) number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, typed));
				}
				if (Accept()) DialogResult = DialogResult.OK;
			};
			Buttons.Controls.AddRange(new Control[] { cancel, ok });
			Controls.Add(table);
			Controls.Add(Buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>Makes the dialog as wide as its row of buttons, which Mono leaves out of its size.</summary>
		protected override void OnLoad(EventArgs e)
		{
			table.MinimumSize = new Size(Buttons.PreferredSize.Width, 0);
			base.OnLoad(e);
		}

		/// <summary>Checks the fields when OK is pressed; false keeps the dialog open.</summary>
		protected virtual bool Accept() { return true; }

		protected bool Fail(string message)
		{
			MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		protected T Add<T>(string label, T control) where T : Control
		{
			if (!(control is CheckBox) && !(control is Button)) control.Width = 220;
			table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			table.Controls.Add(control);
			return control;
		}

		protected TextBox AddText(string label, string value) { return Add(label, new TextBox { Text = value ?? "" }); }

		protected CheckBox AddCheck(string text, bool value) { return Add("", new CheckBox { Text = text, Checked = value, AutoSize = true }); }

		protected ComboBox AddChoice<T>(string label, IEnumerable<T> items, T selected)
		{
			var box = Add(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			foreach (var i in items) box.Items.Add(i);
			box.SelectedItem = selected;
			if (box.SelectedIndex < 0 && box.Items.Count > 0) box.SelectedIndex = 0;
			return box;
		}

		protected NumericUpDown AddNumber(string label, decimal value, decimal min, decimal max, int decimals = 0)
		{
			return Add(label, new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Value = Math.Max(min, Math.Min(max, value)) });
		}

		protected ListBox AddList<T>(string label, IEnumerable<T> items)
		{
			var list = Add(label, new ListBox { Height = 120, SelectionMode = SelectionMode.MultiExtended });
			foreach (var i in items) list.Items.Add(i);
			return list;
		}

		protected Button AddButton(string text, EventHandler click)
		{
			var b = new Button { Text = text, AutoSize = true };
			b.Click += click;
			Buttons.Controls.Add(b);
			return b;
		}

		protected static T[] Values<T>() { return Enum.GetNames(typeof(T)).Select(n => (T)Enum.Parse(typeof(T), n)).Distinct().ToArray(); }
	}
}

namespace MindFusion.Spreadsheet.WinForms
{
	/// <summary>Shared limits of the stand-in's sheets.</summary>
	public static class Spreadsheet
	{
		public const int ColumnCount = 1024, RowCount = 1048576;
	}

	public enum CellsFormResult { CellsShiftedLeft, CellsShiftedUp, CellsShiftedRight, CellsShiftedDown, EntireRow, EntireColumn }

	public enum InsertWorksheetPosition { AfterCurrent, BeforeCurrent, SelectedIndex }

	public class FillSeriesForm : StandardForm
	{
		readonly ComboBox direction, type, date;
		readonly NumericUpDown step;
		readonly TextBox stop;
		readonly CheckBox trend;

		public FillSeriesForm(Workbook workbook, CellRange range) : base("Series")
		{
			direction = AddChoice("Series in", Values<FillDirection>(), range != null && range.Right > range.Left ? FillDirection.Right : FillDirection.Down);
			type = AddChoice("Type", Values<FillType>(), FillType.LinearSeries);
			date = AddChoice("Date unit", Values<FillDate>(), FillDate.Day);
			step = AddNumber("Step value", 1, -1000000, 1000000, 2);
			stop = AddText("Stop value", "");
			trend = AddCheck("Trend", false);
		}

		public FillDirection FillDirection { get { return (FillDirection)direction.SelectedItem; } }
		public FillType FillType { get { return (FillType)type.SelectedItem; } }
		public FillDate FillDate { get { return (FillDate)date.SelectedItem; } }
		public double FillStep { get { return (double)step.Value; } }
		public double? FillStop { get { double d; return double.TryParse(stop.Text, out d) ? d : (double?)null; } }
		public bool FillTrend { get { return trend.Checked; } }
	}

	public class DeleteCellsForm : StandardForm
	{
		readonly ComboBox result;

		public DeleteCellsForm(Workbook workbook) : base("Delete")
		{
			result = AddChoice("Delete", new[] { CellsFormResult.CellsShiftedLeft, CellsFormResult.CellsShiftedUp, CellsFormResult.EntireRow, CellsFormResult.EntireColumn }, CellsFormResult.CellsShiftedLeft);
		}

		public CellsFormResult Result { get { return (CellsFormResult)result.SelectedItem; } }
	}

	public class InsertCellsForm : StandardForm
	{
		readonly ComboBox result;

		public InsertCellsForm(Workbook workbook) : base("Insert")
		{
			result = AddChoice("Insert", new[] { CellsFormResult.CellsShiftedRight, CellsFormResult.CellsShiftedDown, CellsFormResult.EntireRow, CellsFormResult.EntireColumn }, CellsFormResult.CellsShiftedDown);
		}

		public CellsFormResult Result { get { return (CellsFormResult)result.SelectedItem; } }
	}

	public class InsertWorksheetForm : StandardForm
	{
		readonly ComboBox position;
		readonly NumericUpDown index, count;
		readonly TextBox name;
		readonly Workbook workbook;

		public InsertWorksheetForm(Workbook workbook) : base("Insert Worksheet")
		{
			this.workbook = workbook;
			position = AddChoice("Position", Values<InsertWorksheetPosition>(), InsertWorksheetPosition.AfterCurrent);
			index = AddNumber("Index", workbook.Worksheets.Count, 0, workbook.Worksheets.Count);
			count = AddNumber("Number of sheets", 1, 1, 50);
			name = AddText("Name", workbook.Worksheets.NextSheetName());
		}

		protected override bool Accept()
		{
			if (count.Value == 1 && (name.Text.Trim().Length == 0 || workbook.Worksheets[name.Text] != null))
				return Fail("Enter a name that no other sheet has.");
			return true;
		}

		public InsertWorksheetPosition Position { get { return (InsertWorksheetPosition)position.SelectedItem; } }
		public int Index { get { return (int)index.Value; } }
		public int NumberOfSheets { get { return (int)count.Value; } }
		public string SheetName { get { return name.Text.Trim(); } }
	}

	/// <summary>Finds text in cells (from the current cell on, row by row, over one or all sheets) and replaces it.</summary>
	public class FindReplaceForm : StandardForm
	{
		readonly Workbook workbook;
		readonly TextBox find, replace;
		readonly CheckBox matchCase, allSheets;

		public FindReplaceForm(Workbook workbook, Cell cell) : base("Find and Replace")
		{
			this.workbook = workbook;
			CurrentCell = cell;
			find = AddText("Find what", "");
			replace = AddText("Replace with", "");
			matchCase = AddCheck("Match case", false);
			allSheets = AddCheck("All sheets", false);
			AddButton("Replace All", (s, e) => ReplaceAll());
			AddButton("Replace", (s, e) => ReplaceOne());
			AddButton("Find Next", (s, e) => FindNext());
		}

		public event EventHandler<CellEventArgs> CellFound;

		public event EventHandler<CellEventArgs> CellActivated;

		public Cell CurrentCell { get; set; }

		StringComparison Comparison { get { return matchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; } }

		bool Matches(Cell c) { return c != null && find.Text.Length > 0 && c.Text.IndexOf(find.Text, Comparison) >= 0; }

		IEnumerable<Cell> Candidates()
		{
			var start = CurrentCell != null ? CurrentCell.Worksheet : workbook.Worksheets.FirstOrDefault();
			if (start == null) return Enumerable.Empty<Cell>();
			var sheets = allSheets.Checked ? workbook.Worksheets.SkipWhile(w => w != start).Concat(workbook.Worksheets.TakeWhile(w => w != start)) : new[] { start };
			return sheets.SelectMany(w => w.cells.Values.OrderBy(c => c.Row).ThenBy(c => c.Column)).Where(Matches).ToList();
		}

		/// <summary>Raises CellFound for the next matching cell after CurrentCell.</summary>
		public Cell FindNext()
		{
			var all = Candidates().ToList();
			if (all.Count == 0) { Fail("The text was not found."); return null; }
			var cur = CurrentCell;
			var next = all.FirstOrDefault(c => cur == null || c.Worksheet != cur.Worksheet || c.Row > cur.Row || (c.Row == cur.Row && c.Column > cur.Column)) ?? all[0];
			CurrentCell = next;
			if (CellFound != null) CellFound(this, new CellEventArgs(next));
			return next;
		}

		void Replace(Cell c)
		{
			var text = c.Data as string;
			if (text == null) text = c.Text;
			// Only the first occurrence of the find text in a cell is replaced, so with find a and
			// replace b the text aa becomes ba; Excel's Replace changes every occurrence within
			// the cell.
			int i = text.IndexOf(find.Text, Comparison);
			if (i < 0) return;
			using (workbook.StartChangeOperation(c.Worksheet))
				c.Data = text.Substring(0, i) + replace.Text + text.Substring(i + find.Text.Length);
			if (CellActivated != null) CellActivated(this, new CellEventArgs(c));
		}

		void ReplaceOne()
		{
			if (Matches(CurrentCell)) Replace(CurrentCell);
			FindNext();
		}

		void ReplaceAll()
		{
			using (workbook.StartCompositeOperation())
				foreach (var c in Candidates()) Replace(c);
		}
	}

	public class DefineNamedRangeForm : StandardForm
	{
		readonly TextBox name, range;
		readonly Workbook workbook;

		public DefineNamedRangeForm(Workbook workbook, Worksheet sheet, string name, string range) : base("New Name")
		{
			this.workbook = workbook;
			this.name = AddText("Name", name);
			this.range = AddText("Refers to", range.Contains("!") || sheet == null ? range : "'" + sheet.Name + "'!" + range);
		}

		protected override bool Accept()
		{
			// The pattern also accepts names that read as cell references, such as A1 or AB12,
			// which Excel refuses as defined names.
			if (!System.Text.RegularExpressions.Regex.IsMatch(name.Text, @"^[A-Za-z_][\w\.]*$") || workbook.NamedRanges[name.Text] != null)
				return Fail("Enter a new name made of letters, digits and underscores.");
			NamedRange = new NamedRange(name.Text, range.Text);
			return true;
		}

		public NamedRange NamedRange { get; private set; }
	}

	public class ManageNamedRangesForm : StandardForm
	{
		readonly ListBox list;
		readonly TextBox name;

		public ManageNamedRangesForm(Workbook workbook, CellRange range) : base("Name Manager")
		{
			list = AddList("Names", workbook.NamedRanges.ToList());
			name = AddText("New name", "");
			AddButton("Delete", (s, e) => { foreach (var i in list.SelectedItems.Cast<object>().ToList()) list.Items.Remove(i); });
			AddButton("Add", (s, e) =>
			{
				if (name.Text.Trim().Length > 0 && range != null)
					list.Items.Add(new NamedRange(name.Text.Trim(), "'" + range.Worksheet.Name + "'!" + range));
			});
		}

		/// <summary>Makes the workbook's names those of the list.</summary>
		public void Apply(Workbook workbook)
		{
			workbook.NamedRanges.Clear();
			workbook.NamedRanges.AddRange(list.Items.Cast<NamedRange>());
		}
	}

	public class HyperlinkForm : StandardForm
	{
		static readonly HyperlinkType[] types = { HyperlinkType.Url, HyperlinkType.Email, HyperlinkType.File, HyperlinkType.Document };
		static readonly string[] names = { "Web address", "E-mail", "File", "Place in this document" };
		readonly ComboBox type;
		readonly TextBox target, subTarget, toolTip;

		public HyperlinkForm(Workbook workbook, Hyperlink link) : base("Hyperlink")
		{
			type = AddChoice("Link to", names, names[Math.Max(0, link != null ? Array.IndexOf(types, link.Type) : 0)]);
			target = AddText("Address", link != null ? link.Target : "");
			subTarget = AddText("Sub-address", link != null ? link.SubTarget : "");
			toolTip = AddText("Tooltip", link != null ? link.ToolTip : "");
		}

		public HyperlinkType Type { get { return types[type.SelectedIndex]; } }
		public string Target { get { return target.Text; } }
		public string SubTarget { get { return subTarget.Text; } }
		public string ToolTip { get { return toolTip.Text; } }
	}

	/// <summary>Plain chart dialog: data range, series direction, chart type and title of a new or given chart.</summary>
	public class ChartForm : StandardForm
	{
		Chart chart;
		readonly Worksheet sheet;
		readonly int column, row;
		readonly TextBox range, title;
		readonly ComboBox plotBy, type;

		public ChartForm(Chart chart) : this(chart.Sheet, chart.DataSource, chart.PlotBy, chart.FromColumn, chart.FromRow)
		{
			this.chart = chart;
			type.SelectedItem = chart.Type;
			title.Text = chart.Title ?? "";
		}

		public ChartForm(Worksheet sheet, string range, PlotBy plotBy, int column, int row) : base("Chart")
		{
			this.sheet = sheet;
			this.column = column;
			this.row = row;
			this.range = AddText("Data range", range);
			this.plotBy = AddChoice("Series in", Values<PlotBy>(), plotBy);
			type = AddChoice("Type", Values<ChartType>(), ChartType.Column);
			title = AddText("Title", "");
		}

		protected override bool Accept()
		{
			try { sheet.CellRanges[range.Text].ToString(); }
			catch (ArgumentException) { return Fail("Enter a cell range such as A1:B5."); }
			if (chart == null) chart = sheet.Drawing.AddChart(column, row);
			using (sheet.Workbook.StartChangeOperation(sheet))
			{
				chart.SetDataSource(range.Text, (PlotBy)plotBy.SelectedItem, false, false);
				chart.Type = (ChartType)type.SelectedItem;
				chart.Title = title.Text;
			}
			return true;
		}

		public Chart Chart { get { return chart; } }
	}

	public class FormatForm : StandardForm
	{
		static readonly Color[] colors = { Color.Black, Color.Red, Color.Green, Color.Blue, Color.Gray, Color.White };
		readonly TextBox format, font;
		readonly NumericUpDown size;
		readonly CheckBox bold, italic, underline, wrap;
		readonly ComboBox hAlign, vAlign, color;

		public FormatForm(Workbook workbook, IStyle style, CultureInfo locale) : base("Format Cells")
		{
			format = AddText("Number format", style.Format ?? "General");
			font = AddText("Font", style.FontName);
			size = AddNumber("Size", (decimal)(style.FontSize ?? 10), 1, 400, 1);
			bold = AddCheck("Bold", style.FontBold == true);
			italic = AddCheck("Italic", style.FontItalic == true);
			underline = AddCheck("Underline", style.FontUnderline == true);
			hAlign = AddChoice("Horizontal", Values<HorizontalAlignment>(), style.HorizontalAlignment ?? HorizontalAlignment.General);
			vAlign = AddChoice("Vertical", Values<VerticalAlignment>(), style.VerticalAlignment ?? VerticalAlignment.Bottom);
			wrap = AddCheck("Wrap text", style.WrapText == true);
			color = AddChoice("Text color", colors.Select(c => c.Name), (style.TextColor ?? Color.Black).Name);
		}

		public void Apply(IStyle style)
		{
			style.Format = format.Text;
			style.FontName = font.Text;
			style.FontSize = (double)size.Value;
			style.FontBold = bold.Checked;
			style.FontItalic = italic.Checked;
			style.FontUnderline = underline.Checked;
			style.HorizontalAlignment = (HorizontalAlignment)hAlign.SelectedItem;
			style.VerticalAlignment = (VerticalAlignment)vAlign.SelectedItem;
			style.WrapText = wrap.Checked;
			style.TextColor = colors[color.SelectedIndex];
		}
	}

	public class HeaderSizeForm : StandardForm
	{
		readonly TextBox size;

		public HeaderSizeForm(Workbook workbook, string title, string label, Measure size) : base(title)
		{
			this.size = AddText(label, size != null ? size.ToString() : "");
		}

		protected override bool Accept()
		{
			try { HeaderSize = new Measure(size.Text); }
			catch (FormatException) { return Fail("Enter a size such as 15pt or 20px."); }
			return true;
		}

		public Measure HeaderSize { get; private set; }
	}

	public class WorksheetRenameForm : StandardForm
	{
		readonly TextBox name;
		readonly Workbook workbook;
		readonly string old;

		public WorksheetRenameForm(Workbook workbook, string name) : base("Rename Sheet")
		{
			this.workbook = workbook;
			old = name;
			this.name = AddText("Name", name);
		}

		protected override bool Accept()
		{
			var other = workbook.Worksheets[name.Text.Trim()];
			if (name.Text.Trim().Length == 0 || (other != null && other.Name != old))
				return Fail("Enter a name that no other sheet has.");
			return true;
		}

		public string WorksheetName { get { return name.Text.Trim(); } }
	}

	public class UnhideSheetsForm : StandardForm
	{
		readonly ListBox list;

		public UnhideSheetsForm(Workbook workbook) : base("Unhide")
		{
			list = AddList("Hidden sheets", workbook.Worksheets.Where(w => !w.Visible));
			if (list.Items.Count > 0) list.SelectedIndex = 0;
		}

		public void Apply()
		{
			foreach (Worksheet w in list.SelectedItems) w.Visible = true;
		}
	}

	public class ConditionalFormatForm : StandardForm
	{
		static readonly Color[] colors = { Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Gray };
		readonly ComboBox op, color;
		readonly TextBox value1, value2;
		readonly CheckBox bold;

		public ConditionalFormatForm(Workbook workbook, IStyle style) : base("Conditional Formatting")
		{
			op = AddChoice("Cell value is", Values<ComparisonOperator>(), ComparisonOperator.GreaterThan);
			value1 = AddText("Value", "0");
			value2 = AddText("And (Between)", "");
			color = AddChoice("Text color", colors.Select(c => c.Name), "Red");
			bold = AddCheck("Bold", false);
		}

		/// <summary>Adds the condition to the cells the style belongs to.</summary>
		public void Apply(IStyle style)
		{
			var range = style as RangeStyle;
			if (range == null) return;
			var cf = range.Range.ConditionalFormats.Add(ConditionalFormatType.CellComparison, (ComparisonOperator)op.SelectedItem, value1.Text, value2.Text);
			cf.Style.TextColor = colors[color.SelectedIndex];
			if (bold.Checked) cf.Style.FontBold = true;
		}
	}

	public class SortForm : StandardForm
	{
		readonly CellRange range;
		readonly ComboBox column, order;
		readonly CheckBox matchCase;

		public SortForm(Worksheet sheet, CellRange range) : base("Sort")
		{
			this.range = range;
			column = AddChoice("Sort by column", Enumerable.Range(range.Left, Math.Min(range.Right, range.Left + 100) - range.Left + 1).Select(Address.ColumnName), Address.ColumnName(range.Left));
			order = AddChoice("Order", Values<SortOrder>(), SortOrder.Ascending);
			matchCase = AddCheck("Case sensitive", false);
		}

		public void Sort()
		{
			var options = new SortOptions { CaseSensitive = matchCase.Checked, Direction = SortDirection.Rows };
			options.Keys.Add(new SortKey(range.Left + column.SelectedIndex) { Order = (SortOrder)order.SelectedItem });
			using (range.Worksheet.Workbook.StartChangeOperation(range.Worksheet))
				range.Sort(options);
		}
	}

	public class ValidationForm : StandardForm
	{
		readonly ComboBox type;
		readonly TextBox value1, value2, error;

		public ValidationForm(Workbook workbook, Validation validation) : base("Data Validation")
		{
			type = AddChoice("Allow", Values<ValidationType>(), validation.Type);
			value1 = AddText("Minimum (or list a,b,c)", validation.Value1);
			value2 = AddText("Maximum", validation.Value2);
			error = AddText("Error message", validation.ErrorMessage);
		}

		public void Apply(Validation validation)
		{
			validation.Type = (ValidationType)type.SelectedItem;
			validation.Value1 = value1.Text;
			validation.Value2 = value2.Text;
			validation.ErrorMessage = error.Text.Length > 0 ? error.Text : null;
		}
	}

	public class GroupForm : StandardForm
	{
		readonly ComboBox what;

		public GroupForm() : this(false) { }

		public GroupForm(bool ungroup) : base(ungroup ? "Ungroup" : "Group")
		{
			what = AddChoice(ungroup ? "Ungroup" : "Group", new[] { "Rows", "Columns" }, "Rows");
		}

		public bool IsColumn { get { return what.SelectedIndex == 1; } }
	}
}
