// Stand-in for the component library's WPF project charts (MindFusion.DataViews.Wpf), plain, written
// from the DataViews demo's calls. Each chart paints its timeline header (one to three rows of time
// cells), the project's non-working days and hours, and its rows: the ActivityChart the activity tree
// (a +/- box expands or collapses), bars with progress, milestones, summary bars and dependency
// arrows; the ResourceChart each resource's allocations. Hit tests use the painted geometry:
// a click raises ActivityClicked, DependencyClicked or AllocationClicked (before the chart's own
// MouseRightButtonDown handlers run); dragging a bar moves it, dragging its right edge resizes it
// (ActivityModifying per step, which can refuse it, then ActivityModified, recorded for undo);
// dragging from the dot after a bar onto another bar creates a dependency (DependencyCreated).
// The mouse wheel scrolls rows, with Ctrl the timeline, and over the header drills in or out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MindFusion.DataViews.Wpf
{
	public class ProjectEventArgs : EventArgs
	{
		public ProjectEventArgs(object element) { Element = element; }
		public object Element { get; private set; }
	}

	public class ProjectValidationEventArgs : ProjectEventArgs
	{
		public ProjectValidationEventArgs(object element) : base(element) { Confirm = true; }
		public bool Confirm { get; set; }
	}

	public class ProjectMouseEventArgs : ProjectEventArgs
	{
		public ProjectMouseEventArgs(object element, bool rightButtonDown) : base(element) { RightButtonDown = rightButtonDown; }
		public bool RightButtonDown { get; private set; }
	}

	public class DependencyEventArgs : EventArgs
	{
		public DependencyEventArgs(IDependencyViewModel dependency) { Dependency = dependency; }
		public IDependencyViewModel Dependency { get; private set; }
	}

	public class DrillValidationRoutedEventArgs : RoutedEventArgs
	{
		public DrillValidationRoutedEventArgs() { Confirm = true; }
		public bool Confirm { get; set; }
	}

	/// <summary>What a click found; DataContext is its view model.</summary>
	public class ActivityPresenter : FrameworkElement { }
	public class DependencyPresenter : FrameworkElement { }
	public class AllocationPresenter : FrameworkElement { }

	public class TimelineSettings
	{
		TimeUnit unit;
		int unitCount = 1;
		string format = "";

		internal TimelineSettings(TimeUnit unit) { this.unit = unit; }
		internal event EventHandler Changed;

		public TimeUnit Unit { get { return unit; } set { unit = value; OnChanged(); } }
		/// <summary>Units per cell, at least 1.</summary>
		public int UnitCount { get { return unitCount; } set { unitCount = Math.Max(1, value); OnChanged(); } }
		/// <summary>Date format of the cell labels; empty for the unit's own.</summary>
		public string Format { get { return format; } set { format = value ?? ""; OnChanged(); } }

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		internal string Label(DateTime t)
		{
			string[] own = { "fff", "ss", "HH:mm", "HH:00", "dd", "dd MMM", "MMM yyyy", "yyyy" };
			try { return t.ToString(format.Length > 0 ? format : own[(int)unit]); }
			catch (FormatException) { return t.ToString(own[(int)unit]); }
		}
	}

	public class TimelineHeader
	{
		int timelines = 2;

		internal TimelineHeader()
		{
			TopTimelineSettings = new TimelineSettings(TimeUnit.Month);
			MiddleTimelineSettings = new TimelineSettings(TimeUnit.Week);
			BottomTimelineSettings = new TimelineSettings(TimeUnit.Day);
			foreach (TimelineSettings s in Rows(3))
				s.Changed += (o, e) => OnChanged();
		}

		public event EventHandler<DrillValidationRoutedEventArgs> DrillingIn;
		public event EventHandler<DrillValidationRoutedEventArgs> DrillingOut;
		internal event EventHandler Changed;

		public TimelineSettings TopTimelineSettings { get; private set; }
		public TimelineSettings MiddleTimelineSettings { get; private set; }
		public TimelineSettings BottomTimelineSettings { get; private set; }

		/// <summary>Rows shown, 1 to 3, counted from the bottom.</summary>
		public int Timelines
		{
			get { return timelines; }
			set { timelines = Math.Max(1, Math.Min(3, value)); OnChanged(); }
		}

		internal TimelineSettings[] Rows(int count)
		{
			return new[] { TopTimelineSettings, MiddleTimelineSettings, BottomTimelineSettings }.Skip(3 - count).ToArray();
		}

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		/// <summary>Drilling in makes every row one unit finer, drilling out one coarser, unless a handler refuses.</summary>
		internal void Drill(bool drillIn)
		{
			var e = new DrillValidationRoutedEventArgs();
			var handler = drillIn ? DrillingIn : DrillingOut;
			if (handler != null)
				handler(this, e);
			int step = drillIn ? -1 : 1;
			TimelineSettings[] all = Rows(3);
			if (!e.Confirm || all.Any(s => (int)s.Unit + step < 0 || (int)s.Unit + step > (int)TimeUnit.Year))
				return;
			foreach (TimelineSettings s in all)
			{
				s.Unit += step;
				s.UnitCount = 1;
				s.Format = "";
			}
		}
	}

	static class Time
	{
		static readonly long[] ticks = { TimeSpan.TicksPerMillisecond, TimeSpan.TicksPerSecond, TimeSpan.TicksPerMinute,
			TimeSpan.TicksPerHour, TimeSpan.TicksPerDay, 7 * TimeSpan.TicksPerDay };

		public static DateTime Floor(DateTime t, TimeUnit u)
		{
			switch (u)
			{
				case TimeUnit.Week: return t.Date.AddDays(-(int)t.DayOfWeek);
				case TimeUnit.Month: return new DateTime(t.Year, t.Month, 1);
				case TimeUnit.Year: return new DateTime(t.Year, 1, 1);
				default: return new DateTime(t.Ticks - t.Ticks % ticks[(int)u]);
			}
		}

		public static DateTime Shift(DateTime t, TimeUnit u, int count)
		{
			try
			{
				if (u == TimeUnit.Month) return t.AddMonths(count);
				if (u == TimeUnit.Year) return t.AddYears(count);
				return t.AddTicks(count * ticks[(int)u]);
			}
			catch (ArgumentOutOfRangeException)
			{
				return count < 0 ? DateTime.MinValue : DateTime.MaxValue;
			}
		}

		/// <summary>Units from one time to another, with fractions.</summary>
		public static double Units(DateTime from, DateTime to, TimeUnit u)
		{
			if (u == TimeUnit.Month) return Months(to) - Months(from);
			if (u == TimeUnit.Year) return (Months(to) - Months(from)) / 12;
			return (to - from).Ticks / (double)ticks[(int)u];
		}

		static double Months(DateTime t)
		{
			return t.Year * 12 + t.Month - 1 + (t - new DateTime(t.Year, t.Month, 1)).TotalDays / DateTime.DaysInMonth(t.Year, t.Month);
		}
	}

	public abstract class BaseChart : Control
	{
		protected const double RowHeight = 24, HeaderRowHeight = 20, NamesWidth = 180, CellWidth = 40;
		static readonly Typeface face = new Typeface("Segoe UI");
		protected static readonly Pen GridPen = new Pen(Brushes.Gainsboro, 1);
		protected static readonly Pen BarPen = new Pen(Brushes.SteelBlue, 1);
		static readonly Brush nonWorkingBrush = new SolidColorBrush(Color.FromArgb(40, 0, 0, 0));
		double unitsBefore = 1;
		protected int firstRow;

		public static readonly DependencyProperty RelativeTimelineDateProperty = DependencyProperty.Register(
			"RelativeTimelineDate", typeof(DateTime), typeof(BaseChart), new FrameworkPropertyMetadata(DateTime.Today,
				FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		protected BaseChart()
		{
			TimelineHeader = new TimelineHeader();
			TimelineHeader.Changed += (s, e) => InvalidateVisual();
			DataContextChanged += (s, e) =>
			{
				if (Project != null)
					Project.Changed -= OnProjectChanged;
				Project = e.NewValue as ProjectViewModel;
				if (Project != null)
					Project.Changed += OnProjectChanged;
				firstRow = 0;
				InvalidateVisual();
			};
			ClipToBounds = true;
			Focusable = true;
		}

		/// <summary>The date the timeline starts from, less TimelineDateTimeUnitsBefore bottom units.</summary>
		public DateTime RelativeTimelineDate
		{
			get { return (DateTime)GetValue(RelativeTimelineDateProperty); }
			set { SetValue(RelativeTimelineDateProperty, value); }
		}

		public double TimelineDateTimeUnitsBefore
		{
			get { return unitsBefore; }
			set { unitsBefore = value; InvalidateVisual(); }
		}

		public TimelineHeader TimelineHeader { get; private set; }
		internal ProjectViewModel Project { get; private set; }
		protected abstract int RowCount { get; }

		void OnProjectChanged(object sender, EventArgs e) { InvalidateVisual(); }

		protected TimelineSettings Bottom { get { return TimelineHeader.BottomTimelineSettings; } }
		protected double HeaderHeight { get { return TimelineHeader.Timelines * HeaderRowHeight; } }
		protected double RowTop(int row) { return HeaderHeight + (row - firstRow) * RowHeight; }

		DateTime Origin
		{
			get { return Time.Shift(RelativeTimelineDate, Bottom.Unit, -(int)Math.Round(unitsBefore) * Bottom.UnitCount); }
		}

		protected double X(DateTime t)
		{
			return NamesWidth + Time.Units(Origin, t, Bottom.Unit) / Bottom.UnitCount * CellWidth;
		}

		/// <summary>The row under a point, or -1.</summary>
		protected int RowAt(Point p)
		{
			if (p.Y < HeaderHeight)
				return -1;
			int row = firstRow + (int)((p.Y - HeaderHeight) / RowHeight);
			return row < RowCount ? row : -1;
		}

		protected void DrawText(DrawingContext dc, string text, double x, double y, double maxWidth, Brush brush)
		{
			// Within the part in view: WPF refuses a MaxTextWidth of millions of pixels, which a cell or bar of fine units spans.
			maxWidth = Math.Min(maxWidth, ActualWidth - Math.Max(0, x));
			if (string.IsNullOrEmpty(text) || maxWidth < 6)
				return;
			var ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, face, 11, brush);
			ft.MaxTextWidth = maxWidth;
			ft.MaxLineCount = 1;
			ft.Trimming = TextTrimming.CharacterEllipsis;
			dc.DrawText(ft, new Point(x, y));
		}

		protected override void OnRender(DrawingContext dc)
		{
			double w = ActualWidth, h = ActualHeight;
			dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, w, h));
			dc.PushClip(new RectangleGeometry(new Rect(NamesWidth, 0, Math.Max(0, w - NamesWidth), h)));
			if (Project != null)
				DrawNonWorkingTime(dc, w, h);
			DrawHeader(dc, w);
			dc.Pop();
			dc.DrawLine(GridPen, new Point(NamesWidth, 0), new Point(NamesWidth, h));
			int count = RowCount;
			for (int row = firstRow; row < count && RowTop(row) < h; row++)
				dc.DrawLine(GridPen, new Point(0, RowTop(row) + RowHeight), new Point(w, RowTop(row) + RowHeight));
			dc.PushClip(new RectangleGeometry(new Rect(0, HeaderHeight, w, Math.Max(0, h - HeaderHeight))));
			if (Project != null)
				DrawRows(dc, w, h);
			dc.Pop();
		}

		protected abstract void DrawRows(DrawingContext dc, double width, double height);

		void DrawHeader(DrawingContext dc, double w)
		{
			TimelineSettings[] rows = TimelineHeader.Rows(TimelineHeader.Timelines);
			for (int r = 0; r < rows.Length; r++)
			{
				TimelineSettings s = rows[r];
				double y = r * HeaderRowHeight;
				dc.DrawRectangle(Brushes.WhiteSmoke, GridPen, new Rect(NamesWidth, y, Math.Max(0, w - NamesWidth), HeaderRowHeight));
				DateTime t = Time.Floor(Origin, s.Unit);
				for (int cell = 0; cell < 1000; cell++)
				{
					DateTime next = Time.Shift(t, s.Unit, s.UnitCount);
					double x1 = X(t), x2 = X(next);
					if (x1 > w || next == t)
						break;
					dc.DrawLine(GridPen, new Point(x1, y), new Point(x1, y + HeaderRowHeight));
					DrawText(dc, s.Label(t), Math.Max(x1, NamesWidth) + 3, y + 3, x2 - Math.Max(x1, NamesWidth) - 4, Brushes.Black);
					t = next;
				}
			}
		}

		void DrawNonWorkingTime(DrawingContext dc, double w, double h)
		{
			double top = HeaderHeight;
			Action<double, double> fill = (x1, x2) =>
			{
				if (x2 > x1)
					dc.DrawRectangle(nonWorkingBrush, null, new Rect(x1, top, x2 - x1, Math.Max(0, h - top)));
			};
			DateTime day = Origin.Date;
			for (int i = 0; i < 5000 && day < DateTime.MaxValue.Date; i++, day = day.AddDays(1))
			{
				double x1 = X(day), x2 = X(day.AddDays(1));
				if (x1 > w)
					break;
				if (Project.NonWorkingDays.Contains(day.DayOfWeek))
				{
					fill(x1, x2);
					continue;
				}
				foreach (TimeRange r in Project.NonWorkingHours)
				{
					if (r.End > r.Start)
						fill(X(day + r.Start), X(day + r.End));
					else
					{
						fill(X(day + r.Start), x2);
						fill(x1, X(day + r.End));
					}
				}
			}
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			Point p = e.GetPosition(this);
			int step = e.Delta > 0 ? -1 : 1;
			if (p.Y < HeaderHeight && p.X > NamesWidth)
				TimelineHeader.Drill(e.Delta > 0);
			else if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
				RelativeTimelineDate = Time.Shift(RelativeTimelineDate, Bottom.Unit, step * Bottom.UnitCount);
			else
			{
				firstRow = Math.Max(0, Math.Min(RowCount - 1, firstRow + step));
				InvalidateVisual();
			}
			e.Handled = true;
		}
	}

	public class ActivityChart : BaseChart
	{
		static readonly Pen boxPen = new Pen(Brushes.Gray, 1), signPen = new Pen(Brushes.Black, 1), arrowPen = new Pen(Brushes.DimGray, 1);
		static readonly Brush barFill = new SolidColorBrush(Color.FromRgb(0x9E, 0xC5, 0xE8));

		enum Part { None, Box, Bar, End, Dot }

		ActivityViewModel dragged;
		Part dragPart;
		Point downAt, mouseAt;
		DateTime startedAt, endedAt, acceptedStart, acceptedEnd;
		ChangeItemCommand dragCommand;

		public event EventHandler<ProjectMouseEventArgs> ActivityClicked;
		public event EventHandler<ProjectMouseEventArgs> DependencyClicked;
		public event EventHandler<ProjectValidationEventArgs> ActivityModifying;
		public event EventHandler<ProjectEventArgs> ActivityModified;
		public event EventHandler<DependencyEventArgs> DependencyCreated;

		/// <summary>Builds a project view model over the model collections and shows it.</summary>
		public IProjectViewModel CreateViewModel(IList tasks, IList dependencies, IList resources, IList allocations,
			Type taskType, Type dependencyType, Type resourceType, Type allocationType)
		{
			var project = new ProjectViewModel(tasks, dependencies, resources, allocations,
				taskType, dependencyType, resourceType, allocationType);
			DataContext = project;
			return project;
		}

		/// <summary>The rows shown: the activity tree, children of expanded activities only.</summary>
		List<ActivityViewModel> Rows()
		{
			var rows = new List<ActivityViewModel>();
			if (Project != null)
				AddRows(Project.activities, rows);
			return rows;
		}

		static void AddRows(IEnumerable<ActivityViewModel> list, List<ActivityViewModel> rows)
		{
			foreach (ActivityViewModel a in list)
			{
				rows.Add(a);
				if (a.IsExpanded)
					AddRows(a.children, rows);
			}
		}

		protected override int RowCount { get { return Rows().Count; } }

		static int Level(ActivityViewModel a)
		{
			return a.parent == null ? 0 : Level(a.parent) + 1;
		}

		static double Indent(ActivityViewModel a) { return 4 + 14 * Level(a); }

		Rect BoxRect(ActivityViewModel a, int row) { return new Rect(Indent(a), RowTop(row) + 7, 10, 10); }
		Point DotAt(ActivityViewModel a, int row) { return new Point(X(a.EndTime) + 8, RowTop(row) + RowHeight / 2); }

		/// <summary>The dependency's arrow: out of one end of From, into one end of To.</summary>
		Point[] Route(DependencyViewModel d, List<ActivityViewModel> rows)
		{
			int fromRow = rows.IndexOf(d.from), toRow = rows.IndexOf(d.to);
			if (fromRow < 0 || toRow < 0)
				return null;
			bool fromEnd = d.DependencyType == DependencyType.FinishToStart || d.DependencyType == DependencyType.FinishToFinish;
			bool toStart = d.DependencyType == DependencyType.FinishToStart || d.DependencyType == DependencyType.StartToStart;
			var p0 = new Point(X(fromEnd ? d.from.EndTime : d.from.StartTime), RowTop(fromRow) + RowHeight / 2);
			var p3 = new Point(X(toStart ? d.to.StartTime : d.to.EndTime), RowTop(toRow) + RowHeight / 2);
			var p1 = new Point(p0.X + (fromEnd ? 6 : -6), p0.Y);
			var p2 = new Point(p1.X, p3.Y);
			return new[] { p0, p1, p2, p3 };
		}

		static double Distance(Point p, Point a, Point b)
		{
			Vector ab = b - a;
			double t = ab.LengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, Vector.Multiply(p - a, ab) / ab.LengthSquared));
			return (p - (a + t * ab)).Length;
		}

		/// <summary>The part under a point; activity is set where the point is on an activity's name, bar or dot.</summary>
		Part HitTest(Point p, out ActivityViewModel activity, out DependencyViewModel dependency)
		{
			activity = null;
			dependency = null;
			List<ActivityViewModel> rows = Rows();
			int row = RowAt(p);
			if (row >= 0)
			{
				ActivityViewModel a = rows[row];
				double x1 = X(a.StartTime), x2 = X(a.EndTime);
				activity = a;
				if (p.X < NamesWidth)
					return a.IsSummary && BoxRect(a, row).Contains(p) ? Part.Box : Part.None;
				if ((p - DotAt(a, row)).Length <= 5)
					return Part.Dot;
				if (x2 - x1 < 1 ? Math.Abs(p.X - x1) <= 6 : p.X >= x1 && p.X <= x2)
					return !a.IsSummary && x2 - x1 >= 8 && p.X >= x2 - 4 ? Part.End : Part.Bar;
				activity = null;
			}
			foreach (DependencyViewModel d in Project == null ? Enumerable.Empty<DependencyViewModel>() : Project.dependencies)
			{
				Point[] route = Route(d, rows);
				if (route != null && Enumerable.Range(0, 3).Any(i => Distance(p, route[i], route[i + 1]) <= 3))
				{
					dependency = d;
					break;
				}
			}
			return Part.None;
		}

		void RaiseClick(ActivityViewModel a, DependencyViewModel d, bool right)
		{
			if (a != null && ActivityClicked != null)
				ActivityClicked(this, new ProjectMouseEventArgs(new ActivityPresenter { DataContext = a }, right));
			else if (a == null && d != null && DependencyClicked != null)
				DependencyClicked(this, new ProjectMouseEventArgs(new DependencyPresenter { DataContext = d }, right));
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			Focus();
			if (Project == null)
				return;
			ActivityViewModel a;
			DependencyViewModel d;
			Point p = e.GetPosition(this);
			Part part = HitTest(p, out a, out d);
			if (part == Part.Box)
			{
				a.IsExpanded = !a.IsExpanded;
				return;
			}
			RaiseClick(a, d, false);
			bool autoSummary = a != null && a.IsSummary && a.ScheduleMode == ScheduleMode.Auto;
			if (part == Part.Dot || part == Part.End || (part == Part.Bar && !autoSummary))
			{
				dragged = a;
				dragPart = part;
				downAt = mouseAt = p;
				startedAt = acceptedStart = a.StartTime;
				endedAt = acceptedEnd = a.EndTime;
				dragCommand = new ChangeItemCommand(Project, a);
				CaptureMouse();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragged == null)
				return;
			mouseAt = e.GetPosition(this);
			if (dragPart == Part.Dot)
			{
				InvalidateVisual();
				return;
			}
			int cells = (int)Math.Round((mouseAt.X - downAt.X) / CellWidth) * Bottom.UnitCount;
			DateTime start = startedAt, end = endedAt;
			if (dragPart == Part.Bar)
			{
				start = Time.Shift(startedAt, Bottom.Unit, cells);
				end = start + (endedAt - startedAt);
			}
			else
			{
				end = Time.Shift(endedAt, Bottom.Unit, cells);
				if (end < start)
					end = start;
			}
			if (start == acceptedStart && end == acceptedEnd)
				return;
			dragged.SetTimes(start, end);
			var args = new ProjectValidationEventArgs(dragged);
			if (ActivityModifying != null)
				ActivityModifying(this, args);
			if (args.Confirm)
			{
				acceptedStart = start;
				acceptedEnd = end;
			}
			else
				dragged.SetTimes(acceptedStart, acceptedEnd);
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			ActivityViewModel a = dragged;
			if (a == null)
				return;
			dragged = null;
			ReleaseMouseCapture();
			if (dragPart == Part.Dot)
			{
				ActivityViewModel target;
				DependencyViewModel d;
				Part part = HitTest(e.GetPosition(this), out target, out d);
				if (part != Part.None && part != Part.Box && target != a &&
					!Project.dependencies.Any(x => x.from == a && x.to == target))
				{
					IDependencyViewModel created = Project.CreateDependency(a, target);
					if (DependencyCreated != null)
						DependencyCreated(this, new DependencyEventArgs(created));
				}
				InvalidateVisual();
			}
			else if (a.StartTime != startedAt || a.EndTime != endedAt)
			{
				Project.ExecuteCommand(dragCommand);
				if (ActivityModified != null)
					ActivityModified(this, new ProjectEventArgs(a));
			}
		}

		protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
		{
			if (Project != null)
			{
				ActivityViewModel a;
				DependencyViewModel d;
				HitTest(e.GetPosition(this), out a, out d);
				RaiseClick(a, d, true);
			}
			base.OnMouseRightButtonDown(e);
		}

		protected override void DrawRows(DrawingContext dc, double width, double height)
		{
			List<ActivityViewModel> rows = Rows();
			for (int row = firstRow; row < rows.Count && RowTop(row) < height; row++)
			{
				ActivityViewModel a = rows[row];
				double y = RowTop(row), x1 = X(a.StartTime), x2 = X(a.EndTime), indent = Indent(a);
				if (a.IsSummary)
				{
					Rect box = BoxRect(a, row);
					dc.DrawRectangle(Brushes.White, boxPen, box);
					dc.DrawLine(signPen, new Point(box.Left + 2, box.Top + 5), new Point(box.Right - 2, box.Top + 5));
					if (!a.IsExpanded)
						dc.DrawLine(signPen, new Point(box.Left + 5, box.Top + 2), new Point(box.Left + 5, box.Bottom - 2));
				}
				DrawText(dc, a.ActivityName, indent + 14, y + 5, NamesWidth - indent - 16, Brushes.Black);

				dc.PushClip(new RectangleGeometry(new Rect(NamesWidth, y, Math.Max(0, width - NamesWidth), RowHeight)));
				if (a.IsSummary)
				{
					dc.DrawRectangle(Brushes.Black, null, new Rect(x1, y + 8, Math.Max(0, x2 - x1), 6));
					dc.DrawRectangle(Brushes.Black, null, new Rect(x1, y + 8, 3, 11));
					dc.DrawRectangle(Brushes.Black, null, new Rect(x2 - 3, y + 8, 3, 11));
				}
				else if (x2 - x1 < 1)
				{
					var diamond = new StreamGeometry();
					using (StreamGeometryContext g = diamond.Open())
					{
						g.BeginFigure(new Point(x1, y + 5), true, true);
						g.PolyLineTo(new[] { new Point(x1 + 7, y + 12), new Point(x1, y + 19), new Point(x1 - 7, y + 12) }, true, false);
					}
					dc.DrawGeometry(Brushes.Black, null, diamond);
				}
				else
				{
					dc.DrawRectangle(barFill, BarPen, new Rect(x1, y + 6, x2 - x1, 12));
					dc.DrawRectangle(Brushes.SteelBlue, null, new Rect(x1, y + 10, (x2 - x1) * a.Progress, 4));
				}
				dc.DrawEllipse(Brushes.LightGray, boxPen, DotAt(a, row), 3, 3);
				dc.Pop();
			}

			dc.PushClip(new RectangleGeometry(new Rect(NamesWidth, HeaderHeight, Math.Max(0, width - NamesWidth), height)));
			foreach (DependencyViewModel d in Project.dependencies)
			{
				Point[] route = Route(d, rows);
				if (route == null)
					continue;
				for (int i = 0; i < 3; i++)
					dc.DrawLine(arrowPen, route[i], route[i + 1]);
				Point tip = route[3];
				double dir = tip.X >= route[2].X ? -1 : 1;
				var head = new StreamGeometry();
				using (StreamGeometryContext g = head.Open())
				{
					g.BeginFigure(tip, true, true);
					g.PolyLineTo(new[] { new Point(tip.X + 6 * dir, tip.Y - 4), new Point(tip.X + 6 * dir, tip.Y + 4) }, true, false);
				}
				dc.DrawGeometry(Brushes.DimGray, null, head);
			}
			if (dragged != null && dragPart == Part.Dot)
				dc.DrawLine(arrowPen, downAt, mouseAt);
			dc.Pop();
		}
	}

	public class ResourceChart : BaseChart
	{
		static readonly Brush allocationFill = new SolidColorBrush(Color.FromRgb(0xB8, 0xD8, 0xA8));

		public event EventHandler<ProjectMouseEventArgs> AllocationClicked;

		protected override int RowCount { get { return Project == null ? 0 : Project.resources.Count; } }

		Rect BarRect(ResourceAllocationViewModel a, int row)
		{
			double x1 = X(a.activity.StartTime), x2 = X(a.activity.EndTime);
			return new Rect(x1, RowTop(row) + 6, Math.Max(6, x2 - x1), 12);
		}

		ResourceAllocationViewModel HitTest(Point p)
		{
			int row = RowAt(p);
			if (row < 0 || p.X < NamesWidth)
				return null;
			ResourceViewModel r = Project.resources[row];
			return Project.allocations.LastOrDefault(a => a.resource == r && BarRect(a, row).Contains(p));
		}

		void RaiseClick(MouseButtonEventArgs e, bool right)
		{
			ResourceAllocationViewModel a = Project == null ? null : HitTest(e.GetPosition(this));
			if (a != null && AllocationClicked != null)
				AllocationClicked(this, new ProjectMouseEventArgs(new AllocationPresenter { DataContext = a }, right));
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			Focus();
			RaiseClick(e, false);
		}

		protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
		{
			RaiseClick(e, true);
			base.OnMouseRightButtonDown(e);
		}

		protected override void DrawRows(DrawingContext dc, double width, double height)
		{
			for (int row = firstRow; row < Project.resources.Count && RowTop(row) < height; row++)
			{
				ResourceViewModel r = Project.resources[row];
				DrawText(dc, r.Title, 6, RowTop(row) + 5, NamesWidth - 8, Brushes.Black);
				dc.PushClip(new RectangleGeometry(new Rect(NamesWidth, RowTop(row), Math.Max(0, width - NamesWidth), RowHeight)));
				foreach (ResourceAllocationViewModel a in Project.allocations.Where(x => x.resource == r))
				{
					Rect bar = BarRect(a, row);
					dc.DrawRectangle(allocationFill, BarPen, bar);
					DrawText(dc, a.activity.ActivityName, bar.X + 3, bar.Y - 1, bar.Width - 4, Brushes.Black);
				}
				dc.Pop();
			}
		}
	}
}
