using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

/// <summary>
/// The direct-IP connection, with the test as the other copy: a socket on this machine's own
/// address, on another port.
/// </summary>
public class ConnectionTests : WindowTestBase
{
    readonly int windowPort;
    readonly UdpClient peer;
    readonly IPEndPoint peerEndPoint;

    public ConnectionTests()
    {
        UseMIDIFiles();
        // The peer binds to the address the program reports as its own; port 0 lets the system
        // choose, and the chosen endpoint is read back as peerEndPoint.
        IPAddress own = Module1.NumberToIP(Module1.LocalIPAddress());
        peer = new UdpClient(new IPEndPoint(own, 0));
        // A Receive that finds no datagram gives up after five seconds with a SocketException
        // rather than hanging the test.
        peer.Client.ReceiveTimeout = 5000;
        peerEndPoint = (IPEndPoint)peer.Client.LocalEndPoint;
        // Saved as gListeningPort before Open, so the window's socket takes this port, and Send
        // addresses it.
        windowPort = FreePort();
        SaveSetting("gListeningPort", windowPort);
        SaveSetting("gMIDIInputDevice", WinMM.InputDeviceName);
        SaveSetting("gMIDIOutputDevice", WinMM.OutputDeviceName);
    }

    public override void Dispose()
    {
        // The base disconnects and disposes the window while the peer socket is still open; the
        // peer is closed only afterwards.
        base.Dispose();
        peer.Close();
    }

    static int FreePort()
    {
        // Port 0 makes the system pick a free port, which is read and then released for the window
        // to take.
        UdpClient probe = new UdpClient(0);
        int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        probe.Close();
        return port;
    }

    /// <summary>
    /// Non-ping messages kept in arrival order, so a message that comes in during one wait is
    /// returned by a later Receive.
    /// </summary>
    readonly System.Collections.Generic.Queue<string> received = new System.Collections.Generic.Queue<string>();

    /// <summary>
    /// Answers the window's pings like a copy of the program, and keeps its other messages.
    /// </summary>
    bool AnswerPings()
    {
        // Available counts the bytes waiting, so the loop drains every datagram without blocking
        // and returns true once anything other than a ping is queued, which ends a WaitFor.
        while (peer.Available > 0)
        {
            IPEndPoint from = null;
            string message = Encoding.ASCII.GetString(peer.Receive(ref from));
            // "IMPING 123" becomes "IMECHO 123": Substring(6) keeps the space and everything after
            // it.
            if (message.StartsWith("IMPING "))
                Send("IMECHO" + message.Substring(6));
            else
                received.Enqueue(message);
        }
        return received.Count > 0;
    }

    /// <summary>
    /// The next message from the window other than a ping.
    /// </summary>
    string Receive()
    {
        // WaitFor gives up after about five seconds; Receive then returns null, so the caller's
        // assertion fails instead of Dequeue throwing.
        WaitFor(AnswerPings);
        return received.Count > 0 ? received.Dequeue() : null;
    }

