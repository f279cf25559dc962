// Part of the stand-in for the component library's charting assembly: turns a painted chart into an
// enhanced metafile. Plain: libgdiplus plays back EMF polygons but neither recorded drawing nor bitmaps,
// so the picture is written as filled rectangles, one per run of equal pixels in a row, grouped by colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MindFusion.Charting.WinForms
{
	internal static class EmfPicture
	{
		public static Metafile FromBitmap(Bitmap bmp)
		{
			int w = bmp.Width, h = bmp.Height;
			var runs = new Dictionary<int, List<short>>();
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; )
				{
					int c = bmp.GetPixel(x, y).ToArgb();
					int x1 = x;
					while (x < w && bmp.GetPixel(x, y).ToArgb() == c)
						x++;
					if ((c >> 24) == 0)
						continue;
					List<short> list;
					if (!runs.TryGetValue(c, out list))
						runs[c] = list = new List<short>();
					list.Add((short)x1); list.Add((short)y); list.Add((short)x); list.Add((short)(y + 1));
				}
			}

			var ms = new MemoryStream();
			var bw = new BinaryWriter(ms);
			// EMR_HEADER: bounds in pixels, frame in 0.01 mm at 96 dpi.
			bw.Write(1); bw.Write(88);
			bw.Write(0); bw.Write(0); bw.Write(w - 1); bw.Write(h - 1);
			bw.Write(0); bw.Write(0); bw.Write(w * 2540 / 96); bw.Write(h * 2540 / 96);
			bw.Write(0x464D4520); bw.Write(0x10000); bw.Write(0); bw.Write(0);
			bw.Write((short)3); bw.Write((short)0);
			bw.Write(0); bw.Write(0); bw.Write(0);
			bw.Write(1024); bw.Write(768); bw.Write(271); bw.Write(203);
			// EMR_CREATEPEN (PS_NULL) and EMR_SELECTOBJECT: the rectangles get no outline.
			bw.Write(38); bw.Write(28); bw.Write(2); bw.Write(5); bw.Write(0); bw.Write(0); bw.Write(0);
			bw.Write(37); bw.Write(12); bw.Write(2);
			int records = 4;
			foreach (var pair in runs)
			{
				int c = pair.Key;
				List<short> r = pair.Value;
				int n = r.Count / 4;
				// EMR_CREATEBRUSHINDIRECT, EMR_SELECTOBJECT, EMR_POLYPOLYGON16, EMR_DELETEOBJECT
				bw.Write(39); bw.Write(24); bw.Write(1); bw.Write(0);
				bw.Write((c >> 16 & 0xFF) | (c & 0xFF00) | (c & 0xFF) << 16); bw.Write(0);
				bw.Write(37); bw.Write(12); bw.Write(1);
				bw.Write(91); bw.Write(32 + n * 20);
				bw.Write(0); bw.Write(0); bw.Write(w - 1); bw.Write(h - 1);
				bw.Write(n); bw.Write(n * 4);
				for (int i = 0; i < n; i++)
					bw.Write(4);
				for (int i = 0; i < r.Count; i += 4)
				{
					short x0 = r[i], y0 = r[i + 1], x1 = r[i + 2], y1 = r[i + 3];
					bw.Write(x0); bw.Write(y0); bw.Write(x1); bw.Write(y0);
					bw.Write(x1); bw.Write(y1); bw.Write(x0); bw.Write(y1);
				}
				bw.Write(40); bw.Write(12); bw.Write(1);
				records += 4;
			}
			// EMR_EOF
			bw.Write(14); bw.Write(20); bw.Write(0); bw.Write(16); bw.Write(20);
			bw.Flush();
			ms.Position = 48; bw.Write((int)ms.Length); bw.Write(records);
			ms.Position = 0;
			return new Metafile(ms);
		}
	}
}
