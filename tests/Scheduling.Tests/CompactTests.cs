// 019 Scheduling Compact demo: its menus, driven the way a click would (PerformClick, Popup),
// and a double-click on the calendar.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling.Compact;
using MindFusion.Scheduling.Compact.Samples.CS.Demo;
using Xunit;

namespace MindFusion.Tests
{
	public class CompactTests
	{
		const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Reads a private instance field; a missing name makes GetValue throw.
		/// </summary>
		static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Hidden).GetValue(o); }

		/// <summary>
		/// Raises OnPopup as opening the menu would, and the menu's checks are read only after it.
		/// </summary>
		static void Popup(MenuItem menu) { typeof(MenuItem).GetMethod("OnPopup", Hidden).Invoke(menu, new object[] { EventArgs.Empty }); }

		/// <summary>
		/// Raises the double-click directly with a click count of 2 at the given client point.
		/// </summary>
		static void DoubleClick(Calendar calendar, int x, int y)
		{
			typeof(Control).GetMethod("OnMouseDoubleClick", Hidden).Invoke(calendar,
				new object[] { new MouseEventArgs(MouseButtons.Left, 2, x, y, 0) });
		}

		static MainForm Open()
		{
			var form = new MainForm();
			form.Show();
			// Pumping lets the form's startup messages run before a test uses it.
			Ui.Pump();
			return form;
		}

		[Fact]
		public void ViewMenuSwitchesViewAndChecksIt()
		{
			Ui.Run(() =>
			{
				using (var form = Open())
				{
					var calendar = Get<Calendar>(form, "_calendar");
					var menus = new[] { "_menuMonth", "_menuMonthRange", "_menuList", "_menuWeekRange", "_menuTimetable" };
					var views = new[] { CalendarView.Month, CalendarView.MonthRange, CalendarView.List, CalendarView.WeekRange, CalendarView.Timetable };
					for (int i = menus.Length - 1; i >= 0; i--)
					{
						Get<MenuItem>(form, menus[i]).PerformClick();
						Ui.Pump(20);
						Assert.Equal(views[i], calendar.CurrentView);
						// Popup is raised before the checks are read, so only the clicked entry
						// should be checked.
						Popup(Get<MenuItem>(form, "_menuView"));
						for (int j = 0; j < menus.Length; j++)
							Assert.Equal(i == j, Get<MenuItem>(form, menus[j]).Checked);
					}
				}
			});
		}

		[Fact]
		public void ThemeMenuRestylesAndChecksIt()
		{
			Ui.Run(() =>
			{
				using (var form = Open())
				{
					var calendar = Get<Calendar>(form, "_calendar");
					// The theme starts as LightBrown, and the order 0, 2, 1 moves away from it and
					// returns to it last.
					Assert.Equal(ThemeType.LightBrown, calendar.Theme);
					var menus = new[] { "_menuLightBlue", "_menuLightBrown", "_menuStandard" };
					var themes = new[] { ThemeType.LightBlue, ThemeType.LightBrown, ThemeType.Standard };
					foreach (int i in new[] { 0, 2, 1 })
					{
						Get<MenuItem>(form, menus[i]).PerformClick();
						Assert.Equal(themes[i], calendar.Theme);
						Popup(Get<MenuItem>(form, "_menuTheme"));
						for (int j = 0; j < menus.Length; j++)
							Assert.Equal(i == j, Get<MenuItem>(form, menus[j]).Checked);
					}
				}
			});
		}

		[Fact]
		public void NewItemGetsTheDescription()
		{
			Ui.Run(() =>
			{
				using (var form = Open())
				{
					var calendar = Get<Calendar>(form, "_calendar");
					// One double-click in the middle of the calendar creates exactly one item,
					// carrying a fixed description.
					DoubleClick(calendar, calendar.Width / 2, calendar.Height / 2);
					Assert.Equal("This is an item!", Assert.Single(calendar.Schedule.Items).DescriptionText);
				}
			});
		}

		[Fact]
		public void SaveThenLoadInANewWindowBringsTheItemsBack()
		{
			// A fresh temp folder is used because the save lands in the working directory as
			// schedule.save.
			string dir = Path.Combine(Path.GetTempPath(), "compact-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string cwd = Environment.CurrentDirectory;
			try
			{
				// The working directory is changed for the whole process before the forms run.
				Environment.CurrentDirectory = dir;
				Ui.Run(() =>
				{
					Item[] saved;
					using (var form = Open())
					{
						var calendar = Get<Calendar>(form, "_calendar");
						Get<MenuItem>(form, "_menuTimetable").PerformClick();
						DoubleClick(calendar, calendar.Width / 2, calendar.Height / 2);
						// A second double-click near the right edge, a quarter of the way down,
						// makes the second item.
						DoubleClick(calendar, calendar.Width - 5, calendar.Height / 4);
						// The items are copied out before the form is disposed.
						saved = calendar.Schedule.Items.ToArray();
						Get<MenuItem>(form, "_menuSave").PerformClick();
					}
					Assert.True(File.Exists(Path.Combine(dir, "schedule.save")));
					using (var form = Open())
					{
						var calendar = Get<Calendar>(form, "_calendar");
						// The new window starts empty, so any items it shows afterward come from
						// the file.
						Assert.Empty(calendar.Schedule.Items);
						Get<MenuItem>(form, "_menuLoad").PerformClick();
						Assert.Equal(2, calendar.Schedule.Items.Count);
						for (int i = 0; i < 2; i++)
						{
							// The items load back in their saved order, with the same times.
							Assert.Equal(saved[i].StartTime, calendar.Schedule.Items[i].StartTime);
							Assert.Equal(saved[i].EndTime, calendar.Schedule.Items[i].EndTime);
							Assert.Equal("This is an item!", calendar.Schedule.Items[i].DescriptionText);
						}
					}
				});
			}
			finally
			{
				// The working directory is restored before its folder is deleted, so the folder is
				// not the current directory during the delete.
				Environment.CurrentDirectory = cwd;
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			Ui.Run(() =>
			{
				// No using block here, because Exit is expected to dispose the form.
				var form = Open();
				Get<MenuItem>(form, "_menuExit").PerformClick();
				Ui.Pump();
				Assert.True(form.IsDisposed);
			});
		}
	}
}
