// Stand-in for the component library's WorkbookView (plain, written from the callers): shows the
// active sheet of a workbook as a grid with headers, sheet tabs and a formula bar; keeps an active
// cell, a selected range and selected objects per sheet, and raises the events the callers wire.
// Painting (with frozen panes) is in ViewPaint.cs, mouse, keys and in-place editing in ViewInput.cs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MindFusion.Spreadsheet
{
	/// <summary>What the view keeps for each sheet it has shown.</summary>
	internal class SheetState
	{
		public int Col, Row, ScrollCol, ScrollRow;
		public CellRect Sel;
		public readonly List<InteractiveObject> Objects = new List<InteractiveObject>();
	}

	public partial class WorkbookView : Control
	{
		Workbook workbook;
		Worksheet active;
		readonly Dictionary<Worksheet, SheetState> states = new Dictionary<Worksheet, SheetState>();
		readonly TextBox formulaBox = new TextBox(), editor = new TextBox();
		readonly Label nameBox = new Label();
		readonly HScrollBar hScroll = new HScrollBar();
		readonly VScrollBar vScroll = new VScrollBar();
		bool showTabs = true, showFormulaBar = true, showHeaders = true, showGridLines = true, showAutoFilterRange = true;

		public WorkbookView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			Selection = new ViewSelection(this);
			nameBox.TextAlign = ContentAlignment.MiddleLeft;
			nameBox.BorderStyle = BorderStyle.FixedSingle;
			formulaBox.KeyDown += OnFormulaBoxKeyDown;
			editor.Visible = false;
			editor.BorderStyle = BorderStyle.FixedSingle;
			editor.KeyDown += OnEditorKeyDown;
			editor.Leave += (s, e) => EndEdit(true);
			hScroll.Scroll += (s, e) => { if (State != null) { State.ScrollCol = hScroll.Value; Invalidate(); } };
			vScroll.Scroll += (s, e) => { if (State != null) { State.ScrollRow = vScroll.Value; Invalidate(); } };
			Controls.AddRange(new Control[] { nameBox, formulaBox, hScroll, vScroll, editor });
			LayoutParts();
		}

		/// <summary>Kept; the stand-in checks no licence.</summary>
		public string LicenseKey { get; set; }

		public ViewSelection Selection { get; private set; }

		public Workbook Workbook
		{
			get { return workbook; }
			set
			{
				if (workbook == value) return;
				EndEdit(false);
				if (workbook != null)
				{
					workbook.Changed -= OnWorkbookChanged;
					workbook.Worksheets.CollectionChanged -= OnSheetsChanged;
					workbook.Worksheets.Removing -= OnSheetRemoving;
				}
				workbook = value;
				states.Clear();
				if (workbook != null)
				{
					workbook.Changed += OnWorkbookChanged;
					workbook.Worksheets.CollectionChanged += OnSheetsChanged;
					workbook.Worksheets.Removing += OnSheetRemoving;
				}
				SetActive(workbook != null ? workbook.Worksheets.FirstOrDefault(w => w.Visible) : null, true);
			}
		}

		public bool ShowTabs { get { return showTabs; } set { showTabs = value; LayoutParts(); } }

		public bool ShowFormulaBar { get { return showFormulaBar; } set { showFormulaBar = value; LayoutParts(); } }

		public bool ShowHeaders { get { return showHeaders; } set { showHeaders = value; LayoutParts(); } }

		public bool ShowGridLines { get { return showGridLines; } set { showGridLines = value; Invalidate(); } }

		public bool ShowAutoFilterRange { get { return showAutoFilterRange; } set { showAutoFilterRange = value; Invalidate(); } }

		public bool IsEditing { get { return editItem != null; } }

		public Worksheet ActiveWorksheet
		{
			get { return active; }
			set { if (value != active) SetActive(value, true); }
		}

		public Cell ActiveCell
		{
			get { return active == null ? null : active.Cells[State.Col, State.Row]; }
			set
			{
				if (value == null) return;
				if (value.Worksheet != active) SetActive(value.Worksheet, true);
				SetActiveCell(value.Column, value.Row, !State.Sel.Contains(value.Column, value.Row));
			}
		}

		public event EventHandler SelectionChanged;
		public event EventHandler ActiveCellChanged;
		public event EventHandler ActiveWorksheetChanged;
		public event EventHandler<CellMouseEventArgs> CellClicked;
		public event EventHandler<ColumnMouseEventArgs> ColumnClicked;
		public event EventHandler<RowMouseEventArgs> RowClicked;
		public event EventHandler<ObjectMouseEventArgs> ObjectClicked;
		public event EventHandler<InplaceEditEventArgs> InplaceEditEnded;
		public event EventHandler<WorksheetMouseEventArgs> WorksheetTabClicked;
		public event EventHandler<WorksheetEventArgs> WorksheetAdded;
		public event EventHandler<WorksheetEventArgs> WorksheetRemoved;
		public event EventHandler<WorksheetValidationEventArgs> WorksheetRemoving;
		public event EventHandler<CellEventArgs> HyperlinkClicked;

		internal SheetState State { get { return active == null ? null : StateOf(active); } }

		internal SheetState StateOf(Worksheet sheet)
		{
			SheetState s;
			if (!states.TryGetValue(sheet, out s)) states[sheet] = s = new SheetState();
			return s;
		}

		float Zoom { get { return active == null ? 1 : active.Zoom / 100f; } }

		void SetActive(Worksheet sheet, bool raise)
		{
			EndEdit(true);
			active = sheet;
			UpdateBars();
			Invalidate();
			if (!raise) return;
			if (ActiveWorksheetChanged != null) ActiveWorksheetChanged(this, EventArgs.Empty);
			if (active != null) OnSelectionChanged();
		}

		internal void SetActiveCell(int c, int r, bool select)
		{
			var st = State;
			var m = active.MergeAt(c, r);
			st.Col = m.HasValue ? m.Value.L : c;
			st.Row = m.HasValue ? m.Value.T : r;
			if (select)
			{
				st.Sel = m ?? new CellRect(c, r, c, r);
				st.Objects.Clear();
			}
			UpdateBars();
			Invalidate();
			if (select) OnSelectionChanged();
			if (ActiveCellChanged != null) ActiveCellChanged(this, EventArgs.Empty);
		}

		internal void OnSelectionChanged()
		{
			Invalidate();
			if (SelectionChanged != null && workbook != null && active != null) SelectionChanged(this, EventArgs.Empty);
		}

		void OnWorkbookChanged(object sender, EventArgs e)
		{
			if (active != null && !active.Visible)
				SetActive(workbook.Worksheets.FirstOrDefault(w => w.Visible), true);
			UpdateBars();
			Invalidate();
		}

		void OnSheetRemoving(object sender, WorksheetValidationEventArgs e)
		{
			if (WorksheetRemoving != null) WorksheetRemoving(this, e);
		}

		void OnSheetsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				if (active == null)
					SetActive(e.NewItems.OfType<Worksheet>().FirstOrDefault(w => w.Visible), true);
				foreach (Worksheet w in e.NewItems)
					if (WorksheetAdded != null) WorksheetAdded(this, new WorksheetEventArgs(w));
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (Worksheet w in e.OldItems) states.Remove(w);
				if (e.OldItems.Contains(active))
				{
					int i = Math.Min(e.OldStartingIndex, workbook.Worksheets.Count - 1);
					var next = workbook.Worksheets.Skip(Math.Max(0, i)).Concat(workbook.Worksheets.Reverse()).FirstOrDefault(w => w.Visible);
					SetActive(next, true);
				}
				// Clear() removes all sheets in one notification: no WorksheetRemoved for it.
				if (e.OldItems.Count == 1 && workbook.Worksheets.Count > 0 && WorksheetRemoved != null)
					WorksheetRemoved(this, new WorksheetEventArgs((Worksheet)e.OldItems[0]));
			}
			Invalidate();
		}

		/// <summary>Scrolls so that the cell is in view.</summary>
		public void BringIntoView(Cell cell)
		{
			if (cell.Worksheet != active) return;
			var st = State;
			var area = CellsArea;
			float z = Zoom;
			if (cell.Row < FrozenRows) { }
			else if (cell.Row < FirstRow) st.ScrollRow = cell.Row;
			else
				while (FirstRow < cell.Row && (active.Rows.Offset(cell.Row + 1) - active.Rows.Offset(FirstRow) + Frozen.Height) * z > area.Height)
					st.ScrollRow = FirstRow + 1;
			if (cell.Column < FrozenCols) { }
			else if (cell.Column < FirstCol) st.ScrollCol = cell.Column;
			else
				while (FirstCol < cell.Column && (active.Columns.Offset(cell.Column + 1) - active.Columns.Offset(FirstCol) + Frozen.Width) * z > area.Width)
					st.ScrollCol = FirstCol + 1;
			UpdateBars();
			Invalidate();
		}

		/// <summary>Sets the heights of the rows to fit their wrapped text.</summary>
		public void ResizeRowsToFit(int from, int to)
		{
			if (active == null) return;
			using (var g = CreateGraphics())
				for (int r = from; r <= Math.Min(to, from + 5000); r++)
				{
					float h = 0;
					foreach (var c in active.cells.Values.Where(x => x.Row == r && x.Data != null))
					{
						float w = active.Columns.PixelSize(c.Column);
						h = Math.Max(h, g.MeasureString(c.Text, FontOf(active, c.Column, c.Row), (int)Math.Max(1, w)).Height + 4);
					}
					if (h > 0) active.Rows[r].Height = Measure.FromPixels(h, MeasureUnit.Point);
				}
		}

		/// <summary>Sets the widths of the columns to fit their text.</summary>
		public void ResizeColumnsToFit(int from, int to)
		{
			if (active == null) return;
			using (var g = CreateGraphics())
				for (int col = from; col <= to; col++)
				{
					float w = 0;
					foreach (var c in active.cells.Values.Where(x => x.Column == col && x.Data != null))
						w = Math.Max(w, g.MeasureString(c.Text, FontOf(active, c.Column, c.Row)).Width + 8);
					if (w > 0) active.Columns[col].Width = Measure.FromPixels(w, MeasureUnit.Point);
				}
		}

		/// <summary>The cell under a point given in sheet coordinates.</summary>
		public Cell GetCellAt(Measure x, Measure y)
		{
			return active.Cells[active.Columns.IndexAt(x.Pixels), active.Rows.IndexAt(y.Pixels)];
		}

		public Measure ToLocalX(Measure x, int column, int row) { return Measure.FromPixels(x.Pixels - active.Columns.Offset(column), x.Unit); }

		public Measure ToLocalY(Measure y, int column, int row) { return Measure.FromPixels(y.Pixels - active.Rows.Offset(row), y.Unit); }

		public Measure ToGlobalX(Measure x, int column, int row) { return Measure.FromPixels(x.Pixels + active.Columns.Offset(column), x.Unit); }

		public Measure ToGlobalY(Measure y, int column, int row) { return Measure.FromPixels(y.Pixels + active.Rows.Offset(row), y.Unit); }

		const int BarHeight = 24, TabHeight = 22, HeaderWidth = 46, HeaderHeight = 20;

		Rectangle GridArea
		{
			get
			{
				int top = showFormulaBar ? BarHeight : 0;
				return new Rectangle(0, top, Math.Max(0, ClientSize.Width - vScroll.Width), Math.Max(0, ClientSize.Height - top - (showTabs ? TabHeight : 0)));
			}
		}

		Rectangle CellsArea
		{
			get
			{
				var g = GridArea;
				int h = showHeaders ? HeaderWidth : 0, v = showHeaders ? HeaderHeight : 0;
				return new Rectangle(g.X + h, g.Y + v, Math.Max(0, g.Width - h), Math.Max(0, g.Height - v));
			}
		}

		Rectangle TabsArea { get { return showTabs ? new Rectangle(0, ClientSize.Height - TabHeight, ClientSize.Width / 2, TabHeight) : Rectangle.Empty; } }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			LayoutParts();
		}

		void LayoutParts()
		{
			int w = ClientSize.Width, h = ClientSize.Height;
			nameBox.Visible = formulaBox.Visible = showFormulaBar;
			nameBox.SetBounds(2, 2, 80, BarHeight - 4);
			formulaBox.SetBounds(86, 2, Math.Max(10, w - 88), BarHeight - 4);
			var grid = GridArea;
			vScroll.SetBounds(w - vScroll.Width, grid.Y, vScroll.Width, grid.Height);
			int tabs = showTabs ? w / 2 : 0;
			hScroll.SetBounds(tabs, h - TabHeight, Math.Max(10, w - tabs - vScroll.Width), TabHeight);
			Invalidate();
		}

		void UpdateBars()
		{
			var st = State;
			if (st == null)
			{
				nameBox.Text = formulaBox.Text = "";
				return;
			}
			var used = active.UsedRect;
			vScroll.Maximum = Math.Min(Worksheet.MaxRows - 1, Math.Max(used.B, st.ScrollRow) + 100);
			vScroll.LargeChange = 10;
			vScroll.Value = Math.Min(st.ScrollRow, vScroll.Maximum);
			hScroll.Maximum = Math.Min(Worksheet.MaxColumns - 1, Math.Max(used.R, st.ScrollCol) + 30);
			hScroll.LargeChange = 5;
			hScroll.Value = Math.Min(st.ScrollCol, hScroll.Maximum);
			nameBox.Text = Address.Name(st.Col, st.Row);
			if (!formulaBox.Focused)
			{
				var cell = active.GetCell(st.Col, st.Row, false);
				formulaBox.Text = cell == null || cell.Data == null ? "" : Convert.ToString(cell.Data);
			}
		}
	}

	/// <summary>The view's selection on its active sheet: a range of cells, or objects.</summary>
	public class ViewSelection
	{
		readonly WorkbookView view;

		internal ViewSelection(WorkbookView view) { this.view = view; }

		CellRect Sel { get { var st = view.State; return st != null ? st.Sel : new CellRect(); } }

		public CellRange Range { get { return view.ActiveWorksheet == null ? null : new CellRange(view.ActiveWorksheet, Sel); } }

		public int Left { get { return Sel.L; } }

		public int Top { get { return Sel.T; } }

		public int Right { get { return Sel.R; } }

		public int Bottom { get { return Sel.B; } }

		/// <summary>The selected objects of the active sheet (a copy).</summary>
		public IList<InteractiveObject> Objects
		{
			get
			{
				var st = view.State;
				if (st == null) return new List<InteractiveObject>();
				var sheet = view.ActiveWorksheet;
				return st.Objects.Where(o => sheet.Drawing.items.Contains(o) ||
					(o is CellAnnotation && ((CellAnnotation)o).Parent.Cell.annotation == ((CellAnnotation)o).Parent)).ToList();
			}
		}

		public bool Contains(int column, int row) { return Sel.Contains(column, row); }

		public bool InColumn(int column) { return column >= Sel.L && column <= Sel.R; }

		public bool InRow(int row) { return row >= Sel.T && row <= Sel.B; }

		void SetRect(CellRect r)
		{
			var st = view.State;
			if (st == null) return;
			st.Sel = r;
			st.Objects.Clear();
			view.OnSelectionChanged();
		}

		public void Set(int column, int row) { SetRect(new CellRect(column, row, column, row)); }

		public void Set(CellRange range) { SetRect(range.rect); }

		public void SelectColumns(int column) { SetRect(new CellRect(column, 0, column, Worksheet.MaxRows - 1)); }

		public void SelectRows(int row) { SetRect(new CellRect(0, row, Worksheet.MaxColumns - 1, row)); }

		public void SelectAll() { SetRect(new CellRect(0, 0, Worksheet.MaxColumns - 1, Worksheet.MaxRows - 1)); }

		public bool ContainsObject(InteractiveObject obj) { return Objects.Contains(obj); }

		/// <summary>Adds the object to the selection of its sheet, or removes it.</summary>
		public void Toggle(InteractiveObject obj)
		{
			var list = view.StateOf(obj.Sheet).Objects;
			if (!list.Remove(obj)) list.Add(obj);
			view.OnSelectionChanged();
		}

		/// <summary>Makes the object the only one selected on its sheet.</summary>
		public void Change(InteractiveObject obj)
		{
			var list = view.StateOf(obj.Sheet).Objects;
			list.Clear();
			list.Add(obj);
			view.OnSelectionChanged();
		}
	}
}
