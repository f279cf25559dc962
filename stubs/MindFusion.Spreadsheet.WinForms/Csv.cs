// Stand-in for the component library's CSV import and export dialogs (plain, written from the
// callers): RFC 4180 style fields with a chosen separator; numbers are read back as numbers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MindFusion.Spreadsheet.WinForms.StandardForms;

namespace MindFusion.Spreadsheet.WinForms
{
	public class CsvImportForm : StandardForm
	{
		internal static readonly string[] SeparatorNames = { "Comma", "Semicolon", "Tab", "Space" };
		internal static readonly char[] Separators = { ',', ';', '\t', ' ' };
		readonly string fileName;
		readonly ComboBox separator;
		readonly NumericUpDown startRow;

		public CsvImportForm(Workbook workbook, string fileName) : base("Import CSV")
		{
			this.fileName = fileName;
			separator = AddChoice("Separator", SeparatorNames, "Comma");
			startRow = AddNumber("Start at row", 1, 1, 1000000);
		}

		internal char Separator { get { return Separators[separator.SelectedIndex]; } }

		/// <summary>Reads the file into the sheet from A1 (skipping lines before the start row).</summary>
		public void Import(Worksheet sheet)
		{
			var rows = Read(File.ReadAllText(fileName), Separator).Skip((int)startRow.Value - 1).ToList();
			using (sheet.Workbook.StartChangeOperation(sheet))
				for (int r = 0; r < rows.Count && r < Worksheet.MaxRows; r++)
					for (int c = 0; c < rows[r].Count && c < Worksheet.MaxColumns; c++)
					{
						double d;
						string s = rows[r][c];
						sheet.Cells[c, r].Data = s.Length == 0 ? null : double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (object)s;
					}
		}

		internal static IEnumerable<List<string>> Read(string text, char sep)
		{
			var row = new List<string>();
			var field = new StringBuilder();
			bool quoted = false, any = false;
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				any = true;
				if (quoted)
				{
					if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
					else if (ch == '"') quoted = false;
					else field.Append(ch);
				}
				else if (ch == '"') quoted = true;
				else if (ch == sep) { row.Add(field.ToString()); field.Clear(); }
				else if (ch == '\n' || ch == '\r')
				{
					if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
					row.Add(field.ToString());
					field.Clear();
					yield return row;
					row = new List<string>();
					any = false;
				}
				else field.Append(ch);
			}
			if (any) { row.Add(field.ToString()); yield return row; }
		}
	}

	public class CsvExportForm : StandardForm
	{
		readonly string fileName;
		readonly ComboBox separator;

		public CsvExportForm(Workbook workbook, string fileName) : base("Export CSV")
		{
			this.fileName = fileName;
			separator = AddChoice("Separator", CsvImportForm.SeparatorNames, "Comma");
		}

		internal char Separator { get { return CsvImportForm.Separators[separator.SelectedIndex]; } }

		/// <summary>Writes the used area of the sheet as shown (formulas as their values).</summary>
		public void Export(Worksheet sheet)
		{
			var used = sheet.UsedRect;
			var text = new StringBuilder();
			char sep = Separator;
			for (int r = 0; r <= used.B; r++)
			{
				for (int c = 0; c <= used.R; c++)
				{
					if (c > 0) text.Append(sep);
					var cell = sheet.GetCell(c, r, false);
					var v = cell != null ? cell.Value : null;
					string s = v is double ? ((double)v).ToString("R", CultureInfo.InvariantCulture) : cell != null ? cell.Text : "";
					if (s.IndexOfAny(new[] { sep, '"', '\r', '\n' }) >= 0) s = "\"" + s.Replace("\"", "\"\"") + "\"";
					text.Append(s);
				}
				text.Append("\r\n");
			}
			File.WriteAllText(fileName, text.ToString());
		}
	}
}
