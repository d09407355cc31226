internal partial class Module1
{
    /// <summary>
    /// Byte offsets of the slider's fields inside the native ctrlSlider object. Each method below
    /// casts the pointer to bytes and reads or writes at these positions. The two range fields are
    /// read as doubles, the inverted flag as one byte, and the rest as ints.
    /// </summary>
    private const int SliderMaxValueOffset = 404;
    private const int SliderMinValueOffset = 408;
    private const int SliderInvertedOffset = 420;
    private const int SliderMaxPixelOffset = 424;
    private const int SliderMinPixelOffset = 428;
    private const int SliderValueOffset = 432;
    private const int SliderPixelOffset = 436;
    private const int SliderValueRangeOffset = 444;
    private const int SliderPixelRangeOffset = 452;

    /// <summary>
    /// Maps a pixel position to a slider value. It clamps the pixel into [min pixel, max pixel],
    /// turns it into a fraction of the pixel range, flips the fraction when the inverted byte is
    /// nonzero, then scales by the value range and adds the min value. Example: min pixel 10, pixel
    /// range 100.0, min value 0, value range 50.0. Pixel 35 gives fraction 0.25 and value 12,
    /// because the cast truncates 12.5. With the inverted byte set, the fraction is 0.75 and the
    /// value is 37.
    /// </summary>
    internal static unsafe int PixelToValue(ctrlSlider* a, int pixel)
    {
        byte* slider = (byte*)a;
        int maxPixel = *(int*)(slider + SliderMaxPixelOffset);
        // The upper bound is tested first, so if min pixel were above max pixel the result would
        // be max pixel.
        if (pixel > maxPixel)
        {
            pixel = maxPixel;
        }
        else
        {
            int minPixel = *(int*)(slider + SliderMinPixelOffset);
            pixel = pixel >= minPixel ? pixel : minPixel;
        }
        // The min pixel is read again here instead of reusing the else branch's local, because
        // that branch is skipped when the pixel was clamped to the maximum.
        double fraction = (pixel - *(int*)(slider + SliderMinPixelOffset)) / *(double*)(slider + SliderPixelRangeOffset);
        if (*(slider + SliderInvertedOffset) != 0)
        {
            fraction = 1d - fraction;
        }
        // The cast truncates toward zero rather than rounding, so a product of 12.9 yields 12.
        return (int)(*(double*)(slider + SliderValueRangeOffset) * fraction + *(int*)(slider + SliderMinValueOffset));
    }

    /// <summary>
    /// Maps a slider value to a pixel, using the value fields the way PixelToValue uses the pixel
    /// fields. It clamps into [min value, max value], divides by the value range, flips when
    /// inverted, scales by the pixel range and adds the min pixel. Example: min value 0, value
    /// range 50.0, min pixel 10, pixel range 100.0. Value 20 gives fraction 0.4 and pixel 50, or
    /// pixel 70 when inverted.
    /// </summary>
    internal static unsafe int ValueToPixel(ctrlSlider* a, int value)
    {
        byte* slider = (byte*)a;
        int maxValue = *(int*)(slider + SliderMaxValueOffset);
        if (value > maxValue)
        {
            value = maxValue;
        }
        else
        {
            int minValue = *(int*)(slider + SliderMinValueOffset);
            value = value >= minValue ? value : minValue;
        }
        double fraction = (value - *(int*)(slider + SliderMinValueOffset)) / *(double*)(slider + SliderValueRangeOffset);
        if (*(slider + SliderInvertedOffset) != 0)
        {
            fraction = 1d - fraction;
        }
        return (int)(*(double*)(slider + SliderPixelRangeOffset) * fraction + *(int*)(slider + SliderMinPixelOffset));
    }

    /// <summary>
    /// Stores the clamped pixel in the current-pixel field, then stores the value derived from it,
    /// keeping the two fields in step. Returns the clamped pixel. The pixel field must be written
    /// first, because the value is computed from *current, the number just stored.
    /// </summary>
    internal static unsafe int SetPixel(ctrlSlider* a, int pixel)
    {
        byte* slider = (byte*)a;
        int* current = (int*)(slider + SliderPixelOffset);
        int maxPixel = *(int*)(slider + SliderMaxPixelOffset);
        if (pixel > maxPixel)
        {
            *current = maxPixel;
        }
        else
        {
            int minPixel = *(int*)(slider + SliderMinPixelOffset);
            *current = pixel < minPixel ? minPixel : pixel;
        }
        *(int*)(slider + SliderValueOffset) = PixelToValue(a, *current);
        return *current;
    }

    /// <summary>
    /// Value counterpart of SetPixel. It clamps into [min value, max value], stores the result,
    /// then stores the matching pixel from ValueToPixel. Example: with max value 50, SetValue(a,
    /// 80) stores and returns 50.
    /// </summary>
    internal static unsafe int SetValue(ctrlSlider* a, int value)
    {
        byte* slider = (byte*)a;
        int* current = (int*)(slider + SliderValueOffset);
        int maxValue = *(int*)(slider + SliderMaxValueOffset);
        if (value > maxValue)
        {
            *current = maxValue;
        }
        else
        {
            int minValue = *(int*)(slider + SliderMinValueOffset);
            *current = value < minValue ? minValue : value;
        }
        *(int*)(slider + SliderPixelOffset) = ValueToPixel(a, *current);
        return *current;
    }

    /// <summary>
    /// Reinterprets the pointer as an int pointer with no conversion. The nz, ok and ol overloads
    /// do the same.
    /// </summary>
    internal static unsafe int* AsIntPointer(ny* a)
    {
        return (int*)a;
    }

    internal static unsafe int* AsIntPointer(nz* a)
    {
        return (int*)a;
    }

    internal static unsafe int* AsIntPointer(ok* a)
    {
        return (int*)a;
    }

    internal static unsafe int* AsIntPointer(ol* a)
    {
        return (int*)a;
    }

    /// <summary>
    /// Decides whether functor matches a. The method word at offset 8 must be equal, and when it is
    /// nonzero the word at offset 12 must also be equal; a zero method word in functor matches any
    /// method. Then the handler word at offset 4 must be equal, or zero in functor, which matches
    /// any handler. Example: a functor with method 0 and handler 0 matches every a that passes the
    /// type check. The adg and adh overloads repeat this logic.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsMatching(adf* a, wxEventFunctor* functor)
    {
        // When kgp returns true for the runtime type ids of functor and a, the result is false at
        // once. The words are compared only after this check.
        if (kgp((type_info*)__RTtypeid((void*)functor), (type_info*)__RTtypeid((void*)a)))
        {
            return false;
        }
        uint method = *(uint*)((byte*)a + 8);
        uint otherMethod = *(uint*)((byte*)functor + 8);
        if ((method == otherMethod && (method == 0u || *(int*)((byte*)a + 12) == *(int*)((byte*)functor + 12))) || otherMethod == 0u)
        {
            uint otherHandler = *(uint*)((byte*)functor + 4);
            if (*(uint*)((byte*)a + 4) == otherHandler || otherHandler == 0u)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the handler pointer at offset 4, the word that IsMatching compares last.
    /// </summary>
    internal static unsafe wxEvtHandler* GetEvtHandler(adf* a)
    {
        return *(wxEvtHandler**)((byte*)a + 4);
    }

    /// <summary>
    /// Returns the method at offset 8, the word that IsMatching compares first.
    /// </summary>
    internal static unsafe j.jg GetEvtMethod(adf* a)
    {
        return *(j.jg*)((byte*)a + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsMatching(adg* a, wxEventFunctor* functor)
    {
        if (kgp((type_info*)__RTtypeid((void*)functor), (type_info*)__RTtypeid((void*)a)))
        {
            return false;
        }
        uint method = *(uint*)((byte*)a + 8);
        uint otherMethod = *(uint*)((byte*)functor + 8);
        if ((method == otherMethod && (method == 0u || *(int*)((byte*)a + 12) == *(int*)((byte*)functor + 12))) || otherMethod == 0u)
        {
            uint otherHandler = *(uint*)((byte*)functor + 4);
            if (*(uint*)((byte*)a + 4) == otherHandler || otherHandler == 0u)
            {
                return true;
            }
        }
        return false;
    }

    internal static unsafe wxEvtHandler* GetEvtHandler(adg* a)
    {
        return *(wxEvtHandler**)((byte*)a + 4);
    }

    internal static unsafe j.jg GetEvtMethod(adg* a)
    {
        return *(j.jg*)((byte*)a + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsMatching(adh* a, wxEventFunctor* functor)
    {
        if (kgp((type_info*)__RTtypeid((void*)functor), (type_info*)__RTtypeid((void*)a)))
        {
            return false;
        }
        uint method = *(uint*)((byte*)a + 8);
        uint otherMethod = *(uint*)((byte*)functor + 8);
        if ((method == otherMethod && (method == 0u || *(int*)((byte*)a + 12) == *(int*)((byte*)functor + 12))) || otherMethod == 0u)
        {
            uint otherHandler = *(uint*)((byte*)functor + 4);
            if (*(uint*)((byte*)a + 4) == otherHandler || otherHandler == 0u)
            {
                return true;
            }
        }
        return false;
    }

    internal static unsafe wxEvtHandler* GetEvtHandler(adh* a)
    {
        return *(wxEvtHandler**)((byte*)a + 4);
    }

    internal static unsafe j.jg GetEvtMethod(adh* a)
    {
        return *(j.jg*)((byte*)a + 8);
    }

    internal static unsafe wxEvtHandler* ToEvtHandler(wxEvtHandler* p)
    {
        return p;
    }

    internal static unsafe wxEvtHandler* AsEvtHandler(wxEvtHandler* p)
    {
        return p;
    }

    internal static j.jg ToEvtMethod(j.jg f)
    {
        return f;
    }

    /// <summary>
    /// The first word of the data block is a char pointer, returned as it is.
    /// </summary>
    internal static unsafe char* GetText(lt.Data* a)
    {
        return *(char**)a;
    }

    /// <summary>
    /// On a tie it returns b, which equals a.
    /// </summary>
    internal static int MaxOf(int a, int b)
    {
        return a <= b ? b : a;
    }

    /// <summary>
    /// Passes the functor to kfn, reinterpreted as a wxEventFunctor. The adg and adh overloads do
    /// the same.
    /// </summary>
    internal static unsafe void DestroyFunctor(adf* a)
    {
        kfn((wxEventFunctor*)a);
    }

    internal static unsafe void DestroyFunctor(adg* a)
    {
        kfn((wxEventFunctor*)a);
    }

    internal static unsafe void DestroyFunctor(adh* a)
    {
        kfn((wxEventFunctor*)a);
    }

    internal static unsafe void IgnoreEvent(wxEvent* A_0)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AlwaysTrue()
    {
        return true;
    }

    internal static unsafe void SkipEvent(wxEvent* A_0)
    {
    }

    internal static unsafe void DiscardEvent(wxEvent* A_0)
    {
    }

    internal static int TestByteOrder()
    {
        return 1;
    }

    /// <summary>
    /// Reverses n bytes in place by swapping from both ends toward the middle. Example: n = 4 swaps
    /// bytes 0 and 3, then bytes 1 and 2. An n of 1, 0 or less leaves the buffer untouched, because
    /// first &lt; last fails at once.
    /// </summary>
    internal static unsafe void ByteSwap(byte* b, int n)
    {
        int first = 0;
        int last = n - 1;
        if (first < last)
        {
            do
            {
                byte temp = b[first];
                b[first] = b[last];
                b[last] = temp;
                first = first + 1;
                last = last - 1;
            }
            while (first < last);
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static int Endian32_NtoB(int value)
    {
        return value;
    }

    internal static unsafe void SwapBytes(byte* _Left, byte* _Right)
    {
        byte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe byte* ToBytePointer(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Frees every node of the event list headed at offset 24, where each node's first word links
    /// to the next node. It then zeroes the list head, the word at 32, the ints at 60 and 76, and
    /// the byte at 84. On an empty list only the zeroing happens.
    /// </summary>
    internal static unsafe void ClearEvents(EventStream* a)
    {
        byte* stream = (byte*)a;
        EventSpec* spec = *(EventSpec**)(stream + 24);
        if (spec != null)
        {
            EventSpec* next;
            do
            {
                // The link is read before free, because the node's memory must not be read after
                // it is released.
                next = *(EventSpec**)spec;
                free(spec);
                spec = next;
            }
            while (next != null);
        }
        *(EventSpec**)(stream + 24) = null;
        *(EventSpec**)(stream + 32) = null;
        *(int*)(stream + 60) = 0;
        *(int*)(stream + 76) = 0;
        *(sbyte*)(stream + 84) = 0;
    }

    /// <summary>
    /// Writes each event's scaled time at offset 12 from its raw time at offset 8, and stores the
    /// largest raw time at offset 48. An empty list stores 0.
    /// </summary>
    internal static unsafe void ScaleEventTimes(EventStream* a)
    {
        byte* stream = (byte*)a;
        int maxTime = 0;
        EventSpec* spec = *(EventSpec**)(stream + 24);
        if (spec != null)
        {
            int* speedPercent = (int*)(stream + 44);
            do
            {
                int time = *(int*)((byte*)spec + 8);
                // The maximum is taken over raw times, so scaling never changes the value stored
                // at offset 48.
                maxTime = time <= maxTime ? maxTime : time;
                int percent = *speedPercent;
                // At 100 percent the raw time is copied, so no rounding enters. Otherwise the time
                // is divided by percent/100 and rounded half up. Example: time 1000 gives 2000 at
                // 50 percent, 500 at 200 percent, and 667 at 150 percent (666.67 + 0.5,
                // truncated).
                if (percent == 100)
                {
                    *(int*)((byte*)spec + 12) = time;
                }
                else
                {
                    *(int*)((byte*)spec + 12) = (int)(time / (percent / 100d) + 0.5);
                }
                // Advances through the first word of the node, the same link ClearEvents follows.
                spec = *(EventSpec**)spec;
            }
            while (spec != null);
        }
        *(int*)(stream + 48) = maxTime;
    }

    /// <summary>
    /// Walks from the head at offset 24 to the final node and returns that node's time at offset 8.
    /// An empty list returns 0.
    /// </summary>
    internal static unsafe int GetLastEventTime(EventStream* a)
    {
        EventSpec* spec = *(EventSpec**)((byte*)a + 24);
        if (spec != null)
        {
            EventSpec* next;
            while ((next = *(EventSpec**)spec) != null)
            {
                spec = next;
            }
            return *(int*)((byte*)spec + 8);
        }
        return 0;
    }

    /// <summary>
    /// Copies _Right into a through fsj with start 0 and count uint.MaxValue. The call is skipped
    /// when both pointers are the same string, and a is returned either way. AssignWholeString
    /// makes the same call without the self check and returns what fsj returns.
    /// </summary>
    internal static unsafe std.cb* AssignString(std.cb* a, std.cb* _Right)
    {
        if (a != _Right)
        {
            fsj(a, _Right, 0u, uint.MaxValue);
        }
        return a;
    }

    internal static unsafe std.cb* AssignWholeString(std.cb* a, std.cb* _Right)
    {
        return fsj(a, _Right, 0u, uint.MaxValue);
    }

    internal static unsafe void NoOp(std.dq* a, std.dr* A_0)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysFalse(std.dr* _Left, std.dr* _Right)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrue(std.dr* _Left, std.dr* _Right)
    {
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrue(std.dp* A_0, std.dp* A_1)
    {
        return true;
    }

    /// <summary>
    /// Calls kgw with flag 512 and mask 3584. SetHex uses the same mask with flag 2048, so the two
    /// differ only in the flag value. The stream is returned for chaining.
    /// </summary>
    internal static unsafe std.ios_base* SetDecimal(std.ios_base* _Iosbase)
    {
        kgw(_Iosbase, 512, 3584);
        return _Iosbase;
    }

    internal static unsafe std.ios_base* SetHex(std.ios_base* _Iosbase)
    {
        kgw(_Iosbase, 2048, 3584);
        return _Iosbase;
    }

    /// <summary>
    /// Passes 4 to kgx, while SetUppercase passes the same 4 to the two-argument kgw.
    /// </summary>
    internal static unsafe std.ios_base* SetNoUppercase(std.ios_base* _Iosbase)
    {
        kgx(_Iosbase, 4);
        return _Iosbase;
    }

    internal static unsafe std.ios_base* SetUppercase(std.ios_base* _Iosbase)
    {
        kgw(_Iosbase, 4);
        return _Iosbase;
    }

    /// <summary>
    /// Stores e at offset 0 and t at offset 4, so both pointers are in place before hqy is called
    /// on a.
    /// </summary>
    internal static unsafe void InitStreamInfo(EventStreamInfo* a, EventStream* e, TempoSpec* t)
    {
        *(TempoSpec**)((byte*)a + 4) = t;
        *(EventStream**)a = e;
        hqy(a);
    }

    internal static unsafe int GetStreamInfoValue(EventStreamInfo* a)
    {
        return *(int*)((byte*)a + 16);
    }

    /// <summary>
    /// Stores at offset 12 the short at offset 8 times beats per minute divided by 60, rounded half
    /// up; 0.01666666667 is 1/60. Example: 480 at 120 beats per minute gives 960. MilliSecToTicks
    /// reads this stored number, so a tempo change reaches it only through this call or whatever
    /// else writes offset 12.
    /// </summary>
    internal static unsafe void SetBeatsPerMinute(EventStreamInfo* a, double beatsPerMinute)
    {
        *(int*)((byte*)a + 12) = (int)(*(short*)((byte*)a + 8) * (beatsPerMinute * 0.01666666667) + 0.5);
    }

    /// <summary>
    /// Converts milliseconds to ticks using the per-second rate at offset 12, rounding half up.
    /// Example: with rate 960, 500 ms gives 480 and 1 ms gives 1 (0.96 + 0.5, truncated).
    /// </summary>
    internal static unsafe int MilliSecToTicks(EventStreamInfo* a, int milliSec)
    {
        return (int)(milliSec * 0.001 * *(int*)((byte*)a + 12) + 0.5);
    }

    /// <summary>
    /// Each vector here is three words: begin at offset 0, end at 4 and end of capacity at 8. Every
    /// InitVector overload makes it empty by zeroing all three.
    /// </summary>
    internal static unsafe std.ahn* InitVector(std.ahn* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void DestroyVector(std.ahn* a)
    {
        // Frees the storage through TidyVector. The int elements need no per-element destruction.
        TidyVector(a);
    }

    internal static unsafe void ClearVector(std.ahn* a)
    {
        // Empties the vector but keeps its storage, by moving end back to begin after kcl.
        kcl((std._Container_base0*)a);
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    internal static unsafe std.aho* InitVector(std.aho* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void DestroyVector(std.aho* a)
    {
        TidyVector(a);
    }

    internal static unsafe void ClearVector(std.aho* a)
    {
        kcl((std._Container_base0*)a);
        // Elements are destroyed before end moves back, so no live element is left outside [begin,
        // end).
        DestroyRange(a, *(std.ahm**)a, *(std.ahm**)((byte*)a + 4));
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    /// <summary>
    /// Element count for 12-byte elements: the byte distance from begin to end divided by 12.
    /// Example: begin and end 36 bytes apart give 3.
    /// </summary>
    internal static unsafe uint VectorSize(std.ahm* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 12);
    }

    /// <summary>
    /// Appends a copy of *_Val to a vector of 12-byte elements. If _Val points into this vector's
    /// own elements, its index is recorded first and the source is re-read from begin after hsw,
    /// which runs when end has reached capacity. The copy therefore comes from wherever begin
    /// points after that call.
    /// </summary>
    internal static unsafe void PushBack(std.ahm* a, std.pg* _Val)
    {
        byte* vector = (byte*)a;
        byte* end = *(byte**)(vector + 4);
        if ((byte*)_Val < end && *(byte**)vector <= (byte*)_Val)
        {
            // Example: _Val 24 bytes past begin gives index 2.
            long index = ((byte*)_Val - *(byte**)vector) / 12;
            if (end == *(byte**)(vector + 8))
            {
                hsw(a, 1u);
            }
            std.pg* source = (std.pg*)(*(byte**)vector + index * 12);
            std.pg* slot = *(std.pg**)(vector + 4);
            bool constructed = false;
            // If hru throws, constructed stays false and the finally block passes the slot to
            // delete before the exception propagates. End moves forward only after the copy
            // succeeds.
            try
            {
                if (slot != null)
                {
                    hru(slot, source);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(slot, slot);
                }
            }
            *(byte**)(vector + 4) += 12;
        }
        else
        {
            if (end == *(byte**)(vector + 8))
            {
                hsw(a, 1u);
            }
            std.pg* slot = *(std.pg**)(vector + 4);
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    hru(slot, _Val);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(slot, slot);
                }
            }
            *(byte**)(vector + 4) += 12;
        }
    }

    /// <summary>
    /// Each 12-byte element is itself a byte vector, so DestroyRange frees every element's own
    /// storage before end is reset.
    /// </summary>
    internal static unsafe void ClearVector(std.ahm* a)
    {
        kcl((std._Container_base0*)a);
        DestroyRange(a, *(std.pg**)a, *(std.pg**)((byte*)a + 4));
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    internal static unsafe std.pg* InitVector(std.pg* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Takes over _Right's storage. It zeroes a, calls kgv on both, copies the three words, then
    /// zeroes _Right, so only a owns the block and tidying _Right afterwards frees nothing. Both
    /// MoveAssign overloads repeat these steps after the initial zeroing.
    /// </summary>
    internal static unsafe std.pg* MoveConstruct(std.pg* a, std.pg* _Right)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        kgv((std._Container_base0*)a, (std._Container_base0*)_Right);
        *(int*)a = *(int*)_Right;
        *(int*)((byte*)a + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)a + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
        return a;
    }

    /// <summary>
    /// Appends one byte. It follows PushBack for 12-byte elements, but with one-byte elements the
    /// index is the byte distance itself and end grows by 1. AddByte takes the same path.
    /// </summary>
    internal static unsafe void PushBack(std.pg* a, byte* _Val)
    {
        byte* vector = (byte*)a;
        byte* end = *(byte**)(vector + 4);
        if (_Val < end && *(byte**)vector <= _Val)
        {
            uint index = (uint)(int)(_Val - *(byte**)vector);
            if (end == *(byte**)(vector + 8))
            {
                htj(a, 1u);
            }
            byte* source = *(byte**)vector + (int)index;
            byte* slot = *(byte**)(vector + 4);
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *slot = *source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(slot, slot);
                }
            }
            *(byte**)(vector + 4) += 1;
        }
        else
        {
            if (end == *(byte**)(vector + 8))
            {
                htj(a, 1u);
            }
            byte* slot = *(byte**)(vector + 4);
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *slot = *_Val;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(slot, slot);
                }
            }
            *(byte**)(vector + 4) += 1;
        }
    }

    internal static unsafe void DestroyVector(std.pg* a)
    {
        TidyVector(a);
    }

    internal static unsafe uint VectorSize(std.pg* a)
    {
        // With one-byte elements, the byte distance is the element count.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a);
    }

    internal static unsafe void AddByte(std.pg* a, byte* _Val)
    {
        byte* vector = (byte*)a;
        byte* end = *(byte**)(vector + 4);
        if (_Val < end && *(byte**)vector <= _Val)
        {
            uint index = (uint)(int)(_Val - *(byte**)vector);
            if (end == *(byte**)(vector + 8))
            {
                htj(a, 1u);
            }
            byte* source = *(byte**)vector + (int)index;
            byte* slot = *(byte**)(vector + 4);
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *slot = *source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(slot, slot);
                }
            }
            *(byte**)(vector + 4) += 1;
        }
        else
        {
            if (end == *(byte**)(vector + 8))
            {
                htj(a, 1u);
            }
            byte* slot = *(byte**)(vector + 4);
            if (slot != null)
            {
                *slot = *_Val;
            }
            *(byte**)(vector + 4) += 1;
        }
    }

    internal static unsafe void ClearVector(std.pg* a)
    {
        kcl((std._Container_base0*)a);
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    internal static unsafe uint VectorSize(std.ahn* a)
    {
        // Four-byte elements, so the byte distance is shifted right by 2. Example: 40 bytes give
        // 10.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);
    }

    /// <summary>
    /// Moves end back by _Count ints without running any destructor. The caller must keep _Count
    /// within the current size, because nothing here checks it.
    /// </summary>
    internal static unsafe void PopBack(std.ahn* a, uint _Count)
    {
        *(byte**)((byte*)a + 4) += (int)_Count * -4;
    }

    internal static unsafe void DestroyRange(std.ahn* a, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// When begin is nonzero, calls kcl, deletes the block, then zeroes all three words. A second
    /// call, or a call on an empty vector, does nothing.
    /// </summary>
    internal static unsafe void TidyVector(std.ahn* a)
    {
        if (*(int*)a != 0)
        {
            kcl((std._Container_base0*)a);
            delete(*(void**)a);
            *(int*)a = 0;
            *(int*)((byte*)a + 4) = 0;
            *(int*)((byte*)a + 8) = 0;
        }
    }

    internal static unsafe std.aid* GetAllocator(std.aid* a)
    {
        return a;
    }

    internal static unsafe std.aie* InitVector(std.aie* a, std.aid* A_0)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe std.aif* CopyAllocator(std.aie* a, std.aif* b)
    {
        return b;
    }

    internal static unsafe uint VectorSize(std.aho* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 12);
    }

    /// <summary>
    /// Destroys the last _Count 12-byte elements, then moves end back to the first of them.
    /// Destruction runs while those elements are still inside [begin, end).
    /// </summary>
    internal static unsafe void PopBack(std.aho* a, uint _Count)
    {
        std.ahm* end = *(std.ahm**)((byte*)a + 4);
        std.ahm* newEnd = (std.ahm*)((byte*)end - (int)(_Count * 12u));
        DestroyRange(a, newEnd, end);
        *(std.ahm**)((byte*)a + 4) = newEnd;
    }

    /// <summary>
    /// Calls iao on each 12-byte element of [_First, _Last); an empty range does nothing. _Last
    /// must be reachable from _First in steps of 12, or the loop runs past it.
    /// </summary>
    internal static unsafe void DestroyRange(std.aho* a, std.ahm* _First, std.ahm* _Last)
    {
        std.ahm* current = _First;
        if (_First != _Last)
        {
            do
            {
                iao(current);
                current = (std.ahm*)((byte*)current + 12);
            }
            while (current != _Last);
        }
    }

    internal static unsafe void TidyVector(std.aho* a)
    {
        // Unlike the ahn overload, this destroys the elements before the block is deleted.
        if (*(int*)a != 0)
        {
            kcl((std._Container_base0*)a);
            DestroyRange(a, *(std.ahm**)a, *(std.ahm**)((byte*)a + 4));
            delete(*(void**)a);
            *(int*)a = 0;
            *(int*)((byte*)a + 4) = 0;
            *(int*)((byte*)a + 8) = 0;
        }
    }

    internal static unsafe std.aii* GetAllocator(std.aii* a)
    {
        return a;
    }

    internal static unsafe std.aij* InitVector(std.aij* a, std.aii* A_0)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe std.aik* CopyAllocator(std.aij* a, std.aik* b)
    {
        return b;
    }

    /// <summary>
    /// Each element here is a byte vector of 12 bytes, so destroying it means TidyVector on its own
    /// storage.
    /// </summary>
    internal static unsafe void DestroyRange(std.ahm* a, std.pg* _First, std.pg* _Last)
    {
        std.pg* current = _First;
        if (_First != _Last)
        {
            do
            {
                TidyVector(current);
                current = (std.pg*)((byte*)current + 12);
            }
            while (current != _Last);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.ahm* a, std.pg* _Ptr)
    {
        // Half-open test: true only for begin <= _Ptr < end, so a pointer at end, or in unused
        // capacity, is outside.
        return (byte*)_Ptr < *(byte**)((byte*)a + 4) && *(byte**)a <= (byte*)_Ptr;
    }

    internal static unsafe void OrphanRange(std.ahm* a, std.pg* A_0, std.pg* A_1)
    {
    }

    internal static unsafe std.aio* CopyAllocator(std.ain* a, std.aio* b)
    {
        return b;
    }

    internal static unsafe void MoveAssign(std.pg* a, std.pg* _Right, std.ahh __unnamed001)
    {
        kgv((std._Container_base0*)a, (std._Container_base0*)_Right);
        *(int*)a = *(int*)_Right;
        *(int*)((byte*)a + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)a + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    internal static unsafe uint VectorCapacity(std.pg* a)
    {
        // Capacity in bytes, which is also the element count for byte elements.
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a);
    }

    /// <summary>
    /// Writes begin into the iterator b and returns b. End below does the same with the end word.
    /// </summary>
    internal static unsafe std.ahg* Begin(std.pg* a, std.ahg* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.ahg* End(std.pg* a, std.ahg* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static unsafe uint MaxVectorSize(std.pg* a)
    {
        return uint.MaxValue;
    }

    internal static unsafe void OrphanRange(std.pg* a, byte* _First, byte* _Last)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.pg* a, byte* _Ptr)
    {
        return _Ptr < *(byte**)((byte*)a + 4) && *(byte**)a <= _Ptr;
    }

    internal static unsafe void TidyVector(std.pg* a)
    {
        if (*(int*)a != 0)
        {
            kcl((std._Container_base0*)a);
            delete(*(void**)a);
            *(int*)a = 0;
            *(int*)((byte*)a + 4) = 0;
            *(int*)((byte*)a + 8) = 0;
        }
    }

    internal static unsafe void DestroyRange(std.pg* a, byte* A_0, byte* A_1)
    {
    }

    internal static unsafe std.air* GetAllocator(std.air* a)
    {
        return a;
    }

    internal static unsafe std.ais* InitVector(std.ais* a, std.air* A_0)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void NoOp(std.ais* a, std.ait* A_0)
    {
    }

    internal static unsafe std.ait* CopyAllocator(std.ais* a, std.ait* b)
    {
        return b;
    }

    internal static unsafe std.ait* CopyAllocator(std.ait* a, std.ait* b)
    {
        return b;
    }

    internal static unsafe uint UnusedCapacity(std.ahn* a)
    {
        // Free slots: the distance from end to the end of capacity, in 4-byte units.
        return (uint)(*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4) >> 2);
    }

    internal static unsafe uint MaxVectorSize(std.ahn* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Proposes a new capacity: the current capacity plus half of it, or _Count if that is larger.
    /// Example: capacity 10 gives 15 for _Count 11, and 20 for _Count 20. Adding half must not pass
    /// 1073741823, the largest count whose size (count * 4) fits in 32 bits. If it would, the
    /// proposal drops to 0 and _Count is returned.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.ahn* a, uint _Count)
    {
        uint capacity = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
        uint half = capacity >> 1;
        uint newCapacity = 1073741823u - half < capacity ? 0u : half + capacity;
        return newCapacity >= _Count ? newCapacity : _Count;
    }

    internal static unsafe std.aif* GetAllocator(std.aif* a)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.aif* a, int* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.aiw* InitVector(std.aiw* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe uint UnusedCapacity(std.aho* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4)) / 12);
    }

    internal static unsafe uint MaxVectorSize(std.aho* a)
    {
        return 357913941u;
    }

    /// <summary>
    /// Same rule for 12-byte elements, with limit 357913941, the largest count whose count * 12
    /// (4294967292) fits in 32 bits. Example: capacity 4 gives 6.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.aho* a, uint _Count)
    {
        uint capacity = (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 12);
        uint half = capacity >> 1;
        uint newCapacity = 357913941u - half < capacity ? 0u : half + capacity;
        return newCapacity >= _Count ? newCapacity : _Count;
    }

    internal static unsafe std.aik* GetAllocator(std.aik* a)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.aik* a, std.ahm* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.aix* InitVector(std.aix* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe uint UnusedCapacity(std.ahm* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4)) / 12);
    }

    internal static unsafe uint MaxVectorSize(std.ahm* a)
    {
        return 357913941u;
    }

    internal static unsafe uint GrowCapacity(std.ahm* a, uint _Count)
    {
        uint capacity = (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 12);
        uint half = capacity >> 1;
        uint newCapacity = 357913941u - half < capacity ? 0u : half + capacity;
        return newCapacity >= _Count ? newCapacity : _Count;
    }

    internal static unsafe std.aio* GetAllocator(std.aio* a)
    {
        return a;
    }

    internal static unsafe void MoveAssign(std.pg* a, std.pg* _Right, std.ky __unnamed001)
    {
        kgv((std._Container_base0*)a, (std._Container_base0*)_Right);
        *(int*)a = *(int*)_Right;
        *(int*)((byte*)a + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)a + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    internal static unsafe uint UnusedCapacity(std.pg* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4));
    }

    /// <summary>
    /// Same rule for byte elements, with limit uint.MaxValue. Example: capacity 8 gives 12.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.pg* a, uint _Count)
    {
        uint capacity = (uint)(*(int*)((byte*)a + 8) - *(int*)a);
        uint half = capacity >> 1;
        uint newCapacity = uint.MaxValue - half < capacity ? 0u : half + capacity;
        return newCapacity >= _Count ? newCapacity : _Count;
    }

    internal static unsafe std.ait* GetAllocator(std.ait* a)
    {
        return a;
    }

    internal static unsafe std.ait* CopyAllocator(std.ait* a, std.air* _Right)
    {
        return a;
    }

    /// <summary>
    /// A count of 0 returns null without calling new. A failed new calls kci and returns null.
    /// </summary>
    internal static unsafe byte* Allocate(std.ait* a, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            block = @new(_Count);
            if (block == null)
            {
                kci();
                return null;
            }
        }
        return (byte*)block;
    }

    internal static unsafe void Deallocate(std.ait* a, byte* _Ptr, uint _Count)
    {
        // Every Deallocate overload ignores the allocator and the count and passes the block to
        // delete.
        delete(_Ptr);
    }

    internal static unsafe uint MaxAllocSize(std.ait* a)
    {
        return uint.MaxValue;
    }

    internal static unsafe std.air* CopyAllocator(std.air* a, std.air* _Al)
    {
        return a;
    }

    internal static unsafe std.aiz* InitVector(std.aiz* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Records only the element pointer; _Pvector is not stored.
    /// </summary>
    internal static unsafe std.ahg* InitIterator(std.ahg* a, byte* _Parg, std._Container_base0* _Pvector)
    {
        *(byte**)a = _Parg;
        return a;
    }

    internal static unsafe uint VectorCapacity(std.ahn* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
    }

    internal static unsafe void Deallocate(std.aid* a, int* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe int* Allocate(std.aif* a, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            // The count is checked before shifting, because _Count << 2 above this limit would
            // wrap past 32 bits and request too small a block.
            if (1073741823u < _Count)
            {
                kci();
                return null;
            }
            block = @new(_Count << 2);
            if (block == null)
            {
                kci();
                return null;
            }
        }
        return (int*)block;
    }

    internal static unsafe uint MaxAllocSize(std.aif* a)
    {
        return 1073741823u;
    }

    internal static unsafe uint VectorCapacity(std.aho* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 12);
    }

    internal static unsafe void Deallocate(std.aii* a, std.ahm* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe std.ahm* Allocate(std.aik* a, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            // Keeps _Count * 12 from wrapping: 357913942 * 12 would exceed uint.MaxValue.
            if (357913941u < _Count)
            {
                kci();
                return null;
            }
            block = @new(_Count * 12u);
            if (block == null)
            {
                kci();
                return null;
            }
        }
        return (std.ahm*)block;
    }
}
