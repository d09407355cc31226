namespace InternetMIDI
{
	public partial class MainWindow
	{
		/// <summary>
		/// The MIDI file engine, its player, the dispatcher that hands what plays to this window
		/// like played notes, and the record and playback controller over them.
		/// </summary>
		private unsafe void InitializeRecordPlaybackController()
		{
			m_midiFile = Module1.ConstructMIDIFile((MIDIFile*)Module1.calloc(1u, (uint)sizeof(MIDIFile)));
			m_midiFilePlayer = Module1.ConstructMIDIFilePlayer((MIDIFilePlayer*)Module1.calloc(1u, (uint)sizeof(MIDIFilePlayer)), m_midiFile);
			m_localMidiEventDispatcher = (LocalMidiEventDispatcher*)Module1.calloc(1u, (uint)sizeof(LocalMidiEventDispatcher));
			Module1.CreateWindowHandle((aqk*)((byte*)m_localMidiEventDispatcher + 4), this);
			Module1.AddObserver(m_midiFile, (MIDIFileObserver*)m_localMidiEventDispatcher);
			m_recordPlaybackController = Module1.ConstructRecordPlaybackController((RecordPlaybackController*)Module1.calloc(1u, (uint)sizeof(RecordPlaybackController)), m_midiFile, m_midiFilePlayer);
		}

		/// <summary>
		/// Stops playing and frees the four; once only, on exit or on dispose.
		/// </summary>
		private unsafe void ReleaseRecordPlaybackController()
		{
			if (m_midiFile == null)
				return;
			Module1.DestroyRecordPlaybackController(m_recordPlaybackController);
			Module1.free(m_recordPlaybackController);
			Module1.FreeWindowHandle((aqk*)((byte*)m_localMidiEventDispatcher + 4));
			Module1.free(m_localMidiEventDispatcher);
			Module1.DestroyMIDIFilePlayer(m_midiFilePlayer);
			Module1.free(m_midiFilePlayer);
			Module1.DestroyMIDIFile(m_midiFile);
			m_midiFile = null;
		}

		// The record and playback panel's buttons. The panel is a wxWidgets panel, not drawn
		// here, so these hand its presses to the controller.

		public unsafe void Record()
		{
			Module1.ControllerRecord(m_recordPlaybackController);
		}

		public unsafe void StopRecordingOrPlaying()
		{
			Module1.ControllerStop(m_recordPlaybackController);
		}

		public unsafe void Play()
		{
			Module1.ControllerPlay(m_recordPlaybackController);
		}

		public unsafe void OpenMIDIFile(string path)
		{
			Module1.ControllerOpen(m_recordPlaybackController, path);
		}

		public unsafe void SaveMIDIFile(string path)
		{
			Module1.ControllerSave(m_recordPlaybackController, path);
		}
	}
}
