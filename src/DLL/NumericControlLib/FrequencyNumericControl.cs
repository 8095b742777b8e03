/*
 * Frequency entry box with Hz, kHz, MHz and GHz units; a value of 2500000 is shown in MHz.
 */
namespace Agilent.SYVOTOR.GUI
{
	public class FrequencyNumericControl : NumericControlBase
	{
		public FrequencyNumericControl()
		{
			m_suffixes = new Suffix[] 
			{
				new Suffix("Hz", 1),
				new Suffix("kHz", 1000),
				new Suffix("MHz", 1000000),
				new Suffix("GHz", 1000000000)
			};
		}
	}
}
