/*
 * Fills the demo workbook with sample content: a welcome sheet, a sheet of formula examples in
 * five styled tables, a sheet with pictures, two charts and a pinned comment, and an added support
 * sheet. CreateData needs exactly three worksheets and asks CreateSheets for three when the count
 * differs. Each sheet's edits sit between that sheet's BeginInit and EndInit. The charts on the
 * third sheet read cells of the second sheet by its name, so the second sheet must be named and
 * filled before the charts are built. The method also uses form members workbook, wbview, rnd,
 * SetHyperlink and the StyleHeader, StyleSubHeader and StyleGeneral helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Spreadsheet;
using MindFusion.Spreadsheet.Charts;
using MindFusion.Drawing;

namespace MindFusion.Spreadsheet.WinForms.Samples.CS.Demo
{
  public partial class DemoForm : Form
  {
    /// <summary>
    /// Builds all sample sheets in a fixed order. The "Formula Examples" name and its A40:A44 and
    /// A33:B33 values must exist before the chart code on the third sheet runs.
    /// </summary>
    private void CreateData()
    {
      // The code below indexes Worksheets[0] to [2] directly, so any count other than three is
      // corrected first. The support sheet added at the end makes a fourth sheet.
      if (workbook.Worksheets.Count != 3)
        CreateSheets(3);

      // Worksheet 1
      Worksheet sheet1 = workbook.Worksheets[0];

      sheet1.Name = "Welcome";
      // All edits to this sheet go between BeginInit and EndInit. New edits to the sheet belong
      // inside this pair.
      sheet1.BeginInit();

      // NOW is shown with a date-and-time format, aligned right.
      sheet1.Cells["A1"].Data = "=NOW()";
      // Code-type links pass "HelpFile" and a page name to SetHyperlink. The same pattern is used
      // for every formula description below.
      SetHyperlink(sheet1.Cells["A1"], HyperlinkType.Code, "HelpFile", "/NOW_0.htm");
      sheet1.Cells["A1"].Style.Format = "M/d/yyyy h:mm tt";
      sheet1.Cells["A1"].Style.HorizontalAlignment = HorizontalAlignment.Right;

      sheet1.Cells["A3"].Data = "Welcome to MindFusion.Spreadsheet!";
      sheet1.Cells["A5"].Data = "MindFusion.Spreadsheet is a spreadsheet component that can be used to create, open, manage, and export spreadsheet documents in many different formats without requiring Microsoft Excel. It is implemented as a .NET control and can be easily integrated into any application targeting the Microsoft .NET platform.";
      sheet1.Cells["A5"].Style.WrapText = true;

      sheet1.Cells["A7"].Data = "MindFusion.Spreadsheet supports:";

      sheet1.Cells["A8"].Data = " • Importing documents from CSV, XLSX, ODS";
      sheet1.Cells["A9"].Data = " • Export to PDF";
      sheet1.Cells["A10"].Data = " • Numerous chart types";
      sheet1.Cells["A11"].Data = " • Customizable cell appearance";
      sheet1.Cells["A12"].Data = " • Merged cells";
      sheet1.Cells["A13"].Data = " • Conditional formatting";
      sheet1.Cells["A14"].Data = " • Data validation";
      sheet1.Cells["A15"].Data = " • Images";
      sheet1.Cells["A16"].Data = " • Cell annotations";
      sheet1.Cells["A17"].Data = " • Previewing and printing";
      sheet1.Cells["A18"].Data = " • Undo and redo";
      sheet1.Cells["A19"].Data = " • Auxiliary forms";

      sheet1.Cells["A21"].Data = "MindFusion.Spreadsheet provides intuitive user-interaction model for creating or editing spreadsheet documents. Its programmatic interface is powerful and simple to use. The control has been tested with the most popular .NET development environments and programming languages, and is used by companies from all around the world to create applications in C#, VB.NET and Delphi.NET.";
      sheet1.Cells["A21"].Style.WrapText = true;

      // Merging A5:I5 across the wide column A gives the wrapped paragraph room. The taller row 5
      // set below lets it show on several lines.
      sheet1.CellRanges["A5:I5"].Merge();
      sheet1.CellRanges["A21:I21"].Merge();

      // Paints a white background over a very large block starting at A1, so the welcome text sits
      // on plain white beyond the used cells.
      sheet1.CellRanges[0, 0, 1024, 1048576].Style.Background = new MindFusion.Drawing.SolidBrush(Color.White);

      // Columns and Rows are zero-based: Columns[0] is A, and Rows[4] and Rows[20] are rows 5 and
      // 21, the two wrapped paragraphs.
      sheet1.Columns[0].Width = Measure.Point(185);
      sheet1.Rows[4].Height = Measure.Point(40);
      sheet1.Rows[20].Height = Measure.Point(40);

      sheet1.EndInit();

      // Worksheet 2
      Worksheet sheet = workbook.Worksheets[1];

      sheet.Name = "Formula Examples";
      sheet.BeginInit();

      sheet.Cells["A1"].Data = "Commonly used formulas";
      sheet.Cells["A2"].Data = "Values";
      sheet.Cells["C2"].Data = "Result";
      sheet.Cells["D2"].Data = "Formula";
      sheet.Cells["E2"].Data = "Description";

      // Cells[column, row] is zero-based, so i = 1..10 writes 1 to 10 into A3..A12. The matching
      // English words go in B3..B12.
      for (int i = 1; i <= 10; i++)
        sheet.Cells[0, i + 1].Data = i;

      sheet.Cells["B3"].Data = "One";
      sheet.Cells["B4"].Data = "Two";
      sheet.Cells["B5"].Data = "Three";
      sheet.Cells["B6"].Data = "Four";
      sheet.Cells["B7"].Data = "Five";
      sheet.Cells["B8"].Data = "Six";
      sheet.Cells["B9"].Data = "Seven";
      sheet.Cells["B10"].Data = "Eight";
      sheet.Cells["B11"].Data = "Nine";
      sheet.Cells["B12"].Data = "Ten";

      // A3:B12 mixes numbers with text, so the aggregates here count only the numbers: SUM gives
      // 1+2+…+10 = 55, COUNT gives 10 and MAX gives 10.
      sheet.Cells["C3"].Data = "=SUM(A3:B12)";
      // The leading apostrophe stores the formula as literal text, so column D shows the formula
      // that column C evaluates.
      sheet.Cells["D3"].Data = "'=SUM(A3:B12)";
      sheet.Cells["E3"].Data = "Returns the sum of the specified arguments.";
      SetHyperlink(sheet.Cells["E3"], HyperlinkType.Code, "HelpFile", "/SUM_0.htm");

      sheet.Cells["C4"].Data = "=AVERAGE(A3:B12)";
      sheet.Cells["D4"].Data = "'=AVERAGE(A3:B12)";
      sheet.Cells["E4"].Data = "Returns the average of the specified arguments.";
      SetHyperlink(sheet.Cells["E4"], HyperlinkType.Code, "HelpFile", "AVERAGE.htm");

      sheet.Cells["C5"].Data = "=COUNT(A3:B12)";
      sheet.Cells["D5"].Data = "'=COUNT(A3:B12)";
      sheet.Cells["E5"].Data = "Counts the numbers in the specified cell, cells, and lists.";
      SetHyperlink(sheet.Cells["E5"], HyperlinkType.Code, "HelpFile", "/COUNT_0.htm");

      // Of the numbers 1 to 10, six are greater than 4, so COUNTIF gives 6.
      sheet.Cells["C6"].Data = "=COUNTIF(A3:B12, \">4\")";
      sheet.Cells["D6"].Data = "'=COUNTIF(A3:B12, \">4\")";
      sheet.Cells["E6"].Data = "Counts the number of cells in the specified range that meet the specified criterion.";
      SetHyperlink(sheet.Cells["E6"], HyperlinkType.Code, "HelpFile", "/COUNTIF.htm");

      sheet.Cells["C7"].Data = "=MAX(A3:B12)";
      sheet.Cells["D7"].Data = "'=MAX(A3:B12)";
      sheet.Cells["E7"].Data = "Returns the largest from the specified arguments.";
      SetHyperlink(sheet.Cells["E7"], HyperlinkType.Code, "HelpFile", "/MAX_0.htm");

      // With approximate match TRUE, 4 is found in the sorted column A3:A12, and column 2 of that
      // row gives "Four".
      sheet.Cells["C8"].Data = "=VLOOKUP(4, A3:B12, 2, TRUE)";
      sheet.Cells["D8"].Data = "'=VLOOKUP(4, A3:B12, 2, TRUE)";
      sheet.Cells["E8"].Data = "Searches for a value in the first column of the specified table or array of values, and returns a value in the same row from another specified column in the table or array.";
      SetHyperlink(sheet.Cells["E8"], HyperlinkType.Code, "HelpFile", "/VLOOKUP.htm");

      // A3 = 1 and A4 = 2, so A3>A4 is false and AND returns FALSE.
      sheet.Cells["C9"].Data = "=AND(A3>A4, A3<A5)";
      sheet.Cells["D9"].Data = "'=AND(A3>A4, A3<A5)";
      sheet.Cells["E9"].Data = "Returns TRUE if all of the specified arguments evaluate to TRUE; returns FALSE if one or more of the arguments evaluate to FALSE.";
      SetHyperlink(sheet.Cells["E9"], HyperlinkType.Code, "HelpFile", "/AND.htm");

      // TYPE of the text in B10 is 2, so CHOOSE picks its second option, "Text".
      sheet.Cells["C10"].Data = "=CHOOSE(TYPE(B10), \"Number\", \"Text\")";
      sheet.Cells["D10"].Data = "'=CHOOSE(TYPE(B10), \"Number\", \"Text\")";
      sheet.Cells["E10"].Data = "Returns a value from the specified list of values based on the specified index.";
      SetHyperlink(sheet.Cells["E10"], HyperlinkType.Code, "HelpFile", "/CHOOSE.htm");

      // Gives "9 = Nine" from A11 and B11.
      sheet.Cells["C11"].Data = "=CONCATENATE(A11, \" = \", B11)";
      sheet.Cells["D11"].Data = "'=CONCATENATE(A11, \" = \", B11)";
      sheet.Cells["E11"].Data = "Joins the specified text values into a single text value.";
      SetHyperlink(sheet.Cells["E11"], HyperlinkType.Code, "HelpFile", "/CONCATENATE.htm");

      // The divisor is 3-2-1 = 0, so the division fails and IFERROR returns "Error".
      sheet.Cells["C12"].Data = "=IFERROR(A6/(A5-A4-A3), \"Error\")";
      sheet.Cells["D12"].Data = "'=IFERROR(A6/(A5-A4-A3), \"Error\")";
      sheet.Cells["E12"].Data = "Returns the specified value unless it is an error, in which case returns the specified alternative value.";
      SetHyperlink(sheet.Cells["E12"], HyperlinkType.Code, "HelpFile", "/IFERROR.htm");

      sheet.CellRanges["A1:E1"].Merge();
      sheet.CellRanges["A2:B2"].Merge();

      // Styles the header, subheader and body. The next two statements then draw a 1-point black
      // outer border on the left, right and bottom edges of the body. The chained assignment gives
      // all three edges the same value, and each following table repeats this pattern.
      StyleHeader(sheet.CellRanges["A1:E1"].Style);
      StyleSubHeader(sheet.CellRanges["A2:E2"].Style);
      StyleGeneral(sheet.CellRanges["A3:E12"].Style);
      sheet.CellRanges["A3:A12"].Style.BorderLeftSize =
      sheet.CellRanges["E3:E12"].Style.BorderRightSize =
      sheet.CellRanges["A12:E12"].Style.BorderBottomSize = Measure.Point(1);
      sheet.CellRanges["A3:A12"].Style.BorderLeftColor =
      sheet.CellRanges["E3:E12"].Style.BorderRightColor =
      sheet.CellRanges["A12:E12"].Style.BorderBottomColor = Color.Black;


      sheet.Cells["G1"].Data = "Constants";
      sheet.Cells["G2"].Data = "Name";
      sheet.Cells["H2"].Data = "Value";
      sheet.Cells["I2"].Data = "Formula";

      // Constants table in columns G to I, beside the first table and separated from it by the
      // narrow column F.
      sheet.Cells["G3"].Data = "π";
      sheet.Cells["G4"].Data = "e";
      sheet.Cells["G5"].Data = "√2";
      sheet.Cells["G6"].Data = "Φ";
      sheet.Cells["G7"].Data = "φ";
      sheet.Cells["G8"].Data = "δs";

      sheet.Cells["H3"].Data = "=PI()";
      sheet.Cells["I3"].Data = "'=PI()";
      SetHyperlink(sheet.Cells["I3"], HyperlinkType.Code, "HelpFile", "/PI_0.htm");

      sheet.Cells["H4"].Data = "=EXP(1)";
      sheet.Cells["I4"].Data = "'=EXP(1)";
      SetHyperlink(sheet.Cells["I4"], HyperlinkType.Code, "HelpFile", "/EXP_0.htm");

      sheet.Cells["H5"].Data = "=SQRT(2)";
      sheet.Cells["I5"].Data = "'=SQRT(2)";
      SetHyperlink(sheet.Cells["I5"], HyperlinkType.Code, "HelpFile", "/SQRT_0.htm");

      // 2·cos(π/5) takes π from H3, which gives about 1.618. H7 is its reciprocal, about 0.618,
      // and H8 is 1+√2 from H5. These cells depend on H3, H5 and H6, so those cells must keep
      // their formulas.
      sheet.Cells["H6"].Data = "=2*COS(H3/5)";
      sheet.Cells["I6"].Data = "'=2*COS(H3/5)";
      SetHyperlink(sheet.Cells["I6"], HyperlinkType.Code, "HelpFile", "/COS_0.htm");

      sheet.Cells["H7"].Data = "=1/H6";
      sheet.Cells["I7"].Data = "'=1/H6";
      sheet.Cells["H8"].Data = "=1+H5";
      sheet.Cells["I8"].Data = "'=1+H5";

      sheet.CellRanges["G1:I1"].Merge();

      StyleHeader(sheet.CellRanges["G1:I1"].Style);
      StyleSubHeader(sheet.CellRanges["G2:I2"].Style);
      StyleGeneral(sheet.CellRanges["G3:I8"].Style);
      sheet.CellRanges["G3:G8"].Style.BorderLeftSize =
      sheet.CellRanges["I3:I8"].Style.BorderRightSize =
      sheet.CellRanges["G8:I8"].Style.BorderBottomSize = Measure.Point(1);
      sheet.CellRanges["G3:G8"].Style.BorderLeftColor =
      sheet.CellRanges["I3:I8"].Style.BorderRightColor =
      sheet.CellRanges["G8:I8"].Style.BorderBottomColor = Color.Black;
      // The question-mark format shows up to 13 decimals and pads with spaces, so the decimal
      // points line up in column H.
      sheet.CellRanges["H3:H8"].Style.Format = "?.?????????????";
      // Italic is applied to the "e" label only.
      sheet.Cells["G4"].Style.FontItalic = true;

      sheet.Cells["A14"].Data = "Math";
      sheet.Cells["A15"].Data = "Values";
      sheet.Cells["C15"].Data = "Result";
      sheet.Cells["D15"].Data = "Formula";
      sheet.Cells["E15"].Data = "Description";

      // Rows 15 to 22 (zero-based) are A16:B23. Column A gets rnd.Next(1, 10) × rnd.NextDouble()
      // rounded to 2 places, and column B gets 1 to 8. So for row 20, B20 = 19 − 14 = 5.
      for (int i = 15; i <= 22; i++)
      {
        sheet.Cells[0, i].Data = Math.Round(rnd.Next(1, 10) * rnd.NextDouble(), 2);
        sheet.Cells[1, i].Data = i - 14;
      }

      // Adds the B values whose A value is at least 1. Because column A is random, the result
      // changes with each run.
      sheet.Cells["C16"].Data = "=SUMIF(A16:A23,\">=1\",B16:B23)";
      sheet.Cells["D16"].Data = "'=SUMIF(A16:A23,\">=1\",B16:B23)";
      sheet.Cells["E16"].Data = "Returns the sum of the cells in the specified range that meet the specified criterion.";
      SetHyperlink(sheet.Cells["E16"], HyperlinkType.Code, "HelpFile", "/SUMIF.htm");

      // GCD and MOD mix the random decimal in column A with the integer in column B of the same
      // row.
      sheet.Cells["C17"].Data = "=GCD(A17,B17)";
      sheet.Cells["D17"].Data = "'=GCD(A17,B17)";
      sheet.Cells["E17"].Data = "Returns the greatest common divisor (GCD) of the specified sequence of numbers.";
      SetHyperlink(sheet.Cells["E17"], HyperlinkType.Code, "HelpFile", "/GCD.htm");

      sheet.Cells["C18"].Data = "=MOD(A18,B18)";
      sheet.Cells["D18"].Data = "'=MOD(A18,B18)";
      sheet.Cells["E18"].Data = "Returns the reminder of the division of the specified number.";
      SetHyperlink(sheet.Cells["E18"], HyperlinkType.Code, "HelpFile", "/MOD.htm");

      // log2(A)+log2(B) equals log2(A·B), rounded to 5 decimals.
      sheet.Cells["C19"].Data = "=ROUND(LOG(A19, 2) + LOG(B19, 2), 5)";
      sheet.Cells["D19"].Data = "'=ROUND(LOG(A19, 2) + LOG(B19, 2), 5)";
      sheet.Cells["E19"].Data = "LOG - Returns the logarithm of the specified number to the specified base.";
      SetHyperlink(sheet.Cells["E19"], HyperlinkType.Code, "HelpFile", "/LOG_0.htm");

      // B20 is 5, so FACT gives 120.
      sheet.Cells["C20"].Data = "=FACT(B20)";
      sheet.Cells["D20"].Data = "'=FACT(B20)";
      sheet.Cells["E20"].Data = "Returns the factorial of the specified number.";
      SetHyperlink(sheet.Cells["E20"], HyperlinkType.Code, "HelpFile", "/FACT.htm");

      // Always 1 for any B21, here 6, because sin²+cos² = 1.
      sheet.Cells["C21"].Data = "=POWER(SIN(B21),2)+POWER(COS(B21),2)";
      sheet.Cells["D21"].Data = "'=POWER(SIN(B21),2)+POWER(COS(B21),2)";
      sheet.Cells["E21"].Data = "POWER - Returns the specified number raised to the specified power.";
      SetHyperlink(sheet.Cells["E21"], HyperlinkType.Code, "HelpFile", "/POWER.htm");

      // B22 is 7, so ABS(7 − 10) gives 3.
      sheet.Cells["C22"].Data = "=ABS(B22-10)";
      sheet.Cells["D22"].Data = "'=ABS(B22-10)";
      sheet.Cells["E22"].Data = "Return the absolute (non-negative) value of the specified number.";
      SetHyperlink(sheet.Cells["E22"], HyperlinkType.Code, "HelpFile", "/ABS_0.htm");

      // Divides the random A23 by 8 and drops the fraction.
      sheet.Cells["C23"].Data = "=TRUNC(A23/B23)";
      sheet.Cells["D23"].Data = "'=TRUNC(A23/B23)";
      sheet.Cells["E23"].Data = "Truncates the specified number to the specified number of digits.";
      SetHyperlink(sheet.Cells["E23"], HyperlinkType.Code, "HelpFile", "/TRUNC.htm");

      sheet.CellRanges["A14:E14"].Merge();
      sheet.CellRanges["A15:B15"].Merge();

      StyleHeader(sheet.CellRanges["A14:E14"].Style);
      StyleSubHeader(sheet.CellRanges["A15:E15"].Style);
      StyleGeneral(sheet.CellRanges["A16:E23"].Style);
      sheet.CellRanges["A16:A23"].Style.BorderLeftSize =
      sheet.CellRanges["E16:E23"].Style.BorderRightSize =
      sheet.CellRanges["A23:E23"].Style.BorderBottomSize = Measure.Point(1);
      sheet.CellRanges["A16:A23"].Style.BorderLeftColor =
      sheet.CellRanges["E16:E23"].Style.BorderRightColor =
      sheet.CellRanges["A23:E23"].Style.BorderBottomColor = Color.Black;


      // Finance table: the A27:B30 loan inputs describe a 48,000 loan at 7.5% a year over 60
      // monthly payments.
      sheet.Cells["A25"].Data = "Finance";
      sheet.Cells["A26"].Data = "Values";
      sheet.Cells["C26"].Data = "Result";
      sheet.Cells["D26"].Data = "Formula";
      sheet.Cells["E26"].Data = "Description";

      sheet.Cells["A27"].Data = "Total Amount";
      sheet.Cells["B27"].Data = 48000;
      sheet.Cells["A28"].Data = "Interest Rate";
      sheet.Cells["B28"].Data = 0.075;
      sheet.Cells["A29"].Data = "No. of Deposits";
      sheet.Cells["B29"].Data = 60;
      sheet.Cells["A30"].Data = "Monthly Payment";
      // About 961.82 repays 48,000 at 0.075/12 = 0.00625 per month over 60 months. So RATE(…)×12
      // comes back near 0.075, NPER near 60 and PMT near −961.82.
      sheet.Cells["B30"].Data = 961.8216;

      // The cash flows for IRR are the four cells of A32:B33, with the negative outlay in A32.
      sheet.Cells["A32"].Data = -100000;
      sheet.Cells["A33"].Data = 23000;
      sheet.Cells["B32"].Data = 13000;
      sheet.Cells["B33"].Data = 47000;

      // Depreciation inputs: cost 5500, salvage 675, life 6 periods.
      sheet.Cells["A34"].Data = "Cost";
      sheet.Cells["B34"].Data = 5500;
      sheet.Cells["A35"].Data = "Salvage";
      sheet.Cells["B35"].Data = 675;
      sheet.Cells["A36"].Data = "Life";
      sheet.Cells["B36"].Data = 6;

      // B28/12 turns the annual rate into a monthly one. B29 and B30 are the period count and the
      // payment.
      sheet.Cells["C27"].Data = "=PV(B28/12,B29,B30)";
      sheet.Cells["D27"].Data = "'=PV(B28/12,B29,B30)";
      sheet.Cells["E27"].Data = "Returns the present value of an investment. The present value is the total amount that a series of future payments is worth now.";
      SetHyperlink(sheet.Cells["E27"], HyperlinkType.Code, "HelpFile", "/PV.htm");

      // Payment is negated so it has the opposite sign to the loan amount. Multiplying by 12 turns
      // the monthly rate back into an annual one.
      sheet.Cells["C28"].Data = "=RATE(B29,-B30,B27)*12";
      sheet.Cells["D28"].Data = "'=RATE(B29,-B30,B27)*12";
      sheet.Cells["E28"].Data = "Returns the interest rate per period of an annuity.";
      SetHyperlink(sheet.Cells["E28"], HyperlinkType.Code, "HelpFile", "/RATE.htm");

      sheet.Cells["C29"].Data = "=NPER(B28/12,-B30,B27)";
      sheet.Cells["D29"].Data = "'=NPER(B28/12,-B30,B27)";
      sheet.Cells["E29"].Data = "Returns the number of periods for the specified investment based on the specified periodic, constant payments and the specified constant interest rate.";
      SetHyperlink(sheet.Cells["E29"], HyperlinkType.Code, "HelpFile", "/NPER.htm");

      sheet.Cells["C30"].Data = "=PMT(B28/12,B29,B27)";
      sheet.Cells["D30"].Data = "'=PMT(B28/12,B29,B27)";
      sheet.Cells["E30"].Data = "Calculates the payment for a loan based on the specified constant payments and the specified constant interest rate.";
      SetHyperlink(sheet.Cells["E30"], HyperlinkType.Code, "HelpFile", "/PMT.htm");

      sheet.Cells["C31"].Data = "=FV(B28/12,B29,B30)";
      sheet.Cells["D31"].Data = "'=FV(B28/12,B29,B30)";
      sheet.Cells["E31"].Data = "Calculates the payment for a loan based on the specified constant payments and the specified constant interest rate.";
      SetHyperlink(sheet.Cells["E31"], HyperlinkType.Code, "HelpFile", "/FV.htm");

      // Result in C33 while the description sits in E32, which is merged with E33 below so it
      // spans both rows.
      sheet.Cells["C33"].Data = "=IRR(A32:B33)";
      sheet.Cells["D33"].Data = "'=IRR(A32:B33)";
      sheet.Cells["E32"].Data = "Returns the internal rate of return for the specified series of cash flows.";
      SetHyperlink(sheet.Cells["E32"], HyperlinkType.Code, "HelpFile", "/IRR.htm");

      // (5500 − 675) / 6 ≈ 804.17 per period.
      sheet.Cells["C34"].Data = "=SLN(B34,B35,B36)";
      sheet.Cells["D34"].Data = "'=SLN(B34,B35,B36)";
      sheet.Cells["E34"].Data = "Returns the straight-line depreciation of an asset for one period.";
      SetHyperlink(sheet.Cells["E34"], HyperlinkType.Code, "HelpFile", "/SLN.htm");

      // For period 3: 4825 × (6 − 3 + 1) × 2 / (6 × 7) ≈ 919.05.
      sheet.Cells["C35"].Data = "=SYD(B34,B35,B36,3)";
      sheet.Cells["D35"].Data = "'=SYD(B34,B35,B36,3)";
      sheet.Cells["E35"].Data = "Returns the sum-of-years'-digits depreciation of an asset for the specified period.";
      SetHyperlink(sheet.Cells["E35"], HyperlinkType.Code, "HelpFile", "/SYD.htm");

      sheet.Cells["C36"].Data = "=DB(B34,B35,B36,3)";
      sheet.Cells["D36"].Data = "'=DB(B34,B35,B36,3)";
      sheet.Cells["E36"].Data = "Returns the depreciation allowance of an asset for the specified period using the fixed-declining balance method.";
      SetHyperlink(sheet.Cells["E36"], HyperlinkType.Code, "HelpFile", "/DB.htm");

      sheet.CellRanges["A25:E25"].Merge();
      sheet.CellRanges["A26:B26"].Merge();
      sheet.CellRanges["E32:E33"].Merge();

      StyleHeader(sheet.CellRanges["A25:E25"].Style);
      StyleSubHeader(sheet.CellRanges["A26:E26"].Style);
      StyleGeneral(sheet.CellRanges["A27:E36"].Style);
      sheet.CellRanges["A27:A36"].Style.BorderLeftSize =
      sheet.CellRanges["E27:E36"].Style.BorderRightSize =
      sheet.CellRanges["A36:E36"].Style.BorderBottomSize = Measure.Point(1);
      sheet.CellRanges["A27:A36"].Style.BorderLeftColor =
      sheet.CellRanges["E27:E36"].Style.BorderRightColor =
      sheet.CellRanges["A36:E36"].Style.BorderBottomColor = Color.Black;
      // Currency format for money cells, with negative amounts shown in parentheses. Rates are
      // shown as percentages and the period count as a whole number.
      sheet.CellRanges["B27:C27"].Style.Format = "[$$-409]#,##0.00;([$$-409]#,##0.00)";
      sheet.CellRanges["B28:C28"].Style.Format = "0.00%";
      sheet.CellRanges["B29:C29"].Style.Format = "0";
      sheet.CellRanges["B30:C31"].Style.Format = "[$$-409]#,##0.00;([$$-409]#,##0.00)";
      sheet.CellRanges["A32:B33"].Style.Format = "[$$-409]#,##0.00;([$$-409]#,##0.00)";
      sheet.CellRanges["B34:B35"].Style.Format = "[$$-409]#,##0.00;([$$-409]#,##0.00)";

      // Any value below 0 in A27:C36 gets red text, such as the −100000 in A32 and negative
      // financial results.
      sheet.CellRanges["A27:C36"].ConditionalFormats.Add(
        ConditionalFormatType.CellComparison, ComparisonOperator.LessThan, "0", null)
        .Style.TextColor = Color.Red;


      sheet.Cells["A38"].Data = "Statistics";
      sheet.Cells["A39"].Data = "Values";
      sheet.Cells["C39"].Data = "Result";
      sheet.Cells["D39"].Data = "Formula";
      sheet.Cells["E39"].Data = "Description";

      // Rows 39 to 43 are A40:A44, each filled with 359 plus a random fraction, and columns A and
      // B of each row are merged. These five cells are the column chart's data, so they must stay
      // numeric.
      for (int i = 39; i <= 43; i++)
      {
        sheet.Cells[0, i].Data = 359 + rnd.NextDouble();
        sheet.CellRanges[0, i, 1, i].Merge();
      }

      // A45:A49 stay empty, so these statistics work on the five values in A40:A44.
      sheet.Cells["C40"].Data = "=MEDIAN(A40:A49)";
      sheet.Cells["D40"].Data = "'=MEDIAN(A40:A49)";
      sheet.Cells["E40"].Data = "Returns the median (middle value) of the specified arguments.";
      SetHyperlink(sheet.Cells["E40"], HyperlinkType.Code, "HelpFile", "/MEDIAN_0.htm");

      sheet.Cells["C41"].Data = "=VAR(A40:A49)";
      sheet.Cells["D41"].Data = "'=VAR(A40:A49)";
      sheet.Cells["E41"].Data = "Calculates the sample variance of the specified arguments.";
      SetHyperlink(sheet.Cells["E41"], HyperlinkType.Code, "HelpFile", "/VAR.htm");

      sheet.Cells["C42"].Data = "=VARP(A40:A49)";
      sheet.Cells["D42"].Data = "'=VARP(A40:A49)";
      sheet.Cells["E42"].Data = "Computes the variance of the specified arguments.";
      SetHyperlink(sheet.Cells["E42"], HyperlinkType.Code, "HelpFile", "/VARP.htm");

      sheet.Cells["C43"].Data = "=STDEV(A40:A49)";
      sheet.Cells["D43"].Data = "'=STDEV(A40:A49)";
      sheet.Cells["E43"].Data = "Estimates standard deviation based on the specified set of numbers.";
      SetHyperlink(sheet.Cells["E43"], HyperlinkType.Code, "HelpFile", "/STDEV.htm");

      sheet.Cells["C44"].Data = "=STDEVP(A40:A49)";
      sheet.Cells["D44"].Data = "'=STDEVP(A40:A49)";
      sheet.Cells["E44"].Data = "Calculates standard deviation based on the entire population given as arguments.";
      SetHyperlink(sheet.Cells["E44"], HyperlinkType.Code, "HelpFile", "/STDEVP.htm");

      sheet.CellRanges["A38:E38"].Merge();
      sheet.CellRanges["A39:B39"].Merge();

      StyleHeader(sheet.CellRanges["A38:E38"].Style);
      StyleSubHeader(sheet.CellRanges["A39:E39"].Style);
      StyleGeneral(sheet.CellRanges["A40:E44"].Style);
      sheet.CellRanges["A40:A44"].Style.BorderLeftSize =
      sheet.CellRanges["E40:E44"].Style.BorderRightSize =
      sheet.CellRanges["A44:E44"].Style.BorderBottomSize = Measure.Point(1);
      sheet.CellRanges["A40:A44"].Style.BorderLeftColor =
      sheet.CellRanges["E40:E44"].Style.BorderRightColor =
      sheet.CellRanges["A44:E44"].Style.BorderBottomColor = Color.Black;

      // Wraps the long descriptions in column E, and top alignment keeps every table's rows
      // aligned at the top.
      sheet.CellRanges["E1:E100"].Style.WrapText = true;
      sheet.CellRanges["A1:I100"].Style.VerticalAlignment = VerticalAlignment.Top;

      // Defaults apply first, then single columns are widened. Columns[3] and [4] (D, E) hold the
      // formula and description text, Columns[5] (F) is the narrow gap, and [7] and [8] are H and
      // I.
      sheet.DefaultColumnWidth = Measure.Point(55);
      sheet.DefaultRowHeight = Measure.Point(27);
      sheet.Columns[0].Width = Measure.Point(75);
      sheet.Columns[2].Width = Measure.Point(85);
      sheet.Columns[3].Width = Measure.Point(220);
      sheet.Columns[4].Width = Measure.Point(250);
      sheet.Columns[5].Width = Measure.Point(20);
      sheet.Columns[7].Width = Measure.Point(75);
      sheet.Columns[8].Width = Measure.Point(65);

      // Rows[0], [13], [24] and [37] are the four header rows and get 35 points. The row after
      // each one is a subheader row and gets 20. Rows 8, 9, 27 and 29 hold longer descriptions and
      // get 38.
      sheet.Rows[0].Height = Measure.Point(35);
      sheet.Rows[1].Height = Measure.Point(20);
      sheet.Rows[7].Height = Measure.Point(38);
      sheet.Rows[8].Height = Measure.Point(38);
      sheet.Rows[13].Height = Measure.Point(35);
      sheet.Rows[14].Height = Measure.Point(20);
      sheet.Rows[24].Height = Measure.Point(35);
      sheet.Rows[25].Height = Measure.Point(20);
      sheet.Rows[26].Height = Measure.Point(38);
      sheet.Rows[28].Height = Measure.Point(38);
      sheet.Rows[37].Height = Measure.Point(35);
      sheet.Rows[38].Height = Measure.Point(20);

      sheet.EndInit();

      // Worksheet 3
      Worksheet sheet3 = workbook.Worksheets[2];

      sheet3.Name = "Objects";
      sheet3.BeginInit();

      sheet3.Cells["A1"].Data = "Overlapping Pictures:";

      // Each picture is anchored to one cell by zero-based FromColumn and FromRow, then shifted by
      // the offsets. The −45 point horizontal offset pulls the second picture left into column A
      // so it overlaps the first.
      Picture picture = sheet3.Drawing.AddPicture();
      picture.Source = Properties.Resources.pic01;
      picture.Anchor = ObjectAnchor.OneCell;
      picture.FromColumn = 0;
      picture.FromRow = 1;
      picture.VerticalOffset = Measure.Point(3.75);
      picture.HorizontalOffset = Measure.Point(2.25);

      Picture picture2 = sheet3.Drawing.AddPicture();
      picture2.Source = Properties.Resources.pic02;
      picture2.Anchor = ObjectAnchor.OneCell;
      picture2.FromColumn = 1;
      picture2.FromRow = 4;
      picture2.VerticalOffset = Measure.Point(1.5);
      picture2.HorizontalOffset = Measure.Point(-45);

      Picture picture3 = sheet3.Drawing.AddPicture();
      picture3.Source = Properties.Resources.pic03;
      picture3.Anchor = ObjectAnchor.OneCell;
      picture3.FromColumn = 1;
      picture3.FromRow = 7;
      picture3.VerticalOffset = Measure.Point(-0.75);
      picture3.HorizontalOffset = Measure.Point(-.75);

      sheet3.Cells["A15"].Data = "Column Chart";
      // AddChart(0, 15) places the chart at A16, just under the "Column Chart" label in A15.
      Chart chart = sheet3.Drawing.AddChart(0, 15);
      // The data source refers to the second sheet by its quoted name. Renaming that sheet or
      // moving A40:A44 changes what this chart reads.
      chart.SetDataSource("'Formula Examples'!$A$40:$A$44", PlotBy.Columns, false, false);
      chart.Height = Measure.Point(256.5);
      chart.Width = Measure.Point(336);
      chart.Series[0].Name = "Sample Data";
      chart.Series[0].Fill = new LinearGradientBrush(Color.Firebrick, Color.Goldenrod, 90);
      // Reads the same five cells, which the loop above made numeric. Because of the cast to
      // double, each one must hold a number. The query runs once for Min and again for Max.
      System.Collections.Generic.IEnumerable<double> values = workbook.Worksheets["Formula Examples"].CellRanges["$A$40:$A$44"].Cast<Cell>().Select(c => (double)c.Value);
      chart.YAxisSettings.Minimum = values.Min();
      chart.YAxisSettings.Maximum = values.Max();
      // The major unit is a tenth of the value spread, rounded to 2 places. For example, a spread
      // of 0.80 gives 0.08 with a minor unit of 0.04. A spread below 0.05 rounds to 0.
      chart.YAxisSettings.MajorUnit = Math.Round((chart.YAxisSettings.Maximum.Value - chart.YAxisSettings.Minimum.Value) * 0.1, 2);
      chart.YAxisSettings.MinorUnit = chart.YAxisSettings.MajorUnit / 2;
      chart.YAxisSettings.ShowMajorGridLines = true;
      chart.YAxisSettings.ShowMinorTicks = true;
      chart.FontSize = 6;

      sheet3.Cells["H15"].Data = "Pie Chart";
      // The same chart variable is reused. This pie sits at H16 and plots the row A33:B33 (23000
      // and 47000).
      chart = sheet3.Drawing.AddChart(7, 15);
      chart.SetDataSource("'Formula Examples'!$A$33:$B$33", PlotBy.Rows, false, false);
      chart.Height = Measure.Point(256.5);
      chart.Width = Measure.Point(336);
      chart.Type = ChartType.Pie;

      // Comment on K9, kept visible with ShowAlways and given a fixed size. The box is shifted 50
      // points up and 20 points right of its default spot.
      Cell cell = sheet3.Cells["K9"];
      cell.Data = "Cell with comment";
      cell.SetAnnotation("This is a comment.\r\nIt has two rows!\r\n\r\nAnd some more...");
      cell.Annotation.ShowAlways = true;
      cell.Annotation.CellAnnotation.Width = Measure.Point(80);
      cell.Annotation.CellAnnotation.Height = Measure.Point(60);
      cell.Annotation.CellAnnotation.VerticalOffset = Measure.Point(-50);
      cell.Annotation.CellAnnotation.HorizontalOffset = Measure.Point(20);

      sheet3.Columns[0].Width = Measure.Point(90);
      // Columns[10] is K, widened for the commented cell.
      sheet3.Columns[10].Width = Measure.Point(85);

      // Selects the annotation box before the sheet's EndInit, so the demo opens with the comment
      // selected.
      wbview.Selection.Change(cell.Annotation.CellAnnotation);

      sheet3.EndInit();

      // Created with Worksheets.Add rather than by index, so it is appended after the three
      // required sheets.
      Worksheet support = workbook.Worksheets.Add("Support");
      support.BeginInit();

      support.Cells["A1"].Data = "Technical Support";

      support.Cells["A3"].Data = "Detailed information about everything connected with software products offered by Northwind Software - online documentation, demos, information about forthcoming products can be found at:";
      support.Cells["A3"].Style.WrapText = true;
      support.Cells["A4"].Data = "http://www.northwind-software.example";
      // Web-type links pass the shown address as the target and an empty second argument.
      SetHyperlink(support.Cells["A4"], HyperlinkType.Web, "http://www.northwind-software.example", "");

      support.Cells["A6"].Data = "Apart from that, Northwind Software employs a dedicated and technically proficient support team. This guarantees that all your questions and inquiries will be answered in quick and professional manner. They can be reached by e-mail at support@northwind-software.example or by phone at +1 555 010 0199.";
      support.Cells["A6"].Style.WrapText = true;

      support.Cells["A8"].Data = "You can post a question on the MindFusion.Spreadsheet discussion board here:";
      support.Cells["A9"].Data = "http://northwind-software.example/Forum/YaBB.pl";
      SetHyperlink(support.Cells["A9"], HyperlinkType.Web, "http://northwind-software.example/Forum/YaBB.pl", "");

      support.Cells["A10"].Data = "or visit our help desk site:";
      support.Cells["A11"].Data = "http://www.northwind-software.example/HelpDesk/index.php";
      SetHyperlink(support.Cells["A11"], HyperlinkType.Web, "http://www.northwind-software.example/HelpDesk/index.php", "");

      support.Cells["A13"].Data = "We will be happy to hear any suggestions and recommendations you might have regarding MindFusion.Spreadsheet. We do take in account the opinion of every single person who has shown interest in our products.";
      support.Cells["A13"].Style.WrapText = true;

      support.CellRanges["A3:I3"].Merge();
      support.CellRanges["A6:I6"].Merge();
      support.CellRanges["A13:I13"].Merge();

      // Same white background and layout as the welcome sheet. Rows[2], [5] and [12] are the
      // merged, wrapped paragraphs in rows 3, 6 and 13.
      support.CellRanges[0, 0, 1024, 1048576].Style.Background = new MindFusion.Drawing.SolidBrush(Color.White);

      support.Columns[0].Width = Measure.Point(185);
      support.Rows[2].Height = Measure.Point(25);
      support.Rows[5].Height = Measure.Point(25);
      support.Rows[12].Height = Measure.Point(25);

      support.EndInit();
    }
  }
}
