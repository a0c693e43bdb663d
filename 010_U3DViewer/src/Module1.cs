using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Media.Media3D;

internal partial class Module1
{
    /// <summary>
    /// Returns int.MaxValue, 2147483647, as a literal so callers need no constant of their own.
    /// </summary>
    internal static int GetIntMax()
    {
        return 2147483647;
    }

    /// <summary>
    /// Passes the slot straight to the runtime's __ExceptionPtrDestroy; the memory at self is not
    /// zeroed here, so the caller must not reuse it as a live value afterwards without assigning or
    /// constructing it again.
    /// </summary>
    internal static unsafe void ExceptionPtrDestroy(std.exception_ptr* self)
    {
        Module1.__ExceptionPtrDestroy(self);
    }

    /// <summary>
    /// Copies _Rhs into self through the runtime's __ExceptionPtrCopy and hands back self, so calls
    /// chain the way an assignment operator does.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        Module1.__ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    internal static unsafe void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Has nothing to release, so destroying one is a no-op.
    /// </summary>
    internal static unsafe void ContainerBase0Dtor(std._Container_base0* self)
    {
    }

    /// <summary>
    /// Writes 0 into the first 4-byte field of self and never reads other, so nothing from the
    /// source object is copied.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Container_base12* ContainerBase12Assign(std._Container_base12* self, std._Container_base12* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Copies the first 4-byte field of _Parent into self; a null _Parent leaves self exactly as it
    /// was.
    /// </summary>
    internal static unsafe void IteratorBase12Adopt(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)self = *(int*)_Parent;
        }
    }

    internal static unsafe void* AllocateBytes(uint _Bytes)
    {
        return Module1.@new(_Bytes);
    }

    /// <summary>
    /// The step counter is the int at offset 24 of the parameter object; zeroing it before a run
    /// makes ExportParamGetProgress start again from 0.
    /// </summary>
    internal static unsafe void ExportParamResetProgress(U3DViewer.CKExportParam* self)
    {
        *(int*)((byte*)self + 24) = 0;
    }

    /// <summary>
    /// Adds one to the counter at offset 24. Each call counts one item against the entry range that
    /// ExportParamGetProgress divides by.
    /// </summary>
    internal static unsafe void ExportParamStepProgress(U3DViewer.CKExportParam* self)
    {
        *(int*)((byte*)self + 24) = *(int*)((byte*)self + 24) + 1;
    }

    /// <summary>
    /// Returns progress as a fraction clamped to [0, 1]: the counter at offset 24 divided by the
    /// number of 4-byte entries between the pointers held at offsets 12 and 16.
    /// </summary>
    internal static unsafe float ExportParamGetProgress(U3DViewer.CKExportParam* self)
    {
        // Example: 3 steps over a 48-byte span (48 >> 2 = 12 entries) gives 0.25. Running past the
        // count, for instance 15 of 12, gives 1.25, which the next test clamps.
        float progress = (float)((double)(float)(*(int*)((byte*)self + 24)) / (double)(float)(uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12) >> 2));
        // If steps were counted but the range is empty, the division gives positive infinity,
        // which also lands here and comes back as 1.
        if (1.0 < progress)
        {
            return 1f;
        }
        // A negative counter gives a negative fraction, which is held at 0.
        if (progress < 0f)
        {
            return 0f;
        }
        return progress;
    }

    /// <summary>
    /// Bounds-checked element access over a block whose first-element pointer is at offset 0 and
    /// one-past-last pointer at offset 4, both stored as 32-bit ints.
    /// </summary>
    internal static unsafe int* IntVectorAt(std.bi* self, uint _Pos)
    {
        int first = *(int*)self;
        // The size is the byte span shifted right by 2, which is the number of 4-byte ints. Any
        // _Pos equal to or past it goes to VectorOutOfRange; for example, size 5 with _Pos 5.
        if ((uint)(*(int*)((byte*)self + 4) - first >> 2) <= _Pos)
        {
            Module1.VectorOutOfRange();
        }
        // Arithmetic on int*, so _Pos is scaled by 4 bytes: _Pos 3 addresses first + 12.
        return (int*)first + _Pos;
    }

    /// <summary>
    /// Element count is (last - first) / 4. A block that was never allocated has both pointers null
    /// and reports 0.
    /// </summary>
    internal static unsafe uint IntVectorSize(std.bi* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> (int)2);
    }

    /// <summary>
    /// Clears by moving last back to first. The storage and the end pointer at offset 8 stay, so
    /// later pushes reuse the capacity; ints need no per-element cleanup.
    /// </summary>
    internal static unsafe void IntVectorClear(std.bi* self)
    {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void IntVectorPushBack(std.bi* self, int* _Val)
    {
        Module1.IntVectorEmplaceBack(self, _Val);
    }

    /// <summary>
    /// Freeing the storage through IntVectorTidy is the whole destructor, since the int elements
    /// hold nothing to destroy.
    /// </summary>
    internal static unsafe void IntVectorDtor(std.bi* self)
    {
        Module1.IntVectorTidy(self);
    }

    /// <summary>
    /// Nulls first, last and end (offsets 0, 4, 8). The size, capacity and Tidy routines read that
    /// state as an empty block with nothing to free.
    /// </summary>
    internal static unsafe std.bi* IntVectorCtor(std.bi* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same bounds rule as IntVectorAt, applied to 4-byte pointer slots. Here the slot address is
    /// formed by scaling _Pos by 4 bytes explicitly, because the base is held as an int.
    /// </summary>
    internal static unsafe std.bh** StringPtrVectorAt(std.bj* self, uint _Pos)
    {
        int first = *(int*)self;
        if ((uint)(*(int*)((byte*)self + 4) - first >> 2) <= _Pos)
        {
            Module1.StringPtrVectorOutOfRange();
        }
        return (std.bh**)((byte*)first + _Pos * 4u);
    }

    /// <summary>
    /// Counts 4-byte slots between first and last. Each slot is one stored pointer, not a string.
    /// </summary>
    internal static unsafe uint StringPtrVectorSize(std.bj* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> (int)2);
    }

    /// <summary>
    /// Moves last back to first only. The strings the slots point to are neither touched nor freed,
    /// so whoever owns them must release them separately.
    /// </summary>
    internal static unsafe void StringPtrVectorClear(std.bj* self)
    {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void StringPtrVectorPushBack(std.bj* self, std.bh** _Val)
    {
        Module1.StringPtrVectorEmplaceBack(self, _Val);
    }

    /// <summary>
    /// Frees only the slot array through StringPtrVectorTidy; the pointed-to strings are left
    /// alone.
    /// </summary>
    internal static unsafe void StringPtrVectorDtor(std.bj* self)
    {
        Module1.StringPtrVectorTidy(self);
    }

    /// <summary>
    /// Nulls the three header pointers, giving the empty state that Tidy skips.
    /// </summary>
    internal static unsafe std.bj* StringPtrVectorCtor(std.bj* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// These string destructors have no work of their own; heap buffers are released by the
    /// TidyDeallocate routines instead.
    /// </summary>
    internal static unsafe void WStringPairDtor(std.bl* self)
    {
    }

    internal static unsafe void WStringBaseDtor(std.bm* self)
    {
    }

    internal static unsafe void WStringValDtor(std.bn* self)
    {
    }

    internal static unsafe void WStringBufferDtor(std.bn._Bxty* self)
    {
    }

    /// <summary>
    /// Finds where the characters live. When the capacity int at offset 20 is 8 or more, the text
    /// is on the heap and the pointer stored at offset 0 is returned; otherwise the characters sit
    /// inline in the 16 bytes starting at offset 0.
    /// </summary>
    internal static unsafe char* WStringValPtr(std.bn* self)
    {
        char* result = (char*)self;
        // Example: capacity 7 means up to 7 UTF-16 units plus a terminator fit in the inline 16
        // bytes; capacity 20 means a heap buffer whose address is stored at offset 0.
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            result = (char*)(*(int*)self);
        }
        return result;
    }

    /// <summary>
    /// The allocator holds no state, so copying one does nothing and the value, pair and allocator
    /// accessors below are all plain casts of the same address.
    /// </summary>
    internal static unsafe std.bp* WCharAllocatorCopy(std.bp* self, std.bp* _Al)
    {
        return self;
    }

    internal static unsafe std.bn* WStringPairGetVal(std.bl* self)
    {
        return (std.bn*)((void*)self);
    }

    internal static unsafe std.bp* WStringPairGetAlloc(std.bl* self)
    {
        return (std.bp*)((void*)self);
    }

    /// <summary>
    /// Slot accessors for the three-pointer header: last at offset 4, first at 0, end of capacity
    /// at 8. They return the slot's address so that callers can rewrite the pointer in place.
    /// </summary>
    internal static unsafe int** IntVectorValLast(std.bq* self)
    {
        return (int**)((byte*)self + 4);
    }

    internal static unsafe int** IntVectorValLastConst(std.bq* self)
    {
        return (int**)((byte*)self + 4);
    }

    internal static unsafe int** IntVectorValFirst(std.bq* self)
    {
        return (int**)((void*)self);
    }

    internal static unsafe int** IntVectorValFirstConst(std.bq* self)
    {
        return (int**)((void*)self);
    }

    internal static unsafe std.br* IntVectorValGetAlloc(std.bq* self)
    {
        return (std.br*)((void*)self);
    }

    internal static unsafe void IntVectorValDtor(std.bq* self)
    {
    }

    /// <summary>
    /// Nulls the header so the block starts empty, with nothing owned.
    /// </summary>
    internal static unsafe std.bq* IntVectorValCtor(std.bq* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Ints leave no iterators or per-element state to invalidate, so the orphan step is empty.
    /// </summary>
    internal static unsafe void IntVectorOrphanRange(std.bi* self, int* first, int* last)
    {
    }

    /// <summary>
    /// Frees the storage and resets the header. A null first means nothing was ever allocated and
    /// the call does nothing, so calling it twice in a row is harmless.
    /// </summary>
    internal static unsafe void IntVectorTidy(std.bi* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // The byte count is the capacity span (end - first) rounded down to whole ints. It
            // must equal what was allocated, because DeallocateBytes chooses its path from this
            // size at the 4096 threshold.
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void IntVectorDestroyRange(std.bi* self, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// True while last has not reached end, which means a push can append in place without
    /// reallocating.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntVectorHasUnusedCapacity(std.bi* self)
    {
        return *(int*)((byte*)self + 8) != *(int*)((byte*)self + 4);
    }

    /// <summary>
    /// Same slot layout as the int version: last at 4, first at 0, end at 8, each holding a 4-byte
    /// pointer to pointer slots.
    /// </summary>
    internal static unsafe std.bh*** StringPtrVectorValLast(std.bs* self)
    {
        return (std.bh***)((byte*)self + 4);
    }

    internal static unsafe std.bh*** StringPtrVectorValLastConst(std.bs* self)
    {
        return (std.bh***)((byte*)self + 4);
    }

    internal static unsafe std.bh*** StringPtrVectorValFirst(std.bs* self)
    {
        return (std.bh***)((void*)self);
    }

    internal static unsafe std.bh*** StringPtrVectorValFirstConst(std.bs* self)
    {
        return (std.bh***)((void*)self);
    }

    internal static unsafe std.bt* StringPtrVectorValGetAlloc(std.bs* self)
    {
        return (std.bt*)((void*)self);
    }

    internal static unsafe void StringPtrVectorValDtor(std.bs* self)
    {
    }

    /// <summary>
    /// Nulls the three header pointers, giving the empty state.
    /// </summary>
    internal static unsafe std.bs* StringPtrVectorValCtor(std.bs* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void StringPtrVectorOrphanRange(std.bj* self, std.bh** first, std.bh** last)
    {
    }

    /// <summary>
    /// Same freeing rule as IntVectorTidy for 4-byte pointer slots. The strings reachable through
    /// the slots are not destroyed.
    /// </summary>
    internal static unsafe void StringPtrVectorTidy(std.bj* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // Frees the capacity span, not the used span, so the byte count matches the original
            // allocation.
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void StringPtrVectorDestroyRange(std.bj* self, std.bh** _First, std.bh** _Last)
    {
    }

    /// <summary>
    /// True while there is room for one more slot without reallocating.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringPtrVectorHasUnusedCapacity(std.bj* self)
    {
        return *(int*)((byte*)self + 8) != *(int*)((byte*)self + 4);
    }

    /// <summary>
    /// Drops any heap buffer and returns the string to its empty inline state: length (offset 16)
    /// becomes 0, capacity (offset 20) becomes 7 and the first UTF-16 unit becomes 0.
    /// WStringIsLarge then reports false.
    /// </summary>
    internal static unsafe void WStringTidyDeallocate(std.bh* self)
    {
        uint capacity = (uint)(*(int*)((byte*)self + 20));
        if (8u <= capacity)
        {
            // A heap buffer holds capacity units plus a terminator, at 2 bytes each; for example,
            // capacity 15 frees 32 bytes.
            Module1.DeallocateBytes((void*)(*(int*)self), capacity * 2u + 2u);
        }
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 7;
        *(short*)self = 0;
    }

    internal static unsafe std.bn* WStringBaseGetVal(std.bm* self)
    {
        return (std.bn*)((void*)self);
    }

    internal static unsafe std.bp* WStringBaseGetAlloc(std.bm* self)
    {
        return (std.bp*)((void*)self);
    }

    /// <summary>
    /// Large means a capacity of 8 or more, which is the same test WStringValPtr uses to choose
    /// between the heap pointer and the inline buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WStringIsLarge(std.bn* self)
    {
        return 8u <= (uint)(*(int*)((byte*)self + 20));
    }

    /// <summary>
    /// Value and allocator share the object's address, so the const accessors are plain casts, like
    /// the non-const ones.
    /// </summary>
    internal static unsafe std.bn* WStringPairGetValConst(std.bl* self)
    {
        return (std.bn*)((void*)self);
    }

    internal static unsafe std.bp* WStringPairGetAllocConst(std.bl* self)
    {
        return (std.bp*)((void*)self);
    }

    internal static unsafe void WStringPairRelease(std.bl* self)
    {
    }

    internal static unsafe std.br* IntCompressedPairGetAlloc(std.cb* self)
    {
        return (std.br*)((void*)self);
    }

    /// <summary>
    /// The end-of-capacity slot at offset 8, which IntVectorCapacity and the growth routine measure
    /// against first.
    /// </summary>
    internal static unsafe int** IntVectorValEnd(std.bq* self)
    {
        return (int**)((byte*)self + 8);
    }

    internal static unsafe int** IntVectorValEndConst(std.bq* self)
    {
        return (int**)((byte*)self + 8);
    }

    internal static unsafe std.cd* IntVectorValAsData(std.bq* self)
    {
        return (std.cd*)((void*)self);
    }

    internal static unsafe std.cd* IntVectorValAsDataConst(std.bq* self)
    {
        return (std.cd*)((void*)self);
    }

    /// <summary>
    /// Capacity in ints: (end - first) / 4. Example: end - first = 40 gives 10.
    /// </summary>
    internal static unsafe uint IntVectorCapacity(std.bi* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> (int)2);
    }

    /// <summary>
    /// Frees _Count 4-byte elements. _Count must be the allocated capacity, so that the byte size
    /// falls on the same side of 4096 as when the block was allocated.
    /// </summary>
    internal unsafe static void IntAllocatorDeallocate(std.br* self, int* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count * 4u);
    }

    /// <summary>
    /// Returns the pointer to the larger value, not the value itself; on a tie _Left wins, so 5
    /// against 5 yields _Left.
    /// </summary>
    internal static unsafe uint* MaxRef(uint* _Left, uint* _Right)
    {
        uint* result;
        if (*_Left >= *_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    internal static unsafe std.bt* StringPtrCompressedPairGetAlloc(std.ce* self)
    {
        return (std.bt*)((void*)self);
    }

    internal static unsafe std.bh*** StringPtrVectorValEnd(std.bs* self)
    {
        return (std.bh***)((byte*)self + 8);
    }

    internal static unsafe std.bh*** StringPtrVectorValEndConst(std.bs* self)
    {
        return (std.bh***)((byte*)self + 8);
    }

    internal static unsafe std.cf* StringPtrVectorValAsData(std.bs* self)
    {
        return (std.cf*)((void*)self);
    }

    internal static unsafe std.cf* StringPtrVectorValAsDataConst(std.bs* self)
    {
        return (std.cf*)((void*)self);
    }

    /// <summary>
    /// Capacity in pointer slots: (end - first) / 4.
    /// </summary>
    internal static unsafe uint StringPtrVectorCapacity(std.bj* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> (int)2);
    }

    /// <summary>
    /// Same contract as IntAllocatorDeallocate: the slot count given must be the capacity
    /// allocated.
    /// </summary>
    internal unsafe static void StringPtrAllocatorDeallocate(std.bt* self, std.bh** _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count * 4u);
    }

    /// <summary>
    /// Largest length allowed for a wide string, one below the allocator's unit limit.
    /// </summary>
    internal static unsafe uint WStringMaxSize(std.bh* self)
    {
        return 2147483646u;
    }

    /// <summary>
    /// Allocates room for _Count UTF-16 units, using the same size tiers as AllocateBytesChecked.
    /// </summary>
    internal static unsafe char* WCharAllocatorAllocate(std.bp* self, uint _Count)
    {
        uint size = _Count * 2u;
        // A count above 2147483647 would wrap count * 2 in 32 bits. The size saturates to
        // uint.MaxValue instead, and that size then goes down the aligned path.
        if (2147483647u < _Count)
        {
            size = uint.MaxValue;
        }
        // Blocks of 4096 bytes or more take the aligned path, which writes a header.
        // DeallocateBytes must later receive the same byte count in order to find that header.
        if (size >= 4096u)
        {
            return (char*)Module1.AllocateManuallyAligned(size);
        }
        // Zero units gives null without calling @new.
        if (size != 0u)
        {
            return (char*)Module1.@new(size);
        }
        return null;
    }

    /// <summary>
    /// Frees _Count units as _Count * 2 bytes. The count must match the allocation so that
    /// DeallocateBytes takes the right path.
    /// </summary>
    internal static unsafe void WCharAllocatorDeallocate(std.bp* self, char* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count * 2u);
    }

    internal static unsafe void WCharAssign(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe std.bn* WStringBaseGetValConst(std.bm* self)
    {
        return (std.bn*)((void*)self);
    }

    internal static unsafe std.bp* WStringBaseGetAllocConst(std.bm* self)
    {
        return (std.bp*)((void*)self);
    }

    /// <summary>
    /// Unit limit for wide-character allocations; WCharAllocatorAllocate saturates above it.
    /// </summary>
    internal static unsafe uint WCharAllocatorMaxSize(std.bp* allocator)
    {
        return 2147483647u;
    }

    internal static unsafe std.cd* IntCompressedPairGetVal(std.cb* self)
    {
        return (std.cd*)((void*)self);
    }

    internal static unsafe std.cd* IntCompressedPairGetValConst(std.cb* self)
    {
        return (std.cd*)((void*)self);
    }

    internal static unsafe std.cf* StringPtrCompressedPairGetVal(std.ce* self)
    {
        return (std.cf*)((void*)self);
    }

    internal static unsafe std.cf* StringPtrCompressedPairGetValConst(std.ce* self)
    {
        return (std.cf*)((void*)self);
    }

    /// <summary>
    /// Pointer iterators need no unwrapping, so these forward and unfancy helpers return their
    /// argument unchanged.
    /// </summary>
    internal static unsafe int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* UnfancyInt(int* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Constructing an int is a plain copy of *_Val into *_Ptr.
    /// </summary>
    internal static unsafe void IntAllocatorConstruct(std.br* allocator, int* _Ptr, int* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe std.bh** ForwardStringPtr(std.bh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bh** UnfancyStringPtr(std.bh** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the 4-byte pointer value, so the slot receives a second pointer to the same string
    /// and the string itself is not duplicated.
    /// </summary>
    internal static unsafe void StringPtrAllocatorConstruct(std.bt* allocator, std.bh** _Ptr, std.bh** _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    internal static unsafe char* UnfancyWChar(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The tag only selects this overload; the three header pointers start null.
    /// </summary>
    internal static unsafe std.cb* IntCompressedPairCtor(std.cb* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Ints have no destructor, so destroying a range does nothing.
    /// </summary>
    internal static unsafe void IntDestroyRange(int* _First, int* _Last, std.br* _Al)
    {
    }

    /// <summary>
    /// Nulls the three header pointers; the tag only picks the overload.
    /// </summary>
    internal static unsafe std.ce* StringPtrCompressedPairCtor(std.ce* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Destroying pointer slots leaves the pointed-to strings alone, so this is empty.
    /// </summary>
    internal static unsafe void StringPtrDestroyRange(std.bh** _First, std.bh** _Last, std.bt* _Al)
    {
    }

    internal static unsafe char** MoveWCharPtr(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void WCharAllocatorDestroy(std.bp* allocator, char** _Ptr)
    {
    }

    /// <summary>
    /// Returns the pointer to the smaller value. On a tie it also returns _Left, because the test
    /// is *_Right &gt;= *_Left.
    /// </summary>
    internal static unsafe uint* MinRef(uint* _Left, uint* _Right)
    {
        uint* result;
        if (*_Right >= *_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// Copies a 4-byte character pointer from *_Val into *_Ptr.
    /// </summary>
    internal static unsafe void WCharAllocatorConstruct(std.bp* allocator, char** _Ptr, char** _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    /// <summary>
    /// Single release point for blocks from the allocators here. The byte count decides how the
    /// pointer is handled, so it must equal the size that was requested at allocation.
    /// </summary>
    internal static unsafe void DeallocateBytes(void* _Ptr, uint _Bytes)
    {
        if (_Bytes >= 4096u)
        {
            // Adds back the 35 bytes that AllocateManuallyAligned over-allocated, so delete
            // receives the raw block size.
            _Bytes += 35u;
            // Reads the raw pointer that AllocateManuallyAligned stored in the 4 bytes just below
            // the aligned address.
            uint actual = (uint)(*(int*)((byte*)_Ptr - 4));
            // The aligned address lies 4 to 35 bytes past the raw one, so ptr - raw - 4 must fall
            // in 0..31. For example, raw 1000 with aligned 1024 gives 20 and passes. Any other
            // value goes to the runtime's invalid-parameter handler.
            if ((uint)((byte*)_Ptr - (byte*)actual - 4) <= 31u)
            {
                _Ptr = (void*)actual;
            }
            else
            {
                Module1._invalid_parameter_noinfo_noreturn();
            }
        }
        // Small blocks arrive here with their own pointer and size; large blocks arrive with the
        // recovered raw pointer and the padded size.
        Module1.delete(_Ptr, _Bytes);
    }

    /// <summary>
    /// Bytes needed for _Count UTF-16 units, saturating to uint.MaxValue once _Count exceeds
    /// 2147483647 so that count * 2 never wraps; 10 units gives 20 bytes.
    /// </summary>
    internal static uint WCharAllocationSize(uint _Count)
    {
        uint size = _Count * 2u;
        uint result;
        if (2147483647u >= _Count)
        {
            result = size;
        }
        else
        {
            result = uint.MaxValue;
        }
        return result;
    }

    internal unsafe static void* AllocateBytesChecked(uint _Bytes)
    {
        if (_Bytes >= 4096u)
        {
            return Module1.AllocateManuallyAligned(_Bytes);
        }
        if (_Bytes != 0u)
        {
            return Module1.@new(_Bytes);
        }
        return null;
    }

    /// <summary>
    /// Nulls first, last and end of a fresh header.
    /// </summary>
    internal static unsafe std.cd* IntVectorDataCtor(std.cd* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Swaps in a new buffer. The old block, if any, is freed by its capacity span; then first,
    /// last and end point at _Newvec, _Newvec + _Newsize and _Newvec + _Newcapacity. The new buffer
    /// must already hold the moved elements, because the old block is gone after this.
    /// </summary>
    internal unsafe static void IntVectorChangeArray(std.bi* self, int* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // The old byte count is end - first rounded to whole ints, which is the value that
            // block was allocated with.
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)(_Newvec + _Newsize);
        *(int*)((byte*)self + 8) = (int)(_Newvec + _Newcapacity);
    }

    /// <summary>
    /// Chooses a new capacity: one and a half times the old one, or the requested size when that is
    /// larger.
    /// </summary>
    internal static unsafe uint IntVectorCalculateGrowth(std.bi* self, uint _Newsize)
    {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> (int)2);
        uint half = oldCapacity >> 1;
        // If adding half would pass 1073741823 elements (1073741823 * 4 = 4294967292 is the
        // largest int total that fits in 32 bits), growth falls back to exactly _Newsize.
        if (oldCapacity > 1073741823u - half)
        {
            return _Newsize;
        }
        // Example: capacity 10 gives 10 + 5 = 15, so a request for 11 gets 15 and a request for 20
        // gets 20. Capacity 0 gives 0, so the first push gets exactly what it asked for.
        uint geometric = half + oldCapacity;
        uint result;
        if (geometric >= _Newsize)
        {
            result = geometric;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    /// <summary>
    /// Ints relocate by a raw byte copy; memmove also copes with overlapping source and
    /// destination.
    /// </summary>
    internal unsafe static void IntVectorUmoveIfNoexcept(std.bi* self, int* _First, int* _Last, int* _Dest)
    {
        Module1.memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    /// <summary>
    /// Returns one past the last int written: _Dest advanced by the number of bytes copied.
    /// </summary>
    internal unsafe static int* IntVectorUmove(std.bi* self, int* _First, int* _Last, int* _Dest)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (int*)((byte*)_Dest + size);
    }

    /// <summary>
    /// Element limit matching IntAllocatorAllocate's saturation point.
    /// </summary>
    internal static unsafe uint IntVectorMaxSize(std.bi* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Allocates _Count ints. Counts above 1073741823 would wrap count * 4, so the size saturates
    /// to uint.MaxValue before the usual tiers apply.
    /// </summary>
    internal static unsafe int* IntAllocatorAllocate(std.br* self, uint _Count)
    {
        uint size = _Count * 4u;
        if (1073741823u < _Count)
        {
            size = uint.MaxValue;
        }
        if (size >= 4096u)
        {
            return (int*)Module1.AllocateManuallyAligned(size);
        }
        if (size != 0u)
        {
            return (int*)Module1.@new(size);
        }
        return null;
    }

    internal static unsafe std.br* IntAllocatorDefault(std.br* self)
    {
        return self;
    }

    internal static unsafe std.cf* StringPtrVectorDataCtor(std.cf* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same swap as IntVectorChangeArray for 4-byte pointer slots, with sizes scaled by 4
    /// explicitly. Any pointers already moved into _Newvec stay valid, because only the slot array
    /// is freed.
    /// </summary>
    internal unsafe static void StringPtrVectorChangeArray(std.bj* self, std.bh** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)((byte*)_Newvec + _Newsize * 4u);
        *(int*)((byte*)self + 8) = (int)((byte*)_Newvec + _Newcapacity * 4u);
    }

    /// <summary>
    /// Same 1.5x rule and 1073741823 limit as IntVectorCalculateGrowth, measured in pointer slots.
    /// </summary>
    internal static unsafe uint StringPtrVectorCalculateGrowth(std.bj* self, uint _Newsize)
    {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> (int)2);
        uint half = oldCapacity >> 1;
        if (oldCapacity > 1073741823u - half)
        {
            return _Newsize;
        }
        uint geometric = half + oldCapacity;
        uint result;
        if (geometric >= _Newsize)
        {
            result = geometric;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    /// <summary>
    /// Pointer slots relocate by a byte copy; the strings they point to do not move.
    /// </summary>
    internal unsafe static void StringPtrVectorUmoveIfNoexcept(std.bj* self, std.bh** _First, std.bh** _Last, std.bh** _Dest)
    {
        Module1.memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    /// <summary>
    /// Returns _Dest advanced past the copied slots.
    /// </summary>
    internal unsafe static std.bh** StringPtrVectorUmove(std.bj* self, std.bh** _First, std.bh** _Last, std.bh** _Dest)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (std.bh**)((byte*)_Dest + size);
    }

    internal static unsafe uint StringPtrVectorMaxSize(std.bj* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Allocates _Count pointer slots, saturating above 1073741823 exactly as the int allocator
    /// does.
    /// </summary>
    internal static unsafe std.bh** StringPtrAllocatorAllocate(std.bt* self, uint _Count)
    {
        uint size = _Count * 4u;
        if (1073741823u < _Count)
        {
            size = uint.MaxValue;
        }
        if (size >= 4096u)
        {
            return (std.bh**)Module1.AllocateManuallyAligned(size);
        }
        if (size != 0u)
        {
            return (std.bh**)Module1.@new(size);
        }
        return null;
    }

    internal static unsafe std.bt* StringPtrAllocatorDefault(std.bt* self)
    {
        return self;
    }

    /// <summary>
    /// Compares _Count UTF-16 units as unsigned values and returns -1 or 1 at the first difference,
    /// or 0 if all match; it does not stop at a terminator. Example: "abc" against "abd" with count
    /// 3 gives -1 at the third unit.
    /// </summary>
    internal static unsafe int WCharCompare(char* _First1, char* _First2, uint _Count)
    {
        char* first = _First1;
        char* second = _First2;
        uint remaining = _Count;
        while (0u < remaining)
        {
            if (*first != *second)
            {
                int result = -1;
                // The units differ here, so >= means greater, and the sign flips to 1.
                if (*first >= *second)
                {
                    result = -result;
                }
                return result;
            }
            first++;
            second++;
            remaining -= 1u;
        }
        return 0;
    }

    internal static unsafe uint IntAllocatorMaxSize(std.br* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe std.br* IntVectorValGetAllocConst(std.bq* self)
    {
        return (std.br*)((void*)self);
    }

    /// <summary>
    /// The tag only selects this overload; the copy is the same memmove as the untagged version.
    /// </summary>
    internal unsafe static void IntVectorUmoveIfNoexceptTrivial(std.bi* self, int* _First, int* _Last, int* _Dest, std.ag tag)
    {
        Module1.memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    internal static unsafe uint StringPtrAllocatorMaxSize(std.bt* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe std.bt* StringPtrVectorValGetAllocConst(std.bs* self)
    {
        return (std.bt*)((void*)self);
    }

    internal unsafe static void StringPtrVectorUmoveIfNoexceptTrivial(std.bj* self, std.bh** _First, std.bh** _Last, std.bh** _Dest, std.ag tag)
    {
        Module1.memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    internal static unsafe std.br* IntCompressedPairGetAllocConst(std.cb* self)
    {
        return (std.br*)((void*)self);
    }

    internal static unsafe std.bt* StringPtrCompressedPairGetAllocConst(std.ce* self)
    {
        return (std.bt*)((void*)self);
    }

    internal static unsafe std.bp* ForwardWCharAllocator(std.bp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Trivially destructible elements, so there is nothing to do.
    /// </summary>
    internal static unsafe void IntDestroyRangeTrivial(int* first, int* last, std.br* allocator, std.ag tag)
    {
    }

    internal static unsafe void StringPtrDestroyRangeTrivial(std.bh** first, std.bh** last, std.bt* allocator, std.ag tag)
    {
    }

    internal static unsafe char** ForwardWCharPtr(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Over-allocates by 35 bytes so the result can be rounded up to a 32-byte boundary while still
    /// leaving 4 bytes below it for the raw pointer.
    /// </summary>
    internal unsafe static void* AllocateManuallyAligned(uint _Bytes)
    {
        uint blockSize = _Bytes + 35u;
        // If _Bytes + 35 wrapped past 32 bits, the sum comes out below _Bytes; it is clamped to
        // uint.MaxValue so @new is asked for an impossible size instead of a tiny one.
        if (blockSize <= _Bytes)
        {
            blockSize = uint.MaxValue;
        }
        uint raw = (uint)Module1.@new(blockSize);
        // A null result goes to the runtime's invalid-parameter handler before any header is
        // written.
        if (raw == 0u)
        {
            Module1._invalid_parameter_noinfo_noreturn();
        }
        // Adding 35 and clearing the low 5 bits gives the first 32-byte boundary at least 4 bytes
        // past raw: raw 1000 gives 1035 & ~31 = 1024. The raw address is then stored at 1020,
        // where DeallocateBytes reads it back.
        void* aligned = (void*)((raw + 35u) & 4294967264u);
        *(int*)((byte*)aligned - 4) = (int)raw;
        return aligned;
    }

    /// <summary>
    /// Ints move by a plain byte copy; the return value is one past the last destination int.
    /// </summary>
    internal unsafe static int* IntUninitializedMove(int* _First, int* _Last, int* _Dest, std.br* _Al)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (int*)((byte*)_Dest + size);
    }

    /// <summary>
    /// Bytes for _Count ints, saturating to uint.MaxValue above 1073741823; 10 ints gives 40 bytes.
    /// </summary>
    internal static uint IntAllocationSize(uint _Count)
    {
        uint size = _Count * 4u;
        uint result;
        if (1073741823u >= _Count)
        {
            result = size;
        }
        else
        {
            result = uint.MaxValue;
        }
        return result;
    }

    /// <summary>
    /// Copies pointer slots by bytes and returns the end of the destination range.
    /// </summary>
    internal unsafe static std.bh** StringPtrUninitializedMove(std.bh** _First, std.bh** _Last, std.bh** _Dest, std.bt* _Al)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (std.bh**)((byte*)_Dest + size);
    }

    /// <summary>
    /// The string buffer needs no setup of its own, so construction returns self untouched.
    /// </summary>
    internal static unsafe std.bn._Bxty* WStringBufferCtor(std.bn._Bxty* self)
    {
        return self;
    }

    internal static unsafe int* GetUnwrappedInt(int* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Category tags carry no data; first and last are ignored.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IntPtrCategoryCtor(std._Really_trivial_ptr_iterator_tag* self, int** first, int** last)
    {
        return self;
    }

    /// <summary>
    /// Copies the ints by bytes; the allocator, category and tag arguments only pick this overload.
    /// </summary>
    internal unsafe static int* IntCopyMemmove(int* _First, int* _Last, int* _Dest, std.br* allocator, std._Really_trivial_ptr_iterator_tag category, std.ag tag)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (int*)((byte*)_Dest + size);
    }

    /// <summary>
    /// Writes the new position back into the iterator at _Dest. For raw pointers this is a plain
    /// store.
    /// </summary>
    internal static unsafe int** SeekIntIterator(int** _Dest, int* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe std.bh** GetUnwrappedStringPtr(std.bh** _Src)
    {
        return _Src;
    }

    internal unsafe static std._Really_trivial_ptr_iterator_tag* StringPtrPtrCategoryCtor(std._Really_trivial_ptr_iterator_tag* self, std.bh*** first, std.bh*** last)
    {
        return self;
    }

    internal unsafe static std.bh** StringPtrCopyMemmove(std.bh** _First, std.bh** _Last, std.bh** _Dest, std.bt* allocator, std._Really_trivial_ptr_iterator_tag category, std.ag tag)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (std.bh**)((byte*)_Dest + size);
    }

    /// <summary>
    /// Same store as SeekIntIterator, for an iterator over pointer slots.
    /// </summary>
    internal unsafe static std.bh*** SeekStringPtrIterator(std.bh*** _Dest, std.bh** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Byte-wise copy of an int range that returns the destination end.
    /// </summary>
    internal unsafe static int* IntCopyMemmoveRange(int* _First, int* _Last, int* _Dest)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (int*)((byte*)_Dest + size);
    }

    internal unsafe static std.bh** StringPtrCopyMemmoveRange(std.bh** _First, std.bh** _Last, std.bh** _Dest)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (std.bh**)((byte*)_Dest + size);
    }

    /// <summary>
    /// _N counts UTF-16 units, so the byte count passed to memmove is _N * 2; overlap is handled by
    /// memmove.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)Module1.memmove(_S1, _S2, _N * 2u);
    }

    internal static unsafe void CharAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// One byte per char, so the count already is the byte count and nothing can wrap.
    /// </summary>
    internal static uint ByteAllocationSize(uint _Count)
    {
        return _Count;
    }

    internal static uint ConvertLength(uint _Len)
    {
        return _Len;
    }

    /// <summary>
    /// Default construction leaves the three floats as they are; callers that need values must use
    /// the three-argument overload.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT3* Float3Ctor(EVRETO.SKFLOAT3* self)
    {
        return self;
    }

    /// <summary>
    /// Writes x, y and z at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT3* Float3Ctor(EVRETO.SKFLOAT3* self, float _x, float _y, float _z)
    {
        *(float*)self = _x;
        *(float*)((byte*)self + 4) = _y;
        *(float*)((byte*)self + 8) = _z;
        return self;
    }

    /// <summary>
    /// Copies the three floats in order from Float3 into self.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT3* Float3Copy(EVRETO.SKFLOAT3* self, EVRETO.SKFLOAT3* Float3)
    {
        *(float*)self = *(float*)Float3;
        *(float*)((byte*)self + 4) = *(float*)((byte*)Float3 + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)Float3 + 8);
        return self;
    }

    /// <summary>
    /// Writes x and y at offsets 0 and 4.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT2* Float2Ctor(EVRETO.SKFLOAT2* self, float _x, float _y)
    {
        *(float*)self = _x;
        *(float*)((byte*)self + 4) = _y;
        return self;
    }

    /// <summary>
    /// Default construction leaves the four floats as they are.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT4* Float4Ctor(EVRETO.SKFLOAT4* self)
    {
        return self;
    }

    internal static unsafe EVRETO.SKFLOAT4* Float4Ctor(EVRETO.SKFLOAT4* self, float _x, float _y, float _z, float _w)
    {
        *(float*)self = _x;
        *(float*)((byte*)self + 4) = _y;
        *(float*)((byte*)self + 8) = _z;
        *(float*)((byte*)self + 12) = _w;
        return self;
    }

    /// <summary>
    /// Copies four floats from Float4 into self.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT4* Float4Copy(EVRETO.SKFLOAT4* self, EVRETO.SKFLOAT4* Float4)
    {
        *(float*)self = *(float*)Float4;
        *(float*)((byte*)self + 4) = *(float*)((byte*)Float4 + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)Float4 + 8);
        *(float*)((byte*)self + 12) = *(float*)((byte*)Float4 + 12);
        return self;
    }

    /// <summary>
    /// Default sets every byte to 255, which is the highest value in each of the r, g, b and a
    /// positions the four-argument form uses.
    /// </summary>
    internal static unsafe EVRETO.SKCOLOR4* Color4Ctor(EVRETO.SKCOLOR4* self)
    {
        ((byte*)self)[0] = 255;
        ((byte*)self)[1] = 255;
        ((byte*)self)[2] = 255;
        ((byte*)self)[3] = 255;
        return self;
    }

    /// <summary>
    /// Stores the channels in byte order r, g, b, a.
    /// </summary>
    internal static unsafe EVRETO.SKCOLOR4* Color4Ctor(EVRETO.SKCOLOR4* self, byte _r, byte _g, byte _b, byte _a)
    {
        ((byte*)self)[0] = _r;
        ((byte*)self)[1] = _g;
        ((byte*)self)[2] = _b;
        ((byte*)self)[3] = _a;
        return self;
    }

    /// <summary>
    /// Copies by viewing both objects as vcg.ig and calling VcgFloat4Assign, which moves four
    /// floats (16 bytes).
    /// </summary>
    [SpecialName]
    internal unsafe static vcg.fx* VcgFxAssign(vcg.fx* self, vcg.fx* other)
    {
        Module1.VcgFloat4Assign((vcg.ig*)self, (vcg.ig*)other);
        return self;
    }

    /// <summary>
    /// Copies nothing and returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ga* GaAssign(std.ga* self, std.ga* other)
    {
        return self;
    }

    /// <summary>
    /// Returns self whatever IFXStringAssign reports; its int result is dropped.
    /// </summary>
    internal unsafe static IFXString* IFXStringCopyAssign(IFXString* self, IFXString* operand)
    {
        Module1.IFXStringAssign(self, operand);
        return self;
    }

    /// <summary>
    /// Copies two floats from operand into self and returns self for chaining.
    /// </summary>
    [SpecialName]
    internal unsafe static IFXVector2* Vector2Assign(IFXVector2* self, IFXVector2* operand)
    {
        *(float*)self = *(float*)operand;
        *(float*)((byte*)self + 4) = *(float*)((byte*)operand + 4);
        return self;
    }

    internal static unsafe IFXVector2* Vector2CopyCtor(IFXVector2* self, IFXVector2* operand)
    {
        *(float*)self = *(float*)operand;
        *(float*)((byte*)self + 4) = *(float*)((byte*)operand + 4);
        return self;
    }

    /// <summary>
    /// Copies three floats; the copy constructor below does the same without being an operator.
    /// </summary>
    [SpecialName]
    internal unsafe static IFXVector3* Vector3Assign(IFXVector3* self, IFXVector3* operand)
    {
        *(float*)self = *(float*)operand;
        *(float*)((byte*)self + 4) = *(float*)((byte*)operand + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)operand + 8);
        return self;
    }

    internal static unsafe IFXVector3* Vector3CopyCtor(IFXVector3* self, IFXVector3* operand)
    {
        *(float*)self = *(float*)operand;
        *(float*)((byte*)self + 4) = *(float*)((byte*)operand + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)operand + 8);
        return self;
    }

    /// <summary>
    /// Forwards to Vector4CopyCtor, so assignment and copy construction stay identical.
    /// </summary>
    [SpecialName]
    internal unsafe static IFXVector4* Vector4Assign(IFXVector4* self, IFXVector4* operand)
    {
        Module1.Vector4CopyCtor(self, operand);
        return self;
    }

    internal static unsafe IFXVector4* Vector4CopyCtor(IFXVector4* self, IFXVector4* operand)
    {
        *(float*)self = *(float*)operand;
        *(float*)((byte*)self + 4) = *(float*)((byte*)operand + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)operand + 8);
        *(float*)((byte*)self + 12) = *(float*)((byte*)operand + 12);
        return self;
    }

    /// <summary>
    /// Copies 16 floats by walking self and reading from the same position in operand, which is
    /// located by one fixed byte offset between the two objects.
    /// </summary>
    [SpecialName]
    internal unsafe static IFXMatrix4x4* Matrix4x4Assign(IFXMatrix4x4* self, IFXMatrix4x4* operand)
    {
        int remaining = 16;
        float* ptr = (float*)((void*)self);
        // Example: self at 2000 and operand at 2100 give an offset of 100. Each pass copies the
        // float at ptr + 100 onto ptr, then moves ptr on by 4 bytes.
        int offset = (int)((byte*)operand - (byte*)self);
        // The do/while runs exactly 16 times as remaining counts down from 16 to 0.
        do
        {
            remaining--;
            *(float*)ptr = *(float*)((byte*)ptr + offset);
            ptr += 1;
        }
        while (remaining != 0);
        return self;
    }

    /// <summary>
    /// Same 16-float copy as Matrix4x4Assign, used when self is being constructed.
    /// </summary>
    internal static unsafe IFXMatrix4x4* Matrix4x4CopyCtor(IFXMatrix4x4* self, IFXMatrix4x4* operand)
    {
        int remaining = 16;
        float* ptr = (float*)((void*)self);
        int offset = (int)((byte*)operand - (byte*)self);
        do
        {
            remaining--;
            *(float*)ptr = *(float*)((byte*)ptr + offset);
            ptr += 1;
        }
        while (remaining != 0);
        return self;
    }

    /// <summary>
    /// Reads the sixth pointer-sized slot, which is byte offset 20 when pointers are 4 bytes.
    /// </summary>
    internal static unsafe IFXListNode* ListNodeGetNext(IFXListNode* self)
    {
        return ((IFXListNode**)self)[5];
    }

    /// <summary>
    /// A value passed through EncodePointer must be passed through DecodePointer to get the
    /// original back.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public unsafe static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// A node is treated as valid when the byte at offset 4 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListNodeIsValid(IFXListNode* self)
    {
        return ((byte*)self)[4] != 0;
    }

    /// <summary>
    /// The reference count is the int at offset 0; ListContextSetCurrent raises the same field when
    /// it takes a node.
    /// </summary>
    internal static unsafe void ListNodeAddRef(IFXListNode* self)
    {
        *(int*)self = *(int*)self + 1;
    }

    /// <summary>
    /// Clears the current-node slot (offset 4) and the flag byte (offset 8). Offset 0 is left
    /// untouched.
    /// </summary>
    internal static unsafe void ListContextCtor(IFXListContext* self)
    {
        *(int*)((byte*)self + 4) = 0;
        ((byte*)self)[8] = 0;
    }

    /// <summary>
    /// The pointer at offset 4 is read only after ListContextSkipInvalid has run on the context, so
    /// the node returned is whatever that call left there.
    /// </summary>
    internal static unsafe IFXListNode* ListContextGetCurrent(IFXListContext* self)
    {
        Module1.ListContextSkipInvalid(self);
        return (IFXListNode*)(*(int*)((byte*)self + 4));
    }

    internal static unsafe void ListContextSetCurrent(IFXListContext* self, IFXListNode* @set)
    {
        uint current = (uint)(*(int*)((byte*)self + 4));
        if (current != 0u)
        {
            Module1.ListNodeRelease((IFXListNode*)current);
        }
        if (@set != null)
        {
            *(int*)@set = *(int*)@set + 1;
        }
        *(int*)((byte*)self + 4) = (int)@set;
    }

    /// <summary>
    /// Stores the flag as one byte at offset 8.
    /// </summary>
    internal static unsafe void ListContextSetFlag(IFXListContext* self, [MarshalAs(UnmanagedType.U1)] bool @set)
    {
        *(bool*)((byte*)self + 8) = @set;
    }

    /// <summary>
    /// Reads back the byte at offset 8 written by ListContextSetFlag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListContextGetFlag(IFXListContext* self)
    {
        return ((byte*)self)[8] != 0;
    }

    /// <summary>
    /// Assigning an object to itself is skipped. Otherwise the int at offset 4 and the description
    /// string at offset 8 are copied; the rest of the object is left as it was.
    /// </summary>
    internal static unsafe IFXException* IFXExceptionAssign(IFXException* self, IFXException* rOther)
    {
        if (self != rOther)
        {
            *(int*)((byte*)self + 4) = *(int*)((byte*)rOther + 4);
            Module1.IFXStringAssign((IFXString*)((byte*)self + 8), (IFXString*)((byte*)rOther + 8));
        }
        return self;
    }

    /// <summary>
    /// The member at offset 4 is the only part that needs destruction.
    /// </summary>
    internal static unsafe void MaterialDescDtor(EVRETO.SKMaterialDesc* self)
    {
        Module1.TextureDescDtor((EVRETO.SKTextureDesc*)((byte*)self + 4));
    }

    /// <summary>
    /// The allocation helpers call this runtime handler when a raw pointer is null or a stored
    /// header does not match.
    /// </summary>
    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// StdCall, unlike the surrounding Cdecl runtime imports.
    /// </summary>
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* p0);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("msvcp140.dll", EntryPoint = "?__ExceptionPtrDestroy@@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

    /// <summary>
    /// Sized form, used by DeallocateBytes and the scalar-delete helpers with each object's byte
    /// size.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void delete(void* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void delete(void* p0);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("msvcp140.dll", EntryPoint = "?_Xlength_error@std@@YAXPBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void XLengthError(sbyte* p0);

    [DllImport("msvcp140.dll", EntryPoint = "?_Xout_of_range@std@@YAXPBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void XOutOfRange(sbyte* p0);

    [DllImport("msvcp140.dll", EntryPoint = "?__ExceptionPtrCopy@@YAXPAXPBX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void* @new(uint p0);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Every raw copy helper in this class goes through this import, which tolerates overlapping
    /// ranges.
    /// </summary>
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DeleteArray(void* p0, uint p1);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

    /// <summary>
    /// ThisCall: the native member runs on the object passed as p0.
    /// </summary>
    [DllImport("msvcp140.dll", EntryPoint = "?_Getcvt@_Locinfo@std@@QBE?AU_Cvtvec@@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _Cvtvec* LocinfoGetCvt(std._Locinfo* p0, _Cvtvec* p1);

    [DllImport("msvcp140.dll", EntryPoint = "?_W_Getdays@_Locinfo@std@@QBEPBGXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort* LocinfoGetDays(std._Locinfo* p0);

    [DllImport("msvcp140.dll", EntryPoint = "?_W_Getmonths@_Locinfo@std@@QBEPBGXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort* LocinfoGetMonths(std._Locinfo* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ListNodeRelease(IFXListNode* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial IFXString* IFXStringCtor(IFXString* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void IFXStringDtor(IFXString* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int IFXStringAssign(IFXString* p0, IFXString* p1);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    /// <summary>
    /// The job and stop routines use this for short fixed pauses given in milliseconds.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("msvcp140.dll", EntryPoint = "?_Xbad_alloc@std@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void XBadAlloc();

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fclose(_iobuf* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _wremove(char* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _wfopen_s(_iobuf** p0, char* p1, char* p2);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial _iobuf* FormatGetFile(EVRETO.CKAbstractFormat* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial EVRETO.CKFormatOBJ* ObjFormatCtor(EVRETO.CKFormatOBJ* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ObjFormatBegin(EVRETO.CKFormatOBJ* p0);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ObjFormatEnd(EVRETO.CKFormatOBJ* p0);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ObjFormatWriteMesh(EVRETO.CKFormatOBJ* p0, void* p1, void* p2, void* p3, void* p4, void* p5, void* p6, int p7);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ObjFormatFinish(EVRETO.CKFormatOBJ* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial EVRETO.CKFormatSTL* StlFormatCtor(EVRETO.CKFormatSTL* p0, _iobuf* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool StlWriteHeader(EVRETO.CKFormatSTL* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool StlWriteFacet(EVRETO.CKFormatSTL* p0, EVRETO.SKFLOAT3 p1, EVRETO.SKFLOAT3 p2, EVRETO.SKFLOAT3 p3, EVRETO.SKFLOAT3 p4, [MarshalAs(UnmanagedType.U1)] bool p5, EVRETO.SKCOLOR4 p6);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool StlWriteFooter(EVRETO.CKFormatSTL* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* calloc(uint p0, uint p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _Mbrtowc(char* p0, sbyte* p1, uint p2, _Mbstatet* p3, _Cvtvec* p4);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wcscpy_s(char* p0, uint p1, char* p2);

    /// <summary>
    /// The job routines call this right after changing events, to yield the processor to other
    /// ready threads.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SwitchToThread();

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ResetEvent(void* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CloseHandle(void* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int TerminateThread(void* p0, uint p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetEvent(void* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DuplicateHandle(void* p0, void* p1, void* p2, void** p3, uint p4, int p5, uint p6);

    /// <summary>
    /// Returns the thread's previous suspend count; JobResume loops on it.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint ResumeThread(void* p0);

    /// <summary>
    /// Returns 0 when the handle is signalled; the job code passes uint.MaxValue to wait without a
    /// time limit.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint WaitForSingleObject(void* p0, uint p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetThreadPriority(void* p0, int p1);

    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PostThreadMessageW(uint p0, uint p1, uint p2, int p3);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* GetCurrentProcess();

    [DllImport("winmm.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint timeGetTime();

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int TryEnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MoveFileW(char* p0, char* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int RemoveDirectoryA(sbyte* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteFileW(char* p0);

    /// <summary>
    /// Returns uint.MaxValue when the attributes cannot be read, which IsDirectory and IsFolder
    /// treat as not a folder.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetFileAttributesA(sbyte* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetTempPathA(uint p0, sbyte* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetFileAttributesW(char* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FindClose(void* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetTempPathW(uint p0, char* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int RemoveDirectoryW(char* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FindNextFileW(void* p0, _WIN32_FIND_DATAW* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* FindFirstFileW(char* p0, _WIN32_FIND_DATAW* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);

    [DllImport("ucrtbase.dll", EntryPoint = "strstr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* NativeStrStr(sbyte* p0, sbyte* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CreateProcessW(char* p0, char* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, char* p7, _STARTUPINFOW* p8, _PROCESS_INFORMATION* p9);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void* NewArray(uint p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int K32EnumProcesses(uint* p0, uint p1, uint* p2);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int Process32FirstW(void* p0, tagPROCESSENTRY32W* p1);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int Process32NextW(void* p0, tagPROCESSENTRY32W* p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* CreateToolhelp32Snapshot(uint p0, uint p1);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* OpenProcess(uint p0, int p1, uint p2);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint SuspendThread(void* p0);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint K32GetProcessImageFileNameA(void* p0, sbyte* p1, uint p2);

    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int TerminateProcess(void* p0, uint p1);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void free(void* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial CPRCWin32Viewer* PrcViewerCtor(CPRCWin32Viewer* p0, HWND__* p1, HINSTANCE__* p2);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial IFXString* IFXStringCopyCtor(IFXString* p0, IFXString* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial CPDF3DNode* Pdf3DNodeCtor(CPDF3DNode* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial CPDF3DNode* Pdf3DNodeDtor(CPDF3DNode* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial IFXMatrix4x4* Matrix4x4Init(IFXMatrix4x4* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial ushort* gf_utf8_16(sbyte* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* malloc(uint p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial CU3DWin32Viewer2* U3DViewer2Ctor(CU3DWin32Viewer2* p0, HWND__* p1, HINSTANCE__* p2);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint wcstombs(sbyte* p0, char* p1, uint p2);

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ViewerSaveVisible(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ViewerRestoreVisible(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ViewerResetHighlight(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial CClippingPlane* ViewerGetClippingPlane(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ViewerStartAnimation(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ViewerStopAnimation(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ViewerResetAnimation(CPDF3DViewer* p0);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ViewerApplyView(CPDF3DViewer* p0, CPDF3DView* p1, float p2, float p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetPlaneType(CClippingPlane* p0, ETCrossSectionPlaneType p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial ETCrossSectionPlaneType ClipGetPlaneType(CClippingPlane* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetOffset(CClippingPlane* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ClipGetOffset(CClippingPlane* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetTilt1(CClippingPlane* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ClipGetTilt1(CClippingPlane* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetTilt2(CClippingPlane* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ClipGetTilt2(CClippingPlane* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetShowIntersections(CClippingPlane* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ClipGetShowIntersections(CClippingPlane* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetShowPlane(CClippingPlane* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static partial bool ClipGetShowPlane(CClippingPlane* p0);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetVector1(CClippingPlane* p0, IFXVector3* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial IFXVector3* ClipGetVector1(CClippingPlane* p0, IFXVector3* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetVector2(CClippingPlane* p0, IFXVector3* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial IFXVector3* ClipGetVector2(CClippingPlane* p0, IFXVector3* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void ClipSetPlaneAlpha(CClippingPlane* p0, float p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial float ClipGetPlaneAlpha(CClippingPlane* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* setlocale(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void* _getFiberPtrId();

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [SuppressUnmanagedCodeSecurity]
    internal static partial void __security_init_cookie();

    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Compares _N UTF-16 units as unsigned values and returns -1 or 1 at the first difference, or
    /// 0 after _N equal units; a 0 unit does not end the scan.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        while (0u < _N)
        {
            if (*_S1 != *_S2)
            {
                int result = -1;
                // Already known to differ, so >= means greater and the result becomes 1.
                if (*_S1 >= *_S2)
                {
                    result = -result;
                }
                return result;
            }
            _S1++;
            _S2++;
            _N -= 1u;
        }
        return 0;
    }

    /// <summary>
    /// Ignores the message and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LFPrcMeshLogCB(void* log_msg)
    {
        return true;
    }

    /// <summary>
    /// Decides whether a model ID takes part, using the exporter stored in g_pcsPrcThis. With none
    /// stored every ID passes; otherwise the parameter object whose pointer is at offset 6248
    /// decides through ExportParamIncludesModel.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LFPrcModelIDFilterCB(int nModelID)
    {
        U3DViewer.CKExportPRC* exporter = (U3DViewer.CKExportPRC*)Module1.g_pcsPrcThis;
        if (exporter == null)
        {
            return true;
        }
        return Module1.ExportParamIncludesModel((U3DViewer.CKExportParam*)(*(int*)((byte*)exporter + 6248)), nModelID);
    }

    /// <summary>
    /// Runs JobDtor, which terminates the worker, then frees the 68-byte object only when bit 0 of
    /// flags is set. Returns self either way, so with bit 0 clear the memory stays with the caller.
    /// </summary>
    internal static unsafe void* JobScalarDelete(CKJob* self, uint flags)
    {
        Module1.JobDtor(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 68u);
        }
        return self;
    }

    /// <summary>
    /// Stops an export run and leaves the object in its finished state; it always returns 0.
    /// </summary>
    internal static unsafe int PrcExportStop(U3DViewer.CKExportPRC* self)
    {
        // When the int at 6244 is nonzero, the byte at 6280 is set to 1 before the job is touched.
        if (*(int*)((byte*)self + 6244) != 0)
        {
            ((byte*)self)[6280] = 1;
        }
        // Only when the byte at 6272 is 1 is the job at 6276 stopped and destroyed.
        if (((byte*)self)[6272] == 1)
        {
            CKJob* job = (CKJob*)(*(int*)((byte*)self + 6276));
            if (job != null)
            {
                // JobStop may block on the job's event at offset 0. The slot is then read again
                // rather than reusing the earlier value.
                Module1.JobStop(job);
                job = (CKJob*)(*(int*)((byte*)self + 6276));
                if (job != null)
                {
                    // The job was allocated as a 68-byte object: its destructor runs first, then
                    // the sized delete, and the slot is cleared so later calls never see a freed
                    // job.
                    Module1.JobDtor(job);
                    Module1.delete(job, 68u);
                }
                *(int*)((byte*)self + 6276) = 0;
            }
        }
        // After a 5 ms pause, progress at 6268 is forced to 100 and the byte at 6272 to 0, whether
        // or not a job existed.
        Module1.Sleep(5u);
        *(int*)((byte*)self + 6268) = 100;
        ((byte*)self)[6272] = 0;
        return 0;
    }

    /// <summary>
    /// Returns the int at 6268, which the stop routine sets to 100.
    /// </summary>
    internal static unsafe int PrcExportGetProgress(U3DViewer.CKExportPRC* self)
    {
        return *(int*)((byte*)self + 6268);
    }

    /// <summary>
    /// Running while the byte at 6272 is nonzero; PrcExportStop clears it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PrcExportIsRunning(U3DViewer.CKExportPRC* self)
    {
        return ((byte*)self)[6272] != 0;
    }

    /// <summary>
    /// Returns the int at offset 6256 of the object.
    /// </summary>
    internal static unsafe int PrcExportGetStatus(U3DViewer.CKExportPRC* self)
    {
        return *(int*)((byte*)self + 6256);
    }

    /// <summary>
    /// Elements are 128 bytes, so the size is the byte span &gt;&gt; 7 and _Pos is scaled by 128.
    /// Example: a span of 384 gives 3 elements, and _Pos 3 goes to MaterialVectorOutOfRange.
    /// </summary>
    internal static unsafe EVRETO.SKMaterialDesc* MaterialVectorAt(std.hb* self, uint _Pos)
    {
        int first = *(int*)self;
        if ((uint)(*(int*)((byte*)self + 4) - first >> 7) <= _Pos)
        {
            Module1.MaterialVectorOutOfRange();
        }
        return (EVRETO.SKMaterialDesc*)((byte*)first + _Pos * 128u);
    }

    /// <summary>
    /// Element count: the byte span divided by 128 through a shift by 7.
    /// </summary>
    internal static unsafe uint MaterialVectorSize(std.hb* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 7);
    }

    internal static unsafe void MaterialVectorPushBack(std.hb* self, EVRETO.SKMaterialDesc* _Val)
    {
        Module1.MaterialVectorEmplaceBack(self, _Val);
    }

    /// <summary>
    /// If last has not reached end, the value is copy-constructed in place at last and last moves
    /// on by 128. Otherwise MaterialVectorEmplaceReallocate handles growth, with last as the
    /// insertion point.
    /// </summary>
    internal static unsafe void MaterialVectorEmplaceBack(std.hb* self, EVRETO.SKMaterialDesc* value)
    {
        uint last = (uint)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            Module1.MaterialDescCopyCtor((EVRETO.SKMaterialDesc*)last, value);
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 128;
        }
        else
        {
            Module1.MaterialVectorEmplaceReallocate(self, (EVRETO.SKMaterialDesc*)last, value);
        }
    }

    /// <summary>
    /// Tidy destroys each element's texture member and frees the block; nothing else is needed.
    /// </summary>
    internal static unsafe void MaterialVectorDtor(std.hb* self)
    {
        Module1.MaterialVectorTidy(self);
    }

    /// <summary>
    /// Nulls first, last and end so the block starts empty.
    /// </summary>
    internal static unsafe std.hb* MaterialVectorCtor(std.hb* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Moves last back to first; 8-byte float pairs need no per-element cleanup and the capacity is
    /// kept.
    /// </summary>
    internal static unsafe void Float2VectorClear(std.hc* self)
    {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void Float2VectorPushBack(std.hc* self, EVRETO.SKFLOAT2* _Val)
    {
        Module1.Float2VectorEmplaceBack(self, _Val);
    }

    /// <summary>
    /// Frees the storage through Float2VectorTidy; the pairs themselves need no destruction.
    /// </summary>
    internal static unsafe void Float2VectorDtor(std.hc* self)
    {
        Module1.Float2VectorTidy(self);
    }

    internal static unsafe std.hc* Float2VectorCtor(std.hc* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Indexes 12-byte elements from first and calls nothing when _Pos is out of range, so callers
    /// keep _Pos below Float3VectorSize.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT3* Float3VectorAt(std.hd* self, uint _Pos)
    {
        return (EVRETO.SKFLOAT3*)((byte*)(*(int*)self) + _Pos * 12u);
    }

    /// <summary>
    /// Signed division of the byte span by 12: a span of 36 gives 3.
    /// </summary>
    internal static unsafe uint Float3VectorSize(std.hd* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 12);
    }

    /// <summary>
    /// Moves last back to first and keeps the capacity for reuse.
    /// </summary>
    internal static unsafe void Float3VectorClear(std.hd* self)
    {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void Float3VectorPushBack(std.hd* self, EVRETO.SKFLOAT3* _Val)
    {
        Module1.Float3VectorEmplaceBack(self, _Val);
    }

    internal static unsafe void Float3VectorDtor(std.hd* self)
    {
        Module1.Float3VectorTidy(self);
    }

    internal static unsafe std.hd* Float3VectorCtor(std.hd* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// WStringVectorTidy does all of the cleanup.
    /// </summary>
    internal static unsafe void WStringVectorDtor(std.hw* self)
    {
        Module1.WStringVectorTidy(self);
    }

    internal static unsafe std.hw* WStringVectorCtor(std.hw* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Scales _Pos by 4 from first and calls nothing when _Pos is out of range, so callers keep
    /// _Pos below UIntVectorSize.
    /// </summary>
    internal static unsafe uint* UIntVectorAt(std.ic* self, uint _Pos)
    {
        return (uint*)(*(int*)self) + _Pos;
    }

    /// <summary>
    /// Element count: the byte span shifted right by 2.
    /// </summary>
    internal static unsafe uint UIntVectorSize(std.ic* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// Moves last back to first; the capacity remains for reuse.
    /// </summary>
    internal static unsafe void UIntVectorClear(std.ic* self)
    {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void UIntVectorPushBack(std.ic* self, uint* _Val)
    {
        Module1.UIntVectorEmplaceBack(self, _Val);
    }

    /// <summary>
    /// Rvalue flavour of push; it hands the pointer to UIntVectorEmplaceBackRvalue unchanged.
    /// </summary>
    internal static unsafe void UIntVectorPushBackRvalue(std.ic* self, uint* _Val)
    {
        Module1.UIntVectorEmplaceBackRvalue(self, _Val);
    }

    internal static unsafe void UIntVectorDtor(std.ic* self)
    {
        Module1.UIntVectorTidy(self);
    }

    internal static unsafe std.ic* UIntVectorCtor(std.ic* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Copies four single bytes, one per channel, from other into self.
    /// </summary>
    [SpecialName]
    internal static unsafe vcg.ie* VcgColorAssign(vcg.ie* self, vcg.ie* other)
    {
        ((byte*)self)[0] = ((byte*)other)[0];
        ((byte*)self)[1] = ((byte*)other)[1];
        ((byte*)self)[2] = ((byte*)other)[2];
        ((byte*)self)[3] = ((byte*)other)[3];
        return self;
    }

    /// <summary>
    /// Copies four floats (16 bytes) from other into self; VcgFxAssign relies on this.
    /// </summary>
    [SpecialName]
    internal static unsafe vcg.ig* VcgFloat4Assign(vcg.ig* self, vcg.ig* other)
    {
        *(float*)self = *(float*)other;
        *(float*)((byte*)self + 4) = *(float*)((byte*)other + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)other + 8);
        *(float*)((byte*)self + 12) = *(float*)((byte*)other + 12);
        return self;
    }

    /// <summary>
    /// Same capacity test as WStringValPtr: 8 or more selects the heap pointer at offset 0,
    /// otherwise the inline buffer at self.
    /// </summary>
    internal static unsafe char* WStringCStr(std.bh* self)
    {
        char* result = (char*)self;
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            result = (char*)(*(int*)self);
        }
        return result;
    }

    internal static unsafe void NarrowStringPairDtor(std.ca* self)
    {
    }

    internal static unsafe void NarrowStringBaseDtor(std.cg* self)
    {
    }

    internal static unsafe void NarrowStringValDtor(std.bw* self)
    {
    }

    /// <summary>
    /// Material header slots: last at 4, first at 0, end at 8.
    /// </summary>
    internal static unsafe EVRETO.SKMaterialDesc** MaterialVectorValLast(std.jq* self)
    {
        return (EVRETO.SKMaterialDesc**)((byte*)self + 4);
    }

    internal static unsafe EVRETO.SKMaterialDesc** MaterialVectorValLastConst(std.jq* self)
    {
        return (EVRETO.SKMaterialDesc**)((byte*)self + 4);
    }

    internal static unsafe EVRETO.SKMaterialDesc** MaterialVectorValFirst(std.jq* self)
    {
        return (EVRETO.SKMaterialDesc**)self;
    }

    internal static unsafe EVRETO.SKMaterialDesc** MaterialVectorValFirstConst(std.jq* self)
    {
        return (EVRETO.SKMaterialDesc**)self;
    }

    internal static unsafe std.jr* MaterialVectorValGetAlloc(std.jq* self)
    {
        return (std.jr*)self;
    }

    /// <summary>
    /// Nulls the three pointers of a fresh material header.
    /// </summary>
    internal static unsafe std.jq* MaterialVectorValCtor(std.jq* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe EVRETO.SKFLOAT2** Float2VectorValLast(std.js* self)
    {
        return (EVRETO.SKFLOAT2**)((byte*)self + 4);
    }

    internal static unsafe EVRETO.SKFLOAT2** Float2VectorValFirst(std.js* self)
    {
        return (EVRETO.SKFLOAT2**)self;
    }

    internal static unsafe std.jt* Float2VectorValGetAlloc(std.js* self)
    {
        return (std.jt*)self;
    }

    internal static unsafe void Float2VectorValDtor(std.js* self)
    {
    }

    /// <summary>
    /// Nulls the three pointers of a fresh float-pair header.
    /// </summary>
    internal static unsafe std.js* Float2VectorValCtor(std.js* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe EVRETO.SKFLOAT3** Float3VectorValLast(std.ju* self)
    {
        return (EVRETO.SKFLOAT3**)((byte*)self + 4);
    }

    internal static unsafe EVRETO.SKFLOAT3** Float3VectorValLastConst(std.ju* self)
    {
        return (EVRETO.SKFLOAT3**)((byte*)self + 4);
    }

    internal static unsafe EVRETO.SKFLOAT3** Float3VectorValFirst(std.ju* self)
    {
        return (EVRETO.SKFLOAT3**)self;
    }

    internal static unsafe EVRETO.SKFLOAT3** Float3VectorValFirstConst(std.ju* self)
    {
        return (EVRETO.SKFLOAT3**)self;
    }

    internal static unsafe std.jv* Float3VectorValGetAlloc(std.ju* self)
    {
        return (std.jv*)self;
    }

    internal static unsafe void Float3VectorValDtor(std.ju* self)
    {
    }

    /// <summary>
    /// Nulls the three pointers of a fresh float-triple header.
    /// </summary>
    internal static unsafe std.ju* Float3VectorValCtor(std.ju* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void MaterialVectorOrphanRange(std.hb* self, EVRETO.SKMaterialDesc* first, EVRETO.SKMaterialDesc* last)
    {
    }

    /// <summary>
    /// Runs TextureDescDtor on the member at offset 4 of each live element from first up to last.
    /// It then frees the whole capacity span and nulls the three pointers; a null first skips
    /// everything.
    /// </summary>
    internal static unsafe void MaterialVectorTidy(std.hb* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            byte* current = (byte*)first;
            byte* last = (byte*)(*(int*)((byte*)self + 4));
            while (current != last)
            {
                Module1.TextureDescDtor((EVRETO.SKTextureDesc*)(current + 4));
                current += 128;
            }
            // first is read again after the loop before the byte count is worked out.
            first = (uint)(*(int*)self);
            // Capacity in elements (span >> 7) times 128 gives back the allocated byte count; a
            // span of 1280 frees 1280 bytes.
            Module1.DeallocateBytes((void*)first, (uint)(((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 7) * 128));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// True while there is room for one more 128-byte element in place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MaterialVectorHasUnusedCapacity(std.hb* self)
    {
        return *(int*)((byte*)self + 8) != *(int*)((byte*)self + 4);
    }

    internal static unsafe void Float2VectorOrphanRange(std.hc* self, EVRETO.SKFLOAT2* first, EVRETO.SKFLOAT2* last)
    {
    }

    /// <summary>
    /// Same freeing rule for 8-byte elements: the span is rounded down with &gt;&gt; 3 &lt;&lt; 3
    /// before release.
    /// </summary>
    internal static unsafe void Float2VectorTidy(std.hc* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 3 << 3));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void Float2VectorDestroyRange(std.hc* self, EVRETO.SKFLOAT2* _First, EVRETO.SKFLOAT2* _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Float2VectorHasUnusedCapacity(std.hc* self)
    {
        return *(int*)((byte*)self + 8) != *(int*)((byte*)self + 4);
    }

    internal static unsafe void Float3VectorOrphanRange(std.hd* self, EVRETO.SKFLOAT3* first, EVRETO.SKFLOAT3* last)
    {
    }

    /// <summary>
    /// Same freeing rule for 12-byte elements: / 12 * 12 rounds the span down to whole elements.
    /// </summary>
    internal static unsafe void Float3VectorTidy(std.hd* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((*(int*)((byte*)self + 8) - (int)first) / 12 * 12));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void Float3VectorDestroyRange(std.hd* self, EVRETO.SKFLOAT3* _First, EVRETO.SKFLOAT3* _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Float3VectorHasUnusedCapacity(std.hd* self)
    {
        return *(int*)((byte*)self + 8) != *(int*)((byte*)self + 4);
    }

    internal static unsafe std.bh** WStringVectorValLast(std.jw* self)
    {
        return (std.bh**)((byte*)self + 4);
    }

    internal static unsafe std.bh** WStringVectorValFirst(std.jw* self)
    {
        return (std.bh**)self;
    }

    internal static unsafe void WStringVectorValDtor(std.jw* self)
    {
    }

    /// <summary>
    /// Nulls the three pointers of a fresh string-array header.
    /// </summary>
    internal static unsafe std.jw* WStringVectorValCtor(std.jw* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe uint** UIntVectorValLast(std.jy* self)
    {
        return (uint**)((byte*)self + 4);
    }

    internal static unsafe uint** UIntVectorValLastConst(std.jy* self)
    {
        return (uint**)((byte*)self + 4);
    }

    internal static unsafe uint** UIntVectorValFirst(std.jy* self)
    {
        return (uint**)self;
    }

    internal static unsafe uint** UIntVectorValFirstConst(std.jy* self)
    {
        return (uint**)self;
    }

    internal static unsafe std.jz* UIntVectorValGetAlloc(std.jy* self)
    {
        return (std.jz*)self;
    }

    internal static unsafe void UIntVectorValDtor(std.jy* self)
    {
    }

    /// <summary>
    /// Nulls the three pointers of a fresh uint header.
    /// </summary>
    internal static unsafe std.jy* UIntVectorValCtor(std.jy* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void UIntVectorOrphanRange(std.ic* self, uint* first, uint* last)
    {
    }

    /// <summary>
    /// Frees the uint storage by its capacity span and nulls the header; a null first does nothing.
    /// </summary>
    internal static unsafe void UIntVectorTidy(std.ic* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void UIntVectorDestroyRange(std.ic* self, uint* _First, uint* _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntVectorHasUnusedCapacity(std.ic* self)
    {
        return *(int*)((byte*)self + 8) != *(int*)((byte*)self + 4);
    }

    internal static unsafe void NarrowStringBufferDtor(std.bw._Bxty* self)
    {
    }

    /// <summary>
    /// The narrow form holds 15 chars plus a terminator inline, so a capacity of 16 or more means a
    /// heap buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NarrowStringIsLarge(std.bw* self)
    {
        return 16u <= (uint)(*(int*)((byte*)self + 20));
    }

    /// <summary>
    /// Capacity 16 or more returns the heap pointer stored at offset 0; otherwise the inline bytes
    /// starting at self.
    /// </summary>
    internal static unsafe sbyte* NarrowStringValPtr(std.bw* self)
    {
        sbyte* result = (sbyte*)self;
        if (16u <= (uint)(*(int*)((byte*)self + 20)))
        {
            result = (sbyte*)(*(int*)self);
        }
        return result;
    }

    internal static unsafe std.ke* CharAllocatorCopy(std.ke* self, std.ke* _Al)
    {
        return self;
    }

    internal static unsafe std.bw* NarrowStringPairGetVal(std.ca* self)
    {
        return (std.bw*)self;
    }

    internal static unsafe std.bw* NarrowStringPairGetValConst(std.ca* self)
    {
        return (std.bw*)self;
    }

    internal static unsafe std.ke* NarrowStringPairGetAlloc(std.ca* self)
    {
        return (std.ke*)self;
    }

    internal static unsafe std.ke* NarrowStringPairGetAllocConst(std.ca* self)
    {
        return (std.ke*)self;
    }

    internal static unsafe void NarrowStringPairRelease(std.ca* self)
    {
    }

    /// <summary>
    /// Resets to the empty inline state without freeing anything. Any heap buffer must be released
    /// first, as WStringTidyDeallocate does, or its address is lost.
    /// </summary>
    internal static unsafe void WStringBecomeSmall(std.bh* self)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 7;
        *(short*)self = 0;
    }

    /// <summary>
    /// Frees a heap buffer of capacity + 1 bytes (including the terminator) when capacity is 16 or
    /// more. It then sets length 0, capacity 15 and first byte 0, the narrow empty inline state.
    /// </summary>
    internal static unsafe void NarrowStringTidyDeallocate(std.bk* self)
    {
        uint capacity = (uint)(*(int*)((byte*)self + 20));
        if (16u <= capacity)
        {
            Module1.DeallocateBytes((void*)(*(int*)self), capacity + 1u);
        }
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 15;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// Largest narrow-string length allowed.
    /// </summary>
    internal static unsafe uint NarrowStringMaxSize(std.bk* self)
    {
        return 2147483647u;
    }

    /// <summary>
    /// One byte per char, so the count is already the byte size and goes straight into the 4096 /
    /// nonzero / zero tiers.
    /// </summary>
    internal static unsafe sbyte* CharAllocatorAllocate(std.ke* self, uint _Count)
    {
        void* result;
        if (_Count >= 4096u)
        {
            result = Module1.AllocateManuallyAligned(_Count);
        }
        else if (_Count != 0u)
        {
            result = Module1.@new(_Count);
        }
        else
        {
            result = null;
        }
        return (sbyte*)result;
    }

    /// <summary>
    /// Frees _Count bytes; the count must match the allocation so that the 4096-byte path matches
    /// too.
    /// </summary>
    internal static unsafe void CharAllocatorDeallocate(std.ke* self, sbyte* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count);
    }

    internal static unsafe std.jr* MaterialCompressedPairGetAlloc(std.kg* self)
    {
        return (std.jr*)self;
    }

    internal static unsafe EVRETO.SKMaterialDesc** MaterialVectorValEnd(std.jq* self)
    {
        return (EVRETO.SKMaterialDesc**)((byte*)self + 8);
    }

    internal static unsafe EVRETO.SKMaterialDesc** MaterialVectorValEndConst(std.jq* self)
    {
        return (EVRETO.SKMaterialDesc**)((byte*)self + 8);
    }

    internal static unsafe std.kh* MaterialVectorValAsData(std.jq* self)
    {
        return (std.kh*)self;
    }

    internal static unsafe std.kh* MaterialVectorValAsDataConst(std.jq* self)
    {
        return (std.kh*)self;
    }

    internal static unsafe void MaterialVectorValDtor(std.jq* self)
    {
    }

    internal static unsafe std.jt* Float2CompressedPairGetAlloc(std.ki* self)
    {
        return (std.jt*)self;
    }

    internal static unsafe EVRETO.SKFLOAT2** Float2VectorValEnd(std.js* self)
    {
        return (EVRETO.SKFLOAT2**)((byte*)self + 8);
    }

    internal static unsafe EVRETO.SKFLOAT2** Float2VectorValEndConst(std.js* self)
    {
        return (EVRETO.SKFLOAT2**)((byte*)self + 8);
    }

    internal static unsafe EVRETO.SKFLOAT2** Float2VectorValLastConst(std.js* self)
    {
        return (EVRETO.SKFLOAT2**)((byte*)self + 4);
    }

    internal static unsafe std.kj* Float2VectorValAsData(std.js* self)
    {
        return (std.kj*)self;
    }

    internal static unsafe std.jv* Float3CompressedPairGetAlloc(std.kk* self)
    {
        return (std.jv*)self;
    }

    internal static unsafe EVRETO.SKFLOAT3** Float3VectorValEnd(std.ju* self)
    {
        return (EVRETO.SKFLOAT3**)((byte*)self + 8);
    }

    internal static unsafe EVRETO.SKFLOAT3** Float3VectorValEndConst(std.ju* self)
    {
        return (EVRETO.SKFLOAT3**)((byte*)self + 8);
    }

    internal static unsafe std.kl* Float3VectorValAsData(std.ju* self)
    {
        return (std.kl*)self;
    }

    internal static unsafe std.kl* Float3VectorValAsDataConst(std.ju* self)
    {
        return (std.kl*)self;
    }

    /// <summary>
    /// Destroys the texture member at offset 4 of each 128-byte element in [_First, _Last); the
    /// storage is not freed.
    /// </summary>
    internal static unsafe void MaterialVectorDestroyRange(std.hb* self, EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last)
    {
        byte* current = (byte*)_First;
        while (current != (byte*)_Last)
        {
            Module1.TextureDescDtor((EVRETO.SKTextureDesc*)(current + 4));
            current += 128;
        }
    }

    /// <summary>
    /// Capacity in 128-byte elements (span &gt;&gt; 7).
    /// </summary>
    internal static unsafe uint MaterialVectorCapacity(std.hb* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 7);
    }

    /// <summary>
    /// Frees _Count 128-byte elements; _Count must be the allocated capacity.
    /// </summary>
    internal static unsafe void MaterialAllocatorDeallocate(std.jr* self, EVRETO.SKMaterialDesc* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count * 128u);
    }

    /// <summary>
    /// Capacity in 8-byte elements (span &gt;&gt; 3).
    /// </summary>
    internal static unsafe uint Float2VectorCapacity(std.hc* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 3);
    }

    internal static unsafe void Float2AllocatorDeallocate(std.jt* self, EVRETO.SKFLOAT2* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count << 3);
    }

    /// <summary>
    /// Capacity in 12-byte elements, by signed division.
    /// </summary>
    internal static unsafe uint Float3VectorCapacity(std.hd* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 12);
    }

    internal static unsafe void Float3AllocatorDeallocate(std.jv* self, EVRETO.SKFLOAT3* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count * 12u);
    }

    internal static unsafe std.bh** WStringVectorValEnd(std.jw* self)
    {
        return (std.bh**)((byte*)self + 8);
    }

    internal static unsafe std.km* WStringVectorValAsData(std.jw* self)
    {
        return (std.km*)self;
    }

    internal static unsafe std.kn* WStringVectorValGetAlloc(std.jw* self)
    {
        return (std.kn*)self;
    }

    /// <summary>
    /// Capacity in 24-byte elements; a span of 240 gives 10.
    /// </summary>
    internal static unsafe uint WStringVectorCapacity(std.hw* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 24);
    }

    /// <summary>
    /// Frees _Count 24-byte elements by byte size.
    /// </summary>
    internal static unsafe void WStringAllocatorDeallocate(std.kn* self, std.bh* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count * 24u);
    }

    internal static unsafe std.jz* UIntCompressedPairGetAlloc(std.ko* self)
    {
        return (std.jz*)self;
    }

    internal static unsafe uint** UIntVectorValEnd(std.jy* self)
    {
        return (uint**)((byte*)self + 8);
    }

    internal static unsafe uint** UIntVectorValEndConst(std.jy* self)
    {
        return (uint**)((byte*)self + 8);
    }

    internal static unsafe std.kp* UIntVectorValAsData(std.jy* self)
    {
        return (std.kp*)self;
    }

    internal static unsafe std.kp* UIntVectorValAsDataConst(std.jy* self)
    {
        return (std.kp*)self;
    }

    /// <summary>
    /// Capacity in 4-byte uints.
    /// </summary>
    internal static unsafe uint UIntVectorCapacity(std.ic* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
    }

    internal static unsafe void UIntAllocatorDeallocate(std.jz* self, uint* _Ptr, uint _Count)
    {
        Module1.DeallocateBytes(_Ptr, _Count << 2);
    }

    /// <summary>
    /// Same capacity-8 test as WStringValPtr, used where the object must not change.
    /// </summary>
    internal static unsafe char* WStringValPtrConst(std.bn* self)
    {
        char* result = (char*)self;
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            result = (char*)(*(int*)self);
        }
        return result;
    }

    internal static unsafe std.bw* NarrowStringBaseGetVal(std.cg* self)
    {
        return (std.bw*)self;
    }

    internal static unsafe std.bw* NarrowStringBaseGetValConst(std.cg* self)
    {
        return (std.bw*)self;
    }

    internal static unsafe std.ke* NarrowStringBaseGetAlloc(std.cg* self)
    {
        return (std.ke*)self;
    }

    internal static unsafe std.ke* NarrowStringBaseGetAllocConst(std.cg* self)
    {
        return (std.ke*)self;
    }

    /// <summary>
    /// One-byte elements, so the whole 32-bit range is the limit.
    /// </summary>
    internal static unsafe uint CharAllocatorMaxSize(std.ke* allocator)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Copies _Count UTF-16 units as _Count &lt;&lt; 1 bytes; overlap is allowed.
    /// </summary>
    internal static unsafe char* WCharCopy(char* _First1, char* _First2, uint _Count)
    {
        return (char*)Module1.memmove(_First1, _First2, _Count << 1);
    }

    /// <summary>
    /// Counts UTF-16 units up to the first 0, which is not counted: "abc" gives 3.
    /// </summary>
    internal static unsafe uint WCharLength(char* _First)
    {
        char* end = _First;
        while (*end != '\0')
        {
            end++;
        }
        return (uint)(end - _First);
    }

    internal static unsafe std.kh* MaterialCompressedPairGetVal(std.kg* self)
    {
        return (std.kh*)self;
    }

    internal static unsafe std.kh* MaterialCompressedPairGetValConst(std.kg* self)
    {
        return (std.kh*)self;
    }

    internal static unsafe std.kj* Float2CompressedPairGetVal(std.ki* self)
    {
        return (std.kj*)self;
    }

    internal static unsafe EVRETO.SKFLOAT2** Float2VectorValFirstConst(std.js* self)
    {
        return (EVRETO.SKFLOAT2**)self;
    }

    internal static unsafe std.kj* Float2VectorValAsDataConst(std.js* self)
    {
        return (std.kj*)self;
    }

    internal static unsafe std.kl* Float3CompressedPairGetVal(std.kk* self)
    {
        return (std.kl*)self;
    }

    internal static unsafe std.kl* Float3CompressedPairGetValConst(std.kk* self)
    {
        return (std.kl*)self;
    }

    internal static unsafe std.km* WStringCompressedPairGetVal(std.ku* self)
    {
        return (std.km*)self;
    }

    internal static unsafe std.kn* WStringCompressedPairGetAlloc(std.ku* self)
    {
        return (std.kn*)self;
    }

    internal static unsafe std.bh** WStringVectorValEndConst(std.jw* self)
    {
        return (std.bh**)((byte*)self + 8);
    }

    internal static unsafe std.bh** WStringVectorValFirstConst(std.jw* self)
    {
        return (std.bh**)self;
    }

    internal static unsafe std.kp* UIntCompressedPairGetVal(std.ko* self)
    {
        return (std.kp*)self;
    }

    internal static unsafe std.kp* UIntCompressedPairGetValConst(std.ko* self)
    {
        return (std.kp*)self;
    }

    internal static unsafe std.kj* Float2CompressedPairGetValConst(std.ki* self)
    {
        return (std.kj*)self;
    }

    internal static unsafe std.km* WStringVectorValAsDataConst(std.jw* self)
    {
        return (std.km*)self;
    }

    internal static unsafe std.km* WStringCompressedPairGetValConst(std.ku* self)
    {
        return (std.km*)self;
    }

    internal static unsafe EVRETO.SKMaterialDesc* ForwardMaterial(EVRETO.SKMaterialDesc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKMaterialDesc* UnfancyMaterial(EVRETO.SKMaterialDesc* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe EVRETO.SKFLOAT2* ForwardFloat2(EVRETO.SKFLOAT2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKFLOAT2* UnfancyFloat2(EVRETO.SKFLOAT2* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe EVRETO.SKFLOAT3* ForwardFloat3(EVRETO.SKFLOAT3* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKFLOAT3* UnfancyFloat3(EVRETO.SKFLOAT3* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe uint* ForwardUInt(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ForwardUIntRvalue(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* UnfancyUInt(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void UIntAllocatorConstruct(std.jz* allocator, uint* _Ptr, uint* _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    internal static unsafe uint* ForwardUIntMoved(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void UIntAllocatorConstructMoved(std.jz* allocator, uint* _Ptr, uint* _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    internal static unsafe sbyte* UnfancyChar(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Nulls the three header pointers; the tag only selects the overload.
    /// </summary>
    internal static unsafe std.kg* MaterialCompressedPairCtor(std.kg* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ki* Float2CompressedPairCtor(std.ki* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.kk* Float3CompressedPairCtor(std.kk* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void Float2DestroyRange(EVRETO.SKFLOAT2* _First, EVRETO.SKFLOAT2* _Last, std.jt* _Al)
    {
    }

    internal static unsafe void Float3DestroyRange(EVRETO.SKFLOAT3* _First, EVRETO.SKFLOAT3* _Last, std.jv* _Al)
    {
    }

    internal static unsafe std.ku* WStringCompressedPairCtor(std.ku* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ko* UIntCompressedPairCtor(std.ko* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void UIntDestroyRange(uint* _First, uint* _Last, std.jz* _Al)
    {
    }

    /// <summary>
    /// Move and forward helpers for strings return their argument unchanged.
    /// </summary>
    internal static unsafe std.bn* MoveWStringVal(std.bn* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bh* ForwardWString(std.bh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bp* ForwardWCharAllocatorRef(std.bp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** MoveCharPtr(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void CharAllocatorDestroy(std.ke* allocator, sbyte** _Ptr)
    {
    }

    internal static unsafe void CharAllocatorConstruct(std.ke* allocator, sbyte** _Ptr, sbyte** _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    /// <summary>
    /// Same per-element cleanup as MaterialVectorDestroyRange, called with the allocator instead of
    /// the array.
    /// </summary>
    internal static unsafe void MaterialDestroyRange(EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last, std.jr* _Al)
    {
        byte* current = (byte*)_First;
        while (current != (byte*)_Last)
        {
            Module1.TextureDescDtor((EVRETO.SKTextureDesc*)(current + 4));
            current += 128;
        }
    }

    internal static unsafe std.kh* MaterialVectorDataCtor(std.kh* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.kj* Float2VectorDataCtor(std.kj* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.kl* Float3VectorDataCtor(std.kl* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Unlike the int version, this destroys each old element's texture member before freeing the
    /// old block. _Newvec must therefore already hold moved copies. The header then points at the
    /// new block, scaled by 128 bytes per element.
    /// </summary>
    internal static unsafe void MaterialVectorChangeArray(std.hb* self, EVRETO.SKMaterialDesc* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            byte* current = (byte*)first;
            byte* last = (byte*)(*(int*)((byte*)self + 4));
            while (current != last)
            {
                Module1.TextureDescDtor((EVRETO.SKTextureDesc*)(current + 4));
                current += 128;
            }
            first = (uint)(*(int*)self);
            Module1.DeallocateBytes((void*)first, (uint)(((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 7) * 128));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)((byte*)_Newvec + _Newsize * 128u);
        *(int*)((byte*)self + 8) = (int)((byte*)_Newvec + _Newcapacity * 128u);
    }

    /// <summary>
    /// 1.5x growth with a limit of 33554431 elements (33554431 * 128 = 4294967168, the last
    /// 128-byte total under 2^32); beyond the limit it returns _Newsize. Capacity 4 with request 5
    /// gives 6.
    /// </summary>
    internal static unsafe uint MaterialVectorCalculateGrowth(std.hb* self, uint _Newsize)
    {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 7);
        uint half = oldCapacity >> 1;
        if (oldCapacity > 33554431u - half)
        {
            return _Newsize;
        }
        uint geometric = half + oldCapacity;
        return geometric >= _Newsize ? geometric : _Newsize;
    }

    internal static unsafe void MaterialVectorUmoveIfNoexcept(std.hb* self, EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last, EVRETO.SKMaterialDesc* _Dest)
    {
        // Relocation of materials goes through MaterialUninitializedMove with the array cast as
        // its allocator.
        Module1.MaterialUninitializedMove(_First, _Last, _Dest, (std.jr*)self);
    }

    internal static unsafe EVRETO.SKMaterialDesc* MaterialVectorUmove(std.hb* self, EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last, EVRETO.SKMaterialDesc* _Dest)
    {
        return Module1.MaterialUninitializedMove(_First, _Last, _Dest, (std.jr*)self);
    }

    internal static unsafe uint MaterialVectorMaxSize(std.hb* self)
    {
        return 33554431u;
    }

    /// <summary>
    /// Allocates _Count 128-byte elements; counts above 33554431 saturate the size to uint.MaxValue
    /// before the tiers apply.
    /// </summary>
    internal static unsafe EVRETO.SKMaterialDesc* MaterialAllocatorAllocate(std.jr* self, uint _Count)
    {
        uint size = _Count * 128u;
        if (33554431u < _Count)
        {
            size = uint.MaxValue;
        }
        if (size >= 4096u)
        {
            return (EVRETO.SKMaterialDesc*)Module1.AllocateManuallyAligned(size);
        }
        if (size != 0u)
        {
            return (EVRETO.SKMaterialDesc*)Module1.@new(size);
        }
        return null;
    }

    internal static unsafe std.jr* MaterialAllocatorDefault(std.jr* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the old block by its 8-byte-rounded span, then points the header at _Newvec scaled by
    /// 8 bytes per element.
    /// </summary>
    internal static unsafe void Float2VectorChangeArray(std.hc* self, EVRETO.SKFLOAT2* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 3 << 3));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)((byte*)_Newvec + _Newsize * 8u);
        *(int*)((byte*)self + 8) = (int)((byte*)_Newvec + _Newcapacity * 8u);
    }

    /// <summary>
    /// Growth limit 536870911 pairs (536870911 * 8 = 4294967288); capacity 8 with request 9 gives
    /// 12.
    /// </summary>
    internal static unsafe uint Float2VectorCalculateGrowth(std.hc* self, uint _Newsize)
    {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 3);
        uint half = oldCapacity >> 1;
        if (oldCapacity > 536870911u - half)
        {
            return _Newsize;
        }
        uint geometric = half + oldCapacity;
        return geometric >= _Newsize ? geometric : _Newsize;
    }

    internal static unsafe void Float2VectorUmoveIfNoexcept(std.hc* self, EVRETO.SKFLOAT2* _First, EVRETO.SKFLOAT2* _Last, EVRETO.SKFLOAT2* _Dest)
    {
        Module1.Float2UninitializedMove(_First, _Last, _Dest, (std.jt*)self);
    }

    internal static unsafe EVRETO.SKFLOAT2* Float2VectorUmove(std.hc* self, EVRETO.SKFLOAT2* _First, EVRETO.SKFLOAT2* _Last, EVRETO.SKFLOAT2* _Dest)
    {
        return Module1.Float2UninitializedMove(_First, _Last, _Dest, (std.jt*)self);
    }

    internal static unsafe uint Float2VectorMaxSize(std.hc* self)
    {
        return 536870911u;
    }

    internal static unsafe uint Float2VectorSize(std.hc* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 3);
    }

    /// <summary>
    /// Allocates _Count 8-byte pairs; a count above 536870911 saturates the size.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT2* Float2AllocatorAllocate(std.jt* self, uint _Count)
    {
        uint size = _Count << 3;
        if (536870911u < _Count)
        {
            size = uint.MaxValue;
        }
        if (size >= 4096u)
        {
            return (EVRETO.SKFLOAT2*)Module1.AllocateManuallyAligned(size);
        }
        if (size != 0u)
        {
            return (EVRETO.SKFLOAT2*)Module1.@new(size);
        }
        return null;
    }

    internal static unsafe std.jt* Float2AllocatorDefault(std.jt* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the old block by its 12-byte-rounded span, then points the header at _Newvec scaled by
    /// 12 bytes per element.
    /// </summary>
    internal static unsafe void Float3VectorChangeArray(std.hd* self, EVRETO.SKFLOAT3* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((*(int*)((byte*)self + 8) - (int)first) / 12 * 12));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)((byte*)_Newvec + _Newsize * 12u);
        *(int*)((byte*)self + 8) = (int)((byte*)_Newvec + _Newcapacity * 12u);
    }

    /// <summary>
    /// Growth limit 357913941 triples (357913941 * 12 = 4294967292); capacity 2 with request 3
    /// gives 3.
    /// </summary>
    internal static unsafe uint Float3VectorCalculateGrowth(std.hd* self, uint _Newsize)
    {
        uint oldCapacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 12);
        uint half = oldCapacity >> 1;
        if (oldCapacity > 357913941u - half)
        {
            return _Newsize;
        }
        uint geometric = half + oldCapacity;
        return geometric >= _Newsize ? geometric : _Newsize;
    }

    internal static unsafe void Float3VectorUmoveIfNoexcept(std.hd* self, EVRETO.SKFLOAT3* _First, EVRETO.SKFLOAT3* _Last, EVRETO.SKFLOAT3* _Dest)
    {
        Module1.Float3UninitializedMove(_First, _Last, _Dest, (std.jv*)self);
    }

    internal static unsafe EVRETO.SKFLOAT3* Float3VectorUmove(std.hd* self, EVRETO.SKFLOAT3* _First, EVRETO.SKFLOAT3* _Last, EVRETO.SKFLOAT3* _Dest)
    {
        return Module1.Float3UninitializedMove(_First, _Last, _Dest, (std.jv*)self);
    }

    internal static unsafe uint Float3VectorMaxSize(std.hd* self)
    {
        return 357913941u;
    }

    /// <summary>
    /// Allocates _Count 12-byte triples; a count above 357913941 saturates the size.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT3* Float3AllocatorAllocate(std.jv* self, uint _Count)
    {
        uint size = _Count * 12u;
        if (357913941u < _Count)
        {
            size = uint.MaxValue;
        }
        if (size >= 4096u)
        {
            return (EVRETO.SKFLOAT3*)Module1.AllocateManuallyAligned(size);
        }
        if (size != 0u)
        {
            return (EVRETO.SKFLOAT3*)Module1.@new(size);
        }
        return null;
    }

    internal static unsafe std.jv* Float3AllocatorDefault(std.jv* self)
    {
        return self;
    }

    internal static unsafe std.km* WStringVectorDataCtor(std.km* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.kn* WStringAllocatorDefault(std.kn* self)
    {
        return self;
    }

    internal static unsafe std.kp* UIntVectorDataCtor(std.kp* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees the old uint block by its capacity span, then repoints the header at _Newvec.
    /// </summary>
    internal static unsafe void UIntVectorChangeArray(std.ic* self, uint* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            Module1.DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)(_Newvec + _Newsize);
        *(int*)((byte*)self + 8) = (int)(_Newvec + _Newcapacity);
    }

    /// <summary>
    /// Same 1.5x growth with the 1073741823-element limit as the int version.
    /// </summary>
    internal static unsafe uint UIntVectorCalculateGrowth(std.ic* self, uint _Newsize)
    {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
        uint half = oldCapacity >> 1;
        if (oldCapacity > 1073741823u - half)
        {
            return _Newsize;
        }
        uint geometric = half + oldCapacity;
        return geometric >= _Newsize ? geometric : _Newsize;
    }

    internal static unsafe void UIntVectorUmoveIfNoexcept(std.ic* self, uint* _First, uint* _Last, uint* _Dest)
    {
        Module1.memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    internal static unsafe uint* UIntVectorUmove(std.ic* self, uint* _First, uint* _Last, uint* _Dest)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (uint*)((byte*)_Dest + size);
    }

    internal static unsafe uint UIntVectorMaxSize(std.ic* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Allocates _Count uints; counts above 1073741823 saturate the size.
    /// </summary>
    internal static unsafe uint* UIntAllocatorAllocate(std.jz* self, uint _Count)
    {
        uint size = _Count << 2;
        if (1073741823u < _Count)
        {
            size = uint.MaxValue;
        }
        if (size >= 4096u)
        {
            return (uint*)Module1.AllocateManuallyAligned(size);
        }
        if (size != 0u)
        {
            return (uint*)Module1.@new(size);
        }
        return null;
    }

    internal static unsafe std.jz* UIntAllocatorDefault(std.jz* self)
    {
        return self;
    }

    /// <summary>
    /// Copies three floats (12 bytes) from other into self.
    /// </summary>
    [SpecialName]
    internal static unsafe vcg.jx* VcgFloat3Assign(vcg.jx* self, vcg.jx* other)
    {
        *(float*)self = *(float*)other;
        *(float*)((byte*)self + 4) = *(float*)((byte*)other + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)other + 8);
        return self;
    }

    internal static unsafe std.bp* WCharAllocatorDefault(std.bp* self)
    {
        return self;
    }

    internal static unsafe uint MaterialAllocatorMaxSize(std.jr* allocator)
    {
        return 33554431u;
    }

    internal static unsafe std.jr* MaterialVectorValGetAllocConst(std.jq* self)
    {
        return (std.jr*)self;
    }

    internal static unsafe uint Float2AllocatorMaxSize(std.jt* allocator)
    {
        return 536870911u;
    }

    internal static unsafe std.jt* Float2VectorValGetAllocConst(std.js* self)
    {
        return (std.jt*)self;
    }

    internal static unsafe uint Float3AllocatorMaxSize(std.jv* allocator)
    {
        return 357913941u;
    }

    internal static unsafe std.jv* Float3VectorValGetAllocConst(std.ju* self)
    {
        return (std.jv*)self;
    }

    internal static unsafe void MaterialVectorUmoveIfNoexceptTagged(std.hb* self, EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last, EVRETO.SKMaterialDesc* _Dest, std.ag tag)
    {
        Module1.MaterialUninitializedMove(_First, _Last, _Dest, (std.jr*)self);
    }

    internal static unsafe void Float2VectorUmoveIfNoexceptTagged(std.hc* self, EVRETO.SKFLOAT2* _First, EVRETO.SKFLOAT2* _Last, EVRETO.SKFLOAT2* _Dest, std.ag tag)
    {
        Module1.Float2UninitializedMove(_First, _Last, _Dest, (std.jt*)self);
    }

    internal static unsafe void Float3VectorUmoveIfNoexceptTagged(std.hd* self, EVRETO.SKFLOAT3* _First, EVRETO.SKFLOAT3* _Last, EVRETO.SKFLOAT3* _Dest, std.ag tag)
    {
        Module1.Float3UninitializedMove(_First, _Last, _Dest, (std.jv*)self);
    }

    internal static unsafe uint UIntAllocatorMaxSize(std.jz* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe std.jz* UIntVectorValGetAllocConst(std.jy* self)
    {
        return (std.jz*)self;
    }

    internal static unsafe void UIntVectorUmoveIfNoexceptTrivial(std.ic* self, uint* _First, uint* _Last, uint* _Dest, std.ag tag)
    {
        Module1.memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    internal static unsafe std.bw._Bxty* NarrowStringBufferCtor(std.bw._Bxty* self)
    {
        return self;
    }

    internal static unsafe std.jr* MaterialCompressedPairGetAllocConst(std.kg* self)
    {
        return (std.jr*)self;
    }

    internal static unsafe std.jt* Float2CompressedPairGetAllocConst(std.ki* self)
    {
        return (std.jt*)self;
    }

    internal static unsafe std.jv* Float3CompressedPairGetAllocConst(std.kk* self)
    {
        return (std.jv*)self;
    }

    internal static unsafe std.jz* UIntCompressedPairGetAllocConst(std.ko* self)
    {
        return (std.jz*)self;
    }

    /// <summary>
    /// Copies a zero-terminated byte string, terminator included, into a fresh calloc block; the
    /// last two parameters are never read. Example: "ab" gives size 3. A null calloc result goes to
    /// XBadAlloc. The copy comes from calloc, so it pairs with free.
    /// </summary>
    internal static unsafe sbyte* DuplicateString(sbyte* _Ptr, sbyte* unused, _Cvtvec* conversion)
    {
        sbyte* end = _Ptr;
        while (*end != 0)
        {
            end++;
        }
        uint size = (uint)(end - _Ptr + 1);
        sbyte* copy = (sbyte*)Module1.calloc(size, 1u);
        if (copy == null)
        {
            Module1.XBadAlloc();
        }
        for (uint i = 0u; i < size; i++)
        {
            copy[i] = _Ptr[i];
        }
        return copy;
    }

    internal static unsafe std.ke* ForwardCharAllocator(std.ke* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void Float2DestroyRangeTrivial(EVRETO.SKFLOAT2* first, EVRETO.SKFLOAT2* last, std.jt* allocator, std.ag tag)
    {
    }

    internal static unsafe void Float3DestroyRangeTrivial(EVRETO.SKFLOAT3* first, EVRETO.SKFLOAT3* last, std.jv* allocator, std.ag tag)
    {
    }

    internal static unsafe void UIntDestroyRangeTrivial(uint* first, uint* last, std.jz* allocator, std.ag tag)
    {
    }

    internal static unsafe sbyte** ForwardCharPtr(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same texture-member cleanup over [_First, _Last); the tag only selects the overload.
    /// </summary>
    internal static unsafe void MaterialDestroyRangeTagged(EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last, std.jr* _Al, std.fm tag)
    {
        byte* current = (byte*)_First;
        while (current != (byte*)_Last)
        {
            Module1.TextureDescDtor((EVRETO.SKTextureDesc*)(current + 4));
            current += 128;
        }
    }

    /// <summary>
    /// Bytes for _Count 128-byte records, or uint.MaxValue past 33554431; 3 records gives 384.
    /// </summary>
    internal static uint MaterialAllocationSize(uint _Count)
    {
        return 33554431u >= _Count ? _Count * 128u : uint.MaxValue;
    }

    /// <summary>
    /// Bytes for _Count 8-byte pairs, or uint.MaxValue past 536870911.
    /// </summary>
    internal static uint Float2AllocationSize(uint _Count)
    {
        return 536870911u >= _Count ? _Count << 3 : uint.MaxValue;
    }

    /// <summary>
    /// Bytes for _Count 12-byte triples, or uint.MaxValue past 357913941; 3 gives 36.
    /// </summary>
    internal static uint Float3AllocationSize(uint _Count)
    {
        return 357913941u >= _Count ? _Count * 12u : uint.MaxValue;
    }

    internal static unsafe uint* UIntUninitializedMove(uint* _First, uint* _Last, uint* _Dest, std.jz* _Al)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (uint*)((byte*)_Dest + size);
    }

    internal static unsafe std.bh* UnfancyWString(std.bh* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Destroys one record by its texture member at offset 4; the storage is not freed.
    /// </summary>
    internal static unsafe void MaterialAllocatorDestroy(std.jr* allocator, EVRETO.SKMaterialDesc* _Ptr)
    {
        Module1.TextureDescDtor((EVRETO.SKTextureDesc*)((byte*)_Ptr + 4));
    }

    internal static unsafe EVRETO.SKMaterialDesc* GetUnwrappedMaterial(EVRETO.SKMaterialDesc* _Src)
    {
        return _Src;
    }

    internal static unsafe std._Unused_parameter* UnusedParameterCtor(std._Unused_parameter* self, std.ag* tag)
    {
        return self;
    }

    internal static unsafe EVRETO.SKMaterialDesc** SeekMaterialIterator(EVRETO.SKMaterialDesc** _Dest, EVRETO.SKMaterialDesc* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe EVRETO.SKFLOAT2* GetUnwrappedFloat2(EVRETO.SKFLOAT2* _Src)
    {
        return _Src;
    }

    internal static unsafe EVRETO.SKFLOAT2** SeekFloat2Iterator(EVRETO.SKFLOAT2** _Dest, EVRETO.SKFLOAT2* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe EVRETO.SKFLOAT3* GetUnwrappedFloat3(EVRETO.SKFLOAT3* _Src)
    {
        return _Src;
    }

    internal static unsafe EVRETO.SKFLOAT3** SeekFloat3Iterator(EVRETO.SKFLOAT3** _Dest, EVRETO.SKFLOAT3* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe uint* GetUnwrappedUInt(uint* _Src)
    {
        return _Src;
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* UIntPtrCategoryCtor(std._Really_trivial_ptr_iterator_tag* self, uint** first, uint** last)
    {
        return self;
    }

    internal static unsafe uint* UIntCopyMemmove(uint* _First, uint* _Last, uint* _Dest, std.jz* allocator, std._Really_trivial_ptr_iterator_tag category, std.ag tag)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (uint*)((byte*)_Dest + size);
    }

    internal static unsafe uint** SeekUIntIterator(uint** _Dest, uint* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Destroys the record's texture member, then frees its 128 bytes only when bit 0 of flags is
    /// set; returns self either way.
    /// </summary>
    internal static unsafe void* MaterialScalarDelete(EVRETO.SKMaterialDesc* self, uint flags)
    {
        Module1.TextureDescDtor((EVRETO.SKTextureDesc*)((byte*)self + 4));
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 128u);
        }
        return self;
    }

    /// <summary>
    /// Sets first equal to last and returns last, which empties the built range so a later
    /// destructor leaves those elements alone.
    /// </summary>
    internal static unsafe EVRETO.SKFLOAT3* Float3BackoutRelease(std.lk* self)
    {
        int last = *(int*)((byte*)self + 4);
        *(int*)self = last;
        return (EVRETO.SKFLOAT3*)last;
    }

    internal static unsafe void Float3BackoutDtor(std.lk* self)
    {
    }

    /// <summary>
    /// first and last both start at _Dest, an empty range of built elements; the allocator pointer
    /// goes at offset 8.
    /// </summary>
    internal static unsafe std.lk* Float3BackoutCtor(std.lk* self, EVRETO.SKFLOAT3* _Dest, std.jv* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe EVRETO.SKFLOAT2* Float2BackoutRelease(std.ll* self)
    {
        int last = *(int*)((byte*)self + 4);
        *(int*)self = last;
        return (EVRETO.SKFLOAT2*)last;
    }

    internal static unsafe void Float2BackoutDtor(std.ll* self)
    {
    }

    internal static unsafe std.ll* Float2BackoutCtor(std.ll* self, EVRETO.SKFLOAT2* _Dest, std.jt* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe EVRETO.SKMaterialDesc* MaterialBackoutRelease(std.lm* self)
    {
        int last = *(int*)((byte*)self + 4);
        *(int*)self = last;
        return (EVRETO.SKMaterialDesc*)last;
    }

    /// <summary>
    /// Destroys the texture member of every 128-byte element in [first, last). After
    /// MaterialBackoutRelease that range is empty and nothing is destroyed.
    /// </summary>
    internal static unsafe void MaterialBackoutDtor(std.lm* self)
    {
        byte* last = (byte*)(*(int*)((byte*)self + 4));
        byte* current = (byte*)(*(int*)self);
        while (current != last)
        {
            Module1.TextureDescDtor((EVRETO.SKTextureDesc*)(current + 4));
            current += 128;
        }
    }

    /// <summary>
    /// first and last both start at _Dest; the allocator pointer is stored at offset 8.
    /// </summary>
    internal static unsafe std.lm* MaterialBackoutCtor(std.lm* self, EVRETO.SKMaterialDesc* _Dest, std.jr* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe EVRETO.SKMaterialDesc* ForwardMaterialConst(EVRETO.SKMaterialDesc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKFLOAT2* ForwardFloat2Const(EVRETO.SKFLOAT2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKFLOAT3* ForwardFloat3Const(EVRETO.SKFLOAT3* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* UIntCopyMemmoveRange(uint* _First, uint* _Last, uint* _Dest)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (uint*)((byte*)_Dest + size);
    }

    internal static unsafe EVRETO.SKMaterialDesc* ForwardMaterialMove(EVRETO.SKMaterialDesc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKFLOAT2* ForwardFloat2Move(EVRETO.SKFLOAT2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe EVRETO.SKFLOAT3* ForwardFloat3Move(EVRETO.SKFLOAT3* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Rewrites the name in place, turning each ':', '\\', '.', '/', '-' and ',' into '_'. The
    /// buffer must be writable, and the method always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FilterNameBySign(char* rawName)
    {
        char* end = rawName;
        while (*end != '\0')
        {
            end++;
        }
        int length = (int)(end - rawName);
        for (int i = 0; i < length; i++)
        {
            // Example: "a.b-c" becomes "a_b_c"; other characters, spaces included, stay as they
            // are.
            char sign = rawName[i];
            if (sign == ':' || sign == '\\' || sign == '.' || sign == '/' || sign == '-' || sign == ',')
            {
                rawName[i] = '_';
            }
        }
        return true;
    }

    /// <summary>
    /// Hands the message to TraceLogMessage as a UTF-16 string and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LFMeshLogCB(void* log_msg)
    {
        Module1.TraceLogMessage((char*)log_msg);
        return true;
    }

    /// <summary>
    /// Same rule as LFPrcModelIDFilterCB, reading the exporter from g_pcsThis: with none stored
    /// every ID passes, otherwise the parameter object at offset 6248 decides.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LFModelIDFilterCB(int i_nModelID)
    {
        U3DViewer.CKExportU3D* exporter = (U3DViewer.CKExportU3D*)Module1.g_pcsThis;
        if (exporter == null)
        {
            return true;
        }
        return Module1.ExportParamIncludesModel((U3DViewer.CKExportParam*)(*(int*)((byte*)exporter + 6248)), i_nModelID);
    }

    /// <summary>
    /// Same steps as PrcExportStop on the same offsets: flag 6280 is set when 6244 is nonzero, the
    /// job at 6276 is stopped, destroyed and cleared, then after 5 ms progress at 6268 becomes 100
    /// and the running byte at 6272 becomes 0. Always returns 0.
    /// </summary>
    internal static unsafe int U3DExportStop(U3DViewer.CKExportU3D* self)
    {
        if (*(int*)((byte*)self + 6244) != 0)
        {
            ((byte*)self)[6280] = 1;
        }
        if (((byte*)self)[6272] == 1)
        {
            CKJob* job = (CKJob*)(*(int*)((byte*)self + 6276));
            if (job != null)
            {
                Module1.JobStop(job);
                job = (CKJob*)(*(int*)((byte*)self + 6276));
                if (job != null)
                {
                    Module1.JobDtor(job);
                    Module1.delete(job, 68u);
                }
                *(int*)((byte*)self + 6276) = 0;
            }
        }
        Module1.Sleep(5u);
        *(int*)((byte*)self + 6268) = 100;
        ((byte*)self)[6272] = 0;
        return 0;
    }

    /// <summary>
    /// Returns the int at 6268; U3DExportStop sets it to 100.
    /// </summary>
    internal static unsafe int U3DExportGetProgress(U3DViewer.CKExportU3D* self)
    {
        return *(int*)((byte*)self + 6268);
    }

    /// <summary>
    /// Running while the byte at 6272 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool U3DExportIsRunning(U3DViewer.CKExportU3D* self)
    {
        return ((byte*)self)[6272] != 0;
    }

    /// <summary>
    /// Returns the int at offset 6264.
    /// </summary>
    internal static unsafe int U3DExportGetStatus(U3DViewer.CKExportU3D* self)
    {
        return *(int*)((byte*)self + 6264);
    }

    /// <summary>
    /// Zeroes the event slots at 0, 4 and 8 and the ints at 12 and 16 before JobReset, so on a
    /// fresh object JobReset sees null handles and closes nothing.
    /// </summary>
    internal static unsafe CKJob* JobCtor(CKJob* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        Module1.JobReset(self);
        return self;
    }

    /// <summary>
    /// JobTerminate brings the worker down and resets every field.
    /// </summary>
    internal static unsafe void JobDtor(CKJob* self)
    {
        Module1.JobTerminate(self);
    }

    /// <summary>
    /// Sets the event at offset 0, the one that JobWaitSignal, JobPause, JobStop and JobTerminate
    /// wait on.
    /// </summary>
    internal static unsafe void JobSignal(CKJob* self)
    {
        Module1.SetEvent((void*)(*(int*)self));
    }

    internal static unsafe void JobResetSignal(CKJob* self)
    {
        Module1.ResetEvent((void*)(*(int*)self));
    }

    /// <summary>
    /// Waits without limit on the event at offset 0; returns 1 when WaitForSingleObject reports 0
    /// (signalled), otherwise 0.
    /// </summary>
    internal static unsafe int JobWaitSignal(CKJob* self)
    {
        return Module1.WaitForSingleObject((void*)(*(int*)self), uint.MaxValue) == 0u ? 1 : 0;
    }

    /// <summary>
    /// Closes whichever of the event handles at 0, 4 and 8 are set and nulls each slot, then zeroes
    /// the thread handle (32), thread id (40), mark (44) and counters. The int at 52 is set to 30.
    /// </summary>
    internal static unsafe void JobReset(CKJob* self)
    {
        uint doneEvent = (uint)(*(int*)self);
        if (doneEvent != 0u)
        {
            Module1.CloseHandle((void*)doneEvent);
            *(int*)self = 0;
        }
        uint runEvent = (uint)(*(int*)((byte*)self + 4));
        if (runEvent != 0u)
        {
            Module1.CloseHandle((void*)runEvent);
            *(int*)((byte*)self + 4) = 0;
        }
        uint continueEvent = (uint)(*(int*)((byte*)self + 8));
        if (continueEvent != 0u)
        {
            Module1.CloseHandle((void*)continueEvent);
            *(int*)((byte*)self + 8) = 0;
        }
        *(int*)((byte*)self + 32) = 0;
        *(int*)((byte*)self + 36) = 0;
        *(int*)((byte*)self + 40) = 0;
        *(int*)((byte*)self + 44) = 0;
        *(int*)((byte*)self + 52) = 30;
        *(int*)((byte*)self + 48) = 0;
        *(int*)((byte*)self + 56) = 0;
        *(int*)((byte*)self + 64) = 0;
        *(int*)((byte*)self + 60) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
    }

    /// <summary>
    /// Returns 0 without a thread handle at 32. The first time only, tracked by the int at 16, it
    /// calls ResumeThread until the reported suspend count is no longer positive.
    /// </summary>
    internal static unsafe int JobResume(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        if (*(int*)((byte*)self + 16) == 0)
        {
            // ResumeThread returns the previous count: a thread suspended twice gives 2, then 1,
            // then 0, and the loop ends. A failure reads as -1 through the int cast and also ends
            // it.
            while ((int)Module1.ResumeThread((void*)(*(int*)((byte*)self + 32))) > 0)
            {
            }
            *(int*)((byte*)self + 16) = 1;
        }
        return 1;
    }

    /// <summary>
    /// Always reports 1.
    /// </summary>
    internal static unsafe int JobCheck(CKJob* self)
    {
        return 1;
    }

    /// <summary>
    /// Prepares a fresh start: clears the int at 12, resets the events at 4 and 8, and records
    /// state 2, the state from which JobStart resumes the thread. Returns 0 only when there is no
    /// thread handle.
    /// </summary>
    internal static unsafe int JobPrepare(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        *(int*)((byte*)self + 12) = 0;
        Module1.ResetEvent((void*)(*(int*)((byte*)self + 4)));
        Module1.ResetEvent((void*)(*(int*)((byte*)self + 8)));
        *(int*)((byte*)self + 20) = 2;
        return 1;
    }

    /// <summary>
    /// Resets the event at offset 4 when a thread exists.
    /// </summary>
    internal static unsafe int JobResetRunEvent(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        Module1.ResetEvent((void*)(*(int*)((byte*)self + 4)));
        return 1;
    }

    /// <summary>
    /// Sets the event at offset 4 when a thread exists.
    /// </summary>
    internal static unsafe int JobSetRunEvent(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        Module1.SetEvent((void*)(*(int*)((byte*)self + 4)));
        return 1;
    }

    /// <summary>
    /// Acts only in state 1. It resets the events at 0 and 8, yields, sets the event at 4 if a
    /// thread exists, then waits without limit for the event at 0. The state becomes 0, and the
    /// result is 1 when the wait succeeded.
    /// </summary>
    internal static unsafe int JobPause(CKJob* self)
    {
        int result = 0;
        if (*(int*)((byte*)self + 20) == 1)
        {
            Module1.ResetEvent((void*)(*(int*)self));
            Module1.ResetEvent((void*)(*(int*)((byte*)self + 8)));
            Module1.SwitchToThread();
            if (*(int*)((byte*)self + 32) != 0)
            {
                Module1.SetEvent((void*)(*(int*)((byte*)self + 4)));
            }
            result = Module1.WaitForSingleObject((void*)(*(int*)self), uint.MaxValue) == 0u ? 1 : 0;
            *(int*)((byte*)self + 20) = 0;
        }
        return result;
    }

    /// <summary>
    /// Acts only in state 0: it resets the event at 4, sets the event at 8, records state 1 and
    /// returns 1. Any other state returns 0 and changes nothing.
    /// </summary>
    internal static unsafe int JobContinue(CKJob* self)
    {
        int result = 0;
        if (*(int*)((byte*)self + 20) == 0)
        {
            if (*(int*)((byte*)self + 32) != 0)
            {
                Module1.ResetEvent((void*)(*(int*)((byte*)self + 4)));
            }
            Module1.SetEvent((void*)(*(int*)((byte*)self + 8)));
            *(int*)((byte*)self + 20) = 1;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Dispatches on the state at 20: 0 goes to JobContinue, 1 is already running and returns 1,
    /// and 2 starts or restarts the thread. Any other state returns 1 with nothing done.
    /// </summary>
    internal static unsafe int JobStart(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        int state = *(int*)((byte*)self + 20);
        if (state == 0)
        {
            return Module1.JobContinue(self);
        }
        if (state == 1)
        {
            return 1;
        }
        if (state == 2)
        {
            // The int at 12 stays 0 until the first start from state 2 finishes. On later starts
            // the event at 0 is reset here, then waited on once the event at 8 has been set.
            if (*(int*)((byte*)self + 12) != 0)
            {
                Module1.ResetEvent((void*)(*(int*)self));
            }
            if (*(int*)((byte*)self + 32) != 0)
            {
                Module1.ResetEvent((void*)(*(int*)((byte*)self + 4)));
            }
            // JobResume wakes the thread only the first time, because of its own flag; the event
            // at 8 is then set.
            Module1.JobResume(self);
            Module1.SetEvent((void*)(*(int*)((byte*)self + 8)));
            if (*(int*)((byte*)self + 12) != 0)
            {
                Module1.WaitForSingleObject((void*)(*(int*)self), uint.MaxValue);
            }
            // Records that a start has happened, so the next start from state 2 takes the
            // reset-and-wait path.
            if (*(int*)((byte*)self + 12) == 0)
            {
                *(int*)((byte*)self + 12) = 1;
            }
            *(int*)((byte*)self + 20) = 1;
        }
        return 1;
    }

    /// <summary>
    /// Brings the job to state 2. With no thread it returns 0. When the int at 48 is 2 it only
    /// waits on the event at 0. From state 0 it simply records 2; from state 1 it first does the
    /// same reset, yield, signal and wait as JobPause.
    /// </summary>
    internal static unsafe int JobStop(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        if (*(int*)((byte*)self + 48) == 2)
        {
            Module1.WaitForSingleObject((void*)(*(int*)self), uint.MaxValue);
            return 1;
        }
        int state = *(int*)((byte*)self + 20);
        if (state == 0)
        {
            *(int*)((byte*)self + 20) = 2;
        }
        else if (state == 1)
        {
            Module1.ResetEvent((void*)(*(int*)self));
            Module1.ResetEvent((void*)(*(int*)((byte*)self + 8)));
            Module1.SwitchToThread();
            if (*(int*)((byte*)self + 32) != 0)
            {
                Module1.SetEvent((void*)(*(int*)((byte*)self + 4)));
            }
            Module1.WaitForSingleObject((void*)(*(int*)self), uint.MaxValue);
            *(int*)((byte*)self + 20) = 2;
        }
        return 1;
    }

    /// <summary>
    /// Forced stop: after 10 ms it clears the int at 24, calls TerminateThread on the handle at 32
    /// and closes that handle. It pauses again, records state 2 and lets JobReset close the events.
    /// Always returns 1.
    /// </summary>
    internal static unsafe int JobKill(CKJob* self)
    {
        Module1.Sleep(10u);
        uint thread = (uint)(*(int*)((byte*)self + 32));
        if (thread != 0u)
        {
            *(int*)((byte*)self + 24) = 0;
            Module1.TerminateThread((void*)thread, 0u);
            Module1.CloseHandle((void*)(*(int*)((byte*)self + 32)));
        }
        Module1.Sleep(10u);
        *(int*)((byte*)self + 20) = 2;
        Module1.JobReset(self);
        return 1;
    }

    /// <summary>
    /// Ends the worker and resets the job, returning 1 in every case. JobStop runs first, which
    /// usually leaves the state at 2 by the time the state is checked.
    /// </summary>
    internal static unsafe int JobTerminate(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 1;
        }
        Module1.JobStop(self);
        int state = *(int*)((byte*)self + 20);
        // From state 0 or 1, the thread is sent on (event at 8) with state 3 recorded and given
        // 1000 ms to set the event at 0. On timeout it is ended with TerminateThread, or at once
        // after 1 ms when the int at 48 is 2.
        if (state == 0 || state == 1)
        {
            if (state == 0)
            {
                *(int*)((byte*)self + 20) = 3;
                Module1.ResetEvent((void*)(*(int*)self));
                Module1.SetEvent((void*)(*(int*)((byte*)self + 8)));
                Module1.SwitchToThread();
                if (2 == *(int*)((byte*)self + 48))
                {
                    Module1.Sleep(1u);
                    *(int*)((byte*)self + 24) = 0;
                    Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
                }
                else if (Module1.WaitForSingleObject((void*)(*(int*)self), 1000u) != 0u)
                {
                    *(int*)((byte*)self + 24) = 0;
                    Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
                }
            }
            *(int*)((byte*)self + 20) = 3;
            Module1.JobPause(self);
            Module1.ResetEvent((void*)(*(int*)self));
            Module1.SetEvent((void*)(*(int*)((byte*)self + 8)));
            Module1.SwitchToThread();
            if (2 == *(int*)((byte*)self + 48))
            {
                Module1.Sleep(1u);
                *(int*)((byte*)self + 24) = 0;
                Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
            }
            else if (Module1.WaitForSingleObject((void*)(*(int*)self), 1000u) != 0u)
            {
                *(int*)((byte*)self + 24) = 0;
                Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
            }
        }
        else if (state == 2)
        {
            // In state 2, a thread that never finished a start (int at 12 is 0) is ended at once.
            // One that did is resumed, signalled with state 3 and given the same 1000 ms before
            // TerminateThread.
            if (*(int*)((byte*)self + 12) == 0)
            {
                *(int*)((byte*)self + 20) = 3;
                *(int*)((byte*)self + 24) = 0;
                Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
            }
            else
            {
                *(int*)((byte*)self + 20) = 3;
                Module1.JobResume(self);
                Module1.ResetEvent((void*)(*(int*)self));
                Module1.SetEvent((void*)(*(int*)((byte*)self + 8)));
                Module1.SwitchToThread();
                if (2 == *(int*)((byte*)self + 48))
                {
                    Module1.Sleep(1u);
                    *(int*)((byte*)self + 24) = 0;
                    Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
                }
                else if (Module1.WaitForSingleObject((void*)(*(int*)self), 1000u) != 0u)
                {
                    *(int*)((byte*)self + 24) = 0;
                    Module1.TerminateThread((void*)(*(int*)((byte*)self + 32)), 0u);
                }
            }
        }
        // JobReset closes the event handles however the thread ended.
        Module1.JobReset(self);
        return 1;
    }

    internal static unsafe int JobGetState(CKJob* self)
    {
        return *(int*)((byte*)self + 20);
    }

    /// <summary>
    /// A stored id of 0 never matches, so this returns 0 even when dwThreadID is 0.
    /// </summary>
    internal static unsafe int JobIsThread(CKJob* self, uint dwThreadID)
    {
        uint threadId = (uint)(*(int*)((byte*)self + 40));
        if (threadId == 0u)
        {
            return 0;
        }
        return dwThreadID == threadId ? 1 : 0;
    }

    /// <summary>
    /// Mark 0 never matches, whatever is stored at offset 44.
    /// </summary>
    internal static unsafe int JobHasMark(CKJob* self, int nThreadMark)
    {
        if (nThreadMark == 0)
        {
            return 0;
        }
        return *(int*)((byte*)self + 44) == nThreadMark ? 1 : 0;
    }

    internal static unsafe uint JobGetThreadId(CKJob* self)
    {
        return (uint)(*(int*)((byte*)self + 40));
    }

    /// <summary>
    /// Stores the caller's mark at offset 44 for JobHasMark to compare.
    /// </summary>
    internal static unsafe void JobSetMark(CKJob* self, int nThreadMark)
    {
        *(int*)((byte*)self + 44) = nThreadMark;
    }

    internal static unsafe int JobGetMark(CKJob* self)
    {
        return *(int*)((byte*)self + 44);
    }

    /// <summary>
    /// The critical section occupies the start of the object.
    /// </summary>
    internal static unsafe CKMutex* MutexCtor(CKMutex* self)
    {
        Module1.InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return self;
    }

    internal static unsafe void MutexDtor(CKMutex* self)
    {
        Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    /// <summary>
    /// Initializes the same critical section as MutexCtor and always returns 0; use one of the two
    /// per object, paired with one destroy.
    /// </summary>
    internal static unsafe int MutexInit(CKMutex* self)
    {
        Module1.InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    internal static unsafe void MutexDestroy(CKMutex* self)
    {
        Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    internal static unsafe void MutexLock(CKMutex* self)
    {
        Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    /// <summary>
    /// Returns nonzero when the lock was taken and 0 when another thread holds it.
    /// </summary>
    internal static unsafe int MutexTryLock(CKMutex* self)
    {
        return Module1.TryEnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    internal static unsafe void MutexUnlock(CKMutex* self)
    {
        Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    /// <summary>
    /// Wide-character forwarders that return the Win32 result unchanged: nonzero on success.
    /// </summary>
    internal static unsafe int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return Module1.CreateDirectoryW(lpPathName, lpSecurityAttributes);
    }

    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return Module1.DeleteFileW(lpFileName);
    }

    internal static unsafe int MoveFile(char* lpExistingFileName, char* lpNewFileName)
    {
        return Module1.MoveFileW(lpExistingFileName, lpNewFileName);
    }

    /// <summary>
    /// Writes the running executable's path into szPathBuf, then cuts it at the last backslash to
    /// leave the folder. Only a null buffer returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetModuleDirectory(sbyte* szPathBuf)
    {
        if (szPathBuf == null)
        {
            return false;
        }
        // A null module handle asks for the running executable's path; the buffer must hold 260
        // bytes, and the returned length is not used.
        Module1.GetModuleFileNameA(null, szPathBuf, 260u);
        sbyte* end = szPathBuf;
        while (*end != 0)
        {
            end++;
        }
        short length = (short)(end - szPathBuf);
        // Scans from the end and cuts at the last backslash: "dir\\sub\\app.exe" becomes
        // "dir\\sub". Without any backslash the buffer stays whole and true is still returned.
        for (short i = 0; i < length; i++)
        {
            if (szPathBuf[length - i - 1] == (sbyte)'\\')
            {
                szPathBuf[length - i - 1] = 0;
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// UTF-16 form of the same routine; the buffer must hold 260 chars.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetModuleDirectory(char* wszPathBuf)
    {
        if (wszPathBuf == null)
        {
            return false;
        }
        Module1.GetModuleFileNameW(null, wszPathBuf, 260u);
        char* end = wszPathBuf;
        while (*end != '\0')
        {
            end++;
        }
        short length = (short)(end - wszPathBuf);
        for (short i = 0; i < length; i++)
        {
            if (wszPathBuf[length - i - 1] == '\\')
            {
                wszPathBuf[length - i - 1] = '\0';
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// Delegates to PathExists with mode 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FileExists(char* lpszFileName)
    {
        return Module1.PathExists(lpszFileName, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FileExists(sbyte* lpszFileName)
    {
        return Module1.PathExists(lpszFileName, 0);
    }

    /// <summary>
    /// A failed lookup returns uint.MaxValue and counts as not a directory; otherwise the 16 bit,
    /// the directory attribute, decides.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDirectory(sbyte* lpszFileName)
    {
        uint attributes = Module1.GetFileAttributesA(lpszFileName);
        return attributes != uint.MaxValue && (attributes & 16u) != 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDirectory(char* lpszFileName)
    {
        uint attributes = Module1.GetFileAttributesW(lpszFileName);
        return attributes != uint.MaxValue && (attributes & 16u) != 0u;
    }

    /// <summary>
    /// Same test as IsDirectory, under a second name.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFolder(char* pszFName)
    {
        uint attributes = Module1.GetFileAttributesW(pszFName);
        return attributes != uint.MaxValue && (attributes & 16u) != 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFolder(sbyte* pszFName)
    {
        uint attributes = Module1.GetFileAttributesA(pszFName);
        return attributes != uint.MaxValue && (attributes & 16u) != 0u;
    }

    /// <summary>
    /// Moves wszSource onto wszTaget, deleting any existing target first because MoveFileW will not
    /// replace one. Returns false for a null argument or a missing source, and true only when
    /// MoveFileW returns exactly 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReplaceFile(char* wszSource, char* wszTaget)
    {
        if (wszTaget == null || wszSource == null)
        {
            return false;
        }
        bool result = false;
        if (Module1.PathExists(wszSource, 0))
        {
            if (Module1.PathExists(wszTaget, 0))
            {
                Module1.DeleteFileW(wszTaget);
            }
            result = Module1.MoveFileW(wszSource, wszTaget) == 1;
        }
        return result;
    }

    /// <summary>
    /// Thin wrapper over the C runtime strstr: it returns a pointer into _String at the first
    /// match, or null.
    /// </summary>
    internal static unsafe sbyte* strstr(sbyte* _String, sbyte* _SubString)
    {
        return Module1.NativeStrStr(_String, _SubString);
    }

    /// <summary>
    /// The object holds one owned pointer at offset 0, which starts null.
    /// </summary>
    internal static unsafe CK3DExportSDK* ExportSdkCtor(CK3DExportSDK* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Deletes the owned instance, if any, and nulls the slot, so repeated calls do nothing more.
    /// </summary>
    internal static unsafe void ExportSdkDtor(CK3DExportSDK* self)
    {
        uint instance = (uint)(*(int*)self);
        if (instance != 0u)
        {
            Module1.delete((void*)instance);
            *(int*)self = 0;
        }
    }

    /// <summary>
    /// Same cleanup as ExportSdkDtor; always reports true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExportSdkRelease(CK3DExportSDK* self)
    {
        uint instance = (uint)(*(int*)self);
        if (instance != 0u)
        {
            Module1.delete((void*)instance);
            *(int*)self = 0;
        }
        return true;
    }

    /// <summary>
    /// Same cleanup as ExportSdkRelease but returns false, so an error path can free the instance
    /// and report failure in one return.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExportSdkFail(CK3DExportSDK* self)
    {
        uint instance = (uint)(*(int*)self);
        if (instance != 0u)
        {
            Module1.delete((void*)instance);
            *(int*)self = 0;
        }
        return false;
    }

    /// <summary>
    /// A null path returns false before aum is called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExportSdkLoad(CK3DExportSDK* self, char* i_wsz3DFilePath)
    {
        if (i_wsz3DFilePath == null)
        {
            return false;
        }
        return Module1.aum(self, i_wsz3DFilePath, false);
    }

    /// <summary>
    /// Returns the byte buffer whose pointer is stored at offset 4.
    /// </summary>
    internal static unsafe sbyte* IFXStringRaw(IFXString* self)
    {
        return (sbyte*)(*(int*)((byte*)self + 4));
    }

    internal static unsafe IFXVector3* Vector3Ctor(IFXVector3* self)
    {
        return self;
    }

    internal static unsafe float* Vector3X(IFXVector3* self)
    {
        return (float*)self;
    }

    internal static unsafe float* Vector3Y(IFXVector3* self)
    {
        return (float*)((byte*)self + 4);
    }

    internal static unsafe float* Vector3Z(IFXVector3* self)
    {
        return (float*)((byte*)self + 8);
    }

    /// <summary>
    /// n counts floats from x: 0, 1 and 2 address x, y and z, and nothing limits n.
    /// </summary>
    internal static unsafe float* Vector3Element(IFXVector3* self, uint n)
    {
        return (float*)self + n;
    }

    /// <summary>
    /// Matrix4x4Init sets the 16 floats before the object is used.
    /// </summary>
    internal static unsafe IFXMatrix4x4* Matrix4x4Ctor(IFXMatrix4x4* self)
    {
        Module1.Matrix4x4Init(self);
        return self;
    }

    /// <summary>
    /// n counts floats from the first element; elements 0 to 15 belong to the matrix.
    /// </summary>
    internal static unsafe float* Matrix4x4Element(IFXMatrix4x4* self, int n)
    {
        return (float*)self + n;
    }

    /// <summary>
    /// Widens x, y and z at offsets 0, 4 and 8 to doubles.
    /// </summary>
    internal static unsafe Vector3D ToVector3D(IFXVector3* vec)
    {
        Vector3D result = default(Vector3D);
        result.X = (double)(*(float*)vec);
        result.Y = (double)(*(float*)((byte*)vec + 4));
        result.Z = (double)(*(float*)((byte*)vec + 8));
        return result;
    }

    /// <summary>
    /// Narrows each double to float; values beyond float range become infinity.
    /// </summary>
    internal static unsafe IFXVector3* Vector3FromVector3D(IFXVector3* self, Vector3D vec)
    {
        *(float*)self = (float)vec.X;
        *(float*)((byte*)self + 4) = (float)vec.Y;
        *(float*)((byte*)self + 8) = (float)vec.Z;
        return self;
    }

    /// <summary>
    /// Reads the 16 floats in row order. Elements 12 to 14 go to OffsetX/Y/Z, which Matrix3D keeps
    /// in its fourth row, so a translation stored there carries across.
    /// </summary>
    internal static unsafe Matrix3D ToMatrix3D(IFXMatrix4x4* mat)
    {
        float* values = (float*)mat;
        Matrix3D result = default(Matrix3D);
        result.M11 = (double)values[0];
        result.M12 = (double)values[1];
        result.M13 = (double)values[2];
        result.M14 = (double)values[3];
        result.M21 = (double)values[4];
        result.M22 = (double)values[5];
        result.M23 = (double)values[6];
        result.M24 = (double)values[7];
        result.M31 = (double)values[8];
        result.M32 = (double)values[9];
        result.M33 = (double)values[10];
        result.M34 = (double)values[11];
        result.OffsetX = (double)values[12];
        result.OffsetY = (double)values[13];
        result.OffsetZ = (double)values[14];
        result.M44 = (double)values[15];
        return result;
    }

    /// <summary>
    /// Matrix4x4Init runs first, but all 16 floats are then overwritten with narrowed doubles in
    /// the same row order ToMatrix3D reads.
    /// </summary>
    internal static unsafe IFXMatrix4x4* Matrix4x4FromMatrix3D(IFXMatrix4x4* self, Matrix3D ret)
    {
        Module1.Matrix4x4Init(self);
        float* values = (float*)self;
        values[0] = (float)ret.M11;
        values[1] = (float)ret.M12;
        values[2] = (float)ret.M13;
        values[3] = (float)ret.M14;
        values[4] = (float)ret.M21;
        values[5] = (float)ret.M22;
        values[6] = (float)ret.M23;
        values[7] = (float)ret.M24;
        values[8] = (float)ret.M31;
        values[9] = (float)ret.M32;
        values[10] = (float)ret.M33;
        values[11] = (float)ret.M34;
        values[12] = (float)ret.OffsetX;
        values[13] = (float)ret.OffsetY;
        values[14] = (float)ret.OffsetZ;
        values[15] = (float)ret.M44;
        return self;
    }

    /// <summary>
    /// Writes the rect's X, Y, Width and Height as floats at offsets 0, 4, 8 and 12 of self.
    /// Rect.Empty carries infinities, which pass through the float casts unchanged.
    /// </summary>
    internal static unsafe gz* RectFromWpfRect(gz* self, System.Windows.Rect rect)
    {
        *(float*)self = (float)rect.X;
        *(float*)((byte*)self + 4) = (float)rect.Y;
        *(float*)((byte*)self + 8) = (float)rect.Width;
        *(float*)((byte*)self + 12) = (float)rect.Height;
        return self;
    }

    /// <summary>
    /// Writes the four floats at offsets 0, 4, 8 and 12 in the order x, y, width, height.
    /// </summary>
    internal static unsafe void RectSet(gz* self, float iX, float iY, float iWidth, float iHeight)
    {
        *(float*)self = iX;
        *(float*)((byte*)self + 4) = iY;
        *(float*)((byte*)self + 8) = iWidth;
        *(float*)((byte*)self + 12) = iHeight;
    }

    internal static unsafe gz* RectCtor(gz* self)
    {
        return self;
    }

    internal static unsafe gz* RectCtor(gz* self, float x, float y, float width, float height)
    {
        *(float*)self = x;
        *(float*)((byte*)self + 4) = y;
        *(float*)((byte*)self + 8) = width;
        *(float*)((byte*)self + 12) = height;
        return self;
    }

    /// <summary>
    /// Returns the pointer stored at offset 4 of the string object, as IFXStringRaw does.
    /// </summary>
    internal static unsafe sbyte* IFXStringBuffer(IFXString* self)
    {
        return (sbyte*)(*(int*)((byte*)self + 4));
    }

    internal static unsafe sbyte* IFXStringBufferConst(IFXString* self)
    {
        return (sbyte*)(*(int*)((byte*)self + 4));
    }

    /// <summary>
    /// Writes x, y and z at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe IFXVector3* Vector3Ctor(IFXVector3* self, float x, float y, float z)
    {
        *(float*)self = x;
        *(float*)((byte*)self + 4) = y;
        *(float*)((byte*)self + 8) = z;
        return self;
    }

    internal static unsafe void Vector3Set(IFXVector3* self, float x, float y, float z)
    {
        *(float*)self = x;
        *(float*)((byte*)self + 4) = y;
        *(float*)((byte*)self + 8) = z;
    }

    /// <summary>
    /// The description string starts at offset 8, the one IFXExceptionAssign copies.
    /// </summary>
    internal static unsafe IFXString* IFXExceptionGetDescription(IFXException* self)
    {
        return (IFXString*)((byte*)self + 8);
    }

    /// <summary>
    /// Copies size bytes from buf into a new managed array. A negative size makes the array
    /// allocation throw before anything is read.
    /// </summary>
    internal static unsafe byte[] CopyToManagedBytes(byte* buf, int size)
    {
        byte[] result = new byte[size];
        Module1.CopyToArray(result, 0, buf, size);
        return result;
    }

    /// <summary>
    /// Copies a managed string into a caller-owned UTF-16 buffer; a null string or a null buffer
    /// does nothing.
    /// </summary>
    internal static unsafe void CopyToNativeString(char* p_outStr, string p_srcStr)
    {
        if (p_srcStr != null && p_outStr != null)
        {
            IntPtr nativeText = Marshal.StringToHGlobalUni(p_srcStr);
            // p_outStr must hold at least Length + 1 chars, because that is the size wcscpy_s is
            // told the destination has.
            Module1.wcscpy_s(p_outStr, (uint)(p_srcStr.Length + 1), (char*)nativeText.ToPointer());
            // Writes the terminator explicitly at Length.
            p_outStr[p_srcStr.Length] = '\0';
            // Frees the temporary HGlobal copy made by StringToHGlobalUni.
            Marshal.FreeHGlobal(nativeText);
        }
    }

    /// <summary>
    /// Scales each 0..255 channel to 0..1: R 255 gives 1.0 and G 51 gives 0.2. Alpha is dropped.
    /// </summary>
    internal static unsafe IFXVector3* Vector3FromColor(IFXVector3* self, System.Drawing.Color cc)
    {
        *(float*)self = (float)(cc.R / 255.0);
        *(float*)((byte*)self + 4) = (float)(cc.G / 255.0);
        *(float*)((byte*)self + 8) = (float)(cc.B / 255.0);
        return self;
    }

    /// <summary>
    /// Multiplies each component by 255 and truncates toward zero, so 0.5 gives 127; alpha is 255.
    /// A component outside 0..1 gives a value that FromArgb rejects with ArgumentException.
    /// </summary>
    internal static unsafe System.Drawing.Color ColorFromVector3(IFXVector3* color)
    {
        return System.Drawing.Color.FromArgb((int)(*(float*)color * 255.0), (int)(*(float*)((byte*)color + 4) * 255.0), (int)(*(float*)((byte*)color + 8) * 255.0));
    }

    /// <summary>
    /// Runs ExportSdkDtor, then frees the 4-byte object only when bit 0 of flags is set; returns
    /// self either way.
    /// </summary>
    internal static unsafe void* ExportSdkScalarDelete(CK3DExportSDK* self, uint flags)
    {
        Module1.ExportSdkDtor(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 4u);
        }
        return self;
    }

    /// <summary>
    /// Runs PrcExportDtor, then frees 6284 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* PrcExportScalarDelete(U3DViewer.CKExportPRC* self, uint flags)
    {
        Module1.PrcExportDtor(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 6284u);
        }
        return self;
    }

    /// <summary>
    /// Runs U3DExportDtor, then frees 6284 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* U3DExportScalarDelete(U3DViewer.CKExportU3D* self, uint flags)
    {
        Module1.U3DExportDtor(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 6284u);
        }
        return self;
    }

    /// <summary>
    /// Runs ExportParamDtor, then frees the 28-byte object when bit 0 of flags is set; returns self
    /// either way.
    /// </summary>
    internal static unsafe void* ExportParamScalarDelete(U3DViewer.CKExportParam* self, uint flags)
    {
        Module1.ExportParamDtor(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 28u);
        }
        return self;
    }
}
