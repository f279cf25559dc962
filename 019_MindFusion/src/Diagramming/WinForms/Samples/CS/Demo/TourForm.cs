using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	/// <summary>
	/// Walks through the dialogue chart (missing in the first commit): starts at a node no link
	/// enters, shows its text, and offers one button per outgoing link (labelled with the link's
	/// text, or the next node's when the link has none). The current node is selected in the chart.
	/// </summary>
	public class TourForm : Form
	{
		private Label _textLabel;
		private FlowLayoutPanel _answers;
		private Diagram _chart;

		public TourForm()
		{
			_textLabel = new Label();
			_textLabel.Dock = DockStyle.Top;
			_textLabel.Height = 70;
			_textLabel.Padding = new Padding(8);
			_answers = new FlowLayoutPanel();
			_answers.Dock = DockStyle.Fill;
			Button restartBtn = new Button();
			restartBtn.Text = "Restart";
			restartBtn.Click += new EventHandler(OnRestart);
			Button closeBtn = new Button();
			closeBtn.Text = "Close";
			closeBtn.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel bottom = new FlowLayoutPanel();
			bottom.Dock = DockStyle.Bottom;
			bottom.Height = 32;
			bottom.FlowDirection = FlowDirection.RightToLeft;
			bottom.Controls.Add(closeBtn);
			bottom.Controls.Add(restartBtn);
			Controls.Add(_answers);
			Controls.Add(bottom);
			Controls.Add(_textLabel);
			CancelButton = closeBtn;
			Text = "Take a tour";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 170);
		}

		public Diagram TheChart
		{
			get { return _chart; }
			set { _chart = value; OnRestart(this, EventArgs.Empty); }
		}

		private void OnRestart(object sender, EventArgs e)
		{
			DiagramNode start = null;
			if (_chart != null)
			{
				foreach (DiagramNode node in _chart.Nodes)
				{
					if (node.IncomingLinks.Count == 0 && node.OutgoingLinks.Count > 0)
					{
						start = node;
						break;
					}
				}
			}
			Show(start);
		}

		private void Show(DiagramNode node)
		{
			_answers.Controls.Clear();
			if (node == null)
			{
				_textLabel.Text = "The chart has no starting node.";
				return;
			}
			_chart.Selection.Clear();
			_chart.Selection.AddItem(node);
			_textLabel.Text = node.Text;
			foreach (DiagramLink link in node.OutgoingLinks)
			{
				Button answer = new Button();
				answer.AutoSize = true;
				answer.Text = link.Text.Length > 0 ? link.Text : link.Destination.Text;
				DiagramNode next = link.Destination;
				answer.Click += delegate { Show(next); };
				_answers.Controls.Add(answer);
			}
			if (node.OutgoingLinks.Count == 0)
				_textLabel.Text += "\n\n(The end of the dialogue.)";
		}
	}
}
