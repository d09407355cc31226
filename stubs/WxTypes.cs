// Stand-in for the wxWidgets library that the native side of the program links to: wxWidgets has no
// .NET build, so these are only the layouts the decompiled code reaches through pointers, with the
// few fields it names. The functions that work on them are in WxFunctions.cs.
using System.Runtime.InteropServices;

/// <summary>
/// Each of these types is only a block of a fixed size, with no fields or methods, unlike the
/// wxWidgets classes. The sizes are the only layout given here, and callers reach the bytes by
/// offset.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct wxObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct wxEvtHandler
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxWindow
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxControlBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxControl
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxControlWithItemsBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxControlWithItems
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxChoiceBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxChoice
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxComboBox
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxAnyButton
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxButtonBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxButton
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxBitmapButtonBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxBitmapButton
{
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxStaticTextBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct wxItemContainer
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxArrayStringsAdapter
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct wxArrayString
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct wxArrayLong
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct wxBaseArrayLong
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct wxEvent
{
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct wxCommandEvent
{
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct wxButtonPressedEvent
{
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct wxButtonReleasedEvent
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct wxEventBasicPayloadMixin
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxEventFunctor
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxObjectEventFunctor
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct adf
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct adg
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct adh
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxMouseState
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxGDIObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxGDIImage
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxGDIImageRefData
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxBitmap
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct wxColour
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxColourBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxAcceleratorTable
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxWindowDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxClientDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxPaintDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxMemoryDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxFormatString
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct wxMBConv
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxValidator
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxToolTip
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct wxDropTarget
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct wxWindowIDRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct wxTimer
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ny
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct nz
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ok
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ol
{
}

/// <summary>The window id is kept at 64 (GetWindowId), the name at 232, the style at 224.</summary>
[StructLayout(LayoutKind.Explicit, Size = 512)]
internal struct wxWindowBase
{
    [FieldOffset(64)] public wxWindowIDRef m_windowId;
}

[StructLayout(LayoutKind.Explicit, Size = 520)]
internal unsafe struct wxPanel
{
    [FieldOffset(512)] public wxWindow* m_lastFocus;
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
internal unsafe struct wxEraseEvent
{
    [FieldOffset(48)] public wxDC* m_dc;
}

[StructLayout(LayoutKind.Sequential)]
internal struct wxPoint
{
    public int x;
    public int y;
}

[StructLayout(LayoutKind.Sequential)]
internal struct wxSize
{
    public int x;
    public int y;
}

[StructLayout(LayoutKind.Sequential)]
internal struct wxRect
{
    public int x;
    public int y;
    public int width;
    public int height;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct wxString
{
    /// <summary>The converted-buffer cache of a string.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct la
    {
    }
}

/// <summary>A string's character buffer cache.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct lt
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Data
    {
    }
}

internal struct j
{
    /// <summary>A pointer to an event-handling method (two words).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jg
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 512)]
internal struct wxAnyButtonBase
{
    internal enum State
    {
        State_Normal,
        State_Current,
        State_Pressed,
        State_Disabled,
        State_Focused,
        State_Max
    }
}

internal static class wxPrivate
{
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UntypedBufferData
    {
        internal enum Kind
        {
            Owned,
            NonOwned
        }

        public void* m_str;
        public uint m_length;
        public int m_ref;
        public bool m_owned;
    }
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct wxScopedCharBuffer
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct Data
    {
        public sbyte* m_str;
        public uint m_length;
        public int m_ref;
        public bool m_owned;
    }

    public wxPrivate.UntypedBufferData* m_data;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct wxScopedWCharBuffer
{
    public wxPrivate.UntypedBufferData* m_data;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct wxFormatStringArgument
{
    public wxFormatString* m_str;
}

/// <summary>
/// Only the default and no-border styles are here; wxWidgets also has static, simple, raised,
/// sunken and theme borders.
/// </summary>
internal enum wxBorder
{
    wxBORDER_DEFAULT = 0,
    wxBORDER_NONE = 0x00200000,
    BORDER_NONE = wxBORDER_NONE,
}

/// <summary>
/// wxWidgets also ends this list with wxWINDOW_VARIANT_MAX, which this stub lacks.
/// </summary>
internal enum wxWindowVariant
{
    wxWINDOW_VARIANT_NORMAL,
    wxWINDOW_VARIANT_SMALL,
    wxWINDOW_VARIANT_MINI,
    wxWINDOW_VARIANT_LARGE,
}

/// <summary>
/// Only the no-effect value is here; wxWidgets also lists roll, slide, blend and expand effects.
/// </summary>
internal enum wxShowEffect
{
    wxSHOW_EFFECT_NONE,
}

internal enum wxBackgroundStyle
{
    wxBG_STYLE_ERASE,
    wxBG_STYLE_SYSTEM,
    wxBG_STYLE_PAINT,
}

internal enum wxClientDataType
{
    wxClientData_None,
    wxClientData_Object,
    wxClientData_Void,
}

/// <summary>
/// Only the four directions are here; wxWidgets also gives wxTOP, wxBOTTOM, wxNORTH, wxSOUTH,
/// wxEAST, wxWEST and wxALL.
/// </summary>
internal enum wxDirection
{
    wxLEFT = 0x0010,
    wxRIGHT = 0x0020,
    wxUP = 0x0040,
    wxDOWN = 0x0080,
}
