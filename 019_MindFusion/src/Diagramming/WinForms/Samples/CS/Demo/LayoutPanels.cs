using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Diagramming.Layout;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Bottom panel of a layout step (missing in the first commit): holds the diagram it works on.
	/// </summary>
	public class LayoutPanel : UserControl
	{
		public Diagram Diagram { get; set; }
	}

	/// <summary>
	/// A layout panel with a Layout button that arranges its diagram.
	/// </summary>
	public abstract class ButtonLayoutPanel : LayoutPanel
	{
		private Button _layoutBtn;

		protected ButtonLayoutPanel()
		{
			_layoutBtn = new Button();
			_layoutBtn.Text = "Layout";
			_layoutBtn.Location = new Point(8, 8);
			_layoutBtn.Size = new Size(70, 62);
			_layoutBtn.Click += new EventHandler(OnLayoutBtn);
			Controls.Add(_layoutBtn);
		}

		protected abstract MindFusion.Diagramming.Layout.Layout CreateLayout();

		private void OnLayoutBtn(object sender, EventArgs e)
		{
			if (Diagram == null)
				return;
			CreateLayout().Arrange(Diagram);
			Diagram.ResizeToFitItems(5, false);
		}
	}

	public class HierarchicalLayoutPanel : ButtonLayoutPanel
	{
		protected override MindFusion.Diagramming.Layout.Layout CreateLayout() { return new HierarchicalLayout(); }
	}

	public class CascadeLayoutPanel : ButtonLayoutPanel
	{
		protected override MindFusion.Diagramming.Layout.Layout CreateLayout() { return new CascadeLayout(); }
	}

	public class TriangularLayoutPanel : ButtonLayoutPanel
	{
		protected override MindFusion.Diagramming.Layout.Layout CreateLayout() { return new TriangularLayout(); }
	}

	public class OneWayLayoutPanel : ButtonLayoutPanel
	{
		protected override MindFusion.Diagramming.Layout.Layout CreateLayout() { return new OneWayLayout(); }
	}

	/// <summary>
	/// Panel of the composite nodes step: arranges the employee hierarchy as a tree.
	/// </summary>
	public class CompositeNodesPanel : ButtonLayoutPanel
	{
		protected override MindFusion.Diagramming.Layout.Layout CreateLayout() { return new TreeLayout(); }
	}
}
