// Stand-in for the component library's chart export: PDF (plain: one page holding the chart's
// picture as a JPEG image) and a radar chart's own XML save and load (a plain format of this
// stand-in: title, data, labels and legend). Written from the callers.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace MindFusion.Charting.WinForms
{
	public class PdfExporter
	{
		/// <summary>Writes a one-page PDF with the chart's picture.</summary>
		public void Export(ChartBase chart, string path)
		{
			int w = Math.Max(1, chart.Width), h = Math.Max(1, chart.Height);
			byte[] jpeg;
			using (var bmp = chart.PaintToBitmap())
			using (var ms = new MemoryStream())
			{
				bmp.Save(ms, ImageFormat.Jpeg);
				jpeg = ms.ToArray();
			}
			string content = string.Format(CultureInfo.InvariantCulture, "q {0} 0 0 {1} 0 0 cm /Im0 Do Q", w, h);
			var objects = new object[]
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>", w, h),
				Tuple.Create(string.Format("<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>", w, h, jpeg.Length), jpeg),
				Tuple.Create(string.Format("<< /Length {0} >>", content.Length), Encoding.ASCII.GetBytes(content)),
			};
			using (var file = File.Create(path))
			{
				Action<string> write = s => { byte[] b = Encoding.ASCII.GetBytes(s); file.Write(b, 0, b.Length); };
				write("%PDF-1.4\n");
				var offsets = new long[objects.Length];
				for (int i = 0; i < objects.Length; i++)
				{
					offsets[i] = file.Position;
					write((i + 1) + " 0 obj\n");
					var stream = objects[i] as Tuple<string, byte[]>;
					if (stream == null)
						write((string)objects[i]);
					else
					{
						write(stream.Item1 + "\nstream\n");
						file.Write(stream.Item2, 0, stream.Item2.Length);
						write("\nendstream");
					}
					write("\nendobj\n");
				}
				long xref = file.Position;
				write("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
				foreach (long o in offsets)
					write(o.ToString("D10") + " 00000 n \n");
				write("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			}
		}
	}

	public partial class RadarChart
	{
		static string Join(IList list)
		{
			if (list == null)
				return "";
			var series = list.Cast<object>().Select(o => o is IList && !(o is string)
				? string.Join(",", ((IList)o).Cast<object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))
				: Convert.ToString(o, CultureInfo.InvariantCulture));
			return string.Join(list.Cast<object>().Any(o => o is IList && !(o is string)) ? ";" : ",", series);
		}

		/// <summary>Saves the chart's title, data, labels and legend to an XML file.</summary>
		public void SaveToXml(string path)
		{
			new XElement("RadarChart",
				new XElement("TitleText", TitleText),
				new XElement("Data", Join(Data)),
				new XElement("OuterLabels", Join(OuterLabels)),
				new XElement("LegendLabels", Join(LegendLabels))).Save(path);
		}

		/// <summary>Loads what SaveToXml saved; an element that is missing leaves its property as it is.</summary>
		public void LoadFromXml(string path)
		{
			XElement root = XElement.Load(path);
			Func<string, string> text = name => root.Element(name) == null ? null : root.Element(name).Value;
			if (text("TitleText") != null) TitleText = text("TitleText");
			if (text("Data") != null) Data = new SeriesCollection(text("Data"));
			if (text("OuterLabels") != null) OuterLabels = new StringCollection(text("OuterLabels"));
			if (text("LegendLabels") != null) LegendLabels = new StringCollection(text("LegendLabels"));
			UpdateChart();
		}
	}
}
