// Stand-in for the component library's printing, exporters and importers. Printing pages through
// each visible sheet's used area; PNG export paints the sheet; HTML/MHTML write plain tables. PLAIN:
// PDF, xlsx and ods are foreign formats the stand-in does not write or read: those throw
// NotSupportedException with a message (the callers show it).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MindFusion.Spreadsheet
{
	public interface IWorkbookPrinter
	{
		void Print(Workbook workbook);
		void PrintPreview(Workbook workbook);
	}

	/// <summary>Prints the used area of each visible sheet, one sheet per page (plain), with a header line.</summary>
	public class WorkbookPrinter : IWorkbookPrinter
	{
		public string DocumentName { get; set; }

		/// <summary>%D date, %W workbook (document) name, %P page number, %S sheet name.</summary>
		public string HeaderFormat { get; set; }

		PrintDocument Create(Workbook workbook)
		{
			var doc = new PrintDocument { DocumentName = DocumentName ?? "Workbook" };
			var sheets = workbook.Worksheets.Where(w => w.Visible).ToList();
			int page = 0;
			doc.BeginPrint += (s, e) => page = 0;
			doc.PrintPage += (s, e) =>
			{
				var sheet = sheets[page++];
				string header = (HeaderFormat ?? "").Replace("%D", DateTime.Now.ToShortDateString()).Replace("%W", doc.DocumentName)
					.Replace("%P", page.ToString()).Replace("%S", sheet.Name);
				var m = e.MarginBounds;
				using (var font = new Font(FontFamily.GenericSansSerif, 9))
					e.Graphics.DrawString(header, font, Brushes.Black, m.Left, m.Top - 40);
				using (var view = new WorkbookView { Workbook = workbook, ShowTabs = false, ShowFormulaBar = false, Size = m.Size })
				{
					view.ActiveWorksheet = sheet;
					view.PaintSheet(e.Graphics, m);
				}
				e.HasMorePages = page < sheets.Count;
			};
			return doc;
		}

		public void Print(Workbook workbook)
		{
			using (var doc = Create(workbook)) doc.Print();
		}

		public void PrintPreview(Workbook workbook)
		{
			using (var doc = Create(workbook))
			using (var dlg = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
				dlg.ShowDialog();
		}
	}

	/// <summary>Saves a picture of the sheet's used area as PNG.</summary>
	public class ImageExporter
	{
		public bool EnableZoom { get; set; }

		public void Export(Worksheet sheet, string fileName)
		{
			var used = sheet.UsedRect;
			float z = EnableZoom ? sheet.Zoom / 100f : 1;
			int w = (int)((sheet.Columns.Offset(used.R + 1) + 50) * z), h = (int)((sheet.Rows.Offset(used.B + 1) + 25) * z);
			using (var bmp = new Bitmap(Math.Min(w, 8000), Math.Min(h, 8000)))
			using (var g = Graphics.FromImage(bmp))
			using (var view = new WorkbookView { Workbook = sheet.Workbook, ShowTabs = false, ShowFormulaBar = false, Size = bmp.Size })
			{
				view.ActiveWorksheet = sheet;
				int zoom = sheet.Zoom;
				if (!EnableZoom) sheet.initCount++;
				try
				{
					if (!EnableZoom) sheet.Zoom = 100;
					view.PaintSheet(g, new Rectangle(Point.Empty, bmp.Size));
				}
				finally
				{
					if (!EnableZoom) { sheet.Zoom = zoom; sheet.initCount--; }
				}
				bmp.Save(fileName, ImageFormat.Png);
			}
		}
	}

	/// <summary>Writes every visible sheet as a plain HTML table.</summary>
	public class HtmlExporter
	{
		internal static string Html(Workbook workbook)
		{
			var s = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>Workbook</title></head><body>\n");
			foreach (var sheet in workbook.Worksheets.Where(w => w.Visible))
			{
				var used = sheet.UsedRect;
				s.AppendFormat("<h2>{0}</h2>\n<table border=\"1\">\n", WebUtility.HtmlEncode(sheet.Name));
				for (int r = 0; r <= used.B; r++)
				{
					s.Append("<tr>");
					for (int c = 0; c <= used.R; c++)
					{
						var cell = sheet.GetCell(c, r, false);
						s.Append("<td>").Append(cell != null ? WebUtility.HtmlEncode(cell.Text) : "").Append("</td>");
					}
					s.Append("</tr>\n");
				}
				s.Append("</table>\n");
			}
			return s.Append("</body></html>\n").ToString();
		}

		public void Export(Workbook workbook, string fileName) { File.WriteAllText(fileName, Html(workbook)); }
	}

	/// <summary>Writes the HTML of <see cref="HtmlExporter"/> as a single-part MHTML message.</summary>
	public class MhtmlExporter
	{
		public void Export(Workbook workbook, string fileName)
		{
			File.WriteAllText(fileName, "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"part\"\r\n\r\n--part\r\n" +
				"Content-Type: text/html; charset=utf-8\r\nContent-Location: workbook.xhtml\r\n\r\n" + HtmlExporter.Html(workbook) + "\r\n--part--\r\n");
		}
	}

	public class PdfExporter
	{
		public void Export(Worksheet sheet, string fileName) { throw new NotSupportedException("PDF export is not part of this spreadsheet stand-in."); }
	}

	public class ExcelExporter
	{
		public void Export(Workbook workbook, string fileName) { throw new NotSupportedException("XLSX export is not part of this spreadsheet stand-in."); }
	}

	public class CalcExporter
	{
		public void Export(Workbook workbook, string fileName) { throw new NotSupportedException("ODS export is not part of this spreadsheet stand-in."); }
	}

	public class ExcelImporter
	{
		public void Import(string fileName, Workbook workbook) { throw new NotSupportedException("XLSX import is not part of this spreadsheet stand-in."); }
	}

	public class CalcImporter
	{
		public void Import(string fileName, Workbook workbook) { throw new NotSupportedException("ODS import is not part of this spreadsheet stand-in."); }
	}
}
