/*
 * Time entry box with units from ps to s; ps comes first, so zero displays in ps.
 */
namespace Agilent.SYVOTOR.GUI
{
	public class ShortTimeNumericControl : NumericControlBase
	{
		public ShortTimeNumericControl()
		{
			m_suffixes = new Suffix[] 
			{
				new Suffix("ps", 1e-12m),
				new Suffix("ns", 1e-9m),
				new Suffix("us", 1e-6m),
				new Suffix("ms", 1e-3m),
				new Suffix("s", 1m)
			};
		}
	}
}
