// Stand-in for the component library's chart wizard: plain, the plainest thing that lets the
// program go on. A modal dialog shows the chart's title and data (one series a line, values
// separated by commas); Apply and OK put the edited title and data into the chart.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms
{
	public class ChartWizard : Form
	{
		public readonly TextBox Title = new TextBox { Dock = DockStyle.Top };
		public readonly TextBox DataText = new TextBox { Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both };
		public readonly Button ApplyButton = new Button { Text = "Apply" };
		readonly ChartBase chart;
		readonly Action<IList> setData;

		ChartWizard(ChartBase chart, IList data, Action<IList> setData)
		{
			this.chart = chart;
			this.setData = setData;
			Text = "Chart Wizard";
			ClientSize = new System.Drawing.Size(420, 260);
			StartPosition = FormStartPosition.CenterParent;
			Title.Text = chart.TitleText;
			DataText.Text = string.Join(Environment.NewLine, ChartBase.Series(data).Select(s =>
				string.Join(", ", s.Select(v => v.ToString(CultureInfo.InvariantCulture)))));
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.AddRange(new Control[] { cancel, ok, ApplyButton });
			ApplyButton.Click += delegate { Apply(); };
			ok.Click += delegate { Apply(); };
			Controls.Add(DataText);
			Controls.Add(new Label { Text = "Data: one series a line, values separated by commas", Dock = DockStyle.Top });
			Controls.Add(Title);
			Controls.Add(new Label { Text = "Title", Dock = DockStyle.Top });
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>Puts the dialog's title and data into the chart.</summary>
		public void Apply()
		{
			var data = new SeriesCollection();
			foreach (string line in DataText.Lines)
			{
				if (line.Trim().Length == 0)
					continue;
				var values = new DoubleCollection();
				foreach (string item in line.Split(','))
					if (item.Trim().Length > 0)
						values.Add(Parse.Number(item));
				data.Add(values);
			}
			chart.TitleText = Title.Text;
			setData(data.Count == 1 ? (IList)data[0] : data);
			chart.UpdateChart();
		}

		/// <summary>Shows the wizard for a chart whose data is read and written by the given calls.</summary>
		public static DialogResult Run(ChartBase chart, Func<IList> getData, Action<IList> setData)
		{
			using (var wizard = new ChartWizard(chart, getData(), setData))
				return wizard.ShowDialog(chart.FindForm());
		}
	}
}
