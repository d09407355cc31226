/*
 * Wraps a MIDI file's per-track event-stream and tempo queues, keeps its sorted linked list of
 * tempo and time-signature changes, and writes header and track chunk fields into a byte vector.
 * The change list (`pTabChanges`) is ordered by click count, and each entry stores the microsecond
 * time at which it starts. `ClicksToMicroseconds` reads that list, and the two `Add` methods call
 * it before linking the new entry in. The circular queues share one rule: logical position p maps
 * to slot `(head + p) % count`. The remaining members are small helpers for vectors, strings, `wx`
 * buffers and widgets, a file player that keeps the loaded bytes in its own buffer, and hooks for
 * incoming MIDI input.
 */
using InternetMIDI;

internal partial class Module1
{
    /// <summary>
    /// Treats `trackEventQueues` as the first of consecutive queue pointers and returns the front
    /// stream of the queue at index `which`, which must be within that range.
    /// </summary>
    internal static unsafe EventStream* GetCurrentEventStream(MIDIFile* file, int which)
    {
        return EventQueueAt((&file->trackEventQueues)[which], 0u);
    }

    /// <summary>
    /// Unlike the indexed form, these two read the fixed `eventQueueB` and `eventQueueA` fields
    /// directly and return each one's front stream.
    /// </summary>
    internal static unsafe EventStream* GetCurrentEventStreamB(MIDIFile* file)
    {
        return EventQueueAt(&file->eventQueueB, 0u);
    }

    internal static unsafe EventStream* GetCurrentEventStreamA(MIDIFile* file)
    {
        return EventQueueAt(&file->eventQueueA, 0u);
    }

    /// <summary>
    /// Tempo counterpart of `GetCurrentEventStream`: same indexing over `trackTempoQueues`,
    /// returning the queue's front spec.
    /// </summary>
    internal static unsafe TempoSpec* GetCurrentTempoSpec(MIDIFile* file, int which)
    {
        return TempoQueueAt((&file->trackTempoQueues)[which], 0u);
    }

    internal static unsafe TempoSpec* GetCurrentTempoSpecB(MIDIFile* file)
    {
        return TempoQueueAt(&file->tempoQueueB, 0u);
    }

    internal static unsafe TempoSpec* GetCurrentTempoSpecA(MIDIFile* file)
    {
        return TempoQueueAt(&file->tempoQueueA, 0u);
    }

    /// <summary>
    /// Replaces the front of the indexed track's tempo queue through `TempoQueueSetFront`;
    /// `SetCurrentEventStream` does the same for the event queue.
    /// </summary>
    internal static unsafe void SetCurrentTempoSpec(MIDIFile* file, int which, TempoSpec* current)
    {
        TempoQueueSetFront((&file->trackTempoQueues)[which], current);
    }

    internal static unsafe void SetCurrentEventStream(MIDIFile* file, int which, EventStream* current)
    {
        EventQueueSetFront((&file->trackEventQueues)[which], current);
    }

    /// <summary>
    /// Moves the indexed tempo queue's head one slot forward, wrapping to 0 after the last slot;
    /// for example, count 3 and head 2 give head 0. `TempoQueueAdvance` and `EventQueueAdvance`
    /// repeat this rule.
    /// </summary>
    internal static unsafe void AdvanceTempoQueue(MIDIFile* file, int which)
    {
        int next;
        TempoSpecQueue* queue = (&file->trackTempoQueues)[which];
        next = queue->head + 1;
        int wrapped;
        // `last - first` is the slot count, so reaching it means the head has passed the end of
        // the ring.
        if (next != (int)(queue->last - queue->first))
        {
            wrapped = next;
        }
        else
        {
            wrapped = 0;
        }
        next = wrapped;
        queue->head = next;
    }

    /// <summary>
    /// Event count of the front stream of the indexed track queue, as reported by `GetEventCount`.
    /// </summary>
    internal static unsafe int GetCurrentEventCount(MIDIFile* file, int which)
    {
        return GetEventCount(EventQueueAt((&file->trackEventQueues)[which], 0u));
    }

    /// <summary>
    /// True when the front stream of the indexed track queue has a nonzero `trackState`.
    /// </summary>
    internal static unsafe bool HasTrackState(MIDIFile* file, int which)
    {
        return EventQueueAt((&file->trackEventQueues)[which], 0u)->trackState != 0;
    }

    /// <summary>
    /// Writes the file header in a fixed order: a 32-bit tag, a length of 6, then three 16-bit
    /// fields (the value 1, the track count, and the ticks per beat).
    /// </summary>
    internal static unsafe void WriteHeaderChunk(MIDIFile* file, std.ByteVector* fileBuff_v, short numTracks, short ticksPerBeat)
    {
        WriteInt32(file, fileBuff_v, 1297377380);
        WriteInt32(file, fileBuff_v, 6);
        WriteInt16(file, fileBuff_v, 1);
        WriteInt16(file, fileBuff_v, numTracks);
        // The mask clears bit 15, so the value written is in 0..32767; for example, 480 is written
        // unchanged.
        WriteInt16(file, fileBuff_v, (short)(ticksPerBeat & 32767));
    }

    /// <summary>
    /// Writes a track chunk's 32-bit tag followed by the chunk size. The caller supplies the size,
    /// so it must already be known when this is called.
    /// </summary>
    internal static unsafe void WriteTrackChunkHeader(MIDIFile* file, std.ByteVector* fileBuff_v, int size)
    {
        WriteInt32(file, fileBuff_v, 1297379947);
        WriteInt32(file, fileBuff_v, size);
    }

