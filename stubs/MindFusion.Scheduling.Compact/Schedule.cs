// Stand-in for the component library's compact Schedule, Item and ItemEventArgs, plain, written
// from the callers: the schedule holds items and saves them to a file in its own plain format
// (one line per item: start, end and description, tab-separated) and loads them back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MindFusion.Scheduling.Compact
{
	public class Item
	{
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public string DescriptionText { get; set; }
	}

	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(Item item) { Item = item; }

		public Item Item { get; private set; }
	}

	public class Schedule
	{
		public List<Item> Items { get; } = new List<Item>();

		public void SaveTo(string path)
		{
			using (var writer = new StreamWriter(path))
				foreach (Item item in Items)
					writer.WriteLine(item.StartTime.ToString("o", CultureInfo.InvariantCulture) + "\t" +
						item.EndTime.ToString("o", CultureInfo.InvariantCulture) + "\t" +
						Uri.EscapeDataString(item.DescriptionText ?? ""));
		}

		public void LoadFrom(string path)
		{
			var loaded = new List<Item>();
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Split('\t');
				if (f.Length < 3)
					continue;
				loaded.Add(new Item
				{
					StartTime = DateTime.Parse(f[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					EndTime = DateTime.Parse(f[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					DescriptionText = Uri.UnescapeDataString(f[2])
				});
			}
			Items.Clear();
			Items.AddRange(loaded);
		}
	}
}
