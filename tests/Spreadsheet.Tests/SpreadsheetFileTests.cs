/*
 * File-menu scenarios: new, save and open, close, import, export, language choice, print preview
 * and printing, exit, and commands that fail. Message boxes and file dialogs are answered in order
 * through Answering, with handlers such as Click, Pick, Fill and the local Says, and files go to
 * paths built by Temp. Several tests reload the sample workbook so that later checks of sheet
 * names, C3's 55 and the drawing count start from known content.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MindFusion.Tests
{
	public partial class SpreadsheetJobsTests
	{
		[Fact]
		public void NewAsksThenStartsAThreeSheetWorkbook()
		{
			Demo(() =>
			{
				// Answering No to the prompt keeps the four-sheet sample; Yes on the second prompt
				// gives three empty sheets and no undo history.
				Answering(() => Item("newToolStripButton").PerformClick(), MessageBoxForm, Click("No"));
				Assert.Equal(4, Book.Worksheets.Count);
				Answering(() => Key(Keys.Control | Keys.N), MessageBoxForm, Click("Yes"));
				Assert.Equal(new[] { "Sheet1", "Sheet2", "Sheet3" }, Book.Worksheets.Select(w => w.Name));
				Assert.Null(Sheet.Cells["A1"].Data);
				Assert.False(Item("undoToolStripButton").Enabled);
			});
		}

		[Fact]
		public void SavingThenOpeningGivesBackTheWorkbook()
		{
			Demo(() =>
			{
				foreach (var name in new[] { "saved.mwb", "saved.xml" })
				{
					File.Delete(Temp(name));
					Answering(() => Key(Keys.Control | Keys.Shift | Keys.S), FileDialog, Pick(Temp(name)));
					Assert.EndsWith("Demo Sample - " + name, form.Text);
					Show("Welcome");
					Select("C12");
					Type("42");
					Assert.Equal("42", Value("C12"));
					var t0 = File.GetLastWriteTimeUtc(Temp(name));
					// The pause lets the clock move, so the rewrite by Ctrl+S can show a later
					// write time than the Save As did.
					System.Threading.Thread.Sleep(20);
					Key(Keys.Control | Keys.S);
					Assert.NotEqual(t0, File.GetLastWriteTimeUtc(Temp(name)));
					// Starting a new workbook before reopening makes the later checks read data
					// that came from the file.
					Answering(() => Menu("fileToolStripMenuItem", "newToolStripMenuItem"), MessageBoxForm, Click("Yes"));
					Answering(() => Item("openToolStripButton").PerformClick(), FileDialog, Pick(Temp(name)));
					Assert.Equal(new[] { "Welcome", "Formula Examples", "Objects", "Support" }, Book.Worksheets.Select(w => w.Name));
					Assert.Equal("42", Value("C12"));
					Assert.EndsWith("Demo Sample - " + name, form.Text);
					Show("Formula Examples");
					Assert.Equal("55", Value("C3"));
					Show("Objects");
					Assert.Equal(5, Sheet.Drawing.Count());
				}
			});
		}

		[Fact]
		public void ClosingHidesTheWorkbookMenusUntilANewOne()
		{
			Demo(() =>
			{
				// After Close there is no workbook, Save is disabled and the workbook menus are
				// unavailable; New brings back all six menus and Save.
				Menu("fileToolStripMenuItem", "closeToolStripMenuItem");
				Assert.Null(view.Workbook);
				Assert.False(Item("saveToolStripMenuItem").Enabled);
				Assert.All(new[] { "editToolStripMenuItem", "dataToolStripMenuItem", "windowToolStripMenuItem" }, m => Assert.False(Item(m).Available));
				Menu("fileToolStripMenuItem", "newToolStripMenuItem");
				Assert.Equal(3, Book.Worksheets.Count);
				Assert.All(new[] { "editToolStripMenuItem", "insertToolStripMenuItem", "formatToolStripMenuItem", "viewToolStripMenuItem", "dataToolStripMenuItem", "windowToolStripMenuItem" },
					m => Assert.True(Item(m).Available, m));
				Assert.True(Item("saveToolStripMenuItem").Enabled);
			});
		}
	
		[Fact]
		public void ImportsCsvXlsxAndOdsIntoANewWorkbook()
		{
			Demo(() =>
			{
				// The first data field is quoted because it holds the separator, so it must import
				// as the single cell "a;b".
				System.IO.File.WriteAllText(Temp("in.csv"), "Name;Amount\r\n\"a;b\";12.5\r\n");
				File.Delete(Temp("named.mwb"));
				// Saving under a name first shows that the import opens as a new Untitled workbook
				// rather than under that name.
				Answering(() => Menu("fileToolStripMenuItem", "saveAsToolStripMenuItem"), FileDialog, Pick(Temp("named.mwb")));
				Answering(() => Menu("fileToolStripMenuItem", "importToolStripMenuItem"), FileDialog, Pick(Temp("in.csv")), "CsvImportForm", Fill("Separator", "Semicolon"));
				Assert.Equal(new[] { "Sheet1", "Sheet2", "Sheet3" }, Book.Worksheets.Select(w => w.Name));
				Assert.Equal(new[] { "Name", "Amount", "a;b", "12.5" }, new[] { "A1", "B1", "A2", "B2" }.Select(Value));
				Assert.EndsWith("Demo Sample - Untitled", form.Text);
				foreach (var ext in new[] { ".xlsx", ".ods" })
				{
					// Each pass reloads the sample so that both formats export the same workbook.
					Answering(() => Menu("helpToolStripMenuItem", "sampleWorkbookToolStripMenuItem"), MessageBoxForm, Click("Yes"));
					File.Delete(Temp("book" + ext));
					Answering(() => Menu("fileToolStripMenuItem", "exportToolStripMenuItem"), FileDialog, Pick(Temp("book" + ext)));
					Answering(() => Menu("fileToolStripMenuItem", "importToolStripMenuItem"), FileDialog, Pick(Temp("book" + ext)));
					Assert.Equal(new[] { "Welcome", "Formula Examples", "Objects", "Support" }, Book.Worksheets.Select(w => w.Name));
					Show("Formula Examples");
					Assert.Equal("55", Value("C3"));
					Assert.Equal("Formula", Value("D2"));
					// The xlsx round trip keeps the formula text in Data, while ods gives the
					// number 55.0; the cast gives both branches the type object.
					Assert.Equal(ext == ".xlsx" ? "=SUM(A3:B12)" : (object)55.0, Sheet.Cells["C3"].Data);
				}
			});
		}

		[Fact]
		public void ExportsTheSheetAsPngPdfCsvAndTheWorkbookAsHtml()
		{
			Demo(() =>
			{
				Show("Formula Examples");
				foreach (var ext in new[] { ".png", ".pdf", ".csv", ".xhtml", ".mhtml" })
				{
					File.Delete(Temp("out" + ext));
					if (ext == ".csv")
						Answering(() => Menu("fileToolStripMenuItem", "exportToolStripMenuItem"), FileDialog, Pick(Temp("out" + ext)), "CsvExportForm", Fill("Separator", "Tab"));
					else
						Answering(() => Menu("fileToolStripMenuItem", "exportToolStripMenuItem"), FileDialog, Pick(Temp("out" + ext)));
				}
				using (var png = new System.Drawing.Bitmap(Temp("out.png")))
				{
					Assert.True(png.Width > 400 && png.Height > 400);
					// Reads the ten pixels just above the bottom edge at mid width and expects a
					// red channel below 100 in at least one of them.
					Assert.Contains(Enumerable.Range(1, 10), d => png.GetPixel(png.Width / 2, png.Height - d).R < 100); // the last row's bottom border
				}
				Assert.StartsWith("%PDF-1.4", File.ReadAllText(Temp("out.pdf")));
				var csv = File.ReadAllLines(Temp("out.csv"));
				Assert.StartsWith("1\tOne\t55\t=SUM(A3:B12)\tReturns the sum", csv[2]);
				Assert.Contains("<h2>Objects</h2>", File.ReadAllText(Temp("out.xhtml")));
				Assert.Contains("multipart/related", File.ReadAllText(Temp("out.mhtml")));
			});
		}

		[Fact]
		public void LanguageLoadsTheLocalizationFileOrAsksForIt()
		{
			string folder = Path.Combine(Application.StartupPath, "Localization");
			Demo(() =>
			{
				System.IO.File.WriteAllText(Temp("Localization.XX.xml"), "<localization/>");
				// For German the demo first shows a message box and, after OK, a file dialog; the
				// picked path becomes LocalizationFile.
				Answering(() => Menu("fileToolStripMenuItem", "localizeToolStripMenuItem", "germanToolStripMenuItem"), MessageBoxForm, Click("OK"), FileDialog, Pick(Temp("Localization.XX.xml")));
				Assert.Equal(Temp("Localization.XX.xml"), Book.LocalizationFile);
			});
			// With Localization.FR.xml under the startup folder, French loads it without any
			// dialog; finally removes the folder even when an assertion fails.
			try
			{
				Directory.CreateDirectory(folder);
				System.IO.File.WriteAllText(Path.Combine(folder, "Localization.FR.xml"), "<localization/>");
				Demo(() =>
				{
					Menu("fileToolStripMenuItem", "localizeToolStripMenuItem", "frenchToolStripMenuItem");
					Assert.Equal(Path.Combine(folder, "Localization.FR.xml"), Book.LocalizationFile);
				});
			}
			finally { Directory.Delete(folder, true); }
		}

		[Fact]
		public void PreviewsAndPrintsTheWorkbook()
		{
			Demo(() =>
			{
				// The preview dialog must hold exactly one PrintPreviewControl before it is
				// closed.
				Answering(() => Item("printPreviewToolStripButton").PerformClick(), "PrintPreviewDialog", (Action<Form>)(f =>
				{
					Ui.Pump(300);
					Assert.Single(All(f).OfType<PrintPreviewControl>());
					f.Close();
				}));
				Sheet.Cells["M2"].Data = "Beyond";
				int before = Ui.PrintedJobs();
				// Taking the start one second early lets PDFs written within that second still
				// count.
				var since = DateTime.Now.AddSeconds(-1);
				Key(Keys.Control | Keys.P);
				Assert.Equal(before + 1, Ui.PrintedJobs());
				// cups-pdf writes the pages into ~/PDF: they hold right-aligned text such as C4's average; Sheet1's column M comes on a later page
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), text = "";
				// Polls up to 150 times with 200 ms pauses, about 30 seconds, until the extracted
				// text contains "Beyond".
				for (int i = 0; i < 150 && !text.Contains("Beyond"); i++, System.Threading.Thread.Sleep(200))
					if (Directory.Exists(folder))
						text = string.Concat(Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= since).Select(f =>
						{
							// pdftotext with "-" as its output writes the text to standard output,
							// which is then read whole.
							var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + f + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
							return p.StandardOutput.ReadToEnd();
						}));
				Assert.Contains("5.5", text);
				// pdftotext separates pages with form feeds, so "Beyond" from M2 must appear on a
				// page after the first and be absent from the first.
				Assert.Contains(text.Split('\f').Skip(1), p => p.Contains("Beyond"));
				Assert.DoesNotContain("Beyond", text.Split('\f')[0]);
			});
		}

		[Fact]
		public void ExitClosesTheDemo()
		{
			Demo(() =>
			{
				Key(Keys.Control | Keys.Q);
				Ui.Pump(100);
				Assert.True(form.IsDisposed || !form.Visible);
			});
		}

		/// <summary>
		/// Returns a dialog handler that requires the given text among the dialog's texts and then
		/// presses OK.
		/// </summary>
		static Action<Form> Says(string text)
		{
			return f =>
			{
				Assert.Contains(text, Texts(f));
				Press(f, "OK");
			};
		}

		/// <summary>
		/// Each failure shows its message box and must leave the workbook, the files and the toggle
		/// states as they were.
		/// </summary>
		[Fact]
		public void FailuresAreShownAndChangeNothing()
		{
			Demo(() =>
			{
				File.WriteAllText(Temp("broken.xml"), "<not-a-workbook/>");
				File.WriteAllText(Temp("broken.xlsx"), "not a zip");
				Answering(() => Menu("fileToolStripMenuItem", "openToolStripMenuItem"), FileDialog, Pick(Temp("broken.xml")), MessageBoxForm, Says("Load failed."));
				// Save after a failed load asks for a name rather than overwriting the file that failed.
				Answering(() => Key(Keys.Control | Keys.S), FileDialog, Click("Cancel"));
				Assert.Equal("<not-a-workbook/>", File.ReadAllText(Temp("broken.xml")));
				Answering(() => Menu("fileToolStripMenuItem", "importToolStripMenuItem"), FileDialog, Pick(Temp("broken.xlsx")), MessageBoxForm, Says("Import failed."));
				Answering(() => Menu("helpToolStripMenuItem", "sampleWorkbookToolStripMenuItem"), MessageBoxForm, Click("Yes"));
				Select("B4:B6");
				Answering(() => Item("mergeToolStripButton").PerformClick(), MessageBoxForm, Says("Cells could not be merged."));
				// Neither the merge button nor the merge menu item may stay checked after the
				// failed merge.
				Assert.False(Checked("mergeToolStripButton") || Checked("formatMergeCellsToolStripMenuItem"));
				Assert.False(Sheet.Cells["B4"].IsMerged);
				Select("C12");
				Answering(() => Menu("dataToolStripMenuItem", "filterParentToolStripMenuItem", "filterToolStripMenuItem"), MessageBoxForm, Says("Unable to apply autofiltering"));
				Assert.False(Sheet.AutoFilterMode);
				// The value placed at index 1048575 is what an inserted row would push off the
				// sheet, as the expected message states, so the insert must fail and the value
				// must stay.
				Sheet.Cells[0, 1048575].Data = "last";
				Answering(() => Menu("insertToolStripMenuItem", "rowsToolStripMenuItem"), MessageBoxForm, Says("Cannot shift non-empty cells off the worksheet."));
				Assert.Equal("last", Sheet.Cells[0, 1048575].Data);
				Assert.Equal("Overlapping Pictures:", Book.Worksheets["Objects"].Cells["A1"].Data);
			});
		}
}
}
