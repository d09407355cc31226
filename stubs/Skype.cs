// Stand-in for the video-call host program (the call host) that carries a session's video and voice,
// and for its automation library, which do not exist here: the host keeps whether a program
// attached, the calls and their states, the video flag and a fixed list of cameras. Nothing goes
// over the network and no video is made.
using System.Collections.Generic;

namespace SKYPE4COMLib
{
	public enum TCallStatus
	{
		clsInProgress,
		clsFinished
	}

	public class Call
	{
		public int Id;
		public string PartnerHandle;
		public TCallStatus Status;

		public void Finish()
		{
			Status = TCallStatus.clsFinished;
		}
	}

	/// <summary>
	/// The call host: one a machine, so its state is static.
	/// </summary>
	public static class Skype
	{
		public static readonly string[] Cameras = { "Camera 1", "Camera 2", "Camera 3" };
		public static readonly List<Call> Calls = new List<Call>();
		public static bool Attached;
		// Whether video is sent, and from which camera.
		public static bool Video;
		public static string VideoIn = Cameras[0];

		public static void Attach()
		{
			Attached = true;
		}

		/// <summary>
		/// A call to target, which the peer's host answers at once.
		/// </summary>
		public static Call PlaceCall(string target)
		{
			Call call = new Call { Id = Calls.Count + 1, PartnerHandle = target, Status = TCallStatus.clsInProgress };
			Calls.Add(call);
			return call;
		}

		public static Call CallById(int id)
		{
			return Calls.Find(call => call.Id == id);
		}
	}
}