    /// <summary>
    /// Appends three consecutive bytes in memory order, starting at `threeByteData`.
    /// </summary>
    internal static unsafe void WriteThreeBytes(MIDIFile* file, std.ByteVector* fileBuff_v, byte* threeByteData)
    {
        PushByte(fileBuff_v, threeByteData++);
        PushByte(fileBuff_v, threeByteData++);
        PushByte(fileBuff_v, threeByteData);
    }

    /// <summary>
    /// Frees every node of the change list and then sets the list head to null, so a later `Add`
    /// starts from an empty list.
    /// </summary>
    internal static unsafe void FreeTempoChanges(MIDIFile* file)
    {
        TempoSpec* current = file->pTabChanges;
        if (current != null)
        {
            TempoSpec* next;
            do
            {
                // `next` is read before the node is freed, because it cannot be read afterwards.
                next = current->next;
                free(current);
                current = next;
            } while (next != null);
        }
        file->pTabChanges = null;
    }

    /// <summary>
    /// Inserts a tempo entry (`specType` 0) into the click-sorted change list and returns 0, or
    /// -108 if allocation fails. The new entry goes before any entries that share its click count.
    /// </summary>
    internal static unsafe int AddTempoChange(MIDIFile* file, int clickCount, int usPerQtr, int clicksPerQtr)
    {
        // For a positive click count with no tempo entry before it, the method first inserts a
        // default tempo at click 0 by calling itself. That way every later tempo has an earlier
        // tempo to time from.
        if (clickCount > 0)
        {
            bool followsTempo = false;
            TempoSpec* scan = file->pTabChanges;
            // The scan stops at the first tempo entry found before `clickCount`, or at the first
            // entry at or after it.
            while (scan != null && !followsTempo && scan->clickCount < clickCount)
            {
                followsTempo = scan->specType == 0;
                scan = scan->next;
            }
            if (!followsTempo)
            {
                // The recursive call uses click 0, so it cannot recurse again. Its result is cast
                // to `short` before being passed back.
                short result = (short)AddTempoChange(file, 0, 500000, clicksPerQtr);
                if (result != 0)
                {
                    return result;
                }
            }
        }
        // Finds `previous`, the last entry whose click count is below `clickCount`; it stays null
        // when the list is empty or the first entry is already at or after `clickCount`.
        TempoSpec* previous = null;
        TempoSpec* current = file->pTabChanges;
        if (current != null)
        {
            while (current->clickCount < clickCount)
            {
                previous = current;
                current = current->next;
                if (current == null)
                {
                    break;
                }
            }
        }
        // `calloc` zeroes the node, so `next` is null unless it is set below.
        TempoSpec* added =
            (TempoSpec*)calloc(1u, 36u);
        if (added == null)
        {
            return -108;
        }
        added->specType = 0;
        added->clickCount = clickCount;
        // An entry placed at the list head starts at time 0. Otherwise its start time comes from
        // the tempo entries already in the list, because it is computed before this node is linked
        // in.
        if (previous == null)
        {
            added->timeUs = 0.0;
        }
        else
        {
            added->timeUs = ClicksToMicroseconds(file, clickCount, clicksPerQtr);
        }
        added->data1 = usPerQtr;
        added->data2 = 0.0;
        // Links the node after `previous`, or makes it the new list head ahead of the old first
        // node.
        if (previous != null)
        {
            added->next = previous->next;
            previous->next = added;
        }
        else
        {
            TempoSpec* first = file->pTabChanges;
            if (first != null)
            {
                added->next = first;
            }
            file->pTabChanges = added;
        }
        return 0;
    }

    /// <summary>
    /// Mirror of `AddTempoChange` for time-signature entries (`specType` 1): same ordering, same
    /// error code, and the same microsecond timing taken from the existing tempo entries.
    /// </summary>
    internal static unsafe int AddTimeSignatureChange(MIDIFile* file, int clickCount, int clicksPerQtr, short signum, short sigden)
    {
        // If no time-signature entry comes before `clickCount`, a copy of this signature is first
        // inserted at click 0.
        if (clickCount > 0)
        {
            bool followsTimeSignature = false;
            TempoSpec* scan = file->pTabChanges;
            while (scan != null && !followsTimeSignature && scan->clickCount < clickCount)
            {
                followsTimeSignature = scan->specType == 1;
                scan = scan->next;
            }
            if (!followsTimeSignature)
            {
                short result = (short)AddTimeSignatureChange(file, 0, clicksPerQtr, signum, sigden);
                if (result != 0)
                {
                    return result;
                }
            }
        }
        TempoSpec* previous = null;
        TempoSpec* current = file->pTabChanges;
        if (current != null)
        {
            while (current->clickCount < clickCount)
            {
                previous = current;
                current = current->next;
                if (current == null)
                {
                    break;
                }
            }
        }
        TempoSpec* added =
            (TempoSpec*)calloc(1u, 36u);
        if (added == null)
        {
            return -108;
        }
        // `data1` and `data2` hold the numerator and the denominator for this entry type; tempo
        // entries keep microseconds per quarter in `data1`.
        added->specType = 1;
        added->clickCount = clickCount;
        if (previous == null)
        {
            added->timeUs = 0.0;
        }
        else
        {
            added->timeUs = ClicksToMicroseconds(file, clickCount, clicksPerQtr);
        }
        added->data1 = signum;
        added->data2 = sigden;
        if (previous != null)
        {
            added->next = previous->next;
            previous->next = added;
        }
        else
        {
            TempoSpec* first = file->pTabChanges;
            if (first != null)
            {
                added->next = first;
            }
            file->pTabChanges = added;
        }
        return 0;
    }

