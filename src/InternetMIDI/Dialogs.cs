using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// The splash and About box.
	/// </summary>
	public class AboutBox : Form
	{
	}

	/// <summary>
	/// The checks of the MIDI event types that a filter dialog ignores.
	/// </summary>
	public class FilterEventsBaseDialog : Form
	{
	}

	/// <summary>
	/// Chooses the camera and the microphone behaviour.
	/// </summary>
	public class AVControlsDialog : Form
	{
	}

	/// <summary>
	/// Asks whether to accept a connection that the peer started.
	/// </summary>
	public class AutoConnectDialog : Form
	{
	}
}
