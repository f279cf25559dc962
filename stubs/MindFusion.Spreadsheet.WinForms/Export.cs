// Stand-in for the component library's printing and exporters. Printing pages through each visible
// sheet's used area, down and then across; PNG export paints the sheet; HTML/MHTML write plain
// tables. PLAIN: the PDF is one page holding a picture of the painted sheet (xlsx and ods are in Office.cs).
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

	/// <summary>Prints the used area of each visible sheet on as many pages as it takes, down and then across, each with a header line.</summary>
	public class WorkbookPrinter : IWorkbookPrinter
	{
		public string DocumentName { get; set; }

		/// <summary>%D date, %W workbook (document) name, %P page number, %S sheet name.</summary>
		public string HeaderFormat { get; set; }

		PrintDocument Create(Workbook workbook)
		{
			var doc = new PrintDocument { DocumentName = DocumentName ?? "Workbook" };
			var sheets = workbook.Worksheets.Where(w => w.Visible).ToList();
			int page = 0, index = 0, col = 0, row = 0;
			doc.BeginPrint += (s, e) => page = index = col = row = 0;
			doc.PrintPage += (s, e) =>
			{
				var sheet = sheets[index];
				page++;
				string header = (HeaderFormat ?? "").Replace("%D", DateTime.Now.ToShortDateString()).Replace("%W", doc.DocumentName)
					.Replace("%P", page.ToString()).Replace("%S", sheet.Name);
				var m = e.MarginBounds;
				// Mono's printer Graphics places text in points whatever the page unit: print in points, scaled to hundredths of an inch
				if (!doc.PrintController.IsPreview)
				{
					e.Graphics.PageUnit = GraphicsUnit.Point;
					e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
				}
				using (var font = new Font(FontFamily.GenericSansSerif, 9))
					e.Graphics.DrawString(header, font, Brushes.Black, m.Left, m.Top - 40);
				using (var view = new WorkbookView { Workbook = workbook, ShowTabs = false, ShowFormulaBar = false, Size = m.Size })
				{
					view.ActiveWorksheet = sheet;
					view.State.ScrollCol = col;
					view.State.ScrollRow = row;
					view.PaintSheet(e.Graphics, m);
					// the next page: further rows of these columns, then the next columns from the top, then the next sheet
					var next = view.PageEnd();
					var used = sheet.UsedRect;
					if (next.Y <= used.B) row = next.Y;
					else
					{
						row = 0;
						if (next.X <= used.R) col = next.X;
						else { col = 0; index++; }
					}
				}
				e.HasMorePages = index < sheets.Count;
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
			using (var bmp = Render(sheet))
				bmp.Save(fileName, ImageFormat.Png);
		}

		/// <summary>The picture of the sheet's used area.</summary>
		internal Bitmap Render(Worksheet sheet)
		{
			var used = sheet.UsedRect;
			float z = EnableZoom ? sheet.Zoom / 100f : 1;
			int w = (int)((sheet.Columns.Offset(used.R + 1) + 50) * z), h = (int)((sheet.Rows.Offset(used.B + 1) + 25) * z);
			var bmp = new Bitmap(Math.Min(w, 8000), Math.Min(h, 8000));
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
			}
			return bmp;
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

	/// <summary>PLAIN: a one-page PDF holding a JPEG picture of the sheet as painted (see ImageExporter); no text layer.</summary>
	public class PdfExporter
	{
		public void Export(Worksheet sheet, string fileName)
		{
			byte[] jpeg;
			int w, h;
			using (var bmp = new ImageExporter { EnableZoom = true }.Render(sheet))
			using (var ms = new MemoryStream())
			{
				w = bmp.Width;
				h = bmp.Height;
				bmp.Save(ms, ImageFormat.Jpeg);
				jpeg = ms.ToArray();
			}
			// page in points at 96 dpi
			string pw = (w * 0.75).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), ph = (h * 0.75).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
			string content = "q " + pw + " 0 0 " + ph + " 0 0 cm /Im0 Do Q";
			var objects = new[] {
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pw + " " + ph + "] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>",
				null,
				"<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream" };
			var latin = Encoding.GetEncoding("ISO-8859-1");
			using (var file = File.Create(fileName))
			{
				var offsets = new long[objects.Length];
				Action<string> write = t => { var b = latin.GetBytes(t); file.Write(b, 0, b.Length); };
				write("%PDF-1.4\n");
				for (int i = 0; i < objects.Length; i++)
				{
					offsets[i] = file.Position;
					write((i + 1) + " 0 obj\n");
					if (objects[i] != null) write(objects[i]);
					else
					{
						write("<< /Type /XObject /Subtype /Image /Width " + w + " /Height " + h + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
						file.Write(jpeg, 0, jpeg.Length);
						write("\nendstream");
					}
					write("\nendobj\n");
				}
				long xref = file.Position;
				write("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
				foreach (var o in offsets) write(o.ToString("D10") + " 00000 n \n");
				write("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			}
		}
	}
}
