// Stand-in for CoreAudioApi, a wrapper of Windows' Core Audio (the microphone), which does not exist
// here: called members only.
namespace CoreAudioApi
{
	public enum EDataFlow
	{
		eCapture = 1
	}

	public enum ERole
	{
		eCommunications = 2
	}

	public class MMDeviceEnumerator
	{
		// The one microphone, muted or not.
		static readonly MMDevice microphone = new MMDevice();

		public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
		{
			return microphone;
		}
	}

	public class MMDevice
	{
		public readonly AudioEndpointVolume AudioEndpointVolume = new AudioEndpointVolume();
	}

	public class AudioEndpointVolume
	{
		public bool Mute;
	}
}
