/*
 * Sets up the main window of the Internet MIDI program. The constructor first claims a named mutex
 * so that only one copy can run. It then builds the controls and stores delegates for MIDI input
 * and network replies. It loads the window's images from the Graphics folder, creates the timers
 * whose Elapsed handlers do the periodic work, and starts a thread running MonitorDevices. A flag
 * tells the finally block whether to dispose the half-built form, which it does on the
 * second-instance exit and on any exception. The rest of the file is a static modal splash
 * routine, an exit routine, and accessors for the MIDI thru settings held in globalSettings.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;

namespace InternetMIDI
{
  public partial class MainWindow : Form
  {
    unsafe public MainWindow()
    {
      // Starts true and is cleared only as the last step of the try block. The finally block
      // therefore disposes the form for every path that does not finish the whole setup, including
      // an exception thrown by any image load or timer creation.
      bool disposing = true;

      try
      {
        orrp = null;

        // A named mutex is visible to every process in the same session, so a second launch opens
        // the same object. Creating it with initiallyOwned false means nothing is owned until
        // WaitOne succeeds.
        singleInstanceMutex = new Mutex(false, "INTERNET_MIDI_SINGLE_INSTANCE_MUTEX");
        // A timeout of 0 makes WaitOne return at once. It returns true if this process now owns
        // the mutex and false if another running instance holds it.
        if (!singleInstanceMutex.WaitOne(0, false))
        {
          singleInstanceMutex.Close();
          singleInstanceMutex = null;

          // disposing stays true, so the finally block disposes the form and the caller does not
          // show it.
          return;
        }

        IMThing1();

        // The menu items renamed below, BuildPortPopups and the controls read later (StaffPanel,
        // LateEventsLog, BuddiesListBox) all depend on the controls this call creates, so it must
        // come before them.
        InitializeComponent();

        InitializeRecordPlaybackController();

        internetMIDIHelpToolStripMenuItem.Text = "Internet MIDI Demo &Help";
        RegisterIMMenuItem.Text = "&Purchase Internet MIDI";

        // Casting the millisecond count to int in an unchecked context turns values above
        // int.MaxValue (about 24.8 days of milliseconds) into negative numbers. Code that
        // subtracts from launchTime must tolerate that wrap.
        launchTime = (int)timeGetTime();

        availabilityComboBoxInitialized = false;

        // Each delegate is kept in a field so it stays reachable for as long as the form does.
        // That matters if a receiver such as SetCallbackFunction calls it later from outside
        // managed code.
        handleIncomingMessageDelegate = new HandleIncomingMessageDelegate(HandleIncomingMessage);

        midiCallbackDelegate = new MIDICallbackDelegate(MIDIInputCallback);
        SetCallbackFunction(midiCallbackDelegate);

        midiCallbackOnMainWindowThreadDelegate = new MIDICallbackOnMainWindowThreadDelegate(MIDIInputCallbackOnMainWindowThread);

        publicIPAddressAndPortReplyDelegate = new PublicIPAddressAndPortReplyDelegate(PublicIPAddressAndPortReplyS);
        updateBuddyListStatusReplyDelegate = new UpdateBuddyListStatusReplyDelegate(UpdateBuddyListStatusReplyS);

        BuildPortPopups();

        // Image.FromFile resolves these relative paths against the process's current directory,
        // not the executable's folder. A missing file throws FileNotFoundException. GDI+ also
        // keeps each file open until its Image is disposed.
        downArrowActiveImage = Image.FromFile("Graphics/MIDIActivity/DownArrow-active.png");
        downArrowInactiveImage = Image.FromFile("Graphics/MIDIActivity/DownArrow-inactive.png");
        downArrowInactivePressedImage = Image.FromFile("Graphics/MIDIActivity/DownArrow-inactive-pressed.png");
        downArrowPressedImage = Image.FromFile("Graphics/MIDIActivity/DownArrow-pressed.png");

        upArrowActiveImage = Image.FromFile("Graphics/MIDIActivity/UpArrow-active.png");
        upArrowInactiveImage = Image.FromFile("Graphics/MIDIActivity/UpArrow-inactive.png");
        upArrowInactivePressedImage = Image.FromFile("Graphics/MIDIActivity/UpArrow-inactive-pressed.png");
        upArrowPressedImage = Image.FromFile("Graphics/MIDIActivity/UpArrow-pressed.png");

        // With SynchronizingObject set to the form, Elapsed is marshalled through the form's
        // ISynchronizeInvoke onto the UI thread, so the handler can touch controls. Timers created
        // without one, such as onlineStatusLightTimer and autoMuteMicTimer, raise Elapsed on a
        // thread-pool thread.
        channelLightTimer = new System.Timers.Timer(50);
        channelLightTimer.Elapsed += new ElapsedEventHandler(channelLightTimerEventHandler);
        channelLightTimer.SynchronizingObject = this;

        internetInLightTimer = new System.Timers.Timer(50);
        internetInLightTimer.Elapsed += new ElapsedEventHandler(internetInLightTimerEventHandler);
        internetInLightTimer.SynchronizingObject = this;

        internetOutLightTimer = new System.Timers.Timer(50);
        internetOutLightTimer.Elapsed += new ElapsedEventHandler(internetOutLightTimerEventHandler);
        internetOutLightTimer.SynchronizingObject = this;

        onlineStatusLightTimer = new System.Timers.Timer(250);
        onlineStatusLightTimer.Elapsed += new ElapsedEventHandler(onlineStatusLightTimerEventHandler);

        // 30000 ms is 30 seconds. Its Elapsed is marshalled to the thread that owns LateEventsLog
        // rather than to the form.
        connectionLikelyDroppedTimer = new System.Timers.Timer(30000);
        connectionLikelyDroppedTimer.Elapsed += new ElapsedEventHandler(connectionLikelyDroppedTimerEventHander);
        connectionLikelyDroppedTimer.SynchronizingObject = LateEventsLog;

        // No interval is given, so the System.Timers.Timer default of 100 ms applies until one is
        // set. The same holds for playMIDIEventsTimer and autoMuteMicTimer.
        pingTimer = new System.Timers.Timer();
        pingTimer.SynchronizingObject = this;
        pingTimer.Elapsed += new ElapsedEventHandler(pingTimerEventHandler);

        udpServerPingTimer = new System.Timers.Timer();
        udpServerPingTimer.SynchronizingObject = this;
        udpServerPingTimer.Interval = 20000;
        udpServerPingTimer.Elapsed += new ElapsedEventHandler(udpServerPingTimerEventHandler);
        // This timer and buddyListUpdateTimer are the only ones started here; the others stay
        // disabled, as a new System.Timers.Timer does, until something enables them. 20000 ms is
        // 20 seconds.
        udpServerPingTimer.Start();

        // openRouterReplyTimer and delayedActionTimer are configured but not created here, so they
        // must already hold instances when this runs. A null would throw, and the finally block
        // would then dispose the form.
        openRouterReplyTimer.SynchronizingObject = this;
        openRouterReplyTimer.AutoReset = true;
        openRouterReplyTimer.Elapsed += new ElapsedEventHandler(openRouterReplyTimerEventHandler);

        // With AutoReset false, each Start fires Elapsed once and then stops.
        delayedActionTimer.AutoReset = false;
        delayedActionTimer.SynchronizingObject = this;
        delayedActionTimer.Elapsed += new ElapsedEventHandler(delayedActionTimerEventHandler);

        // 300000 ms is five minutes between updates. Elapsed is marshalled through BuddiesListBox.
        buddyListUpdateTimer = new System.Timers.Timer(300000);
        buddyListUpdateTimer.SynchronizingObject = BuddiesListBox;
        buddyListUpdateTimer.Elapsed += new ElapsedEventHandler(buddyListUpdateTimerEventHandler);
        buddyListUpdateTimer.Start();

        playMIDIEventsTimer = new System.Timers.Timer();
        playMIDIEventsTimer.Elapsed += new ElapsedEventHandler(playMIDIEventsTimerEventHandler);
        playMIDIEventsTimer.AutoReset = false;
        playMIDIEventsTimer.SynchronizingObject = this;

        // A 4 ms interval is requested, but how often Elapsed actually fires is limited by the
        // system timer resolution.
        rightPedalMotionTimer = new System.Timers.Timer(4);
        rightPedalMotionTimer.SynchronizingObject = this;
        rightPedalMotionTimer.Elapsed += new ElapsedEventHandler(rightPedalTimerEventHandler);
        rightPedalMotionTimer.Enabled = false;

        leftPedalMotionTimer = new System.Timers.Timer(4);
        leftPedalMotionTimer.SynchronizingObject = this;
        leftPedalMotionTimer.Elapsed += new ElapsedEventHandler(leftPedalTimerEventHandler);
        leftPedalMotionTimer.Enabled = false;

        sessionTimer = new System.Timers.Timer(1000);
        sessionTimer.Elapsed += new ElapsedEventHandler(sessionTimerEventHandler);
        sessionTimer.SynchronizingObject = this;
        sessionTimer.Enabled = false;

        autoMuteMicTimer = new System.Timers.Timer();
        autoMuteMicTimer.Elapsed += new ElapsedEventHandler(autoMuteMicTimerEventHandler);
        autoMuteMicTimer.AutoReset = false;

        portUpdateTimer = new System.Timers.Timer(750);
        portUpdateTimer.Elapsed += new ElapsedEventHandler(portUpdateTimerEventHandler);
        portUpdateTimer.SynchronizingObject = this;

        // The Timer constructor throws ArgumentException if gPiggybackIdleDelay is zero, negative
        // or above int.MaxValue. That would end construction and dispose the form.
        idleDelayTimer = new System.Timers.Timer(gPiggybackIdleDelay);
        idleDelayTimer.Elapsed += new ElapsedEventHandler(idleDelayTimerEventHandler);
        idleDelayTimer.SynchronizingObject = this;
        idleDelayTimer.AutoReset = true;

        // 900000 ms is 15 minutes.
        demoTimer = new System.Timers.Timer(900000);
        demoTimer.Elapsed += new ElapsedEventHandler(demoTimerEventHandler);
        demoTimer.SynchronizingObject = this;

        remotebasetime = 0;
        localbasetime = 0;

        metersImage = Image.FromFile("Graphics/Keyboard/Meters.png");
        leftPedalImage = Image.FromFile("Graphics/Keyboard/LeftPedal.png");
        middlePedalImage = Image.FromFile("Graphics/Keyboard/MiddlePedal.png");
        rightPedalImage = Image.FromFile("Graphics/Keyboard/RightPedal.png");

        buddyAvailableImage = Image.FromFile("Graphics/ListIcons/Available.png");
        buddyUnavailableImage = Image.FromFile("Graphics/ListIcons/Unavailable.png");
        buddyOfflineImage = Image.FromFile("Graphics/ListIcons/OffLine.png");
        buddyInvisibleImage = Image.FromFile("Graphics/ListIcons/Invisible.png");
        buddyConnectedImage = Image.FromFile("Graphics/ListIcons/Connected.png");
        buddyConnectingImage = Image.FromFile("Graphics/ListIcons/Connecting.png");
        buddyIdleImage = Image.FromFile("Graphics/ListIcons/Idle.png");
        KeyboardImage = Image.FromFile("Graphics/Keyboard/Keyboard.png");
        KeyboardNoMetersImage = Image.FromFile("Graphics/Keyboard/KeyboardNoMeters.png");

        connectionStatusActiveImage = Image.FromFile("Graphics/ConnectionStatus/ConnectionStatus-Active.png");
        connectionStatusDefaultImage = Image.FromFile("Graphics/ConnectionStatus/ConnectionStatus-Default.png");
        connectionStatusTryingImage = Image.FromFile("Graphics/ConnectionStatus/ConnectionStatus-Trying.png");
        connectionStatusNoneImage = Image.FromFile("Graphics/ConnectionStatus/ConnectionStatus-none.png");
        connectionStatusSolidYellowImage = Image.FromFile("Graphics/ConnectionStatus/ConnectionStatus-SolidYellow.png");

        cameraButtonActiveImage = Image.FromFile("Graphics/AVControls/camera-active.png");
        cameraButtonActivePressedImage = Image.FromFile("Graphics/AVControls/camera-active-press.png");
        cameraButtonOffImage = Image.FromFile("Graphics/AVControls/camera-off.png");
        cameraButtonOffPressedImage = Image.FromFile("Graphics/AVControls/camera-off-press.png");
        cameraButtonInactiveImage = Image.FromFile("Graphics/AVControls/camera-inactive.png");

        camera1ActiveImage = Image.FromFile("Graphics/AVControls/camera1-active.png");
        camera2ActiveImage = Image.FromFile("Graphics/AVControls/camera2-active.png");
        camera3ActiveImage = Image.FromFile("Graphics/AVControls/camera3-active.png");
        camera4ActiveImage = Image.FromFile("Graphics/AVControls/camera4-active.png");
        camera5ActiveImage = Image.FromFile("Graphics/AVControls/camera5-active.png");
        camera6ActiveImage = Image.FromFile("Graphics/AVControls/camera6-active.png");
        camera7ActiveImage = Image.FromFile("Graphics/AVControls/camera7-active.png");
        camera8ActiveImage = Image.FromFile("Graphics/AVControls/camera8-active.png");
        camera9ActiveImage = Image.FromFile("Graphics/AVControls/camera9-active.png");

        camera1ActivePressedImage = Image.FromFile("Graphics/AVControls/camera1-active-press.png");
        camera2ActivePressedImage = Image.FromFile("Graphics/AVControls/camera2-active-press.png");
        camera3ActivePressedImage = Image.FromFile("Graphics/AVControls/camera3-active-press.png");
        camera4ActivePressedImage = Image.FromFile("Graphics/AVControls/camera4-active-press.png");
        camera5ActivePressedImage = Image.FromFile("Graphics/AVControls/camera5-active-press.png");
        camera6ActivePressedImage = Image.FromFile("Graphics/AVControls/camera6-active-press.png");
        camera7ActivePressedImage = Image.FromFile("Graphics/AVControls/camera7-active-press.png");
        camera8ActivePressedImage = Image.FromFile("Graphics/AVControls/camera8-active-press.png");
        camera9ActivePressedImage = Image.FromFile("Graphics/AVControls/camera9-active-press.png");

        micButtonActiveImage = Image.FromFile("Graphics/AVControls/microphone-active.png");
        micButtonActivePressedImage = Image.FromFile("Graphics/AVControls/microphone-active-press.png");
        micButtonMutedImage = Image.FromFile("Graphics/AVControls/microphone-muted.png");
        micButtonMutedPressedImage = Image.FromFile("Graphics/AVControls/microphone-muted-press.png");
        micButtonInactiveImage = Image.FromFile("Graphics/AVControls/microphone-inactive.png");
        micButtonLockedImage = Image.FromFile("Graphics/AVControls/microphone-locked.png");
        micButtonLockedPressedImage = Image.FromFile("Graphics/AVControls/microphone-locked-press.png");

        inFullScreen = false;

        // clickedNote, lastPedalDex and ignoredMessages start at -1 rather than 0.
        clickedNote = -1;
        lastPedalDex = -1;
        roundDelay = true;
        ignoredMessages = -1;
        MIDISetupButtonPressed = false;
        InternetSetupButtonPressed = false;
        DiagnosticButtonPressed = false;
        PerformButtonPressed = false;
        ClassroomMaestroButtonPressed = false;
        sendMIDIButtonPressed = false;
        receiveMIDIButtonPressed = false;
        currentCameraIndex = 0;
        avControlsDialog = null;
        internetInLightLevel = 0;
        internetOutLightLevel = 0;

        sOldBuddyName = null;
        sOldPassword = null;
        sOldFirstName = null;
        sOldLastName = null;
        sOldEmail = null;
        sOldDisplayFirstNameLastName = false;
        sOldIPAvailableToAll = false;
        sShowPassword = false;
        demoTimeUp = false;

        connectedCameras = new List<string>();

        // The panel takes the form's background colour before CMStaff receives it along with this
        // form.
        StaffPanel.BackColor = this.BackColor;

        cmStaff = new CMStaff(StaffPanel, this);

        errorMessageDialog = null;

        thStart = new ThreadStart(MonitorDevices);
        // A new Thread is a foreground thread by default, so while MonitorDevices is still running
        // it keeps the process alive after the window closes.
        th = new Thread(thStart);
        th.Start();

        // Reached only when every step above has succeeded, so the finally block leaves the form
        // intact.
        disposing = false;
      }
      finally
      {
        // base.Dispose(true) calls Form's Dispose(bool) directly. Any override of Dispose(bool) in
        // MainWindow is not run on this path.
        if (disposing)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Blocks the calling thread until the about box is closed. With ControlBox false the box has
    /// no title-bar close, minimise or maximise buttons.
    /// </summary>
    public static void DoSplash()
    {
      try
      {
        AboutBox about = new AboutBox();
        about.ControlBox = false;
        about.ShowDialog();
      }
      catch (ThreadAbortException tae)
      {
        // If this thread is aborted while the box is shown, the abort lands here. Without
        // ResetAbort, ThreadAbortException would be raised again at the end of the catch block.
        // With it, the method returns normally and the thread carries on.
        Console.WriteLine("Thread - caught ThreadAbortException - resetting.");
        Console.WriteLine("Exception message: {0}", tae.Message);
        Thread.ResetAbort();
      }
    }

    protected void ExitTheProgram()
    {
      // All exit work is delegated to IMThing2.
      IMThing2();
    }

    public bool GetGMIDIThru()
    {
      return globalSettings.gMIDIThru;
    }

    /// <summary>
    /// The value is stored as given, with no check.
    /// </summary>
    public void SetGMIDIThru(bool value)
    {
      globalSettings.gMIDIThru = value;
    }

    public int GetGMIDIThruChannel()
    {
      return globalSettings.gMIDIThruChannel;
    }

    /// <summary>
    /// Any int is stored as given. No range check is made against the MIDI channel numbers.
    /// </summary>
    public void SetGMIDIThruChannel(int value)
    {
      globalSettings.gMIDIThruChannel = value;
    }
  }
}
