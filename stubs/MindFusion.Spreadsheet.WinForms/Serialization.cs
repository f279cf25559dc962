// Stand-in for the component library's workbook files (plain, written from the callers): the
// stand-in's own XML form of sheets (cells, styles, merges, sizes, links, comments, conditional
// formats, pictures, charts); SaveToFile writes the same XML gzip-compressed. Undo snapshots use it too.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using MindFusion.Spreadsheet.Charts;

namespace MindFusion.Spreadsheet
{
	public partial class Workbook
	{
		public void SaveToXml(string fileName) { Serializer.Save(this).Save(fileName); }

		public void LoadFromXml(string fileName) { Serializer.Load(this, XDocument.Load(fileName)); }

		public void SaveToFile(string fileName)
		{
			using (var file = File.Create(fileName))
			using (var zip = new GZipStream(file, CompressionMode.Compress))
				Serializer.Save(this).Save(zip);
		}

		public void LoadFromFile(string fileName)
		{
			using (var file = File.OpenRead(fileName))
			{
				bool zipped = file.ReadByte() == 0x1f;
				file.Position = 0;
				using (var s = zipped ? (Stream)new GZipStream(file, CompressionMode.Decompress) : file)
					Serializer.Load(this, XDocument.Load(s));
			}
		}
	}

	internal static class Serializer
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		static readonly Type[] enums = { typeof(HorizontalAlignment), typeof(VerticalAlignment), typeof(DashStyle), typeof(ValidationType),
			typeof(HyperlinkType), typeof(ObjectAnchor), typeof(ChartType), typeof(PlotBy), typeof(ComparisonOperator), typeof(ConditionalFormatType) };
		static readonly ConditionalWeakTable<Bitmap, string> pictures = new ConditionalWeakTable<Bitmap, string>();

		internal static string Enc(object v)
		{
			if (v == null) return "n:";
			if (v is string) return "s:" + v;
			if (v is double) return "d:" + ((double)v).ToString("R", inv);
			if (v is int) return "i:" + ((int)v).ToString(inv);
			if (v is bool) return "b:" + v;
			if (v is DateTime) return "t:" + ((DateTime)v).ToString("o", inv);
			if (v is Color) return "c:" + ((Color)v).ToArgb().ToString("X8", inv);
			if (v is Measure) return "m:" + ((Measure)v).ToInvariant();
			if (v is MindFusion.Drawing.Brush) return "r:" + v;
			if (v is Enum) return "e:" + v.GetType().Name + ":" + v;
			return "s:" + Convert.ToString(v, inv);
		}

		internal static object Dec(string s)
		{
			if (s == null || s.Length < 2) return null;
			string b = s.Substring(2);
			switch (s[0])
			{
				case 's': return b;
				case 'd': return double.Parse(b, inv);
				case 'i': return int.Parse(b, inv);
				case 'b': return bool.Parse(b);
				case 't': return DateTime.Parse(b, inv, DateTimeStyles.RoundtripKind);
				case 'c': return Color.FromArgb(int.Parse(b, NumberStyles.HexNumber, inv));
				case 'm': return Measure.ParseInvariant(b);
				case 'r': return MindFusion.Drawing.Brush.Parse(b);
				case 'e':
					int i = b.IndexOf(':');
					return Enum.Parse(enums.First(t => t.Name == b.Substring(0, i)), b.Substring(i + 1));
				default: return null;
			}
		}

		static IEnumerable<XElement> Styles(Dictionary<string, object> bag)
		{
			return bag == null ? Enumerable.Empty<XElement>() : bag.Select(kv => new XElement("st", new XAttribute("k", kv.Key), new XAttribute("v", Enc(kv.Value))));
		}

		static Dictionary<string, object> ReadStyles(XElement e, Dictionary<string, object> into = null)
		{
			var st = e.Elements("st").ToList();
			if (st.Count == 0) return into;
			into = into ?? new Dictionary<string, object>();
			foreach (var x in st) into[(string)x.Attribute("k")] = Dec((string)x.Attribute("v"));
			return into;
		}

		static XAttribute[] Rect(CellRect r) { return new[] { new XAttribute("l", r.L), new XAttribute("t", r.T), new XAttribute("r", r.R), new XAttribute("b", r.B) }; }

