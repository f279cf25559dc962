using System;

namespace MindFusion.Charting.WinForms.Samples.CS
{
	/// <summary>
	/// Supplies random sample values in a range, one for each call of Get.
	/// </summary>
	public class DataProvider
	{
		private Random random = new Random();
		private int min;
		private int max;

		public DataProvider(int min, int max)
		{
			this.min = min;
			this.max = max;
		}

		/// <summary>
		/// Returns a boxed double from min to max.
		/// </summary>
		public object Get()
		{
			return min + random.NextDouble() * (max - min);
		}
	}
}
