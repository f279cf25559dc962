// Stand-in for the component library's project view model (MindFusion.DataViews.Wpf), plain, written
// from the DataViews demo's calls: activities in a tree, dependencies, resources and allocations kept
// over the caller's four model collections, non-working days and hours, and undo/redo of changes and
// composite operations. The model items are the caller's own classes, read and written by property
// name: a task's Name, Start, End, Progress and Parent; a link's From, To and Type; an asset's Title
// and Description; an allocation's Asset and Task (a missing property is skipped).
// No scheduling engine: a summary spans its children while it is Auto or its times were never set,
// and takes their progress, weighted by duration, while its progress was never set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace MindFusion.DataViews.Wpf
{
	public enum TimeUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Year }

	public enum DependencyType { FinishToStart, StartToStart, FinishToFinish, StartToFinish }

	public enum ScheduleMode { Auto, Manual }

	public interface IActivityViewModel : INotifyPropertyChanged
	{
		string ActivityName { get; set; }
		DateTime StartTime { get; set; }
		DateTime EndTime { get; set; }
		TimeSpan Duration { get; set; }
		double Progress { get; set; }
		ScheduleMode ScheduleMode { get; set; }
		bool IsExpanded { get; set; }
		IActivityViewModel Parent { get; }
		IEnumerable<IActivityViewModel> Children { get; }
		IEnumerable<IResourceAllocationViewModel> ResourceAllocations { get; }
	}

	public interface IDependencyViewModel
	{
		IActivityViewModel From { get; }
		IActivityViewModel To { get; }
		DependencyType DependencyType { get; set; }
	}

	public interface IResourceViewModel
	{
		string Title { get; set; }
		string Description { get; set; }
	}

	public interface IResourceAllocationViewModel
	{
		IResourceViewModel Resource { get; }
		IActivityViewModel Activity { get; }
	}

	public interface IProjectViewModel
	{
		IEnumerable<IActivityViewModel> Activities { get; }
		IEnumerable<IDependencyViewModel> Dependencies { get; }
		IEnumerable<IResourceViewModel> Resources { get; }
		IEnumerable<IResourceAllocationViewModel> ResourceAllocations { get; }
		SortedObservableCollection<DayOfWeek> NonWorkingDays { get; set; }
		TimeRangeCollection NonWorkingHours { get; set; }
		bool UndoEnabled { get; set; }
		ICommand UndoCommand { get; }
		ICommand RedoCommand { get; }
		IEnumerable<IActivityViewModel> AllActivities();
		IActivityViewModel CreateActivity(IActivityViewModel parent, int index);
		void RemoveActivity(IActivityViewModel activity);
		IDependencyViewModel CreateDependency(IActivityViewModel from, IActivityViewModel to);
		void RemoveDependency(IDependencyViewModel dependency);
		IResourceViewModel CreateResource();
		void RemoveResource(IResourceViewModel resource);
		IResourceAllocationViewModel CreateResourceAllocation(IResourceViewModel resource, IActivityViewModel activity);
		void RemoveResourceAllocation(IResourceAllocationViewModel allocation);
		void StartCompositeOperation();
		void CommitCompositeOperation();
		void ExecuteCommand(ChangeItemCommand command);
	}

	/// <summary>Keeps its items sorted as they are added (ascending or descending).</summary>
	public class SortedObservableCollection<T> : ObservableCollection<T>
	{
		readonly bool ascending;

		public SortedObservableCollection(bool ascending)
		{
			this.ascending = ascending;
		}

		protected override void InsertItem(int index, T item)
		{
			index = 0;
			while (index < Count && Compare(this[index], item) <= 0)
				index++;
			base.InsertItem(index, item);
		}

		int Compare(T a, T b)
		{
			int c = Comparer<T>.Default.Compare(a, b);
			return ascending ? c : -c;
		}
	}

	/// <summary>A daily span of time; one whose end is not after its start runs over midnight.</summary>
	public class TimeRange : IComparable<TimeRange>
	{
		public TimeRange(int startHour, int startMinute, int endHour, int endMinute)
		{
			Start = new TimeSpan(startHour, startMinute, 0);
			End = new TimeSpan(endHour, endMinute, 0);
		}

		public TimeSpan Start { get; private set; }
		public TimeSpan End { get; private set; }

		public int CompareTo(TimeRange other)
		{
			int c = Start.CompareTo(other.Start);
			return c != 0 ? c : End.CompareTo(other.End);
		}

		public override bool Equals(object obj)
		{
			TimeRange r = obj as TimeRange;
			return r != null && r.Start == Start && r.End == End;
		}

		public override int GetHashCode()
		{
			return Start.GetHashCode() ^ (End.GetHashCode() * 31);
		}

		public override string ToString()
		{
			return Start.ToString(@"hh\:mm") + " - " + End.ToString(@"hh\:mm");
		}
	}

	public class TimeRangeCollection : SortedObservableCollection<TimeRange>
	{
		public TimeRangeCollection(bool ascending) : base(ascending) { }
	}

	/// <summary>
	/// Snapshots an activity when made; executing it records the change from that snapshot to the
	/// activity's state at that moment as one undoable step.
	/// </summary>
	public class ChangeItemCommand
	{
		readonly ProjectViewModel project;
		readonly ActivityViewModel item;
		readonly ActivityViewModel.State before;

		public ChangeItemCommand(IProjectViewModel project, IActivityViewModel item)
		{
			this.project = (ProjectViewModel)project;
			this.item = (ActivityViewModel)item;
			before = this.item.Snapshot();
		}

		internal void Execute()
		{
			ActivityViewModel.State after = item.Snapshot();
			project.Record(() => item.Restore(before), () => item.Restore(after));
		}
	}

	class Command : ICommand
	{
		readonly Func<bool> canExecute;
		readonly Action execute;

		public Command(Func<bool> canExecute, Action execute)
		{
			this.canExecute = canExecute;
			this.execute = execute;
		}

		public event EventHandler CanExecuteChanged;
		public bool CanExecute(object parameter) { return canExecute(); }
		public void Execute(object parameter) { if (canExecute()) execute(); }
		internal void Raise() { if (CanExecuteChanged != null) CanExecuteChanged(this, EventArgs.Empty); }
	}

	/// <summary>Reads and writes the caller's model items by property name.</summary>
	static class ModelItem
	{
		public static void Set(object item, string name, object value)
		{
			var p = item == null ? null : item.GetType().GetProperty(name);
			if (p == null || !p.CanWrite)
				return;
			if (value != null && !p.PropertyType.IsInstanceOfType(value))
				value = p.PropertyType == typeof(string) ? value.ToString() : Convert.ChangeType(value, p.PropertyType);
			p.SetValue(item, value, null);
		}

		public static T Get<T>(object item, string name, T fallback)
		{
			var p = item.GetType().GetProperty(name);
			object v = p == null ? null : p.GetValue(item, null);
			return v is T ? (T)v : fallback;
		}
	}

	public class ActivityViewModel : IActivityViewModel
	{
		readonly ProjectViewModel project;
		internal readonly ObservableCollection<ActivityViewModel> children = new ObservableCollection<ActivityViewModel>();
		internal ActivityViewModel parent;
		internal object Model;
		string name;
		DateTime start = DateTime.Today, end = DateTime.Today.AddDays(1);
		double progress;
		ScheduleMode mode;
		bool expanded = true, timesSet, progressSet;

		internal ActivityViewModel(ProjectViewModel project, ActivityViewModel parent, object model)
		{
			this.project = project;
			this.parent = parent;
			Model = model;
			if (model == null)
				return;
			name = ModelItem.Get(model, "Name", name);
			start = ModelItem.Get(model, "Start", start);
			end = ModelItem.Get(model, "End", end);
			progress = ModelItem.Get(model, "Progress", progress);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public string ActivityName
		{
			get { return name; }
			set { name = value; Changed("ActivityName"); }
		}

		/// <summary>Moving the start keeps the duration.</summary>
		public DateTime StartTime
		{
			get { return start; }
			set { SetTimes(value, value + (end - start)); }
		}

		public DateTime EndTime
		{
			get { return end; }
			set { SetTimes(start, value < start ? start : value); }
		}

		public TimeSpan Duration
		{
			get { return end - start; }
			set { EndTime = start + value; }
		}

		public double Progress
		{
			get { return progress; }
			set { progress = Math.Max(0, Math.Min(1, value)); progressSet = true; Changed("Progress"); if (parent != null) parent.Fit(); }
		}

		public ScheduleMode ScheduleMode
		{
			get { return mode; }
			set { mode = value; Changed("ScheduleMode"); Fit(); }
		}

		public bool IsExpanded
		{
			get { return expanded; }
			set { expanded = value; Changed("IsExpanded"); }
		}

		public IActivityViewModel Parent { get { return parent; } }
		public IEnumerable<IActivityViewModel> Children { get { return children; } }
		internal bool IsSummary { get { return children.Count > 0; } }

		public IEnumerable<IResourceAllocationViewModel> ResourceAllocations
		{
			get { return project.allocations.Where(a => a.activity == this).ToList(); }
		}

		internal void SetTimes(DateTime newStart, DateTime newEnd)
		{
			timesSet = true;
			start = newStart;
			end = newEnd;
			Changed("StartTime", "EndTime");
			if (parent != null)
				parent.Fit();
		}

		/// <summary>A summary spans its children while Auto or never given times, and takes their progress while never given one.</summary>
		internal void Fit()
		{
			if (children.Count == 0)
				return;
			double ticks = children.Sum(c => (double)(c.end - c.start).Ticks);
			if (!progressSet && ticks > 0)
				progress = children.Sum(c => c.progress * (c.end - c.start).Ticks) / ticks;
			bool set = timesSet, spans = mode == ScheduleMode.Auto || !set;
			SetTimes(spans ? children.Min(c => c.start) : start, spans ? children.Max(c => c.end) : end);
			timesSet = set;
		}

		internal void Sync()
		{
			ModelItem.Set(Model, "Name", name);
			ModelItem.Set(Model, "Start", start);
			ModelItem.Set(Model, "End", end);
			ModelItem.Set(Model, "Progress", progress);
		}

		void Changed(params string[] properties)
		{
			Sync();
			if (PropertyChanged != null)
				foreach (string property in properties)
					PropertyChanged(this, new PropertyChangedEventArgs(property));
			project.OnChanged();
		}

		internal struct State
		{
			public string Name;
			public DateTime Start, End;
			public double Progress;
			public ScheduleMode Mode;
			public bool Expanded;
		}

		internal State Snapshot()
		{
			return new State { Name = name, Start = start, End = end, Progress = progress, Mode = mode, Expanded = expanded };
		}

		internal void Restore(State s)
		{
			name = s.Name;
			progress = s.Progress;
			mode = s.Mode;
			expanded = s.Expanded;
			SetTimes(s.Start, s.End);
		}

		public override string ToString() { return name; }
	}

	public class DependencyViewModel : IDependencyViewModel
	{
		readonly ProjectViewModel project;
		internal readonly ActivityViewModel from, to;
		internal object Model;
		DependencyType type;

		internal DependencyViewModel(ProjectViewModel project, ActivityViewModel from, ActivityViewModel to, DependencyType type, object model)
		{
			this.project = project;
			this.from = from;
			this.to = to;
			this.type = type;
			Model = model;
			ModelItem.Set(model, "From", from.Model);
			ModelItem.Set(model, "To", to.Model);
			ModelItem.Set(model, "Type", type);
		}

		public IActivityViewModel From { get { return from; } }
		public IActivityViewModel To { get { return to; } }

		public DependencyType DependencyType
		{
			get { return type; }
			set { type = value; ModelItem.Set(Model, "Type", type); project.OnChanged(); }
		}
	}

	public class ResourceViewModel : IResourceViewModel
	{
		readonly ProjectViewModel project;
		internal object Model;
		string title, description;

		internal ResourceViewModel(ProjectViewModel project, object model, string title)
		{
			this.project = project;
			Model = model;
			this.title = ModelItem.Get(model, "Title", title);
			description = ModelItem.Get<string>(model, "Description", null);
			ModelItem.Set(model, "Title", this.title);
		}

		public string Title
		{
			get { return title; }
			set { title = value; ModelItem.Set(Model, "Title", value); project.OnChanged(); }
		}

		public string Description
		{
			get { return description; }
			set { description = value; ModelItem.Set(Model, "Description", value); project.OnChanged(); }
		}

		public override string ToString() { return title; }
	}

	public class ResourceAllocationViewModel : IResourceAllocationViewModel
	{
		internal readonly ResourceViewModel resource;
		internal readonly ActivityViewModel activity;
		internal object Model;

		internal ResourceAllocationViewModel(ResourceViewModel resource, ActivityViewModel activity, object model)
		{
			this.resource = resource;
			this.activity = activity;
			Model = model;
			ModelItem.Set(model, "Asset", resource.Model);
			ModelItem.Set(model, "Task", activity.Model);
		}

		public IResourceViewModel Resource { get { return resource; } }
		public IActivityViewModel Activity { get { return activity; } }
	}

	public class ProjectViewModel : IProjectViewModel
	{
		readonly IList tasks, links, assets, allocationItems;
		readonly Type taskType, linkType, assetType, allocationType;
		internal readonly ObservableCollection<ActivityViewModel> activities = new ObservableCollection<ActivityViewModel>();
		internal readonly ObservableCollection<DependencyViewModel> dependencies = new ObservableCollection<DependencyViewModel>();
		internal readonly ObservableCollection<ResourceViewModel> resources = new ObservableCollection<ResourceViewModel>();
		internal readonly ObservableCollection<ResourceAllocationViewModel> allocations = new ObservableCollection<ResourceAllocationViewModel>();
		SortedObservableCollection<DayOfWeek> nonWorkingDays;
		TimeRangeCollection nonWorkingHours;
		readonly Stack<List<Action[]>> undoStack = new Stack<List<Action[]>>(), redoStack = new Stack<List<Action[]>>();
		List<Action[]> composite;
		int compositeDepth;
		bool replaying;
		readonly Command undoCommand, redoCommand;

		/// <summary>Builds the view model over the model collections, taking in the items they already hold.</summary>
		public ProjectViewModel(IList tasks, IList links, IList assets, IList allocations,
			Type taskType, Type linkType, Type assetType, Type allocationType)
		{
			this.tasks = tasks;
			this.links = links;
			this.assets = assets;
			allocationItems = allocations;
			this.taskType = taskType;
			this.linkType = linkType;
			this.assetType = assetType;
			this.allocationType = allocationType;
			undoCommand = new Command(() => undoStack.Count > 0, Undo);
			redoCommand = new Command(() => redoStack.Count > 0, Redo);
			NonWorkingDays = new SortedObservableCollection<DayOfWeek>(true);
			NonWorkingHours = new TimeRangeCollection(true);

			var byTask = new Dictionary<object, ActivityViewModel>();
			foreach (object t in tasks)
				byTask[t] = new ActivityViewModel(this, null, t);
			foreach (var pair in byTask)
			{
				object parentTask = ModelItem.Get<object>(pair.Key, "Parent", null);
				ActivityViewModel p;
				if (parentTask != null && byTask.TryGetValue(parentTask, out p))
				{
					pair.Value.parent = p;
					p.children.Add(pair.Value);
				}
				else
					activities.Add(pair.Value);
			}
			foreach (object l in links)
			{
				ActivityViewModel f, t;
				DependencyType type;
				Enum.TryParse(ModelItem.Get(l, "Type", "FinishToStart"), out type);
				if (byTask.TryGetValue(ModelItem.Get<object>(l, "From", l), out f) && byTask.TryGetValue(ModelItem.Get<object>(l, "To", l), out t))
					dependencies.Add(new DependencyViewModel(this, f, t, type, l));
			}
			var byAsset = new Dictionary<object, ResourceViewModel>();
			foreach (object a in assets)
				resources.Add(byAsset[a] = new ResourceViewModel(this, a, null));
			foreach (object a in allocations)
			{
				ResourceViewModel r;
				ActivityViewModel t;
				if (byAsset.TryGetValue(ModelItem.Get<object>(a, "Asset", a), out r) && byTask.TryGetValue(ModelItem.Get<object>(a, "Task", a), out t))
					this.allocations.Add(new ResourceAllocationViewModel(r, t, a));
			}
		}

		/// <summary>Raised after every change, for the charts to repaint.</summary>
		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public IEnumerable<IActivityViewModel> Activities { get { return activities; } }
		public IEnumerable<IDependencyViewModel> Dependencies { get { return dependencies; } }
		public IEnumerable<IResourceViewModel> Resources { get { return resources; } }
		public IEnumerable<IResourceAllocationViewModel> ResourceAllocations { get { return allocations; } }
		public bool UndoEnabled { get; set; }
		public ICommand UndoCommand { get { return undoCommand; } }
		public ICommand RedoCommand { get { return redoCommand; } }

		public SortedObservableCollection<DayOfWeek> NonWorkingDays
		{
			get { return nonWorkingDays; }
			set { nonWorkingDays = value; value.CollectionChanged += (s, e) => OnChanged(); OnChanged(); }
		}

		public TimeRangeCollection NonWorkingHours
		{
			get { return nonWorkingHours; }
			set { nonWorkingHours = value; value.CollectionChanged += (s, e) => OnChanged(); OnChanged(); }
		}

		public IEnumerable<IActivityViewModel> AllActivities()
		{
			return Subtree(activities).ToList();
		}

		internal static IEnumerable<ActivityViewModel> Subtree(IEnumerable<ActivityViewModel> list)
		{
			foreach (ActivityViewModel a in list)
			{
				yield return a;
				foreach (ActivityViewModel c in Subtree(a.children))
					yield return c;
			}
		}

		IList<ActivityViewModel> Siblings(ActivityViewModel a)
		{
			return a.parent == null ? (IList<ActivityViewModel>)activities : a.parent.children;
		}

		public IActivityViewModel CreateActivity(IActivityViewModel parent, int index)
		{
			var p = (ActivityViewModel)parent;
			var a = new ActivityViewModel(this, p, null);
			a.Model = Activator.CreateInstance(taskType);
			ModelItem.Set(a.Model, "Parent", p == null ? null : p.Model);
			a.Sync();
			IList<ActivityViewModel> list = Siblings(a);
			if (index < 0 || index > list.Count)
				index = list.Count;
			Do(() => Attach(a, index), () => Detach(a));
			return a;
		}

		void Attach(ActivityViewModel a, int index)
		{
			Siblings(a).Insert(index, a);
			foreach (ActivityViewModel s in Subtree(new[] { a }))
				tasks.Add(s.Model);
			if (a.parent != null)
				a.parent.Fit();
		}

		void Detach(ActivityViewModel a)
		{
			Siblings(a).Remove(a);
			foreach (ActivityViewModel s in Subtree(new[] { a }))
				tasks.Remove(s.Model);
			if (a.parent != null)
				a.parent.Fit();
		}

		/// <summary>Removes the activity with its children, their dependencies and allocations.</summary>
		public void RemoveActivity(IActivityViewModel activity)
		{
			var a = (ActivityViewModel)activity;
			var subtree = Subtree(new[] { a }).ToList();
			var deps = dependencies.Where(d => subtree.Contains(d.from) || subtree.Contains(d.to)).ToList();
			var allocs = allocations.Where(r => subtree.Contains(r.activity)).ToList();
			int index = Siblings(a).IndexOf(a);
			Do(() =>
			{
				deps.ForEach(RemoveDep);
				allocs.ForEach(RemoveAlloc);
				Detach(a);
			}, () =>
			{
				Attach(a, index);
				deps.ForEach(AddDep);
				allocs.ForEach(AddAlloc);
			});
		}

		public IDependencyViewModel CreateDependency(IActivityViewModel from, IActivityViewModel to)
		{
			var d = new DependencyViewModel(this, (ActivityViewModel)from, (ActivityViewModel)to,
				DependencyType.FinishToStart, Activator.CreateInstance(linkType));
			Do(() => AddDep(d), () => RemoveDep(d));
			return d;
		}

		public void RemoveDependency(IDependencyViewModel dependency)
		{
			var d = (DependencyViewModel)dependency;
			Do(() => RemoveDep(d), () => AddDep(d));
		}

		void AddDep(DependencyViewModel d) { dependencies.Add(d); links.Add(d.Model); }
		void RemoveDep(DependencyViewModel d) { dependencies.Remove(d); links.Remove(d.Model); }

		public IResourceViewModel CreateResource()
		{
			var r = new ResourceViewModel(this, Activator.CreateInstance(assetType), "Resource " + (resources.Count + 1));
			Do(() => { resources.Add(r); assets.Add(r.Model); }, () => { resources.Remove(r); assets.Remove(r.Model); });
			return r;
		}

		/// <summary>Removes the resource with its allocations.</summary>
		public void RemoveResource(IResourceViewModel resource)
		{
			var r = (ResourceViewModel)resource;
			var allocs = allocations.Where(a => a.resource == r).ToList();
			int index = resources.IndexOf(r);
			Do(() =>
			{
				allocs.ForEach(RemoveAlloc);
				resources.Remove(r);
				assets.Remove(r.Model);
			}, () =>
			{
				resources.Insert(index, r);
				assets.Add(r.Model);
				allocs.ForEach(AddAlloc);
			});
		}

		public IResourceAllocationViewModel CreateResourceAllocation(IResourceViewModel resource, IActivityViewModel activity)
		{
			var a = new ResourceAllocationViewModel((ResourceViewModel)resource, (ActivityViewModel)activity,
				Activator.CreateInstance(allocationType));
			Do(() => AddAlloc(a), () => RemoveAlloc(a));
			return a;
		}

		public void RemoveResourceAllocation(IResourceAllocationViewModel allocation)
		{
			var a = (ResourceAllocationViewModel)allocation;
			Do(() => RemoveAlloc(a), () => AddAlloc(a));
		}

		void AddAlloc(ResourceAllocationViewModel a) { allocations.Add(a); allocationItems.Add(a.Model); }
		void RemoveAlloc(ResourceAllocationViewModel a) { allocations.Remove(a); allocationItems.Remove(a.Model); }

		// Undo: each step is a list of (undo, redo) pairs; a composite operation gathers its
		// changes into one step.

		void Do(Action redo, Action undo)
		{
			redo();
			Record(undo, redo);
			OnChanged();
		}

		internal void Record(Action undo, Action redo)
		{
			if (!UndoEnabled || replaying)
				return;
			var pair = new[] { undo, redo };
			if (composite != null)
			{
				composite.Add(pair);
				return;
			}
			PushStep(new List<Action[]> { pair });
		}

		/// <summary>Makes the step the one Undo takes back; what could be redone is dropped.</summary>
		void PushStep(List<Action[]> step)
		{
			undoStack.Push(step);
			redoStack.Clear();
			RaiseCommands();
		}

		void RaiseCommands()
		{
			undoCommand.Raise();
			redoCommand.Raise();
		}

		public void StartCompositeOperation()
		{
			if (compositeDepth++ == 0)
				composite = new List<Action[]>();
		}

		public void CommitCompositeOperation()
		{
			if (compositeDepth == 0 || --compositeDepth > 0)
				return;
			var step = composite;
			composite = null;
			if (step.Count == 0)
				return;
			PushStep(step);
		}

		public void ExecuteCommand(ChangeItemCommand command)
		{
			command.Execute();
		}

		void Undo() { Replay(undoStack, redoStack, 0); }
		void Redo() { Replay(redoStack, undoStack, 1); }

		void Replay(Stack<List<Action[]>> from, Stack<List<Action[]>> to, int which)
		{
			var step = from.Pop();
			replaying = true;
			try
			{
				var actions = which == 0 ? Enumerable.Reverse(step) : step;
				foreach (var pair in actions)
					pair[which]();
			}
			finally
			{
				replaying = false;
			}
			to.Push(step);
			RaiseCommands();
			OnChanged();
		}
	}
}
