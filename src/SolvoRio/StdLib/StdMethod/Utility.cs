using System;

namespace SolvoRio.StdLib.StdMethod
{
	/// <summary>
	/// Text to number conversions; text that is not a number gives 0.
	/// </summary>
	public class Utility
	{
		public int Conv2Int(string value)
		{
			int n = 0;
			int.TryParse(value, out n);
			return n;
		}

		public double Conv2Double(string value)
		{
			double d = 0;
			double.TryParse(value, out d);
			return d;
		}
	}
}