		static CellRect ReadRect(XElement e) { return new CellRect((int)e.Attribute("l"), (int)e.Attribute("t"), (int)e.Attribute("r"), (int)e.Attribute("b")); }

		static XAttribute[] Obj(InteractiveObject o)
		{
			return new[] { new XAttribute("ls", Enc(o.LineStyle)), new XAttribute("lw", Enc(o.LineSize)), new XAttribute("lc", Enc(o.LineColor)),
				new XAttribute("anchor", o.Anchor), new XAttribute("x", Enc(o.HorizontalOffset)), new XAttribute("y", Enc(o.VerticalOffset)),
				new XAttribute("col", o.FromColumn), new XAttribute("row", o.FromRow) };
		}

		static void ReadObj(XElement e, InteractiveObject o)
		{
			o.LineStyle = (DashStyle?)Dec((string)e.Attribute("ls"));
			o.LineSize = (Measure)Dec((string)e.Attribute("lw"));
			o.LineColor = (Color?)Dec((string)e.Attribute("lc"));
			o.Anchor = (ObjectAnchor)Enum.Parse(typeof(ObjectAnchor), (string)e.Attribute("anchor"));
			o.HorizontalOffset = (Measure)Dec((string)e.Attribute("x"));
			o.VerticalOffset = (Measure)Dec((string)e.Attribute("y"));
			o.FromColumn = (int)e.Attribute("col");
			o.FromRow = (int)e.Attribute("row");
		}

		static string Png(Bitmap bmp)
		{
			return pictures.GetValue(bmp, b =>
			{
				using (var ms = new MemoryStream())
				{
					b.Save(ms, ImageFormat.Png);
					return Convert.ToBase64String(ms.ToArray());
				}
			});
		}

		internal static XElement SaveSheet(Worksheet s)
		{
			var e = new XElement("sheet", new XAttribute("name", s.Name), new XAttribute("visible", s.Visible), new XAttribute("zoom", s.Zoom),
				new XAttribute("frozenRows", s.FrozenRowCount), new XAttribute("frozenCols", s.FrozenColumnCount),
				new XAttribute("rowHeight", Enc(s.DefaultRowHeight)), new XAttribute("colWidth", Enc(s.DefaultColumnWidth)),
				new XAttribute("autoFilter", s.AutoFilterMode));
			if (s.AutoFilter.Range != null) e.Add(new XElement("filter", Rect(s.AutoFilter.Range.rect)));
			foreach (var h in new HeaderCollection[] { s.Columns, s.Rows })
				foreach (var kv in h.data.OrderBy(kv => kv.Key))
					e.Add(new XElement("h", new XAttribute("col", h.columns), new XAttribute("i", kv.Key), new XAttribute("size", Enc(kv.Value.Size)),
						new XAttribute("hidden", kv.Value.Hidden), new XAttribute("pb", kv.Value.PageBreak), new XAttribute("ol", Enc(kv.Value.Outline))));
			foreach (var c in s.cells.Values.OrderBy(c => c.Row).ThenBy(c => c.Column))
			{
				if (c.data == null && c.style == null && c.hyperlink == null && c.annotation == null) continue;
				var x = new XElement("c", new XAttribute("c", c.Column), new XAttribute("r", c.Row), new XAttribute("v", Enc(c.data)), Styles(c.style));
				var l = c.hyperlink;
				if (l != null)
					x.Add(new XElement("link", new XAttribute("type", l.Type), new XAttribute("target", l.Target ?? ""),
						new XAttribute("sub", l.SubTarget ?? ""), new XAttribute("tip", l.ToolTip ?? "")));
				var a = c.annotation;
				if (a != null)
					x.Add(new XElement("note", new XAttribute("text", a.Text ?? ""), new XAttribute("show", a.ShowAlways),
						new XAttribute("w", Enc(a.CellAnnotation.Width)), new XAttribute("h", Enc(a.CellAnnotation.Height)),
						new XAttribute("back", Enc(a.CellAnnotation.BackColor)), Obj(a.CellAnnotation)));
				e.Add(x);
			}
			foreach (var layer in s.layers) e.Add(new XElement("layer", Rect(layer.Rect), Styles(layer.Values)));
			foreach (var m in s.merges) e.Add(new XElement("merge", Rect(m)));
			foreach (var cf in s.conditionalFormats)
				e.Add(new XElement("cf", Rect(cf.Rect), new XAttribute("op", cf.Operator), new XAttribute("v1", cf.Value1 ?? ""),
					new XAttribute("v2", cf.Value2 ?? ""), Styles(cf.Bag)));
			foreach (var o in s.Drawing.items)
			{
				var p = o as Picture;
				if (p != null)
					e.Add(new XElement("pic", Obj(p), new XAttribute("img", p.Source != null ? Png(p.Source) : "")));
				var ch = o as Chart;
				if (ch != null)
					e.Add(new XElement("chart", Obj(ch), new XAttribute("src", ch.DataSource ?? ""), new XAttribute("plot", ch.PlotBy),
						new XAttribute("type", ch.Type), new XAttribute("w", Enc(ch.Width)), new XAttribute("h", Enc(ch.Height)),
						new XAttribute("title", ch.Title ?? ""), new XAttribute("font", Enc(ch.FontSize)), new XAttribute("fill", Enc(ch.Fill)),
						new XAttribute("ymin", Enc(ch.YAxisSettings.Minimum)), new XAttribute("ymax", Enc(ch.YAxisSettings.Maximum)),
						new XAttribute("major", Enc(ch.YAxisSettings.MajorUnit)), new XAttribute("minor", Enc(ch.YAxisSettings.MinorUnit)),
						new XAttribute("grid", ch.YAxisSettings.ShowMajorGridLines), new XAttribute("ticks", ch.YAxisSettings.ShowMinorTicks),
						ch.Series.Select(x => new XElement("series", new XAttribute("name", x.Name ?? ""), new XAttribute("fill", Enc(x.Fill))))));
			}
			return e;
		}

