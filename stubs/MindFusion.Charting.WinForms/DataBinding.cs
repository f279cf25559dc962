// Stand-in for the component library's chart data binding: DataBind reads the named fields of the
// rows of DataSource (a DataSet's table named by DataMember, a DataTable or any list) into the
// chart's data and label lists. Plain, written from the callers.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Charting.WinForms
{
	static class Binding
	{
		/// <summary>The values of <paramref name="field"/> in every row of the chart's DataSource and
		/// DataMember, or null when no field is named.</summary>
		public static ArrayList Column(ChartBase chart, string field)
		{
			if (string.IsNullOrEmpty(field))
				return null;
			var values = new ArrayList();
			var rows = ListBindingHelper.GetList(chart.DataSource, chart.DataMember) as IList;
			if (rows != null)
				foreach (object row in rows)
					values.Add(TypeDescriptor.GetProperties(row)[field].GetValue(row));
			return values;
		}
	}

	public partial class LineChart
	{
		public string XDataFields { get { return Get(""); } set { Set(value); } }
		public string YDataFields { get { return Get(""); } set { Set(value); } }
		public string XLabelsFields { get { return Get(""); } set { Set(value); } }
		public string YLabelsFields { get { return Get(""); } set { Set(value); } }

		/// <summary>Reads XData, YData, XLabels and YLabels from the fields named for them.</summary>
		public void DataBind()
		{
			XData = Binding.Column(this, XDataFields) ?? XData;
			YData = Binding.Column(this, YDataFields) ?? YData;
			XLabels = Binding.Column(this, XLabelsFields) ?? XLabels;
			YLabels = Binding.Column(this, YLabelsFields) ?? YLabels;
		}
	}

	public partial class PieChart
	{
		public string DataField { get { return Get(""); } set { Set(value); } }
		public string OuterLabelsField { get { return Get(""); } set { Set(value); } }

		/// <summary>Reads Data and OuterLabels from the fields named for them.</summary>
		public void DataBind()
		{
			Data = Binding.Column(this, DataField) ?? Data;
			OuterLabels = Binding.Column(this, OuterLabelsField) ?? OuterLabels;
		}
	}
}
