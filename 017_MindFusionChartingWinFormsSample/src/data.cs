// The typed DataSet "data" that the form's designer code binds to; its schema file and generated class are
// not in the sources. It holds table "Income" with the columns of the adapter's table mapping.
using System;
using System.Data;

namespace MindFusion.Charting.WinForms.Samples.CS.Income
{
	public class data : DataSet
	{
		public data()
		{
			DataTable income = Tables.Add("Income");
			income.Columns.Add("id", typeof(int));
			income.Columns.Add("Year", typeof(int));
			income.Columns.Add("GrossIncm", typeof(double));
			income.Columns.Add("Expr1", typeof(int));
		}
	}
}
