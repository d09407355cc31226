/*
 * Holds the state of the program's main Windows Forms window: the controls for its MIDI setup,
 * internet setup and diagnostic panels, its menus, and the images those controls switch between.
 * The class is declared unsafe so it can keep raw pointers to native objects such as a MIDI file,
 * a file player, an event dispatcher and a record/playback controller, none of which the garbage
 * collector tracks. Delegate fields are bound at construction to static methods for MIDI
 * callbacks, message handling, playback and network replies. Static System.Timers.Timer fields
 * cover lights, pedals, pings, playback and session time. UDP endpoints, auto-connect settings,
 * button-press flags and saved account values make up the connection and UI state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Security;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using CoreAudioApi;

namespace InternetMIDI
{
	public unsafe partial class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public thread and the ThreadStart delegate it is built from; the thread runs the
		/// delegate's method only after Start is called, and starting the same Thread twice throws.
		/// </summary>
		public Thread th;
		public ThreadStart thStart;
		/// <summary>
		/// Raw pointer to a native window object; C# only allows pointers to unmanaged types, so
		/// the memory behind it is neither tracked nor freed by the garbage collector and must stay
		/// valid for as long as this field is read.
		/// </summary>
		unsafe private wxWindow *m_mainWxWin;

		// windows forms elements
		private PictureBox WindowFrameUpperLeft;
		private PictureBox WindowFrameUpperRight;
		private PictureBox WindowFrameLowerLeft;
		private PictureBox KeyboardPictureBox;
		private PictureBox WindowFrameLeft;
		private PictureBox WindowFrameRight;
		private PictureBox WindowFrameBottom;
		private PictureBox WindowFrameLowerRight;
		private ImageList MIDISetupButtonImageList;
		private ImageList InternetSetupButtonImageList;
		private ImageList DiagnosticButtonImageList;
		private ImageList PerformButtonImageList;
		private TableLayoutPanel tableLayoutPanel17;
		private CheckBox checkBox2;
		private TableLayoutPanel tableLayoutPanel18;
		private Button button3;
		private Button button4;
		private ListBox listBox2;
		private TableLayoutPanel tableLayoutPanel19;
		private CheckBox checkBox3;
		private TableLayoutPanel tableLayoutPanel20;
		private Button button5;
		private Button button6;
		private ListBox listBox3;
		private Panel InternetSetupPanel;
		private Panel panel4;
		private TableLayoutPanel tableLayoutPanel8;
		private RadioButton DontAdjustRadio;
		private RadioButton AdjustForSlightlyRadio;
		private RadioButton AdjustForAllRadio;
		private Label label16;
		private Panel panel3;
		private RadioButton SetBufferManualRadio;
		private RadioButton SetBufferAutoRadio;
		private TableLayoutPanel tableLayoutPanel7;
		private Label MinDelayText;
		private Label MaxDelayText;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label CurrentDelayText;
		private Button UseDefaultPortButton;
		private Label dataHasBeenReceivedFromLabel;
		private TextBox PortNumberTextBox;
		private Label label10;
		private Label LocalIP;
		private Label PublicIP;
		private Label label9;
		private Label label8;
		private CheckBox enablePortMappingCheckbox;
		private Label UPnPMappedPublicIP;
		private Label UPnPMappedPortNumber;
		private PictureBox MainPanelTop;
		private PictureBox MainPanelRight;
		private PictureBox MainContainerBottom;
		private PictureBox MainPanelLeft;
		private PictureBox MainPanelUpperLeft;
		private PictureBox MainPanelLowerLeft;
		private PictureBox MainPanelUpperRight;
		private PictureBox MainPanelLowerRight;
		private Panel DiagnosticPanel;
		private TableLayoutPanel tableLayoutPanel9;
		private TableLayoutPanel tableLayoutPanel21;
		private CheckBox LateEventsCheck;
		private TableLayoutPanel tableLayoutPanel22;
		private Button SaveLateEventsButton;
		private Button ClearLateEventsButton;
		private ListBox LateEventsLog;
		private TableLayoutPanel tableLayoutPanel10;
		private CheckBox IncomingMIDIDataCheck;
		private TableLayoutPanel tableLayoutPanel11;
		private Button SaveIncomingButton;
		private Button ClearIncomingButton;
		private ListBox IncomingLog;
		private GroupBox groupBox1;
		private TableLayoutPanel tableLayoutPanel16;
		private Button ResetButton;
		private Button XGResetButton;
		private Button GSResetButton;
		private Button GM2ResetButton;
		private Button GMResetButton;
		private Button AllNotesOffButton;
		private RadioButton SendLocallyRadio;
		private RadioButton SendRemotelyRadio;
		private TableLayoutPanel tableLayoutPanel12;
		private CheckBox OutgoingMIDIDataCheck;
		private TableLayoutPanel tableLayoutPanel13;
		private Button SaveOutgoingButton;
		private Button ClearOutgoingButton;
		private ListBox OutgoingLog;
		private Panel MIDISetupPanel;
		private Label label7;
		private TableLayoutPanel tableLayoutPanel6;
		private ComboBox RemoteAnimationComboBox;
		private Label label1;
		private Label label6;
		private ComboBox LocalAnimationComboBox;
		private TableLayoutPanel tableLayoutPanel5;
		private Button FilterRemoteButton;
		private Button FilterLocalButton;
		private Button CalibrateButton;
		private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// The output and input combo boxes are static, unlike the other controls, so there is one
		/// shared instance across every MainWindow. Static methods, such as those bound to the
		/// callback delegates below, can therefore reach them without an instance reference.
		/// </summary>
		private static ComboBox MIDIOutputComboBox;
		private Label label3;
		private static ComboBox MIDIInputComboBox;
		private Label label2;
		private TableLayoutPanel tableLayoutPanel2;
		private Button ClearAllChannelsButton;
		private Button SetAllChannelsButton;
		private Label label4;
		private TableLayoutPanel chanChecksPanel;
		/// <summary>
		/// Sixteen chanCheck boxes are declared, numbered 1 through 16, which is the channel count
		/// MIDI defines; their declaration order is not numeric, so code that wants them in channel
		/// order has to go by the number in the name, not by field order.
		/// </summary>
		private CheckBox chanCheck2;
		private CheckBox chanCheck1;
		private CheckBox chanCheck13;
		private CheckBox chanCheck3;
		private CheckBox chanCheck4;
		private CheckBox chanCheck14;
		private CheckBox chanCheck15;
		private CheckBox chanCheck16;
		private TableLayoutPanel tableLayoutPanel4;
		private Label label5;
		private CheckBox MIDIThruCheck;
		private ComboBox TransmitOnChannelComboBox;
		private ComboBox MIDIThruChannelComboBox;
		private ComboBox MIDIOutputTestChannelComboBox;
		private Panel panel5;
		private Button TestMIDIOutButton;
		private Panel MainPanel;
		private MenuStrip MainMenu;
		private ToolStripMenuItem internetMIDIToolStripMenuItem;
		private ToolStripMenuItem aboutInternetMIDIToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem MIDISetupMenuItem;
		private ToolStripMenuItem InternetSetupMenuItem;
		private ToolStripMenuItem DiagnosticMenuItem;
		private ToolStripMenuItem PerformMenuItem;
		private System.Windows.Forms.Panel flickerFreePanel1;
		/// <summary>
		/// Both sliders use a third-party trackbar type rather than the standard WinForms TrackBar.
		/// </summary>
		private EConTech.Windows.MACUI.MACTrackBar DelaySlider;
		private PictureBox internetInLightPictureBox;
		private PictureBox MIDISetupButton;
		private PictureBox InternetSetupButton;
		private PictureBox DiagnosticButton;
		private PictureBox PerformButton;
		private EConTech.Windows.MACUI.MACTrackBar ScaleVelocitiesSlider;
		private System.Windows.Forms.Label DelayText;
		private Label ScaleVelocitiesText;
		private ImageList channelLightsImageList;
		private CheckBox chanCheck9;
		private CheckBox chanCheck10;
		private CheckBox chanCheck11;
		private CheckBox chanCheck12;
		private CheckBox chanCheck5;
		private CheckBox chanCheck6;
		private CheckBox chanCheck7;
		private CheckBox chanCheck8;
		private ImageList KeysImages;
		private ColorDialog colorDialog1;
		private Panel panel6;
		private RadioButton AcousticPiano500msRadio;
		private CheckBox LocalAcousticPianoAdjustCheck;
		private Label label17;
		private Label AcousticPianoChanLabel;
		private RadioButton AcousticPianoRealTimeRadio;
		private ComboBox AcousticPianoChanPopup;
		private GroupBox groupBox2;
		private TextBox delayTextBox;
		private Label label18;
		private TextBox PasswordTextBox;
		private Label label20;
		private TextBox BuddyNameTextBox;
		private Label label19;
		private CheckBox rememberPasswordCheckbox;
		private TabControl BuddyListTabControl;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private ListBox IPAddressesListBox;
		private ListBox BuddiesListBox;
		private Button editBuddyButton;
		private Button deleteBuddyButton;
		private Button addBuddyButton;
		private Button StartStopConnectionButton;
		private ToolStripMenuItem createNewAccountMenuItem;
		private ToolStripMenuItem editExistingAccountMenuItem;
		private ToolStripMenuItem ClassroomMaestroMenuItem;
		private ToolStripMenuItem localKeyboardAnimationToolStripMenuItem;
		private ToolStripMenuItem blueViewLocalMenuItem;
		private ToolStripMenuItem greenViewLocalMenuItem;
		private ToolStripMenuItem redViewLocalMenuItem;
		private ToolStripMenuItem blackWhiteViewLocalMenuItem;
		private ToolStripMenuItem noAnimationViewLocalStripMenuItem;
		private ToolStripMenuItem blueLocalKBMenuItem;
		private ToolStripMenuItem greenLocalKBMenuItem;
		private ToolStripMenuItem blackWhiteLocalKBMenuItem;
		private ToolStripMenuItem noAnimationLocalKBMenuItem;
		private ToolStripMenuItem redToolStripMenuItem;
		private ToolStripMenuItem redLocalKBMenuItem;
		private ToolStripMenuItem remoteKeyboardAnimationToolStripMenuItem;
		private ToolStripMenuItem blueRemoteKBMenuItem;
		private ToolStripMenuItem greenRemoteKBMenuItem;
		private ToolStripMenuItem redRemoteKBMenuItem;
		private ToolStripMenuItem blackAndWhiteRemoteKBMenuItem;
		private ToolStripMenuItem noAnimationRemoteKBMenuItem;
		private ToolStripMenuItem backgroundColorToolStripMenuItem;
		private ToolStripMenuItem whiteBGMenuItem;
		private ToolStripMenuItem colonialBlueBGMenuItem;
		private ToolStripMenuItem darkGreenBGMenuItem;
		private ToolStripMenuItem slateBGMenuItem;
		private ToolStripMenuItem brownBGMenuItem;
		private ToolStripMenuItem salmonBGMenuItem;
		private ToolStripMenuItem purpleBGMenuItem;
		private ToolStripMenuItem lightBGMenuItem;
		private ToolStripMenuItem sandBGMenuItem;
		private ToolStripMenuItem blackBGMenuItem;
		private ToolStripMenuItem classroomToolStripMenuItem;
		private ToolStripMenuItem displayOptionsToolStripMenuItem;
		private ToolStripMenuItem shortcutsToolStripMenuItem;
		private ToolStripMenuItem singleNotesToolStripMenuItem;
		private ToolStripMenuItem handPositionsToolStripMenuItem;
		private ToolStripMenuItem scalesToolStripMenuItem;
		private ToolStripMenuItem sortScalesChromaticallyToolStripMenuItem;
		private ToolStripMenuItem intervalsToolStripMenuItem;
		private ToolStripMenuItem chordsToolStripMenuItem;
		private ToolStripMenuItem useBassNoteToDetermineChordSpellingToolStripMenuItem;
		private ToolStripMenuItem keySignatureUpToolStripMenuItem;
		private ToolStripMenuItem keySignatureDownToolStripMenuItem;
		private ToolStripMenuItem majorToolStripMenuItem;
		private ToolStripMenuItem showKeySignatureToolStripMenuItem;
		private ToolStripMenuItem showMajorMinorModalityToolStripMenuItem;
		private ToolStripMenuItem singleNoteDisplayShortcutsToolStripMenuItem;
		private ToolStripMenuItem cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem;
		private ToolStripMenuItem cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem;
		private ToolStripMenuItem cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem;
		private ToolStripMenuItem staffDisplayToolStripMenuItem;
		private ToolStripMenuItem grandStaffToolStripMenuItem;
		private ToolStripMenuItem trebleClefToolStripMenuItem;
		private ToolStripMenuItem bassClefToolStripMenuItem;
		private ToolStripMenuItem sopranoClefToolStripMenuItem;
		private ToolStripMenuItem mezzoSopranoClefToolStripMenuItem;
		private ToolStripMenuItem altoClefToolStripMenuItem;
		private ToolStripMenuItem tenorClefToolStripMenuItem;
		private ToolStripMenuItem baritoneClefToolStripMenuItem;
		private ToolStripMenuItem staffAboveKeyboardToolStripMenuItem;
		private ToolStripMenuItem freezeDisplayWithPedalToolStripMenuItem;
		private ToolStripMenuItem toFreezeDisplayUseToolStripMenuItem;
		/// <summary>
		/// Controller numbers 67, 66 and 64 are the standard MIDI control-change numbers for the
		/// soft (una corda), sostenuto and sustain pedals, the three pedal choices this submenu
		/// offers.
		/// </summary>
		private ToolStripMenuItem unaCordaMIDIController67ToolStripMenuItem;
		private ToolStripMenuItem sostenutoMIDIController66ToolStripMenuItem;
		private ToolStripMenuItem sustainMIDIController64ToolStripMenuItem;
		private ToolStripMenuItem staffDisplayActiveToolStripMenuItem;
		private ToolStripMenuItem keyboardDisplayActiveToolStripMenuItem;
		private ToolStripMenuItem showAnalysisToolStripMenuItem;
		private ToolStripMenuItem jazzChordAnalysisToolStripMenuItem;
		private ToolStripMenuItem alternativeEnharmonicDisplayToolStripMenuItem;
		private ToolStripMenuItem alternativeEnahrmonicDisplayToolStripMenuItem;
		private ToolStripMenuItem deleteLastNoteToolStripMenuItem;
		private ToolStripMenuItem windowToolStripMenuItem;
		private ToolStripMenuItem fullScreenToolStripMenuItem;
		private ToolStripMenuItem exitFullScreenToolStripMenuItem;
		private Panel panel2;
		private Panel panel7;
		private Panel panel8;
		private Label dataReceivedFromLabel;
		private ImageList InOutLightImages;
		private PictureBox onlineStatusLight;
		private Label LocalPort;
		private Label PublicPort;
		private Button clearInternetDelayFieldsButton;
		private PictureBox pictureBox1;
		private PictureBox pedalsPictureBox;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private PictureBox ClassroomMaestroButton;
		private ImageList ClassroomMaestroButtonImageList;
		private Panel StaffPanel;
		private CheckBox allowIPConnectionsCheckBox;
		private ComboBox availabilityComboBox;
		private Panel MainPanelBackground;
		private ImageList sendMIDIButtonImages;
		private ImageList receiveMIDIButtonImages;
		private NumericUpDown delayUpDownButton;
		private Label sessionTimeText;
		/// <summary>
		/// The save and open dialogs are separate fields, so each keeps its own last-used file name
		/// and filter between uses.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private ToolStripMenuItem recoverMelreLioBuddyPasswordToolStripMenuItem;
		private ToolStripMenuItem sendLogFileToMelreLioToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem aVControlsToolStripMenuItem;
		private ToolStripMenuItem aVControlsOnMenuItem;
		private ToolStripMenuItem aVControlsDialogMenuItem;
		private PictureBox cameraPictureBox;
		private PictureBox micPictureBox;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem quitMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem internetMIDIHelpToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem visitTWWebsiteMenuItem;
		private ToolStripMenuItem contactTWMenuItem;
		private ToolStripMenuItem RegisterIMMenuItem;
		private Button sendTestScaleButton;
		private CheckBox alsoPlayLocallyCheckBox;
		private PictureBox internetOutLightPictureBox;
		private ImageList cameraActiveImages;
		private OpenFileDialog openMIDIFile;
		private OpenFileDialog openMIDIFileDialog;
		private ToolTip toolTip;
		private Button keyboardDisplayOptionsButton;
		private ImageList cameraActivePressedImages;

		/// <summary>
		/// Native MIDI file, player, dispatcher and controller objects are held by pointer; these
		/// fields default to null until assigned, and dereferencing one before then faults.
		/// </summary>
		unsafe private MIDIFile *m_midiFile;
		unsafe private MIDIFilePlayer *m_midiFilePlayer;
		unsafe private LocalMidiEventDispatcher *m_localMidiEventDispatcher;
		unsafe private RecordPlaybackController *m_recordPlaybackController;
		/// <summary>
		/// Designer-style component container; components registered with it are disposed together
		/// when the container is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public Mutex; a Mutex can be owned by only one thread at a time, and only the owning
		/// thread can release it.
		/// </summary>
		public System.Threading.Mutex singleInstanceMutex;
		CMStaff cmStaff;
		/// <summary>
		/// Static, so one settings object is shared by every window instance and is reachable from
		/// the static callback methods.
		/// </summary>
		private static GlobalSettings globalSettings;

		// stuff to handle incoming midi messages from the driver
		private MIDICallbackDelegate midiCallbackDelegate = MidiCallback;
		private MIDICallbackOnMainWindowThreadDelegate midiCallbackOnMainWindowThreadDelegate = MidiCallbackOnMainWindowThread;
		private HandleIncomingMessageDelegate handleIncomingMessageDelegate = HandleIncomingMessage;
		private SendPlayEventsDelegate sendPlayEventsDelegate = SendPlayEvents;

		/// <summary>
		/// All the timers are static, so they are shared across instances. A System.Timers.Timer
		/// raises Elapsed on a thread-pool thread unless its SynchronizingObject is set, so any
		/// handler that touches a control has to marshal back to the window's thread first.
		/// </summary>
		static private System.Timers.Timer channelLightTimer;	// for clearing channel lights after a delay
		static private System.Timers.Timer skypeConnectionTimer;	// timer for handling UDP connection to Skype server
		static private System.Timers.Timer skypeQueryTimer;	// timer for finding status of buddies
		static private System.Timers.Timer onlineStatusLightTimer;	// for lighting online status light for a few seconds after connection
		static private System.Timers.Timer connectionLikelyDroppedTimer;	// to check if connection lost
		static private System.Timers.Timer pingTimer;		// for latency checks once connection is made
		static private System.Timers.Timer udpServerPingTimer;		// for connection attempts
		static private System.Timers.Timer playMIDIEventsTimer;		// for handling playback
		static private System.Timers.Timer rightPedalMotionTimer;	// for handling onscreen pedals
		static private System.Timers.Timer leftPedalMotionTimer;	// for handling onscreen pedals
		static private System.Timers.Timer remotePedalTimer;		// for handling onscreen pedals
		/// <summary>
		/// Buddy-list refresh timer.
		/// </summary>
		static private System.Timers.Timer buddyListUpdateTimer;
		static private System.Timers.Timer sessionTimer;	// for stop watching ticking away session time
		static private System.Timers.Timer autoMuteMicTimer;	// for automatically muting the microphone after a few seconds
		/// <summary>
		/// Timers for the internet in and out lights, which pair with the light-level fields
		/// further down.
		/// </summary>
		static private System.Timers.Timer internetInLightTimer;
		static private System.Timers.Timer internetOutLightTimer;
		/// <summary>
		/// Port update and idle delay timers.
		/// </summary>
		static private System.Timers.Timer portUpdateTimer;
		static private System.Timers.Timer idleDelayTimer;

		unsafe private openRouterEvent *orrp;	// for sorting incoming protocol messages

		/// <summary>
		/// Static flag shared across instances; it starts false until something sets it.
		/// </summary>
		static bool sAvailabilityNeedsReset;
		/// <summary>
		/// Static timer, separate from the demoTimeUp flag and launchTime value near the end of the
		/// class.
		/// </summary>
		static System.Timers.Timer demoTimer;

		/// <summary>
		/// Each Image holds GDI+ resources and implements IDisposable, so these are only released
		/// when disposed, not just when the field is overwritten.
		/// </summary>
		private System.Drawing.Image metersImage;
		private System.Drawing.Image leftPedalImage;
		private System.Drawing.Image middlePedalImage;
		private System.Drawing.Image rightPedalImage;
		private System.Drawing.Image buddyAvailableImage;
		private System.Drawing.Image buddyUnavailableImage;
		private System.Drawing.Image buddyOfflineImage;
		private System.Drawing.Image buddyInvisibleImage;
		private System.Drawing.Image buddyConnectingImage;
		private System.Drawing.Image buddyConnectedImage;
		private System.Drawing.Image buddyIdleImage;
		private System.Drawing.Image KeyboardImage;
		private System.Drawing.Image KeyboardNoMetersImage;
		/// <summary>
		/// MIDI and internet in/out light images come in active and default pairs, one for each
		/// state a light can show.
		/// </summary>
		private System.Drawing.Image MIDIInLightActiveImage;
		private System.Drawing.Image MIDIInLightDefaultImage;
		private System.Drawing.Image MIDIOutLightActiveImage;
		private System.Drawing.Image MIDIOutLightDefaultImage;
		private System.Drawing.Image InternetInLightActiveImage;
		private System.Drawing.Image InternetInLightDefaultImage;
		private System.Drawing.Image InternetOutLightActiveImage;
		private System.Drawing.Image InternetOutLightDefaultImage;
		/// <summary>
		/// Connection status images: active, default, trying, none and solid yellow.
		/// </summary>
		private System.Drawing.Image connectionStatusActiveImage;
		private System.Drawing.Image connectionStatusDefaultImage;
		private System.Drawing.Image connectionStatusTryingImage;
		private System.Drawing.Image connectionStatusNoneImage;
		private System.Drawing.Image connectionStatusSolidYellowImage;
		/// <summary>
		/// Camera button images cover active, default, inactive, pressed, off-pressed,
		/// active-pressed and off states.
		/// </summary>
		private System.Drawing.Image cameraButtonActiveImage;
		private System.Drawing.Image cameraButtonDefaultImage;
		private System.Drawing.Image cameraButtonInactiveImage;
		private System.Drawing.Image cameraButtonPressedImage;
		private System.Drawing.Image cameraButtonOffPressedImage;
		private System.Drawing.Image cameraButtonActivePressedImage;
		private System.Drawing.Image cameraButtonOffImage;
		/// <summary>
		/// Nine per-camera active images and nine matching pressed images, numbered 1 to 9.
		/// </summary>
		private System.Drawing.Image camera1ActiveImage;
		private System.Drawing.Image camera2ActiveImage;
		private System.Drawing.Image camera3ActiveImage;
		private System.Drawing.Image camera4ActiveImage;
		private System.Drawing.Image camera5ActiveImage;
		private System.Drawing.Image camera6ActiveImage;
		private System.Drawing.Image camera7ActiveImage;
		private System.Drawing.Image camera8ActiveImage;
		private System.Drawing.Image camera9ActiveImage;
		private System.Drawing.Image camera1ActivePressedImage;
		private System.Drawing.Image camera2ActivePressedImage;
		private System.Drawing.Image camera3ActivePressedImage;
		private System.Drawing.Image camera4ActivePressedImage;
		private System.Drawing.Image camera5ActivePressedImage;
		private System.Drawing.Image camera6ActivePressedImage;
		private System.Drawing.Image camera7ActivePressedImage;
		private System.Drawing.Image camera8ActivePressedImage;
		private System.Drawing.Image camera9ActivePressedImage;
		/// <summary>
		/// Microphone button images cover active, default, inactive, locked, muted and their
		/// pressed forms.
		/// </summary>
		private System.Drawing.Image micButtonActiveImage;
		private System.Drawing.Image micButtonDefaultImage;
		private System.Drawing.Image micButtonInactiveImage;
		private System.Drawing.Image micButtonLockedImage;
		private System.Drawing.Image micButtonPressedImage;
		private System.Drawing.Image micButtonLockedPressedImage;
		private System.Drawing.Image micButtonActivePressedImage;
		private System.Drawing.Image micButtonMutedPressedImage;
		private System.Drawing.Image micButtonMutedImage;
		/// <summary>
		/// Up and down arrow images each come in active, inactive, inactive-pressed and pressed
		/// forms.
		/// </summary>
		private System.Drawing.Image downArrowActiveImage;
		private System.Drawing.Image downArrowInactiveImage;
		private System.Drawing.Image downArrowInactivePressedImage;
		private System.Drawing.Image downArrowPressedImage;
		private System.Drawing.Image upArrowActiveImage;
		private System.Drawing.Image upArrowInactiveImage;
		private System.Drawing.Image upArrowInactivePressedImage;
		private System.Drawing.Image upArrowPressedImage;

		/// <summary>
		/// Call and camera state: currentCameraIndex starts at 0, and connectedCameras is null
		/// until a list is assigned, so reading it before then throws.
		/// </summary>
		int currentCallID;
		bool attachedToSkype;
		List<string>connectedCameras;
		int currentCameraIndex;
		string connectingName;

		/// <summary>
		/// UDP client plus separate endpoints for sending and receiving; an IPEndPoint pairs an IP
		/// address with a port number.
		/// </summary>
		System.Net.Sockets.UdpClient udpClient;
		System.Net.IPEndPoint ipEndPointSend;
		System.Net.IPEndPoint ipEndPointReceive;

		/// <summary>
		/// Auto-connect target: address and port, a raw socket, a name held as a native signed-byte
		/// pointer, and a flag for connecting by IP. The port is 0 and the pointer null until set.
		/// </summary>
		System.Net.IPAddress sAutoConnectIP;
		int sAutoConnectPort;
		System.Net.Sockets.Socket receiveSocket;
		/// <summary>
		/// sbyte pointers are how C# sees native char data; the bytes behind them are not managed,
		/// copied or freed by the runtime.
		/// </summary>
		unsafe sbyte *sAutoConnectName;
		bool sAutoConnectViaIP;

		/// <summary>
		/// Public delegates for the public-address-and-port reply and the buddy-list status reply,
		/// bound the same way as the callbacks above; the field initializers again require static
		/// target methods.
		/// </summary>
		public unsafe PublicIPAddressAndPortReplyDelegate publicIPAddressAndPortReplyDelegate = publicIPAddressAndPortReply;
		public unsafe UpdateBuddyListStatusReplyDelegate updateBuddyListStatusReplyDelegate = updateBuddyListStatusReply;
		
		/// <summary>
		/// clickedNote and lastPedalDex start at 0 and roundDelay at false until assigned.
		/// </summary>
		int clickedNote;
		int lastPedalDex;
		bool roundDelay;

		/// <summary>
		/// Static counter shared across instances, starting at 0.
		/// </summary>
		static int ignoredMessages;
		Mode gMode;

		/// <summary>
		/// One pressed flag per main-mode button: MIDI setup, internet setup, diagnostic, perform
		/// and the classroom button. All start false.
		/// </summary>
		bool MIDISetupButtonPressed;
		bool InternetSetupButtonPressed;
		bool DiagnosticButtonPressed;
		bool PerformButtonPressed;
		bool ClassroomMaestroButtonPressed;

		/// <summary>
		/// Pressed flags for the send, receive, mic and camera buttons, each false by default.
		/// </summary>
		bool sendMIDIButtonPressed;
		bool receiveMIDIButtonPressed;
		bool micButtonIsPressed;
		bool cameraButtonIsPressed;

		bool inFullScreen;

		/// <summary>
		/// Current level for each internet light; both start at 0.
		/// </summary>
		int internetInLightLevel;
		int internetOutLightLevel;
		/// <summary>
		/// Saved buddy name, password, first and last name and email as native string pointers;
		/// they are null until set, and their memory is not owned by the runtime.
		/// </summary>
		unsafe sbyte *sOldBuddyName;
		unsafe sbyte *sOldPassword;

		unsafe sbyte *sOldFirstName;
		unsafe sbyte *sOldLastName;
		unsafe sbyte *sOldEmail;

		bool sOldDisplayFirstNameLastName;  //this is whether the user wants "John Smith", or "John_Smith"
		/// <summary>
		/// Privacy and visibility settings: the status privacy value, whether the IP is available
		/// to all, and whether the password is shown.
		/// </summary>
		StatusPrivacyValues sStatusPrivacy;
		bool sOldIPAvailableToAll;
		bool sShowPassword;

		/// <summary>
		/// Starts false, which is also the default for a bool field.
		/// </summary>
		bool availabilityComboBoxInitialized = false;

		/// <summary>
		/// Dialog references stay null until a dialog is created, so they have to be checked before
		/// use.
		/// </summary>
		AVControlsDialog avControlsDialog;
		AutoConnectDialog autoConnectDialog;

		/// <summary>
		/// launchTime starts at 0 and demoTimeUp at false until set.
		/// </summary>
		private int launchTime;
		private bool demoTimeUp;
	}
}
