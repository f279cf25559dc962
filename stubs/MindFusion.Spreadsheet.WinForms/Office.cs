// Stand-in for the component library's xlsx and ods importers and exporters. PLAIN: cell data only
// (numbers, booleans, text; xlsx also keeps formulas, ods writes formulas as their values), one table
// per sheet; no styles, merges, sizes, comments, links or objects. The files are minimal zip packages
// that office programs open, and the importers read those and the cell data of other such files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace MindFusion.Spreadsheet
{
	internal static class Office
	{
		internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		internal static void Write(ZipArchive zip, string name, object content, bool store = false)
		{
			using (var w = new StreamWriter(zip.CreateEntry(name, store ? CompressionLevel.NoCompression : CompressionLevel.Optimal).Open()))
				w.Write(content is XDocument ? ((XDocument)content).Declaration + "\n" + ((XDocument)content).ToString(SaveOptions.DisableFormatting) : content);
		}

		internal static XDocument Read(ZipArchive zip, string name)
		{
			var e = zip.GetEntry(name);
			if (e == null) return null;
			using (var s = e.Open()) return XDocument.Load(s);
		}

		/// <summary>Rows of (column, cell) with data, in order.</summary>
		internal static IEnumerable<IGrouping<int, Cell>> Rows(Worksheet sheet)
		{
			return sheet.cells.Values.Where(c => c.Data != null).OrderBy(c => c.Row).ThenBy(c => c.Column).GroupBy(c => c.Row);
		}

		/// <summary>Clears the workbook and fills it from the given sheets with undo off, as loading does.</summary>
		internal static void Fill(Workbook workbook, IEnumerable<KeyValuePair<string, Action<Worksheet>>> sheets)
		{
			bool undo = workbook.UndoEnabled;
			workbook.UndoEnabled = false;
			workbook.Worksheets.Clear();
			foreach (var s in sheets)
			{
				var sheet = workbook.Worksheets.Add(s.Key);
				sheet.BeginInit();
				s.Value(sheet);
				sheet.EndInit();
			}
			if (workbook.Worksheets.Count == 0) workbook.Worksheets.Add("Sheet1");
			workbook.UndoEnabled = undo;
		}
	}

	public class ExcelExporter
	{
		internal static readonly XNamespace ns = "http://schemas.openxmlformats.org/spreadsheetml/2006/main", rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships",
			pkg = "http://schemas.openxmlformats.org/package/2006/relationships", ct = "http://schemas.openxmlformats.org/package/2006/content-types";

		public void Export(Workbook workbook, string fileName)
		{
			var sheets = workbook.Worksheets.ToList();
			using (var zip = new ZipArchive(File.Create(fileName), ZipArchiveMode.Create))
			{
				Office.Write(zip, "[Content_Types].xml", new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement(ct + "Types",
					new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
					new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
					new XElement(ct + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")),
					sheets.Select((s, i) => new XElement(ct + "Override", new XAttribute("PartName", "/xl/worksheets/sheet" + (i + 1) + ".xml"),
						new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"))))));
				Office.Write(zip, "_rels/.rels", new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement(pkg + "Relationships",
					new XElement(pkg + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Target", "xl/workbook.xml"),
						new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument")))));
				Office.Write(zip, "xl/workbook.xml", new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement(ns + "workbook",
					new XAttribute(XNamespace.Xmlns + "r", rel.NamespaceName), new XElement(ns + "sheets", sheets.Select((s, i) => new XElement(ns + "sheet",
						new XAttribute("name", s.Name), new XAttribute("sheetId", i + 1), new XAttribute(rel + "id", "rId" + (i + 1)),
						s.Visible ? null : new XAttribute("state", "hidden")))))));
				Office.Write(zip, "xl/_rels/workbook.xml.rels", new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement(pkg + "Relationships",
					sheets.Select((s, i) => new XElement(pkg + "Relationship", new XAttribute("Id", "rId" + (i + 1)), new XAttribute("Target", "worksheets/sheet" + (i + 1) + ".xml"),
						new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet"))))));
				for (int i = 0; i < sheets.Count; i++)
					Office.Write(zip, "xl/worksheets/sheet" + (i + 1) + ".xml", new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement(ns + "worksheet",
						new XElement(ns + "sheetData", Office.Rows(sheets[i]).Select(r => new XElement(ns + "row", new XAttribute("r", r.Key + 1), r.Select(CellXml)))))));
			}
		}

		static XElement CellXml(Cell c)
		{
			var e = new XElement(ns + "c", new XAttribute("r", c.ToString()));
			var text = c.Data as string;
			var v = c.Value;
			if (text != null && text.StartsWith("=") && text.Length > 1)
				e.Add(new XElement(ns + "f", text.Substring(1)));
			if (v is double || v is int) e.Add(new XElement(ns + "v", Convert.ToDouble(v).ToString("R", Office.Inv)));
			else if (v is bool) e.Add(new XAttribute("t", "b"), new XElement(ns + "v", (bool)v ? 1 : 0));
			else if (e.HasElements) e.Add(new XAttribute("t", "str"), new XElement(ns + "v", c.Text));
			else e.Add(new XAttribute("t", "inlineStr"), new XElement(ns + "is", new XElement(ns + "t", text != null && text.StartsWith("'") ? text.Substring(1) : c.Text)));
			return e;
		}
	}

	public class ExcelImporter
	{
		public void Import(string fileName, Workbook workbook)
		{
			XNamespace ns = ExcelExporter.ns, rel = ExcelExporter.rel, pkg = ExcelExporter.pkg;
			using (var zip = ZipFile.OpenRead(fileName))
			{
				var book = Office.Read(zip, "xl/workbook.xml");
				if (book == null) throw new InvalidDataException("Not an xlsx workbook.");
				var rels = Office.Read(zip, "xl/_rels/workbook.xml.rels").Root.Elements(pkg + "Relationship").ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target"));
				var sst = Office.Read(zip, "xl/sharedStrings.xml");
				var strings = sst == null ? new List<string>() : sst.Root.Elements(ns + "si").Select(si => string.Concat(si.Descendants(ns + "t").Select(t => t.Value))).ToList();
				Office.Fill(workbook, book.Root.Element(ns + "sheets").Elements(ns + "sheet").Select(s => new KeyValuePair<string, Action<Worksheet>>((string)s.Attribute("name"), sheet =>
				{
					string target = rels[(string)s.Attribute(rel + "id")].TrimStart('/');
					var xml = Office.Read(zip, target.StartsWith("xl/") ? target : "xl/" + target);
					sheet.Visible = (string)s.Attribute("state") == null;
					foreach (var c in xml.Descendants(ns + "c"))
					{
						int col, row;
						if (!Address.TryCell((string)c.Attribute("r"), out col, out row)) continue;
						string t = (string)c.Attribute("t"), v = (string)c.Element(ns + "v"), f = (string)c.Element(ns + "f");
						object data = f != null && f.Length > 0 ? "=" + f
							: t == "s" ? strings[int.Parse(v, Office.Inv)]
							: t == "inlineStr" ? string.Concat(c.Descendants(ns + "t").Select(x => x.Value))
							: t == "b" ? (object)(v == "1")
							: t == "str" || t == "e" ? v
							: v != null ? (object)double.Parse(v, Office.Inv) : null;
						if (data != null) sheet.Cells[col, row].Data = data;
					}
				})).ToList());
			}
		}
	}

	public class CalcExporter
	{
		internal static readonly XNamespace office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0", table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0",
			text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0", manifest = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";
		const string mime = "application/vnd.oasis.opendocument.spreadsheet";

		public void Export(Workbook workbook, string fileName)
		{
			using (var zip = new ZipArchive(File.Create(fileName), ZipArchiveMode.Create))
			{
				Office.Write(zip, "mimetype", mime, true);
				Office.Write(zip, "META-INF/manifest.xml", new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement(manifest + "manifest",
					new XAttribute(XNamespace.Xmlns + "manifest", manifest.NamespaceName), new XAttribute(manifest + "version", "1.2"),
					new XElement(manifest + "file-entry", new XAttribute(manifest + "full-path", "/"), new XAttribute(manifest + "media-type", mime)),
					new XElement(manifest + "file-entry", new XAttribute(manifest + "full-path", "content.xml"), new XAttribute(manifest + "media-type", "text/xml")))));
				Office.Write(zip, "content.xml", new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement(office + "document-content",
					new XAttribute(XNamespace.Xmlns + "office", office.NamespaceName), new XAttribute(XNamespace.Xmlns + "table", table.NamespaceName),
					new XAttribute(XNamespace.Xmlns + "text", text.NamespaceName), new XAttribute(office + "version", "1.2"),
					new XElement(office + "body", new XElement(office + "spreadsheet", workbook.Worksheets.Select(Table))))));
			}
		}

		static XElement Table(Worksheet sheet)
		{
			var t = new XElement(table + "table", new XAttribute(table + "name", sheet.Name));
			int next = 0;
			foreach (var r in Office.Rows(sheet))
			{
				if (r.Key > next) t.Add(new XElement(table + "table-row", new XAttribute(table + "number-rows-repeated", r.Key - next), new XElement(table + "table-cell")));
				var row = new XElement(table + "table-row");
				int col = 0;
				foreach (var c in r)
				{
					if (c.Column > col) row.Add(new XElement(table + "table-cell", new XAttribute(table + "number-columns-repeated", c.Column - col)));
					var v = c.Value;
					row.Add(new XElement(table + "table-cell",
						v is double || v is int ? new[] { new XAttribute(office + "value-type", "float"), new XAttribute(office + "value", Convert.ToDouble(v).ToString("R", Office.Inv)) }
						: v is bool ? new[] { new XAttribute(office + "value-type", "boolean"), new XAttribute(office + "boolean-value", (bool)v ? "true" : "false") }
						: new[] { new XAttribute(office + "value-type", "string") },
						new XElement(text + "p", c.Text)));
					col = c.Column + 1;
				}
				t.Add(row);
				next = r.Key + 1;
			}
			return t;
		}
	}

	public class CalcImporter
	{
		public void Import(string fileName, Workbook workbook)
		{
			XNamespace office = CalcExporter.office, table = CalcExporter.table, text = CalcExporter.text;
			using (var zip = ZipFile.OpenRead(fileName))
			{
				var content = Office.Read(zip, "content.xml");
				if (content == null) throw new InvalidDataException("Not an ods spreadsheet.");
				Office.Fill(workbook, content.Descendants(table + "table").Select(t => new KeyValuePair<string, Action<Worksheet>>((string)t.Attribute(table + "name"), sheet =>
				{
					int row = 0;
					foreach (var r in t.Descendants(table + "table-row"))
					{
						int col = 0;
						foreach (var c in r.Elements().Where(e => e.Name == table + "table-cell" || e.Name == table + "covered-table-cell"))
						{
							string type = (string)c.Attribute(office + "value-type");
							object data = type == "float" || type == "percentage" || type == "currency" ? (object)double.Parse((string)c.Attribute(office + "value"), Office.Inv)
								: type == "boolean" ? (object)((string)c.Attribute(office + "boolean-value") == "true")
								: type != null ? string.Join("\n", c.Elements(text + "p").Select(p => p.Value)) : null;
							if (data != null && col < Worksheet.MaxColumns && row < Worksheet.MaxRows) sheet.Cells[col, row].Data = data;
							col += (int?)c.Attribute(table + "number-columns-repeated") ?? 1;
						}
						row += (int?)r.Attribute(table + "number-rows-repeated") ?? 1;
					}
				})).ToList());
			}
		}
	}
}
