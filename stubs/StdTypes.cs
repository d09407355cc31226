// Stand-in for the MSVC C++ standard library types that the native side of the program is built on
// (std::string, std::vector, their iterators and allocators), under the names the decompiled code
// gives them. Each is only a layout: the functions that work on them are in StdFunctions.cs.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>The basic string: 16 bytes held inline, or a heap pointer at 0; the length at 16 and the capacity at 20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct cb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct cm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CharString
    {
    }

    /// <summary>
    /// Unlike MSVC's basic_string, this stub names no character storage: the real class keeps a
    /// union of a 16-char inline buffer and a heap pointer at offset 0. Here only the length at 16
    /// and the capacity at 20 are fields, so the characters are reached by offset, inline while the
    /// capacity is below 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal struct String
    {
        [FieldOffset(16)] public int size;
        [FieldOffset(20)] public int reserved;
    }

    /// <summary>An iterator: one pointer.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ef
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StringIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StringConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ahg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ajv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct kk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct pf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ObserverVectorIterator
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct ObserverIterator
    {
        public MIDIFileObserver** ptr;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct ObserverConstIterator
    {
        public MIDIFileObserver** ptr;
    }

    /// <summary>A vector: three pointers, to the first element, past the last one and past the storage.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ahn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aho
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ahm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct pg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct akb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct pe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct pc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct pd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aie
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aij
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ais
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aiw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aix
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aiz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct akd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aki
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct pw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ObserverVectorValue
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct EventStreamVectorValue
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct EventStreamVectorStorage
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct TempoSpecVectorValue
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct TempoSpecVectorStorage
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct ObserverVector
    {
        public MIDIFileObserver** first;
        public MIDIFileObserver** last;
        public MIDIFileObserver** end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct EventStreamVector
    {
        public EventStream** first;
        public EventStream** last;
        public EventStream** end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct TempoSpecVector
    {
        public TempoSpec** first;
        public TempoSpec** last;
        public TempoSpec** end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct BitmapVector
    {
        public wxBitmap* first;
        public wxBitmap* last;
        public wxBitmap* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct BitmapVectorValue
    {
        public wxBitmap* first;
        public wxBitmap* last;
        public wxBitmap* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct IntVector
    {
        public int* first;
        public int* last;
        public int* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct IntVectorValue
    {
        public int* first;
        public int* last;
        public int* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UIntVector
    {
        public uint* first;
        public uint* last;
        public uint* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UIntVectorValue
    {
        public uint* first;
        public uint* last;
        public uint* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct ByteVector
    {
        public byte* first;
        public byte* last;
        public byte* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct StringVector
    {
        public String* first;
        public String* last;
        public String* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct VectorStateA
    {
        public void* first;
        public void* last;
        public void* end;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct VectorStateB
    {
        public void* first;
        public void* last;
        public void* end;
    }

    internal struct aid
    {
    }

    internal struct aif
    {
    }

    internal struct aii
    {
    }

    internal struct aik
    {
    }

    internal struct ain
    {
    }

    internal struct aio
    {
    }

    internal struct air
    {
    }

    internal struct ait
    {
    }

    internal struct akc
    {
    }

    internal struct ake
    {
    }

    internal struct pv
    {
    }

    internal struct px
    {
    }

    internal struct ObserverAllocator
    {
    }

    internal struct WrappedObserverAllocator
    {
    }

    internal struct EventStreamAllocator
    {
    }

    internal struct WrappedEventStreamAllocator
    {
    }

    internal struct TempoSpecAllocator
    {
    }

    internal struct WrappedTempoSpecAllocator
    {
    }

    internal struct BitmapAllocator
    {
    }

    internal struct BitmapAllocatorArg
    {
    }

    internal struct IntAllocator
    {
    }

    internal struct IntAllocatorArg
    {
    }

    internal struct UIntAllocator
    {
    }

    internal struct UIntAllocatorArg
    {
    }

    internal struct StringAllocator
    {
    }

    internal struct StringAllocatorProxy
    {
    }

    internal struct ahh
    {
    }

    internal struct ky
    {
    }

    internal struct TrueType
    {
    }

    internal struct FindTag
    {
    }

    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    internal struct _Scalar_ptr_iterator_tag
    {
    }

    internal struct dq
    {
    }

    internal struct dr
    {
    }

    internal struct dp
    {
    }

    internal struct _Container_base0
    {
    }

    internal struct random_access_iterator_tag
    {
    }

    /// <summary>The stream base: its format flags at 12.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct ios_base
    {
    }
}

/// <summary>The run-time type record that __RTtypeid returns.</summary>
internal struct type_info
{
}
