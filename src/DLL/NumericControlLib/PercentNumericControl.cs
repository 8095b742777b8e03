/*
 * Percentage entry box; its single "%" unit has multiplier 1, so values are unscaled.
 */
namespace Agilent.SYVOTOR.GUI
{
	public class PercentNumericControl : NumericControlBase
	{
		public PercentNumericControl()
		{
			m_suffixes = new Suffix[] 
			{
				new Suffix("%", 1)
			};
		}
	}
}
