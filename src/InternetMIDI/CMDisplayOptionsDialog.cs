using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// The settings of the CM menu in one dialog: a list for each choice, the key signature and a
	/// check box for each on/off setting.
	/// </summary>
	public class CMDisplayOptionsDialog : KeyboardSettingsDialog
	{
		public readonly ComboBox[] Choices;
		public readonly NumericUpDown KeySignature;
		public readonly CheckBox[] Switches;

		public CMDisplayOptionsDialog(string[] choiceLabels, string[][] choices, string[] switches) : base("Display Options")
		{
			Choices = new ComboBox[choices.Length];
			for (int i = 0; i < choices.Length; i++)
			{
				Choices[i] = AddRow(choiceLabels[i], new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DropDownWidth = 380 });
				Choices[i].Items.AddRange(choices[i]);
			}
			KeySignature = AddRow("Key signature (flats -, sharps +):", new NumericUpDown { Minimum = -7, Maximum = 7, Width = 70 });
			Switches = switches.Select(name => AddRow(name + ":", new CheckBox { Width = 30 })).ToArray();
			// Room for the longer names and lists.
			foreach (Control control in Controls)
				if (control is Label)
					control.Width = 300;
				else
					control.Left += 100;
			ClientSize = new Size(540, ClientSize.Height);
		}
	}
}
