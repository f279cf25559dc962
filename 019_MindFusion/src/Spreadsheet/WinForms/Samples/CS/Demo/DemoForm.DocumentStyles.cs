/*
 * Helpers on the demo form that put shared looks on spreadsheet cells and attach hyperlinks to
 * them. Each style method writes fixed values into the IStyle it is given. Two static regexes
 * match URL-like text and the sheet-name prefix of a reference.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using WFSpreadsheet = MindFusion.Spreadsheet.WinForms.Spreadsheet;
using MindFusion.Spreadsheet.WinForms;
using MindFusion.Spreadsheet.WinForms.StandardForms;
using WFLibrary = MindFusion.Spreadsheet.WinForms.StandardForms;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
	public partial class DemoForm : Form
	{
		#region Documents
		static readonly Regex urlRegex = new Regex(@"((([A-Za-z]{3,9}:(?:\/\/)?)(?:[-;:&=\+\$,\w]+@)?[A-Za-z0-9.-]+|(?:www.|[-;:&=\+\$,\w]+@)[A-Za-z0-9.-]+)((?:\/[\+~%\/.\w-_]*)?\??(?:[-\+=&;%@.\w_]*)#?(?:[\w]*))?)");
		/// <summary>
		/// Greedy, so it takes the longest prefix followed by '!' or '.'. For example, "Sheet1!A1"
		/// yields "Sheet1" and "a.b!C1" yields "a.b".
		/// </summary>
		static readonly Regex sheetNameRegex =  new Regex(@".*(?=[!\.])");

		/// <summary>
		/// Gives all four sides a 1-point black border. It differs from StyleSubHeader only in its
		/// darker gradient.
		/// </summary>
		void StyleHeader(IStyle style)
        {
			style.HorizontalAlignment = HorizontalAlignment.Center;
			style.VerticalAlignment = VerticalAlignment.Middle;
			style.FontSize = 14;
			style.PaddingLeft = style.PaddingRight = new Measure(10);
			style.Background = new MindFusion.Drawing.LinearGradientBrush(Color.DarkBlue, Color.RoyalBlue, 90);
			style.TextColor = Color.GhostWhite;
			style.FontBold = true;
			style.BorderTopSize = style.BorderBottomSize = style.BorderLeftSize = style.BorderRightSize = Measure.Point(1);
			style.BorderLeftColor = style.BorderRightColor = style.BorderTopColor = style.BorderBottomColor = Color.Black;
		}

		void StyleSubHeader(IStyle style)
		{
			style.HorizontalAlignment = HorizontalAlignment.Center;
			style.VerticalAlignment = VerticalAlignment.Middle;
			style.FontSize = 14;
			style.PaddingLeft = style.PaddingRight = new Measure(10);
			style.Background = new MindFusion.Drawing.LinearGradientBrush(Color.CornflowerBlue, Color.LightSkyBlue, 90);
			style.TextColor = Color.GhostWhite;
			style.FontBold = true;
			style.BorderTopSize = style.BorderBottomSize = style.BorderLeftSize = style.BorderRightSize = Measure.Point(1);
			style.BorderLeftColor = style.BorderRightColor = style.BorderTopColor = style.BorderBottomColor = Color.Black;
		}

		/// <summary>
		/// Sets only the left, right and bottom borders and leaves the top border unchanged.
		/// </summary>
		void StyleGeneral(IStyle style)
		{
			style.BorderLeftSize = style.BorderRightSize = style.BorderBottomSize = Measure.Point(0.5);
			style.BorderLeftColor = style.BorderRightColor = style.BorderBottomColor = Color.DarkGray;
		}
		#endregion

		#region Hyperlinks
		/// <summary>
		/// Calls the five-argument overload with the default Ctrl+Click tooltip.
		/// </summary>
		void SetHyperlink(Cell cell, HyperlinkType type, string target, string subtarget)
        {
			SetHyperlink(cell, type, target, subtarget, "CTRL + Click to follow link.");
        }

		/// <summary>
		/// The tooltip is set after SetHyperlink, so it applies to the link just assigned.
		/// </summary>
		void SetHyperlink(Cell cell, HyperlinkType type, string target, string subtarget, string tooltip)
        {
			cell.SetHyperlink(type, target, subtarget);
			cell.Hyperlink.ToolTip = tooltip;
        }
        #endregion

        /// <summary>
        /// In the default unchecked context, the int cast keeps only the low 32 bits of the tick
        /// count.
        /// </summary>
        static readonly Random rnd = new Random((int)DateTime.Now.Ticks);
        static readonly string helpFileName = "*.chm";
    }
}
