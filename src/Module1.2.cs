/*
 * Static helpers that keep the program's shared display state in Module12 and work directly on
 * native structures through raw pointers. HandleCMCommand is the central dispatcher: it maps
 * numeric command IDs to changes in Module12 globals (program mode, staff type, key signature,
 * toggles) and then usually calls RedrawKeyboard. SetNameDisplayWidthFromCMModeAndAnalysisState
 * and adjustNameDisplayWidth keep gNameDisplayWidth in step with that state. noteNameToValue,
 * findNoteName and OffsetStaffPosition do mod-7 and mod-12 arithmetic keyed on gStaffType. Most of
 * the rest read or write fields at fixed byte offsets inside native structures, so every offset
 * must match the native memory layout exactly.
 */
using System;
using System.Runtime.InteropServices;
using std;
using Microsoft.VisualC;

internal partial class Module1
{
    /// <summary>
    /// Returns the caller-supplied tag pointer unchanged; the iterator argument is not read.
    /// </summary>
    internal static unsafe random_access_iterator_tag* TempoSigIteratorCategory(random_access_iterator_tag* tag, TempoSig** iterator)
    {
        return tag;
    }

    /// <summary>
    /// Adds the element count between the two pointers to the existing *_Off instead of overwriting
    /// it, so callers must initialise *_Off first. The byte difference is divided by 12, the
    /// TempoSig element size assumed here: pointers 36 bytes apart add 3.
    /// </summary>
    internal static unsafe void TempoSigDistance(TempoSig* _First, TempoSig* _Last, int* _Off, random_access_iterator_tag category)
    {
        *_Off = (int)(*_Off + ((long)_Last - (long)_First) / 12);
    }

    /// <summary>
    /// Moves the iterator by _Off elements of 12 bytes each; a negative _Off moves it backwards.
    /// For example, _Off = 2 moves it 24 bytes.
    /// </summary>
    internal static unsafe void TempoSigAdvance(TempoSig** _Where, int _Off, random_access_iterator_tag category)
    {
        *(int*)_Where = *(int*)_Where + _Off * 12;
    }

    internal static unsafe random_access_iterator_tag* BeatMapEntryIteratorCategory(random_access_iterator_tag* tag, BeatMapEntry** iterator)
    {
        return tag;
    }

    /// <summary>
    /// Same accumulating distance as TempoSigDistance, but for 16-byte BeatMapEntry elements:
    /// shifting right by 4 divides by 16, so pointers 48 bytes apart add 3 to *_Off.
    /// </summary>
    internal static unsafe void BeatMapEntryDistance(BeatMapEntry* _First, BeatMapEntry* _Last, int* _Off, random_access_iterator_tag category)
    {
        *_Off = (int)(*_Off + (((long)_Last - (long)_First) >> 4));
    }

    /// <summary>
    /// Advances by _Off entries of 16 bytes; for example, _Off = -1 steps back 16 bytes.
    /// </summary>
    internal static unsafe void BeatMapEntryAdvance(BeatMapEntry** _Where, int _Off, random_access_iterator_tag category)
    {
        *(int*)_Where = *(int*)_Where + _Off * 16;
    }

    /// <summary>
    /// Ignores its argument and always returns a null BeatMapEntry pointer.
    /// </summary>
    internal static unsafe BeatMapEntry* BeatMapEntryNull(BeatMapEntry* entry)
    {
        return (BeatMapEntry*)null;
    }

