/*
 * Hosts one Compact Calendar control in a Windows Forms window and drives it from a main menu.
 * InitializeComponent builds the File, View and Theme menus and the calendar, and the constructor
 * then sets the list and timetable options. File items save to and load from one relative file.
 * View items set the calendar's CurrentView, and Theme items apply a theme. The View and Theme
 * popup handlers place check marks by comparing each item with the calendar's current view or
 * theme.
 */
namespace MindFusion.Scheduling.Compact.Samples.CS.Demo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MainForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu _mainMenu;
        private MindFusion.Scheduling.Compact.Calendar _calendar;
        private System.Windows.Forms.MenuItem _menuFile;
        private System.Windows.Forms.MenuItem _menuView;
        private System.Windows.Forms.MenuItem _menuTheme;
        private System.Windows.Forms.MenuItem _menuLightBlue;
        private System.Windows.Forms.MenuItem _menuLightBrown;
        private System.Windows.Forms.MenuItem _menuStandard;
        private System.Windows.Forms.MenuItem _menuMonth;
        private System.Windows.Forms.MenuItem _menuMonthRange;
        private System.Windows.Forms.MenuItem _menuList;
        private System.Windows.Forms.MenuItem _menuWeekRange;
        private System.Windows.Forms.MenuItem _menuTimetable;
        private System.Windows.Forms.MenuItem _menuSave;
        private System.Windows.Forms.MenuItem _menuLoad;
        private System.Windows.Forms.MenuItem _menuExit;

        /// <summary>
        /// The designer container is disposed only when disposing is true; the base form then
        /// releases its own resources either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All menu items and the calendar are created before any wiring, because adding sub-items
        /// and subscribing handlers needs the instances to exist. Layout stays suspended until the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._mainMenu = new MainMenu();
            this._menuFile = new MenuItem();
            this._menuSave = new MenuItem();
            this._menuLoad = new MenuItem();
            this._menuExit = new MenuItem();
            this._menuView = new MenuItem();
            this._menuMonth = new MenuItem();
            this._menuMonthRange = new MenuItem();
            this._menuList = new MenuItem();
            this._menuWeekRange = new MenuItem();
            this._menuTimetable = new MenuItem();
            this._menuTheme = new MenuItem();
            this._menuLightBlue = new MenuItem();
            this._menuLightBrown = new MenuItem();
            this._menuStandard = new MenuItem();
            this._calendar = new Calendar();
            this.SuspendLayout();
            // 
            // _mainMenu
            // 
            this._mainMenu.MenuItems.Add(this._menuFile);
            this._mainMenu.MenuItems.Add(this._menuView);
            this._mainMenu.MenuItems.Add(this._menuTheme);
            // 
            // _menuFile
            // 
            this._menuFile.MenuItems.Add(this._menuSave);
            this._menuFile.MenuItems.Add(this._menuLoad);
            this._menuFile.MenuItems.Add(this._menuExit);
            this._menuFile.Text = "File";
            // 
            // _menuSave
            // 
            this._menuSave.Text = "Save";
            this._menuSave.Popup += new System.EventHandler(this._menuSave_Click);
            this._menuSave.Click += new System.EventHandler(this._menuSave_Click);
            // 
            // _menuLoad
            // 
            this._menuLoad.Text = "Load";
            this._menuLoad.Popup += new System.EventHandler(this._menuLoad_Click);
            this._menuLoad.Click += new System.EventHandler(this._menuLoad_Click);
            // 
            // _menuExit
            // 
            this._menuExit.Text = "&Exit";
            this._menuExit.Popup += new System.EventHandler(this._menuExit_Click);
            this._menuExit.Click += new System.EventHandler(this._menuExit_Click);
            // 
            // _menuView
            // 
            this._menuView.MenuItems.Add(this._menuMonth);
            this._menuView.MenuItems.Add(this._menuMonthRange);
            this._menuView.MenuItems.Add(this._menuList);
            this._menuView.MenuItems.Add(this._menuWeekRange);
            this._menuView.MenuItems.Add(this._menuTimetable);
            this._menuView.Text = "View";
            this._menuView.Popup += new System.EventHandler(this._menuView_Popup);
            this._menuView.Click += new System.EventHandler(this._menuView_Popup);
            // 
            // _menuMonth
            // 
            this._menuMonth.Text = "Single Month";
            this._menuMonth.Popup += new System.EventHandler(this._menuMonth_Click);
            this._menuMonth.Click += new System.EventHandler(this._menuMonth_Click);
            // 
            // _menuMonthRange
            // 
            this._menuMonthRange.Text = "Month Range";
            this._menuMonthRange.Popup += new System.EventHandler(this._menuMonthRange_Click);
            this._menuMonthRange.Click += new System.EventHandler(this._menuMonthRange_Click);
            // 
            // _menuList
            // 
            this._menuList.Text = "List";
            this._menuList.Popup += new System.EventHandler(this._menuList_Click);
            this._menuList.Click += new System.EventHandler(this._menuList_Click);
            // 
            // _menuWeekRange
            // 
            this._menuWeekRange.Text = "Week Range";
            this._menuWeekRange.Popup += new System.EventHandler(this._menuWeekRange_Click);
            this._menuWeekRange.Click += new System.EventHandler(this._menuWeekRange_Click);
            // 
            // _menuTimetable
            // 
            this._menuTimetable.Text = "Timetable";
            this._menuTimetable.Popup += new System.EventHandler(this._menuTimetable_Click);
            this._menuTimetable.Click += new System.EventHandler(this._menuTimetable_Click);
            // 
            // _menuTheme
            // 
            this._menuTheme.MenuItems.Add(this._menuLightBlue);
            this._menuTheme.MenuItems.Add(this._menuLightBrown);
            this._menuTheme.MenuItems.Add(this._menuStandard);
            this._menuTheme.Text = "Theme";
            this._menuTheme.Popup += new System.EventHandler(this._menuTheme_Popup);
            this._menuTheme.Click += new System.EventHandler(this._menuTheme_Popup);
            // 
            // _menuLightBlue
            // 
            this._menuLightBlue.Text = "Light Blue";
            this._menuLightBlue.Popup += new System.EventHandler(this._menuLightBlue_Click);
            this._menuLightBlue.Click += new System.EventHandler(this._menuLightBlue_Click);
            // 
            // _menuLightBrown
            // 
            this._menuLightBrown.Text = "Light Brown";
            this._menuLightBrown.Popup += new System.EventHandler(this._menuLightBrown_Click);
            this._menuLightBrown.Click += new System.EventHandler(this._menuLightBrown_Click);
            // 
            // _menuStandard
            // 
            this._menuStandard.Text = "Standard";
            this._menuStandard.Popup += new System.EventHandler(this._menuStandard_Click);
            this._menuStandard.Click += new System.EventHandler(this._menuStandard_Click);
            // 
            // _calendar
            // 
            this._calendar.CurrentTime = new System.DateTime(2008, 3, 21, 10, 22, 16, 109);
            this._calendar.Date = new System.DateTime(2008, 3, 21, 0, 0, 0, 0);
            this._calendar.EndDate = new System.DateTime(2008, 4, 20, 0, 0, 0, 0);
            this._calendar.Location = new System.Drawing.Point(0, 0);
            this._calendar.Name = "_calendar";
            this._calendar.Size = new System.Drawing.Size(240, 268);
            this._calendar.TabIndex = 0;
            this._calendar.Theme = MindFusion.Scheduling.Compact.ThemeType.LightBrown;
            this._calendar.ItemCreated += new System.EventHandler<MindFusion.Scheduling.Compact.ItemEventArgs>(this._calendar_ItemCreated);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this._calendar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this._mainMenu;
            this.Name = "MainForm";
            this.Text = "PocketPlanner Demo";
            this.ResumeLayout(false);
        }

        public MainForm()
        {
            InitializeComponent();

            // The list view shows five cells at a time.
            _calendar.ListViewSettings.VisibleCells = 5;

            // The timetable date list is rebuilt between the calendar's BeginInit and EndInit
            // calls. The rebuild replaces whatever dates it held with five consecutive days.
            _calendar.BeginInit();
            _calendar.TimetableSettings.Dates.Clear();
            for (int i = 0; i < 5; i++)
            {
                // i * TicksPerDay is i whole days, so the dates run from today (i = 0) to four
                // days ahead (i = 4). Starting on a Monday, this gives Monday through Friday.
                _calendar.TimetableSettings.Dates.Add(DateTime.Today + new TimeSpan(i * TimeSpan.TicksPerDay));
            }
            _calendar.EndInit();
        }

        private void _menuSave_Click(object sender, System.EventArgs e)
        {
            // The same relative file name is used by the load handler, so Load reads back what
            // Save wrote.
            _calendar.Schedule.SaveTo("schedule.save");
        }

        private void _menuLoad_Click(object sender, System.EventArgs e)
        {
            _calendar.Schedule.LoadFrom("schedule.save");
            // Forces a repaint so the loaded items are drawn.
            _calendar.Invalidate();
        }

        private void _menuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void _menuMonth_Click(object sender, EventArgs e)
        {
            _calendar.CurrentView = MindFusion.Scheduling.Compact.CalendarView.Month;
        }

        private void _menuMonthRange_Click(object sender, System.EventArgs e)
        {
            _calendar.CurrentView = MindFusion.Scheduling.Compact.CalendarView.MonthRange;
        }

        private void _menuList_Click(object sender, System.EventArgs e)
        {
            _calendar.CurrentView = MindFusion.Scheduling.Compact.CalendarView.List;
        }

        private void _menuWeekRange_Click(object sender, System.EventArgs e)
        {
            _calendar.CurrentView = MindFusion.Scheduling.Compact.CalendarView.WeekRange;
        }

        private void _menuTimetable_Click(object sender, System.EventArgs e)
        {
            _calendar.CurrentView = MindFusion.Scheduling.Compact.CalendarView.Timetable;
        }

        private void _menuView_Popup(object sender, System.EventArgs e)
        {
            // For each of the five listed views, exactly one item ends up checked, matching
            // CurrentView. For any other view, none is checked.
            _menuMonth.Checked = _calendar.CurrentView == MindFusion.Scheduling.Compact.CalendarView.Month;
            _menuMonthRange.Checked = _calendar.CurrentView == MindFusion.Scheduling.Compact.CalendarView.MonthRange;
            _menuWeekRange.Checked = _calendar.CurrentView == MindFusion.Scheduling.Compact.CalendarView.WeekRange;
            _menuList.Checked = _calendar.CurrentView == MindFusion.Scheduling.Compact.CalendarView.List;
            _menuTimetable.Checked = _calendar.CurrentView == MindFusion.Scheduling.Compact.CalendarView.Timetable;
        }

        private void _calendar_ItemCreated(object sender, MindFusion.Scheduling.Compact.ItemEventArgs e)
        {
            // Every newly created item gets the same fixed description text.
            e.Item.DescriptionText = "This is an item!";
        }

        private void _menuTheme_Popup(object sender, EventArgs e)
        {
            // Checks follow the calendar's Theme value, which InitializeComponent sets to
            // LightBrown. So Light Brown is checked the first time the menu opens.
            _menuLightBlue.Checked = _calendar.Theme == ThemeType.LightBlue;
            _menuLightBrown.Checked = _calendar.Theme == ThemeType.LightBrown;
            _menuStandard.Checked = _calendar.Theme == ThemeType.Standard;
        }

        private void _menuLightBlue_Click(object sender, EventArgs e)
        {
            _calendar.ApplyTheme(Theme.LightBlue);
        }

        private void _menuLightBrown_Click(object sender, EventArgs e)
        {
            _calendar.ApplyTheme(Theme.LightBrown);
        }

        private void _menuStandard_Click(object sender, EventArgs e)
        {
            _calendar.ApplyTheme(Theme.Standard);
        }
    }
}
