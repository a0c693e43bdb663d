/*
 * Provides raw-memory helpers for 32-bit layouts. They cover two growable arrays: one of 16-byte
 * CKPrinterInfo records, each owning a heap buffer through its first word, and one of 64-byte
 * XMFLOAT4X4 matrices. Each array is three words (first, last, end of capacity) that the allocate,
 * grow, change-array and backout helpers keep consistent. A backout record holds a start pointer,
 * a current end pointer and an allocator. DestroyPrinterInfoBackout destroys what lies between the
 * two pointers, and ReleasePrinterInfoBackout empties the range by moving the start to the end.
 * The rest computes DXGI surface sizes and bits per pixel, reads or clears stored COM interface
 * slots, and updates rotate-tool state while killing window timers.
 */
using System;
using System.Runtime.InteropServices;
using BralaTec;

internal partial class Module1
{
	internal static unsafe CKPrinterInfo* PrinterInfoPointer(CKPrinterInfo* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Zeroes the three 32-bit words (first, last, end) so the storage describes an empty array
	/// with no allocation; the tag argument only selects this overload.
	/// </summary>
	internal static unsafe std.es* InitPrinterVectorStorage(std.es* storage, std._Zero_then_variadic_args_t tag)
	{
		*(int*)storage = 0;
		*(int*)((byte*)storage + 4) = 0;
		*(int*)((byte*)storage + 8) = 0;
		return storage;
	}

	/// <summary>
	/// Destroys each 16-byte record in [_First, _Last) by freeing the buffer held in its first word
	/// and writing 0 there, so destroying the same record again frees nothing; an empty range does
	/// no work, and the allocator argument is not read.
	/// </summary>
	internal static unsafe void DestroyPrinterInfoRange(CKPrinterInfo* _First, CKPrinterInfo* _Last, std.td* _Al)
	{
		CKPrinterInfo* current = _First;
		if (_First != _Last)
		{
			do
			{
				uint buffer = *(uint*)current;
				if (buffer != 0u)
				{
					delete((void*)buffer, 2u);
					*(int*)current = 0;
				}
				current = (CKPrinterInfo*)((byte*)current + 16);
			}
			while (current != _Last);
		}
	}

	/// <summary>
	/// Same three-word zeroing as InitPrinterVectorStorage, producing an empty first/last/end
	/// triple.
	/// </summary>
	internal static unsafe std.ej* InitPrinterVectorValue(std.ej* value)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4) = 0;
		*(int*)((byte*)value + 8) = 0;
		return value;
	}

	/// <summary>
	/// Replaces the array's block with _Newvec. Any old block first has every element destroyed and
	/// is then freed using its full capacity in bytes, not its size. Only after that are the three
	/// words rewritten, so the vector never points at a freed block. Example: _Newsize 3 and
	/// _Newcapacity 6 give last = _Newvec + 48 and end = _Newvec + 96.
	/// </summary>
	internal static unsafe void ChangePrinterInfoArray(std.dh* vector, CKPrinterInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint oldFirst = *(uint*)vector;
		if (oldFirst != 0u)
		{
			CKPrinterInfo* last = (CKPrinterInfo*)(*(int*)((byte*)vector + 4));
			CKPrinterInfo* current = (CKPrinterInfo*)oldFirst;
			if (current != last)
			{
				do
				{
					uint buffer = *(uint*)current;
					if (buffer != 0u)
					{
						delete((void*)buffer, 2u);
						*(int*)current = 0;
					}
					current = (CKPrinterInfo*)((byte*)current + 16);
				}
				while (current != last);
			}
			// Re-reads the first pointer after the loop, which has advanced the local copy, so the
			// capacity byte count is measured from the true start of the block.
			oldFirst = *(uint*)vector;
			// Byte size is (end - first) / 16 * 16, the capacity in elements converted back to
			// bytes; a block of capacity 5 frees 80 bytes.
			DeallocateBytes((void*)oldFirst, (uint)(((int)(*(uint*)((byte*)vector + 8) - oldFirst) >> 4) * 16));
		}
		*(int*)vector = (int)_Newvec;
		*(int*)((byte*)vector + 4) = (int)_Newsize * 16 + (int)_Newvec;
		*(int*)((byte*)vector + 8) = (int)_Newcapacity * 16 + (int)_Newvec;
	}

	/// <summary>
	/// Returns the capacity to allocate when at least _Newsize elements are needed. Capacity grows
	/// by half of its current value, or to _Newsize if that is larger. Example: capacity 10 gives
	/// half 5 and grown 15; a request for 20 returns 20, a request for 12 returns 15.
	/// </summary>
	internal static unsafe uint GrowPrinterInfoCapacity(std.dh* vector, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 4);
		uint half = capacity >> 1;
		// If adding half would pass the element limit of 268435455, this returns exactly _Newsize
		// instead of the grown value, keeping the result within range.
		if (capacity > 268435455u - half)
		{
			return _Newsize;
		}
		uint grown = half + capacity;
		return (grown >= _Newsize) ? grown : _Newsize;
	}

	/// <summary>
	/// Moving, copying and the no-throw move all forward to dma with the vector reinterpreted as
	/// its allocator, so the three variants behave the same here.
	/// </summary>
	internal static unsafe void MovePrinterInfos(std.dh* vector, CKPrinterInfo* _First, CKPrinterInfo* _Last, CKPrinterInfo* _Dest)
	{
		dma(_First, _Last, _Dest, (std.td*)vector);
	}

	internal static unsafe CKPrinterInfo* CopyPrinterInfos(std.dh* vector, CKPrinterInfo* _First, CKPrinterInfo* _Last, CKPrinterInfo* _Dest)
	{
		return dma(_First, _Last, _Dest, (std.td*)vector);
	}

	/// <summary>
	/// 268435455 is the largest count whose byte size (count × 16 = 4294967280) still fits in 32
	/// bits, matching PrinterInfoByteCount and AllocatePrinterInfos.
	/// </summary>
	internal static unsafe uint PrinterInfoVectorMaxSize(std.dh* vector)
	{
		return 268435455u;
	}

	internal static unsafe CKPrinterInfo* AllocatePrinterInfos(std.td* allocator, uint _Count)
	{
		uint byteCount = _Count * 16u;
		// Checked before the small-size branch because an oversized count can wrap to a small
		// product; 268435456 × 16 wraps to 0.
		if (268435455u < _Count)
		{
			byteCount = uint.MaxValue;
		}
		else if (byteCount < 4096u)
		{
			return (CKPrinterInfo*)((byteCount != 0u) ? @new(byteCount) : null);
		}
		return (CKPrinterInfo*)AllocateManuallyAligned(byteCount);
	}

	internal static unsafe std.td* PrinterInfoAllocator(std.td* allocator)
	{
		return allocator;
	}

	internal static unsafe uint PrinterInfoAllocatorMaxSize(std.td* allocator)
	{
		return 268435455u;
	}

	internal static unsafe std.td* PrinterInfoPairAllocator(std.ec* pair)
	{
		return (std.td*)pair;
	}

	/// <summary>
	/// The std.an tag only chooses this overload; it does the same dma call as MovePrinterInfos.
	/// </summary>
	internal static unsafe void MovePrinterInfosIfNoThrow(std.dh* vector, CKPrinterInfo* _First, CKPrinterInfo* _Last, CKPrinterInfo* _Dest, std.an tag)
	{
		dma(_First, _Last, _Dest, (std.td*)vector);
	}

	internal static unsafe std.td* PrinterInfoStorageAllocator(std.es* storage)
	{
		return (std.td*)storage;
	}

	/// <summary>
	/// Tagged variant of DestroyPrinterInfoRange with the same per-record buffer release. It
	/// advances _First itself instead of a local copy.
	/// </summary>
	internal static unsafe void DestroyPrinterInfoRangeTagged(CKPrinterInfo* _First, CKPrinterInfo* _Last, std.td* _Al, std.gd tag)
	{
		if (_First != _Last)
		{
			do
			{
				uint buffer = *(uint*)_First;
				if (buffer != 0u)
				{
					delete((void*)buffer, 2u);
					*(int*)_First = 0;
				}
				_First = (CKPrinterInfo*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Saturating byte count: for counts up to 268435455 it is count × 16, otherwise uint.MaxValue
	/// instead of the wrapped product. Example: 4 gives 64, and 268435456 gives uint.MaxValue
	/// rather than 0.
	/// </summary>
	internal static uint PrinterInfoByteCount(uint _Count)
	{
		uint result = _Count * 16u;
		return (268435455u >= _Count) ? result : uint.MaxValue;
	}

	/// <summary>
	/// Releases one record's owned buffer and nulls the first word. The record's own 16 bytes are
	/// left in place, so it can be reused or later freed by its owner.
	/// </summary>
	internal static unsafe void DestroyPrinterInfo(std.td* allocator, CKPrinterInfo* _Ptr)
	{
		uint buffer = *(uint*)_Ptr;
		if (buffer != 0u)
		{
			delete((void*)buffer, 2u);
			*(int*)_Ptr = 0;
		}
	}

	internal static unsafe CKPrinterInfo* PrinterInfoSource(CKPrinterInfo* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Writes the 32-bit pointer value into the slot and returns the slot for chaining.
	/// </summary>
	internal static unsafe CKPrinterInfo** StorePrinterInfoPointer(CKPrinterInfo** _Dest, CKPrinterInfo* _Src)
	{
		*(int*)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Releases the owned buffer as DestroyPrinterInfo does. The record's own 16-byte block is
	/// freed only when bit 0 of flags is set. The pointer is returned either way, even after it has
	/// been freed.
	/// </summary>
	internal static unsafe void* DeletePrinterInfo(CKPrinterInfo* info, uint flags)
	{
		uint buffer = *(uint*)info;
		if (buffer != 0u)
		{
			delete((void*)buffer, 2u);
			*(int*)info = 0;
		}
		if ((flags & 1u) != 0u)
		{
			delete((void*)info, 16u);
		}
		return (void*)info;
	}

	/// <summary>
	/// Commits the backout: copying the end pointer into the start makes the tracked range empty,
	/// so a later DestroyPrinterInfoBackout destroys nothing. The returned end marks one past the
	/// last constructed element.
	/// </summary>
	internal static unsafe CKPrinterInfo* ReleasePrinterInfoBackout(std.tf* backout)
	{
		int last = *(int*)((byte*)backout + 4);
		*(int*)backout = last;
		return (CKPrinterInfo*)last;
	}

	/// <summary>
	/// Destroys every record between the backout's start and current end, releasing each owned
	/// buffer. After ReleasePrinterInfoBackout both pointers are equal and this loop is skipped.
	/// </summary>
	internal static unsafe void DestroyPrinterInfoBackout(std.tf* backout)
	{
		CKPrinterInfo* last = (CKPrinterInfo*)(*(int*)((byte*)backout + 4));
		CKPrinterInfo* current = (CKPrinterInfo*)(*(int*)backout);
		if (current != last)
		{
			do
			{
				uint buffer = *(uint*)current;
				if (buffer != 0u)
				{
					delete((void*)buffer, 2u);
					*(int*)current = 0;
				}
				current = (CKPrinterInfo*)((byte*)current + 16);
			}
			while (current != last);
		}
	}

	/// <summary>
	/// Starts an empty backout at _Dest: start and end both point there. The allocator is kept in
	/// the third word.
	/// </summary>
	internal static unsafe std.tf* InitPrinterInfoBackout(std.tf* backout, CKPrinterInfo* _Dest, std.td* _Al_)
	{
		*(int*)backout = (int)_Dest;
		*(int*)((byte*)backout + 4) = (int)_Dest;
		*(int*)((byte*)backout + 8) = (int)_Al_;
		return backout;
	}

	internal static unsafe CKPrinterInfo* PrinterInfoArgument(CKPrinterInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CKPrinterInfo* PrinterInfoMoveArgument(CKPrinterInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the client width at offset 0 and the height at offset 4 of the tool, overwriting any
	/// earlier size.
	/// </summary>
	internal static unsafe void SetRotateToolClientSize(CKRotateTool* tool, uint clientWidth, uint clientHeight)
	{
		*(int*)tool = (int)clientWidth;
		*(int*)((byte*)tool + 4) = (int)clientHeight;
	}

	/// <summary>
	/// Clears the byte flag at offset 8 before killing timer 1001 on hWnd, so the flag is reset
	/// even if no such timer was running.
	/// </summary>
	internal static unsafe void RotateToolStopPrimaryTimer(CKRotateTool* tool, HWND__* hWnd)
	{
		*(sbyte*)((byte*)tool + 8) = 0;
		KillTimer(hWnd, 1001u);
	}

	/// <summary>
	/// Same as the primary stop but kills timer 1002; both stops clear the same flag at offset 8.
	/// </summary>
	internal static unsafe void RotateToolStopSecondaryTimer(CKRotateTool* tool, HWND__* hWnd)
	{
		*(sbyte*)((byte*)tool + 8) = 0;
		KillTimer(hWnd, 1002u);
	}

	/// <summary>
	/// Does exactly what RotateToolStopPrimaryTimer does: clears the flag at offset 8 and kills
	/// timer 1001.
	/// </summary>
	internal static unsafe void RotateToolResetPrimaryTimer(CKRotateTool* tool, HWND__* hWnd)
	{
		*(sbyte*)((byte*)tool + 8) = 0;
		KillTimer(hWnd, 1001u);
	}

	/// <summary>
	/// Returns first + _Pos × 64 with no bounds check; position 2 yields first + 128. Callers must
	/// keep _Pos below MatrixVectorSize.
	/// </summary>
	internal static unsafe DirectX.XMFLOAT4X4* MatrixVectorAt(std.di* vector, uint _Pos)
	{
		return (DirectX.XMFLOAT4X4*)((int)(_Pos * 64u) + *(int*)vector);
	}

	/// <summary>
	/// Empties the matrix array by setting last back to first. The block and its capacity stay
	/// allocated for reuse.
	/// </summary>
	internal static unsafe void MatrixVectorClear(std.di* vector)
	{
		*(int*)((byte*)vector + 4) = *(int*)vector;
	}

	internal static unsafe void MatrixVectorPushBack(std.di* vector, DirectX.XMFLOAT4X4* _Val)
	{
		dnl(vector, _Val);
	}

	internal static unsafe void MatrixVectorOrphanRange(std.di* vector, DirectX.XMFLOAT4X4* first, DirectX.XMFLOAT4X4* last)
	{
	}

	/// <summary>
	/// True while end differs from last, meaning at least one more matrix fits without
	/// reallocating.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MatrixVectorHasUnusedCapacity(std.di* vector)
	{
		return *(int*)((byte*)vector + 8) != *(int*)((byte*)vector + 4);
	}

	/// <summary>
	/// Returns the address of the second word (offset 4), the slot that holds the last pointer, so
	/// callers can update it in place.
	/// </summary>
	internal static unsafe DirectX.XMFLOAT4X4** MatrixVectorLastField(std.ed* value)
	{
		return (DirectX.XMFLOAT4X4**)((byte*)value + 4);
	}

	internal static unsafe DirectX.XMFLOAT4X4* MatrixArgument(DirectX.XMFLOAT4X4* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DirectX.XMFLOAT4X4* MatrixPointer(DirectX.XMFLOAT4X4* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Matrix counterpart of ChangePrinterInfoArray. Matrices own nothing, so the old block is
	/// freed directly with its capacity byte count ((end - first) / 64 × 64) and no per-element
	/// pass. Then first, last and end are set from _Newvec, _Newsize × 64 and _Newcapacity × 64.
	/// </summary>
	internal static unsafe void ChangeMatrixArray(std.di* vector, DirectX.XMFLOAT4X4* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint oldFirst = *(uint*)vector;
		if (oldFirst != 0u)
		{
			DeallocateBytes((void*)oldFirst, (uint)(((int)(*(uint*)((byte*)vector + 8) - oldFirst) >> 6) * 64));
		}
		*(int*)vector = (int)_Newvec;
		*(int*)((byte*)vector + 4) = (int)_Newsize * 64 + (int)_Newvec;
		*(int*)((byte*)vector + 8) = (int)_Newcapacity * 64 + (int)_Newvec;
	}

	/// <summary>
	/// Same 1.5× growth rule as GrowPrinterInfoCapacity with a limit of 67108863. Example: capacity
	/// 4 gives 6, and a request for 9 returns 9.
	/// </summary>
	internal static unsafe uint GrowMatrixCapacity(std.di* vector, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 6);
		uint half = capacity >> 1;
		if (capacity > 67108863u - half)
		{
			return _Newsize;
		}
		uint grown = half + capacity;
		return (grown >= _Newsize) ? grown : _Newsize;
	}

	internal static unsafe void MoveMatrices(std.di* vector, DirectX.XMFLOAT4X4* _First, DirectX.XMFLOAT4X4* _Last, DirectX.XMFLOAT4X4* _Dest)
	{
		dod(_First, _Last, _Dest, (std.em*)vector);
	}

	internal static unsafe DirectX.XMFLOAT4X4* CopyMatrices(std.di* vector, DirectX.XMFLOAT4X4* _First, DirectX.XMFLOAT4X4* _Last, DirectX.XMFLOAT4X4* _Dest)
	{
		return dod(_First, _Last, _Dest, (std.em*)vector);
	}

	/// <summary>
	/// 67108863 is the largest count whose byte size (count × 64 = 4294967232) fits in 32 bits.
	/// </summary>
	internal static unsafe uint MatrixVectorMaxSize(std.di* vector)
	{
		return 67108863u;
	}

	/// <summary>
	/// Size is (last - first) / 64; a gap of 192 bytes means 3 matrices.
	/// </summary>
	internal static unsafe uint MatrixVectorSize(std.di* vector)
	{
		return (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 6);
	}

	internal static unsafe DirectX.XMFLOAT4X4* AllocateMatrices(std.em* allocator, uint _Count)
	{
		uint byteCount = _Count * 64u;
		if (67108863u < _Count)
		{
			byteCount = uint.MaxValue;
		}
		else if (byteCount < 4096u)
		{
			return (DirectX.XMFLOAT4X4*)((byteCount != 0u) ? @new(byteCount) : null);
		}
		return (DirectX.XMFLOAT4X4*)AllocateManuallyAligned(byteCount);
	}

	internal static unsafe uint MatrixAllocatorMaxSize(std.em* allocator)
	{
		return 67108863u;
	}

	internal static unsafe std.em* MatrixValueAllocator(std.ed* value)
	{
		return (std.em*)value;
	}

	internal static unsafe void MoveMatricesIfNoThrow(std.di* vector, DirectX.XMFLOAT4X4* _First, DirectX.XMFLOAT4X4* _Last, DirectX.XMFLOAT4X4* _Dest, std.an tag)
	{
		dod(_First, _Last, _Dest, (std.em*)vector);
	}

	internal static unsafe std.em* MatrixPairAllocator(std.et* pair)
	{
		return (std.em*)pair;
	}

	/// <summary>
	/// Saturating byte count for matrices: count × 64, or uint.MaxValue past 67108863; 67108864 ×
	/// 64 would wrap to 0.
	/// </summary>
	internal static uint MatrixByteCount(uint _Count)
	{
		uint result = _Count * 64u;
		return (67108863u >= _Count) ? result : uint.MaxValue;
	}

	internal static unsafe DirectX.XMFLOAT4X4* MatrixSource(DirectX.XMFLOAT4X4* _Src)
	{
		return _Src;
	}

	internal static unsafe DirectX.XMFLOAT4X4** StoreMatrixPointer(DirectX.XMFLOAT4X4** _Dest, DirectX.XMFLOAT4X4* _Src)
	{
		*(int*)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Commits a matrix backout by moving its start to its current end and returning that end, as
	/// ReleasePrinterInfoBackout does.
	/// </summary>
	internal static unsafe DirectX.XMFLOAT4X4* ReleaseMatrixBackout(std.th* backout)
	{
		int last = *(int*)((byte*)backout + 4);
		*(int*)backout = last;
		return (DirectX.XMFLOAT4X4*)last;
	}

	/// <summary>
	/// Empty body: a matrix holds no owned buffer, so there is nothing to destroy between the
	/// backout's two pointers.
	/// </summary>
	internal static unsafe void DestroyMatrixBackout(std.th* backout)
	{
	}

	/// <summary>
	/// Starts an empty matrix backout at _Dest with the allocator in the third word.
	/// </summary>
	internal static unsafe std.th* InitMatrixBackout(std.th* backout, DirectX.XMFLOAT4X4* _Dest, std.em* _Al_)
	{
		*(int*)backout = (int)_Dest;
		*(int*)((byte*)backout + 4) = (int)_Dest;
		*(int*)((byte*)backout + 8) = (int)_Al_;
		return backout;
	}

	internal static unsafe DirectX.XMFLOAT4X4* MatrixMoveArgument(DirectX.XMFLOAT4X4* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DirectX.XMFLOAT4X4* MatrixForwardArgument(DirectX.XMFLOAT4X4* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 16 floats of the stored matrix into the XMMATRIX one by one in memory order, with
	/// no transpose or other math.
	/// </summary>
	internal static unsafe DirectX.XMMATRIX* LoadFloat4x4(DirectX.XMMATRIX* matrix, DirectX.XMFLOAT4X4* pSource)
	{
		float* source = (float*)pSource;
		float* target = (float*)matrix;
		for (int index = 0; index < 16; index++)
		{
			target[index] = source[index];
		}
		return matrix;
	}

	/// <summary>
	/// Inverse of LoadFloat4x4: copies the 16 floats from M to the stored matrix in the same order.
	/// </summary>
	internal static unsafe void StoreFloat4x4(DirectX.XMFLOAT4X4* pDestination, DirectX.XMMATRIX* M)
	{
		float* source = (float*)M;
		float* target = (float*)pDestination;
		for (int index = 0; index < 16; index++)
		{
			target[index] = source[index];
		}
	}

	/// <summary>
	/// Reads the interface pointer held in the first word of the wrapper.
	/// </summary>
	internal static unsafe RenderTools.ISelectionContainer* SelectionContainerPointer(dk* pointer)
	{
		return (RenderTools.ISelectionContainer*)(*(int*)pointer);
	}

	/// <summary>
	/// Compares only the stored pointer value with pT; no call is made on the interface.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SelectionContainerEquals(dk* pointer, RenderTools.ISelectionContainer* pT)
	{
		return *(int*)pointer == (int)pT;
	}

	/// <summary>
	/// Maps each listed TYPELESS format to one concrete format of the same layout: FLOAT for 32-bit
	/// channel formats and UNORM for the rest. Any format not listed, including already typed ones,
	/// is returned unchanged.
	/// </summary>
	internal static unsafe DXGI_FORMAT EnsureNotTypeless(DirectXBase* directX, DXGI_FORMAT fmt)
	{
		switch (fmt)
		{
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_FLOAT;
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R32G32B32_FLOAT;
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_R32G32_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R32G32_FLOAT;
		case DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R16G16_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_R32_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT;
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R8G8_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_R16_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R16_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_R8_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_R8_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_BC1_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_BC2_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_BC2_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_BC3_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_BC4_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_BC4_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_BC5_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_BC5_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM;
		case DXGI_FORMAT.DXGI_FORMAT_BC7_TYPELESS:
			return DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM;
		default:
			return fmt;
		}
	}

	/// <summary>
	/// Computes row bytes, row count and total bytes for one surface. The path is chosen by the
	/// format class: block-compressed, packed, NV11, planar, or a plain bits-per-pixel fallback.
	/// Each output pointer may be null and is then skipped.
	/// </summary>
	internal static unsafe void GetSurfaceInfo(DirectXBase* directX, uint width, uint height, DXGI_FORMAT fmt, uint* outNumBytes, uint* outRowBytes, uint* outNumRows)
	{
		uint numBytes;
		uint rowBytes;
		uint numRows;
		bool blockCompressed = false;
		bool packed = false;
		bool planar = false;
		uint bytesPerElement = 0u;
		switch (fmt)
		{
		case DXGI_FORMAT.DXGI_FORMAT_BC1_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_BC4_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC4_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC4_SNORM:
			blockCompressed = true;
			bytesPerElement = 8u;
			break;
		case DXGI_FORMAT.DXGI_FORMAT_BC2_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC2_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC2_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_BC3_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_BC5_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC5_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC5_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC6H_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC6H_UF16:
		case DXGI_FORMAT.DXGI_FORMAT_BC6H_SF16:
		case DXGI_FORMAT.DXGI_FORMAT_BC7_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM_SRGB:
			blockCompressed = true;
			bytesPerElement = 16u;
			break;
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_B8G8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_G8R8_G8B8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_YUY2:
			packed = true;
			bytesPerElement = 4u;
			break;
		case DXGI_FORMAT.DXGI_FORMAT_Y210:
		case DXGI_FORMAT.DXGI_FORMAT_Y216:
			packed = true;
			bytesPerElement = 8u;
			break;
		case DXGI_FORMAT.DXGI_FORMAT_NV12:
		case DXGI_FORMAT.DXGI_FORMAT_420_OPAQUE:
			planar = true;
			bytesPerElement = 2u;
			break;
		case DXGI_FORMAT.DXGI_FORMAT_P010:
		case DXGI_FORMAT.DXGI_FORMAT_P016:
			planar = true;
			bytesPerElement = 4u;
			break;
		}
		// Block formats use 4×4 blocks. Example: BC1 at 10×6 gives (10+3)/4 = 3 blocks wide and 2
		// high, so rowBytes 24 and numBytes 48. A zero width or height yields 0 blocks.
		if (blockCompressed)
		{
			uint numBlocksWide = 0u;
			if (width > 0u)
			{
				numBlocksWide = Math.Max(1u, width + 3u >> 2);
			}
			uint numBlocksHigh = 0u;
			if (height > 0u)
			{
				numBlocksHigh = Math.Max(1u, height + 3u >> 2);
			}
			rowBytes = numBlocksWide * bytesPerElement;
			numRows = numBlocksHigh;
			numBytes = numBlocksHigh * rowBytes;
		}
		else if (packed)
		{
			// Packed formats store two pixels per element, so the width is halved rounding up;
			// width 5 with 4-byte elements gives 3 × 4 = 12 row bytes.
			rowBytes = (width + 1u >> 1) * bytesPerElement;
			numRows = height;
			numBytes = rowBytes * height;
		}
		else if (fmt == DXGI_FORMAT.DXGI_FORMAT_NV11)
		{
			rowBytes = width + 3u >> 2 << 2;
			numRows = height << 1;
			numBytes = numRows * rowBytes;
		}
		else if (planar)
		{
			// Planar: rows and bytes add a half-height second plane rounded up. Example: NV12 at
			// 8×6 gives rowBytes 8, lumaBytes 48, numBytes 48 + 24 = 72 and numRows 6 + 3 = 9.
			rowBytes = (width + 1u >> 1) * bytesPerElement;
			uint lumaBytes = rowBytes * height;
			numBytes = (lumaBytes + 1u >> 1) + lumaBytes;
			numRows = (height + 1u >> 1) + height;
		}
		else
		{
			// Other formats round bits per row up to whole bytes: R1_UNORM at width 10 gives (10 +
			// 7) / 8 = 2 bytes. A format that BitsPerPixel does not know returns 0, so every size
			// comes out 0.
			uint bitsPerPixel = BitsPerPixel(directX, fmt);
			rowBytes = bitsPerPixel * width + 7u >> 3;
			numRows = height;
			numBytes = rowBytes * height;
		}
		if (outNumBytes != null)
		{
			*outNumBytes = numBytes;
		}
		if (outRowBytes != null)
		{
			*outRowBytes = rowBytes;
		}
		if (outNumRows != null)
		{
			*outNumRows = numRows;
		}
	}

	/// <summary>
	/// Returns the bits per pixel for each listed format. Block-compressed formats give their
	/// average per pixel (4 or 8), and NV12, NV11, P010 and P016 give 12 or 24. Any format not
	/// listed returns 0.
	/// </summary>
	internal static unsafe uint BitsPerPixel(DirectXBase* directX, DXGI_FORMAT fmt)
	{
		switch (fmt)
		{
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_SINT:
			return 128u;
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32B32_SINT:
			return 96u;
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G32_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32G8X24_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT_S8X24_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT_X8X24_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_X32_TYPELESS_G8X24_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_Y416:
		case DXGI_FORMAT.DXGI_FORMAT_Y210:
		case DXGI_FORMAT.DXGI_FORMAT_Y216:
			return 64u;
		case DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R11G11B10_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16G16_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_R32_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R32_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_R24G8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R24_UNORM_X8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_X24_TYPELESS_G8_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R9G9B9E5_SHAREDEXP:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_B8G8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_G8R8_G8B8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R10G10B10_XR_BIAS_A2_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_AYUV:
		case DXGI_FORMAT.DXGI_FORMAT_Y410:
		case DXGI_FORMAT.DXGI_FORMAT_YUY2:
			return 32u;
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R8G8_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_R16_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R16_FLOAT:
		case DXGI_FORMAT.DXGI_FORMAT_D16_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R16_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R16_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_B5G6R5_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_B5G5R5A1_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_A8P8:
		case DXGI_FORMAT.DXGI_FORMAT_B4G4R4A4_UNORM:
			return 16u;
		case DXGI_FORMAT.DXGI_FORMAT_R8_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_R8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R8_UINT:
		case DXGI_FORMAT.DXGI_FORMAT_R8_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_R8_SINT:
		case DXGI_FORMAT.DXGI_FORMAT_A8_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_AI44:
		case DXGI_FORMAT.DXGI_FORMAT_IA44:
		case DXGI_FORMAT.DXGI_FORMAT_P8:
			return 8u;
		case DXGI_FORMAT.DXGI_FORMAT_R1_UNORM:
			return 1u;
		case DXGI_FORMAT.DXGI_FORMAT_BC1_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_BC4_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC4_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC4_SNORM:
			return 4u;
		case DXGI_FORMAT.DXGI_FORMAT_BC2_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC2_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC2_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_BC3_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM_SRGB:
		case DXGI_FORMAT.DXGI_FORMAT_BC5_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC5_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC5_SNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC6H_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC6H_UF16:
		case DXGI_FORMAT.DXGI_FORMAT_BC6H_SF16:
		case DXGI_FORMAT.DXGI_FORMAT_BC7_TYPELESS:
		case DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM:
		case DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM_SRGB:
			return 8u;
		case DXGI_FORMAT.DXGI_FORMAT_NV12:
		case DXGI_FORMAT.DXGI_FORMAT_420_OPAQUE:
		case DXGI_FORMAT.DXGI_FORMAT_NV11:
			return 12u;
		case DXGI_FORMAT.DXGI_FORMAT_P010:
		case DXGI_FORMAT.DXGI_FORMAT_P016:
			return 24u;
		default:
			return 0u;
		}
	}

	/// <summary>
	/// The Pointer helpers return the interface value held in the wrapper's first word, and the
	/// Address helpers return the slot itself so it can be passed where an interface pointer is
	/// written.
	/// </summary>
	internal static unsafe ATL.tq* TextureInterface(ATL.tp* pointer)
	{
		return (ATL.tq*)(*(int*)pointer);
	}

	internal static unsafe ID3D11Texture2D** TextureAddress(ATL.tp* pointer)
	{
		return (ID3D11Texture2D**)pointer;
	}

	internal static unsafe ID3D11Texture2D* TexturePointer(ATL.tp* pointer)
	{
		return (ID3D11Texture2D*)(*(int*)pointer);
	}

	internal static unsafe ATL.ts* FactoryPointer(ATL.tr* pointer)
	{
		return (ATL.ts*)(*(int*)pointer);
	}

	internal static unsafe IDXGIFactory2** FactoryAddress(ATL.tr* pointer)
	{
		return (IDXGIFactory2**)pointer;
	}

	/// <summary>
	/// The Clear helpers write null into the wrapper's slot and return the wrapper; no call is made
	/// on the interface that was held there.
	/// </summary>
	internal static unsafe ATL.tn* ClearAdapterPointer(ATL.tn* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	internal static unsafe ATL.tu* AdapterPointer(ATL.tt* pointer)
	{
		return (ATL.tu*)(*(int*)pointer);
	}

	internal static unsafe IDXGIAdapter** AdapterAddress(ATL.tt* pointer)
	{
		return (IDXGIAdapter**)pointer;
	}

	internal static unsafe ATL.tl* ClearAdapter3Pointer(ATL.tl* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	internal static unsafe ATL.tx* DxgiDevicePointer(ATL.tw* pointer)
	{
		return (ATL.tx*)(*(int*)pointer);
	}

	internal static unsafe IDXGIDevice1** DxgiDeviceAddress(ATL.tw* pointer)
	{
		return (IDXGIDevice1**)pointer;
	}

	internal static unsafe ATL.tk* ClearDxgiDevice3Pointer(ATL.tk* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	internal static unsafe ATL.ua* DeviceContextPointer(ATL.ty* pointer)
	{
		return (ATL.ua*)(*(int*)pointer);
	}

	internal static unsafe ID3D11DeviceContext** DeviceContextAddress(ATL.ty* pointer)
	{
		return (ID3D11DeviceContext**)pointer;
	}

	internal static unsafe ATL.tj* ClearDevice2Pointer(ATL.tj* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	internal static unsafe ATL.uc* DevicePointer(ATL.ub* pointer)
	{
		return (ATL.uc*)(*(int*)pointer);
	}

	internal static unsafe ID3D11Device** DeviceAddress(ATL.ub* pointer)
	{
		return (ID3D11Device**)pointer;
	}

	internal static unsafe ATL.ti* ClearInfoQueuePointer(ATL.ti* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	internal static unsafe ATL.to* ClearRenderTargetViewPointer(ATL.to* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	internal static unsafe ID3D11DepthStencilView** DepthStencilViewAddress(ATL.mn* pointer)
	{
		return (ID3D11DepthStencilView**)pointer;
	}

	internal static unsafe ID3D11RenderTargetView** RenderTargetViewAddress(ATL.mo* pointer)
	{
		return (ID3D11RenderTargetView**)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SwapChainNotEquals(ATL.mp* pointer, IDXGISwapChain* pT)
	{
		return *(int*)pointer != (int)pT;
	}

	internal static unsafe ATL.ud* SwapChainPointer(ATL.mp* pointer)
	{
		return (ATL.ud*)(*(int*)pointer);
	}

	internal static unsafe IDXGISwapChain** SwapChainAddress(ATL.mp* pointer)
	{
		return (IDXGISwapChain**)pointer;
	}

	internal static unsafe ATL.ue* DeviceContext1Pointer(ATL.mq* pointer)
	{
		return (ATL.ue*)(*(int*)pointer);
	}

	internal static unsafe ID3D11DeviceContext1** DeviceContext1Address(ATL.mq* pointer)
	{
		return (ID3D11DeviceContext1**)pointer;
	}

	internal static unsafe ATL.uf* Device1Pointer(ATL.dj* pointer)
	{
		return (ATL.uf*)(*(int*)pointer);
	}

	internal static unsafe ID3D11Device1** Device1Address(ATL.dj* pointer)
	{
		return (ID3D11Device1**)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TextureNotEquals(ATL.tp* pointer, ID3D11Texture2D* pT)
	{
		return *(int*)pointer != (int)pT;
	}

	/// <summary>
	/// Exchanges the two stored texture pointers. Only the values move; no call is made on either
	/// interface.
	/// </summary>
	internal static unsafe void SwapTexturePointers(ATL.tp* pointer, ATL.tp* other)
	{
		ID3D11Texture2D* previous = (ID3D11Texture2D*)(*(int*)pointer);
		*(int*)pointer = *(int*)other;
		*(int*)other = (int)previous;
	}

	internal static unsafe ATL.tp* ClearTexturePointer(ATL.tp* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}
}
