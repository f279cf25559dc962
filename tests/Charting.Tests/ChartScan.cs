// Test helper for the charting program tests: a form's designer fields, and what a chart's HitTest
// finds across its surface.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;

namespace MindFusion.Tests
{
	public static class ChartScan
	{
		/// <summary>A field of a form, by name (designer fields are private).</summary>
		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
		}

		/// <summary>Every object HitTest finds, scanning the chart in steps, with the first point where
		/// each was found; objects are told apart by their type, series and index.</summary>
		public static Dictionary<string, KeyValuePair<object, System.Drawing.Point>> Hits(ChartBase chart, int step = 3)
		{
			var found = new Dictionary<string, KeyValuePair<object, System.Drawing.Point>>();
			for (int y = 0; y < chart.Height; y += step)
				for (int x = 0; x < chart.Width; x += step)
				{
					object hit = chart.HitTest(x, y);
					if (hit == null)
						continue;
					var t = hit.GetType();
					string key = t.Name + ":" + (t.GetProperty("Series") != null ? t.GetProperty("Series").GetValue(hit, null) + ":" : "")
						+ t.GetProperty("Index").GetValue(hit, null);
					if (!found.ContainsKey(key))
						found[key] = new KeyValuePair<object, System.Drawing.Point>(hit, new System.Drawing.Point(x, y));
				}
			return found;
		}
	}
}
