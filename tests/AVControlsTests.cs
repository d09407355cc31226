/*
 * Drives the main window's A/V controls end to end. Each test opens the window and makes it
 * connect to a UDP socket the test owns by sending it an IMHELLO datagram. It then turns A/V
 * Controls On and checks the call host's calls, its video and camera, and the default
 * communications microphone's mute, working the window's menu items and picture-box buttons. The
 * constructor picks a free listening port and saves it, with the MIDI input, before any test calls
 * Open, so the window starts with them. The second class checks the static rules behind alt-click
 * camera cycling, mic click and lock, and auto-mute, using plain inputs and outputs.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CoreAudioApi;
using InternetMIDI;
using SKYPE4COMLib;
using Xunit;

/// <summary>
/// The A/V controls, with the test as the connected peer (a socket on this machine's own address)
/// and the stand-ins of the call host and of the microphone.
/// </summary>
public class AVControlsTests : WindowTestBase
{
    readonly UdpClient peer;
    readonly int windowPort;
    /// <summary>
    /// The default capture endpoint for the communications role, read when the test instance is
    /// built; the tests compare its Mute with what the mic button and auto-mute do.
    /// </summary>
    readonly AudioEndpointVolume microphone = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eCapture, ERole.eCommunications).AudioEndpointVolume;

    public AVControlsTests()
    {
        UseMIDIFiles();
        // Port 0 lets the OS choose a free port on the address LocalIPAddress reports, so the
        // window sees hellos from the peer at that address.
        peer = new UdpClient(new IPEndPoint(Module1.NumberToIP(Module1.LocalIPAddress()), 0));
        // Binding a throwaway socket to port 0 and reading its port yields a free port number; the
        // socket is closed so the window can bind that port itself.
        UdpClient probe = new UdpClient(0);
        windowPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        probe.Close();
        // Saved before Open so the window reads it as its listening port.
        SaveSetting("gListeningPort", windowPort);
        SaveSetting("gMIDIInputDevice", WinMM.InputDeviceName);
        // Mute and Video start known, so each test's asserts begin from an open mic and video off.
        microphone.Mute = false;
        Skype.Video = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        peer.Close();
    }

    /// <summary>
    /// The window connected to the peer, with A/V Controls On; returns the call placed.
    /// </summary>
    Call OpenInCall()
    {
        Open();
        byte[] hello = Encoding.ASCII.GetBytes("IMHELLO Far%20Away");
        // Sent to the peer's own address at windowPort, which is the window's listening socket on
        // this machine; "%20" in the name is a space once decoded.
        peer.Send(hello, hello.Length, new IPEndPoint(((IPEndPoint)peer.Client.LocalEndPoint).Address, windowPort));
        // The A/V click below needs a connected peer to call, so this blocks until the window
        // reports the IM connection.
        WaitFor(() => Module1.IsIMConnected());
        Field<ToolStripMenuItem>("aVControlsOnMenuItem").PerformClick();
        // The newest call in the host's list is taken as the one the click placed.
        return Skype.Calls[Skype.Calls.Count - 1];
    }

    void Mouse(PictureBox button, string what)
    {
        // MouseLeave's handler takes plain EventArgs; the other events get one left-button click
        // at (5, 5).
        EventArgs e = what == "MouseLeave" ? EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        // Calls Control's protected On<event> method by reflection, which raises the event as a
        // real mouse action would, so the box's handlers swap its image.
        typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { e });
    }

    [Fact]
    public void AVControlsOnCallsTheConnectedPeerUntilEitherSideEndsTheCall()
    {
        Call call = OpenInCall();
        ToolStripMenuItem on = Field<ToolStripMenuItem>("aVControlsOnMenuItem");
        Assert.True(on.Checked);
        Assert.True(Skype.Attached);
        Assert.Equal("Far Away", call.PartnerHandle);
        Assert.Equal(TCallStatus.clsInProgress, call.Status);
        Assert.Equal("Video off", Field<PictureBox>("cameraPictureBox").Tag);

        // Clicking the checked item unchecks it and finishes the call, which leaves the camera
        // showing its inactive image.
        on.PerformClick();
        Assert.False(on.Checked);
        Assert.Equal(TCallStatus.clsFinished, call.Status);
        Assert.Same(Field<Image>("cameraButtonInactiveImage"), Field<PictureBox>("cameraPictureBox").Image);

        // On again calls again; the peer's host ending that call turns A/V off.
        on.PerformClick();
        Call again = Skype.Calls[Skype.Calls.Count - 1];
        Assert.NotSame(call, again);
        // Ending the call from the host's side is noticed by the window only later, so the uncheck
        // is awaited.
        again.Finish();
        WaitFor(() => !on.Checked);
        Assert.False(on.Checked);
        Assert.Equal("No mic", Field<PictureBox>("micPictureBox").Tag);
    }

    [Fact]
    public void CameraButtonTurnsVideoOnAndOffAndShowsItsPress()
    {
        OpenInCall();
        PictureBox camera = Field<PictureBox>("cameraPictureBox");
        // Press shows the off-pressed image; the release followed by a Click turns video on with
        // the first camera.
        Mouse(camera, "MouseDown");
        Assert.Same(Field<Image>("cameraButtonOffPressedImage"), camera.Image);
        Mouse(camera, "MouseUp");
        Click(camera);
        Assert.True(Skype.Video);
        Assert.Equal("Camera 1", Skype.VideoIn);
        Assert.Same(Field<Image>("camera1ActiveImage"), camera.Image);
        Mouse(camera, "MouseDown");
        Assert.Same(Field<Image>("camera1ActivePressedImage"), camera.Image);
        // Leaving while pressed restores the unpressed active image.
        Mouse(camera, "MouseLeave");
        Assert.Same(Field<Image>("camera1ActiveImage"), camera.Image);

        Click(camera);
        Assert.False(Skype.Video);
        Assert.Same(Field<Image>("cameraButtonOffImage"), camera.Image);
    }

    [Fact]
    public void MicButtonMutesAndOpensAndPlayingMutesItAfterTheAutoMuteDelay()
    {
        OpenInCall();
        PictureBox mic = Field<PictureBox>("micPictureBox");
        Assert.Same(Field<Image>("micButtonActiveImage"), mic.Image);
        Mouse(mic, "MouseDown");
        Assert.Same(Field<Image>("micButtonActivePressedImage"), mic.Image);
        Mouse(mic, "MouseUp");
        Click(mic);
        Assert.True(microphone.Mute);
        Assert.Same(Field<Image>("micButtonMutedImage"), mic.Image);
        Click(mic);
        Assert.False(microphone.Mute);

        // With auto-mute on and a delay of 1, a note-on (status 0x90, key 0x3C, velocity 0x64)
        // added to the MIDI input file counts as playing and mutes the mic.
        Settings.gAutoMuteMic = true;
        Settings.gAutoMuteDelay = 1;
        Append(input, "90 3C 64\n");
        WaitFor(() => microphone.Mute);
        Assert.True(microphone.Mute);
        Assert.Equal("Muted", mic.Tag);
    }

    [Fact]
    public void AVControlsDialogChoosesTheCameraAndAutoMuteAndKeepsThem()
    {
        Open();
        // The first action sets the dialog's controls while it is open; the second opens it from
        // the menu.
        AnswerDialog<AVControlsDialog>(dialog =>
        {
            ((ComboBox)dialog.Controls["cameraComboBox"]).SelectedIndex = 2;
            ((RadioButton)dialog.Controls["autoMuteRadio"]).Checked = true;
            ((NumericUpDown)dialog.Controls["autoMuteDelayUpDown"]).Value = 5;
        }, () => Field<ToolStripMenuItem>("aVControlsDialogMenuItem").PerformClick());
        // Index 2 in the camera list is the third camera.
        Assert.Equal("Camera 3", Skype.VideoIn);

        // Reopening shows the choices were saved and read back.
        Reopen();
        Assert.Equal("Camera 3", Settings.gCamera);
        Assert.True(Settings.gAutoMuteMic);
        Assert.Equal(5, Settings.gAutoMuteDelay);
    }

    [Fact]
    public void InternetLightsShowTheDiagnosticView()
    {
        Open();
        foreach (string light in new[] { "internetInLightPictureBox", "internetOutLightPictureBox" })
        {
            // Switching to the MIDI Setup view first means the click on the light is what brings
            // up the diagnostic panel.
            Field<ToolStripMenuItem>("MIDISetupMenuItem").PerformClick();
            Click(Field<PictureBox>(light));
            Assert.True(Field<Panel>("DiagnosticPanel").Visible);
        }
    }
}

public class AVControlsRulesTests
{
    [Theory]
    [InlineData(0, 3, 1)]
    [InlineData(2, 3, 0)]
    [InlineData(0, 1, 0)]
    [InlineData(0, 0, 0)]
    public void AltClickMovesToTheNextCameraWithinTheList(int index, int count, int next)
    {
        // Rows: 0 of 3 goes to 1, the last of 3 wraps to 0, a single camera stays at 0, and a
        // count of 0 gives 0.
        Assert.Equal(next, MainWindow.NextCameraIndex(index, count));
    }

    [Theory]
    [InlineData(false, false, false, true, false)]
    [InlineData(false, true, false, false, false)]
    [InlineData(false, false, true, true, false)]
    [InlineData(true, true, false, false, true)]
    [InlineData(true, false, false, false, true)]
    [InlineData(true, false, true, false, false)]
    public void ClickMutesOrOpensTheMicrophoneAndAltLocksItOpen(bool alt, bool muted, bool locked, bool mutedAfter, bool lockedAfter)
    {
        // Rows: a plain click toggles mute and clears the lock (muted true from open and locked).
        // An alt click on an unlocked mic opens and locks it, and on a locked one leaves it open
        // and unlocks it.
        MainWindow.MicClick(alt, ref muted, ref locked);
        Assert.Equal(mutedAfter, muted);
        Assert.Equal(lockedAfter, locked);
    }

    [Fact]
    public void AutoMuteMutesOnlyAnOpenUnlockedMicrophone()
    {
        // Only the first row, with just the first argument true, mutes; each of the other
        // arguments set blocks it.
        Assert.True(MainWindow.AutoMutes(true, false, false));
        Assert.False(MainWindow.AutoMutes(false, false, false));
        Assert.False(MainWindow.AutoMutes(true, true, false));
        Assert.False(MainWindow.AutoMutes(true, false, true));
    }
}