    /// <summary>
    /// Rounds the microsecond result to the nearest millisecond. For example, 1,000,400 µs becomes
    /// (int)(1000.4 + 0.5) = 1000.
    /// </summary>
    internal static unsafe int ClicksToMilliseconds(MIDIFile* file, int clickCount, int clicksPerQtr)
    {
        return (int)(ClicksToMicroseconds(file, clickCount, clicksPerQtr) / 1000.0 + 0.5);
    }

    /// <summary>
    /// Converts a click position to microseconds from the last tempo entry at or before it.
    /// Example: a tempo at click 0 with 500000 µs per quarter, timeUs 0, and 480 clicks per quarter
    /// gives click 960 → 500000 / 480 × 960 = 1,000,000.
    /// </summary>
    internal static unsafe double ClicksToMicroseconds(MIDIFile* file, int clickCount, int clicksPerQtr)
    {
        TempoSpec* lastTempo = null;
        TempoSpec* current = file->pTabChanges;
        if (current != null)
        {
            // Walks entries while their click count is at or below `clickCount`, so an entry
            // exactly at `clickCount` still counts.
            while (clickCount >= current->clickCount)
            {
                TempoSpec* chosen;
                // Non-tempo entries keep the tempo found so far, so time signatures never change
                // the rate.
                if (current->specType != 0)
                {
                    chosen = lastTempo;
                }
                else
                {
                    chosen = current;
                }
                lastTempo = chosen;
                current = current->next;
                if (current == null)
                {
                    break;
                }
            }
        }
        int clicks;
        double baseTime;
        double usPerQtr;
        if (lastTempo != null)
        {
            clicks = clickCount - lastTempo->clickCount;
            baseTime = lastTempo->timeUs;
            usPerQtr = lastTempo->data1;
        }
        else
        {
            // With no tempo entry before `clickCount`, timing runs from click 0 at a default of
            // 500000 µs per quarter.
            clicks = clickCount;
            baseTime = 0.0;
            usPerQtr = 500000.0;
        }
        // Elapsed clicks times µs per click, plus the start time of the chosen tempo.
        return usPerQtr / clicksPerQtr * clicks + baseTime;
    }

    /// <summary>
    /// Returns true when the last node reachable from `tspRoot` is not a time-signature entry, and
    /// false for a null root.
    /// </summary>
    internal static unsafe bool LastSpecIsNotTimeSignature(MIDIFile* file, TempoSpec* tspRoot)
    {
        if (tspRoot == null)
        {
            return false;
        }
        TempoSpec* current = tspRoot;
        bool isTimeSignature;
        do
        {
            isTimeSignature = current->specType == 1;
            current = current->next;
        } while (current != null);
        return !isTimeSignature;
    }

