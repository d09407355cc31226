namespace InternetMIDI
{
	/// <summary>
	/// A MIDI message from the input device, a played file or the peer: the message bytes, their
	/// time, the byte count, whether it belongs to a test sequence, whether it came from the peer,
	/// the volume and whether the keys and pedals on screen follow it.
	/// </summary>
	public unsafe delegate void MIDICallbackDelegate(sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, bool forTestSeq, bool fromRemote, int volume, bool animateKeysAndPedals);
	public unsafe delegate void MIDICallbackOnMainWindowThreadDelegate(sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, bool forTestSeq, bool fromRemote, int volume, bool animateKeysAndPedals);
	/// <summary>
	/// A datagram received from the network, with the address and port it came from.
	/// </summary>
	public delegate void HandleIncomingMessageDelegate(byte[] message, System.Net.IPEndPoint from);
	public delegate void SendPlayEventsDelegate();
	public delegate void PublicIPAddressAndPortReplyDelegate(uint ipAddress, int port);
	public unsafe delegate void UpdateBuddyListStatusReplyDelegate(sbyte* reply);

	/// <summary>
	/// The view the main window shows.
	/// </summary>
	public enum Mode
	{
		MIDISetup,
		InternetSetup,
		Diagnostic,
		Perform,
		ClassroomMaestro
	}

	/// <summary>
	/// The status the buddies see, in the order of availabilityComboBox.
	/// </summary>
	public enum StatusPrivacyValues
	{
		Available,
		Unavailable,
		Invisible
	}
}
