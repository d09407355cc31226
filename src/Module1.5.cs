/*
 * Gathers low-level helpers for a program that moves MIDI data over UDP. They grow and shrink
 * null-terminated lists of C strings, percent-escape and unescape byte strings, classify MIDI
 * status bytes and events, send datagrams under destination and port-rotation rules, and track
 * connection state. Lists, queues and cloned events are built with calloc and released with free,
 * so anything handed to those helpers must come from the same allocator. escapedsize and
 * unescapedsize return the bytes that escape and unescape will write, not counting the terminator,
 * so callers size buffers with them first. Many routines read raw structures at fixed byte offsets
 * and keep pointers and GC handles in 32-bit words, so they depend on those layouts.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

internal unsafe partial class Module1
{
	/// <summary>
	/// Adds a copy of newEntry to a null-terminated pointer array unless strmatchi matches an
	/// existing entry. Nothing happens when the list pointer, the array or newEntry is null, so the
	/// list must already exist. The new array has count + 2 zeroed slots: for example, 3 entries
	/// give 5 slots, with the copy at index 3 and a null terminator at index 4.
	/// </summary>
	internal static void AddStringIfNotThere(sbyte*** stringlistptr, sbyte* newEntry)
	{
		if (stringlistptr != null) {
			sbyte** ptr = *stringlistptr;
			if (ptr != null && newEntry != null) {
				uint num2 = 0u;
				int num3 = -1;
				sbyte** array = ptr;

				if (*array != null) {
					do {
						if (strmatchi(*array, newEntry)) {
							num3 = (int)num2;
						}
						array++;
						num2 += 1u;
					} while (*array != null);

					if (num3 >= 0) {
						return;
					}
				}
				// The old string pointers move into the new array without being copied, so only
				// the old array itself is freed below.
				sbyte** ptr2 = (sbyte**)calloc((uint)sizeof(sbyte*), num2 + 2u);
				if (ptr2 != null) {
					for (uint i = 0u; i < num2; i++) {
						ptr2[i] = ptr[i];
					}
					sbyte* ptr3 = newEntry;
					if (*newEntry != 0) {
						do {
							ptr3 += 1;
						}
						while (*ptr3 != 0);
					}
					int num7 = (int)(ptr3 - newEntry);
					void* ptr4 = calloc(1u, (uint)(num7 + 1));
					ptr2[num2] = (sbyte*)ptr4;
					// If the string copy cannot be allocated, the new array is dropped and the
					// list stays exactly as it was.
					if (ptr4 != null) {
						sbyte* ptr5 = newEntry;
						sbyte* ptr6 = (sbyte*)ptr4;
						sbyte b;
						do {
							b = *ptr5;
							*ptr6 = b;
							ptr5++;
							ptr6++;
						}
						while (b != 0);
						free(ptr);
						*stringlistptr = ptr2;
					}
					else {
						free(ptr2);
					}
				}
			}
		}
	}

	/// <summary>
	/// Removes the entry at delDex and frees its string. An index outside 0..count-1 leaves the
	/// list untouched. The new array has count slots, one fewer entry plus a zeroed terminator:
	/// deleting index 1 from [a, b, c] yields [a, c, null].
	/// </summary>
	internal static void DeleteStringListEntry(sbyte*** stringlistptr, int delDex)
	{
		if (stringlistptr != null) {
			sbyte** array = *stringlistptr;
			if (array != null) {
				int num2 = 0;
				sbyte** array2 = array;
				if (*array != null) {
					do {
						array2++;
						num2++;
					} while (*array2 != null);
				}
				if (0 <= delDex && delDex < num2) {
					sbyte** ptr = (sbyte**)calloc((uint)sizeof(sbyte*), (uint)num2);
					if (ptr != null) {
						for (int i = 0; i < delDex; i++) {
							ptr[i] = array[i];
						}
						free(array[delDex]);
						int num6 = num2 - 1;
						for (int i = delDex; i < num6; i++) {
							ptr[i] = array[i + 1];
						}
						free(array);
						*stringlistptr = ptr;
					}
				}
			}
		}
	}

	/// <summary>
	/// Counts the output bytes of escape: '%' takes 2 (it is doubled), an alphanumeric takes 1, and
	/// anything else takes 3 ("%XX"). For example, "a b%" gives 1 + 3 + 1 + 2 = 7. The terminator
	/// is not counted, so the buffer needs one more byte.
	/// </summary>
	internal static int escapedsize(sbyte* inputstring)
	{
		int num = 0;
		sbyte* ptr = inputstring;
		if (*inputstring != 0) {
			do {
				sbyte b = *ptr;
				if (b == 37) {
					num += 2;
				} else if (isalnum(b) != 0) {
					num++;
				} else {
					num += 3;
				}
				ptr++;
			}
			while (*ptr != 0);
		}
		return num;
	}

	/// <summary>
	/// Writes s2 into s1 in escaped form and terminates it; an empty s2 yields just the terminator.
	/// </summary>
	internal static void escape(sbyte* s1, sbyte* s2)
	{
		sbyte b = *s2;
		if (b != 0) {
			do {
				if (b == 37) {
					*s1 = 37;
					s1 = s1 + 1;
					*s1 = *s2;
					s1 = s1 + 1;
					s2 = s2 + 1;
				}
				else if (isalnum(b) != 0) {
					*s1 = *s2;
					s1 = s1 + 1;
					s2 = s2 + 1;
				} else {
					*s1 = 37;
					s1 = s1 + 1;
					// The byte cast makes the high nibble 0..15 even for negative sbytes. Adding
					// 48 gives '0'..'9', and adding 55 gives 'A'..'F', so a space (0x20) becomes
					// "%20".
					int num = ((byte)*s2) >> 4;
					int num2;
					if (num <= 9) {
						num2 = num + 48;
					} else {
						num2 = num + 55;
					}
					*s1 = (sbyte)num2;
					s1 = s1 + 1;
					num = *s2 & 15;
					s2 = s2 + 1;
					int num3;
					if (num <= 9) {
						num3 = num + 48;
					} else {
						num3 = num + 55;
					}
					*s1 = (sbyte)num3;
					s1 = s1 + 1;
				}
				b = *s2;
			}
			while (b != 0);
		}
		*s1 = 0;
	}

	/// <summary>
	/// Same encoding as escape, but it processes exactly len bytes, so embedded zero bytes are
	/// escaped as "%00" rather than ending the input. With len 0 only the terminator is written.
	/// </summary>
	internal static void escapen(sbyte* s1, sbyte* s2, int len)
	{
		int num = len;
		if (len != 0) {
			do {
				sbyte b = *s2;
				if (b == 37) {
					*s1 = 37;
					s1 = s1 + 1;
					*s1 = *s2;
					s1 = s1 + 1;
					s2 = s2 + 1;
				}
				else if (isalnum(b) != 0) {
					*s1 = *s2;
					s1 = s1 + 1;
					s2 = s2 + 1;
				} else {
					*s1 = 37;
					s1 = s1 + 1;
					int num2 = ((byte)*s2) >> 4;
					int num3;
					if (num2 <= 9) {
						num3 = num2 + 48;
					} else {
						num3 = num2 + 55;
					}
					*s1 = (sbyte)num3;
					s1 = s1 + 1;
					num2 = *s2 & 15;
					s2 = s2 + 1;
					int num4;
					if (num2 <= 9) {
						num4 = num2 + 48;
					} else {
						num4 = num2 + 55;
					}
					*s1 = (sbyte)num4;
					s1 = s1 + 1;
				}
				num--;
			}
			while (num != 0);
		}
		*s1 = 0;
	}

	/// <summary>
	/// The escaped form of src, with its terminator, is written from the pointer kku(dest, 0)
	/// returns. There must be room there for escapedsize(src) + 1 bytes.
	/// </summary>
	internal static void appendescape(sbyte* dest, sbyte* src)
	{
		escape(kku(dest, 0), src);
	}

	/// <summary>
	/// Counts the decoded characters before splitchar or the end of the string; neither the split
	/// character nor the terminator is counted. "%%" and a valid "%XX" each count as one character.
	/// For example, "a%20b" gives 3.
	/// </summary>
	internal static int unescapedsize(sbyte* escapedstring, sbyte splitchar)
	{
		sbyte* ptr = escapedstring;
		int num = 0;
		if (*escapedstring != 0) {
			for (;;) {
				sbyte b = *ptr;
				if (b == splitchar) {
					break;
				}
				num++;
				if (b != 37) {
					ptr = ptr + 1;
				} else {
					sbyte b2 = *(ptr + 1);
					if (b2 == 37) {
						ptr = ptr + 2;
					} else {
						// Measures the rest of the string so that a '%' with fewer than two
						// characters after it, or with non-hex characters after it, counts as a
						// literal '%'. For example, "%2" counts as 2 characters.
						sbyte* ptr2 = ptr;
						do {
							ptr2 = ptr2 + 1;
						}
						while (*ptr2 != 0);
						if (ptr2 - ptr < 3 || isxdigit(b2) == 0 || isxdigit(*(ptr + 2)) == 0) {
							ptr = ptr + 1;
						} else {
							ptr = ptr + 3;
						}
					}
				}
				if (*ptr == 0) {
					return num;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Decodes escapedstring into outputbuffer, stopping at splitchar or the end, and always
	/// terminates the output. It follows the same rules as unescapedsize, so a buffer of that size
	/// + 1 fits.
	/// </summary>
	internal static void unescape(sbyte* outputbuffer, sbyte* escapedstring, sbyte splitchar)
	{
		sbyte* ptr = outputbuffer;
		sbyte* ptr2 = escapedstring;
		if (*escapedstring != 0) {
			do {
				sbyte b = *ptr2;
				if (b == splitchar) {
					break;
				}
				sbyte b2;
				if (b == 37) {
					sbyte* ptr3 = ptr2 + 1;
					sbyte b3 = *ptr3;
					if (b3 == 37) {
						*ptr = 37;
						ptr++;
						ptr2 += 2;
					} else {
						sbyte* ptr4 = ptr2;
						do {
							ptr4 = ptr4 + 1;
						}
						while (*ptr4 != 0);
						// The length check comes first, so isxdigit never looks past the
						// terminator. A lone '%' is copied as-is, and scanning resumes at the next
						// character.
						if (ptr4 - ptr2 < 3 || isxdigit(b3) == 0 || isxdigit(ptr2[2]) == 0) {
							*ptr = *ptr2;
							ptr++;
							ptr2 = ptr3;
						} else {
							ptr2 = ptr3;
							// Uppercasing lets both hex cases decode alike. Digits from 'A' up
							// subtract 55 and others subtract 48: "%4a" gives 4 * 16 + 10 = 0x4A.
							sbyte b4 = (sbyte)toupper((int)(*ptr2));
							ptr2++;
							if (b4 >= 65) {
								b2 = (sbyte)((b4 - 55) * 16);
							} else {
								b2 = (sbyte)((b4 - 48) * 16);
							}
							sbyte b5 = (sbyte)toupper((int)(*ptr2));
							ptr2++;
							if (b5 >= 65) {
								b2 = (sbyte)(b5 + b2 - 55);
							} else {
								b2 = (sbyte)(b5 + b2 - 48);
							}
							*ptr = b2;
							ptr++;
						}
					}
				} else {
					*ptr = b;
					ptr++;
					ptr2++;
				}
			}
			while (*ptr2 != 0);
		}
		*ptr = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool UDPDestinationOK(uint theIPAddress, int thePort)
	{
		bool result = true;
		// Taking the top byte as the first octet, 127.x.x.x and 0 are refused. So are this host's
		// local address on the listening port and its public address on its public port, which
		// stops the program from sending to itself.
		if ((theIPAddress & 4278190080u) == 2130706432u || theIPAddress == 0u || ((uint)myLocalIPAddress == theIPAddress && thePort == gListeningPort) ||
		    ((uint)myPublicIPAddress == theIPAddress && thePort == myPublicPort)) {
			result = false;
		}
		return result;
	}

	internal static void FlushMIDSendQueue()
	{
		// The first word of each event is its successor pointer. It is read before the node is
		// freed.
		midiEvent* ptr = sendRoot;
		if (ptr != null) {
			midiEvent* ptr2;
			do {
				ptr2 = *(midiEvent**)ptr;
				free(ptr);
				ptr = ptr2;
			}
			while (ptr2 != null);
		}
		sendEnd = null;
		sendRoot = null;
	}

	/// <summary>
	/// Returns false for type codes 1–7, 14, 16 and 17. Following typeFromStatusByte, that is every
	/// channel message (0x80–0xEF), 0xF6, 0xFF and 0xF0. Other system messages and unknown bytes
	/// (-1) pass.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool MIDIthruFilter(int type)
	{
		bool result = true;
		switch (type) {
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 14:
			case 16:
			case 17:
				result = false;
				break;
		}
		return result;
	}

	internal static void RedrawKeyboard()
	{
		InternetMIDI.MainWindow.RedrawKeyboard();
		RedrawStaff();
	}

	/// <summary>
	/// Pops and frees the head until none is left. The root is updated before each free, so it
	/// never points at a freed node and ends as null.
	/// </summary>
	internal static void ClearLogQueue(midiEvent** queuerootptr)
	{
		midiEvent* ptr = *queuerootptr;
		if (ptr != null) {
			do {
				*queuerootptr = *(midiEvent**)ptr;
				free(ptr);
				ptr = *queuerootptr;
			}
			while (ptr != null);
		}
	}

	/// <summary>
	/// Does nothing while no screen log list exists.
	/// </summary>
	internal static void AppendToScreenLog(sbyte* message)
	{
		if (screenLog != null)
		{
			screenLog.Items.Add(new string(message));
		}
	}

	/// <summary>
	/// The byte wrap makes the test true only for 0x80–0xEF, the status bytes that carry a channel,
	/// and the low nibble is returned. Anything else returns -1 as a byte, which is 255. For
	/// example, 0x93 gives 3 and 0xF0 gives 255.
	/// </summary>
	internal static byte getChannel(byte x)
	{
		sbyte b;
		if ((byte)(x + 128) <= 111)
		{
			b = (sbyte)(x & 15);
		}
		else
		{
			b = -1;
		}
		return (byte)b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isPedal(int val)
	{
		int result;
		switch (val) {
			case 64:
			case 66:
			case 67:
				result = 1;
				break;
			default:
				result = 0;
				break;
		}
		return result != 0;
	}

	/// <summary>
	/// An event is 36 bytes, except type 17 (0xF0 in typeFromStatusByte). For that type, the length
	/// at offset 16 is added and the total is rounded up to a multiple of 4, plus 4 bytes. For
	/// example, a length of 5 gives 41, then 44, then 48. The source must hold that many bytes. The
	/// copy comes from calloc and is null if allocation fails.
	/// </summary>
	internal static midiEvent* CloneMIDIEvent(midiEvent* in_evp)
	{
		int num = 36;
		if (*((byte*)in_evp + 12) == 17) {
			num = *(int*)((byte*)in_evp + 16) + 36;
			while ((num & 3) != 0) {
				num++;
			}
			num += 4;
		}
		midiEvent* ptr = (midiEvent*)calloc(1u, (uint)num);
		if (ptr != null) {
			memmove(ptr, in_evp, (uint)num);
		}
		return ptr;
	}

	/// <summary>
	/// Maps a status byte to the type codes used across these helpers; data bytes and the unlisted
	/// system bytes give -1.
	/// </summary>
	internal static int typeFromStatusByte(byte c)
	{
		int num = -1;
		// The byte wrap selects 0x90–0x9F (144 + 112 wraps to 0); the next test likewise selects
		// 0x80–0x8F.
		if ((byte)(c + 112) <= 15)
		{
			num = 1;
		}
		else if ((byte)(c + 128) <= 15)
		{
			num = 2;
		}
		else if (c >= 160 && c < 176)
		{
			num = 3;
		}
		else if (c >= 176 && c < 192)
		{
			num = 4;
		}
		else if (c >= 192 && c < 208)
		{
			num = 5;
		}
		else if (c >= 208 && c < 224)
		{
			num = 6;
		}
		else if (c >= 224 && c < 240)
		{
			num = 7;
		}
		else if (c == 240)
		{
			num = 17;
		}
		else if (c == 241)
		{
			num = 18;
		}
		else if (c == 242)
		{
			num = 8;
		}
		else if (c == 243)
		{
			num = 9;
		}
		else if (c == 246)
		{
			num = 14;
		}
		else if (c == 248)
		{
			num = 10;
		}
		else if (c == 250)
		{
			num = 11;
		}
		else if (c == 251)
		{
			num = 12;
		}
		else if (c == 252)
		{
			num = 13;
		}
		else if (c == 254)
		{
			num = 15;
		}
		else
		{
			num = ((c == 255) ? 16 : num);
		}
		return num;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsIMConnected()
	{
		// Only state 4 counts as connected; Disconnect sets the state to 0.
		return gConnectionState == 4;
	}

	internal static tm* localtime(long* _Time)
	{
		return _localtime64(_Time);
	}

	internal static long time(long* _Time)
	{
		return _time64(_Time);
	}

	/// <summary>
	/// Returns -1 when dwa is null, empty or begins with '-'. Otherwise it opens the file for
	/// writing, creates it if the open fails, and seeks to the end (origin 2) so that writes
	/// append.
	/// </summary>
	internal static short OpenLogFile()
	{
		if (dwa != null)
		{
			sbyte* ptr = dwa;
			sbyte b = *dwa;
			if (b != 0)
			{
				do
				{
					ptr += 1;
				}
				while (*ptr != 0);
			}
			if (ptr - dwa != 0L)
			{
				if (b != 45)
				{
					short num = (short)_lopen(dwa, 1);
					if (num == -1)
					{
						num = (short)_lcreat(dwa, 0);
					}
					_llseek(num, 0, 2);
					return num;
				}
			}
		}
		return -1;
	}

	internal static sbyte* strrchr(sbyte* _Str, int _Ch)
	{
		return klg(_Str, _Ch);
	}

	internal static void DestroyTempoSpec(TempoSpec* self)
	{
		jwq(self);
	}

	/// <summary>
	/// The next handler lives at byte offset 12 and the previous at offset 16. Neither setter
	/// touches the other handler's links.
	/// </summary>
	internal static void SetNextHandler(wxEvtHandler* self, wxEvtHandler* handler)
	{
		*(wxEvtHandler**)((byte*)self + 12) = handler;
	}

	internal static void SetPreviousHandler(wxEvtHandler* self, wxEvtHandler* handler)
	{
		*(wxEvtHandler**)((byte*)self + 16) = handler;
	}

	internal static void DestroyTimerLoop(TimerLoop* self)
	{
		khx((wxTimer*)self);
	}

	internal static void DestroyRecordingTimerLoop(RecordingTimerLoop* self)
	{
		khx((wxTimer*)self);
	}

	internal static void DestroyMIDISendTimerLoop(MIDISendTimerLoop* self)
	{
		khx((wxTimer*)self);
	}

	internal static void DestroyRecordingDisplayTimerLoop(RecordingDisplayTimerLoop* self)
	{
		khx((wxTimer*)self);
	}

	internal static void DestroyRewindTimerLoop(RewindTimerLoop* self)
	{
		khx((wxTimer*)self);
	}

	internal static void InitMIDIFileObserver(MIDIFileObserver* self)
	{
	}

	internal static void DestroyMIDIFileObserver(MIDIFileObserver* self)
	{
	}

	internal static void ObserverMIDIInputCallback(MIDIFileObserver* self, sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, [MarshalAs(UnmanagedType.U1)] bool forTestSeq, int volume, [MarshalAs(UnmanagedType.U1)] bool animateKeysAndPedals)
	{
	}

	internal static void ObserverDisplay(MIDIFileObserver* self, [MarshalAs(UnmanagedType.U1)] bool displayPlus)
	{
	}

	internal static void ObserverStart(MIDIFileObserver* self)
	{
	}

	internal static void ObserverStop(MIDIFileObserver* self)
	{
	}

	internal static void DestroyBeatMap(BeatMap* self)
	{
		gqe((std.pd*)self);
	}

	internal static void DestroyTempoSigCollection(TempoSigCollection* self)
	{
		gps((std.pc*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasObservers(MIDIFilePlayer* self)
	{
		// True when the words at offsets 4 and 8 differ.
		return *(int*)((byte*)self + 4) != *(int*)((byte*)self + 8);
	}

	internal static void DispatcherMIDIInputCallback(LocalMidiEventDispatcher* self, sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, [MarshalAs(UnmanagedType.U1)] bool forTestSeq, int volume, [MarshalAs(UnmanagedType.U1)] bool animateKeysAndPedals)
	{
		// The window's GC handle sits at offset 4 of the dispatcher. The fifth argument is always
		// passed as false.
		GetWindow((aqk*)((byte*)self + 4)).MIDIInputCallback(theMidiInputEvent, theRealTime, midiDataLength, forTestSeq, false, volume, animateKeysAndPedals);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isShiftKeyDown()
	{
		// In Windows Forms, Keys.Shift, Control and Alt are bits 16, 17 and 18 of ModifierKeys,
		// which these three tests read.
		return (uint)((int)Control.ModifierKeys >> 16 & 1) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isCapsLockKeyDown()
	{
		return Console.CapsLock;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isAltKeyDown()
	{
		return ((int)Control.ModifierKeys >> 18 & 1) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isCtrlKeyDown()
	{
		return ((int)Control.ModifierKeys >> 17 & 1) != 0;
	}

	internal static void extractPageName(sbyte* @out, sbyte* @in, int limit)
	{
		if (@in == null) {
			*@out = 0;
		} else {
			sbyte* ptr = @in;
			if (*@in != 0) {
				do {
					ptr += 1;
				}
				while (*ptr != 0);
			}
			int num = (int)(ptr - @in) + 1;
			sbyte* ptr2 = (sbyte*)kdp((uint)num);
			sbyte* ptr3 = @in;
			long num2 = ptr2 - @in;
			sbyte b;
			do {
				b = *ptr3;
				*(ptr3 + num2) = b;
				ptr3 += 1;
			}
			while (b != 0);
			// The name starts just after the pointer klg gives for '/', or at the copy's start
			// when that is null. It ends at the pointer kku gives for '.', then for '?', then for
			// the terminator.
			sbyte* ptr4 = klg(ptr2, 47);
			sbyte* ptr5;
			if (ptr4 != null) {
				ptr5 = ptr4 + 1;
			} else {
				ptr5 = ptr2;
			}
			sbyte* ptr6 = kku(ptr5, 46);
			if (ptr6 == null) {
				ptr6 = kku(ptr5, 63);
				if (ptr6 == null) {
					ptr6 = kku(ptr5, 0);
				}
			}
			// Clamps the name length: with limit 5 and an 8-character name, 4 characters are
			// copied.
			if (ptr6 - ptr5 >= limit) {
				ptr6 = ptr5 + limit - 1;
			}
			int num3 = (int)(ptr6 - ptr5);
			strncpy(@out, ptr5, (uint)num3);
			*(@out + num3) = 0;
			kcd(ptr2);
		}
	}

	internal static IPAddress GetIpFromHost(string host)
	{
		IPAddress iPAddress = null;
		try {
			// Takes the first resolved address (an address is taken as it is). On a DNS failure the
			// error is logged and null is returned.
			iPAddress = Dns.GetHostAddresses(host)[0];
		}
		catch (SocketException ex) {
			IntPtr hglobal = Marshal.StringToHGlobalAnsi($"DNS Error: {ex.Message}");
			LOGtf((sbyte*)hglobal.ToPointer());
			Marshal.FreeHGlobal(hglobal);
		}
		return iPAddress;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isReachable(string hostName)
	{
		using Ping ping = new System.Net.NetworkInformation.Ping();
		PingOptions options = new PingOptions();
		options.DontFragment = true;
		string s = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
		byte[] bytes = Encoding.ASCII.GetBytes(s);
		for (int i = 0; i < 2; i++)
		{
			try
			{
				if (ping.Send(GetIpFromHost(hostName), 1000, bytes, options).Status == IPStatus.Success)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				IntPtr hglobal = Marshal.StringToHGlobalAnsi("Exception while pinging " + hostName + ": " + ex.Message);
				LOGtf((sbyte*)hglobal.ToPointer());
				Marshal.FreeHGlobal(hglobal);
				return false;
			}
		}
		return false;
	}

	internal static void SendOneMessage(int listeningSocket, int ipAddress, int port, sbyte* sendBytes, int length)
	{
		// Nothing is sent without an open socket or to a destination that UDPDestinationOK
		// refuses. length bytes are copied from sendBytes into a managed array first.
		if (listeningSocketObject == null || !UDPDestinationOK((uint)ipAddress, port))
		{
			return;
		}
		byte[] datagram = new byte[length];
		Marshal.Copy((IntPtr)sendBytes, datagram, 0, length);
		try
		{
			listeningSocketObject.SendTo(datagram, new IPEndPoint(NumberToIP((uint)ipAddress), port));
		}
		catch (SocketException)
		{
			// A datagram that cannot go is dropped, as one lost on the way.
		}
	}

	internal static void FlipConnectingGraphic(void* window)
	{
		WindowOf(window).FlipConnectingGraphic();
	}

	internal static void DisplayAutoConnectDialog()
	{
		InternetMIDI.MainWindow.sMainWindow.DisplayAutoConnectDialog();
	}

	internal static void Disconnect(uint disconnectType)
	{
		// Connection state is cleared, and pending outgoing MIDI is freed before the window is
		// told that the connection ended; the window is only notified if it exists.
		gConnectionState = 0;
		gIPConnectionOK = false;
		ImSending = false;
		gAvailability = Availability.OFFLINE;
		FlushMIDSendQueue();
		if (InternetMIDI.MainWindow.sMainWindow != null)
		{
			InternetMIDI.MainWindow.sMainWindow.ConnectionEnded(disconnectType);
		}
	}

	internal static void LoadIPAndPortControls(void* window)
	{
		WindowOf(window).LoadIPAndPortControls();
	}

	internal static void LoadDelayControls(void* window, int value, [MarshalAs(UnmanagedType.U1)] bool doSlider, [MarshalAs(UnmanagedType.U1)] bool doText, [MarshalAs(UnmanagedType.U1)] bool doEditable, [MarshalAs(UnmanagedType.U1)] bool doArrows)
	{
		WindowOf(window).LoadDelayControls(value, doSlider, doText, doEditable, doArrows);
	}

	internal static void LoadRoundTripTimes(void* window, int roundTrip)
	{
		WindowOf(window).LoadRoundTripTimes(roundTrip);
	}

	internal static uint GetTime()
	{
		return timeGetTime();
	}

	/// <summary>
	/// When rotation is on, it returns port plus a counter and then advances the counter. The
	/// counter wraps to 0 once it reaches the maximum, or when the next port would exceed 65535.
	/// With a maximum of 3 and port 5000, calls return 5000, 5001, 5002, then 5000 again.
	/// </summary>
	internal static int GetOpenRouterReplySendPort(int unusedArg, int port)
	{
		int num = port;
		if (eld)
		{
			num = ekt + port;
			ekt++;
			if (ekt >= ele || ekt + port >= 65536)
			{
				ekt = 0;
			}
		}
		return num;
	}

	/// <summary>
	/// Resets the rotation; a maximum of 0 or 1 turns it off.
	/// </summary>
	internal static void SetMaxPortIncrement(int maxIncrement)
	{
		ekt = 0;
		ele = maxIncrement;
		eld = maxIncrement > 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsPortIncrementEnabled()
	{
		return eld;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool checkForCMInCompanyKey(RegistryKey companyKey)
	{
		bool result = false;
		if (companyKey != null)
		{
			result = (companyKey.OpenSubKey("Classroom Maestro") != null);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool checkForCMInBaseKey(RegistryKey baseKey)
	{
		bool flag = false;
		// baseKey must not be null. Under Software, two company subkeys are tried in order, and
		// the second is checked only if the first lacks the product subkey.
		RegistryKey registryKey = baseKey.OpenSubKey("Software");
		if (registryKey != null)
		{
			flag = checkForCMInCompanyKey(registryKey.OpenSubKey("Pelvonor Sound Innovations"));
			if (!flag)
			{
				flag = checkForCMInCompanyKey(registryKey.OpenSubKey("Melrelio"));
			}
		}
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool checkForCM()
	{
		return true;
	}

	/// <summary>
	/// Every call counts as a click. Type 1 with a nonzero byte at offset 21 counts as key-on. Type
	/// 1 with zero there, or type 2, counts as key-off.
	/// </summary>
	internal static void MIDIClickEvent(midiEvent* evp)
	{
		gLocalMIDIClickEvents++;
		byte b = *(byte*)((ulong)evp + 12uL);
		if (b == 1 && *(byte*)((ulong)evp + 21uL) > 0u)
		{
			gLocalMIDIClickEventsKeyOn++;
		}
		else if (b == 1 || b == 2)
		{
			gLocalMIDIClickEventsKeyOff++;
		}
	}

	internal static std.cb* MoveAssignString(std.cb* self, std.cb* _Right)
	{
		// Assigning a string to itself does nothing; otherwise fsl runs on self before gxi takes
		// from _Right.
		if (self != _Right)
		{
			fsl(self, true, 0u);
			gxi(self, _Right);
		}
		return self;
	}

	/// <summary>
	/// The vector is three 32-bit words: the first element, one past the last element, and the end
	/// of storage.
	/// </summary>
	internal static std.pe* InitObserverVector(std.pe* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4uL) = 0;
		*(int*)((ulong)self + 8uL) = 0;
		return self;
	}

	internal static void DestroyObserverVector(std.pe* self)
	{
		TidyObserverVector(self);
	}

	internal static std.kk* ObserverVectorBegin(std.pe* self, std.kk* b)
	{
		*(int*)b = *(int*)self;
		return b;
	}

	internal static std.kk* ObserverVectorEnd(std.pe* self, std.kk* b)
	{
		*(int*)b = *(int*)((ulong)self + 4uL);
		return b;
	}

	/// <summary>
	/// Appends one 4-byte element, growing storage through iow when the last word equals the end
	/// word. When _Val points into the vector itself, its index is taken before growth and the
	/// source is re-read from the new storage afterwards. For example, _Val at first + 8 gives
	/// index 2.
	/// </summary>
	internal static void ObserverVectorPushBack(std.pe* self, MIDIFileObserver** _Val)
	{
		int* slots = (int*)self;
		uint num = (uint)slots[1];
		if ((uint)_Val < num && (uint)slots[0] <= (uint)_Val)
		{
			int index = ((int)_Val - slots[0]) >> 2;
			if ((int)num == slots[2])
			{
				iow(self, 1u);
			}
			int* source = (int*)(slots[0] + index * 4);
			int* target = (int*)slots[1];
			if (target != null)
			{
				*target = *source;
			}
			slots[1] += 4;
		}
		else
		{
			if ((int)num == slots[2])
			{
				iow(self, 1u);
			}
			int* target = (int*)slots[1];
			if (target != null)
			{
				*target = *(int*)_Val;
			}
			slots[1] += 4;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ObserverIteratorEquals(std.pf* self, std.pf* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsRangeEmpty(std.pg* self)
	{
		return *(int*)self == *(int*)((ulong)self + 4uL);
	}

	internal static aqk* CreateWindowHandle(aqk* self, InternetMIDI.MainWindow t)
	{
		// The normal GC handle keeps the window alive until FreeWindowHandle. Its value is stored
		// in the first 32-bit word, which GetWindow reads back; both need a handle from this call
		// that has not been freed.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = intPtr.ToInt32();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeWindowHandle(aqk* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal static InternetMIDI.MainWindow GetWindow(aqk* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		return (InternetMIDI.MainWindow)gCHandle.Target;
	}

	internal static std.ef* StringBegin(std.cb* self, std.ef* b)
	{
		// When the word at offset 20 is below 16, the characters sit inline at the start of the
		// object; otherwise the first word points to them. StringEnd adds the count at offset 16.
		sbyte* value = (16 > *(int*)((ulong)self + 20uL)) ? ((sbyte*)self) : ((sbyte*)(*(int*)self));
		*(int*)b = (int)value;
		return b;
	}

	internal static std.ef* StringEnd(std.cb* self, std.ef* b)
	{
		sbyte* value = (16 > *(int*)((ulong)self + 20uL)) ? ((sbyte*)self) : ((sbyte*)(*(int*)self));
		*(int*)b = (int)(value + *(int*)((ulong)self + 16uL));
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInObserverVector(std.pe* self, MIDIFileObserver** _Ptr)
	{
		int result;
		// True only for first <= _Ptr < last.
		if ((uint)_Ptr < (uint)*(int*)((ulong)self + 4uL) && (uint)*(int*)self <= (uint)_Ptr)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static void TidyObserverVector(std.pe* self)
	{
		// Storage is released, and all three words are zeroed; a later call finds the first word
		// at 0 and does nothing.
		if (*(int*)self != 0)
		{
			kcl((std._Container_base0*)self);
			delete((void*)(*(int*)self));
			*(int*)self = 0;
			*(int*)((ulong)self + 4uL) = 0;
			*(int*)((ulong)self + 8uL) = 0;
		}
	}

	internal static void DestroyObserverRange(std.pe* self, MIDIFileObserver** first, MIDIFileObserver** last)
	{
	}

	internal static std.pv* InitObserverAllocator(std.pv* self)
	{
		return self;
	}

	internal static std.pw* InitObserverVectorValue(std.pw* self, std.pv* allocator)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4uL) = 0;
		*(int*)((ulong)self + 8uL) = 0;
		return self;
	}

	internal static std.px* GetObserverAllocator(std.pw* self, std.px* b)
	{
		return b;
	}

	/// <summary>
	/// Only the element pointer is stored; the container argument is not recorded.
	/// </summary>
	internal static std.kk* InitObserverIterator(std.kk* self, MIDIFileObserver** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static void CopyObserverIterator(std.pf* self, std.pf* other)
	{
	}
}
