// Stand-in for the wxWidgets functions (windows, events, strings, DCs, timers) that the decompiled
// native side calls; wxWidgets has no .NET build, so these only keep the state the callers read.
using System.Runtime.InteropServices;
using std;

internal unsafe partial class Module1
{
    private static wxPrivate.UntypedBufferData* nullBufferData;

    /// <summary>The id is kept in the first int of the id reference.</summary>
    internal static void AssignWindowId(wxWindowIDRef* idRef, int id)
    {
        *(int*)idRef = id;
    }

    internal static char* FormatStringAsWChar(wxFormatString* format)
    {
        return null;
    }

    internal static void gcz(wxCommandEvent* evt)
    {
    }

    /// <summary>One shared zeroed buffer, allocated on first use and never freed.</summary>
    internal static wxPrivate.UntypedBufferData* GetNullBufferData()
    {
        if (nullBufferData == null)
        {
            int size = sizeof(wxPrivate.UntypedBufferData);
            nullBufferData = (wxPrivate.UntypedBufferData*)Marshal.AllocHGlobal(size);
            *nullBufferData = default(wxPrivate.UntypedBufferData);
        }
        return nullBufferData;
    }

    internal static void gpl(lt* buffer)
    {
    }

    /// <summary>wxRect::Contains: the right and bottom edges are outside.</summary>
    internal static bool iio(wxRect* rect, int x, int y)
    {
        return x >= rect->x && y >= rect->y && x < rect->x + rect->width && y < rect->y + rect->height;
    }

    internal static void jwq(TempoSpec* self)
    {
    }

    internal static void kfc(wxBaseArrayLong* array)
    {
        *array = default(wxBaseArrayLong);
    }

    /// <summary>The stand-in never allocates items, so there is nothing to free.</summary>
    internal static void kfd(wxBaseArrayLong* array)
    {
        *array = default(wxBaseArrayLong);
    }

    internal static void kfn(wxEventFunctor* functor)
    {
    }

    /// <summary>The selection lives at offset 408, where InitChoice puts -1.</summary>
    internal static int khe(wxChoice* choice)
    {
        return *(int*)((byte*)choice + 408);
    }

    internal static void khf(wxChoice* choice, int n)
    {
        *(int*)((byte*)choice + 408) = n;
    }

    internal static void khi(wxComboBox* comboBox, bool show)
    {
    }

    internal static bool khm(wxWindowBase* window, bool enable)
    {
        return true;
    }

    internal static void kht(wxButton* button)
    {
    }

    internal static void khu(wxAnyButton* button)
    {
    }

    internal static void khx(wxTimer* timer)
    {
    }

    /// <summary>
    /// wxTimer::Start: notify runs every milliseconds on the thread that started the timer, as wx
    /// runs Notify on the GUI thread. A Forms timer does it, held through a GCHandle kept in the
    /// wxTimer's first 8 bytes.
    /// </summary>
    internal static void wxTimerStart(wxTimer* timer, int milliseconds, System.Action notify)
    {
        wxTimerStop(timer);
        System.Windows.Forms.Timer forms = new System.Windows.Forms.Timer { Interval = milliseconds };
        forms.Tick += (sender, e) => notify();
        *(System.IntPtr*)timer = GCHandle.ToIntPtr(GCHandle.Alloc(forms));
        forms.Start();
    }

    internal static void wxTimerStop(wxTimer* timer)
    {
        System.IntPtr handle = *(System.IntPtr*)timer;
        if (handle == System.IntPtr.Zero)
        {
            return;
        }
        GCHandle held = GCHandle.FromIntPtr(handle);
        ((System.Windows.Forms.Timer)held.Target).Dispose();
        held.Free();
        *(System.IntPtr*)timer = System.IntPtr.Zero;
    }
}

internal static unsafe partial class Module2
{
    public static int wxEVT_COMMAND_BUTTON_PRESSED;
}

internal static unsafe partial class Module3
{
    public static int wxEVT_COMMAND_BUTTON_RELEASED;

    /// <summary>String assignment: a plain copy of the string struct.</summary>
    internal static void goc(cm* dst, cm* src)
    {
        *dst = *src;
    }

    internal static void kff(wxArrayString* array, bool autoSort)
    {
        *array = default(wxArrayString);
    }

    internal static void kfv(wxWindow* window, wxString* label)
    {
    }

    internal static bool kfw(wxWindow* window, bool show, wxShowEffect effect, uint timeout)
    {
        return true;
    }

    internal static void kgc(wxWindowBase* window, wxSize* size)
    {
    }

    internal static bool kgq(wxEvtHandler* handler, wxEvent* evt)
    {
        return false;
    }
}

internal static unsafe partial class Module4
{
    internal static void kgb(wxWindowBase* window)
    {
    }

    /// <summary>No window holds the mouse capture.</summary>
    internal static wxWindow* kgf()
    {
        return null;
    }

    internal static void kgo(wxControl* control, wxCommandEvent* evt)
    {
    }

    /// <summary>
    /// wxObject::Ref: share the source's ref-data pointer, the 32-bit word after the vtable word
    /// (wxObject is 8 bytes). No reference count is kept.
    /// </summary>
    internal static void kgu(wxObject* target, wxObject* source)
    {
        *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
    }
}

internal static unsafe partial class Module5
{
    internal static void hjp(wxDC* dc)
    {
    }

    internal static HDC__* kgr(wxDC* dc)
    {
        return null;
    }
}

internal static unsafe partial class Module11
{
    private static wxMBConv* convLibc;

    /// <summary>One static converter block, allocated on first use.</summary>
    internal static wxMBConv* wxGet_wxConvLibcPtr()
    {
        if (convLibc == null)
        {
            convLibc = (wxMBConv*)Marshal.AllocHGlobal(sizeof(wxMBConv));
            *convLibc = default(wxMBConv);
        }
        return convLibc;
    }
}

internal static class NativeMethods
{
    private static int lastEventType = 10000;

    /// <summary>Each call hands out the next event type number.</summary>
    internal static int wxNewEventType()
    {
        return ++lastEventType;
    }
}
