// Stand-in for the component library's undo/redo (plain, written from the callers). A change
// operation snapshots one sheet in the stand-in's own XML form when it starts and when it ends;
// structural changes (sheets added or removed) record their own undo and redo steps; composite
// operations group steps into one Command.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MindFusion.Spreadsheet
{
	/// <summary>One undoable step, or a group of steps (a composite operation).</summary>
	public class Command : IDisposable
	{
		internal readonly Workbook workbook;
		internal readonly List<Command> steps = new List<Command>();
		readonly Action undo, redo;

		internal Command(Workbook workbook, Action undo, Action redo) { this.workbook = workbook; this.undo = undo; this.redo = redo; }

		internal bool IsEmpty { get { return undo == null && steps.Count == 0; } }

		internal void Undo()
		{
			if (undo != null) undo();
			for (int i = steps.Count - 1; i >= 0; i--) steps[i].Undo();
		}

		internal void Redo()
		{
			if (redo != null) redo();
			foreach (var s in steps) s.Redo();
		}

		/// <summary>Ends the composite operation this command was started as.</summary>
		public void Dispose() { workbook.EndComposite(this); }
	}

	public partial class Workbook
	{
		readonly List<Command> undoStack = new List<Command>(), redoStack = new List<Command>();
		readonly List<Command> open = new List<Command>();
		bool undoEnabled, replaying, canUndo, canRedo;

		public bool UndoEnabled
		{
			get { return undoEnabled; }
			set
			{
				undoEnabled = value;
				undoStack.Clear();
				redoStack.Clear();
				open.Clear();
				UpdateUndoState();
			}
		}

		public bool CanUndo { get { return undoStack.Count > 0; } }

		public bool CanRedo { get { return redoStack.Count > 0; } }

		public event EventHandler<UndoEventArgs> ActionUndone;

		public event EventHandler<UndoEventArgs> ActionRedone;

		internal void Record(Action undo, Action redo) { Push(new Command(this, undo, redo)); }

		void Push(Command c)
		{
			if (!undoEnabled || replaying || c.IsEmpty) return;
			if (open.Count > 0)
				open[open.Count - 1].steps.Add(c);
			else
			{
				undoStack.Add(c);
				redoStack.Clear();
			}
			UpdateUndoState();
		}

		void UpdateUndoState()
		{
			if (canUndo != CanUndo) { canUndo = CanUndo; OnPropertyChanged("CanUndo", !canUndo, canUndo); }
			if (canRedo != CanRedo) { canRedo = CanRedo; OnPropertyChanged("CanRedo", !canRedo, canRedo); }
		}

		public void Undo()
		{
			if (undoStack.Count == 0) return;
			var c = undoStack[undoStack.Count - 1];
			undoStack.RemoveAt(undoStack.Count - 1);
			Replay(c.Undo);
			redoStack.Add(c);
			UpdateUndoState();
			if (ActionUndone != null) ActionUndone(this, new UndoEventArgs(c));
		}

		public void Redo()
		{
			if (redoStack.Count == 0) return;
			var c = redoStack[redoStack.Count - 1];
			redoStack.RemoveAt(redoStack.Count - 1);
			Replay(c.Redo);
			undoStack.Add(c);
			UpdateUndoState();
			if (ActionRedone != null) ActionRedone(this, new UndoEventArgs(c));
		}

		void Replay(Action a)
		{
			replaying = true;
			try { a(); }
			finally { replaying = false; OnChanged(); }
		}

		/// <summary>Starts grouping the following steps; dispose the command (or pass it to ExecuteCommand) to end it.</summary>
		public Command StartCompositeOperation()
		{
			var c = new Command(this, null, null);
			if (undoEnabled && !replaying) open.Add(c);
			return c;
		}

		internal void EndComposite(Command c)
		{
			int i = open.IndexOf(c);
			if (i < 0) return;
			open.RemoveRange(i, open.Count - i);
			Push(c);
		}

		/// <summary>Commits an open composite operation as one step.</summary>
		public void ExecuteCommand(Command command) { EndComposite(command); }

		/// <summary>Undoes and drops the innermost open composite operation.</summary>
		public void CancelCompositeOperation()
		{
			if (open.Count == 0) return;
			var c = open[open.Count - 1];
			open.RemoveAt(open.Count - 1);
			Replay(c.Undo);
		}

		/// <summary>Records every change made to <paramref name="sheet"/> until disposed as one step.</summary>
		public IDisposable StartChangeOperation(Worksheet sheet)
		{
			return new ChangeOperation(this, sheet);
		}

		sealed class ChangeOperation : IDisposable
		{
			readonly Workbook workbook;
			readonly Worksheet sheet;
			readonly XElement before;

			public ChangeOperation(Workbook workbook, Worksheet sheet)
			{
				this.workbook = workbook;
				this.sheet = sheet;
				if (sheet != null && workbook.undoEnabled && !workbook.replaying)
					before = Serializer.SaveSheet(sheet);
			}

			public void Dispose()
			{
				if (before == null) return;
				var after = Serializer.SaveSheet(sheet);
				if (XNode.DeepEquals(before, after)) return;
				workbook.Record(() => Serializer.LoadSheet(sheet, before), () => Serializer.LoadSheet(sheet, after));
			}
		}
	}
}