		/// <summary>Replaces the content of <paramref name="s"/> by the saved one (the sheet object stays).</summary>
		internal static void LoadSheet(Worksheet s, XElement e)
		{
			s.BeginInit();
			s.cells.Clear();
			s.layers.Clear();
			s.merges.Clear();
			s.conditionalFormats.Clear();
			s.Columns.data.Clear();
			s.Rows.data.Clear();
			s.Drawing.items.Clear();
			s.Name = (string)e.Attribute("name");
			s.Visible = (bool)e.Attribute("visible");
			s.Zoom = (int)e.Attribute("zoom");
			s.FrozenRowCount = (int)e.Attribute("frozenRows");
			s.FrozenColumnCount = (int)e.Attribute("frozenCols");
			s.DefaultRowHeight = (Measure)Dec((string)e.Attribute("rowHeight"));
			s.DefaultColumnWidth = (Measure)Dec((string)e.Attribute("colWidth"));
			var f = e.Element("filter");
			s.AutoFilter.Range = f != null ? new CellRange(s, ReadRect(f)) : null;
			s.AutoFilterMode = (bool)e.Attribute("autoFilter");
			foreach (var x in e.Elements("h"))
				((bool)x.Attribute("col") ? (HeaderCollection)s.Columns : s.Rows).data[(int)x.Attribute("i")] = new HeaderData
				{
					Size = (Measure)Dec((string)x.Attribute("size")), Hidden = (bool)x.Attribute("hidden"),
					PageBreak = (bool)x.Attribute("pb"), Outline = (int?)Dec((string)x.Attribute("ol"))
				};
			foreach (var x in e.Elements("c"))
			{
				var c = s.GetCell((int)x.Attribute("c"), (int)x.Attribute("r"), true);
				c.data = Dec((string)x.Attribute("v"));
				c.style = ReadStyles(x);
				var l = x.Element("link");
				if (l != null)
				{
					c.SetHyperlink((HyperlinkType)Enum.Parse(typeof(HyperlinkType), (string)l.Attribute("type")), (string)l.Attribute("target"), (string)l.Attribute("sub"));
					c.hyperlink.ToolTip = (string)l.Attribute("tip");
				}
				var n = x.Element("note");
				if (n != null)
				{
					c.SetAnnotation((string)n.Attribute("text"));
					c.annotation.ShowAlways = (bool)n.Attribute("show");
					var box = c.annotation.CellAnnotation;
					box.Width = (Measure)Dec((string)n.Attribute("w"));
					box.Height = (Measure)Dec((string)n.Attribute("h"));
					box.BackColor = (Color?)Dec((string)n.Attribute("back"));
					ReadObj(n, box);
				}
			}
			foreach (var x in e.Elements("layer"))
			{
				var layer = new StyleLayer { Rect = ReadRect(x) };
				ReadStyles(x, layer.Values);
				s.layers.Add(layer);
			}
			foreach (var x in e.Elements("merge")) s.merges.Add(ReadRect(x));
			foreach (var x in e.Elements("cf"))
			{
				var cf = new ConditionalFormat(ReadRect(x))
				{
					Operator = (ComparisonOperator)Enum.Parse(typeof(ComparisonOperator), (string)x.Attribute("op")),
					Value1 = (string)x.Attribute("v1"), Value2 = (string)x.Attribute("v2")
				};
				ReadStyles(x, cf.Bag);
				s.conditionalFormats.Add(cf);
			}
			foreach (var x in e.Elements())
			{
				if (x.Name == "pic")
				{
					var p = new Picture(s);
					string img = (string)x.Attribute("img");
					if (img.Length > 0) p.Source = new Bitmap(new MemoryStream(Convert.FromBase64String(img)));
					ReadObj(x, p);
					s.Drawing.items.Add(p);
				}
				else if (x.Name == "chart")
				{
					var ch = new Chart(s);
					ReadObj(x, ch);
					ch.SetDataSource((string)x.Attribute("src"), (PlotBy)Enum.Parse(typeof(PlotBy), (string)x.Attribute("plot")), false, false);
					ch.Type = (ChartType)Enum.Parse(typeof(ChartType), (string)x.Attribute("type"));
					ch.Width = (Measure)Dec((string)x.Attribute("w"));
					ch.Height = (Measure)Dec((string)x.Attribute("h"));
					ch.Title = (string)x.Attribute("title");
					ch.FontSize = (double)Dec((string)x.Attribute("font"));
					ch.Fill = (MindFusion.Drawing.Brush)Dec((string)x.Attribute("fill"));
					var y = ch.YAxisSettings;
					y.Minimum = (double?)Dec((string)x.Attribute("ymin"));
					y.Maximum = (double?)Dec((string)x.Attribute("ymax"));
					y.MajorUnit = (double?)Dec((string)x.Attribute("major"));
					y.MinorUnit = (double?)Dec((string)x.Attribute("minor"));
					y.ShowMajorGridLines = (bool)x.Attribute("grid");
					y.ShowMinorTicks = (bool)x.Attribute("ticks");
					int i = 0;
					foreach (var sx in x.Elements("series").Take(ch.Series.Count))
					{
						ch.Series[i].Name = (string)sx.Attribute("name");
						ch.Series[i++].Fill = (MindFusion.Drawing.Brush)Dec((string)sx.Attribute("fill"));
					}
					s.Drawing.items.Add(ch);
				}
			}
			s.EndInit();
		}

		internal static XDocument Save(Workbook wb)
		{
			return new XDocument(new XElement("workbook", new XAttribute("locale", wb.Locale.Name),
				wb.NamedRanges.Select(n => new XElement("name", new XAttribute("n", n.Name), new XAttribute("range", n.Range ?? ""))),
				wb.Worksheets.Select(SaveSheet)));
		}

		internal static void Load(Workbook wb, XDocument doc)
		{
			var root = doc.Root;
			if (root == null || root.Name != "workbook") throw new InvalidDataException("Not a workbook file.");
			bool undo = wb.UndoEnabled;
			wb.UndoEnabled = false;
			wb.Locale = CultureInfo.GetCultureInfo((string)root.Attribute("locale") ?? "");
			wb.NamedRanges.Clear();
			wb.NamedRanges.AddRange(root.Elements("name").Select(x => new NamedRange((string)x.Attribute("n"), (string)x.Attribute("range"))));
			wb.Worksheets.Clear();
			foreach (var x in root.Elements("sheet"))
				LoadSheet(wb.Worksheets.Add((string)x.Attribute("name")), x);
			wb.UndoEnabled = undo;
		}
	}
}
