using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// The statuses as the server names them; buddyImages holds their images in this order.
		internal static readonly string[] StatusWords = { "offline", "available", "unavailable", "invisible", "idle", "connecting", "connected" };
		System.Drawing.Image[] buddyImages;
		IPEndPoint buddyServer;
		// The buddy server's host (a name or an address) and port as set; BuddyServerFound finds it.
		string buddyServerHost;
		int buddyServerPort;
		// The listening port this copy last signed in from (0: none yet), and whether the server
		// took the sign-in.
		int signInPort;
		bool signedIn;
		// The account sent to the server, kept until the server takes it.
		AccountDialog pendingAccount;
		NATUPNPLib.StaticPortMapping portMapping;

		/// <summary>
		/// A line of BuddiesListBox: the buddy's name and the status the server gave.
		/// </summary>
		internal class Buddy
		{
			public string Name;
			public string Status;

			public override string ToString()
			{
				return Name;
			}
		}

		private unsafe void RestoreBuddySettings()
		{
			string[] server = (Environment.GetEnvironmentVariable("INTERNETMIDI_BUDDY_SERVER") ?? globalSettings.gBuddyServer).Split(':');
			if (server.Length == 2 && int.TryParse(server[1], out buddyServerPort))
				buddyServerHost = server[0];
			buddyImages = new[] { buddyOfflineImage, buddyAvailableImage, buddyUnavailableImage, buddyInvisibleImage, buddyIdleImage, buddyConnectingImage, buddyConnectedImage };
			BuddiesListBox.DrawMode = DrawMode.OwnerDrawFixed;
			BuddiesListBox.DrawItem += BuddiesListBox_DrawItem;
			BuddyNameTextBox.Text = globalSettings.gBuddyName;
			PasswordTextBox.Text = globalSettings.gPassword;
			rememberPasswordCheckbox.Checked = globalSettings.gRememberPassword;
			PasswordTextBox.UseSystemPasswordChar = !sShowPassword;
			BuddyNameTextBox.TextChanged += BuddyFields_Changed;
			PasswordTextBox.TextChanged += BuddyFields_Changed;
			rememberPasswordCheckbox.CheckedChanged += BuddyFields_Changed;
			BuddyNameTextBox.KeyPress += BuddyFields_KeyPress;
			PasswordTextBox.KeyPress += BuddyFields_KeyPress;
			availabilityComboBox.SelectedIndexChanged += availabilityComboBox_SelectedIndexChanged;
			availabilityComboBox.SelectedIndex = globalSettings.gStatusPrivacy;
			availabilityComboBoxInitialized = true;
			enablePortMappingCheckbox.CheckedChanged += enablePortMappingCheckbox_CheckedChanged;
			sAutoConnectViaIP = globalSettings.gAutoConnectViaIP;
			IPAddress.TryParse(globalSettings.gAutoConnectIP, out sAutoConnectIP);
			sAutoConnectPort = globalSettings.gAutoConnectPort;
			Keep(ref sAutoConnectName, globalSettings.gAutoConnectName);
			if (BuddyNameTextBox.Text.Length > 0 && PasswordTextBox.Text.Length > 0)
				SignIn();
			portUpdateTimer.Start();
			idleDelayTimer.Start();
			if (globalSettings.gAutoConnect)
			{
				delayedActionTimer.Interval = 1000;
				delayedActionTimer.Start();
			}
		}

		private static unsafe void Keep(ref sbyte* field, string value)
		{
			if (field != null)
				Marshal.FreeHGlobal((IntPtr)field);
			field = (sbyte*)Marshal.StringToHGlobalAnsi(value);
		}

		private static unsafe string TextOf(sbyte* field)
		{
			return field == null ? "" : new string(field);
		}

		private void BuddyFields_Changed(object sender, EventArgs e)
		{
			globalSettings.gBuddyName = BuddyNameTextBox.Text;
			globalSettings.gRememberPassword = rememberPasswordCheckbox.Checked;
			globalSettings.gPassword = rememberPasswordCheckbox.Checked ? PasswordTextBox.Text : "";
		}

		private void BuddyFields_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)Keys.Enter)
				return;
			SignIn();
			e.Handled = true;
		}

		private void SendToServer(string word, params string[] fields)
		{
			if (BuddyServerFound() && Module1.listeningSocketObject != null)
				Module1.listeningSocketObject.SendTo(Module1.EncodeRequest(word, fields), buddyServer);
		}

		/// <summary>
		/// Whether requests can go to the buddy server. Before the first request of a run its host
		/// is resolved (GetIpFromHost) and checked (isReachable), which log their failures; the user
		/// is told when either fails.
		/// </summary>
		private bool BuddyServerFound()
		{
			if (buddyServer != null)
				return true;
			IPAddress address = buddyServerHost == null ? null : Module1.GetIpFromHost(buddyServerHost);
			if (buddyServerHost == null)
				ShowErrorMessage("No buddy server is set: set gBuddyServer or INTERNETMIDI_BUDDY_SERVER to its address:port.");
			else if (address == null)
				ShowErrorMessage("The buddy server's address (" + buddyServerHost + ") could not be found.");
			else if (!Module1.isReachable(buddyServerHost))
				ShowErrorMessage("The buddy server (" + buddyServerHost + ") cannot be reached.");
			else
				buddyServer = new IPEndPoint(address, buddyServerPort);
			return buddyServer != null;
		}

		private void SignIn()
		{
			signInPort = Module1.gListeningPort;
			signedIn = false;
			SendToServer("BSSIGNIN", BuddyNameTextBox.Text, PasswordTextBox.Text, StatusWord(sStatusPrivacy, Module1.gConnectionState, sAvailabilityNeedsReset));
		}

		/// <summary>
		/// Tells the server the status again (it comes with the sign-in), which also keeps this
		/// copy known to it.
		/// </summary>
		private void SendStatus()
		{
			if (signedIn)
				SendToServer("BSSIGNIN", BuddyNameTextBox.Text, PasswordTextBox.Text, StatusWord(sStatusPrivacy, Module1.gConnectionState, sAvailabilityNeedsReset));
		}

		/// <summary>
		/// What the buddies see of this copy: invisible when so chosen, else its connection while it
		/// connects or is connected, else the status chosen, idle when Available and idle.
		/// </summary>
		internal static string StatusWord(StatusPrivacyValues chosen, int connectionState, bool idle)
		{
			if (chosen == StatusPrivacyValues.Invisible)
				return "invisible";
			if (connectionState == Module1.ConnectionConnected)
				return "connected";
			if (connectionState == Module1.ConnectionTrying)
				return "connecting";
			return chosen == StatusPrivacyValues.Available && idle ? "idle" : StatusWords[(int)chosen + 1];
		}

		private void availabilityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			sStatusPrivacy = (StatusPrivacyValues)availabilityComboBox.SelectedIndex;
			globalSettings.gStatusPrivacy = availabilityComboBox.SelectedIndex;
			if (availabilityComboBoxInitialized)
				SendStatus();
		}

		private void idleDelayTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (sAvailabilityNeedsReset)
				return;
			sAvailabilityNeedsReset = true;
			SendStatus();
		}

		/// <summary>
		/// Local playing: the idle time starts again, and an idle status goes back.
		/// </summary>
		private void Played()
		{
			idleDelayTimer.Stop();
			idleDelayTimer.Start();
			if (!sAvailabilityNeedsReset)
				return;
			sAvailabilityNeedsReset = false;
			SendStatus();
		}

		private void udpServerPingTimerEventHandler(object source, ElapsedEventArgs e)
		{
			SendStatus();
		}

		private void buddyListUpdateTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (signedIn)
				SendToServer("BSBUDDIES");
		}

		/// <summary>
		/// Signs in again from a new listening port, and moves the port mapping to it.
		/// </summary>
		private void portUpdateTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (signInPort != 0 && signInPort != Module1.gListeningPort)
				SignIn();
			if (portMapping != null && portMapping.ExternalPort != Module1.gListeningPort)
				enablePortMappingCheckbox_CheckedChanged(this, EventArgs.Empty);
		}

		private void SignOut()
		{
			if (signedIn)
				SendToServer("BSSIGNIN", BuddyNameTextBox.Text, PasswordTextBox.Text, "offline");
		}

		/// <summary>
		/// A datagram from the server.
		/// </summary>
		private unsafe void HandleServerReply(byte[] message)
		{
			string text = Encoding.ASCII.GetString(message);
			string[] reply = Module1.ParseReply(text);
			switch (reply[0])
			{
				case "BSADDRESS":
					if (!signedIn)
					{
						Keep(ref sOldBuddyName, BuddyNameTextBox.Text);
						Keep(ref sOldPassword, PasswordTextBox.Text);
						Keep(ref sOldFirstName, reply[3]);
						Keep(ref sOldLastName, reply[4]);
						Keep(ref sOldEmail, reply[5]);
						sOldDisplayFirstNameLastName = reply[6] == "1";
						sOldIPAvailableToAll = reply[7] == "1";
					}
					signedIn = true;
					publicIPAddressAndPortReply(Module1.IPToNumber(IPAddress.Parse(reply[1])), int.Parse(reply[2]));
					break;
				case "BSBUDDYLIST":
					IntPtr native = Marshal.StringToHGlobalAnsi(text);
					updateBuddyListStatusReply((sbyte*)native);
					Marshal.FreeHGlobal(native);
					break;
				case "BSPEER":
					StartBuddySession(reply[1], Module1.IPToNumber(IPAddress.Parse(reply[2])), int.Parse(reply[3]), int.Parse(reply[4]));
					break;
				case "BSACCOUNTOK":
					AccountSaved();
					break;
				case "BSOK":
					MessageBox.Show(reply[1], Application.ProductName);
					break;
				case "BSERROR":
					pendingAccount = null;
					if (Module1.gConnectionState == Module1.ConnectionTrying && peerIPAddress == 0)
						Module1.Disconnect(DisconnectByUser);
					ShowErrorMessage(reply[1]);
					break;
			}
		}

		private static void publicIPAddressAndPortReply(uint ipAddress, int port)
		{
			if (sMainWindow != null)
				sMainWindow.publicIPAddressAndPortReplyDelegate(ipAddress, port);
		}

		private unsafe void PublicIPAddressAndPortReplyS(uint ipAddress, int port)
		{
			Module1.myPublicIPAddress = (int)ipAddress;
			Module1.myPublicPort = port;
			Module1.LoadIPAndPortControls((void*)nativeWindow);
		}

		private static unsafe void updateBuddyListStatusReply(sbyte* reply)
		{
			if (sMainWindow != null)
				sMainWindow.updateBuddyListStatusReplyDelegate(reply);
		}

		/// <summary>
		/// Lists the reply's buddies ("BSBUDDYLIST name status name status ..."), keeping the
		/// selected one selected.
		/// </summary>
		private unsafe void UpdateBuddyListStatusReplyS(sbyte* reply)
		{
			string[] fields = Module1.ParseReply(new string(reply));
			object selected = BuddiesListBox.SelectedItem;
			BuddiesListBox.Items.Clear();
			for (int i = 1; i + 1 < fields.Length; i += 2)
			{
				BuddiesListBox.Items.Add(new Buddy { Name = fields[i], Status = fields[i + 1] });
				if (selected != null && selected.ToString() == fields[i])
					BuddiesListBox.SelectedIndex = BuddiesListBox.Items.Count - 1;
			}
		}

		internal System.Drawing.Image BuddyImage(Buddy buddy)
		{
			return buddyImages[Math.Max(0, Array.IndexOf(StatusWords, buddy.Status))];
		}

		private void BuddiesListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0)
				return;
			Buddy buddy = (Buddy)BuddiesListBox.Items[e.Index];
			e.Graphics.DrawImage(BuddyImage(buddy), e.Bounds.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
			TextRenderer.DrawText(e.Graphics, buddy.Name + " (" + buddy.Status + ")", e.Font, new Point(e.Bounds.Left + e.Bounds.Height + 2, e.Bounds.Top), e.ForeColor);
		}

		/// <summary>
		/// Add, Edit and Delete on the Buddies tab: the change goes to the server, which answers
		/// with the new list.
		/// </summary>
		private void BuddyButton_Click(object sender, EventArgs e)
		{
			string old = sender == addBuddyButton || BuddiesListBox.SelectedItem == null ? "" : BuddiesListBox.SelectedItem.ToString();
			if (sender == deleteBuddyButton)
			{
				if (old.Length > 0)
					SendToServer("BSBUDDY", old, "");
				return;
			}
			if (sender == editBuddyButton && old.Length == 0)
				return;
			using (AccountDialog dialog = new AccountDialog("Buddy", "Buddy name:", old))
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SendToServer("BSBUDDY", old, dialog.Value);
		}

		/// <summary>
		/// Connect on the Buddies tab: signs in first when it is not yet.
		/// </summary>
		private void ConnectToSelectedBuddy()
		{
			if (BuddiesListBox.SelectedItem != null)
				ConnectToBuddy(BuddiesListBox.SelectedItem.ToString());
			else if (signedIn)
				ShowErrorMessage("Choose a buddy to connect to, on the Buddies tab.");
			else
				SignIn();
		}

		/// <summary>
		/// Asks the server for the buddy's address; its reply (BSPEER) starts the session.
		/// </summary>
		private void ConnectToBuddy(string name)
		{
			if (!signedIn)
				SignIn();
			connectingName = name;
			peerIPAddress = 0;
			StartTrying();
			SendToServer("BSCONNECT", name);
		}

		private void StartTrying()
		{
			Module1.gConnectionState = Module1.ConnectionTrying;
			connectingTicks = 0;
			StartStopConnectionButton.Text = "Stop";
			onlineStatusLightTimer.Start();
			SendStatus();
		}

		/// <summary>
		/// The server introduced a buddy, whether this copy asked for it or the buddy did: both say
		/// hello to each other, which opens their routers, and the first hello answered connects
		/// them as on an IP connection.
		/// </summary>
		private void StartBuddySession(string name, uint address, int port, int portIncrement)
		{
			if (Module1.IsIMConnected() || (Module1.gConnectionState != 0 && name != connectingName))
				return;
			connectingName = name;
			peerIPAddress = address;
			peerPort = port;
			if (Module1.gConnectionState == 0)
				StartTrying();
			Module1.SetMaxPortIncrement(portIncrement);
			openRouterReplyTimer.Interval = 100;
			openRouterReplyTimer.Start();
		}

		/// <summary>
		/// Says hello to the next port of the reply rotation (GetOpenRouterReplySendPort), until the
		/// rotation comes round or the copies connect.
		/// </summary>
		private void openRouterReplyTimerEventHandler(object source, ElapsedEventArgs e)
		{
			// The timer is the class's: every window made has a handler on it, and only the
			// current window's acts.
			if (this != sMainWindow)
				return;
			if (Module1.gConnectionState == Module1.ConnectionTrying)
				SendTo(peerIPAddress, Module1.GetOpenRouterReplySendPort(0, peerPort), Module1.MessageHello, 0, MyName());
			if (Module1.gConnectionState != Module1.ConnectionTrying || !Module1.IsPortIncrementEnabled() || Module1.ekt == 0)
				openRouterReplyTimer.Stop();
		}

		/// <summary>
		/// A connection began or ended: the buddies are told, the auto-connect dialog closes, and a
		/// new peer is kept for the next auto-connect.
		/// </summary>
		private unsafe void BuddyConnectionChanged()
		{
			if (autoConnectDialog != null)
			{
				autoConnectDialog.Close();
				autoConnectDialog = null;
			}
			if (Module1.IsIMConnected())
			{
				sAutoConnectViaIP = globalSettings.gAutoConnectViaIP = connectingName == null;
				sAutoConnectIP = Module1.NumberToIP(peerIPAddress);
				globalSettings.gAutoConnectIP = sAutoConnectIP.ToString();
				sAutoConnectPort = globalSettings.gAutoConnectPort = peerPort;
				globalSettings.gAutoConnectName = connectingName ?? "";
				Keep(ref sAutoConnectName, globalSettings.gAutoConnectName);
			}
			else
				connectingName = null;
			SendStatus();
		}

		/// <summary>
		/// Reconnects to the last peer at start (gAutoConnect), by address or by buddy name.
		/// </summary>
		private unsafe void delayedActionTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (this != sMainWindow)
				return;
			if (Module1.gConnectionState != 0 || (sAutoConnectViaIP ? sAutoConnectIP == null : TextOf(sAutoConnectName).Length == 0))
				return;
			Module1.DisplayAutoConnectDialog();
			if (!sAutoConnectViaIP)
			{
				ConnectToBuddy(TextOf(sAutoConnectName));
				return;
			}
			BuddyListTabControl.SelectedTab = tabPage2;
			AddIPAddress(sAutoConnectIP + ":" + sAutoConnectPort);
			StartStopConnectionButton_Click(this, EventArgs.Empty);
		}

		internal unsafe void DisplayAutoConnectDialog()
		{
			string peer = sAutoConnectViaIP ? sAutoConnectIP + ":" + sAutoConnectPort : TextOf(sAutoConnectName);
			autoConnectDialog = new AutoConnectDialog(peer, (s, e) =>
			{
				if (Module1.gConnectionState != 0)
					StartStopConnectionButton_Click(this, EventArgs.Empty);
			});
			autoConnectDialog.Show(this);
		}

		private void enablePortMappingCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			NATUPNPLib.StaticPortMappingCollection mappings = new NATUPNPLib.UPnPNATClass().StaticPortMappingCollection;
			if (portMapping != null)
				mappings.Remove(portMapping.ExternalPort, "UDP");
			portMapping = enablePortMappingCheckbox.Checked ? mappings.Add(Module1.gListeningPort, "UDP", Module1.gListeningPort, LocalIP.Text, true, Application.ProductName) : null;
			UPnPMappedPublicIP.Text = "Mapped Public IP Address: " + (portMapping == null ? "none" : portMapping.ExternalIPAddress);
			UPnPMappedPortNumber.Text = "Mapped Port Number: " + (portMapping == null ? "none" : portMapping.ExternalPort.ToString());
		}

		private void createNewAccountMenuItem_Click(object sender, EventArgs e)
		{
			EditAccount(false);
		}

		private unsafe void editExistingAccountMenuItem_Click(object sender, EventArgs e)
		{
			if (sOldBuddyName == null)
				ShowErrorMessage("Sign in to the account first.");
			else
				EditAccount(true);
		}

		/// <summary>
		/// The account dialog, filled with what the window keeps when editing; the server takes a
		/// new account, or the signed-in one's changes, unless the name is another's.
		/// </summary>
		private unsafe void EditAccount(bool existing)
		{
			AccountDialog dialog = new AccountDialog(existing ? "Edit Buddy Account" : "Create New Buddy Account");
			if (existing)
			{
				dialog.BuddyName = TextOf(sOldBuddyName);
				dialog.Password = TextOf(sOldPassword);
				dialog.FirstName = TextOf(sOldFirstName);
				dialog.LastName = TextOf(sOldLastName);
				dialog.Email = TextOf(sOldEmail);
				dialog.DisplayFirstNameLastName = sOldDisplayFirstNameLastName;
				dialog.IPAvailableToAll = sOldIPAvailableToAll;
			}
			dialog.ShowPassword = sShowPassword;
			dialog.StatusPrivacy = sStatusPrivacy;
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				dialog.Dispose();
				return;
			}
			pendingAccount = dialog;
			SendToServer("BSACCOUNT", existing ? TextOf(sOldBuddyName) : "", existing ? TextOf(sOldPassword) : "", dialog.BuddyName, dialog.Password,
				dialog.FirstName, dialog.LastName, dialog.Email, dialog.DisplayFirstNameLastName ? "1" : "0", ((int)dialog.StatusPrivacy).ToString(), dialog.IPAvailableToAll ? "1" : "0");
		}

		/// <summary>
		/// The server took the account: the window keeps it and signs in with it.
		/// </summary>
		private unsafe void AccountSaved()
		{
			AccountDialog account = pendingAccount;
			if (account == null)
				return;
			pendingAccount = null;
			sShowPassword = account.ShowPassword;
			PasswordTextBox.UseSystemPasswordChar = !sShowPassword;
			BuddyNameTextBox.Text = account.BuddyName;
			PasswordTextBox.Text = account.Password;
			availabilityComboBox.SelectedIndex = (int)account.StatusPrivacy;
			account.Dispose();
			SignIn();
		}

		private unsafe void RecoverPassword()
		{
			using (AccountDialog dialog = new AccountDialog("Recover Buddy Password", "E-mail address:", TextOf(sOldEmail)))
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SendToServer("BSRECOVER", dialog.Value);
		}

		/// <summary>
		/// Sends the log file (OpenLogFile's) in parts; the server answers when it has it all.
		/// </summary>
		private unsafe void SendLogFile()
		{
			short handle = Module1.OpenLogFile();
			if (handle == -1)
			{
				ShowErrorMessage("There is no log file to send.");
				return;
			}
			Module1._lclose(handle);
			if (!BuddyServerFound())
				return;
			string log;
			using (StreamReader reader = new StreamReader(new FileStream(new string(Module1.dwa), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				log = reader.ReadToEnd();
			for (int i = 0; i < log.Length; i += 1000)
				SendToServer("BSLOG", log.Substring(i, Math.Min(1000, log.Length - i)));
			SendToServer("BSLOGEND");
		}
	}
}