    /// <summary>
    /// Measures the NUL-terminated string and assigns exactly that many characters; the terminator
    /// itself is not copied.
    /// </summary>
    internal static unsafe std.String* AssignCString(std.String* str, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            end = _Ptr;
            do
            {
                end++;
            } while (*end != 0);
            length = (uint)(int)(end - _Ptr);
        }
        return AssignChars(str, _Ptr, length);
    }

    internal static unsafe bool IsObserverVectorEmpty(std.ObserverVector* vector)
    {
        return vector->first == vector->last;
    }

    internal static unsafe EventStream* EventQueueFront(EventStreamQueue* queue)
    {
        return EventQueueAt(queue, 0u);
    }

    /// <summary>
    /// Slot counts are pointer differences over the ring's backing array, whatever the head is.
    /// </summary>
    internal static unsafe uint EventQueueSize(EventStreamQueue* queue)
    {
        return (uint)(queue->last - queue->first);
    }

    internal static unsafe TempoSpec* TempoQueueFront(TempoSpecQueue* queue)
    {
        return TempoQueueAt(queue, 0u);
    }

    internal static unsafe MIDIFileObserver** GetObserverConstIteratorTarget(std.ObserverConstIterator* iterator)
    {
        return iterator->ptr;
    }

    /// <summary>
    /// Both increment helpers step the pointer by one element in place and return the same
    /// iterator, so calls can be chained.
    /// </summary>
    internal static unsafe std.ObserverConstIterator* IncrementObserverConstIterator(std.ObserverConstIterator* iterator)
    {
        iterator->ptr = iterator->ptr + 1;
        return iterator;
    }

    internal static unsafe bool ObserverIteratorsDiffer(std.ObserverIterator* iterator, std.ObserverIterator* _Right)
    {
        return iterator->ptr != _Right->ptr;
    }

    /// <summary>
    /// Returns the address of element `_Pos` without a bounds check; the `IntVector`, `UIntVector`,
    /// `BitmapVector` and `EventStreamVector` versions work the same way.
    /// </summary>
    internal static unsafe byte* ByteVectorAt(std.ByteVector* vector, uint _Pos)
    {
        return vector->first + _Pos;
    }

    /// <summary>
    /// Move-constructs: starts empty, swaps container bookkeeping, takes `_Right`'s three pointers,
    /// then empties `_Right`, so only this vector owns the storage.
    /// </summary>
    internal static unsafe std.StringVector* StringVectorMoveConstruct(std.StringVector* vector, std.StringVector* _Right)
    {
        vector->first = null;
        vector->last = null;
        vector->end = null;
        SwapAll((std._Container_base0*)vector, (std._Container_base0*)_Right);
        vector->first = _Right->first;
        vector->last = _Right->last;
        vector->end = _Right->end;
        // `_Right` is nulled so that destroying it later does not release the storage now held by
        // `vector`.
        _Right->first = null;
        _Right->last = null;
        _Right->end = null;
        return vector;
    }

    internal static unsafe MIDIFileObserver** GetObserverIteratorTarget(std.ObserverIterator* iterator)
    {
        return iterator->ptr;
    }

    internal static unsafe std.ObserverIterator* IncrementObserverIterator(std.ObserverIterator* iterator)
    {
        iterator->ptr = iterator->ptr + 1;
        return iterator;
    }

    /// <summary>
    /// Takes `_Right`'s buffer pointers and empties `_Right`. The target's own pointers are
    /// overwritten without being freed here.
    /// </summary>
    internal static unsafe void StringVectorMoveAssign(std.StringVector* vector, std.StringVector* _Right, std.TrueType tag)
    {
        SwapAll((std._Container_base0*)vector, (std._Container_base0*)_Right);
        vector->first = _Right->first;
        vector->last = _Right->last;
        vector->end = _Right->end;
        _Right->first = null;
        _Right->last = null;
        _Right->end = null;
    }

    /// <summary>
    /// True when `_Ptr` lies in [first, last), i.e. points at an existing element rather than spare
    /// capacity.
    /// </summary>
    internal static unsafe bool StringVectorContains(std.StringVector* vector, std.String* _Ptr)
    {
        int inside;
        if (!(_Ptr >= vector->last) && !(vector->first > _Ptr))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        return inside != 0;
    }

    internal static unsafe void StringVectorOrphanRange(std.StringVector* vector, std.String* first, std.String* last)
    {
    }

    /// <summary>
    /// Spare slots between the last element and the end of the allocation.
    /// </summary>
    internal static unsafe uint StringVectorUnusedCapacity(std.StringVector* vector)
    {
        return (uint)(vector->end - vector->last);
    }

    /// <summary>
    /// Proposes a new capacity: 1.5 times the current one, or `_Count` if that is larger. For
    /// example, capacity 10 with `_Count` 12 gives 15, and with `_Count` 20 gives 20.
    /// </summary>
    internal static unsafe uint StringVectorGrowTo(std.StringVector* vector, uint _Count)
    {
        uint capacity = (uint)(vector->end - vector->first);
        uint half = capacity >> 1;
        uint grown;
        // Checks whether adding half would pass the fixed maximum; if it would, grown becomes 0
        // and the result falls back to `_Count`.
        if (178956970u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        uint result;
        if (grown >= _Count)
        {
            result = grown;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    /// <summary>
    /// Moves the element at logical `position` to logical 0 and shifts the ones before it up by
    /// one; for example, a,b,c,d with position 2 becomes c,a,b,d.
    /// </summary>
    internal static unsafe void EventQueueMoveToFront(EventStreamQueue* queue, uint position)
    {
        uint index;
        uint count = (uint)(queue->last - queue->first);
        // Position 0, an empty queue, or a position past the end leaves the queue unchanged.
        if (count > 0u && position > 0u && position < count)
        {
            EventStream** source;
            // The moved pointer is saved first because the shifting loop overwrites its slot.
            EventStream* moved = *EventQueueSlot(queue, position);
            index = position;
            do
            {
                EventStream** target = EventQueueSlot(queue, index);
                source = EventQueueSlot(queue, index - 1u);
                *target = *source;
                --index;
            } while (index > 0u);
            *EventQueueSlot(queue, 0u) = moved;
        }
    }

    /// <summary>
    /// Same wrap rule as `AdvanceTempoQueue`, taking the queue directly.
    /// </summary>
    internal static unsafe void EventQueueAdvance(EventStreamQueue* queue)
    {
        int next = queue->head + 1;
        int wrapped;
        if (next != (int)(queue->last - queue->first))
        {
            wrapped = next;
        }
        else
        {
            wrapped = 0;
        }
        next = wrapped;
        queue->head = next;
    }

    /// <summary>
    /// Tempo counterpart of `EventQueueMoveToFront`, with the same ring order and the same no-op
    /// cases.
    /// </summary>
    internal static unsafe void TempoQueueMoveToFront(TempoSpecQueue* queue, uint position)
    {
        uint index;
        uint count = (uint)(queue->last - queue->first);
        if (count > 0u && position > 0u && position < count)
        {
            TempoSpec** source;
            TempoSpec* moved = *TempoQueueSlot(queue, position);
            index = position;
            do
            {
                TempoSpec** target = TempoQueueSlot(queue, index);
                source = TempoQueueSlot(queue, index - 1u);
                *target = *source;
                --index;
            } while (index > 0u);
            *TempoQueueSlot(queue, 0u) = moved;
        }
    }

    internal static unsafe void TempoQueueAdvance(TempoSpecQueue* queue)
    {
        int next = queue->head + 1;
        int wrapped;
        if (next != (int)(queue->last - queue->first))
        {
            wrapped = next;
        }
        else
        {
            wrapped = 0;
        }
        next = wrapped;
        queue->head = next;
    }

    internal static unsafe std.StringVector* PassStringVector(std.StringVector* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.String* PassString(std.String* _Val)
    {
        return _Val;
    }

    internal static unsafe EventStream** EventStreamVectorAt(std.EventStreamVector* vector, uint _Pos)
    {
        return vector->first + _Pos;
    }

    internal static unsafe uint TempoQueueSize(TempoSpecQueue* queue)
    {
        return (uint)(queue->last - queue->first);
    }

    internal static unsafe TempoSpec** TempoSpecVectorAt(std.TempoSpecVector* vector, uint _Pos)
    {
        return vector->first + _Pos;
    }

    /// <summary>
    /// Maps a logical position to a physical slot in the ring, or returns null when `position` is
    /// not below the slot count.
    /// </summary>
    internal static unsafe EventStream** EventQueueSlot(EventStreamQueue* queue, uint position)
    {
        EventStream** slot = null;
        EventStream** first = queue->first;
        int count = (int)(queue->last - first);
        if (position < (uint)count)
        {
            // Example: 4 slots, head 3, position 2 → (3 + 2) % 4 = 1, so this returns `first + 1`.
            slot = first + (uint)(queue->head + (int)position) % (uint)count;
        }
        return slot;
    }

    /// <summary>
    /// Tempo counterpart of `EventQueueSlot`, with the same null result for out-of-range positions.
    /// </summary>
    internal static unsafe TempoSpec** TempoQueueSlot(TempoSpecQueue* queue, uint position)
    {
        TempoSpec** slot = null;
        TempoSpec** first = queue->first;
        int count = (int)(queue->last - first);
        if (position < (uint)count)
        {
            slot = first + (uint)(queue->head + (int)position) % (uint)count;
        }
        return slot;
    }

    /// <summary>
    /// Both variants forward to `UninitializedCopyStringRange` with the same arguments, so the move
    /// and copy versions behave identically here.
    /// </summary>
    internal static unsafe std.String* UninitializedMoveStrings(std.String* _First, std.String* _Last, std.String* _Dest, std.StringAllocator* _Al)
    {
        return UninitializedCopyStringRange(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.String* UninitializedCopyStrings(std.String* _First, std.String* _Last, std.String* _Dest, std.StringAllocator* _Al)
    {
        return UninitializedCopyStringRange(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.String* GetNullString(std.String* ignored)
    {
        return null;
    }

    /// <summary>
    /// Builds a string in place at `_Ptr` from `source`: it resets size and reserve, tidies it to
    /// the empty state, then move-assigns. A null `_Ptr` does nothing.
    /// </summary>
    internal static unsafe void MoveConstructString(std.StringAllocator* allocator, std.String* _Ptr, std.String* source)
    {
        std.String* place = _Ptr;
        bool done = false;
        try
        {
            if (_Ptr != null)
            {
                _Ptr->size = 0;
                _Ptr->reserved = 0;
                TidyString(_Ptr, false, 0u);
                MoveAssignString(_Ptr, source);
            }
            done = true;
        }
        finally
        {
            // `done` stays false only if a step throws, and then the slot is handed to `Delete`
            // before the exception propagates.
            if (!done)
            {
                Delete(place, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same in-place move construction as `MoveConstructString`, taking an allocator proxy; the
    /// allocator argument is not used.
    /// </summary>
    internal static unsafe void MoveConstructStringAt(std.StringAllocatorProxy* _Al, std.String* _Ptr, std.String* source)
    {
        std.String* place = _Ptr;
        bool done = false;
        try
        {
            if (_Ptr != null)
            {
                _Ptr->size = 0;
                _Ptr->reserved = 0;
                TidyString(_Ptr, false, 0u);
                MoveAssignString(_Ptr, source);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                Delete(place, _Ptr);
            }
        }
    }

    /// <summary>
    /// A third copy of the same in-place move construction, also with an unused allocator argument.
    /// </summary>
    internal static unsafe void MoveConstructStringInto(std.StringAllocatorProxy* allocator, std.String* _Ptr, std.String* source)
    {
        std.String* place = _Ptr;
        bool done = false;
        try
        {
            if (_Ptr != null)
            {
                _Ptr->size = 0;
                _Ptr->reserved = 0;
                TidyString(_Ptr, false, 0u);
                MoveAssignString(_Ptr, source);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                Delete(place, _Ptr);
            }
        }
    }

    /// <summary>
    /// Binds the player to a `MIDIFile` and starts with an empty buffer (all three pointers null).
    /// `DestroyMIDIFilePlayer` releases that buffer.
    /// </summary>
    internal static unsafe MIDIFilePlayer* ConstructMIDIFilePlayer(MIDIFilePlayer* player, MIDIFile* mf)
    {
        player->midiFile = mf;
        std.ByteVector* buffer = &player->buffer;
        buffer->first = null;
        buffer->last = null;
        buffer->end = null;
        return player;
    }

    internal static unsafe void DestroyMIDIFilePlayer(MIDIFilePlayer* player)
    {
        DestroyByteVector(&player->buffer);
    }

    /// <summary>
    /// Clears the buffer first, so a new load replaces earlier bytes instead of appending to them.
    /// </summary>
    internal static unsafe void PlayerLoadFile(MIDIFilePlayer* player, sbyte* fileName)
    {
        std.ByteVector* buffer = &player->buffer;
        ClearByteVector(buffer);
        ReadMIDIFile(player->midiFile, fileName, buffer);
    }

    /// <summary>
    /// Plays only when a load has left bytes in the buffer. It returns 0 after starting, or shows a
    /// message and returns -50 when the buffer is empty.
    /// </summary>
    internal static unsafe short PlayerPlay(MIDIFilePlayer* player, sbyte* fileName)
    {
        std.ByteVector* buffer = &player->buffer;
        if (buffer->first != buffer->last)
        {
            StartPlaying(player->midiFile, 0, buffer, fileName);
            return 0;
        }
        MainWindow.ShowErrorMessage("No MIDI to play.");
        return -50;
    }

    /// <summary>
    /// Passes the caller's MIDI-thru restore flag to `StopPlaying` with fixed values for the other
    /// arguments.
    /// </summary>
    internal static unsafe void PlayerStop(MIDIFilePlayer* player, bool midiThruRestoreValue)
    {
        StopPlaying(player->midiFile, 0, 0, midiThruRestoreValue, true);
    }

    internal static unsafe bool PlayerIsPlaying(MIDIFilePlayer* player)
    {
        return IsPlaying(player->midiFile);
    }

    /// <summary>
    /// Sets the shared `slotHasChanged` flag for whatever code reads it.
    /// </summary>
    internal static void NotifyMIDISlotChange()
    {
        slotHasChanged = true;
    }

    /// <summary>
    /// Takes ownership of `evp`. It either hands the event to the send queue and returns true, or
    /// frees it and returns false, so callers must not use `evp` afterwards.
    /// </summary>
    internal static unsafe bool NotifyMIDIInputEvent(midiEvent* evp)
    {
        // Events matched by `LocalFilter` on status, channel and first data byte are dropped at
        // once.
        if (LocalFilter(
            evp->status,
            evp->channel,
            evp->data1
        ))
        {
            free(evp);
            return false;
        }
        int canSend;
        // Sending is blocked only in the peer-to-peer-connected state while the IP connection is
        // not OK; every other availability state allows it.
        if (
            gAvailability == Availability.PEER_TO_PEER_CONNECTED &&
            !gIPConnectionOK
        )
        {
            canSend = 0;
        }
        else
        {
            canSend = 1;
        }
        if (canSend != 0 && ImSending)
        {
            // A non-negative `midiTransChannel` overrides the event's channel before logging and
            // queuing, so the log shows the remapped channel.
            if (midiTransChannel >= 0)
            {
                evp->channel =
                    (byte)midiTransChannel;
            }
            // The log holds a clone, not the event itself, because `evp` passes to the send queue.
            if (enableMIDIOutputLog)
            {
                midiEvent* copy = CloneMIDIEvent(evp);
                if (copy != null)
                {
                    copy->pNextEvent = null;
                    // Appends at the tail by walking the whole `midiOutQueue` list from its head.
                    midiEvent* tail =
                        midiOutQueue;
                    if (tail == null)
                    {
                        midiOutQueue = copy;
                    }
                    else
                    {
                        if (tail->pNextEvent != null)
                        {
                            do
                            {
                                tail = tail->pNextEvent;
                            } while (tail->pNextEvent != null);
                        }
                        tail->pNextEvent = copy;
                    }
                }
            }
            InsertInMIDISendQueue(evp);
            return true;
        }
        free(evp);
        return false;
    }

    /// <summary>
    /// Increments `MIDIInterrupts` and shows the key on the keyboard display only when local MIDI
    /// display is enabled; `NotifyPedalDownUp` applies the same gate to pedals.
    /// </summary>
    internal static void NotifyKeyDownUp(bool isKeyDown, int pitch, int velocity)
    {
        if (displayLocalMIDIonKeyboard)
        {
            MIDIInterrupts++;
            HandleKeyDownUp(isKeyDown, true, pitch, velocity);
        }
    }

    internal static void NotifyPedalDownUp(int controller, int value)
    {
        if (displayLocalMIDIonKeyboard)
        {
            MIDIInterrupts++;
            HandlePedalDownUp(controller, value);
        }
    }

    internal static unsafe wxWindowIDRef* ConstructWindowIDRef(wxWindowIDRef* idRef, int id)
    {
        AssignWindowId(idRef, id);
        return idRef;
    }

    /// <summary>
    /// Counts characters up to the NUL terminator; a null pointer counts as length 0.
    /// </summary>
    internal static unsafe uint wxStrlen(sbyte* s)
    {
        uint length;
        if (s != null)
        {
            sbyte* end = s;
            if (*s != 0)
            {
                do
                {
                    end++;
                } while (*end != 0);
            }
            length = (uint)(int)(end - s);
        }
        else
        {
            length = 0u;
        }
        return length;
    }

    /// <summary>
    /// A new buffer record starts with a reference count of 1. It owns its data only when `kind` is
    /// `Owned`; `ConstructCharBufferData` follows the same rule.
    /// </summary>
    internal static unsafe wxPrivate.UntypedBufferData* ConstructUntypedBufferData(wxPrivate.UntypedBufferData* data, void* str, uint len, wxPrivate.UntypedBufferData.Kind kind)
    {
        data->m_str = str;
        data->m_length = len;
        data->m_ref = 1;
        int owned = kind == wxPrivate.UntypedBufferData.Kind.Owned ? 1 : 0;
        data->m_owned = owned != 0;
        return data;
    }

    internal static unsafe char* GetFormatWChar(wxFormatString* format)
    {
        return FormatStringAsWChar(format);
    }

    internal static unsafe wxFormatStringArgument* ConstructFormatStringArgument(wxFormatStringArgument* argument, wxFormatString* s)
    {
        argument->m_str = s;
        return argument;
    }

    internal static unsafe wxFormatString* GetFormatString(wxFormatStringArgument* argument)
    {
        return argument->m_str;
    }

    internal static unsafe wxFormatStringArgument* ConstructFormatStringArgumentFrom(wxFormatStringArgument* argument, wxFormatString* arg)
    {
        argument->m_str = arg;
        return argument;
    }

    internal static unsafe wxDC* GetEraseEventDC(wxEraseEvent* eraseEvent)
    {
        return eraseEvent->m_dc;
    }

    internal static unsafe void SetWindowId(wxWindowBase* window, int winid)
    {
        AssignWindowId(&window->m_windowId, winid);
    }

    internal static unsafe void ClearPanelLastFocus(wxPanel* panel)
    {
        panel->m_lastFocus = null;
    }

    /// <summary>
    /// Fixed answers for static text: it never takes focus, it reports a transparent background,
    /// and its default border is none.
    /// </summary>
    internal static unsafe bool StaticTextAcceptsFocus(wxStaticTextBase* staticText)
    {
        return false;
    }

    internal static unsafe bool StaticTextHasTransparentBackground(wxStaticTextBase* staticText)
    {
        return true;
    }

    internal static unsafe wxBorder StaticTextGetDefaultBorder(wxStaticTextBase* staticText)
    {
        return wxBorder.BORDER_NONE;
    }

    internal static unsafe void StaticTextSetLabel(wxStaticTextBase* staticText, wxString* label)
    {
    }

    internal static unsafe int GetSliderValue(ctrlSlider* slider)
    {
        return slider->value;
    }

    internal static unsafe int GetSliderMinValue(ctrlSlider* slider)
    {
        return slider->minValue;
    }

    internal static unsafe void RecordPlaybackCenterPanelUpdate(RecordPlaybackCenterPanel* panel)
    {
    }

    internal static unsafe void SetPositionSliderValue(RecordPlaybackCenterPanel* panel, int val)
    {
        SetSliderValue(panel->positionSlider, val);
    }

    /// <summary>
    /// Both scoped buffers start pointing at the shared null buffer data from `GetNullBufferData`.
    /// </summary>
    internal static unsafe wxScopedCharBuffer* ConstructCharBuffer(wxScopedCharBuffer* buffer)
    {
        buffer->m_data = GetNullBufferData();
        return buffer;
    }

    internal static unsafe wxScopedWCharBuffer* ConstructWCharBuffer(wxScopedWCharBuffer* buffer)
    {
        buffer->m_data = GetNullBufferData();
        return buffer;
    }

    internal static unsafe uint StringSize(std.String* str)
    {
        return (uint)str->size;
    }

    /// <summary>
    /// Constructs an empty vector by nulling its three pointers; the `Int`, `UInt` and value
    /// constructors below do the same.
    /// </summary>
    internal static unsafe std.BitmapVector* ConstructBitmapVector(std.BitmapVector* vector)
    {
        vector->first = null;
        vector->last = null;
        vector->end = null;
        return vector;
    }

    internal static unsafe void DestroyBitmapVector(std.BitmapVector* vector)
    {
        TidyBitmapVector(vector);
    }

    internal static unsafe wxBitmap* BitmapVectorAt(std.BitmapVector* vector, uint _Pos)
    {
        return vector->first + _Pos;
    }

    internal static unsafe std.IntVector* ConstructIntVector(std.IntVector* vector)
    {
        vector->first = null;
        vector->last = null;
        vector->end = null;
        return vector;
    }

    internal static unsafe void DestroyIntVector(std.IntVector* vector)
    {
        TidyIntVector(vector);
    }

    internal static unsafe int* IntVectorAt(std.IntVector* vector, uint _Pos)
    {
        return vector->first + _Pos;
    }

    internal static unsafe std.UIntVector* ConstructUIntVector(std.UIntVector* vector)
    {
        vector->first = null;
        vector->last = null;
        vector->end = null;
        return vector;
    }

    internal static unsafe void DestroyUIntVector(std.UIntVector* vector)
    {
        TidyUIntVector(vector);
    }

    internal static unsafe uint UIntVectorSize(std.UIntVector* vector)
    {
        return (uint)(vector->last - vector->first);
    }

    internal static unsafe uint* UIntVectorAt(std.UIntVector* vector, uint _Pos)
    {
        return vector->first + _Pos;
    }

    internal static unsafe uint BitmapVectorSize(std.BitmapVector* vector)
    {
        return (uint)(vector->last - vector->first);
    }

    internal static unsafe std.BitmapAllocatorArg* PassBitmapAllocatorArg(std.BitmapAllocatorArg* allocatorArg)
    {
        return allocatorArg;
    }

    internal static unsafe std.BitmapVectorValue* ConstructBitmapVectorValue(std.BitmapVectorValue* value, std.BitmapAllocatorArg* allocatorArg)
    {
        value->first = null;
        value->last = null;
        value->end = null;
        return value;
    }

    internal static unsafe std.BitmapAllocator* BitmapVectorValueAllocator(std.BitmapVectorValue* value, std.BitmapAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe uint IntVectorSize(std.IntVector* vector)
    {
        return (uint)(vector->last - vector->first);
    }

    /// <summary>
    /// Moves `last` back by `_Count` without any per-element cleanup; `_Count` must not exceed the
    /// current size.
    /// </summary>
    internal static unsafe void IntVectorDropBack(std.IntVector* vector, uint _Count)
    {
        vector->last = vector->last - _Count;
    }

    /// <summary>
    /// Releases the storage only if some was allocated, then resets all three pointers, so calling
    /// this again is a no-op.
    /// </summary>
    internal static unsafe void TidyIntVector(std.IntVector* vector)
    {
        if (vector->first != null)
        {
            OrphanAll((std._Container_base0*)vector);
            Delete(vector->first);
            vector->first = null;
            vector->last = null;
            vector->end = null;
        }
    }

    internal static unsafe std.IntAllocatorArg* PassIntAllocatorArg(std.IntAllocatorArg* allocatorArg)
    {
        return allocatorArg;
    }

    internal static unsafe std.IntVectorValue* ConstructIntVectorValue(std.IntVectorValue* value, std.IntAllocatorArg* allocatorArg)
    {
        value->first = null;
        value->last = null;
        value->end = null;
        return value;
    }

    internal static unsafe std.IntAllocator* IntVectorValueAllocator(std.IntVectorValue* value, std.IntAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe void UIntVectorDropBack(std.UIntVector* vector, uint _Count)
    {
        vector->last = vector->last - _Count;
    }

    internal static unsafe void TidyUIntVector(std.UIntVector* vector)
    {
        if (vector->first != null)
        {
            OrphanAll((std._Container_base0*)vector);
            Delete(vector->first);
            vector->first = null;
            vector->last = null;
            vector->end = null;
        }
    }

    internal static unsafe std.UIntAllocatorArg* PassUIntAllocatorArg(std.UIntAllocatorArg* allocatorArg)
    {
        return allocatorArg;
    }

    internal static unsafe std.UIntVectorValue* ConstructUIntVectorValue(std.UIntVectorValue* value, std.UIntAllocatorArg* allocatorArg)
    {
        value->first = null;
        value->last = null;
        value->end = null;
        return value;
    }

    internal static unsafe std.UIntAllocator* UIntVectorValueAllocator(std.UIntVectorValue* value, std.UIntAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe wxScopedCharBuffer.Data* ConstructCharBufferData(wxScopedCharBuffer.Data* data, sbyte* str, uint len, wxPrivate.UntypedBufferData.Kind kind)
    {
        data->m_str = str;
        data->m_length = len;
        data->m_ref = 1;
        int owned = kind == wxPrivate.UntypedBufferData.Kind.Owned ? 1 : 0;
        data->m_owned = owned != 0;
        return data;
    }

    internal static unsafe uint BitmapVectorUnusedCapacity(std.BitmapVector* vector)
    {
        return (uint)(vector->end - vector->last);
    }

    /// <summary>
    /// Fixed element limit; `BitmapVectorGrowTo` caps its 1.5× growth at this value.
    /// </summary>
    internal static unsafe uint BitmapVectorMaxSize(std.BitmapVector* vector)
    {
        return 536870911u;
    }

    /// <summary>
    /// Same growth rule as `StringVectorGrowTo`, using the bitmap limit. For example, capacity 4
    /// gives 6, or `_Count` if that is larger.
    /// </summary>
    internal static unsafe uint BitmapVectorGrowTo(std.BitmapVector* vector, uint _Count)
    {
        uint capacity = (uint)(vector->end - vector->first);
        uint half = capacity >> 1;
        uint grown;
        if (536870911u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        uint result;
        if (grown >= _Count)
        {
            result = grown;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    internal static unsafe std.BitmapAllocator* PassBitmapAllocator(std.BitmapAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Releases the block through `Delete`; the element count is not used.
    /// </summary>
    internal static unsafe void DeallocateBitmaps(std.BitmapAllocator* allocator, wxBitmap* _Ptr, uint _Count)
    {
        Delete(_Ptr);
    }

    internal static unsafe std.VectorStateA* ConstructVectorStateA(std.VectorStateA* state)
    {
        state->first = null;
        state->last = null;
        state->end = null;
        return state;
    }

    internal static unsafe uint IntVectorUnusedCapacity(std.IntVector* vector)
    {
        return (uint)(vector->end - vector->last);
    }

    /// <summary>
    /// Fixed element limit that `IntVectorGrowTo` uses as its cap.
    /// </summary>
    internal static unsafe uint IntVectorMaxSize(std.IntVector* vector)
    {
        return 1073741823u;
    }

    internal static unsafe void IntVectorOrphanRange(std.IntVector* vector, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Grows capacity by half, so 8 becomes 12. When that would pass the limit, it returns `_Count`
    /// instead.
    /// </summary>
    internal static unsafe uint IntVectorGrowTo(std.IntVector* vector, uint _Count)
    {
        uint capacity = (uint)(vector->end - vector->first);
        uint half = capacity >> 1;
        uint grown;
        if (1073741823u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        uint result;
        if (grown >= _Count)
        {
            result = grown;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    internal static unsafe std.IntAllocator* PassIntAllocator(std.IntAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe void DeallocateInts(std.IntAllocator* allocator, int* _Ptr, uint _Count)
    {
        Delete(_Ptr);
    }

    internal static unsafe std.VectorStateB* ConstructVectorStateB(std.VectorStateB* state)
    {
        state->first = null;
        state->last = null;
        state->end = null;
        return state;
    }
}
