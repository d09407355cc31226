using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// Draws the staff of the CM view on its panel.
	/// </summary>
	public class CMStaff
	{
		Panel panel;
		MainWindow window;

		public CMStaff(Panel staffPanel, MainWindow mainWindow)
		{
			panel = staffPanel;
			window = mainWindow;
		}
	}
}
