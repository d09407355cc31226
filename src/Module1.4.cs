/*
 * Gives offset-based access to native objects that are laid out with 32-bit pointers. Wx adapters,
 * event functors, item containers, choice and combo boxes and buttons are read and written by byte
 * offset, and several of their members just return fixed values. A vector of 24-byte std.cb
 * entries is handled through begin, end and capacity words at offsets 0, 4 and 8, with allocation
 * capped at 178956970 entries. The rest works on null-terminated sbyte strings: case-insensitive
 * matching, searching and scanning, plus helpers that replace heap buffers and null-terminated
 * string lists in place and free the blocks they replace.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the 32-bit count stored at byte offset 4 of the adapter; IsAdapterEmpty tests the same
    /// word, so the two always agree.
    /// </summary>
    internal static unsafe uint GetAdapterCount(wxArrayStringsAdapter* a) {
        return (uint)(*(int*)((byte*)a + 4));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAdapterEmpty(wxArrayStringsAdapter* a) {
        return *(int*)((byte*)a + 4) == 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctorMatching(wxObjectEventFunctor* a, wxEventFunctor* functor) {
        // Both type_info pointers come from __RTtypeid on the two objects; when kho returns false
        // the functors never match, whatever their handler and method fields hold.
        if (!kho((type_info*)__RTtypeid((void*)functor), (type_info*)__RTtypeid((void*)a))) {
            return false;
        }
        // Offset 8 holds a method word and offset 12 a second word, which is compared only when
        // both method words are equal and nonzero.
        uint method = (uint)(*(int*)((byte*)a + 8));
        uint otherMethod = (uint)(*(int*)((byte*)functor + 8));
        // A zero method word in functor acts as a wildcard: if a has method 5 and functor has 0,
        // the check passes without looking at offset 12; if both are 5, the words at offset 12
        // must also be equal.
        if ((method == otherMethod && (method == 0u || *(int*)((byte*)a + 12) == *(int*)((byte*)functor + 12))) || otherMethod == 0u) {
            // The handler word at offset 4 follows the same rule: a zero handler in functor
            // matches any handler in a, otherwise both must be identical.
            uint otherHandler = (uint)(*(int*)((byte*)functor + 4));
            if (*(int*)((byte*)a + 4) == (int)otherHandler || otherHandler == 0u) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns the handler word at offset 4, the same field IsFunctorMatching compares.
    /// </summary>
    internal static unsafe wxEvtHandler* GetFunctorEvtHandler(wxObjectEventFunctor* a) {
        return (wxEvtHandler*)(*(int*)((byte*)a + 4));
    }
    internal static unsafe void DestroyFunctor(wxObjectEventFunctor* a) {
        kfn((wxEventFunctor*)a);
    }
    internal static unsafe int GetPayloadInt(wxEventBasicPayloadMixin* a) {
        return *(int*)((byte*)a + 32);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsItemContainerSorted(wxItemContainer* a) {
        return false;
    }
    internal static unsafe wxClientDataType GetClientDataType(wxItemContainer* a) {
        // Reads offset 4; SetClientDataType writes the same word, so a set followed by a get
        // returns the value that was set.
        return (wxClientDataType)(*(int*)((byte*)a + 4));
    }
    internal static unsafe void DestroyItemContainer(wxItemContainer* a) {
    }
    internal static unsafe void SetClientDataType(wxItemContainer* a, wxClientDataType clientDataItemsType) {
        *(int*)((byte*)a + 4) = (int)clientDataItemsType;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ControlWithItemsShouldInheritColours(wxControlWithItemsBase* a) {
        return false;
    }
    internal static unsafe HWND__* GetControlWithItemsHandle(wxControlWithItems* a) {
        // The window handle is a 32-bit value at offset 312 of the control.
        return (HWND__*)(*(int*)((byte*)a + 312));
    }
    internal static unsafe void SetChoiceColumns(wxChoiceBase* a, int columns) {
    }
    internal static unsafe int GetChoiceColumns(wxChoiceBase* a) {
        return 1;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsChoiceSorted(wxChoiceBase* a) {
        // The flag word lies 172 bytes before the wxChoiceBase pointer, inside the object that
        // contains it; bit 3 is tested, so a word of 0x8 or 0xC gives true and 0x7 gives false.
        return (((uint)(*(int*)((byte*)a - 172)) >> 3) & 1u) != 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ChoiceShouldInheritColours(wxChoice* a) {
        return false;
    }
    internal static unsafe wxBorder GetChoiceDefaultBorder(wxChoice* a) {
        return wxBorder.wxBORDER_NONE;
    }
    internal static unsafe void InitChoice(wxChoice* a) {
        *(int*)((byte*)a + 404) = -3;
        *(int*)((byte*)a + 408) = -1;
    }
    internal static unsafe void ShowComboBoxPopup(wxComboBox* a) {
        // Showing and hiding both call khi and differ only in the bool passed.
        khi(a, true);
    }
    internal static unsafe void HideComboBoxPopup(wxComboBox* a) {
        khi(a, false);
    }
    internal static unsafe void SetComboBoxSelection(wxComboBox* a, int n) {
        // Selection calls go through the wxChoice view of the combo box: khf sets the selection
        // and khe reads it.
        khf((wxChoice*)a, n);
    }
    internal static unsafe int GetComboBoxSelection(wxComboBox* a) {
        return khe((wxChoice*)a);
    }
    /// <summary>
    /// Writes the flag byte at offset 16 directly; no handler lookup is involved.
    /// </summary>
    internal static unsafe void SetComboBoxEvtHandlerEnabled(wxComboBox* a, [MarshalAs(UnmanagedType.U1)] bool enable) {
        *(bool*)((byte*)a + 16) = enable;
    }
    internal static unsafe void SetComboBoxFlag(wxComboBox* a) {
        *(sbyte*)((byte*)a + 428) = 1;
    }
    internal static unsafe wxObject* CreateEventStreamNameComboBox() {
        // 472 bytes are requested from @new, and iee runs on that memory only when @new returned
        // non-null.
        EventStreamNameComboBox* memory = (EventStreamNameComboBox*)@new(472u);
        bool constructed = false;
        EventStreamNameComboBox* result;
        try {
            if (memory != null) {
                result = iee(memory);
            }
            else {
                result = null;
            }
            // constructed becomes true only after iee returns, so the finally block frees the
            // memory only when iee throws; a null from @new gives a null result with nothing to
            // free.
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        return (wxObject*)result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EnableEventStreamNameComboBox(EventStreamNameComboBox* a, [MarshalAs(UnmanagedType.U1)] bool enable) {
        // Forwards to khm through the wxWindowBase view and returns its result unchanged.
        return khm((wxWindowBase*)a, enable);
    }
    internal static unsafe void OnEventStreamNameComboBoxCommand(EventStreamNameComboBox* a, wxCommandEvent* evt) {
        // When the byte at offset 432 of the combo box is nonzero, the event's counter at offset
        // 72 is consumed: a count of 2 becomes 1 and the byte at offset 36 is set to 1, while a
        // count of 0 or below leaves the event untouched. When the flag is zero, only offset 36 is
        // set, on every call.
        if (*(byte*)((byte*)a + 432) != 0) {
            int count = *(int*)((byte*)evt + 72);
            if (count > 0) {
                *(int*)((byte*)evt + 72) = count - 1;
                *(sbyte*)((byte*)evt + 36) = 1;
            }
        }
        else {
            *(sbyte*)((byte*)evt + 36) = 1;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEntryEmpty(std.cb* a) {
        // The std.cb and std.cm entries keep a size word at offset 16; CopyConstructEntry zeroes
        // that word and the one at 20 before building an entry.
        return *(int*)((byte*)a + 16) == 0;
    }
    internal static unsafe uint GetEntrySize(std.cm* a) {
        return (uint)(*(int*)((byte*)a + 16));
    }
    /// <summary>
    /// A std.akb vector is three 32-bit pointers: begin at offset 0, end at 4 and capacity end at
    /// 8. All three zero is the empty state, which TidyVector also restores.
    /// </summary>
    internal static unsafe std.akb* InitVector(std.akb* a) {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }
    internal static unsafe void DestroyVector(std.akb* a) {
        TidyVector(a);
    }
    internal static unsafe uint GetVectorSize(std.akb* a) {
        // Element count is the byte span divided by the 24-byte entry size: begin 1000 and end
        // 1072 give 3.
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 24);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsVectorEmpty(std.akb* a) {
        // Compares begin with end directly, so a vector with reserved storage but no entries still
        // counts as empty.
        return *(int*)a == *(int*)((byte*)a + 4);
    }
    internal static unsafe std.cb* GetVectorElement(std.akb* a, uint _Pos) {
        // The position is scaled by 24 and added to begin: _Pos 2 with begin 1000 yields 1048.
        return (std.cb*)((int)(_Pos * 24u) + *(int*)a);
    }
    internal static unsafe uint GetVectorCapacity(std.akb* a) {
        // Uses the capacity word at offset 8 instead of end, so the result is at least the size.
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 24);
    }
    /// <summary>
    /// Both iterator helpers copy one raw pointer into b and return b, giving plain pointer
    /// iterators over the entries.
    /// </summary>
    internal static unsafe std.ajv* GetVectorBegin(std.akb* a, std.ajv* b) {
        *(int*)b = *(int*)a;
        return b;
    }
    internal static unsafe std.ajv* GetVectorEnd(std.akb* a, std.ajv* b) {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }
    internal static unsafe void ClearVector(std.akb* a) {
        // kcl runs before the entries are destroyed; afterwards end is reset to begin, so the size
        // drops to zero while the storage and capacity stay.
        kcl((std._Container_base0*)a);
        DestroyVectorRange(a, (std.cb*)(*(int*)a), (std.cb*)(*(int*)((byte*)a + 4)));
        *(int*)((byte*)a + 4) = *(int*)a;
    }
    internal static unsafe void DestroyVectorRange(std.akb* a, std.cb* _First, std.cb* _Last) {
        std.cb* _Cur = _First;
        // An empty range destroys nothing; otherwise each 24-byte entry from _First up to, but not
        // including, _Last gets fsl with true and 0.
        if (_First != _Last) {
            do {
                fsl(_Cur, true, 0u);
                _Cur = (std.cb*)((byte*)_Cur + 24);
            }
            while (_Cur != _Last);
        }
    }
    internal static unsafe void TidyVector(std.akb* a) {
        // A zero begin means no storage is held, so the vector is left as is. Otherwise the
        // entries are destroyed, the block is freed and all three words are zeroed, matching the
        // state InitVector produces.
        if (*(int*)a != 0) {
            kcl((std._Container_base0*)a);
            DestroyVectorRange(a, (std.cb*)(*(int*)a), (std.cb*)(*(int*)((byte*)a + 4)));
            delete((void*)(*(int*)a));
            *(int*)a = 0;
            *(int*)((byte*)a + 4) = 0;
            *(int*)((byte*)a + 8) = 0;
        }
    }
    internal static unsafe std.akc* GetAllocator(std.akc* a) {
        return a;
    }
    internal static unsafe std.akd* InitVectorValue(std.akd* a, std.akc* _Al) {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }
    internal static unsafe void SwapAllocator(std.akd* a, std.ake* _Al) {
    }
    internal static unsafe std.ake* SelectAllocator(std.akd* a, std.ake* b) {
        return b;
    }
    internal static unsafe std.ake* AssignAllocator(std.ake* a, std.ake* b) {
        return b;
    }
    internal static unsafe void DeallocateEntries(std.ake* a, std.cb* _Ptr, uint _Count) {
        delete((void*)_Ptr);
    }
    internal static unsafe uint GetVectorMaxSize(std.akb* a) {
        // 178956970 × 24 = 4294967280 bytes, the largest count whose byte size still fits in a
        // 32-bit uint; the allocation helpers use the same limit.
        return 178956970U;
    }
    internal static unsafe void DeallocateEntries(std.akc* a, std.cb* _Ptr, uint _Count) {
        delete((void*)_Ptr);
    }
    internal static unsafe std.ake* WrapAllocator(std.ake* a) {
        return a;
    }
    internal static unsafe std.ake* WrapAllocator(std.ake* a, std.akc* _Right) {
        return a;
    }
    internal static unsafe std.cb* AllocateEntries(std.ake* a, uint _Count) {
        void* memory = null;
        // A zero count returns null without calling @new or kci. A count above the limit skips
        // @new and so takes the failure path, calling kci and returning null, just as when @new
        // itself returns null.
        if (_Count != 0U) {
            if (_Count <= 178956970U) {
                memory = @new(_Count * 24U);
            }
            if (memory == null) {
                kci();
                return null;
            }
        }
        return (std.cb*)memory;
    }
    internal static unsafe std.akc* RebindAllocator(std.akc* a, std.akc* _Al) {
        return a;
    }
    internal static unsafe std.aki* InitTriplet(std.aki* a) {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }
    internal static unsafe std.ajv* InitIterator(std.ajv* a, std.cb* _Parg, std._Container_base0* _Pvector) {
        *(int*)a = (int)_Parg;
        return a;
    }
    internal static unsafe std.akc* SelectAllocator(std.akc* a, std.akc* b) {
        return b;
    }
    internal static unsafe std.akc* CopyAllocator(std.akc* a, std.akc* _Right) {
        return a;
    }
    /// <summary>
    /// Same allocation path as the std.ake overload, with the same limit and failure handling.
    /// </summary>
    internal static unsafe std.cb* AllocateEntries(std.akc* a, uint _Count) {
        void* memory = null;
        if (_Count != 0U) {
            if (_Count <= 178956970U) {
                memory = @new(_Count * 24U);
            }
            if (memory == null) {
                kci();
                return null;
            }
        }
        return (std.cb*)memory;
    }
    internal static unsafe uint GetAllocatorMaxSize(std.ake* a) {
        return 178956970U;
    }
    internal static unsafe uint GetAllocatorMaxSize(std.akc* _Al) {
        return 178956970U;
    }
    internal static unsafe uint GetAllocatorTraitsMaxSize(std.akc* a) {
        return 178956970U;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsDiffer(std.ake* _Left, std.ake* _Right) {
        return false;
    }
    internal static unsafe std.cb* CopyEntries(std.cb* _First, std.cb* _Last, std.cb* _Dest) {
        // Copies each entry with hpy into consecutive 24-byte slots and returns the slot just past
        // the last one written; for an empty range that is _Dest itself.
        std.cb* _Next = _Dest;
        std.cb* _Cur = _First;
        if (_First != _Last) {
            do {
                hpy(_Next, _Cur);
                _Next = (std.cb*)((byte*)_Next + 24);
                _Cur = (std.cb*)((byte*)_Cur + 24);
            }
            while (_Cur != _Last);
        }
        return _Next;
    }
    internal static unsafe void DestroyEntries(std.cb* _First, std.cb* _Last, std.ake* _Al) {
        // Same loop as DestroyVectorRange; _Al is not read.
        std.cb* _Cur = _First;
        if (_First != _Last) {
            do {
                fsl(_Cur, true, 0u);
                _Cur = (std.cb*)((byte*)_Cur + 24);
            }
            while (_Cur != _Last);
        }
    }
    /// <summary>
    /// Same allocation path again; _Hint is not read.
    /// </summary>
    internal static unsafe std.cb* AllocateEntries(uint _Count, std.cb* _Hint) {
        void* memory = null;
        if (_Count != 0U) {
            if (_Count <= 178956970U) {
                memory = @new(_Count * 24U);
            }
            if (memory == null) {
                kci();
                return null;
            }
        }
        return (std.cb*)memory;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.ake* _Left, std.ake* _Right) {
        return true;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(std.cb* _First, std.cb* _Last) {
        return new std._Nonscalar_ptr_iterator_tag();
    }
    internal static unsafe std.cb* CopyEntries(std.cb* _First, std.cb* _Last, std.cb* _Dest, std._Nonscalar_ptr_iterator_tag _Tag) {
        // Same as the three-argument CopyEntries, but advances its parameters in place; the tag
        // only selects this overload.
        if (_First != _Last) {
            do {
                hpy(_Dest, _First);
                _Dest = (std.cb*)((byte*)_Dest + 24);
                _First = (std.cb*)((byte*)_First + 24);
            }
            while (_First != _Last);
        }
        return _Dest;
    }
    internal static unsafe std.cb* MoveEntries(std.cb* _First, std.cb* _Last, std.cb* _Dest, std.ake* _Al) {
        std._Nonscalar_ptr_iterator_tag _Tag = new std._Nonscalar_ptr_iterator_tag();
        // Moves go through igv with a fresh tag value; MoveEntriesWithAllocator does the same.
        return igv(_First, _Last, _Dest, _Al, _Tag);
    }
    internal static unsafe void DestroyEntries(std.cb* _First, std.cb* _Last, std.ake* _Al, std._Nonscalar_ptr_iterator_tag _Tag) {
        if (_First != _Last) {
            do {
                fsl(_First, true, 0u);
                _First = (std.cb*)((byte*)_First + 24);
            }
            while (_First != _Last);
        }
    }
    internal static unsafe std.cb* UncheckEntry(std.cb* _Src) {
        return _Src;
    }
    internal static unsafe std.cb* CopyEntriesWithAllocator(std.cb* _First, std.cb* _Last, std.cb* _Dest, std.ake* _Al) {
        std._Nonscalar_ptr_iterator_tag _Tag = new std._Nonscalar_ptr_iterator_tag();
        // Copies that take an allocator go through igu instead of calling hpy directly.
        return igu(_First, _Last, _Dest, _Al, _Tag);
    }
    internal static unsafe std.cb** StoreEntryPointer(std.cb** _Dest, std.cb* _Src) {
        *_Dest = _Src;
        return _Dest;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.akc* _Left, std.akc* _Right) {
        return true;
    }
    internal static unsafe std.cb* MoveEntriesWithAllocator(std.cb* _First, std.cb* _Last, std.cb* _Dest, std.ake* _Al) {
        std._Nonscalar_ptr_iterator_tag _Tag = new std._Nonscalar_ptr_iterator_tag();
        return igv(_First, _Last, _Dest, _Al, _Tag);
    }
    internal static unsafe void DestroyEntry(std.ake* a, std.cb* _Ptr) {
        fsl(_Ptr, true, 0u);
    }
    internal static unsafe std.cb* GetIteratorEntry(std.ajv* a) {
        return (std.cb*)(*(int*)a);
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.cb* _First, std.cb* _Last) {
        return new std._Nonscalar_ptr_iterator_tag();
    }
    internal static unsafe void DestroyEntry(std.akc* _Al, std.cb* _Ptr) {
        fsl(_Ptr, true, 0u);
    }
    internal static unsafe void ConstructEntry(std.ake* a, std.cb* _Ptr, std.cb* _Val) {
        CopyConstructEntry((std.akc*)a, _Ptr, _Val);
    }
    internal static unsafe void ConstructEntryByMove(std.ake* a, std.cb* _Ptr, std.cb* _Val) {
        MoveConstructEntry((std.akc*)a, _Ptr, _Val);
    }
    internal static unsafe void DestroyEntryWithTraits(std.akc* a, std.cb* _Ptr) {
        fsl(_Ptr, true, 0u);
    }
    internal static unsafe void* DeleteEntry(std.cb* a, uint flags) {
        // The entry is always destroyed with fsl; bit 0 of flags decides whether its memory is
        // also freed, and the pointer is returned in both cases.
        fsl(a, true, 0u);
        if ((flags & 1u) != 0u) {
            delete((void*)a);
        }
        return (void*)a;
    }
    internal static unsafe std.cb* ForwardEntry(std.cb* _Arg) {
        return _Arg;
    }
    internal static unsafe void ConstructEntryWithTraits(std.akc* _Al, std.cb* _Ptr, std.cb* _Val) {
        CopyConstructEntry(_Al, _Ptr, _Val);
    }
    internal static unsafe std.cb* MoveEntry(std.cb* _Arg) {
        return _Arg;
    }
    internal static unsafe void ConstructEntryByMoveWithTraits(std.akc* _Al, std.cb* _Ptr, std.cb* _Val) {
        MoveConstructEntry(_Al, _Ptr, _Val);
    }
    internal static unsafe void CopyConstructEntry(std.akc* a, std.cb* _Ptr, std.cb* _Val) {
        // A null _Ptr skips construction but still counts as success. Otherwise the words at 16
        // and 20 are zeroed first, then fsl runs with false and fsj copies from _Val with start 0
        // and count uint.MaxValue.
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)((byte*)_Ptr + 16) = 0;
                *(int*)((byte*)_Ptr + 20) = 0;
                fsl(_Ptr, false, 0u);
                fsj(_Ptr, _Val, 0u, uint.MaxValue);
            }
            // constructed is set only after the body finishes, so the finally block deletes only
            // when fsl or fsj throws.
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe void MoveConstructEntry(std.akc* a, std.cb* _Ptr, std.cb* _Val) {
        // Runs the same steps as CopyConstructEntry, including the fsj call, so a move builds the
        // entry the same way a copy does.
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)((byte*)_Ptr + 16) = 0;
                *(int*)((byte*)_Ptr + 20) = 0;
                fsl(_Ptr, false, 0u);
                fsj(_Ptr, _Val, 0u, uint.MaxValue);
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe wxRect* InitRect(wxRect* a, int xx, int yy, int ww, int hh) {
        a->x = xx;
        a->y = yy;
        a->width = ww;
        a->height = hh;
        return a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RectContains(wxRect* a, wxPoint* pt) {
        // The point's x at offset 0 and y at offset 4 are passed to iio as separate values.
        return iio(a, *(int*)pt, *(int*)((byte*)pt + 4));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnyButtonShouldInheritColours(wxAnyButtonBase* a) {
        return false;
    }
    internal static unsafe wxBorder GetAnyButtonDefaultBorder(wxAnyButtonBase* a) {
        return wxBorder.wxBORDER_NONE;
    }
    internal static unsafe void SetAnyButtonBitmap(wxAnyButtonBase* a, wxBitmap* bitmap, wxAnyButtonBase.State which) {
    }
    /// <summary>
    /// Writes zero width and height into the caller's b and returns b, the same out-parameter
    /// pattern GetVectorBegin uses.
    /// </summary>
    internal static unsafe wxSize* GetAnyButtonBitmapMargins(wxAnyButtonBase* a, wxSize* b) {
        *(int*)b = 0;
        *(int*)((byte*)b + 4) = 0;
        return b;
    }
    internal static unsafe void SetAnyButtonBitmapMargins(wxAnyButtonBase* a, int x, int y) {
    }
    internal static unsafe void SetAnyButtonBitmapPosition(wxAnyButtonBase* a, wxDirection dir) {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnyButtonDontShowLabel(wxAnyButtonBase* a) {
        return false;
    }
    internal static unsafe void SetAnyButtonLabelShown(wxAnyButtonBase* a, [MarshalAs(UnmanagedType.U1)] bool show) {
    }
    internal static unsafe wxAnyButtonBase.State GetAnyButtonNormalState(wxAnyButton* a) {
        return wxAnyButtonBase.State.State_Normal;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnyButtonShouldInheritColours(wxAnyButton* a) {
        return false;
    }
    internal static unsafe void DestroyButtonBase(wxButtonBase* a) {
        // The button base, bitmap-button base and bitmap button each forward to one call: khu for
        // the first, and kht through the wxButton view for the other two.
        khu((wxAnyButton*)a);
    }
    internal static unsafe void InitButton(wxButton* a) {
        *(sbyte*)((byte*)a + 404) = 0;
    }
    internal static unsafe void DestroyBitmapButtonBase(wxBitmapButtonBase* a) {
        kht((wxButton*)a);
    }
    internal static unsafe void DestroyBitmapButton(wxBitmapButton* a) {
        kht((wxButton*)a);
    }
    internal static unsafe int inet_aton(sbyte* cp, in_addr* addr) {
        // The result of inet_addr is written to addr even when it is uint.MaxValue, the value this
        // wrapper reports as failure by returning 0.
        uint address = inet_addr(cp);
        *(int*)addr = (int)address;
        if (address == uint.MaxValue) {
            return 0;
        }
        return 1;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool strmatchi(sbyte* str1, sbyte* str2) {
        // Both strings are measured first, so strings of different lengths fail before any
        // character is compared; "Abc" and "aBC" pass the length test and then match character by
        // character after tolower.
        sbyte* end1 = str1;
        while (*end1 != 0) {
            ++end1;
        }
        sbyte* end2 = str2;
        while (*end2 != 0) {
            ++end2;
        }
        if ((int)(end1 - str1) != (int)(end2 - str2)) {
            return false;
        }
        for (int i = 0; str1[i] != 0; i++) {
            if (str2[i] == 0 || tolower(str1[i]) != tolower(str2[i])) {
                return false;
            }
        }
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool strmatchni(sbyte* str1, sbyte* str2, int len) {
        // Compares len characters after tolower with no stop at a terminator, so both buffers need
        // len readable characters; strsubi ensures this by bounding the start position.
        for (int i = 0; i < len || (len < 0 && i != len); i++) {
            if (tolower(str1[i]) != tolower(str2[i])) {
                return false;
            }
        }
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool strsub(sbyte* substr, sbyte* fullstr) {
        sbyte* subEnd = substr;
        while (*subEnd != 0) {
            ++subEnd;
        }
        int subLength = (int)(subEnd - substr);
        // An empty substring matches any string.
        if (subLength == 0) {
            return true;
        }
        sbyte* fullEnd = fullstr;
        while (*fullEnd != 0) {
            ++fullEnd;
        }
        // lastStart is the last position where the substring still fits: "lo" in "hello" gives 5 -
        // 2 = 3, so positions 0 to 3 are tried. A substring longer than fullstr makes it negative,
        // and the loop never runs.
        int lastStart = (int)(fullEnd - fullstr) - subLength;
        for (int pos = 0; pos <= lastStart; pos++) {
            if (strncmp(substr, fullstr + pos, (uint)subLength) == 0) {
                return true;
            }
        }
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool strsubi(sbyte* substr, sbyte* fullstr) {
        sbyte* subEnd = substr;
        while (*subEnd != 0) {
            ++subEnd;
        }
        int subLength = (int)(subEnd - substr);
        if (subLength == 0) {
            return true;
        }
        sbyte* fullEnd = fullstr;
        while (*fullEnd != 0) {
            ++fullEnd;
        }
        int lastStart = (int)(fullEnd - fullstr) - subLength;
        for (int pos = 0; pos <= lastStart; pos++) {
            // Case-insensitive form of strsub: each candidate position is checked with strmatchni
            // over the substring length.
            if (strmatchni(substr, fullstr + pos, subLength)) {
                return true;
            }
        }
        return false;
    }
    internal static unsafe sbyte* endof(sbyte* stringptr) {
        return kku(stringptr, 0);
    }
    internal static unsafe sbyte* strchri(sbyte* str, sbyte thechar) {
        // The search character is lowered once and each character of str is lowered in turn; the
        // loop stops before the terminator, so searching for 0 returns null.
        sbyte lowered = (sbyte)tolower(thechar);
        while (*str != 0) {
            if (tolower(*str) == lowered) {
                return str;
            }
            ++str;
        }
        return null;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool isnumericstring(sbyte* instring) {
        // An empty string has no non-digit, so it counts as numeric.
        for (sbyte* p = instring; *p != 0; ++p) {
            if (isdigit(*p) == 0) {
                return false;
            }
        }
        return true;
    }
    internal static unsafe sbyte* nextSpace(sbyte* start) {
        if (start == null) {
            return null;
        }
        sbyte* p = start;
        // Stops at a space or at the terminator and returns whichever comes first; only ' '
        // counts, not tabs or other whitespace.
        while (*p != 0 && *p != ' ') {
            ++p;
        }
        return p;
    }
    internal static unsafe sbyte* nextNonSpace(sbyte* start) {
        if (start == null) {
            return null;
        }
        sbyte* p = start;
        // Skips only ' ' characters; on a string made only of spaces it returns the terminator
        // position.
        while (*p == ' ') {
            ++p;
        }
        return p;
    }
    internal static unsafe sbyte* nextChar(sbyte* start, sbyte next) {
        if (start == null) {
            return null;
        }
        sbyte* p = start;
        // Returns the terminator position when next is absent, so a non-null start never yields
        // null.
        while (*p != 0 && *p != next) {
            ++p;
        }
        return p;
    }
    internal static unsafe void TruncateStringBuffer(sbyte** bufferptr, int truncationValue) {
        // Keeps only the last truncationValue delimited pieces of a heap string, where the
        // delimiter is the string's final character; if kku returns the start pointer itself, the
        // buffer is left as is.
        sbyte* iterator = *bufferptr;
        sbyte* endOfString = kku(iterator, 0);
        if (endOfString == iterator) {
            return;
        }
        sbyte delimiter = *(endOfString - 1);
        int delimiterCounter = truncationValue + 1;
        // Walks back from the end counting delimiters, and the first one counted is the final
        // character itself. With "a/b/c/" and truncationValue 1 the counter starts at 2, drops to
        // 1 at the trailing '/', and reaches 0 at the '/' before "c", stopping just after it so
        // "c/" is kept. With 0, the trailing delimiter alone ends the walk and an empty string is
        // kept.
        while (endOfString > iterator) {
            if (*(endOfString - 1) == delimiter) {
                --delimiterCounter;
                if (delimiterCounter == 0) {
                    break;
                }
            }
            endOfString -= 1;
        }
        // Too few delimiters bring the walk back to the start, and the buffer is left unchanged.
        if (endOfString == iterator) {
            return;
        }
        sbyte* p = endOfString;
        while (*p != '\0') {
            ++p;
        }
        // The kept tail is copied into a new malloc block sized for its length plus terminator.
        // The old buffer is freed only after *bufferptr points at the copy, and a failed malloc
        // leaves the original in place.
        sbyte* newString = (sbyte*)malloc((uint)((int)(p - endOfString) + 1));
        if (newString != null) {
            sbyte* src = endOfString;
            sbyte* dest = newString;
            sbyte _Ch;
            do {
                _Ch = *src;
                *dest = _Ch;
                src += 1;
                dest += 1;
            }
            while (_Ch != '\0');
            *bufferptr = newString;
            free((void*)iterator);
        }
    }
    internal static unsafe void FreeSplit(sbyte** ptrArray) {
        // ptrArray is a null-terminated array of heap strings; each is freed and its slot nulled
        // before the array itself is freed, and an empty array frees only the array.
        int _Pos = 0;
        if (ptrArray[0] != null) {
            do {
                free((void*)ptrArray[_Pos]);
                ptrArray[_Pos] = null;
                _Pos += 1;
            }
            while (ptrArray[_Pos] != null);
        }
        free((void*)ptrArray);
    }
    internal static unsafe int FindStringInList(sbyte** stringList, sbyte* stringToFind) {
        // Returns the index of the first entry that strmatchi matches, or -1 when there is none or
        // either argument is null; finding "B" in {"a","b"} returns 1.
        int _no = -1;
        if ((stringList != null) && (stringToFind != null)) {
            sbyte** listptr = stringList;
            int count = 0;
            if (*listptr != null) {
                do {
                    if (strmatchi(stringToFind, *listptr)) {
                        _no = count;
                        break;
                    }
                    listptr += 1;
                    count += 1;
                }
                while (*listptr != null);
            }
            return _no;
        }
        else {
            return -1;
        }
    }
    internal static unsafe void AddStringOrMoveToTop(sbyte*** stringlistptr, sbyte* newEntry) {
        if (stringlistptr == null) {
            return;
        }
        sbyte** listPtr = *stringlistptr;
        if ((listPtr == null) || (newEntry == null)) {
            return;
        }
        int count = 0;
        int removeEntry = -1;
        // The scan does not stop at a match, so removeEntry ends at the last matching index and
        // count ends at the list length.
        if (*listPtr != null) {
            sbyte** ptr_2 = listPtr;
            do {
                if (strmatchi(*ptr_2, newEntry)) {
                    removeEntry = count;
                }
                ptr_2 += 1;
                count += 1;
            }
            while (*ptr_2 != null);
            // The match is already at the front, so nothing changes.
            if (removeEntry == 0) {
                return;
            }
            // A match further down is rotated to the front: {"x","y","Z"} with "z" becomes
            // {"Z","x","y"}, keeping the stored spelling and the list length.
            if (removeEntry > 0) {
                sbyte* movedEntry = listPtr[removeEntry];
                for (int pos_1 = removeEntry; pos_1 >= 1; pos_1 -= 1) {
                    listPtr[pos_1] = listPtr[pos_1 - 1];
                }
                listPtr[0] = movedEntry;
                return;
            }
        }
        // count + 2 slots hold the new entry, the count old pointers and a null terminator, which
        // the zero-filled calloc block supplies.
        sbyte** newList = (sbyte**)calloc((uint)sizeof(sbyte*), (uint)(count + 2));
        if (newList == null) {
            return;
        }
        sbyte* ptr = newEntry;
        while (*ptr != '\0') {
            ++ptr;
        }
        int length = (int)(ptr - newEntry);
        // The new entry is a copy of newEntry, so the caller keeps ownership of its own string.
        sbyte* element = (sbyte*)calloc(1u, (uint)(length + 1));
        newList[0] = element;
        if (element != null) {
            sbyte* src = newEntry;
            sbyte* dest = element;
            sbyte _cin;
            do {
                _cin = *src;
                *dest = _cin;
                src += 1;
                dest += 1;
            }
            while (_cin != '\0');
            // The old string pointers move into the new array, so only the old array block is
            // freed, not the strings it held.
            for (int pos = 0; pos < count; pos += 1) {
                newList[pos + 1] = listPtr[pos];
            }
            free((void*)listPtr);
            *stringlistptr = newList;
        }
        else {
            // If the copy cannot be allocated, the new array is dropped and the list stays as it
            // was.
            free((void*)newList);
        }
    }
}
