/*
 * Defines an enumeration with three members: XAxis, YAxis and Y2Axis.
 */
using System.Windows.Forms;
using MindFusion.Charting.WinForms;

namespace MindFusion.Charting.WinForms.Samples.CS.Demo
{
	enum AxisType
	{
		XAxis,
		YAxis,
		Y2Axis
	}
}
