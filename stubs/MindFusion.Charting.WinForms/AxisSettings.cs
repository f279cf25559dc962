// Stand-in for the component library's axis settings: holds what the programs set and repaints
// its chart on every change; the charts read it when they paint.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MindFusion.Charting
{
	public class AxisSettings
	{
		readonly Control owner;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public AxisSettings(Control owner) { this.owner = owner; }

		T Get<T>(T defaultValue, [CallerMemberName] string name = null)
		{
			object v;
			return values.TryGetValue(name, out v) ? (T)v : defaultValue;
		}

		void Set<T>(T value, [CallerMemberName] string name = null)
		{
			values[name] = value;
			if (owner != null)
				owner.Invalidate();
		}

		public double AxisDelta { get { return Get(double.NaN); } set { Set(value); } }
		public float AxisLength { get { return Get(float.NaN); } set { Set(value); } }
		public double MinValue { get { return Get(double.NaN); } set { Set(value); } }
		public double MaxValue { get { return Get(double.NaN); } set { Set(value); } }
		public double DivisionCoef { get { return Get(double.NaN); } set { Set(value); } }
		public string DivisionLabel { get { return Get(""); } set { Set(value); } }
		public StringAlignment DivMarkerAlignment { get { return Get(StringAlignment.Center); } set { Set(value); } }
		public float DivMarkerLength { get { return Get(4f); } set { Set(value); } }
		public bool DrawTicksUniformly { get { return Get(true); } set { Set(value); } }
		public bool DrawZero { get { return Get(true); } set { Set(value); } }
		public bool LabelAtTheAxis { get { return Get(false); } set { Set(value); } }
		public MindFusion.Drawing.Brush LabelBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public Font LabelFont { get { return Get<Font>(null); } set { Set(value); } }
		public float LabelOffset { get { return Get(4f); } set { Set(value); } }
		public float LabelSpan { get { return Get(0f); } set { Set(value); } }
		public string LabelSuffix { get { return Get(""); } set { Set(value); } }
		public string LabelPrefix { get { return Get(""); } set { Set(value); } }
		public bool SingleSeriesLabels { get { return Get(false); } set { Set(value); } }
		public AxisLabelType LabelType { get { return Get(AxisLabelType.Automatic); } set { Set(value); } }
		public NumberFormat NumberFormat { get { return Get(NumberFormat.Normal); } set { Set(value); } }
		public float RotationAngle { get { return Get(0f); } set { Set(value); } }
		public string TitleLabel { get { return Get(""); } set { Set(value); } }
		public MindFusion.Drawing.Brush TitleLabelBrush { get { return Get<MindFusion.Drawing.Brush>(null); } set { Set(value); } }
		public Font TitleLabelFont { get { return Get<Font>(null); } set { Set(value); } }
		public float TitleLabelOffset { get { return Get(4f); } set { Set(value); } }
		public LabelOrientation TitleLabelOrientation { get { return Get(LabelOrientation.Horizontal); } set { Set(value); } }
		public DataFormat DataFormat { get { return Get(DataFormat.Number); } set { Set(value); } }
		public DateTimeFormat DateTimeFormat { get { return Get(DateTimeFormat.ShortDate); } set { Set(value); } }
		public DateTime StartDateTime { get { return Get(DateTime.MinValue); } set { Set(value); } }
		public DateTime EndDateTime { get { return Get(DateTime.MinValue); } set { Set(value); } }
		public TimeSpan TimeSpan { get { return Get(TimeSpan.Zero); } set { Set(value); } }

		/// <summary>The axis text of a value, in this axis' number or date format.</summary>
		public string Format(double value)
		{
			if (DataFormat == DataFormat.DateTime)
			{
				DateTime d = DateTime.FromOADate(value);
				switch (DateTimeFormat)
				{
					case DateTimeFormat.Year: return d.Year.ToString(CultureInfo.InvariantCulture);
					case DateTimeFormat.LocalMonthShort: return d.ToString("MMM", CultureInfo.CurrentCulture);
					case DateTimeFormat.LocalMonthLong: return d.ToString("MMMM", CultureInfo.CurrentCulture);
					default: return d.ToShortDateString();
				}
			}
			if (!double.IsNaN(DivisionCoef) && DivisionCoef != 0)
				value /= DivisionCoef;
			return LabelPrefix + MindFusion.Charting.WinForms.ChartBase.FormatNumber(value, NumberFormat) + LabelSuffix;
		}
	}
}
