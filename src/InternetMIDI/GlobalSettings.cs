namespace InternetMIDI
{
	/// <summary>
	/// The settings the window keeps between runs.
	/// </summary>
	public class GlobalSettings
	{
		public bool gMIDIThru;
		public int gMIDIThruChannel;
	}
}
