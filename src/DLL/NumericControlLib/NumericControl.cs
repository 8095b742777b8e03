/*
 * A text box that stores a decimal value in base units and shows it scaled by one of the units a
 * subclass supplies. Setting Value picks the largest unit not above the magnitude and redisplays.
 * Typed text is parsed only on Enter or on leaving the box, and only if it differs from the last
 * recorded text; after that ValueChanged is raised. Subclasses fill m_suffixes in their
 * constructors and may override ValueChanging and FormatValue to change precision and layout.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Agilent.SYVOTOR.GUI
{
	[DefaultEvent("ValueChanged")]
	public abstract class NumericControlBase : TextBox
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Order is set by the subclass; the first unit is the fallback when no multiplier fits.
		/// </summary>
		internal Suffix [] m_suffixes = null;
		protected int m_precision = 2;
		/// <summary>
		/// Unit currently displayed; null means the bare value is shown.
		/// </summary>
		internal Suffix m_suffix = null;
		/// <summary>
		/// Held in base units such as Hz, not in the displayed unit.
		/// </summary>
		protected decimal m_value = 0;
		/// <summary>
		/// When true a unit typed by the user is kept; when false the unit is re-chosen from the
		/// value.
		/// </summary>
		protected bool m_preserveSuffix = true;

		private string originalText;

		public NumericControlBase()
		{
			InitializeComponent();

			// Derived constructors have not set m_suffixes yet, so this first display has no unit,
			// e.g. "0.00".
			DisplayNumberAndSuffix();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		[Category("Data"), Description("Indicates the number of decimal places to display.  A -1 precision displays value in general format."), DefaultValue(2)]
		public int Precision
		{
			get
			{
				return m_precision;
			}
			set
			{
				// Values from -1 to 10 are stored and redisplayed; larger values become 10 and
				// values below -1 become 0, without a redisplay.
				if (value >= -1 && value <= 10)
				{
					m_precision = value;
					DisplayNumberAndSuffix();
				}
				if (value > 10)
				{
					m_precision = 10;
				}
				if (value < -1)
				{
					m_precision = 0;
				}
			}
		}

		[Description("The current decimal value of the numeric entry control"), Category("Data"), DefaultValue(0)]
		public decimal Value
		{
			get
			{
				return m_value;
			}
			set
			{
				// ValueChanged is not raised here; only edits committed through ProcessText raise
				// it.
				FindBestSuffix(value);
				DisplayNumberAndSuffix();
			}
		}

		public override string Text
		{
			get {return base.Text;}
		}
		
		private void FindBestSuffix(decimal x)
		{
			if (m_suffixes != null)
			{
				// Starts at the first unit, then keeps the largest multiplier not above |x|; for
				// frequency, 2500000 ends on MHz.
				m_suffix = m_suffixes.Length == 0 ? null : m_suffixes[0];

				foreach (Suffix suffix in m_suffixes)
				{
					if (suffix.Multiplier <= Math.Abs(x))
					{
						if (m_suffix == null || suffix.Multiplier > m_suffix.Multiplier)
						{
							m_suffix = suffix;
						}
					}
				}
			}

			m_value = x;
		}

		private void DisplayNumberAndSuffix()
		{
			// Runs before the format string is built, so a subclass can change m_precision for
			// this value.
			ValueChanging(m_value);

			string formatSpec;
			if (m_precision >= 0)
			{
				formatSpec = "F" + m_precision.ToString();
			}
			else
			{
				formatSpec = "G";
			}

			String s;
			if (m_suffix != null)
			{
				// E.g. 1500 with kHz at precision 2 becomes "1.50 kHz".
				decimal d = m_value / m_suffix.Multiplier;

				s = this.FormatValue(d, formatSpec);
				s += " " + m_suffix.Text;
			}
			else
			{
				s = m_value.ToString(formatSpec);
			}

			Text = s;
		}

		protected virtual void ValueChanging(decimal val)
		{
		}

		protected virtual string FormatValue(decimal val, string format)
		{
			return val.ToString(format);
		}

		protected override void OnEnter(System.EventArgs e)
		{
			// Snapshot that lets ProcessText skip text the user did not change.
			originalText = Text;
			base.OnEnter (e);
		}

		protected override void OnLeave(System.EventArgs e)
		{
			ProcessText();
			base.OnLeave(e);
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			base.OnKeyPress (e);
			if (e.KeyChar == '\r')
			{
				ProcessText();
			}
		}

		private void ProcessText()
		{
			if (originalText != Text)
			{
				ParseNumberAndSuffix();
				DisplayNumberAndSuffix();
				// Records the reformatted text so a later Enter or leave with no edits does
				// nothing.
				originalText = Text;
				if (ValueChanged != null)
				{
					ValueChanged(this, new EventArgs());
				}
			}
		}

		private void ParseNumberAndSuffix()
		{
			Suffix suffix = null;
			// Spaces are dropped so the unit starts right after the digits.
			Text = Text.Replace(" ", "");
			int suffixStart = Text.Length;

			bool matched = true;
			// Starting at index 1 means the first character, such as a sign, is never tested as a
			// unit letter.
			for (int i = 1; i < Text.Length; ++i)
			{
				char c = Text[i];

				// Digits, '.' and 'E' count as number characters; any other character matching a
				// unit's first letter starts the unit.
				if (!Char.IsNumber(c) && Char.ToUpper(c) != '.' && Char.ToUpper(c) !='E')
				{
					foreach (Suffix s in m_suffixes)
					{
						if (Char.ToUpper(c) == Char.ToUpper(s.Text[0]))
						{
							// A tail longer than the unit rejects the entry; a shorter tail counts
							// as an abbreviation, so "1.5k" and "1.5kHz" both mean kHz.
							if ((Text.Length - i) > s.Text.Length)
							{
								matched = false;
								break;
							}

							for (int j = 0; j < Text.Length - i; ++ j)
							{
								if (Char.ToUpper(Text[j+i]) != Char.ToUpper(s.Text[j]))
								{
									matched = false;
									break;
								}
							}

							suffixStart = i;
							suffix = s;
							break;
						}
					}

					if (suffix != null)
					{
						break;
					}
				}
			}

			if (matched)
			{
				try
				{
					// Only the text before suffixStart is parsed; a parse failure falls into the
					// empty catch, leaving m_value and m_suffix as they were, so the old value is
					// shown again.
					m_value = (decimal)double.Parse(Text.Substring(0, suffixStart));
					m_suffix = suffix;
				
					// With no typed unit the number is taken as base units, e.g. "2500000" shows
					// as "2.50 MHz".
					if (m_suffix == null)
					{
						FindBestSuffix(m_value);
					}
					else if (!m_preserveSuffix)
					{
						// Converts to base units and re-chooses the unit: "1500 kHz" becomes
						// 1500000, shown as MHz.
						m_value *= m_suffix.Multiplier;
						FindBestSuffix(m_value);
					}
					else
					{
						// Keeps the typed unit, so "1500 kHz" shows as "1500.00 kHz".
						m_value *= m_suffix.Multiplier;
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Raised from ProcessText after changed text has been parsed and redisplayed.
		/// </summary>
		[Description("Occurs when the value in the numeric entry control changes."), Category("Action")]
		public event System.EventHandler ValueChanged;
	}
}
