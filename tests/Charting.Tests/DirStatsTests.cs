/*
 * Builds a temporary folder holding files of 3000, 1500 and 10 bytes, then drives the DirStats
 * form as a user would: it picks the drive, double-clicks each folder name down to the folder, and
 * checks the bar chart of sizes and the pie chart of counts per extension. The folder is deleted
 * in finally whether the test passes or fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Charting.WinForms;
using Microsoft.VisualBasic.Compatibility.VB6;
using Xunit;
using DirForm = MindFusion.Charting.WinForms.Samples.CS.DirStats.MainForm;

namespace MindFusion.Tests
{
	public class DirStatsTests
	{
		/// <summary>
		/// Finds the last item whose trimmed text equals the name, scrolls it to the top so its
		/// rectangle is in view, and sends a double click 5 pixels in from its left edge, halfway
		/// down.
		/// </summary>
		static void DoubleClick(ListBox list, string name)
		{
			int i = Enumerable.Range(0, list.Items.Count).Last(k => list.Items[k].ToString().Trim() == name);
			list.TopIndex = i;
			var r = list.GetItemRectangle(i);
			Ui.Mouse(list, "MouseDoubleClick", MouseButtons.Left, r.X + 5, r.Y + r.Height / 2, 2);
		}

		[Fact]
		public void PickingADriveAndOpeningAFolderChartsItsFiles()
		{
			string folder = Path.Combine(Path.GetTempPath(), "DirStats" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(Path.Combine(folder, "a.txt"), new byte[3000]);
			File.WriteAllBytes(Path.Combine(folder, "b.txt"), new byte[1500]);
			File.WriteAllBytes(Path.Combine(folder, "c.dat"), new byte[10]);
			try
			{
				Ui.Run(() =>
				{
					var form = new DirForm();
					form.Show();
					Ui.Pump(100);
					var drives = ChartScan.Field<DriveListBox>(form, "drlbDrives");
					var folders = ChartScan.Field<DirListBox>(form, "dilbFolders");
					// Of the listed drives that prefix the folder path, the longest is taken, so a
					// more specific drive wins over a root.
					string drive = drives.Items.Cast<string>().Where(d => folder.StartsWith(d)).OrderBy(d => d.Length).Last();
					drives.SelectedItem = drive;
					// Setting SelectedItem alone does not raise SelectionChangeCommitted, so the
					// protected OnSelectionChangeCommitted is invoked as a user's pick would raise
					// it.
					typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(drives, new object[] { EventArgs.Empty });
					Assert.Equal(Path.GetFullPath(drive), folders.Path);
					Assert.Equal(form.Text, folders.Path);
					// The path below the drive is split on either separator, and each part is
					// opened in turn.
					foreach (string name in folder.Substring(drive.Length).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
						DoubleClick(folders, name);
					Assert.Equal(folder, form.Text);
					var bars = ChartScan.Field<BarChart>(form, "barChart");
					var sizes = bars.YLabels.Cast<string>().Zip(ChartBase.Series(bars.Data)[0], (n, v) => n + "=" + v).OrderBy(s => s);
					// The expected sizes match whole units of 1024 bytes with the remainder
					// dropped: 3000 gives 2, 1500 gives 1, 10 gives 0; sorting the pairs makes the
					// check independent of order.
					Assert.Equal(new[] { "a.txt=2", "b.txt=1", "c.dat=0" }, sizes.ToArray());
					var pie = ChartScan.Field<PieChart>(form, "pieChart");
					var counts = pie.OuterLabels.Cast<string>().Zip(ChartBase.Series(pie.Data)[0], (n, v) => n + "=" + v).OrderBy(s => s);
					Assert.Equal(new[] { ".dat=1", ".txt=2" }, counts.ToArray());
					Assert.Equal(new[] { "1 .dat file ", "2 .txt files " }, pie.LegendLabels.Cast<string>().OrderBy(s => s).ToArray());
					form.Close();
				});
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
