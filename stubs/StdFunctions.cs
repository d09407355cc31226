// Stand-in for the MSVC C++ standard library internals (std::string, std::vector, operator new/delete,
// type_info, ios_base flags) that the decompiled native side calls under obfuscated names.
using System;

internal unsafe partial class Module1
{
    // operator new / delete and the allocation failure paths

    /// <summary>operator new: a zero size still gets a distinct block. Callers check for null.</summary>
    internal static void* @new(uint size)
    {
        return malloc(size != 0u ? size : 1u);
    }

    internal static void @delete(void* p)
    {
        free(p);
    }

    /// <summary>Placement delete: the memory was not allocated here, so nothing is freed.</summary>
    internal static void @delete(void* p, void* place)
    {
    }

    internal static void Delete(void* p)
    {
        free(p);
    }

    /// <summary>Placement delete, as @delete(p, place).</summary>
    internal static void Delete(void* p, void* place)
    {
    }

    internal static void* kdp(uint size)
    {
        return malloc(size);
    }

    internal static void kcd(void* p)
    {
        free(p);
    }

    internal static void kci()
    {
        throw new OutOfMemoryException();
    }

    internal static void ThrowBadAlloc()
    {
        throw new OutOfMemoryException();
    }

    // Debug-iterator bookkeeping on _Container_base0: nothing to do in a release build.

    internal static void kcl(std._Container_base0* container)
    {
    }

    internal static void OrphanAll(std._Container_base0* container)
    {
    }

    internal static void kgv(std._Container_base0* container, std._Container_base0* right)
    {
    }

    internal static void SwapAll(std._Container_base0* container, std._Container_base0* right)
    {
    }

    // type_info

    /// <summary>The object's first word (its vtable) stands for its runtime type.</summary>
    internal static type_info* __RTtypeid(void* obj)
    {
        return obj == null ? null : *(type_info**)obj;
    }

    /// <summary>True when the two types differ.</summary>
    internal static bool kgp(type_info* left, type_info* right)
    {
        return left != right;
    }

    /// <summary>True when the two types are the same.</summary>
    internal static bool kho(type_info* left, type_info* right)
    {
        return left == right;
    }

    // ios_base format flags, held at offset 12

    /// <summary>setf(flags, mask): replaces the bits under mask. Returns the old flags.</summary>
    internal static int kgw(std.ios_base* ios, int flags, int mask)
    {
        int* field = (int*)((byte*)ios + 12);
        int old = *field;
        *field = (old & ~mask) | (flags & mask);
        return old;
    }

    internal static int kgw(std.ios_base* ios, int flags)
    {
        int* field = (int*)((byte*)ios + 12);
        int old = *field;
        *field = old | flags;
        return old;
    }

    /// <summary>unsetf(flags).</summary>
    internal static void kgx(std.ios_base* ios, int flags)
    {
        *(int*)((byte*)ios + 12) &= ~flags;
    }

    // C strings

    /// <summary>strchr: the first ch in str, or null. A ch of 0 finds the terminator.</summary>
    internal static sbyte* kku(sbyte* str, int ch)
    {
        sbyte c = (sbyte)ch;
        while (*str != c)
        {
            if (*str == 0)
            {
                return null;
            }
            str++;
        }
        return str;
    }

    /// <summary>strrchr: the last ch in str, or null.</summary>
    internal static sbyte* klg(sbyte* str, int ch)
    {
        sbyte c = (sbyte)ch;
        sbyte* found = null;
        do
        {
            if (*str == c)
            {
                found = str;
            }
        }
        while (*str++ != 0);
        return found;
    }

    // std::string: the characters inline while the capacity (at 20) is below 16, else a heap
    // pointer at 0; the length at 16.

    private static sbyte* StringChars(void* str)
    {
        return *(int*)((byte*)str + 20) < 16 ? (sbyte*)str : *(sbyte**)str;
    }

    /// <summary>Assigns length chars. The chars may lie inside the string itself.</summary>
    internal static std.String* AssignChars(std.String* str, sbyte* chars, uint length)
    {
        byte* s = (byte*)str;
        int capacity = *(int*)(s + 20);
        uint usable = capacity < 16 ? 15u : (uint)capacity;
        sbyte* buffer;
        if (length > usable)
        {
            uint newCapacity = length | 15u;
            buffer = (sbyte*)@new(newCapacity + 1u);
            if (buffer == null)
            {
                kci();
            }
            memmove(buffer, chars, length);
            if (capacity >= 16)
            {
                @delete(*(sbyte**)s);
            }
            *(sbyte**)s = buffer;
            *(int*)(s + 20) = (int)newCapacity;
        }
        else
        {
            buffer = StringChars(s);
            memmove(buffer, chars, length);
        }
        buffer[length] = 0;
        *(int*)(s + 16) = (int)length;
        return str;
    }

    /// <summary>assign(right, pos, count): count is clipped to what follows pos.</summary>
    internal static std.cb* fsj(std.cb* str, std.cb* right, uint pos, uint count)
    {
        uint size = (uint)*(int*)((byte*)right + 16);
        if (pos > size)
        {
            throw new ArgumentOutOfRangeException("pos");
        }
        uint length = size - pos < count ? size - pos : count;
        AssignChars((std.String*)str, StringChars(right) + pos, length);
        return str;
    }

    /// <summary>
    /// Frees the heap storage when tidy is set (keeping its first newSize chars), then leaves an
    /// inline string of newSize chars.
    /// </summary>
    internal static void fsl(std.cb* str, bool tidy, uint newSize)
    {
        byte* s = (byte*)str;
        if (tidy && *(int*)(s + 20) >= 16)
        {
            sbyte* heap = *(sbyte**)s;
            if (newSize != 0u)
            {
                memmove(s, heap, newSize);
            }
            @delete(heap);
        }
        *(int*)(s + 20) = 15;
        *(int*)(s + 16) = (int)newSize;
        s[newSize] = 0;
    }

