/*
 * Frequency box that re-chooses the unit after typing and shows digits down to Hz, grouped in
 * threes.
 */
using System;
using System.Windows.Forms;
namespace Agilent.SYVOTOR.GUI
{
	public class SGFrequencyNumericControl : FrequencyNumericControl
	{
		public SGFrequencyNumericControl()
		{
			m_preserveSuffix = false;
		}

		protected override void ValueChanging(decimal val)
		{
			if (val != 0)
			{
				// Precision rises by 3 per thousandfold: 2500000 gives magnitude 6 and precision
				// 9, shown as "2.500 000 000 MHz".
				int magnitude = (int)Math.Log10((double)val);

				m_precision = 3 + (magnitude / 3) * 3;
			}
		}

		protected override string FormatValue(decimal val, string format)
		{
			String s = val.ToString(format);

			// A space is inserted every three characters counting from the end, stopping once the
			// index is 4 or less.
			for (int i = s.Length-3; i > 4; i -= 3)
			{
				s = s.Insert(i, " ");
			}

			return s;
		}
	}
}
