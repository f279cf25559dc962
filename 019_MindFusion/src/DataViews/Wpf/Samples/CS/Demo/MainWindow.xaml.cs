/*
 * Hosts a project-scheduling demo: one window shows the same project view model in an activity
 * chart and a resource chart, and reacts to their events to keep the schedule consistent. A
 * project is built by CreateProject from four empty observable collections, can be filled with
 * sample data by CreateData, and is shared by both charts, the undo/redo buttons and the
 * non-working-time lists. Activity moves are checked against ProjectStart, ProjectEnd and
 * finish-to-start predecessors before they are accepted, and afterwards successors are pushed
 * later inside one composite operation. Right-click handlers rebuild context menus on each
 * opening, storing the clicked presenter or view model in each item's Tag for the click handlers
 * to read back.
 */
using MindFusion.DataViews.Wpf.Samples.CS.Model;
using MindFusion.UI.Wpf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace MindFusion.DataViews.Wpf.Samples.CS.Demo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared random source for the demo's generated data, seeded with the current millisecond,
        /// so the seed is one of 1000 values from 0 to 999.
        /// </summary>
        private static readonly Random rnd = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// Shown by CreateActivity_Click when no project has been created yet.
        /// </summary>
        private static readonly string missingProject =
            "There is no project loaded.\nPlease create a new project and try again.";

        /// <summary>
        /// Backing collections handed to CreateViewModel; CreateProject replaces all four with
        /// fresh, empty ones for each new project.
        /// </summary>
        private ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Task> tasks;
        private ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Link> links;


        /// <summary>
        /// Resource and allocation collections, replaced together with tasks and links in
        /// CreateProject.
        /// </summary>
        private ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Asset> assets;
        private ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Allocation> allocations;
        /// <summary>
        /// The view model shared by both charts; it stays null until CreateProject runs, and most
        /// handlers return early while it is null.
        /// </summary>
        private IProjectViewModel project;

        /// <summary>
        /// The four top-level stages created by CreateData, kept in fields after the sample data is
        /// built.
        /// </summary>
        private IActivityViewModel stage1;
        private IActivityViewModel stage2;
        private IActivityViewModel stage3;
        private IActivityViewModel stage4;

        /// <summary>
        /// The timeline row picked in the settings combo box; updateSettings_Click writes to it and
        /// refuses to run while it is null.
        /// </summary>
        private TimelineSettings activeTimelineHeaderSettings;

        /// <summary>
        /// The chart on the selected tab; the timeline handlers fall back to activityView when it
        /// is still null.
        /// </summary>
        private BaseChart currentView;


        /// <summary>
        /// Earliest allowed date for any activity; the metadata default is DateTime.MinValue until
        /// the constructor sets it to today.
        /// </summary>
        public static readonly DependencyProperty ProjectStartProperty =
            DependencyProperty.Register("ProjectStart", typeof(DateTime),
                typeof(MainWindow), new PropertyMetadata(DateTime.MinValue));

        /// <summary>
        /// Latest allowed end for any activity; the metadata default is DateTime.MaxValue until the
        /// constructor sets it two months after today.
        /// </summary>
        public static readonly DependencyProperty ProjectEndProperty =
            DependencyProperty.Register("ProjectEnd", typeof(DateTime),
                typeof(MainWindow), new PropertyMetadata(DateTime.MaxValue));


        /// <summary>
        /// Gets or sets the ProjectStart value.
        /// </summary>
        public DateTime ProjectStart
        {
            get
            {
                // Reads the value stored in ProjectStartProperty, so bindings and styles that set
                // the property are seen here.
                return (DateTime)GetValue(ProjectStartProperty);
            }
            set
            {
                SetValue(ProjectStartProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ProjectEnd value.
        /// </summary>
        public DateTime ProjectEnd
        {
            get
            {
                // Reads the value stored in ProjectEndProperty, the upper bound checked in
                // activityView_ActivityModifying.
                return (DateTime)GetValue(ProjectEndProperty);
            }
            set
            {
                SetValue(ProjectEndProperty, value);
            }
        }


        /// <summary>
        /// Initializes a new instance of the MainWindow class.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // ProjectStart must be set before SetupCharts, which copies it into the activity
            // chart's RelativeTimelineDate.
            ProjectStart = DateTime.Today;
            // For example, if today is the 10th of a month, ProjectEnd falls on the 10th two
            // months later, which gives moved activities a window of about two months.
            ProjectEnd = DateTime.Today.AddMonths(2);

            // No project exists yet at this point; only event handlers and the chart's start date
            // are set up.
            SetupCharts();
        }

        /// <summary>
        /// Refills the two side lists from the current project's non-working days and hours; the
        /// caller must make sure project is not null, since the loops read it directly.
        /// </summary>
        private void PopulateNonworkingLists()
        {
            // Clearing first keeps a refill from appending to the entries of a previous project or
            // an earlier random pick.
            nonWorkingDaysList.Items.Clear();
            foreach (var day in project.NonWorkingDays)
                nonWorkingDaysList.Items.Add(day);

            nonWorkingHoursList.Items.Clear();
            foreach (var time in project.NonWorkingHours)
                nonWorkingHoursList.Items.Add(time);
        }

        /// <summary>
        /// Wires the chart events once at start-up; nothing here depends on a project, since the
        /// handlers check for one when they fire.
        /// </summary>
        private void SetupCharts()
        {
            activityView.RelativeTimelineDate = ProjectStart;
            // Zero units before the relative date, so the activity timeline begins at ProjectStart
            // itself.
            activityView.TimelineDateTimeUnitsBefore = 0;
            activityView.ActivityClicked += activityView_ActivityClicked;
            activityView.ActivityModified += activityView_ActivityModified;
            activityView.ActivityModifying += activityView_ActivityModifying;

            activityView.DependencyClicked += activityView_DependencyClicked;
            activityView.MouseRightButtonDown +=
                activityView_MouseRightButtonDown;

            // The timeline header is only reachable after the chart is loaded, so the drill
            // handlers are attached in Loaded rather than here.
            activityView.Loaded += (s, e) =>
            {
                if (activityView.TimelineHeader != null)
                {
                    // Removing before adding means a second Loaded event, for example after the
                    // chart is re-attached to the visual tree, leaves exactly one subscription of
                    // each handler.
                    activityView.TimelineHeader.DrillingIn -= TimelineHeader_DrillingIn;
                    activityView.TimelineHeader.DrillingOut -= TimelineHeader_DrillingOut;

                    activityView.TimelineHeader.DrillingIn += TimelineHeader_DrillingIn;
                    activityView.TimelineHeader.DrillingOut += TimelineHeader_DrillingOut;
                }
            };

            activityView.DependencyCreated +=
                activityView_DependencyCreated;

            resourceView.AllocationClicked +=
                resourceView_AllocationClicked;
            resourceView.MouseRightButtonDown +=
                resourceView_MouseRightButtonDown;

            // Same pattern as the activity chart, so both headers share the same drill limits.
            resourceView.Loaded += (s, e) =>
            {
                if (resourceView.TimelineHeader != null)
                {
                    resourceView.TimelineHeader.DrillingIn -= TimelineHeader_DrillingIn;
                    resourceView.TimelineHeader.DrillingOut -= TimelineHeader_DrillingOut;

                    resourceView.TimelineHeader.DrillingIn += TimelineHeader_DrillingIn;
                    resourceView.TimelineHeader.DrillingOut += TimelineHeader_DrillingOut;
                }
            };

        }

        /// <summary>
        /// Validates a newly drawn dependency; only FinishToStart links are checked, other types
        /// are kept as drawn without any prompt.
        /// </summary>
        private void activityView_DependencyCreated(object sender, DependencyEventArgs e)
        {
            IDependencyViewModel dep = e.Dependency;
            if (dep.DependencyType == DependencyType.FinishToStart)
            {
                IActivityViewModel source = e.Dependency.From;
                IActivityViewModel target = e.Dependency.To;

                // The new link from source to target already exists, so if source can be reached
                // again by walking successors from target the graph would loop; for A→B added
                // while B→C→A exists, the walk from B reaches A and the link is removed.
                if (WillCreateCycle(target, source))
                {
                    MessageBox.Show(
                        $"You have created a cyclic dependency between {source.ActivityName} and {target.ActivityName}.\nThis dependency will be discarded.",
                        "Warning",
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand,
                        MessageBoxResult.OK
                        );

                    project.RemoveDependency(dep);
                    return;
                }

                // The target starts before the source ends; for example source ending on day 5 and
                // target starting on day 3 triggers the prompt.
                if (dep.To.StartTime < dep.From.EndTime)
                {
                    MessageBoxResult r =
                        MessageBox.Show(
                            string.Format(
                                "You have created a FinishToStart dependency, but {0} is scheduled to finish after {1} is scheduled to start.\n\n" +
                                "\tPress \"Yes\" to adjust {1}'s scheduled start;\n" +
                                "\tPress \"No\" to remove the newly created dependency;\n" +
                                "\tPress \"Cancel\" to ignore this warning",
                                dep.From.ActivityName, dep.To.ActivityName),
                            "Warning",
                            MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation,
                            MessageBoxResult.Yes
                        );

                    switch (r)
                    {
                        case MessageBoxResult.Yes:
                            // Yes moves the successors of the source, including the new target, to
                            // start no earlier than its end, grouped as one composite operation so
                            // a single undo reverts the whole cascade.
                            project.StartCompositeOperation();
                            AdjustSuccessors(dep.From);
                            project.CommitCompositeOperation();
                            break;

                        // No removes just the new link; Cancel (or closing the box) keeps it even
                        // though the dates overlap.
                        case MessageBoxResult.No:
                            project.RemoveDependency(dep);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Limits zooming out: the bottom timeline's unit is compared by its enum order, and
        /// drilling out is refused once that unit is Day or any later value.
        /// </summary>
        private void TimelineHeader_DrillingOut(object sender, DrillValidationRoutedEventArgs e)
        {
            if ((sender as TimelineHeader).BottomTimelineSettings.Unit >= TimeUnit.Day)
            {
                e.Confirm = false;
            }
        }

        /// <summary>
        /// Limits zooming in: drilling in is refused once the bottom unit is Second or any earlier
        /// enum value.
        /// </summary>
        private void TimelineHeader_DrillingIn(object sender, DrillValidationRoutedEventArgs e)
        {
            if ((sender as TimelineHeader).BottomTimelineSettings.Unit <= TimeUnit.Second)
            {
                e.Confirm = false;
            }
        }

        /// <summary>
        /// Opens the general chart menu on right-click, unless the activity or dependency menu is
        /// already open, so an item-specific menu is not replaced by the general one.
        /// </summary>
        private void activityView_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ContextMenu cm = this.TryFindResource("activityContextMenu") as ContextMenu;
            if (cm != null && cm.IsOpen)
                return;

            cm = this.TryFindResource("dependencyContextMenu") as ContextMenu;
            if (cm != null && cm.IsOpen)
                return;

            cm = this.TryFindResource("aChartContextMenu") as ContextMenu;
            if (cm != null)
                cm.IsOpen = true;
        }

        /// <summary>
        /// Rebuilds the resource menu on each right-click so its delete submenu lists the resources
        /// as they are now.
        /// </summary>
        private void resourceView_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (project == null)
                return;

            // An open allocation menu, opened by resourceView_AllocationClicked, takes precedence
            // and stops the resource menu from opening.
            ContextMenu cm = this.TryFindResource("allocationContextMenu") as ContextMenu;
            if (cm != null && cm.IsOpen)
                return;

            cm = this.TryFindResource("resourceContextMenu") as ContextMenu;
            if (cm != null)
            {
                // The delete submenu is taken to be the last item of resourceContextMenu, so new
                // items must be inserted before it.
                MenuItem deleteResourceMenu = cm.Items[cm.Items.Count - 1] as MenuItem;
                deleteResourceMenu.Visibility = Visibility.Visible;

                // Handlers are detached before Clear so the old items, which are discarded, keep
                // no reference to this window.
                foreach (MenuItem m in deleteResourceMenu.Items)
                    m.Click -= ResourceDelete_Click;

                deleteResourceMenu.Items.Clear();

                // With no resources the delete submenu is hidden, though the menu itself still
                // opens.
                if (!HasItems(project.Resources))
                    deleteResourceMenu.Visibility = Visibility.Collapsed;

                foreach (IResourceViewModel res in project.Resources)
                {

                    // Each item carries its resource in Tag, which ResourceDelete_Click reads
                    // back.
                    MenuItem resourceMenuItem = new MenuItem()
                    {
                        Header = res.Title,
                        Tag = res
                    };

                    resourceMenuItem.Click += ResourceDelete_Click;
                    deleteResourceMenu.Items.Add(resourceMenuItem);
                }

                cm.IsOpen = true;
            }
        }

        private void ResourceCreate_Click(object sender, RoutedEventArgs e)
        {
            // Adds a resource with whatever defaults the view model gives it; no title is set
            // here, unlike the "Define resource..." path in resourceMenu_Click.
            project.CreateResource();
        }

        /// <summary>
        /// Removes the resource stored in the clicked item's Tag; items without a resource in Tag
        /// are ignored.
        /// </summary>
        private void ResourceDelete_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            IResourceViewModel res = clickedItem.Tag as IResourceViewModel;
            if (res == null)
                return;

            project.RemoveResource(res);
        }

        /// <summary>
        /// Only right-clicks open the menu; every top-level item gets the clicked allocation
        /// presenter in Tag for AllocationDelete_Click.
        /// </summary>
        private void resourceView_AllocationClicked(object sender, ProjectMouseEventArgs e)
        {
            if (!e.RightButtonDown)
                return;

            ContextMenu cm = this.TryFindResource("allocationContextMenu") as ContextMenu;
            if (cm != null)
            {
                foreach (MenuItem item in cm.Items)
                    item.Tag = e.Element;

                cm.IsOpen = true;
            }
        }

        /// <summary>
        /// Goes from the tagged AllocationPresenter to its DataContext, the allocation view model,
        /// and removes that from the project; any missing link in the chain ends the handler
        /// without change.
        /// </summary>
        private void AllocationDelete_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            AllocationPresenter allocation = clickedItem.Tag as AllocationPresenter;
            if (allocation == null)
                return;

            IResourceAllocationViewModel res =
                allocation.DataContext as IResourceAllocationViewModel;
            if (res == null)
                return;

            project.RemoveResourceAllocation(res);
        }

        /// <summary>
        /// Only right-clicks open the menu; each item is tagged with the clicked dependency
        /// presenter for the type and delete handlers.
        /// </summary>
        private void activityView_DependencyClicked(object sender, ProjectMouseEventArgs e)
        {
            if (!e.RightButtonDown)
                return;

            ContextMenu cm = this.TryFindResource("dependencyContextMenu") as ContextMenu;
            if (cm != null)
            {
                foreach (MenuItem item in cm.Items)
                    item.Tag = e.Element;

                cm.IsOpen = true;
            }
        }

        /// <summary>
        /// Steps the dependency to the next DependencyType value, wrapping from StartToFinish back
        /// to FinishToStart; the increment relies on the enum values being consecutive up to
        /// StartToFinish.
        /// </summary>
        private void DependencyType_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            DependencyPresenter dep = clickedItem.Tag as DependencyPresenter;
            if (dep == null)
                return;

            IDependencyViewModel depVM =
                dep.DataContext as IDependencyViewModel;
            if (depVM == null)
                return;

            // Changing the type here does not rerun the checks in activityView_DependencyCreated,
            // so no cycle or date validation happens for the new type.
            if (depVM.DependencyType == DependencyType.StartToFinish)
                depVM.DependencyType = DependencyType.FinishToStart;
            else
                depVM.DependencyType++;
        }

        /// <summary>
        /// Removes the dependency behind the tagged presenter, reached through its DataContext.
        /// </summary>
        private void DependencyDelete_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            DependencyPresenter dep = clickedItem.Tag as DependencyPresenter;
            if (dep == null)
                return;

            IDependencyViewModel depVM =
                dep.DataContext as IDependencyViewModel;
            if (depVM == null)
                return;

            project.RemoveDependency(depVM);
        }


        /// <summary>
        /// Vetoes a drag or resize in progress: setting Confirm to false rejects the change, and
        /// later checks only ever set it to false, never back to true.
        /// </summary>
        private void activityView_ActivityModifying(object sender, ProjectValidationEventArgs e)
        {
            IActivityViewModel a = e.Element as IActivityViewModel;
            // First rule: the activity must stay inside ProjectStart to ProjectEnd.
            if (a.StartTime < ProjectStart || a.EndTime > ProjectEnd)
            {
                e.Confirm = false;
            }

            // Unlinked activities need no predecessor check; IsLinked counts dependencies of any
            // type, in either direction.
            if (!IsLinked(a))
                return;

            // The earliest allowed start is the latest of ProjectStart and every finish-to-start
            // predecessor's end; with predecessors ending on day 3 and day 5 the boundary is day
            // 5, so a start on day 4 is rejected.
            DateTime lowerBoundary = ProjectStart;
            foreach (IActivityViewModel ap in GetPredecessors(a))
            {
                if (lowerBoundary < ap.EndTime)
                    lowerBoundary = ap.EndTime;
            }

            if (a.StartTime < lowerBoundary)
            {
                e.Confirm = false;
            }
        }

        /// <summary>
        /// After an accepted change to a linked activity, pushes its successors later as one
        /// undoable composite operation.
        /// </summary>
        private void activityView_ActivityModified(object sender, ProjectEventArgs e)
        {
            IActivityViewModel a = e.Element as IActivityViewModel;
            if (!IsLinked(a))
                return;

            project.StartCompositeOperation();
            AdjustSuccessors(a);
            project.CommitCompositeOperation();
        }

        /// <summary>
        /// Recursively moves each finish-to-start successor that starts before the predecessor ends
        /// so it starts exactly at that end, then repeats from the moved successor.
        /// </summary>
        private void AdjustSuccessors(IActivityViewModel predecessor)
        {
            foreach (IActivityViewModel a in GetSuccessors(predecessor))
            {
                // The cycle check stops the cascade from looping when the successor can reach the
                // predecessor again; for example a predecessor ending on day 5 and a successor
                // starting on day 3 moves the successor to day 5.
                if (a.StartTime < predecessor.EndTime &&
                    !WillCreateCycle(a, predecessor)
                    )
                {
                    // The command is built from the item before its StartTime changes and executed
                    // after, inside the caller's composite operation; keep that order when
                    // editing.
                    ChangeItemCommand command = new ChangeItemCommand(project, a);

                    a.StartTime = predecessor.EndTime;

                    project.ExecuteCommand(command);

                    // Depth-first: the moved activity's own successors are adjusted before the
                    // loop goes on to the next sibling.
                    AdjustSuccessors(a);
                }
            }
        }

        /// <summary>
        /// Returns true when target can be reached from source by following finish-to-start
        /// successors, searched depth-first.
        /// </summary>
        private bool WillCreateCycle(IActivityViewModel source, IActivityViewModel target)
        {
            foreach (IActivityViewModel successor in GetSuccessors(source))
            {
                if (successor == target)
                {
                    return true;
                }
                if (WillCreateCycle(successor, target))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the activity menu for a right-clicked activity presenter; the last three items
        /// are taken to be, in order, expand/collapse, assign-resource and allocated-resources, so
        /// new items belong before them.
        /// </summary>
        private void activityView_ActivityClicked(object sender, ProjectMouseEventArgs e)
        {
            if (!e.RightButtonDown)
                return;

            if (!(e.Element is ActivityPresenter))
                return;

            ContextMenu cm = this.TryFindResource("activityContextMenu") as ContextMenu;
            if (cm != null)
            {
                // Every top-level item, including the resource submenu, gets the presenter in Tag;
                // resourceMenu_Click reads it back through its item's parent.
                foreach (MenuItem item in cm.Items)
                    item.Tag = e.Element;

                MenuItem collapseExpandMenuItem =
                    cm.Items[cm.Items.Count - 3] as MenuItem;

                IActivityViewModel vm =
                    (e.Element as ActivityPresenter).DataContext as IActivityViewModel;
                if (vm != null)
                {
                    // The header shows the action a click will perform, the opposite of the
                    // current state.
                    if (vm.IsExpanded)
                        collapseExpandMenuItem.Header = "Collapse";
                    else
                        collapseExpandMenuItem.Header = "Expand";
                }



                MenuItem resourceMenu = cm.Items[cm.Items.Count - 2] as MenuItem;

                // Old items are detached from resourceMenu_Click before being discarded, so
                // nothing keeps them alive.
                foreach (MenuItem m in resourceMenu.Items)
                    m.Click -= resourceMenu_Click;

                resourceMenu.Items.Clear();

                // One item per project resource, each carrying the resource in Tag.
                foreach (IResourceViewModel res in project.Resources)
                {
                    MenuItem resourceMenuItem = new MenuItem()
                    {
                        Header = res.Title,
                        Tag = res
                    };

                    resourceMenuItem.Click += resourceMenu_Click;
                    resourceMenu.Items.Add(resourceMenuItem);
                }

                // The string Tag marks the create-and-assign entry, which resourceMenu_Click tells
                // apart by comparing Tag.ToString().
                MenuItem createResourceMenu = new MenuItem()
                {
                    Header = "Define resource...",
                    Tag = "create new"
                };
                resourceMenu.Items.Add(createResourceMenu);
                (resourceMenu.Items[resourceMenu.Items.Count - 1] as MenuItem).Click += resourceMenu_Click;




                // Lists the resources already allocated to this activity; clicking one removes
                // that allocation.
                MenuItem allocatedResourcesMenu =
                    cm.Items[cm.Items.Count - 1] as MenuItem;
                allocatedResourcesMenu.Visibility = Visibility.Visible;

                foreach (MenuItem m in allocatedResourcesMenu.Items)
                    m.Click -= resourceMenu2_Click;

                allocatedResourcesMenu.Items.Clear();

                IActivityViewModel act =
                    (e.Element as ActivityPresenter).DataContext as IActivityViewModel;

                foreach (IResourceAllocationViewModel alloc in act.ResourceAllocations)
                {
                    MenuItem resourceMenuItem = new MenuItem()
                    {
                        Header = alloc.Resource.Title,
                        Tag = alloc
                    };

                    resourceMenuItem.Click += resourceMenu2_Click;
                    allocatedResourcesMenu.Items.Add(resourceMenuItem);
                }

                // Hidden when the activity has no allocations, so no empty submenu is shown.
                if (allocatedResourcesMenu.Items.Count == 0)
                    allocatedResourcesMenu.Visibility = Visibility.Collapsed;

                cm.IsOpen = true;
            }
        }

        /// <summary>
        /// Removes the allocation stored in the clicked item's Tag from the project.
        /// </summary>
        private void resourceMenu2_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            IResourceAllocationViewModel ra =
                clickedItem.Tag as IResourceAllocationViewModel;
            if (ra == null)
                return;

            project.RemoveResourceAllocation(ra);
        }

        /// <summary>
        /// Assigns a resource to the activity the menu was opened for, creating a new resource
        /// first when the "Define resource..." item was clicked.
        /// </summary>
        private void resourceMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            IResourceViewModel res;
            if (clickedItem.Tag.ToString() == "create new")
            {
                res = project.CreateResource();
                int copyNo = 0;
                // Counts every resource whose title contains "New resource", the new one included
                // if its title matches; with "New resource 1" and "New resource 2" present and an
                // untitled new one, copyNo is 2 and the title becomes "New resource 3".
                foreach (IResourceViewModel mr in project.Resources)
                {
                    if (mr.Title != null && mr.Title.Contains("New resource"))
                    {
                        copyNo++;
                    }
                }
                res.Title = $"New resource {copyNo + 1}";
            }
            else
            {
                res = clickedItem.Tag as IResourceViewModel;
            }

            // The clicked item sits inside the assign submenu, whose own Tag was set to the
            // ActivityPresenter in activityView_ActivityClicked.
            ActivityPresenter activityPresenter =
                ((clickedItem.Parent as MenuItem).Tag as ActivityPresenter);

            IActivityViewModel activity =
                (activityPresenter as ActivityPresenter).DataContext as IActivityViewModel;
            if (res == null || activity == null)
                return;

            project.CreateResourceAllocation(res, activity);
        }

        /// <summary>
        /// Adds a child under the tagged activity that starts when the parent starts and lasts one
        /// day.
        /// </summary>
        private void CreateSubactivity_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            ActivityPresenter act = clickedItem.Tag as ActivityPresenter;
            if (act == null)
                return;

            IActivityViewModel parent =
                act.DataContext as IActivityViewModel;
            if (parent == null)
                return;

            // The parent's start is read before CreateActivity runs, so the child starts where the
            // parent started before the child was added.
            DateTime phaseStart = parent.StartTime;
            IActivityViewModel sub = project.CreateActivity(parent, -1);
            sub.ActivityName = "Child of \"" + parent.ActivityName + "\"";
            sub.StartTime = phaseStart;
            sub.Duration = TimeSpan.FromDays(1);
        }

        /// <summary>
        /// Removes the activity behind the tagged presenter from the project.
        /// </summary>
        private void DeleteActivity_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem.Tag == null)
                return;

            ActivityPresenter act = clickedItem.Tag as ActivityPresenter;
            if (act == null)
                return;

            IActivityViewModel phase =
                act.DataContext as IActivityViewModel;
            if (phase == null)
                return;

            project.RemoveActivity(phase);
        }

        /// <summary>
        /// Fills a fresh project with sample data in four composite operations: activities, then
        /// the dependencies between them, then resources, then allocations, each later step using
        /// objects made by an earlier one.
        /// </summary>
        private void CreateData()
        {
            project.StartCompositeOperation();


            // Top-level stages are created with parent null and -1; their children are created
            // with indexes 0, 1, 2 and so on under their stage.
            stage1 = project.CreateActivity(null, -1);
            stage1.ActivityName = "Stage I";
            stage1.ScheduleMode = ScheduleMode.Manual;
            stage1.IsExpanded = false;

            // A zero-length activity: start and end are both ProjectStart.
            IActivityViewModel projectStart = project.CreateActivity(stage1, 0);
            projectStart.ActivityName = "Project start";
            projectStart.StartTime = ProjectStart;
            projectStart.EndTime = ProjectStart;
            projectStart.Progress = 1;

            IActivityViewModel designPhase = project.CreateActivity(stage1, 1);
            designPhase.ActivityName = "Product design";
            designPhase.StartTime = ProjectStart;
            designPhase.EndTime = ProjectStart.AddDays(5);
            designPhase.Progress = 1;

            IActivityViewModel marketAnalysis = project.CreateActivity(stage1, 2);
            marketAnalysis.ActivityName = "Market research";
            marketAnalysis.StartTime = ProjectStart;
            marketAnalysis.EndTime = ProjectStart.AddDays(1);
            marketAnalysis.Progress = 1;

            stage2 = project.CreateActivity(null, -1);
            stage2.ActivityName = "Stage II";
            stage2.ScheduleMode = ScheduleMode.Manual;

            IActivityViewModel analysisPhase = project.CreateActivity(stage2, 0);
            analysisPhase.ActivityName = "Production analysis";
            // Each dependent activity starts exactly at its predecessor's end, so none violates
            // the finish-to-start rule; design ends on day 5, so this phase runs from day 5 to day
            // 7.
            analysisPhase.StartTime = designPhase.EndTime;
            analysisPhase.EndTime = designPhase.EndTime.AddDays(2);
            analysisPhase.Progress = 1;

            IActivityViewModel productModel = project.CreateActivity(stage2, 1);
            productModel.ActivityName = "Product model";
            productModel.StartTime = designPhase.EndTime;
            productModel.EndTime = designPhase.EndTime.AddDays(3);
            productModel.Progress = 0.66;

            IActivityViewModel salesBrochure = project.CreateActivity(stage2, 2);
            salesBrochure.ActivityName = "Sales brochure";
            salesBrochure.StartTime = designPhase.EndTime;
            salesBrochure.EndTime = designPhase.EndTime.AddDays(2);
            salesBrochure.Progress = 0.8;


            stage3 = project.CreateActivity(null, -1);
            stage3.ActivityName = "Stage III";
            stage3.ScheduleMode = ScheduleMode.Manual;

            IActivityViewModel costAnalysis = project.CreateActivity(stage3, 0);
            costAnalysis.ActivityName = "Cost analysis";
            costAnalysis.StartTime = analysisPhase.EndTime;
            costAnalysis.EndTime = analysisPhase.EndTime.AddDays(3);
            costAnalysis.Progress = 0.4;

            IActivityViewModel productTest = project.CreateActivity(stage3, 1);
            productTest.ActivityName = "Product testing";
            productTest.StartTime = productModel.EndTime;
            productTest.EndTime = productModel.EndTime.AddDays(4);

            IActivityViewModel salesTraining = project.CreateActivity(stage3, 2);
            salesTraining.ActivityName = "Sales training";
            // Sales training depends on market research, ending day 1, and the brochure, ending
            // day 7; it starts at the later of the two, day 7, and runs to day 9.
            salesTraining.StartTime = salesBrochure.EndTime;
            salesTraining.EndTime = salesBrochure.EndTime.AddDays(2);

            IActivityViewModel pricing = project.CreateActivity(stage3, 3);
            pricing.ActivityName = "Pricing";
            pricing.StartTime = salesTraining.EndTime;
            pricing.EndTime = salesTraining.EndTime.AddDays(1);

            stage4 = project.CreateActivity(null, -1);
            stage4.ActivityName = "Stage IV";
            stage4.ScheduleMode = ScheduleMode.Manual;

            IActivityViewModel reportPhase = project.CreateActivity(stage4, 0);
            reportPhase.ActivityName = "Project report";
            // The report depends on cost analysis (ends day 10), testing (ends day 12) and pricing
            // (ends day 10), so it starts at the latest of these, day 12, and the project end
            // falls on day 13, well inside ProjectEnd.
            reportPhase.StartTime = productTest.EndTime;
            reportPhase.EndTime = productTest.EndTime.AddDays(1);

            IActivityViewModel projectEnd = project.CreateActivity(stage4, 1);
            projectEnd.ActivityName = "Project end";
            projectEnd.StartTime = reportPhase.EndTime;
            projectEnd.EndTime = reportPhase.EndTime;


            project.CommitCompositeOperation();




            // Dependencies go in their own composite operation after the activities they join have
            // been committed.
            project.StartCompositeOperation();


            // These links mirror the start dates set above, so each successor already starts no
            // earlier than its predecessor ends.
            project.CreateDependency(projectStart, designPhase);
            project.CreateDependency(projectStart, marketAnalysis);

            project.CreateDependency(designPhase, analysisPhase);
            project.CreateDependency(designPhase, productModel);
            project.CreateDependency(designPhase, salesBrochure);

            project.CreateDependency(analysisPhase, costAnalysis);

            project.CreateDependency(productModel, productTest);

            project.CreateDependency(marketAnalysis, salesTraining);
            project.CreateDependency(salesBrochure, salesTraining);

            project.CreateDependency(salesTraining, pricing);

            project.CreateDependency(costAnalysis, reportPhase);
            project.CreateDependency(productTest, reportPhase);
            project.CreateDependency(pricing, reportPhase);



            project.CreateDependency(reportPhase, projectEnd);



            project.CommitCompositeOperation();



            // Resources are created and titled in one composite operation before any allocation
            // refers to them.
            project.StartCompositeOperation();


            IResourceViewModel financialAssets = project.CreateResource();
            financialAssets.Title = "Financial assets";
            financialAssets.Description =
                "Financial assets for outsourcing activities allocated to the project";

            IResourceViewModel productAssets = project.CreateResource();
            productAssets.Title = "Products team";
            productAssets.Description =
                "New Products Dept. assets allocated to the project";

            IResourceViewModel analysisAssets = project.CreateResource();
            analysisAssets.Title = "Analysis team";
            analysisAssets.Description =
                "Analysis Dept. assets allocated to the project";


            project.CommitCompositeOperation();




            // Allocations pair each of the three resources with the activities it serves; every
            // activity except the two milestones and the stages gets exactly one resource.
            project.StartCompositeOperation();



            project.CreateResourceAllocation(financialAssets, marketAnalysis);

            project.CreateResourceAllocation(financialAssets, salesBrochure);

            project.CreateResourceAllocation(financialAssets, salesTraining);

            project.CreateResourceAllocation(productAssets, designPhase);

            project.CreateResourceAllocation(productAssets, productModel);

            project.CreateResourceAllocation(productAssets, productTest);

            project.CreateResourceAllocation(analysisAssets, analysisPhase);

            project.CreateResourceAllocation(analysisAssets, costAnalysis);

            project.CreateResourceAllocation(analysisAssets, pricing);

            project.CreateResourceAllocation(analysisAssets, reportPhase);



            project.CommitCompositeOperation();
        }

        /// <summary>
        /// Binds the undo and redo buttons to the UndoCommand and RedoCommand properties of the
        /// given source, so the buttons follow the project passed in.
        /// </summary>
        private void SetUpCommandsForUndoRedoButtons(object source)
        {
            btnUndo.SetBinding(
                Button.CommandProperty,
                new Binding("UndoCommand") { Source = source }
                );

            btnRedo.SetBinding(
                Button.CommandProperty,
                new Binding("RedoCommand") { Source = source }
                );
        }

        /// <summary>
        /// Replaces the project's non-working days and hours with random sets and refreshes the
        /// side lists.
        /// </summary>
        private void nonworking_Click(object sender, RoutedEventArgs e)
        {
            if (project == null)
                return;

            var daysOfWeek = new SortedObservableCollection<DayOfWeek>(true);
            var timeRanges = new TimeRangeCollection(true);

            // rnd.Next(1, 6) is evaluated again before each pass, so the number of passes varies;
            // repeated days are skipped, so the set may hold fewer days than passes.
            for (int i = 0; i < rnd.Next(1, 6); i++)
            {
                DayOfWeek day = (DayOfWeek)rnd.Next(0, 7);
                if (!daysOfWeek.Contains(day))
                    daysOfWeek.Add(day);
            }
            project.NonWorkingDays = daysOfWeek;


            for (int i = 0; i < rnd.Next(1, 20); i++)
            {

                // Four random values, the first and third from 0 to 23 and the second and fourth
                // from 0 to 59; ranges already in the collection are not added twice.
                TimeRange range = new TimeRange(rnd.Next(0, 24), rnd.Next(0, 60),
                    rnd.Next(0, 24), rnd.Next(0, 60));
                if (!timeRanges.Contains(range))
                    timeRanges.Add(range);

            }
            project.NonWorkingHours = timeRanges;

            PopulateNonworkingLists();
        }

        /// <summary>
        /// Makes every day and hour working by assigning empty non-working collections, then
        /// refreshes the lists.
        /// </summary>
        private void allWorking_Click(object sender, RoutedEventArgs e)
        {
            if (project == null)
                return;

            project.NonWorkingDays = new SortedObservableCollection<DayOfWeek>(true);
            project.NonWorkingHours = new TimeRangeCollection(true);

            PopulateNonworkingLists();
        }

        /// <summary>
        /// Sets the number of timeline rows in the current chart's header from the checked radio
        /// button's caption, which must be integer text.
        /// </summary>
        private void timelinesCount_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.IsChecked.Value)
            {
                if (currentView != null && currentView.TimelineHeader != null)
                    currentView.TimelineHeader.Timelines = int.Parse(rb.Content.ToString());
            }
        }

        /// <summary>
        /// Picks which timeline row of the current chart the settings editor works on and loads
        /// that row's unit, unit count and format into the editor.
        /// </summary>
        private void timelinesettings_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string choice = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();

            // Before any tab change has set currentView, the activity chart is used.
            if (currentView == null)
                currentView = activityView;

            switch (choice)
            {
                case "BottomTimelineSettings":
                    activeTimelineHeaderSettings = currentView.TimelineHeader.BottomTimelineSettings;
                    break;
                case "MiddleTimelineSettings":
                    activeTimelineHeaderSettings = currentView.TimelineHeader.MiddleTimelineSettings;
                    break;
                case "TopTimelineSettings":
                    activeTimelineHeaderSettings = currentView.TimelineHeader.TopTimelineSettings;
                    break;
                default:
                    activeTimelineHeaderSettings = null;
                    break;
            }

            if (activeTimelineHeaderSettings != null)
            {
                // The time-unit combo box must list its items in the same order as the TimeUnit
                // values, since the enum value is used as the index.
                timeunit.SelectedIndex = (int)activeTimelineHeaderSettings.Unit;
                unitcount.Text = activeTimelineHeaderSettings.UnitCount.ToString();
                format.Text = activeTimelineHeaderSettings.Format;
            }
        }

        /// <summary>
        /// Allows only digits to be typed; any other character resets the box to "1" and is
        /// discarded.
        /// </summary>
        private void unitcount_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TextBox numericBox = sender as TextBox;
            if (!Char.IsDigit(e.Text, 0))
            {
                numericBox.Text = "1";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the editor's values back into the selected timeline row.
        /// </summary>
        private void updateSettings_Click(object sender, RoutedEventArgs e)
        {
            if (activeTimelineHeaderSettings == null)
            {
                MessageBox.Show("Please select timeline settings to update first.");
                return;
            }

            // The selected item's caption must be a TimeUnit member name, as Enum.Parse converts
            // it by name.
            activeTimelineHeaderSettings.Unit =
                (TimeUnit)Enum.Parse(typeof(TimeUnit), (timeunit.SelectedItem as ComboBoxItem).Content.ToString());
            int count;
            // A count that does not parse leaves the current UnitCount unchanged, while unit and
            // format are still applied.
            if (int.TryParse(unitcount.Text, out count))
                activeTimelineHeaderSettings.UnitCount = count;
            activeTimelineHeaderSettings.Format = format.Text;
        }

        /// <summary>
        /// Switches the active chart and rebinds the date picker two-way to that chart's
        /// RelativeTimelineDate; Expand all is only enabled on the activity tab.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabControl s = sender as TabControl;
            if (s == null)
                return;

            if (s.SelectedIndex == -1)
                return;

            switch (s.SelectedIndex)
            {
                case 0:
                    currentView = activityView;
                    // Clearing the old binding first detaches the picker from the chart it
                    // followed before.
                    datePicker.ClearValue(DateTimePicker.DisplayDateProperty);
                    datePicker.SetBinding(DateTimePicker.DisplayDateProperty,
                        new Binding("RelativeTimelineDate")
                        {
                            Source = activityView,
                            Mode = BindingMode.TwoWay
                        }
                        );
                    btnExpand.IsEnabled = true;
                    break;
                case 1:
                    currentView = resourceView;
                    datePicker.ClearValue(DateTimePicker.DisplayDateProperty);
                    datePicker.SetBinding(DateTimePicker.DisplayDateProperty,
                        new Binding("RelativeTimelineDate")
                        {
                            Source = resourceView,
                            Mode = BindingMode.TwoWay
                        }
                        );
                    btnExpand.IsEnabled = false;
                    break;
                // Any other tab leaves no current chart, so the timeline handlers fall back to the
                // activity chart.
                default:
                    currentView = null;
                    break;
            }
        }

        private void newProject_Click(object sender, RoutedEventArgs e)
        {
            CreateProject();
        }

        /// <summary>
        /// Starts an empty project: detaches the old view model from both charts, creates new
        /// backing collections and builds the shared view model from them.
        /// </summary>
        private void CreateProject()
        {
            activityPanel.IsEnabled = true;


            activityView.DataContext = null;
            resourceView.DataContext = null;
            project = null;


            tasks = new ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Task>();
            links = new ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Link>();
            assets = new ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Asset>();
            allocations = new ObservableCollection<MindFusion.DataViews.Wpf.Samples.CS.Model.Allocation>();

            // The view model is created from the four collections together with their item types,
            // which it presumably uses to create new items.
            project =
                activityView.CreateViewModel(
                    tasks, links, assets, allocations,
                    typeof(MindFusion.DataViews.Wpf.Samples.CS.Model.Task), typeof(MindFusion.DataViews.Wpf.Samples.CS.Model.Link),
                    typeof(MindFusion.DataViews.Wpf.Samples.CS.Model.Asset), typeof(MindFusion.DataViews.Wpf.Samples.CS.Model.Allocation)
                    );
            // Only resourceView's DataContext is assigned here; both charts work on this same
            // project object.
            resourceView.DataContext = project;

            // Undo is switched on before the buttons are bound to the project's commands.
            project.UndoEnabled = true;
            SetUpCommandsForUndoRedoButtons(project);

            // A new project's own non-working days and hours are shown in the side lists.
            PopulateNonworkingLists();

        }

        /// <summary>
        /// Builds a new project and immediately fills it with the sample stages, links, resources
        /// and allocations.
        /// </summary>
        private void premadeProject_Click(object sender, RoutedEventArgs e)
        {
            CreateProject();
            CreateData();
        }

        /// <summary>
        /// Toggles all activities in project.Activities by the button's caption and swaps the
        /// caption; any other caption does nothing.
        /// </summary>
        private void btnExpand_Click(object sender, RoutedEventArgs e)
        {
            if (project == null)
                return;

            Button b = sender as Button;
            if (b.Content.ToString() == "Expand all")
            {
                foreach (IActivityViewModel vm in project.Activities)
                {
                    vm.IsExpanded = true;
                }
                b.Content = "Collapse all";
            }
            else if (b.Content.ToString() == "Collapse all")
            {
                foreach (IActivityViewModel vm in project.Activities)
                {
                    vm.IsExpanded = false;
                }
                b.Content = "Expand all";
            }
        }

        /// <summary>
        /// Adds a top-level activity starting 0 to 4 days after ProjectStart with random progress.
        /// </summary>
        private void CreateActivity_Click(object sender, RoutedEventArgs e)
        {
            if (project == null)
            {
                MessageBox.Show(missingProject);
                return;
            }

            IActivityViewModel activity = project.CreateActivity(null, -1);
            activity.StartTime = ProjectStart.AddDays(rnd.Next(0, 5));
            // The end is pushed 1 to 4 days past the activity's EndTime as it stands after
            // StartTime was set, not past the start.
            activity.EndTime = activity.EndTime.AddDays(rnd.Next(1, 5));
            activity.Progress = rnd.NextDouble();
            activity.ActivityName = "New activity...";
        }

        /// <summary>
        /// Shows the average progress, as a percentage, of the activities counted: every manually
        /// scheduled one, and any other activity only when no ancestor is manually scheduled.
        /// </summary>
        private void CalculateTotalProgress()
        {
            if (project == null)
            {
                totalProgress.Text = string.Format("{0} %", 0);
                return;
            }

            double sum = 0;
            int count = 0;

            foreach (IActivityViewModel a in project.AllActivities())
            {
                // Progress is treated as a fraction; the sample data uses values from 0 to 1.
                if (a.ScheduleMode == ScheduleMode.Manual)
                {
                    sum += a.Progress;
                    count++;
                }
                else if (!HasAutoParent(a))
                {
                    sum += a.Progress;
                    count++;
                }
            }

            // No counted activities would divide by zero, so 0 % is shown instead.
            if (count == 0)
            {
                totalProgress.Text = string.Format("{0} %", 0);
                return;
            }

            // For example two counted activities with progress 0.5 and 1 give 150 / 2 = 75.00 %.
            totalProgress.Text = string.Format("{0:0.00} %", (double)((sum * 100) / count));
        }

        /// <summary>
        /// Walks up the parent chain and returns true at the first ancestor whose ScheduleMode is
        /// Manual, false once the root is passed.
        /// </summary>
        private bool HasAutoParent(IActivityViewModel activity)
        {
            if (activity.Parent != null)
            {
                if (activity.Parent.ScheduleMode == ScheduleMode.Manual)
                    return true;
                else
                    return HasAutoParent(activity.Parent);
            }
            return false;
        }

        private void CalculateProgress_Click(object sender, RoutedEventArgs e)
        {
            CalculateTotalProgress();
        }

        /// <summary>
        /// Lists activities that feed into this one through finish-to-start dependencies, scanning
        /// every dependency of the project; other dependency types are ignored.
        /// </summary>
        private List<IActivityViewModel> GetPredecessors(IActivityViewModel activity)
        {
            List<IActivityViewModel> modelActivities = new List<IActivityViewModel>();
            if (project == null)
                return modelActivities;

            foreach (IDependencyViewModel d in project.Dependencies)
            {
                if (d.DependencyType == DependencyType.FinishToStart)
                {
                    IActivityViewModel aTo = d.To;
                    if (aTo != null)
                    {
                        if (aTo == activity && d.From != null)
                        {
                            modelActivities.Add(d.From);
                        }
                    }
                }
            }
            return modelActivities;
        }

        /// <summary>
        /// Lists activities that follow this one through finish-to-start dependencies; this is the
        /// graph walked by WillCreateCycle and AdjustSuccessors.
        /// </summary>
        private List<IActivityViewModel> GetSuccessors(IActivityViewModel activity)
        {
            List<IActivityViewModel> modelActivities = new List<IActivityViewModel>();
            if (project == null)
                return modelActivities;

            foreach (IDependencyViewModel d in project.Dependencies)
            {
                if (d.DependencyType == DependencyType.FinishToStart)
                {
                    IActivityViewModel aFrom = d.From;
                    if (aFrom != null)
                    {
                        if (aFrom == activity && d.To != null)
                        {
                            modelActivities.Add(d.To);
                        }
                    }
                }
            }
            return modelActivities;
        }

        /// <summary>
        /// True when the activity is either end of any dependency, whatever its type; false while
        /// there is no project.
        /// </summary>
        private bool IsLinked(IActivityViewModel activity)
        {
            if (project == null)
                return false;

            foreach (IDependencyViewModel d in project.Dependencies)
            {
                if (d.From == activity || d.To == activity)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Flips the expanded state of the activity whose presenter is stored in the clicked item's
        /// Tag.
        /// </summary>
        private void ExpandCollapse_Click(object sender, RoutedEventArgs e)
        {
            if (project == null)
                return;

            MenuItem clickedItem = sender as MenuItem;
            if (clickedItem == null || !(clickedItem.Tag is ActivityPresenter))
                return;

            (
                ((clickedItem.Tag as ActivityPresenter).DataContext as IActivityViewModel)
            ).IsExpanded =
                !((clickedItem.Tag as ActivityPresenter).DataContext as IActivityViewModel).IsExpanded;

        }

        /// <summary>
        /// Returns true when the sequence yields at least one element, reading only the first one.
        /// </summary>
        private bool HasItems(System.Collections.IEnumerable collection)
        {
            IEnumerator enumerator =
              collection.GetEnumerator();
            return enumerator.MoveNext();
        }
    }
}
