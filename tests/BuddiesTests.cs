/*
 * Runs the main window against an in-process BuddyServer bound to this machine's own address, with
 * the UDP socket "far" acting as a second copy of the program. The constructor starts the server
 * on a free port and picks a free listening port for the window. It saves both, with the MIDI
 * devices, before any test calls Open. Tests seed server accounts, sign in through saved settings,
 * work menus, buttons and dialogs, and poll the server's account records or the window's fields
 * with Becomes until they settle. FarSends and FarReceives speak the text protocol directly; Told
 * closes the modal message that appears. BuddyRulesTests checks request encoding, reply-port
 * rotation and status words without a window.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

// The buddy service through the stand-in server on this machine's own address, with the test as
// the other copy, "far".
public unsafe class BuddiesTests : WindowTestBase
{
    /// <summary>
    /// Module1's numeric local address as an IPAddress; the server, far and the expected public
    /// address all use it.
    /// </summary>
    readonly IPAddress own = Module1.NumberToIP(Module1.LocalIPAddress());
    readonly BuddyServer server;
    readonly UdpClient far;
    readonly int windowPort;

    public BuddiesTests()
    {
        UseMIDIFiles();
        // Port 0 takes a free port; the chosen EndPoint is saved below as the window's buddy
        // server.
        server = new BuddyServer(new IPEndPoint(own, 0));
        server.Start();
        far = new UdpClient(new IPEndPoint(own, 0));
        UdpClient probe = new UdpClient(0);
        windowPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        probe.Close();
        SaveSetting("gListeningPort", windowPort);
        SaveSetting("gBuddyServer", server.EndPoint.ToString());
        SaveSetting("gMIDIInputDevice", WinMM.InputDeviceName);
        SaveSetting("gMIDIOutputDevice", WinMM.OutputDeviceName);
    }

    public override void Dispose()
    {
        base.Dispose();
        server.Stop();
        far.Close();
    }

    void AddAccount(string name, params string[] buddies)
    {
        // Every account has password "pw", which SignIn and far's BSSIGNIN messages rely on.
        server.Accounts[name] = new BuddyServer.Account { Name = name, Password = "pw" };
        server.Accounts[name].Buddies.AddRange(buddies);
    }

    string Status(string name)
    {
        // An account with no At address counts as offline; otherwise its stored Status string is
        // returned.
        return server.Accounts[name].At == null ? "offline" : server.Accounts[name].Status;
    }

    void Becomes<T>(T expected, Func<T> actual)
    {
        // Uses object.Equals, so a null expected value works, as in the delete test; the Assert
        // repeats the check so a mismatch reports expected and actual.
        WaitFor(() => Equals(expected, actual()));
        Assert.Equal(expected, actual());
    }

    MainWindow.Buddy FirstBuddy()
    {
        ListBox list = Field<ListBox>("BuddiesListBox");
        // Null when the list is empty, so Becomes(null, FirstBuddy) can wait for it to empty.
        return list.Items.Count > 0 ? (MainWindow.Buddy)list.Items[0] : null;
    }

    // The window on the Internet Connection view, signed in as "me" with a remembered password.
    void SignIn()
    {
        // These settings make the window sign in as "me" at start with the remembered password;
        // the Internet Setup view is the one that shows it.
        SaveSetting("gBuddyName", "me");
        SaveSetting("gPassword", "pw");
        SaveSetting("gRememberPassword", 1);
        Open();
        Field<ToolStripMenuItem>("InternetSetupMenuItem").PerformClick();
        Becomes(true, () => Field<bool>("signedIn"));
    }

    void FarSends(string message, int port)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(message);
        far.Send(bytes, bytes.Length, new IPEndPoint(own, port));
    }

    // The next datagram to far that starts so, the others skipped.
    string FarReceives(string start)
    {
        string found = null;
        WaitFor(() =>
        {
            // Reads queued datagrams only while Available > 0, so Receive never blocks the wait.
            // Datagrams that don't start with start are dropped, so a later call can't see them.
            for (IPEndPoint from = null; found == null && far.Available > 0;)
                found = Encoding.ASCII.GetString(far.Receive(ref from)) is string message && message.StartsWith(start) ? message : null;
            return found != null;
        });
        return found;
    }

    // Runs the window until it has shown a message, which is closed.
    void Told()
    {
        bool told = false;
        // Each 100 ms tick closes every open modal form and records that one was seen.
        Timer close = new Timer { Interval = 100 };
        close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { told = true; f.Close(); });
        close.Start();
        Becomes(true, () => told);
        // Stopped so it can't close dialogs opened by later steps.
        close.Stop();
    }

    [Fact]
    public void SignInSendsTheStatusAndIdleAndKeepsOnlyARememberedPassword()
    {
        AddAccount("me");
        SignIn();
        Assert.Equal("available", Status("me"));
        Assert.True(Field<TextBox>("PasswordTextBox").UseSystemPasswordChar);
        // Index 1 of the availability list reaches the server as "unavailable".
        Field<ComboBox>("availabilityComboBox").SelectedIndex = 1;
        Becomes("unavailable", () => Status("me"));

        Field<ComboBox>("availabilityComboBox").SelectedIndex = 0;
        // Runs the idle timer's handler directly by reflection, with null sender and args, instead
        // of waiting out the idle delay.
        typeof(MainWindow).GetMethod("idleDelayTimerEventHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(window, new object[] { null, null });
        Becomes("idle", () => Status("me"));
        // A played note counts as activity, so the status goes back to available.
        Append(input, "90 3C 64\n");
        Becomes("available", () => Status("me"));

        // With remember unchecked, the reopened window keeps the name but not the password, and
        // the server ends with no address for "me".
        Field<CheckBox>("rememberPasswordCheckbox").Checked = false;
        Reopen();
        Assert.Equal("me", Field<TextBox>("BuddyNameTextBox").Text);
        Assert.Equal("", Field<TextBox>("PasswordTextBox").Text);
        Becomes("offline", () => Status("me"));
    }

    [Fact]
    public void BuddyListShowsStatusesAndItsButtonsChangeIt()
    {
        AddAccount("me");
        AddAccount("far");
        AddAccount("near");
        SignIn();
        // far signs in straight to the server; the window learns its status only through its buddy
        // list.
        FarSends("BSSIGNIN far pw available", server.EndPoint.Port);
        // AccountDialog serves as the add-buddy dialog here; only its BuddyName is set.
        AnswerDialog<AccountDialog>(dialog => dialog.BuddyName = "far", () => Field<Button>("addBuddyButton").PerformClick());
        // The buddy's ToString gives its name, so this waits for name and status together.
        Becomes("far available", () => FirstBuddy() + " " + FirstBuddy()?.Status);
        FarSends("BSSIGNIN far pw unavailable", server.EndPoint.Port);
        Becomes("unavailable", () => FirstBuddy().Status);
        // BuddyImage picks the image by the buddy's status.
        Assert.Same(Field<System.Drawing.Image>("buddyUnavailableImage"), window.BuddyImage(FirstBuddy()));
        FarSends("BSSIGNIN far pw offline", server.EndPoint.Port);
        Becomes("offline", () => FirstBuddy().Status);

        Field<ListBox>("BuddiesListBox").SelectedIndex = 0;
        // Editing renames the selected buddy; its status follows the new account, offline since
        // "near" never signed in.
        AnswerDialog<AccountDialog>(dialog => dialog.BuddyName = "near", () => Field<Button>("editBuddyButton").PerformClick());
        Becomes("near offline", () => FirstBuddy() + " " + FirstBuddy()?.Status);
        Field<ListBox>("BuddiesListBox").SelectedIndex = 0;
        // Delete empties both the window's list and the buddy list the server keeps for "me".
        Field<Button>("deleteBuddyButton").PerformClick();
        Becomes(null, () => FirstBuddy());
        Assert.Empty(server.Accounts["me"].Buddies);
    }

    [Fact]
    public void ConnectingByBuddyNamePlaysNotesAcross()
    {
        AddAccount("me", "far");
        AddAccount("far", "me");
        SignIn();
        FarSends("BSSIGNIN far pw available", server.EndPoint.Port);
        Becomes("available", () => FirstBuddy()?.Status);
        Field<ListBox>("BuddiesListBox").SelectedIndex = 0;
        Field<Button>("StartStopConnectionButton").PerformClick();
        Assert.Equal("Stop", Field<Button>("StartStopConnectionButton").Text);
        // The server passes far a BSPEER naming "me", with the window's address escaped as the
        // server escapes it and its listening port; the window then sends IMHELLO straight to far.
        Assert.Equal("BSPEER me " + BuddyServer.Escape(own.ToString()) + " " + windowPort + " 1", FarReceives("BSPEER "));
        Assert.Equal("IMHELLO me", FarReceives("IMHELLO"));
        // far's IMWELCOME to the window's port completes the handshake.
        FarSends("IMWELCOME far", windowPort);
        Becomes(true, () => Module1.IsIMConnected());

        Append(input, "90 3C 64\n");
        // The note goes out as IMMIDI, a number, then the three bytes in hex.
        Assert.Matches("^IMMIDI [0-9]+ 903C64$", FarReceives("IMMIDI"));
        // The server hears "connected", and the auto-connect is remembered by buddy name rather
        // than IP.
        Becomes("connected", () => Status("me"));
        Assert.False(Settings.gAutoConnectViaIP);
        Assert.Equal("far", Settings.gAutoConnectName);
    }

    [Fact]
    public void ServerGivesThePublicAddressAndRouterMapsThePort()
    {
        AddAccount("me");
        SignIn();
        // The server reports the address it saw, here the local one, so the labels and Module1
        // both hold the own address and the window's port.
        string at = own + ":" + windowPort;
        Assert.Equal(at, Field<Label>("PublicIP").Text + ":" + Field<Label>("PublicPort").Text);
        Assert.Equal(at, Module1.NumberToIP((uint)Module1.myPublicIPAddress) + ":" + Module1.myPublicPort);

        // Checking port mapping fills the mapped labels; here they are expected to match the own
        // address and port.
        Field<CheckBox>("enablePortMappingCheckbox").Checked = true;
        Assert.Equal("Mapped Public IP Address: " + own, Field<Label>("UPnPMappedPublicIP").Text);
        Assert.Equal("Mapped Port Number: " + windowPort, Field<Label>("UPnPMappedPortNumber").Text);
    }

    [Fact]
    public void AtStartTheLastPeerIsReconnectedUntilCancelled()
    {
        // Saved auto-connect details make Open send IMHELLO to far's port at once and show
        // AutoConnectDialog.
        SaveSetting("gAutoConnect", 1);
        SaveSetting("gAutoConnectIP", own.ToString());
        SaveSetting("gAutoConnectPort", ((IPEndPoint)far.Client.LocalEndPoint).Port);
        Open();
        Assert.StartsWith("IMHELLO ", FarReceives("IMHELLO"));
        AutoConnectDialog dialog = Application.OpenForms.OfType<AutoConnectDialog>().Single();
        Assert.Equal(Module1.ConnectionTrying, Module1.gConnectionState);
        ((Button)dialog.AcceptButton).PerformClick();
        Assert.Equal(0, Module1.gConnectionState);
        Assert.True(dialog.IsDisposed);
    }

    [Fact]
    public void EditAfterARestartShowsAndKeepsTheAccountsDetailsFromTheServer()
    {
        AddAccount("me");
        server.Accounts["me"].Email = "me@example.com";
        // DisplayAs "1" appears in the dialog as DisplayFirstNameLastName true.
        server.Accounts["me"].DisplayAs = "1";
        SignIn();
        string shown = null;
        AnswerDialog<AccountDialog>(dialog =>
        {
            shown = dialog.Email + " " + dialog.DisplayFirstNameLastName;
            // Only the password changes; the email read from the server must come back unchanged.
            dialog.Password = "new";
        }, () => Field<ToolStripMenuItem>("editExistingAccountMenuItem").PerformClick());
        Assert.Equal("me@example.com True", shown);
        Becomes("new", () => server.Accounts["me"].Password);
        Assert.Equal("me@example.com", server.Accounts["me"].Email);
    }

    [Fact]
    public void AccountMenuItemsReachTheServerWhichRefusesATakenName()
    {
        AddAccount("far");
        Open();
        // Create New Account makes "me" on the server and signs in; DisplayFirstNameLastName true
        // is stored as "1".
        AnswerDialog<AccountDialog>(dialog =>
        {
            dialog.BuddyName = "me";
            dialog.Password = "secret";
            dialog.LastName = "Smith";
            dialog.Email = "me@example.com";
            dialog.DisplayFirstNameLastName = true;
        }, () => Field<ToolStripMenuItem>("createNewAccountMenuItem").PerformClick());
        Becomes(true, () => Field<bool>("signedIn"));
        Assert.Equal("Smith 1 secret", server.Accounts["me"].LastName + " " + server.Accounts["me"].DisplayAs + " " + server.Accounts["me"].Password);

        string shown = null;
        AnswerDialog<AccountDialog>(dialog =>
        {
            shown = dialog.LastName;
            // Renaming to the taken name "far" is refused with a message, and far's account keeps
            // its password.
            dialog.BuddyName = "far";
        }, () => Field<ToolStripMenuItem>("editExistingAccountMenuItem").PerformClick());
        Assert.Equal("Smith", shown);
        Told();
        Assert.Equal("pw", server.Accounts["far"].Password);

        // The first menu's items 3 and 4: Recover ... Password... and Send Log File...
        AnswerDialog<AccountDialog>(dialog => shown = dialog.Value, () => Field<ToolStripMenuItem>("internetMIDIToolStripMenuItem").DropDownItems[3].PerformClick());
        Assert.Equal("me@example.com", shown);
        Told();

        // A log over 2500 characters long; Module1.dwa points at an unmanaged ANSI copy of its
        // path so Send Log File reads it, and the server must store the whole text.
        string log = Path.Combine(tempFolder, "log.txt");
        File.WriteAllText(log, "Started.\n" + new string('x', 2500));
        Module1.dwa = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(log);
        Field<ToolStripMenuItem>("internetMIDIToolStripMenuItem").DropDownItems[4].PerformClick();
        Told();
        Module1.dwa = null;
        Assert.Equal(File.ReadAllText(log), server.Logs["me"]);
    }

    [Fact]
    public void AServerNameThatDoesNotResolveIsLoggedAndTheUserTold()
    {
        string log = Path.Combine(tempFolder, "log.txt");
        SaveSetting("gLogFile", log);
        // The .invalid top-level domain is reserved and never resolves, so the sign-in at start
        // fails on DNS.
        SaveSetting("gBuddyServer", "nosuchhost.invalid:1446");
        SaveSetting("gBuddyName", "me");
        SaveSetting("gPassword", "pw");
        SaveSetting("gRememberPassword", 1);
        // The sign-in at start is the first request.
        Assert.Single(CloseDialogsDuring(() => Open()));
        // The log line starts with a time, four digits and "DNS Error: ".
        Assert.Matches(@"\d\d:\d\d:\d\d \d{4}: DNS Error: ", File.ReadAllText(log));
    }
}

public class BuddyRulesTests
{
    [Fact]
    public void RequestsAndRepliesEncodeBothWays()
    {
        string request = Encoding.ASCII.GetString(Module1.EncodeRequest("BSSIGNIN", "John Smith", "", "50%"));
        // A space inside a field becomes %20 and % becomes %%; the empty field leaves two spaces
        // side by side.
        Assert.Equal("BSSIGNIN John%20Smith  50%%", request);
        // Splitting on single spaces and unescaping gives back all four fields, the empty one
        // included.
        Assert.Equal(new[] { "BSSIGNIN", "John Smith", "", "50%" }, request.Split(' ').Select(BuddyServer.Unescape));
        // A trailing space yields an empty last field.
        Assert.Equal(new[] { "BSOK", "a_b%", "" }, Module1.ParseReply("BSOK " + BuddyServer.Escape("a_b%") + " "));
    }

    [Fact]
    public void ReplyPortsRotateBelow65536()
    {
        // A maximum increment of 3 rotates through base, base+1 and base+2, then back: 1000, 1001,
        // 1002, 1000.
        Module1.SetMaxPortIncrement(3);
        Assert.True(Module1.IsPortIncrementEnabled());
        Assert.Equal(new[] { 1000, 1001, 1002, 1000 }, Enumerable.Range(0, 4).Select(i => Module1.GetOpenRouterReplySendPort(0, 1000)));
        Module1.SetMaxPortIncrement(3);
        // Near the top the rotation wraps from 65535 to 65534 rather than reaching 65536.
        Assert.Equal(new[] { 65534, 65535, 65534 }, Enumerable.Range(0, 3).Select(i => Module1.GetOpenRouterReplySendPort(0, 65534)));
        // A maximum of 1 turns rotation off, and the base port comes back unchanged.
        Module1.SetMaxPortIncrement(1);
        Assert.False(Module1.IsPortIncrementEnabled());
        Assert.Equal(1000, Module1.GetOpenRouterReplySendPort(0, 1000));
    }

    [Theory]
    [InlineData(StatusPrivacyValues.Available, 0, true, "idle")]
    [InlineData(StatusPrivacyValues.Unavailable, 0, true, "unavailable")]
    [InlineData(StatusPrivacyValues.Available, Module1.ConnectionTrying, true, "connecting")]
    [InlineData(StatusPrivacyValues.Unavailable, Module1.ConnectionConnected, false, "connected")]
    [InlineData(StatusPrivacyValues.Invisible, Module1.ConnectionConnected, false, "invisible")]
    public void StatusSentFollowsConnectionChoiceAndIdle(StatusPrivacyValues chosen, int state, bool idle, string status)
    {
        // Rows: idle shows only when available and not connecting; a trying state reads
        // "connecting" even while idle; connected reads "connected" unless the choice is
        // invisible.
        Assert.Equal(status, MainWindow.StatusWord(chosen, state, idle));
    }
}
