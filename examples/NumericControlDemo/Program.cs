/*
 * Builds a window that stacks one labelled numeric entry control per row, gives each a starting
 * value, and writes its name, Value and Text to the console whenever ValueChanged fires. m_top
 * holds the next row's y position: each AddControl call places its row there and moves it down 30
 * pixels, so the client height is only right once every row is added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SYVOTOR.GUI;

namespace NumericControlDemo
{
	public class DemoForm : Form
	{
		private int m_top = 12;

		public DemoForm()
		{
			Text = "NumericControlLib";
			AddControl("Frequency", new FrequencyNumericControl(), 2400000000m);
			AddControl("SG frequency", new SGFrequencyNumericControl(), 1500000m);
			ShortTimeNumericControl time = new ShortTimeNumericControl();
			time.Precision = 3;
			AddControl("Short time", time, 0.0000001m);
			AddControl("Absolute power", new AbsolutePowerNumericControl(), -10m);
			AddControl("Relative power", new RelativePowerNumericControl(), 3m);
			AddControl("Percent", new PercentNumericControl(), 50m);
			// m_top is now just below the last row, so it serves as the window's client height.
			ClientSize = new Size(350, m_top);
		}

		private void AddControl(string name, NumericControlBase control, decimal value)
		{
			Label label = new Label();
			label.Text = name;
			// The label sits 3 pixels lower than its control and to its left.
			label.SetBounds(12, m_top + 3, 110, 20);
			control.SetBounds(130, m_top, 200, 20);
			control.Value = value;
			control.ValueChanged += delegate
			{
				Console.WriteLine("{0}: {1} {2}", name, control.Value, control.Text);
			};
			Controls.Add(label);
			Controls.Add(control);
			m_top += 30;
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new DemoForm());
		}
	}
}
