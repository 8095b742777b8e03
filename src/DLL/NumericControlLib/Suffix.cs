/*
 * Unit label paired with the factor that turns a displayed number into the stored value, e.g. kHz
 * with 1000.
 */
using System;

namespace Agilent.SYVOTOR.GUI
{
	internal class Suffix
	{
		public Suffix(String text, decimal multiplier)
		{
			this.text = text;
			this.multiplier = multiplier;
		}

		public override string ToString()
		{
			return Text;
		}

		private string text;
		public string Text
		{
			get {return text;}
		}

		private decimal multiplier;
		public decimal Multiplier
		{
			get {return multiplier;}
		}
	}
}
