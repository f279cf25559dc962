// Stand-in for the component library's line chart, continued: on a horizontal line chart YLabels stand
// on the Y axis at the points' Y values (as XLabels do on the X axis), unless the axis is set to show
// values or manual ticks. Plain, written from the callers.
using System.Collections.Generic;
using System.Linq;

namespace MindFusion.Charting.WinForms
{
	public partial class LineChart
	{
		protected override List<KeyValuePair<double, string>> ValueTicks(AxisSettings axis, double min, double max, double least = 0)
		{
			AxisLabelType type = axis.LabelType;
			if (!Horizontal || axis != YAxisSettings || YLabels == null || YLabels.Count == 0 || type == AxisLabelType.Values ||
				type == AxisLabelType.Value || type == AxisLabelType.Numeric || type == AxisLabelType.MinMaxValue || type == AxisLabelType.Manual)
				return base.ValueTicks(axis, min, max, least);
			List<double> ys = Series(YData).FirstOrDefault();
			if (ys == null)
				return base.ValueTicks(axis, min, max, least);
			return ys.Select((v, i) => new KeyValuePair<double, string>(v, LabelAt(YLabels, 0, i)))
				.Where(t => !string.IsNullOrEmpty(t.Value) && t.Key >= min && t.Key <= max).ToList();
		}
	}
}
