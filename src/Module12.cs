/// <summary>
/// The program's global settings and state of its native side.
/// </summary>
internal static unsafe class Module12
{
    // CM view: the program mode (0 single notes, 1 hand positions, 2 scales, 3 intervals,
    // 4 chords), the staff type (0 grand staff .. 7 baritone clef) and the display switches.
    internal static int gProgramMode;
    internal static int gStaffType;
    internal static int gKeySignature;
    internal static bool gKeySigHasChanged;
    internal static bool gIsMajor = true;
    internal static int gEnharmonicDisplay;
    internal static bool gShowAnalysis = true;
    internal static bool gAnalysisTurnedOff;
    internal static bool gJazzAnalysis;
    internal static bool gPrejudiceTowardRoot;
    internal static bool gSortChromatically;
    internal static bool gShowKeySignature = true;
    internal static bool gShowMajorMinor;
    internal static bool gStaffAboveKeyboard;
    internal static bool gStaffActive = true;
    internal static bool gKeyboardActive = true;
    internal static bool gHold;
    internal static int gHoldPedal;
    internal static int gNameDisplayWidth = 104;
    internal static int gStaffDepthHighMark;
    internal static int gStaffHeightHighMark;
    internal static int gStaffWidthHighMark;

    // Guards the keys held down (LockDownKeys, UnlockDownKeys).
    internal static void* mutex_Down_Keys;
    internal static wxMBConv* wxConvLibcPtr;
}
