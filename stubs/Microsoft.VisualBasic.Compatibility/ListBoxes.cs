// Stand-in for the Visual Basic 6 compatibility library's DriveListBox and DirListBox (Mono has no
// such assembly): plain, written from the callers. The drive list shows this machine's drives (mount
// points here); the folder list shows the folders above Path and the subfolders of Path, and a
// double-click (or Enter) on one opens it: Path changes and Change is raised.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
	public class DriveListBox : ComboBox
	{
		public DriveListBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			string current = Environment.CurrentDirectory;
			string best = null;
			foreach (DriveInfo d in DriveInfo.GetDrives())
			{
				Items.Add(d.Name);
				if (current.StartsWith(d.Name, StringComparison.OrdinalIgnoreCase) && (best == null || d.Name.Length > best.Length))
					best = d.Name;
			}
			if (best != null)
				SelectedItem = best;
		}

		/// <summary>The chosen drive (its root folder).</summary>
		public string Drive
		{
			get { return SelectedItem as string ?? ""; }
		}
	}

	public class DirListBox : ListBox
	{
		/// <summary>One row: a folder, indented by its depth.</summary>
		class Entry
		{
			public string Path, Name;
			public int Depth;
			public override string ToString() { return new string(' ', 3 * Depth) + Name; }
		}

		string path;

		public DirListBox()
		{
			Fill(Environment.CurrentDirectory);
		}

		/// <summary>Raised when Path changes.</summary>
		public event EventHandler Change;

		/// <summary>The open folder; a folder that does not exist throws and leaves Path as it was.</summary>
		public string Path
		{
			get { return path; }
			set
			{
				string full = System.IO.Path.GetFullPath(value);
				if (!Directory.Exists(full))
					throw new DirectoryNotFoundException("Path not found: " + value);
				if (full == path)
					return;
				Fill(full);
				if (Change != null)
					Change(this, EventArgs.Empty);
			}
		}

		void Fill(string full)
		{
			path = full;
			var chain = new List<DirectoryInfo>();
			for (var d = new DirectoryInfo(full); d != null; d = d.Parent)
				chain.Insert(0, d);
			BeginUpdate();
			Items.Clear();
			for (int i = 0; i < chain.Count; i++)
				Items.Add(new Entry { Path = chain[i].FullName, Name = i == 0 ? chain[i].FullName : chain[i].Name, Depth = i });
			int open = Items.Count - 1;
			string[] subfolders;
			try { subfolders = Directory.GetDirectories(full); }
			catch (UnauthorizedAccessException) { subfolders = new string[0]; }
			foreach (string sub in subfolders.OrderBy(s => s, StringComparer.OrdinalIgnoreCase))
				Items.Add(new Entry { Path = sub, Name = System.IO.Path.GetFileName(sub), Depth = chain.Count });
			SelectedIndex = open;
			EndUpdate();
		}

		void Open(int index)
		{
			if (index >= 0 && index < Items.Count)
				Path = ((Entry)Items[index]).Path;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Open(IndexFromPoint(e.Location));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
				Open(SelectedIndex);
		}
	}
}