    internal static void TidyString(std.CharString* str, bool tidy, uint newSize)
    {
        fsl((std.cb*)str, tidy, newSize);
    }

    internal static void TidyString(std.String* str, bool tidy, uint newSize)
    {
        fsl((std.cb*)str, tidy, newSize);
    }

    /// <summary>Takes over right's heap pointer or inline chars; right is left empty.</summary>
    internal static void gxi(std.cb* str, std.cb* right)
    {
        byte* s = (byte*)str;
        byte* r = (byte*)right;
        int size = *(int*)(r + 16);
        int capacity = *(int*)(r + 20);
        if (capacity < 16)
        {
            memmove(s, r, (uint)size + 1u);
        }
        else
        {
            *(sbyte**)s = *(sbyte**)r;
        }
        *(int*)(s + 16) = size;
        *(int*)(s + 20) = capacity;
        *(int*)(r + 20) = 15;
        *(int*)(r + 16) = 0;
        *r = 0;
    }

    internal static std.String* MoveAssignString(std.String* str, std.String* right)
    {
        if (str != right)
        {
            TidyString(str, true, 0u);
            gxi((std.cb*)str, (std.cb*)right);
        }
        return str;
    }

    /// <summary>Copy-constructs src into the raw memory at dst.</summary>
    internal static std.cb* hpy(std.cb* dst, std.cb* src)
    {
        fsl(dst, false, 0u);
        return fsj(dst, src, 0u, uint.MaxValue);
    }

    /// <summary>Copies [first, last) into raw memory at dest; returns the end of the copies.</summary>
    internal static std.cb* igu(std.cb* first, std.cb* last, std.cb* dest, std.ake* al, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first++, dest++)
        {
            hpy(dest, first);
        }
        return dest;
    }

    /// <summary>Moves [first, last) into raw memory at dest, leaving the sources empty.</summary>
    internal static std.cb* igv(std.cb* first, std.cb* last, std.cb* dest, std.ake* al, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first++, dest++)
        {
            fsl(dest, false, 0u);
            gxi(dest, first);
        }
        return dest;
    }

    internal static std.String* UninitializedCopyStringRange(std.String* first, std.String* last, std.String* dest, std.StringAllocator* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first++, dest++)
        {
            hpy((std.cb*)dest, (std.cb*)first);
        }
        return dest;
    }

    // std::vector. The obfuscated vectors keep begin, end and capacity end as ints at 0, 4 and 8,
    // as their callers read them.

    /// <summary>Makes room for at least count more elements, growing by half or to the need.</summary>
    private static void GrowVector(void* vector, uint elementSize, uint count)
    {
        int* fields = (int*)vector;
        byte* first = (byte*)fields[0];
        uint size = (uint)(fields[1] - fields[0]) / elementSize;
        uint capacity = (uint)(fields[2] - fields[0]) / elementSize;
        if (capacity - size >= count)
        {
            return;
        }
        ulong newCapacity = capacity + capacity / 2u;
        if (newCapacity < (ulong)size + count)
        {
            newCapacity = (ulong)size + count;
        }
        if (newCapacity * elementSize > uint.MaxValue)
        {
            kci();
        }
        byte* block = (byte*)@new((uint)(newCapacity * elementSize));
        if (block == null)
        {
            kci();
        }
        memmove(block, first, size * elementSize);
        if (first != null)
        {
            @delete(first);
        }
        fields[0] = (int)block;
        fields[1] = (int)(block + size * elementSize);
        fields[2] = (int)(block + newCapacity * elementSize);
    }

    internal static void hsw(std.ahm* vector, uint count)
    {
        GrowVector(vector, 12u, count);
    }

    internal static void htj(std.pg* vector, uint count)
    {
        GrowVector(vector, 1u, count);
    }

    internal static void iow(std.pe* vector, uint count)
    {
        GrowVector(vector, 4u, count);
    }

    /// <summary>Copy-constructs the byte vector src into the raw memory at dst.</summary>
    internal static std.pg* hru(std.pg* dst, std.pg* src)
    {
        int* to = (int*)dst;
        int* from = (int*)src;
        uint size = (uint)(from[1] - from[0]);
        to[0] = 0;
        to[1] = 0;
        to[2] = 0;
        if (size != 0u)
        {
            byte* block = (byte*)@new(size);
            if (block == null)
            {
                kci();
            }
            memmove(block, (byte*)from[0], size);
            to[0] = (int)block;
            to[1] = (int)(block + size);
            to[2] = to[1];
        }
        return dst;
    }

    private static void FreeVector(void* vector)
    {
        int* fields = (int*)vector;
        if (fields[0] != 0)
        {
            @delete((void*)fields[0]);
            fields[0] = 0;
            fields[1] = 0;
            fields[2] = 0;
        }
    }

    /// <summary>Destroys a vector of byte vectors: each element's buffer, then its own.</summary>
    internal static void iao(std.ahm* vector)
    {
        int* fields = (int*)vector;
        if (fields[0] != 0)
        {
            DestroyRange(vector, (std.pg*)fields[0], (std.pg*)fields[1]);
            FreeVector(vector);
        }
    }

    internal static void gps(std.pc* vector)
    {
        FreeVector(vector);
    }

    internal static void gqe(std.pd* vector)
    {
        FreeVector(vector);
    }

    /// <summary>Frees the storage; the bitmaps themselves have no destructor here.</summary>
    internal static void TidyBitmapVector(std.BitmapVector* vector)
    {
        if (vector->first != null)
        {
            @delete(vector->first);
            vector->first = null;
            vector->last = null;
            vector->end = null;
        }
    }
}
