/*
 * Power entry box whose only unit is dBm, so values are shown unscaled.
 */
namespace Agilent.SYVOTOR.GUI
{
	public class AbsolutePowerNumericControl : NumericControlBase
	{
		public AbsolutePowerNumericControl()
		{
			m_suffixes = new Suffix[] 
			{
				new Suffix("dBm", 1),
			};
		}
	}
}
