/*
 * Tests the numeric controls by acting out a user edit. TypeText raises the protected OnEnter,
 * sets Text, then commits with an Enter key press or with OnLeave, reaching those methods by
 * reflection on Control. Each test then checks the parsed Value and the redisplayed Text: which
 * unit is chosen, digit grouping, precision, how often ValueChanged fires, and whether bad input
 * keeps the previous value.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Agilent.SYVOTOR.GUI.Tests
{
	public class NumericControlTests
	{
		private static void Raise(Control control, string method, EventArgs e)
		{
			// The lookup is by name on Control's non-public instance methods, and the call
			// dispatches virtually, so a control's own overrides run.
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		private static void TypeText(NumericControlBase control, string text, bool pressEnter)
		{
			Raise(control, "OnEnter", EventArgs.Empty);
			control.Text = text;
			if (pressEnter)
			{
				// '\r' is the character an Enter key press delivers.
				Raise(control, "OnKeyPress", new KeyPressEventArgs('\r'));
			}
			else
			{
				Raise(control, "OnLeave", EventArgs.Empty);
			}
		}

		[Fact]
		public void FrequencyPicksUnitAndKeepsTypedUnit()
		{
			FrequencyNumericControl control = new FrequencyNumericControl();
			control.Value = 1500000;
			Assert.Equal("1.50 MHz", control.Text);

			TypeText(control, "2.4G", true);
			Assert.Equal(2400000000m, control.Value);
			Assert.Equal("2.40 GHz", control.Text);

			TypeText(control, "2400 MHz", true);
			Assert.Equal(2400000000m, control.Value);
			// The value is still 2.4 GHz, but the display keeps the MHz unit that was typed.
			Assert.Equal("2400.00 MHz", control.Text);
		}

		[Fact]
		public void SGFrequencyRepicksUnitAndGroupsDigits()
		{
			SGFrequencyNumericControl control = new SGFrequencyNumericControl();
			TypeText(control, "1500 kHz", true);
			Assert.Equal(1500000m, control.Value);
			// 1500 kHz is shown in MHz with nine decimals grouped in threes.
			Assert.Equal("1.500 000 000 MHz", control.Text);
		}

		[Fact]
		public void ShortTimeTakesUnitPrefix()
		{
			ShortTimeNumericControl control = new ShortTimeNumericControl();
			TypeText(control, "100n", true);
			Assert.Equal(0.0000001m, control.Value);
			Assert.Equal("100.00 ns", control.Text);
		}

		[Theory]
		[InlineData(typeof(AbsolutePowerNumericControl), "-10", -10, "-10.00 dBm")]
		[InlineData(typeof(RelativePowerNumericControl), "3 dB", 3, "3.00 dB")]
		[InlineData(typeof(PercentNumericControl), "50%", 50, "50.00 %")]
		public void SingleUnitControlsShowTheirUnit(Type controlType, string typed, int value, string shown)
		{
			NumericControlBase control = (NumericControlBase)Activator.CreateInstance(controlType);
			TypeText(control, typed, true);
			// Attribute arguments cannot be decimal, so the expected value comes in as int and
			// widens to decimal for the comparison.
			Assert.Equal(value, control.Value);
			Assert.Equal(shown, control.Text);
		}

		[Fact]
		public void PrecisionRedisplaysValue()
		{
			FrequencyNumericControl control = new FrequencyNumericControl();
			control.Value = 1250000;
			control.Precision = 0;
			Assert.Equal("1 MHz", control.Text);
			control.Precision = -1;
			Assert.Equal("1.25 MHz", control.Text);
		}

		[Fact]
		public void ValueChangedRaisedOnceAnEntry()
		{
			FrequencyNumericControl control = new FrequencyNumericControl();
			int raised = 0;
			control.ValueChanged += delegate { raised++; };

			TypeText(control, "5", false);
			Assert.Equal(1, raised);

			TypeText(control, "1.2345k", true);
			// This leave follows an entry already committed by Enter, so raised must stay at 2.
			// The value keeps all of 1234.5 even though only two decimals are shown.
			Raise(control, "OnLeave", EventArgs.Empty);
			Assert.Equal(1234.5m, control.Value);
			Assert.Equal("1.23 kHz", control.Text);
			Assert.Equal(2, raised);
		}

		[Theory]
		[InlineData("")]
		[InlineData("10 Hzz")]
		public void MistakeKeepsPreviousValue(string typed)
		{
			FrequencyNumericControl control = new FrequencyNumericControl();
			control.Value = 1500;
			// An empty entry and one with an unknown unit are both rejected.
			TypeText(control, typed, true);
			Assert.Equal(1500m, control.Value);
			Assert.Equal("1.50 kHz", control.Text);
		}
	}
}
