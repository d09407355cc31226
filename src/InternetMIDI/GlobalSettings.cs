using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace InternetMIDI
{
	/// <summary>
	/// The settings the window keeps between runs, one registry value a field under
	/// HKEY_CURRENT_USER\Software\InternetMIDI (Mono keeps the registry in the user's home).
	/// </summary>
	public class GlobalSettings
	{
		public const string RegistryKey = "Software\\InternetMIDI";

		// The program's log file (Module1.dwa); empty, or starting with '-', for none.
		public string gLogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InternetMIDI", "InternetMIDI.log");

		public bool gMIDIThru;
		// The thru channel, 0 to 15, or -1 to keep each event's own channel.
		public int gMIDIThruChannel = -1;
		// The view (Mode) and the background colour (View > Background Color, from 0) last chosen.
		public int gMode;
		public int gBackgroundColor;
		// The pages and mail address of the Help menu and the purchase item.
		public string gHelpAddress = "https://www.example.com/internetmidi/help.html";
		public string gWebsiteAddress = "https://www.example.com/";
		public string gContactAddress = "mailto:support@example.com";
		public string gPurchaseAddress = "https://www.example.com/internetmidi/purchase.html";
		// The MIDI devices chosen, by name.
		public string gMIDIInputDevice = "None";
		public string gMIDIOutputDevice = "None";
		// Bit n passes input on channel n + 1.
		public int gMIDIInputChannels = 0xFFFF;
		// The channel local input is sent on, or -1 for its own channel.
		public int gMIDITransmitChannel = -1;
		// The event filters (Module1.FilterMatches).
		public int gLocalFilter;
		public int gRemoteFilter;
		// The direct connection: the listening port, the addresses (ip:port, most recent first,
		// one a line), whether a copy accepts a connection it did not start, the delay in ms and
		// whether it follows the measured times, what late notes do (0 don't adjust, 1 adjust for
		// slightly late ones, 2 for all), the velocity scale in percent, and the local player
		// piano's timing (on, 500 ms delay mode, its channel from 0).
		public int gListeningPort = 1445;
		public string gIPAddresses = "";
		public bool gAllowIPConnections = true;
		public int gDelay = 100;
		public bool gDelayAuto = true;
		public int gLateAdjust;
		public int gVelocityScale = 100;
		public bool gPianoAdjust;
		public bool gPiano500ms = true;
		public int gPianoChannel;
		// The key animations (0 blue, 1 green, 2 red, 3 black and white, 4 none), the keys shown,
		// the pedal value the pedals on screen react from and whether the velocity meters show.
		public int gLocalAnimation;
		public int gRemoteAnimation = 1;
		public int gLowestKey = 21;
		public int gHighestKey = 108;
		public int gPedalReactValue = 1;
		public bool gShowMeters = true;
		// The A/V controls: the camera chosen, by name, and whether playing mutes the open
		// microphone after gAutoMuteDelay seconds.
		public string gCamera = "";
		public bool gAutoMuteMic;
		public int gAutoMuteDelay = 3;
		// The buddy service: the server's address:port (INTERNETMIDI_BUDDY_SERVER overrides it;
		// empty for none), the buddy name, the password (kept only when remembered) and the status
		// chosen (StatusPrivacyValues).
		public string gBuddyServer = "";
		public string gBuddyName = "";
		public string gPassword = "";
		public bool gRememberPassword;
		public int gStatusPrivacy;
		// The last peer, which the program reconnects to at start when gAutoConnect is set: by
		// address and port, or by buddy name.
		public bool gAutoConnect;
		public bool gAutoConnectViaIP = true;
		public string gAutoConnectIP = "";
		public int gAutoConnectPort = 1445;
		public string gAutoConnectName = "";

		/// <summary>
		/// The saved settings; a field with no saved value keeps its default.
		/// </summary>
		public static GlobalSettings Load()
		{
			GlobalSettings settings = new GlobalSettings();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKey))
			{
				if (key == null)
					return settings;
				foreach (FieldInfo field in typeof(GlobalSettings).GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = key.GetValue(field.Name);
					if (value == null)
						continue;
					if (field.FieldType == typeof(bool))
						field.SetValue(settings, Convert.ToInt32(value) != 0);
					else
						field.SetValue(settings, Convert.ChangeType(value, field.FieldType));
				}
			}
			return settings;
		}

		public GlobalSettings MemberwiseCopy()
		{
			return (GlobalSettings)MemberwiseClone();
		}

		public void Save()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey))
			{
				foreach (FieldInfo field in typeof(GlobalSettings).GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = field.GetValue(this);
					if (value is bool)
						key.SetValue(field.Name, (bool)value ? 1 : 0, RegistryValueKind.DWord);
					else if (value is int)
						key.SetValue(field.Name, value, RegistryValueKind.DWord);
					else
						key.SetValue(field.Name, value ?? "", RegistryValueKind.String);
				}
			}
		}
	}
}
