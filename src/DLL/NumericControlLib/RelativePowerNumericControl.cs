/*
 * Relative power entry box in dB; the multiplier of 1 leaves values unscaled.
 */
namespace Agilent.SYVOTOR.GUI
{
	public class RelativePowerNumericControl : NumericControlBase
	{
		public RelativePowerNumericControl()
		{
			m_suffixes = new Suffix[] 
			{
				new Suffix("dB", 1)
			};
		}
	}
}