    /// <summary>
    /// Identity conversion: hands back the same pointer it was given.
    /// </summary>
    internal static unsafe TempoSig* TempoSigUnchecked(TempoSig* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyButtonPressedEvent(wxButtonPressedEvent* evt)
    {
        gcz((wxCommandEvent*)evt);
    }

    /// <summary>
    /// Stores a fresh event type id from wxNewEventType in Module2.wxEVT_COMMAND_BUTTON_PRESSED.
    /// Each call allocates a new id, so calling it again replaces the stored value.
    /// </summary>
    internal static void RegisterButtonPressedEventType()
    {
        Module2.wxEVT_COMMAND_BUTTON_PRESSED = NativeMethods.wxNewEventType();
    }

    internal static unsafe void DestroyButtonReleasedEvent(wxButtonReleasedEvent* evt)
    {
        gcz((wxCommandEvent*)evt);
    }

    /// <summary>
    /// Same registration pattern as the pressed event, but stores the id in
    /// Module3.wxEVT_COMMAND_BUTTON_RELEASED.
    /// </summary>
    internal static void RegisterButtonReleasedEventType()
    {
        Module3.wxEVT_COMMAND_BUTTON_RELEASED = NativeMethods.wxNewEventType();
    }

    /// <summary>
    /// Creates an unnamed Win32 mutex with default security that the creating thread does not own
    /// at first. The handle goes into Module12.mutex_Down_Keys, which LockDownKeys and
    /// UnlockDownKeys depend on, so this must run before either of them.
    /// </summary>
    internal static unsafe void CreateDownKeysMutex()
    {
        Module12.mutex_Down_Keys = Module8.CreateMutexW((void*)null, 0, 0);
    }

    /// <summary>
    /// Blocks with no timeout (uint.MaxValue is the infinite wait value) until the shared mutex is
    /// acquired. Every call must be paired with UnlockDownKeys on the same thread, or other waiters
    /// block forever.
    /// </summary>
    internal static unsafe void LockDownKeys()
    {
        Module8.WaitForSingleObject(Module12.mutex_Down_Keys, uint.MaxValue);
    }

    /// <summary>
    /// Releases the mutex taken by LockDownKeys; only the thread that owns it can release it.
    /// </summary>
    internal static unsafe void UnlockDownKeys()
    {
        Module8.ReleaseMutex(Module12.mutex_Down_Keys);
    }

    internal static unsafe int HandlePedalChange(void* windw)
    {
        return -1;
    }

    /// <summary>
    /// Dispatches a command ID by changing Module12 globals. IDs that match no case change nothing,
    /// and the same value is returned in every case. Most cases end with RedrawKeyboard so the
    /// display reflects the new state. The three enharmonic display cases, the hold toggle and the
    /// pedal cases do not redraw.
    /// </summary>
    internal static unsafe int HandleCMCommand(void* window, uint commandID)
    {
        switch (commandID)
        {
            // The two enharmonic-change commands differ only in direction: -1 for one ID and +1
            // for the other.
            case 1164854082:
                Module4.HandleEnharmonicChange(-1);
                RedrawKeyboard();
                break;
            case 1164854137:
                Module4.HandleEnharmonicChange(1);
                RedrawKeyboard();
                break;
            // Every program-mode switch resets the three staff high-water marks to 0 so extents
            // are measured again for the new layout. The name-column width used here must agree
            // with SetNameDisplayWidthFromCMModeAndAnalysisState: mode 4 gets 227 only while
            // analysis is shown.
            case 1131377252:
                Module12.gProgramMode = 4;
                Module12.gNameDisplayWidth = Module12.gShowAnalysis ? 227 : 0;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1147497550:
                Module3.deleteLastNote();
                RedrawKeyboard();
                break;
            case 1164854892:
                Module12.gEnharmonicDisplay = 2;
                break;
            case 1164856943:
                Module12.gEnharmonicDisplay = 0;
                break;
            case 1164858216:
                Module12.gEnharmonicDisplay = 1;
                break;
            // Mode 1 always clears the name column, whether or not analysis is shown.
            case 1214344804:
                Module12.gProgramMode = 1;
                Module12.gNameDisplayWidth = 0;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1215261796:
                Module12.gHold = !Module12.gHold;
                break;
            case 1263824743:
                Module12.gKeyboardActive = !Module12.gKeyboardActive;
                RedrawKeyboard();
                break;
            // Mode 3 uses the widest name column, 300, but only while gShowAnalysis is set.
            case 1231975538:
                Module12.gProgramMode = 3;
                Module12.gNameDisplayWidth = Module12.gShowAnalysis ? 300 : 0;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1245802081:
                Module12.gJazzAnalysis = !Module12.gJazzAnalysis;
                RedrawKeyboard();
                break;
            // Flattening the key signature stops at -7. At the limit nothing changes and no redraw
            // or gKeySigHasChanged flag is set.
            case 1264941380:
                if (Module12.gKeySignature > -7)
                {
                    Module12.gKeySignature--;
                    Module12.gKeySigHasChanged = true;
                    RedrawKeyboard();
                }
                break;
            // Sharpening stops at +7, mirroring the lower bound, so gKeySignature stays within
            // -7..7.
            case 1264941397:
                if (Module12.gKeySignature < 7)
                {
                    Module12.gKeySignature++;
                    Module12.gKeySigHasChanged = true;
                    RedrawKeyboard();
                }
                break;
            case 1298222446:
                Module12.gIsMajor = !Module12.gIsMajor;
                RedrawKeyboard();
                break;
            case 1347579759:
                Module12.gPrejudiceTowardRoot = !Module12.gPrejudiceTowardRoot;
                RedrawKeyboard();
                break;
            // The three pedal commands set gHoldPedal to 2, 1 or 0 and do not redraw.
            case 1348744756:
                Module12.gHoldPedal = 2;
                break;
            case 1348744758:
                Module12.gHoldPedal = 1;
                break;
            case 1348744759:
                Module12.gHoldPedal = 0;
                break;
            // gAnalysisTurnedOff is kept as the inverse of the new gShowAnalysis. The width is
            // then recomputed from the current mode, so hiding analysis always gives width 0.
            case 1396797025:
                Module12.gShowAnalysis = !Module12.gShowAnalysis;
                Module12.gAnalysisTurnedOff = !Module12.gShowAnalysis;
                SetNameDisplayWidthFromCMModeAndAnalysisState();
                RedrawKeyboard();
                break;
            case 1396788034:
                Module12.gStaffAboveKeyboard = !Module12.gStaffAboveKeyboard;
                RedrawKeyboard();
                break;
            case 1397580138:
                Module12.gShowMajorMinor = !Module12.gShowMajorMinor;
                RedrawKeyboard();
                break;
            case 1397975399:
                Module12.gShowKeySignature = !Module12.gShowKeySignature;
                RedrawKeyboard();
                break;
            case 1398042471:
                Module12.gStaffActive = !Module12.gStaffActive;
                RedrawKeyboard();
                break;
            case 1399021932:
                Module12.gProgramMode = 2;
                Module12.gNameDisplayWidth = 0;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            // Each staff-type command stores a type number from 0 to 7 and resets the high-water
            // marks, because findNoteName and OffsetStaffPosition use gStaffType to offset
            // positions.
            case 1399079276:
                Module12.gStaffType = 5;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399079538:
                Module12.gStaffType = 7;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399082341:
                Module12.gStaffType = 4;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399079539:
                Module12.gStaffType = 2;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399080819:
                Module12.gStaffType = 0;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399083887:
                Module12.gStaffType = 3;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399084133:
                Module12.gStaffType = 6;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399084146:
                Module12.gStaffType = 1;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            // Mode 0 gets a 104-pixel name column while analysis is shown, the narrowest of the
            // nonzero widths.
            case 1399418471:
                Module12.gProgramMode = 0;
                Module12.gNameDisplayWidth = Module12.gShowAnalysis ? 104 : 0;
                Module12.gStaffDepthHighMark = 0;
                Module12.gStaffHeightHighMark = 0;
                Module12.gStaffWidthHighMark = 0;
                RedrawKeyboard();
                break;
            case 1399800690:
                Module12.gSortChromatically = !Module12.gSortChromatically;
                RedrawKeyboard();
                break;
        }
        return -9874;
    }

    internal static void RedrawStaff()
    {
        InternetMIDI.MainWindow.RedrawStaff();
    }

    /// <summary>
    /// Converts a letter index plus an accidental into a pitch class. name % 7 selects a semitone
    /// offset from {0,2,3,5,7,8,10}, acc is added, and the sum is wrapped by 12 once. Example: name
    /// 9, acc 1 gives 9 % 7 = 2, so the offset is 3 and the result is 4. With name 0 and acc -2 the
    /// sum is -2, which wraps to 10. A negative name gives a negative remainder and takes the
    /// default branch, which uses acc alone.
    /// </summary>
    internal static int noteNameToValue(int name, int acc)
    {
        int num = name % 7;
        int num2;
        switch (num)
        {
            case 1:
                num2 = (acc + 2);
                break;
            case 2:
                num2 = (acc + 3);
                break;
            case 3:
                num2 = (acc + 5);
                break;
            case 4:
                num2 = (acc + 7);
                break;
            case 5:
                num2 = (acc + 8);
                break;
            case 6:
                num2 = (acc + 10);
                break;
            default:
                num2 = acc;
                break;
        }
        int num3 = num2;
        // Only one correction of 12 is applied, so the result is in 0..11 only when the unwrapped
        // sum lies between -12 and 23.
        if (num3 < 0)
        {
            num3 += 12;
        }
        else if (num3 > 11)
        {
            num3 -= 12;
        }
        return num3;
    }

    /// <summary>
    /// Reads the int at offset 4 of the staff note and adds a constant chosen by gStaffType. Staff
    /// type 0 has a special case: when the int at offset 0 is zero it adds 13 instead of 25. An
    /// unknown staff type yields 0.
    /// </summary>
    internal static unsafe int findNoteName(staffnote* snp, [MarshalAs(UnmanagedType.U1)] bool mod7)
    {
        int num;
        if (Module12.gStaffType == 0 && *(int*)snp == 0)
        {
            num = *(int*)((IntPtr)snp + 4) + 13;
        }
        else
        {
            switch (Module12.gStaffType)
            {
                case 0:
                case 1:
                    num = *(int*)((IntPtr)snp + 4) + 25;
                    break;
                case 2:
                    num = *(int*)((IntPtr)snp + 4) + 13;
                    break;
                case 3:
                    num = *(int*)((IntPtr)snp + 4) + 23;
                    break;
                case 4:
                    num = *(int*)((IntPtr)snp + 4) + 21;
                    break;
                case 5:
                    num = *(int*)((IntPtr)snp + 4) + 19;
                    break;
                case 6:
                    num = *(int*)((IntPtr)snp + 4) + 17;
                    break;
                case 7:
                    num = *(int*)((IntPtr)snp + 4) + 15;
                    break;
                default:
                    num = 0;
                    break;
            }
        }
        int num2 = num;
        // A negative value gets 7 added once, which brings values from -7 to -1 back into range.
        if (num2 < 0)
        {
            num2 += 7;
        }
        if (mod7)
        {
            // For non-negative num2 this equals num2 % 7, because integer division truncates
            // toward zero. Example: 20 / -7 = -2, times 7 is -14, plus 20 gives 6. Example with
            // staff type 2 and a stored position of 5: 5 + 13 = 18, which reduces to 4.
            num2 = num2 / -7 * 7 + num2;
        }
        return num2;
    }

    /// <summary>
    /// Shifts a position by an amount that depends on staff type. Types 2 through 7 add 12, 2, 4,
    /// 6, 8 and 10 respectively; types 0 and 1, and any other value, leave pos unchanged. Example:
    /// type 4 and pos 3 gives 7.
    /// </summary>
    internal static int OffsetStaffPosition(int pos)
    {
        switch (Module12.gStaffType - 2)
        {
            case 0:
                pos += 12;
                break;
            case 1:
                pos += 2;
                break;
            case 2:
                pos += 4;
                break;
            case 3:
                pos += 6;
                break;
            case 4:
                pos += 8;
                break;
            case 5:
                pos += 10;
                break;
        }
        return pos;
    }

    /// <summary>
    /// Only ever widens the name column, so that xcoord stays at least 20 pixels inside its right
    /// edge. Example: with initialXCoord 100 and width 104, the threshold is 184; an xcoord of 200
    /// sets the width to 120, while an xcoord of 150 changes nothing.
    /// </summary>
    internal static void adjustNameDisplayWidth(int xcoord, int initialXCoord)
    {
        if (xcoord > initialXCoord + Module12.gNameDisplayWidth - 20)
        {
            Module12.gNameDisplayWidth = xcoord - initialXCoord + 20;
        }
    }

    /// <summary>
    /// Restates the per-mode widths that HandleCMCommand assigns on a mode switch (0→104, 3→300,
    /// 4→227, others 0). Any change to those widths has to be made in both places.
    /// </summary>
    internal static void SetNameDisplayWidthFromCMModeAndAnalysisState()
    {
        if (Module12.gShowAnalysis)
        {
            switch (Module12.gProgramMode)
            {
                case 0:
                    Module12.gNameDisplayWidth = 104;
                    break;
                case 3:
                    Module12.gNameDisplayWidth = 300;
                    break;
                default:
                    Module12.gNameDisplayWidth = ((Module12.gProgramMode == 4) ? 227 : 0);
                    break;
            }
        }
        else
        {
            Module12.gNameDisplayWidth = 0;
        }
    }

    internal static unsafe void xplClearTimestamp(_LARGE_INTEGER* timestamp)
    {
        (*timestamp).QuadPart = 0L;
    }

    /// <summary>
    /// Returns 1 when the 64-bit value is zero and 0 otherwise, as a byte rather than bool.
    /// </summary>
    internal static unsafe byte xplIsClear(_LARGE_INTEGER* timestamp)
    {
        return (byte)((*timestamp).QuadPart == 0L ? 1 : 0);
    }

    /// <summary>
    /// Adds in 64 bits and stores the full sum in TargetTime. The return value is only the first
    /// 32-bit word, the low half on little-endian, so callers that need the whole value must read
    /// TargetTime.
    /// </summary>
    internal static unsafe int xplAddTime(_LARGE_INTEGER* TargetTime, _LARGE_INTEGER* DeltaTime)
    {
        (*TargetTime).QuadPart += (*DeltaTime).QuadPart;
        return *(int*)TargetTime;
    }

    /// <summary>
    /// Subtracts StartTime from EndAndResultTime in place. Like xplAddTime, it returns just the
    /// first 32-bit word of the result.
    /// </summary>
    internal static unsafe int xplSubtractTime(_LARGE_INTEGER* EndAndResultTime, _LARGE_INTEGER* StartTime)
    {
        (*EndAndResultTime).QuadPart -= (*StartTime).QuadPart;
        return *(int*)EndAndResultTime;
    }

    /// <summary>
    /// Divides the full 64-bit value, then truncates both quotient and remainder to int. Example:
    /// 1000 divided by 7 gives 142 with remainder 6. A divisor of 0 throws DivideByZeroException,
    /// and for a negative dividend the remainder takes the dividend's sign.
    /// </summary>
    internal static unsafe int xplDivideTime(_LARGE_INTEGER* dividend_ptr, int divisor, int* remainder)
    {
        long quadPart = (*dividend_ptr).QuadPart;
        long num = divisor;
        int result = (int)(quadPart / num);
        *remainder = (int)(quadPart % num);
        return result;
    }

    /// <summary>
    /// Widens both operands before multiplying so the product cannot overflow 32 bits. For example,
    /// 100000 × 100000 = 10,000,000,000 is stored exactly.
    /// </summary>
    internal static unsafe void xplMultiplyTime(int val, int multiplier, _LARGE_INTEGER* target)
    {
        (*target).QuadPart = (long)val * (long)multiplier;
    }

    internal static unsafe void xplGetControlBounds(void* control, Rect* ctlRect)
    {
    }

    internal static unsafe void xplToFullScreen(void* window, Rect* saveOldRect)
    {
    }

    internal static unsafe void xplFromFullScreen(void* window, Rect* saveOldRect, byte setResizeable)
    {
    }

    /// <summary>
    /// Reads the first int of the id reference as the window id value.
    /// </summary>
    internal static unsafe int WindowIdRefValue(wxWindowIDRef* idRef)
    {
        return *(int*)idRef;
    }

    /// <summary>
    /// Caches the converter pointer in Module12.wxConvLibcPtr on first use; later calls return the
    /// cached pointer without calling Module11 again.
    /// </summary>
    internal static unsafe wxMBConv* wxGet_wxConvLibc()
    {
        if (Module12.wxConvLibcPtr == null)
        {
            Module12.wxConvLibcPtr = Module11.wxGet_wxConvLibcPtr();
        }
        return Module12.wxConvLibcPtr;
    }

    internal static unsafe void DestroyStringBuffer(wxString.la* buffer)
    {
        gpl((lt*)buffer);
    }

    /// <summary>
    /// Skips the delegated assignment when both pointers are the same object, so self-assignment is
    /// a no-op. The same guard pattern appears in every Assign* helper below.
    /// </summary>
    internal static unsafe wxObject* AssignObject(wxObject* target, wxObject* other)
    {
        if (target != other)
        {
            Module4.kgu(target, other);
        }
        return target;
    }

    internal static unsafe wxArrayLong* ConstructArrayLong(wxArrayLong* array)
    {
        kfc((wxBaseArrayLong*)array);
        return array;
    }

    internal static unsafe void DestroyArrayLong(wxArrayLong* array)
    {
        kfd((wxBaseArrayLong*)array);
    }

    internal static unsafe wxArrayString* ConstructArrayString(wxArrayString* array)
    {
        Module3.kff(array, false);
        return array;
    }

    /// <summary>
    /// wxSize and wxPoint are treated as two consecutive ints: the first coordinate at offset 0 and
    /// the second at offset 4.
    /// </summary>
    internal static unsafe wxSize* InitSize(wxSize* size)
    {
        *(int*)size = 0;
        *(int*)((IntPtr)size + 4) = 0;
        return size;
    }

    internal static unsafe wxSize* InitSize(wxSize* size, int xx, int yy)
    {
        *(int*)size = xx;
        *(int*)((IntPtr)size + 4) = yy;
        return size;
    }

    internal static unsafe wxPoint* InitPoint(wxPoint* point)
    {
        *(int*)point = 0;
        *(int*)((IntPtr)point + 4) = 0;
        return point;
    }

    internal static unsafe wxPoint* InitPoint(wxPoint* point, int xx, int yy)
    {
        *(int*)point = xx;
        *(int*)((IntPtr)point + 4) = yy;
        return point;
    }

    /// <summary>
    /// Lays the rectangle out as four ints: the point's two values at offsets 0 and 4, then the
    /// size's two values at offsets 8 and 12.
    /// </summary>
    internal static unsafe wxRect* InitRect(wxRect* rect, wxPoint* pt, wxSize* size)
    {
        *(int*)rect = *(int*)pt;
        *(int*)((IntPtr)rect + 4) = *(int*)((IntPtr)pt + 4);
        *(int*)((IntPtr)rect + 8) = *(int*)size;
        *(int*)((IntPtr)rect + 12) = *(int*)((IntPtr)size + 4);
        return rect;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGDIObjectEmpty(wxGDIObject* obj)
    {
        // Treats the object as empty when the reference-data word at offset 4 is zero.
        return *(int*)((IntPtr)obj + 4) == 0;
    }

    /// <summary>
    /// Returns the pointer stored at offset 4, the same slot IsGDIObjectEmpty tests.
    /// </summary>
    internal static unsafe wxGDIImageRefData* GetGDIImageData(wxGDIImage* image)
    {
        return *(wxGDIImageRefData**)((IntPtr)image + 4);
    }

    /// <summary>
    /// Copies the two ints at offsets 4 and 8 of the mouse state into the point's first and second
    /// fields.
    /// </summary>
    internal static unsafe wxPoint* GetMouseStatePosition(wxMouseState* state, wxPoint* point)
    {
        *(int*)point = *(int*)((IntPtr)state + 4);
        *(int*)((IntPtr)point + 4) = *(int*)((IntPtr)state + 8);
        return point;
    }

    internal static unsafe wxEvtHandler* GetFunctorEvtHandler(wxEventFunctor* functor)
    {
        return (wxEvtHandler*)null;
    }

    /// <summary>
    /// These event setters write at fixed offsets: the object pointer at 8, the skip flag at 36 and
    /// the integer payload at 32. They must match the native event layout.
    /// </summary>
    internal static unsafe void SetEventObject(wxEvent* evt, wxObject* obj)
    {
        *(wxObject**)((IntPtr)evt + 8) = obj;
    }

    internal static unsafe void SetEventSkipped(wxEvent* evt, [MarshalAs(UnmanagedType.U1)] bool skip)
    {
        *(bool*)((IntPtr)evt + 36) = skip;
    }

    internal static unsafe void SetEventInt(wxEventBasicPayloadMixin* payload, int i)
    {
        *(int*)((IntPtr)payload + 32) = i;
    }

    internal static unsafe wxGDIImage* AssignGDIImage(wxGDIImage* target, wxGDIImage* source)
    {
        if (target != source)
        {
            Module4.kgu((wxObject*)target, (wxObject*)source);
        }
        return target;
    }

    internal static unsafe wxGDIObject* AssignGDIObject(wxGDIObject* target, wxGDIObject* source)
    {
        if (target != source)
        {
            Module4.kgu((wxObject*)target, (wxObject*)source);
        }
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EvtHandlerTryBefore(wxEvtHandler* handler, wxEvent* evt)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EvtHandlerTryAfter(wxEvtHandler* handler, wxEvent* evt)
    {
        return Module3.kgq(handler, evt);
    }

    /// <summary>
    /// Overwrites the window's name string stored at offset 232 unless the caller passed that same
    /// string.
    /// </summary>
    internal static unsafe void SetWindowName(wxWindowBase* window, wxString* name)
    {
        wxString* ptr = (wxString*)((IntPtr)window + 232);
        if (ptr != name)
        {
            Module3.goc((cm*)ptr, (cm*)name);
        }
    }

    internal static unsafe wxWindowVariant GetWindowVariant(wxWindowBase* window)
    {
        // The window variant, id, minimum size (96/100) and maximum size (104/108) are plain reads
        // from fixed offsets in the window structure.
        return (wxWindowVariant)(*(int*)((IntPtr)window + 296));
    }

    internal static unsafe int GetWindowId(wxWindowBase* window)
    {
        return *(int*)((IntPtr)window + 64);
    }

    internal static unsafe wxSize* GetWindowMinSize(wxWindowBase* window, wxSize* size)
    {
        *(int*)size = *(int*)((IntPtr)window + 96);
        *(int*)((IntPtr)size + 4) = *(int*)((IntPtr)window + 100);
        return size;
    }

    internal static unsafe wxSize* GetWindowMaxSize(wxWindowBase* window, wxSize* size)
    {
        *(int*)size = *(int*)((IntPtr)window + 104);
        *(int*)((IntPtr)size + 4) = *(int*)((IntPtr)window + 108);
        return size;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWindowStateBitSet(wxWindowBase* window)
    {
        // Tests bit 1 (value 2) of the byte at offset 220. For example, a byte of 6 returns true
        // and a byte of 5 returns false.
        return ((*(byte*)((IntPtr)window + 220) >> 1) & 1) != 0;
    }

    internal static unsafe int GetWindowStyleFlag(wxWindowBase* window)
    {
        return *(int*)((IntPtr)window + 224);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasWindowFlag(wxWindowBase* window, int flag)
    {
        bool result;
        if ((*(int*)((IntPtr)window + 224) & flag) != 0)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowHasTransparentBackground(wxWindowBase* window)
    {
        return false;
    }

    /// <summary>
    /// The theme flag setter and getter share the byte at offset 264.
    /// </summary>
    internal static unsafe void SetWindowThemeEnabled(wxWindowBase* window, [MarshalAs(UnmanagedType.U1)] bool enableTheme)
    {
        *(bool*)((IntPtr)window + 264) = enableTheme;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetWindowThemeEnabled(wxWindowBase* window)
    {
        return *(byte*)((IntPtr)window + 264) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowAcceptsFocus(wxWindowBase* window)
    {
        return true;
    }

    internal static unsafe void WindowDoEnable(wxWindowBase* window, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowIsClientAreaChild(wxWindowBase* window, wxWindow* child)
    {
        return true;
    }

    internal static unsafe wxEvtHandler* GetWindowEventHandler(wxWindowBase* window)
    {
        return *(wxEvtHandler**)((IntPtr)window + 112);
    }

    internal static unsafe wxValidator* GetWindowValidator(wxWindowBase* window)
    {
        return *(wxValidator**)((IntPtr)window + 116);
    }

    /// <summary>
    /// Assigns into the accelerator table embedded at offset 192 of the window, skipping the call
    /// if the caller passed that embedded table itself.
    /// </summary>
    internal static unsafe void SetWindowAcceleratorTable(wxWindowBase* window, wxAcceleratorTable* accel)
    {
        wxAcceleratorTable* ptr = (wxAcceleratorTable*)((IntPtr)window + 192);
        if (ptr != accel)
        {
            Module4.kgu((wxObject*)ptr, (wxObject*)accel);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowHasCapture(wxWindowBase* window)
    {
        // The window has capture only when it is the exact pointer Module4.kgf returns.
        return window == Module4.kgf();
    }

    internal static unsafe void WindowPrepareDC(wxWindowBase* window, wxDC* dc)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetWindowBackgroundStyle(wxWindowBase* window, wxBackgroundStyle style)
    {
        *(int*)((IntPtr)window + 268) = (int)style;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowIsDoubleBuffered(wxWindowBase* window)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowIsTopLevel(wxWindowBase* window)
    {
        return false;
    }

    internal static unsafe void WindowAlwaysShowScrollbars(wxWindowBase* window, [MarshalAs(UnmanagedType.U1)] bool horizontal, [MarshalAs(UnmanagedType.U1)] bool vertical)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowScrollLines(wxWindowBase* window, int lines)
    {
        return false;
    }

    internal static unsafe wxToolTip* GetWindowToolTip(wxWindowBase* window)
    {
        return *(wxToolTip**)((IntPtr)window + 200);
    }

    internal static unsafe wxDropTarget* GetWindowDropTarget(wxWindowBase* window)
    {
        return *(wxDropTarget**)((IntPtr)window + 120);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowSetTransparent(wxWindowBase* window, byte alpha)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowCanSetTransparent(wxWindowBase* window)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowShouldInheritColours(wxWindowBase* window)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowHasMultiplePages(wxWindowBase* window)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowIsRetained(wxWindowBase* window)
    {
        return true;
    }

    internal static unsafe wxWindow* AsWindow(wxWindowBase* window)
    {
        return (wxWindow*)window;
    }

    internal static unsafe void WindowSetCanFocus(wxWindowBase* window, [MarshalAs(UnmanagedType.U1)] bool canFocus)
    {
    }

    internal static unsafe wxAcceleratorTable* AssignAcceleratorTable(wxAcceleratorTable* target, wxAcceleratorTable* source)
    {
        if (target != source)
        {
            Module4.kgu((wxObject*)target, (wxObject*)source);
        }
        return target;
    }

    internal static unsafe void SetWindowInitialSize(wxWindowBase* window, wxSize* size)
    {
        Module3.kgc(window, size);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShowWindowWithEffect(wxWindow* window, wxShowEffect effect, uint timeout)
    {
        return Module3.kfw(window, true, effect, timeout);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HideWindowWithEffect(wxWindow* window, wxShowEffect effect, uint timeout)
    {
        return Module3.kfw(window, false, effect, timeout);
    }

    internal static unsafe HWND__* GetWindowHWND(wxWindow* window)
    {
        // GetWindowHWND and GetWindowHandle read the same offset, 312, and return identical
        // values.
        return *(HWND__**)((IntPtr)window + 312);
    }

    internal static unsafe HWND__* GetWindowHandle(wxWindow* window)
    {
        return *(HWND__**)((IntPtr)window + 312);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowContainsHWND(wxWindow* window, HWND__* hwnd)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowHasToolTip(wxWindow* window)
    {
        bool result;
        // Tests the same slot at offset 200 that GetWindowToolTip reads as a pointer; any nonzero
        // value counts as having a tooltip.
        if (*(int*)((IntPtr)window + 200) != 0)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    internal static unsafe HBRUSH__* WindowGetBackgroundBrush(wxWindow* window)
    {
        return (HBRUSH__*)null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowPrintChild(wxWindow* window, HDC__* hdc, wxWindow* child)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowShouldPropagatePrintChild(wxWindow* window)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowHasInheritableBackground(wxWindow* window)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WindowEraseBackground(wxWindow* window, HDC__* hdc)
    {
        return false;
    }

    /// <summary>
    /// Copies the new label into the control's own string at offset 352 (unless it is that same
    /// string), then makes two more calls with the control and the label. The copy runs first, so
    /// the stored label is updated before those calls run.
    /// </summary>
    internal static unsafe void SetControlLabel(wxControlBase* control, wxString* label)
    {
        wxString* ptr = (wxString*)((IntPtr)control + 352);
        if (ptr != label)
        {
            Module3.goc((cm*)ptr, (cm*)label);
        }
        Module4.kgb((wxWindowBase*)control);
        Module3.kfv((wxWindow*)control, label);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ControlShouldInheritColours(wxControlBase* control)
    {
        return true;
    }

    internal static unsafe void ControlCommand(wxControl* control, wxCommandEvent* @event)
    {
        Module4.kgo(control, @event);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ControlOnDraw(wxControl* control, void** item)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ControlOnMeasure(wxControl* control, void** item)
    {
        return false;
    }

    /// <summary>
    /// After the object assignment it copies the int at offset 8 and the five bytes at offsets 12
    /// to 16. These copies run even when target equals source, which leaves the values as they
    /// were.
    /// </summary>
    internal static unsafe wxColour* AssignColour(wxColour* target, wxColour* source)
    {
        if (target != source)
        {
            Module4.kgu((wxObject*)target, (wxObject*)source);
        }
        *(int*)((IntPtr)target + 8) = *(int*)((IntPtr)source + 8);
        *(byte*)((IntPtr)target + 12) = *(byte*)((IntPtr)source + 12);
        *(byte*)((IntPtr)target + 13) = *(byte*)((IntPtr)source + 13);
        *(byte*)((IntPtr)target + 14) = *(byte*)((IntPtr)source + 14);
        *(byte*)((IntPtr)target + 15) = *(byte*)((IntPtr)source + 15);
        *(byte*)((IntPtr)target + 16) = *(byte*)((IntPtr)source + 16);
        return target;
    }

    internal static unsafe wxColourBase* AssignColourBase(wxColourBase* target, wxColourBase* source)
    {
        if (target != source)
        {
            Module4.kgu((wxObject*)target, (wxObject*)source);
        }
        return target;
    }

    internal static unsafe HDC__* GetDCHandle(wxDC* dc)
    {
        return Module5.kgr(dc);
    }

    internal static unsafe void ReleaseDCHandle(wxDC* dc, HDC__* hdc)
    {
    }

    /// <summary>
    /// The window, client, paint and memory DC destructors all pass the object as a plain wxDC to
    /// the same Module5 routine.
    /// </summary>
    internal static unsafe void DestroyWindowDC(wxWindowDC* dc)
    {
        Module5.hjp((wxDC*)dc);
    }

    internal static unsafe void DestroyClientDC(wxClientDC* dc)
    {
        Module5.hjp((wxDC*)dc);
    }

    internal static unsafe void DestroyPaintDC(wxPaintDC* dc)
    {
        Module5.hjp((wxDC*)dc);
    }

    internal static unsafe wxBitmap* AssignBitmap(wxBitmap* target, wxBitmap* source)
    {
        if (target != source)
        {
            Module4.kgu((wxObject*)target, (wxObject*)source);
        }
        return target;
    }

    internal static unsafe void DestroyMemoryDC(wxMemoryDC* dc)
    {
        Module5.hjp((wxDC*)dc);
    }

    internal static unsafe void SliderOnEraseBackground(ctrlSlider* slider, wxEraseEvent* @event)
    {
    }

    /// <summary>
    /// Sets the byte at 476 to 1, then copies the two colours into slots at offsets 480 and 500.
    /// The slots are 20 bytes apart, which leaves room for the 17 bytes (offsets 0 to 16) that
    /// AssignColour writes.
    /// </summary>
    internal static unsafe void SetSliderGradient(ctrlSlider* slider, wxColour* top, wxColour* bottom)
    {
        *(sbyte*)((IntPtr)slider + 476) = 1;
        AssignColour((wxColour*)((IntPtr)slider + 480), top);
        AssignColour((wxColour*)((IntPtr)slider + 500), bottom);
    }
}