    void Send(string message)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(message);
        // Sent from the peer's own socket, so the window sees the same address and port it was
        // given in its list.
        peer.Send(bytes, bytes.Length, new IPEndPoint(peerEndPoint.Address, windowPort));
    }

    /// <summary>
    /// The window on the Internet Connection view, on the IP Addresses tab.
    /// </summary>
    void OpenInternetView()
    {
        Open();
        Field<ToolStripMenuItem>("InternetSetupMenuItem").PerformClick();
        Field<TabControl>("BuddyListTabControl").SelectedIndex = 1;
    }

    void Connect()
    {
        OpenInternetView();
        // Emptied so the peer's address is the only entry when the connection starts.
        Settings.gIPAddresses = "";
        // The click shows the dialog modally; AnswerDialog's timer fills in the peer's address and
        // port and closes it with OK.
        AnswerDialog<IPAddressDialog>(dialog =>
        {
            dialog.Controls["IPTextBox"].Text = peerEndPoint.Address.ToString();
            dialog.Controls["PortTextBox"].Text = peerEndPoint.Port.ToString();
        }, () => Field<Button>("addBuddyButton").PerformClick());
        // Starting sends IMHELLO to the listed peer; the reply carries a %20-encoded name, which
        // the window shows decoded as "Far Away".
        Field<Button>("StartStopConnectionButton").PerformClick();
        Assert.StartsWith("IMHELLO ", Receive());
        Send("IMWELCOME Far%20Away");
        WaitFor(() => Module1.IsIMConnected());
        Assert.True(Module1.IsIMConnected());
    }

    [Fact]
    public void ConnectedCopiesExchangeMIDIAndStopEndsTheConnection()
    {
        Connect();
        Assert.Equal("Disconnect", Field<Button>("StartStopConnectionButton").Text);
        Assert.StartsWith("Far Away (" + peerEndPoint.Address + ":" + peerEndPoint.Port + ")", Field<Label>("dataReceivedFromLabel").Text);

        Append(input, "90 3C 64\n");
        string sent = Receive();
        Assert.Matches("^IMMIDI [0-9]+ 903C64$", sent);
        // The delay labels read "--- ms" until pings have been echoed, so pings are answered
        // inside the condition.
        WaitFor(() =>
        {
            AnswerPings();
            return Field<Label>("CurrentDelayText").Text != "--- ms";
        });
        Assert.EndsWith(" ms", Field<Label>("MaxDelayText").Text);
        Assert.NotEqual("--- ms", Field<Label>("MaxDelayText").Text);

        // The peer's note is played at its time plus the delay, with its velocity scaled.
        Field<EConTech.Windows.MACUI.MACTrackBar>("ScaleVelocitiesSlider").Value = 50;
        // The test expects velocity 0x64 (100) to arrive as 0x32 (50) with the slider at 50, both
        // in the output and as the remote key's recorded velocity.
        Send("IMMIDI 1000 913C64");
        WaitFor(() => File.Exists(output) && File.ReadAllText(output).Contains("91 3C 32"));
        Assert.Contains("91 3C 32", File.ReadAllText(output));
        Assert.Equal(0x32, Module1.remoteDownKeys[0x3C]);

        // While connected the button reads "Disconnect"; pressing it sends IMBYE and turns it back
        // into "Connect".
        Field<Button>("StartStopConnectionButton").PerformClick();
        Assert.Equal("IMBYE", Receive());
        Assert.False(Module1.IsIMConnected());
        Assert.Equal("Connect", Field<Button>("StartStopConnectionButton").Text);
    }

    [Fact]
    public void ACopyRefusesWhatItDidNotStartUnlessAllowed()
    {
        Open();
        Field<CheckBox>("allowIPConnectionsCheckBox").Checked = false;
        // The window only listens here; an unasked IMHELLO is refused while the checkbox is clear,
        // then welcomed once it is checked.
        Send("IMHELLO Stranger");
        Assert.Equal("IMREFUSE", Receive());
        Assert.False(Module1.IsIMConnected());

        Field<CheckBox>("allowIPConnectionsCheckBox").Checked = true;
        Send("IMHELLO Friend");
        Assert.StartsWith("IMWELCOME ", Receive());
        Assert.True(Module1.IsIMConnected());
        // Dialogs the disconnect may show are closed so the test is not left waiting on a modal
        // form.
        CloseDialogsDuring(() => Module1.Disconnect(MainWindow.DisconnectByUser));
    }

    [Fact]
    public void TheDemoEndsEachSessionAndTellsTheUser()
    {
        Connect();
        // The private timer handler is called directly with a null sender and null arguments,
        // without waiting for the demo timer; exactly one dialog is expected.
        System.Reflection.MethodInfo demoTimeUp = typeof(MainWindow).GetMethod("demoTimerEventHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        var told = CloseDialogsDuring(() => demoTimeUp.Invoke(window, new object[] { null, null }));
        Assert.Equal("IMBYE", Receive());
        Assert.False(Module1.IsIMConnected());
        Assert.True(Field<bool>("demoTimeUp"));
        Assert.Single(told);
    }

    [Fact]
    public void AddressListKeepsTheLatestFirstAndTheDelayControlsStayInStep()
    {
        OpenInternetView();
        Settings.gIPAddresses = "";
        // Addresses given without a port appear with 1445, and the latest added goes to the top.
        foreach (string address in new[] { "192.0.2.10", "192.0.2.11" })
            AnswerDialog<IPAddressDialog>(dialog => dialog.Controls["IPTextBox"].Text = address,
                () => Field<Button>("addBuddyButton").PerformClick());
        ListBox list = Field<ListBox>("IPAddressesListBox");
        Assert.Equal(new object[] { "192.0.2.11:1445", "192.0.2.10:1445" }, list.Items.Cast<object>().ToArray());
        // Index 0 is the latest address, so deleting it leaves the earlier one.
        list.SelectedIndex = 0;
        Field<Button>("deleteBuddyButton").PerformClick();
        Assert.Equal(new object[] { "192.0.2.10:1445" }, list.Items.Cast<object>().ToArray());

        // The test expects the arrows and the slider to follow each other: 250 stays 250, while
        // 333 on the slider shows as 330 in both the label and the arrows.
        Field<NumericUpDown>("delayUpDownButton").Value = 250;
        Assert.Equal(250, Field<EConTech.Windows.MACUI.MACTrackBar>("DelaySlider").Value);
        Assert.Equal("250 ms", Field<Label>("DelayText").Text);
        Field<EConTech.Windows.MACUI.MACTrackBar>("DelaySlider").Value = 333;
        Assert.Equal("330 ms", Field<Label>("DelayText").Text);
        Assert.Equal(330, Field<NumericUpDown>("delayUpDownButton").Value);

        // Reopen quits through File > Exit, which saves the settings the new window reads back.
        Reopen();
        Assert.Equal(new object[] { "192.0.2.10:1445" }, Field<ListBox>("IPAddressesListBox").Items.Cast<object>().ToArray());
        Assert.Equal("330 ms", Field<Label>("DelayText").Text);
        Assert.Equal(windowPort.ToString(), Field<Label>("LocalPort").Text);
    }

    [Fact]
    public void AOneMillisecondStepOfTheArrowsIsTakenAsItIs()
    {
        Open();
        NumericUpDown arrows = Field<NumericUpDown>("delayUpDownButton");
        // Unlike the slider's 333 becoming 330, one step of the arrows from 100 is kept as 101,
        // including in the window's delay field.
        arrows.Value = 100;
        arrows.UpButton();
        Assert.Equal(101, arrows.Value);
        Assert.Equal("101 ms", Field<Label>("DelayText").Text);
        Assert.Equal(101, Field<int>("delay"));
    }

    [Fact]
    public void TheSavedBufferAndLateNoteChoicesComeBack()
    {
        // Saved before Open so the window starts with manual buffering and the second late-note
        // choice.
        SaveSetting("gDelayAuto", 0);
        SaveSetting("gLateAdjust", 1);
        Open();
        Assert.True(Field<RadioButton>("SetBufferManualRadio").Checked);
        Assert.True(Field<RadioButton>("AdjustForSlightlyRadio").Checked);
        Assert.False(Settings.gDelayAuto);
        Assert.Equal(1, Settings.gLateAdjust);
    }

    [Fact]
    public void ADatagramThatCannotGoIsDroppedAndTheAttemptGoesOn()
    {
        OpenInternetView();
        // A broadcast address cannot be sent to without asking: the send fails here, and nothing leaves.
        AnswerDialog<IPAddressDialog>(dialog => dialog.Controls["IPTextBox"].Text = "255.255.255.255",
            () => Field<Button>("addBuddyButton").PerformClick());
        // The send to the broadcast address fails, yet the test expects the button to read "Stop",
        // with the attempt still running.
        Field<Button>("StartStopConnectionButton").PerformClick();
        Assert.Equal("Stop", Field<Button>("StartStopConnectionButton").Text);
    }

    [Fact]
    public void APortThatCannotBeOpenedLeavesTheCopyListeningWhereItWas()
    {
        OpenInternetView();
        TextBox portBox = Field<TextBox>("PortNumberTextBox");
        // Another program's socket, which does not share its port (Mono's sockets would).
        using (Socket holder = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
            // With ReuseAddress off, the window cannot bind the same port.
            holder.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            holder.Bind(new IPEndPoint(IPAddress.Any, 0));
            portBox.Text = ((IPEndPoint)holder.LocalEndPoint).Port.ToString();
            // OnKeyPress is protected, so Enter is delivered through reflection; the failed bind
            // is expected to show exactly one dialog.
            var told = CloseDialogsDuring(() => typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(portBox, new object[] { new KeyPressEventArgs('\r') }));
            Assert.Single(told);
        }
        // The window keeps its old port and still answers a hello sent there.
        Assert.Equal(windowPort.ToString(), Field<Label>("LocalPort").Text);
        Send("IMHELLO Friend");
        Assert.StartsWith("IMWELCOME ", Receive());
    }

    [Fact]
    public void AConnectionByAddressIsKeptForAutoConnectByAddress()
    {
        Connect();
        // Connecting by address also stores the peer's address and port as the auto-connect
        // target.
        Assert.True(Settings.gAutoConnectViaIP);
        Assert.Equal(peerEndPoint.Address + ":" + peerEndPoint.Port, Settings.gAutoConnectIP + ":" + Settings.gAutoConnectPort);
    }

    [Fact]
    public void QuittingWhileConnectedSaysGoodbye()
    {
        Connect();
        Field<ToolStripMenuItem>("quitMenuItem").PerformClick();
        Assert.Equal("IMBYE", Receive());
    }

    [Fact]
    public void TestScaleGoesToThePeerAndAlsoHereWhenAsked()
    {
        Connect();
        // With local play on, the scale goes both to the peer and to the output file.
        Field<CheckBox>("alsoPlayLocallyCheckBox").Checked = true;
        Field<Button>("sendTestScaleButton").PerformClick();
        // 16 messages are expected, beginning with Note On 3C 64 and ending with Note Off 48 00,
        // and the output file gets 16 lines.
        string[] notes = Enumerable.Range(0, 16).Select(i => Receive()).ToArray();
        Assert.Matches("^IMMIDI [0-9]+ 903C64$", notes[0]);
        Assert.Matches("^IMMIDI [0-9]+ 804800$", notes[15]);
        WaitFor(() => File.Exists(output) && File.ReadAllLines(output).Length == 16);
        Assert.Equal("90 3C 64", File.ReadAllLines(output)[0]);
    }
}
