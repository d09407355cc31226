/*
 * Runs the main window's peer-to-peer MIDI link over UDP. OpenListening starts a background thread
 * that receives datagrams and posts each one to the window's thread. There HandleMessage parses it
 * and drives a handshake of hello, welcome, refuse and bye, answers pings with echoes, and accepts
 * MIDI messages. Incoming MIDI is timed from the peer's first message plus a delay and held in
 * pendingEvents, sorted by play time, until the playback timer sends it to the output device. Ping
 * round trips set that delay when the buffer is automatic, and user choices are written back into
 * globalSettings as they change.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		/// <summary>
		/// Used when an address entry names no port, and by the Use Default Port button.
		/// </summary>
		public const int DefaultPort = 1445;

		// Why a connection ended (Module1.Disconnect).
		internal const uint DisconnectByUser = 0;
		/// <summary>
		/// In ConnectionEnded, only Refused, NoAnswer, Dropped and DemoTimeUp show a message;
		/// ByUser and ByPeer end silently.
		/// </summary>
		internal const uint DisconnectByPeer = 1;
		internal const uint DisconnectDropped = 2;
		internal const uint DisconnectRefused = 3;
		internal const uint DisconnectNoAnswer = 4;
		internal const uint DisconnectDemoTimeUp = 5;

		// A note late by no more than this many milliseconds is "slightly late".
		internal const int SlightlyLateLimit = 50;
		// What a local player piano in its 500 ms delay mode holds back the other channels by.
		const int PlayerPianoDelay = 500;

		// The window as native code sees it: a GCHandle value (Module1.WindowOf).
		IntPtr nativeWindow;
		/// <summary>
		/// A null-terminated array of C strings holding the address entries, most recent first. It
		/// is changed only through the Module1 list functions, which take its address so they can
		/// replace the array.
		/// </summary>
		unsafe sbyte** ipAddressList;
		/// <summary>
		/// The peer's IPv4 address as Module1.IPToNumber gives it; together with peerPort it
		/// decides whether a datagram comes from the peer.
		/// </summary>
		uint peerIPAddress;
		int peerPort;
		/// <summary>
		/// Ticks of the connecting timer since the last hello from the Connect button; 120 ticks
		/// end the attempt.
		/// </summary>
		int connectingTicks;
		uint sessionStart;
		bool playBaseSet;
		/// <summary>
		/// The local time at which the peer's first MIDI message arrived. Every later message plays
		/// at this time plus its remote offset plus the delay.
		/// </summary>
		uint playBase;
		/// <summary>
		/// Starts at int.MaxValue (ClearRoundTripTimes), so the first measured round trip always
		/// becomes the minimum.
		/// </summary>
		int minRoundTrip;
		int maxRoundTrip;
		/// <summary>
		/// The current buffer delay in ms; LoadDelayControls is the only place it is set.
		/// </summary>
		int delay;
		Thread receiveThread;

		/// <summary>
		/// A remote message waiting in the delay buffer for its time.
		/// </summary>
		struct PendingEvent
		{
			public uint playAt;
			public byte[] data;
		}

		/// <summary>
		/// Kept in ascending playAt order by ReceiveMIDI, so only the first entry has to be checked
		/// for due time.
		/// </summary>
		readonly List<PendingEvent> pendingEvents = new List<PendingEvent>();

		private unsafe void RestoreConnectionSettings()
		{
			// The handle is allocated and never freed here, so the window stays reachable through
			// nativeWindow for as long as native code may use it.
			nativeWindow = GCHandle.ToIntPtr(GCHandle.Alloc(this));
			// A one-slot zeroed array is an empty list: LoadIPAddressList stops at the first null
			// entry.
			ipAddressList = (sbyte**)Module1.calloc(1u, (uint)sizeof(sbyte*));
			string[] entries = globalSettings.gIPAddresses.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			// Each AddIPAddress moves its entry to the top, so adding the saved entries last-first
			// keeps their saved order. For "a\nb\nc" it adds c, then b, then a, giving a, b, c
			// with a selected.
			for (int i = entries.Length - 1; i >= 0; i--)
				AddIPAddress(entries[i]);
			// Each control's handler stores the state of its group, so the saved values are read
			// before any is set.
			GlobalSettings saved = (GlobalSettings)globalSettings.MemberwiseCopy();
			allowIPConnectionsCheckBox.Checked = saved.gAllowIPConnections;
			SetBufferAutoRadio.Checked = saved.gDelayAuto;
			SetBufferManualRadio.Checked = !saved.gDelayAuto;
			// gLateAdjust is 0, 1 or 2 (BufferRadio_CheckedChanged) and indexes these three radios
			// in that order.
			new[] { DontAdjustRadio, AdjustForSlightlyRadio, AdjustForAllRadio }[saved.gLateAdjust].Checked = true;
			ScaleVelocitiesSlider.Value = saved.gVelocityScale;
			LocalAcousticPianoAdjustCheck.Checked = saved.gPianoAdjust;
			AcousticPiano500msRadio.Checked = saved.gPiano500ms;
			AcousticPianoRealTimeRadio.Checked = !saved.gPiano500ms;
			AcousticPianoChanPopup.SelectedIndex = saved.gPianoChannel;
			delayTextBox.Visible = false;
			ClearRoundTripTimes();
			// SetDelay reloads the delay controls even when the saved delay equals the field's
			// starting 0, because DelayText does not yet read "0 ms".
			SetDelay(saved.gDelay);
			OpenListening(saved.gListeningPort);
		}

		private unsafe void OpenListening(int port)
		{
			try
			{
				// If opening fails, gListeningPort keeps its old value. LoadIPAndPortControls
				// still runs either way, so the port box shows the port in use rather than the one
				// asked for.
				Socket socket = Module1.OpenListeningSocket(port);
				globalSettings.gListeningPort = port;
				// The lambda captures this socket, so each receive thread reads only the socket
				// opened for it.
				receiveThread = new Thread(() => ReceiveMessages(socket)) { IsBackground = true, Name = "Receive" };
				receiveThread.Start();
			}
			catch (SocketException e)
			{
				ShowErrorMessage("Cannot listen on port " + port + ": " + e.Message);
			}
			Module1.LoadIPAndPortControls((void*)nativeWindow);
		}

		/// <summary>
		/// Receives datagrams until the socket is closed and hands each to the window's thread.
		/// </summary>
		private void ReceiveMessages(Socket socket)
		{
			// A single 4096-byte buffer is reused for every datagram, which is why each message is
			// copied out before it is posted.
			byte[] buffer = new byte[4096];
			try
			{
				while (true)
				{
					EndPoint from = new IPEndPoint(IPAddress.Any, 0);
					// Blocks until a datagram arrives; from is replaced with the sender's
					// endpoint.
					int length = socket.ReceiveFrom(buffer, ref from);
					byte[] message = new byte[length];
					Array.Copy(buffer, message, length);
					// Posts to the window's thread, so HandleMessage and everything it calls run
					// on the UI thread.
					BeginInvoke(handleIncomingMessageDelegate, message, (IPEndPoint)from);
				}
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
				// The window is closing.
			}
		}

		private static void HandleIncomingMessage(byte[] message, IPEndPoint from)
		{
			if (sMainWindow != null)
				sMainWindow.HandleMessage(message, from);
		}

		private unsafe void HandleMessage(byte[] message, IPEndPoint from)
		{
			// Replies from the buddy server are sent to HandleServerReply and never reach the peer
			// logic.
			if (from.Equals(buddyServer))
			{
				HandleServerReply(message);
				return;
			}
			openRouterEvent ev;
			int kind;
			fixed (byte* bytes = message)
				kind = Module1.ParseMessage(bytes, message.Length, &ev);
			uint address = Module1.IPToNumber(from.Address);
			// A datagram counts as the peer's only while a connection is being tried or is up, and
			// only when both address and port match.
			bool fromPeer = Module1.gConnectionState != 0 && address == peerIPAddress && from.Port == peerPort;
			bool connected = Module1.gConnectionState == Module1.ConnectionConnected;
			if (fromPeer)
			{
				BlinkInternetInLight();
				// Restarting the timer resets its countdown, so the drop is declared only after a
				// full interval passes with nothing from the peer.
				connectionLikelyDroppedTimer.Stop();
				connectionLikelyDroppedTimer.Start();
			}
			switch (kind)
			{
				case Module1.MessageHello:
					// An unsolicited hello is accepted only while idle and with IP connections
					// allowed; its sender becomes the peer.
					if (!fromPeer && Module1.gConnectionState == 0 && allowIPConnectionsCheckBox.Checked)
					{
						peerIPAddress = address;
						peerPort = from.Port;
						fromPeer = true;
					}
					if (!fromPeer)
					{
						// The refusal goes straight to the sender's endpoint, because the stored
						// peer, if any, is someone else.
						SendTo(address, from.Port, Module1.MessageRefuse, 0, null);
						break;
					}
					// A welcome is sent for every hello from the peer, even after connecting, so
					// the repeated hellos of the connecting timer are all answered.
					SendMessage(Module1.MessageWelcome, 0, MyName());
					if (!connected)
						Connected(MessageText(&ev));
					break;
				case Module1.MessageWelcome:
					if (fromPeer && !connected)
						Connected(MessageText(&ev));
					break;
				case Module1.MessageRefuse:
					if (fromPeer && !connected)
						Module1.Disconnect(DisconnectRefused);
					break;
				case Module1.MessageBye:
					if (fromPeer)
						Module1.Disconnect(DisconnectByPeer);
					break;
				case Module1.MessagePing:
					if (fromPeer && connected)
						SendMessage(Module1.MessageEcho, ev.time, null);
					break;
				case Module1.MessageEcho:
					if (fromPeer && connected)
						Module1.LoadRoundTripTimes((void*)nativeWindow, (int)(timeGetTime() - ev.time));
					break;
				case Module1.MessageMIDI:
					if (fromPeer && connected)
						ReceiveMIDI(ev.time, ev.data, ev.length);
					break;
			}
		}

		private static unsafe string MessageText(openRouterEvent* ev)
		{
			// Builds the peer's name from the message's bytes with the system ANSI code page; no
			// terminator is needed, since the length is given.
			return new string((sbyte*)ev->data, 0, ev->length);
		}

		private byte[] MyName()
		{
			// Falls back to the Windows user name when the buddy name box is empty.
			string name = BuddyNameTextBox.Text.Length > 0 ? BuddyNameTextBox.Text : Environment.UserName;
			return System.Text.Encoding.ASCII.GetBytes(name);
		}

		private void SendMessage(int kind, uint time, byte[] data)
		{
			SendTo(peerIPAddress, peerPort, kind, time, data);
		}

		private unsafe void SendTo(uint address, int port, int kind, uint time, byte[] data)
		{
			byte[] message;
			// With null data the fixed pointer is null and the length passed is 0, for messages
			// that carry no payload.
			fixed (byte* bytes = data)
				message = Module1.EncodeMessage(kind, time, bytes, data == null ? 0 : data.Length);
			fixed (byte* bytes = message)
				Module1.SendOneMessage(0, (int)address, port, (sbyte*)bytes, message.Length);
			BlinkInternetOutLight();
		}

		private void Connected(string peerName)
		{
			Module1.gConnectionState = Module1.ConnectionConnected;
			Module1.gIPConnectionOK = true;
			Module1.gAvailability = Availability.PEER_TO_PEER_CONNECTED;
			Module1.ImSending = true;
			onlineStatusLightTimer.Stop();
			onlineStatusLight.Image = connectionStatusActiveImage;
			StartStopConnectionButton.Text = "Disconnect";
			dataReceivedFromLabel.Text = peerName + " (" + Module1.NumberToIP(peerIPAddress) + ":" + peerPort + ")";
			// MIDI sent from now on is stamped relative to localbasetime (SendQueuedMIDI);
			// playBaseSet is cleared so the peer's next first message sets the receive base again.
			localbasetime = timeGetTime();
			sessionStart = localbasetime;
			playBaseSet = false;
			pingTimer.Interval = 1000;
			pingTimer.Start();
			sessionTimer.Start();
			connectionLikelyDroppedTimer.Start();
			// The demo ends each connected session after its time.
			demoTimeUp = false;
			demoTimer.Stop();
			demoTimer.Start();
			// A connection by address has no connectingName yet, so it is kept as one by address.
			BuddyConnectionChanged();
			connectingName = peerName;
		}

		/// <summary>
		/// Shows that the connection ended (Module1.Disconnect), and why when it was not the user.
		/// </summary>
		internal void ConnectionEnded(uint disconnectType)
		{
			// Every connection timer, including playback, is stopped so that no hello, ping, drop
			// check or buffered note runs after the end.
			foreach (System.Timers.Timer timer in new[] { onlineStatusLightTimer, pingTimer, sessionTimer, connectionLikelyDroppedTimer, demoTimer, playMIDIEventsTimer })
				timer.Stop();
			pendingEvents.Clear();
			// Clears the keys the peer was holding, so none stays drawn as down after the redraw.
			Array.Clear(Module1.remoteDownKeys, 0, Module1.remoteDownKeys.Length);
			Module1.RedrawKeyboard();
			onlineStatusLight.Image = connectionStatusNoneImage;
			StartStopConnectionButton.Text = "Connect";
			BuddyConnectionChanged();
			switch (disconnectType)
			{
				case DisconnectRefused:
					ShowErrorMessage("The other computer refused the connection.");
					break;
				case DisconnectNoAnswer:
					ShowErrorMessage("The other computer did not answer.");
					break;
				case DisconnectDropped:
					ShowErrorMessage("The connection was lost: nothing came from the other computer for 30 seconds.");
					break;
				case DisconnectDemoTimeUp:
					MessageBox.Show("This demo ends each session after 15 minutes. You can connect again for another session.", Application.ProductName);
					break;
			}
		}

		private void StartStopConnectionButton_Click(object sender, EventArgs e)
		{
			if (Module1.gConnectionState != 0)
			{
				// A bye is sent only when connected; stopping an attempt still in progress just
				// ends it locally.
				if (Module1.gConnectionState == Module1.ConnectionConnected)
					SendMessage(Module1.MessageBye, 0, null);
				Module1.Disconnect(DisconnectByUser);
				return;
			}
			if (BuddyListTabControl.SelectedTab == tabPage1)
			{
				ConnectToSelectedBuddy();
				return;
			}
			string entry = IPAddressesListBox.SelectedIndex >= 0 ? (string)IPAddressesListBox.SelectedItem : null;
			IPAddress address;
			int port;
			if (entry == null || !ParseIPEntry(entry, out address, out port))
			{
				ShowErrorMessage("Choose an IP address to connect to, on the IP Addresses tab.");
				return;
			}
			// Moves the chosen entry to the top of the list, so the last address used comes first
			// next time.
			AddIPAddress(entry);
			peerIPAddress = Module1.IPToNumber(address);
			peerPort = port;
			Module1.gConnectionState = Module1.ConnectionTrying;
			connectingTicks = 0;
			StartStopConnectionButton.Text = "Stop";
			// The first hello; the connecting timer repeats it every fourth tick until a welcome,
			// a refusal or 120 ticks.
			SendMessage(Module1.MessageHello, 0, MyName());
			onlineStatusLightTimer.Start();
		}

		/// <summary>
		/// "address:port", or the address alone for the default port.
		/// </summary>
		internal static bool ParseIPEntry(string entry, out IPAddress address, out int port)
		{
			string[] parts = entry.Split(':');
			port = DefaultPort;
			return IPAddress.TryParse(parts[0], out address) && address.AddressFamily == AddressFamily.InterNetwork
				&& (parts.Length == 1 || (parts.Length == 2 && int.TryParse(parts[1], out port) && port > 0 && port < 65536));
		}

		/// <summary>
		/// While connecting: flips the status light every tick and says hello again every second,
		/// for 30 seconds. Runs off the window's thread.
		/// </summary>
		private unsafe void onlineStatusLightTimerEventHandler(object source, ElapsedEventArgs e)
		{
			try
			{
				// Timers.Timer ticks come on a pool thread, so the work is posted to the window's
				// thread, where the connection state and sends are handled.
				BeginInvoke(new MethodInvoker(() =>
				{
					if (Module1.gConnectionState != Module1.ConnectionTrying)
						return;
					Module1.FlipConnectingGraphic((void*)nativeWindow);
					connectingTicks++;
					// At the 250 ms tick the summary implies, 120 ticks are the 30 seconds and
					// every fourth tick is one second.
					if (connectingTicks >= 120)
						Module1.Disconnect(DisconnectNoAnswer);
					else if (connectingTicks % 4 == 0)
						SendMessage(Module1.MessageHello, 0, MyName());
				}));
			}
			catch (InvalidOperationException)
			{
				// The window is closing.
			}
		}

		internal void FlipConnectingGraphic()
		{
			// Toggles between the trying and none images; any other image switches to trying.
			onlineStatusLight.Image = onlineStatusLight.Image == connectionStatusTryingImage ? connectionStatusNoneImage : connectionStatusTryingImage;
		}

		internal void LoadIPAndPortControls()
		{
			LocalIP.Text = Module1.NumberToIP((uint)Module1.myLocalIPAddress).ToString();
			LocalPort.Text = Module1.gListeningPort.ToString();
			PublicIP.Text = Module1.NumberToIP((uint)Module1.myPublicIPAddress).ToString();
			PublicPort.Text = Module1.myPublicPort.ToString();
			PortNumberTextBox.Text = Module1.gListeningPort.ToString();
		}

		private void connectionLikelyDroppedTimerEventHander(object source, ElapsedEventArgs e)
		{
			// Only a connected session can be dropped; an attempt still in progress ends by its
			// own tick count.
			if (Module1.gConnectionState == Module1.ConnectionConnected)
				Module1.Disconnect(DisconnectDropped);
		}

		private void sessionTimerEventHandler(object source, ElapsedEventArgs e)
		{
			// The elapsed time is an unsigned difference, so it stays correct across a wrap of
			// timeGetTime.
			TimeSpan session = TimeSpan.FromMilliseconds(timeGetTime() - sessionStart);
			sessionTimeText.Text = "Session Time: " + session.ToString(@"hh\:mm\:ss");
		}

		private void demoTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (Module1.gConnectionState != Module1.ConnectionConnected)
				return;
			demoTimeUp = true;
			// The bye goes first so the peer learns of the end before this side's state is
			// cleared.
			SendMessage(Module1.MessageBye, 0, null);
			Module1.Disconnect(DisconnectDemoTimeUp);
		}

		private void pingTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (Module1.gConnectionState == Module1.ConnectionConnected)
				SendMessage(Module1.MessagePing, timeGetTime(), null);
		}

		/// <summary>
		/// Sends what the local MIDI flow queued to the peer, with its time since the connection
		/// started, and empties the queue.
		/// </summary>
		private unsafe void SendQueuedMIDI()
		{
			for (midiEvent* evp = Module1.sendRoot; evp != null; evp = evp->pNextEvent)
				SendMessage(Module1.MessageMIDI, timeGetTime() - localbasetime, EventBytes(evp));
			Module1.FlushMIDSendQueue();
		}

		/// <summary>
		/// The message of a queued event, on the channel the event now has.
		/// </summary>
		internal static unsafe byte[] EventBytes(midiEvent* evp)
		{
			// For this kind of event the message is the length bytes stored inside the event at a
			// fixed offset, copied as they are with no channel change.
			if (evp->status == 17)
			{
				byte[] sysex = new byte[evp->length];
				Marshal.Copy((IntPtr)((byte*)evp + 36), sysex, 0, sysex.Length);
				return sysex;
			}
			// A channel of 0xFF keeps the status byte unchanged; otherwise the low four bits take
			// the channel, e.g. 0x93 on channel 5 becomes 0x95.
			byte status = evp->channel == 0xFF ? evp->statusByte : (byte)((evp->statusByte & 0xF0) | evp->channel);
			byte[] message = new byte[Module1.MIDIMessageLength(status)];
			message[0] = status;
			if (message.Length > 1)
				message[1] = evp->data1;
			if (message.Length > 2)
				message[2] = evp->data2;
			return message;
		}

		/// <summary>
		/// A message from the peer: dropped when the remote filter names it, note-on velocities
		/// scaled, shown on the keyboard, then held in the delay buffer until its time (its time
		/// from the peer's first message, plus the delay).
		/// </summary>
		private unsafe void ReceiveMIDI(uint time, byte* data, int length)
		{
			// A negative type, or one the remote filter names (with the first data byte, or 0 for
			// one-byte messages), drops the message before it is logged or played.
			int type = Module1.typeFromStatusByte(data[0]);
			if (type < 0 || Module1.FilterMatches(Module1.remoteFilterMask, (byte)type, length > 1 ? data[1] : (byte)0))
				return;
			byte[] message = new byte[length];
			Marshal.Copy((IntPtr)data, message, 0, length);
			QueueForLog(IncomingMIDIDataCheck, ref incomingLogQueue, message, time);
			// Only note-on (type 1) with a velocity above zero is scaled; a zero velocity stays
			// zero, so such a message still acts as a key release.
			if (type == 1 && length > 2 && message[2] > 0)
				message[2] = ScaleVelocity(message[2], ScaleVelocitiesSlider.Value);
			// Types 1 and 2 move the remote key display; type 1 counts as down only while its
			// velocity is above zero.
			if ((type == 1 || type == 2) && length > 2)
				Module1.HandleKeyDownUp(type == 1 && message[2] > 0, false, message[1], message[2]);
			else if (type == 4 && length > 2 && Module1.isPedal(message[1]))
				Module1.HandlePedalDownUp(message[1], message[2]);
			uint now = timeGetTime();
			if (!playBaseSet)
			{
				remotebasetime = time;
				playBase = now;
				playBaseSet = true;
			}
			// Example: the first message had remote time 5000 and arrived at local 70000. With a
			// delay of 100, remote time 5200 plays at 70000 + 200 + 100 = 70300.
			uint playAt = playBase + (time - remotebasetime) + (uint)delay;
			byte channel = Module1.getChannel(message[0]);
			// With a local player piano in 500 ms mode, every channel except its own is held back
			// 500 ms more, so the piano's own delay lines up with the rest.
			if (LocalAcousticPianoAdjustCheck.Checked && AcousticPiano500msRadio.Checked && channel != 0xFF && channel != AcousticPianoChanPopup.SelectedIndex)
				playAt += PlayerPianoDelay;
			// The signed cast keeps the difference correct across a wrap of the unsigned clock; a
			// positive result means the play time is already past.
			int lateness = (int)(now - playAt);
			if (lateness > 0)
			{
				QueueForLog(LateEventsCheck, ref lateLogQueue, message, time);
				int adjusted = AdjustedDelay(delay, lateness, globalSettings.gLateAdjust);
				if (adjusted != delay)
					Module1.LoadDelayControls((void*)nativeWindow, adjusted, true, true, true, true);
				// A late message plays at once rather than in the past; the adjusted delay applies
				// only to messages that arrive afterwards.
				playAt = now;
			}
			// The new event goes before the first one due strictly later, so events with equal
			// times keep their arrival order; if none is later, it goes at the end.
			int index = pendingEvents.FindIndex(p => (int)(p.playAt - playAt) > 0);
			pendingEvents.Insert(index < 0 ? pendingEvents.Count : index, new PendingEvent { playAt = playAt, data = message });
			SchedulePlayback();
			ShowLogs();
		}

		internal static byte ScaleVelocity(byte velocity, int percent)
		{
			// The result is clamped to 1..127. Velocity 100 at 150% gives 150, which becomes 127;
			// velocity 1 at 50% gives 0, which becomes 1.
			return (byte)Math.Max(1, Math.Min(127, velocity * percent / 100));
		}

		/// <summary>
		/// The delay after a note came lateness ms late: it grows by the lateness when late notes
		/// are adjusted for (lateAdjust 2), or only slightly late ones (1) and this one is.
		/// </summary>
		internal static int AdjustedDelay(int delay, int lateness, int lateAdjust)
		{
			// With delay 100 and lateAdjust 1, lateness 30 gives 130 and lateness 80 keeps 100;
			// with lateAdjust 2, both grow the delay.
			if (lateAdjust == 2 || (lateAdjust == 1 && lateness <= SlightlyLateLimit))
				return delay + lateness;
			return delay;
		}

		private void SchedulePlayback()
		{
			playMIDIEventsTimer.Stop();
			if (pendingEvents.Count == 0)
				return;
			int wait = (int)(pendingEvents[0].playAt - timeGetTime());
			// An overdue first event gives a wait of zero or less, and a Timers.Timer interval
			// must be positive, so 1 ms is the smallest wait.
			playMIDIEventsTimer.Interval = Math.Max(1, wait);
			playMIDIEventsTimer.Start();
		}

		private void playMIDIEventsTimerEventHandler(object source, ElapsedEventArgs e)
		{
			SendPlayEvents();
		}

		/// <summary>
		/// Plays the buffered remote messages whose time has come to the output device.
		/// </summary>
		private static unsafe void SendPlayEvents()
		{
			MainWindow window = sMainWindow;
			if (window == null)
				return;
			uint now = timeGetTime();
			// Plays every event that is due, in order, then rearms the timer for the next one, or
			// leaves it stopped when the buffer is empty.
			while (window.pendingEvents.Count > 0 && (int)(window.pendingEvents[0].playAt - now) <= 0)
			{
				byte[] message = window.pendingEvents[0].data;
				window.pendingEvents.RemoveAt(0);
				fixed (byte* bytes = message)
					Module1.SendMIDIOut(bytes, message.Length);
			}
			window.SchedulePlayback();
		}

		/// <summary>
		/// Keeps the delay slider, its label, its edit box and its arrows showing value.
		/// </summary>
		internal void LoadDelayControls(int value, bool doSlider, bool doText, bool doEditable, bool doArrows)
		{
			delay = value;
			globalSettings.gDelay = value;
			// The controls set here show the value as it is: only the user's move of the slider rounds.
			roundDelay = false;
			if (doSlider)
				DelaySlider.Value = Math.Max(DelaySlider.Minimum, Math.Min(DelaySlider.Maximum, value));
			if (doText)
				DelayText.Text = value + " ms";
			if (doEditable)
				delayTextBox.Text = value.ToString();
			if (doArrows)
				delayUpDownButton.Value = Math.Max(delayUpDownButton.Minimum, Math.Min(delayUpDownButton.Maximum, value));
			roundDelay = true;
		}

		private unsafe void SetDelay(int value)
		{
			// Skips redundant reloads, but still reloads when the label disagrees, as it does
			// before the first load.
			if (value != delay || DelayText.Text != value + " ms")
				Module1.LoadDelayControls((void*)nativeWindow, value, true, true, true, true);
		}

		private void DelaySlider_ValueChanged(object sender, decimal value)
		{
			// Slider positions the user moves to are rounded to 10 ms.
			int ms = (int)value;
			if (roundDelay)
				SetDelay((ms + 5) / 10 * 10);
		}

		private void DelaySlider_MouseClick(object sender, MouseEventArgs e)
		{
			DelaySlider_ValueChanged(sender, DelaySlider.Value);
		}

		private void DelaySlider_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typed characters do not move the slider; its arrow keys do.
			e.Handled = true;
		}

		private void delayUpDownButton_ValueChanged(object sender, EventArgs e)
		{
			SetDelay((int)delayUpDownButton.Value);
		}

		private void DelayText_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			delayTextBox.Visible = true;
			delayTextBox.BringToFront();
			delayTextBox.Focus();
			delayTextBox.SelectAll();
		}

		private void delayTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)Keys.Enter)
				return;
			int value;
			// Non-numbers and negative values are ignored; the box closes on Enter either way.
			if (int.TryParse(delayTextBox.Text, out value) && value >= 0)
				SetDelay(value);
			delayTextBox.Visible = false;
			e.Handled = true;
		}

		/// <summary>
		/// Shows a measured round trip with the smallest and largest so far; with the buffer set
		/// automatically, the delay becomes half the largest, rounded up to 10 ms.
		/// </summary>
		internal unsafe void LoadRoundTripTimes(int roundTrip)
		{
			minRoundTrip = Math.Min(minRoundTrip, roundTrip);
			maxRoundTrip = Math.Max(maxRoundTrip, roundTrip);
			MinDelayText.Text = minRoundTrip + " ms";
			MaxDelayText.Text = maxRoundTrip + " ms";
			CurrentDelayText.Text = roundTrip + " ms";
			if (SetBufferAutoRadio.Checked)
				SetDelay((maxRoundTrip / 2 + 9) / 10 * 10);
		}

		private void ClearRoundTripTimes()
		{
			minRoundTrip = int.MaxValue;
			maxRoundTrip = 0;
			// The dashes stand until the next echo arrives.
			MinDelayText.Text = MaxDelayText.Text = CurrentDelayText.Text = "--- ms";
		}

		private void clearInternetDelayFieldsButton_Click(object sender, EventArgs e)
		{
			ClearRoundTripTimes();
		}

		private void ScaleVelocitiesSlider_ValueChanged(object sender, decimal value)
		{
			globalSettings.gVelocityScale = (int)value;
			ScaleVelocitiesText.Text = value + " %";
		}

		private void BufferRadio_CheckedChanged(object sender, EventArgs e)
		{
			globalSettings.gDelayAuto = SetBufferAutoRadio.Checked;
			// Encodes the late-note radios as the lateAdjust values 0, 1 and 2 that AdjustedDelay
			// reads.
			globalSettings.gLateAdjust = AdjustForAllRadio.Checked ? 2 : AdjustForSlightlyRadio.Checked ? 1 : 0;
		}

		private void AcousticPiano_Changed(object sender, EventArgs e)
		{
			globalSettings.gPianoAdjust = LocalAcousticPianoAdjustCheck.Checked;
			globalSettings.gPiano500ms = AcousticPiano500msRadio.Checked;
			// A selected index of -1 (nothing chosen) is stored as channel 0.
			globalSettings.gPianoChannel = Math.Max(0, AcousticPianoChanPopup.SelectedIndex);
		}

		private void allowIPConnectionsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			globalSettings.gAllowIPConnections = allowIPConnectionsCheckBox.Checked;
		}

		private void UseDefaultPortButton_Click(object sender, EventArgs e)
		{
			PortNumberTextBox.Text = DefaultPort.ToString();
			SetListeningPort();
		}

		private void PortNumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)Keys.Enter)
				return;
			SetListeningPort();
			e.Handled = true;
		}

		private void SetListeningPort()
		{
			int port;
			// Reopening happens only for a valid port different from the current one.
			if (!int.TryParse(PortNumberTextBox.Text, out port) || port <= 0 || port >= 65536)
				ShowErrorMessage("A port is a number from 1 to 65535.");
			else if (port != Module1.gListeningPort)
				OpenListening(port);
		}

		/// <summary>
		/// Puts an entry at the top of the address list (AddStringOrMoveToTop) and selects it.
		/// </summary>
		private unsafe void AddIPAddress(string entry)
		{
			// The unmanaged ANSI copy is freed right after the list calls, so they must not keep
			// the pointer they are given.
			IntPtr text = Marshal.StringToHGlobalAnsi(entry);
			fixed (sbyte*** list = &ipAddressList)
				Module1.AddStringOrMoveToTop(list, (sbyte*)text);
			// The list is read again after the move, so the selection follows the entry's position
			// at the top.
			int index = Module1.FindStringInList(ipAddressList, (sbyte*)text);
			Marshal.FreeHGlobal(text);
			LoadIPAddressList();
			IPAddressesListBox.SelectedIndex = index;
		}

		private unsafe void LoadIPAddressList()
		{
			IPAddressesListBox.Items.Clear();
			List<string> entries = new List<string>();
			for (sbyte** entry = ipAddressList; *entry != null; entry++)
				entries.Add(new string(*entry));
			IPAddressesListBox.Items.AddRange(entries.ToArray());
			// The saved setting is the list joined with newlines, the form
			// RestoreConnectionSettings splits.
			globalSettings.gIPAddresses = string.Join("\n", entries.ToArray());
		}

		private void AddressButton_Click(object sender, EventArgs e)
		{
			// On the buddy tab, the same add, edit and delete buttons act on buddies instead.
			if (BuddyListTabControl.SelectedTab != tabPage2)
			{
				BuddyButton_Click(sender, e);
				return;
			}
			int index = IPAddressesListBox.SelectedIndex;
			if (sender == deleteBuddyButton)
			{
				if (index >= 0)
					DeleteIPAddress(index);
				return;
			}
			IPAddressDialog dialog;
			if (sender == editBuddyButton && index >= 0)
			{
				IPAddress address;
				int port;
				// The selected entry came through AddIPAddress from a parsed or dialog-made
				// address, and the dialog is filled from its parts.
				ParseIPEntry((string)IPAddressesListBox.SelectedItem, out address, out port);
				dialog = new IPAddressDialog(address.ToString(), port.ToString());
			}
			else
				dialog = new IPAddressDialog();
			using (dialog)
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				// An edit removes the old entry only after OK, then adds the new one at the top;
				// cancelling leaves the list unchanged.
				if (sender == editBuddyButton && index >= 0)
					DeleteIPAddress(index);
				AddIPAddress(dialog.IPAddress + ":" + dialog.Port);
			}
		}

		private unsafe void DeleteIPAddress(int index)
		{
			fixed (sbyte*** list = &ipAddressList)
				Module1.DeleteStringListEntry(list, index);
			LoadIPAddressList();
		}

		private void sendTestScaleButton_Click(object sender, EventArgs e)
		{
			// Plays eight notes, each held for 200 ms, on a background thread so the window stays
			// responsive for the whole scale.
			Thread scale = new Thread(() =>
			{
				foreach (byte note in new byte[] { 60, 62, 64, 65, 67, 69, 71, 72 })
				{
					PlayTestNote(0x90, note, 100);
					Thread.Sleep(200);
					PlayTestNote(0x80, note, 0);
				}
			});
			scale.IsBackground = true;
			scale.Start();
		}

		private unsafe void PlayTestNote(byte status, byte note, byte velocity)
		{
			byte* message = stackalloc byte[3];
			message[0] = status;
			message[1] = note;
			message[2] = velocity;
			// The notes go through the same input callback as a played note, so they are sent and
			// shown like local playing.
			MIDIInputCallback((sbyte*)message, timeGetTime(), 3, true, false, 100, true);
		}

		// The lights show InOutLightImages from 10 (lit) down to 0 (dark), one step a tick.
		const int InternetLightLit = 10;

		private void BlinkInternetInLight()
		{
			internetInLightLevel = InternetLightLit;
			ShowLight(internetInLightPictureBox, internetInLightLevel);
			internetInLightTimer.Start();
		}

		private void BlinkInternetOutLight()
		{
			internetOutLightLevel = InternetLightLit;
			ShowLight(internetOutLightPictureBox, internetOutLightLevel);
			internetOutLightTimer.Start();
		}

		private void ShowLight(PictureBox light, int level)
		{
			// Levels beyond the image list leave the light unchanged.
			if (level < InOutLightImages.Images.Count)
				light.Image = InOutLightImages.Images[level];
		}

		private void internetInLightTimerEventHandler(object source, ElapsedEventArgs e)
		{
			// Each tick dims one step, and the timer stops once the light reaches 0.
			ShowLight(internetInLightPictureBox, --internetInLightLevel);
			if (internetInLightLevel <= 0)
				internetInLightTimer.Stop();
		}

		private void internetOutLightTimerEventHandler(object source, ElapsedEventArgs e)
		{
			ShowLight(internetOutLightPictureBox, --internetOutLightLevel);
			if (internetOutLightLevel <= 0)
				internetOutLightTimer.Stop();
		}
	}
}
