/*
 * Low-level helpers for MIDI file handling that work on raw memory: primitives for pointer vectors
 * and string iterators, plus accessors that read and write fields of MIDIFile, EventStream and
 * EventSpec blocks at fixed byte offsets. The observer, event-stream and tempo-spec vectors share
 * one layout of three pointers: the start of storage, one past the last element, and one past the
 * end of storage. Their Size, Capacity, UnusedCapacity, GrowTo, PopBack and Tidy helpers all
 * compute from those three fields. GrowTo, Allocate, MoveToUninitialized and Deallocate each cover
 * one step of reallocating such an array. The MIDIFile accessors reach stream 0 through GetStream,
 * so the playing checks, tempo, pitch and volume all act on that one stream. The recording,
 * cueing, seeking and suspended flags are stored in the MIDIFile block itself.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Equals 2^30 - 1. Every MaxSize and TraitsMaxSize overload returns it, GrowTo measures growth
	/// against it, and each Allocate rejects a count above it before multiplying by the element
	/// size.
	/// </summary>
	private const uint MaxElementCount = 1073741823u;

	/// <summary>
	/// Byte offsets into a MIDIFile block. The code reads the bytes at 616, 624, 625 and 626 as
	/// one-byte flags and the values at 620 and 940 as ints. The event-stream list starts at 28,
	/// and TimerLoop structures start at 628, 704 and 856.
	/// </summary>
	private const int StreamListOffset = 28;
	private const int RecordingOffset = 616;
	private const int RecordStartTimeOffset = 620;
	private const int CueingOffset = 624;
	private const int SeekingOffset = 625;
	private const int SuspendedOffset = 626;
	private const int FirstTimerLoopOffset = 628;
	private const int SecondTimerLoopOffset = 704;
	private const int ThirdTimerLoopOffset = 856;
	private const int PlaybackModeOffset = 940;

	/// <summary>
	/// Byte offsets into an EventStream: ints at 24, 40, 44, 48 and 52, an EventSpec pointer at 32,
	/// a one-byte flag at 56, and a _LARGE_INTEGER clock at 64 that xplRightNow fills.
	/// </summary>
	private const int StreamHandleOffset = 24;
	private const int StreamEventListOffset = 32;
	private const int StreamActiveOffset = 56;
	private const int StreamVolumeOffset = 40;
	private const int StreamTempoPercentOffset = 44;
	private const int StreamTempoOffset = 48;
	private const int StreamPitchOffset = 52;
	private const int StreamClockOffset = 64;

	/// <summary>
	/// Int offsets into an EventSpec. The pointer at offset 0 of each EventSpec links to the next
	/// node, which is how SetTempoPercent walks the list.
	/// </summary>
	private const int EventTimeOffset = 8;
	private const int EventScaledTimeOffset = 12;

	// (STRING) iterators
	internal static unsafe sbyte* GetPointer(std.StringIterator* iterator)
	{
		// A string iterator holds only a raw char pointer as its first field, so reading it back
		// takes a single dereference.
		return *(sbyte**)iterator;
	}

	internal static unsafe sbyte* GetPointer(std.StringConstIterator* iterator)
	{
		return *(sbyte**)iterator;
	}

	// (OBSERVERS) vector of MIDIFileObserver pointers
	internal static unsafe uint UnusedCapacity(std.ObserverVector* vector)
	{
		// Field [0] is the start of storage, [1] is one past the last element and [2] is one past
		// the end of storage. Unused capacity is the gap from [1] to [2].
		MIDIFileObserver*** fields = (MIDIFileObserver***)vector;
		return (uint)(fields[2] - fields[1]);
	}

	internal static unsafe uint Size(std.ObserverVector* vector)
	{
		MIDIFileObserver*** fields = (MIDIFileObserver***)vector;
		// Pointer subtraction already divides by the element size, so three stored pointers give a
		// size of 3.
		return (uint)(fields[1] - fields[0]);
	}

	internal static unsafe uint MaxSize(std.ObserverVector* vector)
	{
		return MaxElementCount;
	}

	internal static unsafe void OrphanRange(std.ObserverVector* vector, MIDIFileObserver** first, MIDIFileObserver** last)
	{
	}

	internal static unsafe uint GrowTo(std.ObserverVector* vector, uint count)
	{
		MIDIFileObserver*** fields = (MIDIFileObserver***)vector;
		// Total capacity in elements, measured from [0] to [2], whether or not the slots are used.
		uint capacity = (uint)(fields[2] - fields[0]);
		uint half = capacity >> 1;
		// Proposes growth by half: a capacity of 10 gives half 5 and a proposal of 15. If adding
		// half would pass MaxElementCount, the proposal becomes 0 so that the requested count wins
		// on the next line.
		uint grown = (MaxElementCount - half < capacity) ? 0u : half + capacity;
		// Returns the larger of the proposal and the request. Capacity 10 with count 20 returns
		// 20, and capacity 0 gives a proposal of 0, so count is returned unchanged.
		return (grown >= count) ? grown : count;
	}

	internal static unsafe std.ObserverAllocator* Initialize(std.ObserverAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe void Deallocate(std.ObserverAllocator* allocator, MIDIFileObserver** pointer, uint count)
	{
		// delete takes only the pointer, so count plays no part in freeing the array.
		delete((void*)pointer);
	}

	internal static unsafe std.ObserverVectorValue* Initialize(std.ObserverVectorValue* value)
	{
		// Clearing all three pointers makes Size, UnusedCapacity and Capacity report 0 on a new
		// vector.
		void** fields = (void**)value;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return value;
	}

	/// <summary>
	/// Stores the raw pointer as the iterator's only field. The container argument is accepted but
	/// not recorded anywhere.
	/// </summary>
	internal static unsafe std.ObserverVectorIterator* Initialize(std.ObserverVectorIterator* iterator, MIDIFileObserver** pointer, std._Container_base0* vector)
	{
		*(MIDIFileObserver***)iterator = pointer;
		return iterator;
	}

	/// <summary>
	/// Same shape as the observer iterator: only the char pointer is kept, and the text argument is
	/// not stored.
	/// </summary>
	internal static unsafe std.StringIterator* Initialize(std.StringIterator* iterator, sbyte* pointer, std._Container_base0* text)
	{
		*(sbyte**)iterator = pointer;
		return iterator;
	}

	internal static unsafe std.StringConstIterator* Initialize(std.StringConstIterator* iterator, sbyte* pointer, std._Container_base0* text)
	{
		*(sbyte**)iterator = pointer;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.StringConstIterator* left, std.StringConstIterator* right)
	{
		// Two iterators are equal exactly when their raw char pointers match. Their containers are
		// not compared.
		return *(sbyte**)left == *(sbyte**)right;
	}

	internal static unsafe uint Capacity(std.ObserverVector* vector)
	{
		MIDIFileObserver*** fields = (MIDIFileObserver***)vector;
		// Counts every slot from [0] to [2], used or not, unlike Size, which stops at [1].
		return (uint)(fields[2] - fields[0]);
	}

	internal static unsafe void Deallocate(std.WrappedObserverAllocator* allocator, MIDIFileObserver** pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MIDIFileObserver** Allocate(std.ObserverAllocator* allocator, uint count)
	{
		void* memory = null;
		// A count of 0 skips @new and returns null, so an empty request never allocates.
		if (count != 0u)
		{
			// The range check runs before the multiplication, and the assignment inside the
			// condition keeps @new's result. Either a too-large count or a null result from @new
			// goes to ThrowBadAlloc.
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(MIDIFileObserver*))) == null)
			{
				ThrowBadAlloc();
				// Reached only if ThrowBadAlloc returns; the caller then gets null.
				return null;
			}
		}
		return (MIDIFileObserver**)memory;
	}

	internal static unsafe uint MaxSize(std.ObserverAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe void CheckCompatible(std.StringConstIterator* left, std.StringConstIterator* right)
	{
	}

	internal static unsafe MIDIFileObserver** Allocate(std.WrappedObserverAllocator* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(MIDIFileObserver*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (MIDIFileObserver**)memory;
	}

	internal static unsafe uint TraitsMaxSize(std.WrappedObserverAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe uint MaxSize(std.WrappedObserverAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe int Difference(std.StringConstIterator* left, std.StringConstIterator* right)
	{
		// Gives the distance in chars from right to left. Because sbyte is one byte, this is also
		// the byte distance, truncated to int.
		return (int)(*(sbyte**)left - *(sbyte**)right);
	}

	internal static unsafe MIDIFileObserver** ForwardValue(MIDIFileObserver** value)
	{
		// Returns its argument unchanged, so a forwarded value is the same pointer the caller
		// passed in.
		return value;
	}

	internal static unsafe void ConstructMoved(std.ObserverAllocator* allocator, MIDIFileObserver** target, MIDIFileObserver** value)
	{
		// Tracks whether the copy finished. If reading *value or writing *target throws, the
		// finally block runs the two-argument delete on target before the exception leaves.
		bool constructed = false;
		try
		{
			// A null target skips the store but still counts as constructed, so the finally block
			// frees nothing.
			if (target != null)
				*target = *value;
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete((void*)target, (void*)target);
		}
	}

	internal static unsafe void Construct(std.ObserverAllocator* allocator, MIDIFileObserver** target, MIDIFileObserver** value)
	{
		// Copies the pointer value itself, so the new slot and the source refer to the same
		// observer.
		if (target != null)
			*target = *value;
	}

	internal static unsafe void DestroyRange(MIDIFileObserver** first, MIDIFileObserver** last, std.ObserverAllocator* allocator)
	{
	}

	internal static unsafe MIDIFileObserver** MoveToUninitialized(std.ObserverVector* vector, MIDIFileObserver** first, MIDIFileObserver** last, MIDIFileObserver** target)
	{
		// Copies the whole range as bytes with memmove, which allows the source and target to
		// overlap. For three elements it copies 3 * sizeof(MIDIFileObserver*) bytes.
		uint byteCount = (uint)((last - first) * sizeof(MIDIFileObserver*));
		// memmove returns target, so adding byteCount yields one past the last copied element:
		// target + 3 in the same example.
		return (MIDIFileObserver**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe MIDIFileObserver** Allocate(uint count, MIDIFileObserver** typeHint)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(MIDIFileObserver*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (MIDIFileObserver**)memory;
	}

	// (STREAMS) destruction
	internal static unsafe void* DeletingDestructor(EventStream* stream, uint flags)
	{
		// The cast treats the start of the stream as a CharString, which TidyString releases with
		// true and 0 before any memory is freed.
		TidyString((std.CharString*)stream, true, 0u);
		// Bit 1 of flags decides whether the block itself is freed. With flags 0, only the
		// embedded string is tidied and the stream's memory is kept.
		if ((flags & 1u) != 0u)
			delete((void*)stream);
		return (void*)stream;
	}

	internal static unsafe void* DeletingDestructor(TempoSpec* tempo, uint flags)
	{
		// The tempo spec's contents are torn down before bit 1 of flags decides whether its memory
		// is freed.
		DestroyTempoSpec(tempo);
		if ((flags & 1u) != 0u)
			delete((void*)tempo);
		return (void*)tempo;
	}

	internal static unsafe void DestroyEventStream(EventStream* stream)
	{
		// Tidies the same embedded string as DeletingDestructor but never frees the stream block
		// itself.
		TidyString((std.CharString*)stream, true, 0u);
	}

	// (STREAMS) vector of EventStream pointers
	internal static unsafe std.EventStreamVector* Initialize(std.EventStreamVector* vector)
	{
		void** fields = (void**)vector;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return vector;
	}

	internal static unsafe void Destroy(std.EventStreamVector* vector)
	{
		// Destroying the vector releases only its pointer array through Tidy; the EventStream
		// objects it points to are not deleted here.
		Tidy(vector);
	}

	internal static unsafe uint Size(std.EventStreamVector* vector)
	{
		EventStream*** fields = (EventStream***)vector;
		return (uint)(fields[1] - fields[0]);
	}

	internal static unsafe EventStream** At(std.EventStreamVector* vector, uint position)
	{
		// Has no bounds check: position must be below Size, or the returned slot lies past the
		// stored elements.
		return ((EventStream***)vector)[0] + position;
	}

	// (TEMPO) vector of TempoSpec pointers
	internal static unsafe std.TempoSpecVector* Initialize(std.TempoSpecVector* vector)
	{
		void** fields = (void**)vector;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return vector;
	}

	internal static unsafe void Destroy(std.TempoSpecVector* vector)
	{
		Tidy(vector);
	}

	internal static unsafe uint Size(std.TempoSpecVector* vector)
	{
		TempoSpec*** fields = (TempoSpec***)vector;
		return (uint)(fields[1] - fields[0]);
	}

	internal static unsafe TempoSpec** At(std.TempoSpecVector* vector, uint position)
	{
		return ((TempoSpec***)vector)[0] + position;
	}

	internal static unsafe void Tidy(std.EventStreamVector* vector)
	{
		EventStream*** fields = (EventStream***)vector;
		// Storage that is already null is left alone, so calling Tidy more than once does no harm.
		if (fields[0] != null)
		{
			OrphanAll((std._Container_base0*)vector);
			delete((void*)fields[0]);
			// Resetting all three fields returns the vector to the state Initialize produces, so
			// Size and Capacity read 0 afterwards.
			fields[0] = null;
			fields[1] = null;
			fields[2] = null;
		}
	}

	internal static unsafe std.EventStreamAllocator* Initialize(std.EventStreamAllocator* allocator)
	{
		// Allocators carry no state; initialization just hands the same pointer back.
		return allocator;
	}

	internal static unsafe std.EventStreamVectorValue* Initialize(std.EventStreamVectorValue* value, std.EventStreamAllocator* allocator)
	{
		// The allocator argument is not stored; only the three pointers are cleared.
		void** fields = (void**)value;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return value;
	}

	internal static unsafe void Tidy(std.TempoSpecVector* vector)
	{
		TempoSpec*** fields = (TempoSpec***)vector;
		if (fields[0] != null)
		{
			// Same steps as the EventStream Tidy: only the array of TempoSpec pointers is freed,
			// and the specs it points to are left untouched.
			OrphanAll((std._Container_base0*)vector);
			delete((void*)fields[0]);
			fields[0] = null;
			fields[1] = null;
			fields[2] = null;
		}
	}

	internal static unsafe std.TempoSpecAllocator* Initialize(std.TempoSpecAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe std.TempoSpecVectorValue* Initialize(std.TempoSpecVectorValue* value, std.TempoSpecAllocator* allocator)
	{
		void** fields = (void**)value;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return value;
	}

	internal static unsafe void OrphanRange(std.EventStreamVector* vector, EventStream** first, EventStream** last)
	{
	}

	internal static unsafe std.WrappedEventStreamAllocator* GetAllocator(std.EventStreamVectorValue* value, std.WrappedEventStreamAllocator* result)
	{
		// Returns the caller's result slot untouched; nothing is read from value.
		return result;
	}

	internal static unsafe void Deallocate(std.WrappedEventStreamAllocator* allocator, EventStream** pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe std.EventStreamVectorStorage* Initialize(std.EventStreamVectorStorage* storage)
	{
		void** fields = (void**)storage;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return storage;
	}

	internal static unsafe void OrphanRange(std.TempoSpecVector* vector, TempoSpec** first, TempoSpec** last)
	{
	}

	internal static unsafe std.WrappedTempoSpecAllocator* GetAllocator(std.TempoSpecVectorValue* value, std.WrappedTempoSpecAllocator* result)
	{
		return result;
	}

	internal static unsafe void Deallocate(std.WrappedTempoSpecAllocator* allocator, TempoSpec** pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe std.TempoSpecVectorStorage* Initialize(std.TempoSpecVectorStorage* storage)
	{
		void** fields = (void**)storage;
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
		return storage;
	}

	internal static unsafe void Deallocate(std.EventStreamAllocator* allocator, EventStream** pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe std.WrappedEventStreamAllocator* Initialize(std.WrappedEventStreamAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe void Deallocate(std.TempoSpecAllocator* allocator, TempoSpec** pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe std.WrappedTempoSpecAllocator* Initialize(std.WrappedTempoSpecAllocator* allocator)
	{
		return allocator;
	}

	// (OBSERVERS) search and construction helpers
	internal static unsafe MIDIFileObserver** Find(MIDIFileObserver** first, MIDIFileObserver** last, MIDIFileObserver** value)
	{
		MIDIFileObserver** current = first;
		// An empty range returns first, which already equals last.
		if (first != last)
		{
			// The value to match is read once, and the loop compares stored pointers by identity
			// rather than comparing the observers.
			MIDIFileObserver* wanted = *value;
			// Each element is compared before the end check. This is sound because the range is
			// non-empty on entry, and the loop stops at the first match or at last.
			while (*current != wanted)
			{
				current++;
				if (current == last)
					break;
			}
		}
		// Returns the first matching slot, or last when nothing matches. With A, B, C stored and B
		// wanted, it returns first + 1.
		return current;
	}

	/// <summary>
	/// Overwrites the iterator's raw pointer with pointer and returns the same iterator.
	/// </summary>
	internal static unsafe std.ObserverIterator* Rechecked(std.ObserverIterator* iterator, MIDIFileObserver** pointer)
	{
		*(MIDIFileObserver***)iterator = pointer;
		return iterator;
	}

	internal static unsafe MIDIFileObserver** ForwardArgument(MIDIFileObserver** argument)
	{
		return argument;
	}

	internal static unsafe void ConstructForwarded(std.WrappedObserverAllocator* allocator, MIDIFileObserver** target, MIDIFileObserver** value)
	{
		bool constructed = false;
		try
		{
			if (target != null)
				*target = *value;
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete((void*)target, (void*)target);
		}
	}

	internal static unsafe MIDIFileObserver** MoveArgument(MIDIFileObserver** argument)
	{
		return argument;
	}

	internal static unsafe void ConstructFromArgument(std.WrappedObserverAllocator* allocator, MIDIFileObserver** target, MIDIFileObserver** value)
	{
		if (target != null)
			*target = *value;
	}

	internal static unsafe std._Scalar_ptr_iterator_tag GetIteratorCategory(MIDIFileObserver** first, MIDIFileObserver** last)
	{
		// The tag holds no data; only its type matters to the overloads that take a
		// _Scalar_ptr_iterator_tag.
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal static unsafe void DestroyRange(MIDIFileObserver** first, MIDIFileObserver** last, std.ObserverAllocator* allocator, std._Scalar_ptr_iterator_tag category)
	{
	}

	internal static unsafe MIDIFileObserver** UninitializedMove(MIDIFileObserver** first, MIDIFileObserver** last, MIDIFileObserver** target, std.ObserverAllocator* allocator)
	{
		uint byteCount = (uint)((last - first) * sizeof(MIDIFileObserver*));
		return (MIDIFileObserver**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	/// <summary>
	/// The elements are plain pointers, so this does no per-element work, and the objects they
	/// point to stay allocated.
	/// </summary>
	internal static unsafe void DestroyRange(EventStream** first, EventStream** last, std.WrappedEventStreamAllocator* allocator)
	{
	}

	internal static unsafe void DestroyRange(TempoSpec** first, TempoSpec** last, std.WrappedTempoSpecAllocator* allocator)
	{
	}

	internal static unsafe void Construct(std.WrappedObserverAllocator* allocator, MIDIFileObserver** target, MIDIFileObserver** value)
	{
		if (target != null)
			*target = *value;
	}

	internal static unsafe std.ObserverIterator* Initialize(std.ObserverIterator* iterator, MIDIFileObserver** pointer)
	{
		*(MIDIFileObserver***)iterator = pointer;
		return iterator;
	}

	internal static unsafe MIDIFileObserver** GetPointer(std.ObserverIterator* iterator)
	{
		return *(MIDIFileObserver***)iterator;
	}

	internal static unsafe void PopBack(std.EventStreamVector* vector, uint count)
	{
		EventStream*** fields = (EventStream***)vector;
		// Only the end pointer moves: popping 2 from a vector of 5 leaves Size 3 and Capacity
		// unchanged. count must not exceed Size, since nothing here checks it.
		fields[1] = fields[1] - count;
	}

	internal static unsafe void PopBack(std.TempoSpecVector* vector, uint count)
	{
		TempoSpec*** fields = (TempoSpec***)vector;
		fields[1] = fields[1] - count;
	}

	internal static unsafe uint UnusedCapacity(std.EventStreamVector* vector)
	{
		EventStream*** fields = (EventStream***)vector;
		return (uint)(fields[2] - fields[1]);
	}

	internal static unsafe uint MaxSize(std.EventStreamVector* vector)
	{
		return MaxElementCount;
	}

	internal static unsafe uint GrowTo(std.EventStreamVector* vector, uint count)
	{
		EventStream*** fields = (EventStream***)vector;
		uint capacity = (uint)(fields[2] - fields[0]);
		uint half = capacity >> 1;
		// Uses the same rule as the observer GrowTo: 1.5 times the current capacity, unless that
		// would pass MaxElementCount or the requested count is larger.
		uint grown = (MaxElementCount - half < capacity) ? 0u : half + capacity;
		return (grown >= count) ? grown : count;
	}

	internal static unsafe uint UnusedCapacity(std.TempoSpecVector* vector)
	{
		TempoSpec*** fields = (TempoSpec***)vector;
		return (uint)(fields[2] - fields[1]);
	}

	internal static unsafe uint MaxSize(std.TempoSpecVector* vector)
	{
		return MaxElementCount;
	}

	internal static unsafe uint GrowTo(std.TempoSpecVector* vector, uint count)
	{
		TempoSpec*** fields = (TempoSpec***)vector;
		uint capacity = (uint)(fields[2] - fields[0]);
		uint half = capacity >> 1;
		uint grown = (MaxElementCount - half < capacity) ? 0u : half + capacity;
		return (grown >= count) ? grown : count;
	}

	internal static unsafe uint Capacity(std.EventStreamVector* vector)
	{
		EventStream*** fields = (EventStream***)vector;
		return (uint)(fields[2] - fields[0]);
	}

	internal static unsafe EventStream** Allocate(std.WrappedEventStreamAllocator* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			// Applies the same zero, limit and null checks as the observer Allocate, with sizes
			// based on EventStream*.
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(EventStream*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (EventStream**)memory;
	}

	internal static unsafe uint MaxSize(std.WrappedEventStreamAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe uint Capacity(std.TempoSpecVector* vector)
	{
		TempoSpec*** fields = (TempoSpec***)vector;
		return (uint)(fields[2] - fields[0]);
	}

	internal static unsafe TempoSpec** Allocate(std.WrappedTempoSpecAllocator* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(TempoSpec*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (TempoSpec**)memory;
	}

	internal static unsafe uint MaxSize(std.WrappedTempoSpecAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe EventStream** Allocate(std.EventStreamAllocator* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(EventStream*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (EventStream**)memory;
	}

	internal static unsafe uint TraitsMaxSize(std.EventStreamAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe TempoSpec** Allocate(std.TempoSpecAllocator* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			// Applies the same checks for TempoSpec*: a zero count returns null, and an oversized
			// count or failed @new reaches ThrowBadAlloc.
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(TempoSpec*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (TempoSpec**)memory;
	}

	internal static unsafe uint TraitsMaxSize(std.TempoSpecAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe uint MaxSize(std.EventStreamAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe uint MaxSize(std.TempoSpecAllocator* allocator)
	{
		return MaxElementCount;
	}

	internal static unsafe MIDIFileObserver** Find(MIDIFileObserver** first, MIDIFileObserver** last, MIDIFileObserver** value, std.FindTag tag)
	{
		// Uses the same linear search as the three-argument Find, but advances first itself. It
		// returns the first match, or last when there is none or the range is empty.
		if (first != last)
		{
			MIDIFileObserver* wanted = *value;
			while (*first != wanted)
			{
				first++;
				if (first == last)
					break;
			}
		}
		return first;
	}

	internal static unsafe void ConstructMoved(std.WrappedObserverAllocator* allocator, MIDIFileObserver** target, MIDIFileObserver** value)
	{
		bool constructed = false;
		try
		{
			if (target != null)
				*target = *value;
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete((void*)target, (void*)target);
		}
	}

	internal static unsafe MIDIFileObserver** UnwrapSource(MIDIFileObserver** source)
	{
		return source;
	}

	internal static unsafe MIDIFileObserver** UninitializedMoveChecked(MIDIFileObserver** first, MIDIFileObserver** last, MIDIFileObserver** target, std.ObserverAllocator* allocator)
	{
		uint byteCount = (uint)((last - first) * sizeof(MIDIFileObserver*));
		return (MIDIFileObserver**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	/// <summary>
	/// Stores source through target and returns target, so the caller's pointer variable now holds
	/// source.
	/// </summary>
	internal static unsafe MIDIFileObserver*** Rechecked(MIDIFileObserver*** target, MIDIFileObserver** source)
	{
		*target = source;
		return target;
	}

	internal static unsafe std._Scalar_ptr_iterator_tag GetIteratorCategory(EventStream** first, EventStream** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal static unsafe void DestroyRange(EventStream** first, EventStream** last, std.WrappedEventStreamAllocator* allocator, std._Scalar_ptr_iterator_tag category)
	{
	}

	internal static unsafe std._Scalar_ptr_iterator_tag GetIteratorCategory(TempoSpec** first, TempoSpec** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal static unsafe void DestroyRange(TempoSpec** first, TempoSpec** last, std.WrappedTempoSpecAllocator* allocator, std._Scalar_ptr_iterator_tag category)
	{
	}

	internal static unsafe EventStream** MoveToUninitialized(std.EventStreamVector* vector, EventStream** first, EventStream** last, EventStream** target)
	{
		// The byte count comes from element distance times pointer size; the return value points
		// just past the last slot moved into target.
		uint byteCount = (uint)((last - first) * sizeof(EventStream*));
		return (EventStream**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe TempoSpec** MoveToUninitialized(std.TempoSpecVector* vector, TempoSpec** first, TempoSpec** last, TempoSpec** target)
	{
		uint byteCount = (uint)((last - first) * sizeof(TempoSpec*));
		return (TempoSpec**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe EventStream** Allocate(uint count, EventStream** typeHint)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(EventStream*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (EventStream**)memory;
	}

	internal static unsafe TempoSpec** Allocate(uint count, TempoSpec** typeHint)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (count > MaxElementCount || (memory = @new(count * (uint)sizeof(TempoSpec*))) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (TempoSpec**)memory;
	}

	internal static unsafe MIDIFileObserver** NullValuePointer(MIDIFileObserver** typeHint)
	{
		// Returns a typed null; the typeHint argument only picks this overload.
		return null;
	}

	internal static unsafe MIDIFileObserver** UninitializedMove(MIDIFileObserver** first, MIDIFileObserver** last, MIDIFileObserver** target, std.ObserverAllocator* allocator, MIDIFileObserver** typeHint, std._Scalar_ptr_iterator_tag category)
	{
		uint byteCount = (uint)((last - first) * sizeof(MIDIFileObserver*));
		return (MIDIFileObserver**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe EventStream** NullValuePointer(EventStream** typeHint)
	{
		return null;
	}

	internal static unsafe TempoSpec** NullValuePointer(TempoSpec** typeHint)
	{
		return null;
	}

	internal static unsafe EventStream** UninitializedMove(EventStream** first, EventStream** last, EventStream** target, std.WrappedEventStreamAllocator* allocator)
	{
		uint byteCount = (uint)((last - first) * sizeof(EventStream*));
		return (EventStream**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe TempoSpec** UninitializedMove(TempoSpec** first, TempoSpec** last, TempoSpec** target, std.WrappedTempoSpecAllocator* allocator)
	{
		uint byteCount = (uint)((last - first) * sizeof(TempoSpec*));
		return (TempoSpec**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe EventStream** FillN(EventStream** target, uint count, EventStream** value)
	{
		// Writes the same pointer into count consecutive slots, so every slot shares one object
		// rather than copies of it. Count 3 fills target[0] to target[2] and returns target + 3,
		// while count 0 returns target unchanged.
		for (; count > 0u; count--, target++)
			*target = *value;
		return target;
	}

	internal static unsafe TempoSpec** FillN(TempoSpec** target, uint count, TempoSpec** value)
	{
		for (; count > 0u; count--, target++)
			*target = *value;
		return target;
	}

	internal static unsafe EventStream** UnwrapSource(EventStream** source)
	{
		return source;
	}

	internal static unsafe EventStream** UninitializedMoveChecked(EventStream** first, EventStream** last, EventStream** target, std.WrappedEventStreamAllocator* allocator)
	{
		uint byteCount = (uint)((last - first) * sizeof(EventStream*));
		return (EventStream**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe EventStream*** Rechecked(EventStream*** target, EventStream** source)
	{
		*target = source;
		return target;
	}

	internal static unsafe TempoSpec** UnwrapSource(TempoSpec** source)
	{
		return source;
	}

	internal static unsafe TempoSpec** UninitializedMoveChecked(TempoSpec** first, TempoSpec** last, TempoSpec** target, std.WrappedTempoSpecAllocator* allocator)
	{
		uint byteCount = (uint)((last - first) * sizeof(TempoSpec*));
		return (TempoSpec**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe TempoSpec*** Rechecked(TempoSpec*** target, TempoSpec** source)
	{
		*target = source;
		return target;
	}

	internal static unsafe EventStream** UninitializedMove(EventStream** first, EventStream** last, EventStream** target, std.WrappedEventStreamAllocator* allocator, EventStream** typeHint, std._Scalar_ptr_iterator_tag category)
	{
		uint byteCount = (uint)((last - first) * sizeof(EventStream*));
		return (EventStream**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	internal static unsafe TempoSpec** UninitializedMove(TempoSpec** first, TempoSpec** last, TempoSpec** target, std.WrappedTempoSpecAllocator* allocator, TempoSpec** typeHint, std._Scalar_ptr_iterator_tag category)
	{
		uint byteCount = (uint)((last - first) * sizeof(TempoSpec*));
		return (TempoSpec**)((byte*)memmove((void*)target, (void*)first, byteCount) + byteCount);
	}

	// (TIME) runtime clock helpers
	internal static unsafe int CTime(sbyte* buffer, uint sizeInBytes, long* time)
	{
		// Forwards to the CRT _ctime64_s, which writes a text form of *time into buffer, limited
		// to sizeInBytes, and returns its error code.
		return _ctime64_s(buffer, sizeInBytes, time);
	}

	internal static unsafe long Time(long* time)
	{
		// Forwards to _time64, which returns the current calendar time and also stores it through
		// time when time is not null.
		return _time64(time);
	}

	// (MIDI FILE) timer loops
	internal static unsafe void HandleFirstTimerLoop(MIDIFile* midiFile)
	{
		// Each of the three handlers passes the address of its own embedded TimerLoop (at 628, 704
		// or 856) to the shared HandleTimerLoop.
		HandleTimerLoop((TimerLoop*)((byte*)midiFile + FirstTimerLoopOffset));
	}

	internal static unsafe void HandleSecondTimerLoop(MIDIFile* midiFile)
	{
		HandleTimerLoop((TimerLoop*)((byte*)midiFile + SecondTimerLoopOffset));
	}

	internal static unsafe void HandleThirdTimerLoop(MIDIFile* midiFile)
	{
		HandleTimerLoop((TimerLoop*)((byte*)midiFile + ThirdTimerLoopOffset));
	}

	// (MIDI FILE) recording
	internal static unsafe void RecordEvent(MIDIFile* midiFile, int time, byte statusByte, int size, byte* data)
	{
		byte* file = (byte*)midiFile;
		// Events are kept only while the recording byte is non-zero; otherwise the call has no
		// effect.
		if (*(file + RecordingOffset) != 0)
		{
			// Recorded events always go into the stream at index 0.
			EventStream* stream = GetStream((EventStreamList*)(file + StreamListOffset), 0u);
			// A start time of 0 means none is set yet, so the first recorded event fixes the start
			// and stamps the stream clock. An event whose time is itself 0 leaves the start unset,
			// so the next event sets it instead.
			if (*(int*)(file + RecordStartTimeOffset) == 0)
			{
				*(int*)(file + RecordStartTimeOffset) = time;
				xplRightNow((_LARGE_INTEGER*)((byte*)stream + StreamClockOffset));
			}
			// Stored times are relative to the first event. With a start of 5000, a later event at
			// 5120 is appended at 120, and the first event itself is appended at 0.
			AppendEvent(stream, time - *(int*)(file + RecordStartTimeOffset), statusByte, size, data);
		}
	}

	// (MIDI FILE) state
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsRecording(MIDIFile* midiFile)
	{
		// Reads the flag byte directly; any non-zero value counts as recording.
		return *((byte*)midiFile + RecordingOffset) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPlaying(MIDIFile* midiFile)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		// Both playing checks need stream 0's active byte to be set. The int at PlaybackModeOffset
		// then separates them: 0 here and 1 in IsPlayingSecondaryMode, so any other mode value
		// makes both checks false.
		return *((byte*)stream + StreamActiveOffset) != 0 && *(int*)((byte*)midiFile + PlaybackModeOffset) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasStreamHandle(MIDIFile* midiFile)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		// True when the int at StreamHandleOffset of stream 0 is non-zero.
		return *(int*)((byte*)stream + StreamHandleOffset) != 0;
	}

	/// <summary>
	/// Writes the bool as a single byte at SuspendedOffset, which IsSuspended and IsIdle read back
	/// as non-zero for true.
	/// </summary>
	internal static unsafe void SetSuspended(MIDIFile* midiFile, [MarshalAs(UnmanagedType.U1)] bool newVal)
	{
		*(bool*)((byte*)midiFile + SuspendedOffset) = newVal;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSuspended(MIDIFile* midiFile)
	{
		return *((byte*)midiFile + SuspendedOffset) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPlayingSecondaryMode(MIDIFile* midiFile)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		return *((byte*)stream + StreamActiveOffset) != 0 && *(int*)((byte*)midiFile + PlaybackModeOffset) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIdle(MIDIFile* midiFile)
	{
		byte* file = (byte*)midiFile;
		// Idle requires all six conditions to hold. Because && stops at the first failure,
		// GetStream runs only when the recording byte is 0. The suspended, cueing and seeking
		// bytes are read directly rather than through their getters.
		return *(file + RecordingOffset) == 0
			&& !IsPlaying(midiFile)
			&& *(file + SuspendedOffset) == 0
			&& !IsPlayingSecondaryMode(midiFile)
			&& *(file + CueingOffset) == 0
			&& *(file + SeekingOffset) == 0;
	}

	internal static unsafe void SetCueing(MIDIFile* midiFile, [MarshalAs(UnmanagedType.U1)] bool newVal)
	{
		*(bool*)((byte*)midiFile + CueingOffset) = newVal;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCueing(MIDIFile* midiFile)
	{
		return *((byte*)midiFile + CueingOffset) != 0;
	}

	internal static unsafe void SetSeeking(MIDIFile* midiFile, [MarshalAs(UnmanagedType.U1)] bool newVal)
	{
		*(bool*)((byte*)midiFile + SeekingOffset) = newVal;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSeeking(MIDIFile* midiFile)
	{
		return *((byte*)midiFile + SeekingOffset) != 0;
	}

	// (MIDI FILE) stream settings
	internal static unsafe void SetPitchOffset(MIDIFile* midiFile, int newValue)
	{
		// Changes only stream 0; any other stream in the list keeps its own pitch value.
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		*(int*)((byte*)stream + StreamPitchOffset) = newValue;
	}

	internal static unsafe void SetVolume(MIDIFile* midiFile, int newValue)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		*(int*)((byte*)stream + StreamVolumeOffset) = newValue;
	}

	internal static unsafe void SetTempoPercent(MIDIFile* midiFile, int newValue)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		*(int*)((byte*)stream + StreamTempoPercentOffset) = newValue;
		// Event times are rescaled only while the stream's active byte is set; otherwise only the
		// stored percent changes.
		if (*((byte*)stream + StreamActiveOffset) != 0)
		{
			// The pointer at StreamEventListOffset heads a singly linked list. The head node
			// supplies the base times and is not itself rescaled.
			EventSpec* header = *(EventSpec**)((byte*)stream + StreamEventListOffset);
			if (header != null)
			{
				int baseScaledTime = *(int*)((byte*)header + EventScaledTimeOffset);
				int baseTime = *(int*)((byte*)header + EventTimeOffset);
				// Each node's first field is its next pointer, so the walk starts after the head
				// and ends at a null link.
				for (EventSpec* item = *(EventSpec**)header; item != null; item = *(EventSpec**)item)
				{
					// elapsed is measured from the head node's time and, unless the percent is
					// 100, is divided by newValue / 100 and rounded by adding 0.5 before
					// truncation.
					int elapsed = *(int*)((byte*)item + EventTimeOffset) - baseTime;
					int scaled = elapsed;
					// Example: head time 1000, head scaled time 2000, node time 1600 and percent
					// 200. Elapsed 600 becomes 600 / 2.0 + 0.5 = 300.5, truncated to 300, so the
					// node's scaled time is 2300. At 100 the elapsed time is kept as 600, giving
					// 2600.
					if (*(int*)((byte*)stream + StreamTempoPercentOffset) != 100)
						scaled = (int)(elapsed / (newValue / 100d) + 0.5);
					*(int*)((byte*)item + EventScaledTimeOffset) = scaled + baseScaledTime;
				}
			}
		}
	}

	internal static unsafe int GetPitchOffset(MIDIFile* midiFile)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		return *(int*)((byte*)stream + StreamPitchOffset);
	}

	internal static unsafe int GetTempo(MIDIFile* midiFile)
	{
		EventStream* stream = GetStream((EventStreamList*)((byte*)midiFile + StreamListOffset), 0u);
		// Returns the int at StreamTempoOffset, which is a separate field from the percent that
		// SetTempoPercent writes.
		return *(int*)((byte*)stream + StreamTempoOffset);
	}

	internal static unsafe void Update(MIDIFile* midiFile)
	{
	}

	// (MIDI FILE) variable-length quantity reader
	internal static unsafe int ReadVariableLength(MIDIFile* midiFile, byte* data, int* indexPtr)
	{
		// Decodes a Standard MIDI File variable-length quantity starting at data[*indexPtr], then
		// moves *indexPtr past the bytes read.
		int index = *indexPtr;
		int value = 0;
		int count = 0;
		byte current;
		// The loop continues while the high bit is set but stops after 4 bytes even if the fourth
		// byte still has it set, so the result holds at most 28 bits.
		do
		{
			// Has no bounds check: the caller must ensure the encoded bytes, up to 4, are present
			// from data[index] onward.
			current = data[index];
			index++;
			count++;
			// Each byte appends its low 7 bits below the value so far. The bytes 0x81 0x00 give 1
			// * 128 + 0 = 128 and advance the index by 2, while 0x7F alone gives 127 and advances
			// it by 1.
			value = (current & 127) + value * 128;
		} while ((current & 128) != 0 && count < 4);
		*indexPtr = index;
		return value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasObservers(MIDIFile* midiFile)
	{
		// Treats the first two pointer fields of the MIDIFile block as the start and end of a
		// vector; they differ only when it holds at least one element.
		void** fields = (void**)midiFile;
		return fields[0] != fields[1];
	}
}
