// Stand-in for the component library's undo support: a history of commands. Changes to items are
// recorded as snapshots of the items' state in the stand-in's XML form and restored in place.
using System;
using System.Collections.Generic;
using System.Xml;
using MindFusion.Diagramming.Commands;
using MindFusion.Diagramming.Serialization;

namespace MindFusion.Diagramming.Commands
{
	public abstract class Command
	{
		protected Command(Diagram diagram, string title) { Diagram = diagram; Title = title; }
		public Diagram Diagram { get; private set; }
		public string Title { get; private set; }
		protected internal abstract void Undo();
		protected internal abstract void Redo();

		/// <summary>Records the command in the diagram's history.</summary>
		public virtual void Execute() { if (Diagram != null) Diagram.UndoManager.Record(this); }
	}

	/// <summary>Several commands undone and redone as one.</summary>
	public class CompositeCmd : Command
	{
		internal readonly List<Command> Parts = new List<Command>();
		public CompositeCmd(Diagram diagram, string title) : base(diagram, title) { }
		public void AddSubCmd(Command cmd) { Parts.Add(cmd); }
		protected internal override void Undo() { for (int i = Parts.Count - 1; i >= 0; i--) Parts[i].Undo(); }
		protected internal override void Redo() { foreach (Command c in Parts) c.Redo(); }

		public override void Execute()
		{
			if (Diagram == null) return;
			Diagram.UndoManager.EndComposite(this);
			if (Parts.Count > 0) base.Execute();
		}
	}

	/// <summary>A change of one item: its state when created and when executed.</summary>
	public class ChangeItemCmd : Command
	{
		readonly DiagramItem item;
		readonly XmlElement before;
		XmlElement after;
		readonly XmlPersistContext context;

		public ChangeItemCmd(DiagramItem item, string title) : base(item.Parent, title)
		{
			this.item = item;
			context = new XmlPersistContext(new XmlDocument(), item.Parent) { Objects = new Dictionary<string, object>() };
			before = Snapshot();
		}

		XmlElement Snapshot()
		{
			XmlElement e = context.XmlDocument.CreateElement("State");
			item.SaveToXml(e, context);
			return e;
		}

		void Restore(XmlElement e)
		{
			item.LoadFromXml(e, context);
			context.RunAfterLoad();
			foreach (DiagramLink l in (item as DiagramNode)?.GetAllLinks() ?? new DiagramLinkCollection()) l.Repaint();
			item.Repaint();
		}

		public override void Execute() { after = Snapshot(); base.Execute(); }
		protected internal override void Undo() { Restore(before); }
		protected internal override void Redo() { if (after != null) Restore(after); }
	}

	/// <summary>An item added to or removed from the diagram.</summary>
	internal class AddRemoveCmd : Command
	{
		readonly DiagramItem item;
		readonly bool added;
		readonly List<DiagramLink> links = new List<DiagramLink>();

		public AddRemoveCmd(DiagramItem item, bool added) : base(item.Parent, added ? "Create" : "Delete")
		{
			this.item = item;
			this.added = added;
			var node = item as DiagramNode;
			if (node != null) links.AddRange(node.GetAllLinks());
		}

		void Put(bool present)
		{
			Diagram d = Diagram;
			if (item is DiagramNode)
			{
				var node = (DiagramNode)item;
				if (present && !d.Nodes.Contains(node)) { d.Nodes.Add(node); foreach (DiagramLink l in links) if (!d.Links.Contains(l)) d.Links.Add(l); }
				else if (!present) d.Nodes.Remove(node);
			}
			else if (item is DiagramLink)
			{
				var link = (DiagramLink)item;
				if (present && !d.Links.Contains(link)) d.Links.Add(link); else if (!present) d.Links.Remove(link);
			}
		}

		protected internal override void Undo() { Put(!added); }
		protected internal override void Redo() { Put(added); }
	}
}

namespace MindFusion.Diagramming
{
	public class UndoHistory
	{
		internal readonly List<Command> Commands = new List<Command>();
		internal int Current;
		public int Capacity { get; set; } = 100;
		public Command NextUndo { get { return Current > 0 ? Commands[Current - 1] : null; } }
		public Command NextRedo { get { return Current < Commands.Count ? Commands[Current] : null; } }
		public void Clear() { Commands.Clear(); Current = 0; }
	}

	public class UndoManager
	{
		readonly Diagram diagram;
		readonly Stack<CompositeCmd> composites = new Stack<CompositeCmd>();
		bool replaying;

		internal UndoManager(Diagram diagram) { this.diagram = diagram; }

		public bool UndoEnabled { get; set; }
		public UndoHistory History { get; } = new UndoHistory();

		public CompositeCmd StartComposite(string title)
		{
			var c = new CompositeCmd(diagram, title);
			composites.Push(c);
			return c;
		}

		internal void EndComposite(CompositeCmd c)
		{
			if (composites.Count > 0 && composites.Peek() == c) composites.Pop();
		}

		internal void Record(Command cmd)
		{
			if (!UndoEnabled || replaying) return;
			if (composites.Count > 0 && composites.Peek() != cmd) { composites.Peek().AddSubCmd(cmd); return; }
			History.Commands.RemoveRange(History.Current, History.Commands.Count - History.Current);
			History.Commands.Add(cmd);
			while (History.Commands.Count > Math.Max(1, History.Capacity)) History.Commands.RemoveAt(0);
			History.Current = History.Commands.Count;
		}

		internal void RecordAdd(DiagramItem item) { new AddRemoveCmd(item, true).Execute(); }

		public bool Undo()
		{
			Command c = History.NextUndo;
			if (c == null) return false;
			replaying = true;
			try { c.Undo(); } finally { replaying = false; }
			History.Current--;
			diagram.Invalidate();
			return true;
		}

		public bool Redo()
		{
			Command c = History.NextRedo;
			if (c == null) return false;
			replaying = true;
			try { c.Redo(); } finally { replaying = false; }
			History.Current++;
			diagram.Invalidate();
			return true;
		}
	}
}
