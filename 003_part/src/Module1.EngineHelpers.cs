/*
 * Gives managed code direct access to native engine objects by reading and writing fixed byte
 * offsets from raw pointers, so every offset here must match the native layouts exactly. Groups
 * cover renderer flags and sub-object lookups on the core data manager, wide-string copying
 * between native buffers and managed arrays, destroy helpers that free memory according to flag
 * bits, a progress box, a 100-slot list control, camera controller updates, DirectXMath swizzle
 * and permute wrappers, element-wise copies of small vector and matrix types, and vector-like
 * containers. Objects are zeroed by their init helpers before other helpers read them, and heap
 * fields are released before they are reassigned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	[SpecialName]
	internal static unsafe std.de* bdv(std.de* h, std.de* A_0)
	{
		return h;
	}

	/// <summary>
	/// Allocates with 16-byte alignment; memory from here must be released through bdx, which calls
	/// the matching aligned free.
	/// </summary>
	internal unsafe static void* bdw(uint size)
	{
		return (void*) Module1._aligned_malloc(size, 16u);
	}

	internal unsafe static void bdx(void* p)
	{
		Module1._aligned_free(p);
	}

	/// <summary>
	/// The three show flags are adjacent one-byte bools at offsets 524, 525 and 526 of the
	/// renderer; each getter treats any nonzero byte as true.
	/// </summary>
	internal unsafe static void SetShowWireframe(BralaTec.Renderer* h, [MarshalAs(UnmanagedType.U1)] bool on)
	{
		*(bool*)((byte*)h + 524) = on;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetShowWireframe(BralaTec.Renderer* h)
	{
		return *((byte*)h + 524) != 0;
	}

	internal unsafe static void SetShowShadow(BralaTec.Renderer* h, [MarshalAs(UnmanagedType.U1)] bool on)
	{
		*(bool*)((byte*)h + 525) = on;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetShowShadow(BralaTec.Renderer* h)
	{
		return *((byte*)h + 525) != 0;
	}

	internal unsafe static void SetShowTexture(BralaTec.Renderer* h, [MarshalAs(UnmanagedType.U1)] bool on)
	{
		*(bool*)((byte*)h + 526) = on;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetShowTexture(BralaTec.Renderer* h)
	{
		return *((byte*)h + 526) != 0;
	}

	/// <summary>
	/// Each Get helper returns the address of a sub-object embedded in the core data manager at a
	/// fixed offset, not a copy, so writes through the result change the manager itself.
	/// </summary>
	internal unsafe static BralaTec.CKRotateTool* GetRotateTool(BralaTec.CKCoreDataMng* h)
	{
		return (BralaTec.CKRotateTool*) ((byte*) h + 1136);
	}

	internal unsafe static RenderTools.Camera* GetCamera(BralaTec.CKCoreDataMng* h)
	{
		return (RenderTools.Camera*) ((byte*) h + 48);
	}

	internal unsafe static BralaTec.Renderer* GetRenderer(BralaTec.CKCoreDataMng* h)
	{
		return (BralaTec.Renderer*) ((byte*) h + 224);
	}

	internal unsafe static BralaTec.CKCameraTool* GetCameraTool(BralaTec.CKCoreDataMng* h)
	{
		return (BralaTec.CKCameraTool*) ((byte*) h + 804);
	}

	internal unsafe static BralaTec.CKMoveTool* GetMoveTool(BralaTec.CKCoreDataMng* h)
	{
		return (BralaTec.CKMoveTool*) ((byte*) h + 1192);
	}

	internal unsafe static float GetScale(BralaTec.CKCoreDataMng* h)
	{
		// The scale tool is embedded at offset 1088, and only its scale value is returned.
		return Module1.ScaleToolGetScale((BralaTec.CKScaleTool*) ((byte*) h + 1088));
	}

	/// <summary>
	/// Replaces the wide string held in the pointer-sized slot at szDestination with a fresh heap
	/// copy of source. It returns 0 on success, -2147024882 when allocation returns null, and
	/// -2147467259 when the bounded copy fails.
	/// </summary>
	internal unsafe static int bek(char** szDestination, char* source)
	{
		int result = 0;
		// Any previous buffer is released first, so the slot must hold either zero or a pointer
		// from NewArray.
		if (*(int*)szDestination != 0)
		{
			Module1.DeleteArray(*(uint*)szDestination);
		}
		char* ptr = source;
		if (*(short*)source != 0)
		{
			do
			{
				ptr++;
			}
			while (*(short*)ptr != 0);
		}
		// Counts one extra character for the terminator. For "ab" the count is 3 and the size is 6
		// bytes; a count above 2147483647 would overflow the doubling, so the size saturates at
		// uint.MaxValue instead.
		uint num = (uint)((int)(ptr - source) + 1);
		uint size;
		if (num <= 2147483647u)
		{
			size = num << 1;
		}
		else
		{
			size = uint.MaxValue;
		}
		void* ptr2 = Module1.NewArray(size);
		*(int*)szDestination = (int)((IntPtr)ptr2);
		if (ptr2 != null)
		{
			char* ptr3 = source;
			short num2 = *(short*)source;
			if (num2 != 0)
			{
				do
				{
					ptr3++;
				}
				while (*(short*)ptr3 != 0);
			}
			uint cchDest = (uint)((int)(ptr3 - source));
			char* ptr4 = source;
			if (num2 != 0)
			{
				do
				{
					ptr4++;
				}
				while (*(short*)ptr4 != 0);
			}
			// The destination capacity is the length plus one, so the whole source and its
			// terminator fit.
			if (Module1.wcsncpy_s((char*)ptr2, (uint)((int)(ptr4 - source) + 1), source, cchDest) != 0)
			{
				result = -2147467259;
			}
		}
		else
		{
			result = -2147024882;
		}
		return result;
	}

	/// <summary>
	/// Copies exactly size bytes from native memory into a new managed array; buf must have at
	/// least that many readable bytes.
	/// </summary>
	internal unsafe static byte[] CopyToManagedBytes(byte* buf, int size)
	{
		byte[] array = new byte[size];
		Module1.CopyToArray(array, 0, buf, size);
		return array;
	}

	/// <summary>
	/// Copies a zero-terminated wide string into a managed array without the terminator. An empty
	/// string gives a zero-length array, and buf must not be null because it is read before any
	/// check.
	/// </summary>
	internal unsafe static char[] ben(char* buf)
	{
		char* ptr = buf;
		if (*(short*)buf != 0)
		{
			do
			{
				ptr++;
			}
			while (*(short*)ptr != 0);
		}
		int num = (int)(ptr - buf);
		char[] array = new char[num];
		int num2 = 0;
		if (num != 0)
		{
			do
			{
				num--;
				array[num2] = (char)(*(ushort*)buf);
				num2++;
				buf++;
			}
			while (num != 0);
		}
		return array;
	}

	/// <summary>
	/// Copies a native wide string into dest, truncating when needed so that a terminator always
	/// fits; dest must hold at least one element.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool beo(char[] dest, char* buf)
	{
		bool result;
		// A null source leaves an empty string in dest and reports false.
		if (buf == null)
		{
			dest[0] = '\0';
			result = false;
		}
		else
		{
			char* ptr = buf;
			if (*(short*)buf != 0)
			{
				do
				{
					ptr++;
				}
				while (*(short*)ptr != 0);
			}
			int num = (int)(ptr - buf);
			int num2 = dest.Length;
			// Truncation example: with dest.Length 4 and "hello" (length 5), num becomes 3, so
			// "hel" is copied and dest[3] gets the terminator.
			if (num2 <= num)
			{
				num = num2 - 1;
			}
			int num3 = 0;
			if (num != 0)
			{
				do
				{
					num--;
					dest[num3] = (char)(*(ushort*)buf);
					num3++;
					buf++;
				}
				while (num != 0);
			}
			dest[num3] = '\0';
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Does nothing when either argument is null; p_outStr must hold at least p_srcStr.Length + 1
	/// characters.
	/// </summary>
	internal unsafe static void CopyToNativeString(char* p_outStr, string p_srcStr)
	{
		if (p_srcStr != null && p_outStr != null)
		{
			// The string is first marshalled to a temporary unmanaged copy, which is freed after
			// the copy so that nothing leaks.
			IntPtr intPtr = Marshal.StringToHGlobalUni(p_srcStr);
			Module1.wcscpy_s(p_outStr, (uint)(p_srcStr.Length + 1), (char*)intPtr.ToPointer());
			*(short*)((byte*)p_outStr + p_srcStr.Length * 2) = 0;
			Marshal.FreeHGlobal(intPtr);
		}
	}

	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 1 of A_0 is set. Bit 4 then selects
	/// sized delete of 1248 bytes over the aligned free, so the bit chosen must match how the
	/// object was allocated; the pointer is returned either way.
	/// </summary>
	internal unsafe static void* DeleteCoreDataMng(BralaTec.CKCoreDataMng* h, uint A_0)
	{
		Module1.CoreDataMngDtor(h);
		if ((A_0 & 1u) != 0u)
		{
			if ((A_0 & 4u) == 0u)
			{
				Module1._aligned_free((void*)h);
			}
			else
			{
				Module1.delete((void*)h, 1248u);
			}
		}
		return (void*)h;
	}

	/// <summary>
	/// Destroys the object and, when bit 1 of A_0 is set, frees its 20 bytes; DeleteWorkStateBox
	/// and JobScalarDelete follow the same pattern.
	/// </summary>
	internal unsafe static void* DeleteWorkStateBox(BralaTec.IWorkStateBox* h, uint A_0)
	{
		Module1.WorkStateBoxDtor(h);
		if ((A_0 & 1u) != 0u)
		{
			Module1.delete((void*)h, 20u);
		}
		return (void*)h;
	}

	internal unsafe static void* JobScalarDelete(CKJob* h, uint A_0)
	{
		Module1.JobDtor(h);
		if ((A_0 & 1u) != 0u)
		{
			Module1.delete((void*)h, 68u);
		}
		return (void*)h;
	}

	/// <summary>
	/// Indexes a contiguous array of 16-byte elements whose begin pointer is at offset 0; _Pos is
	/// not checked against the size.
	/// </summary>
	internal unsafe static BralaTec.CKPrinterInfo* bew(std.dh* h, uint _Pos)
	{
		return (BralaTec.CKPrinterInfo*) (*(byte**)h + _Pos * 16u);
	}

	/// <summary>
	/// The element count is the byte distance from begin (offset 0) to end (offset 4) shifted right
	/// by 4: 48 bytes give 3 elements.
	/// </summary>
	internal unsafe static uint bex(std.dh* h)
	{
		return (uint) (*(int*)((byte*)h + 4) - *(int*)h >> 4);
	}

	internal unsafe static BralaTec.CKPrinterInfo** bfa(std.ec* h)
	{
		return (BralaTec.CKPrinterInfo**) ((byte*)h + 4);
	}

	internal unsafe static BralaTec.CKPrinterInfo** bfb(std.ec* h)
	{
		return (BralaTec.CKPrinterInfo**) h;
	}

	internal unsafe static BralaTec.CKPrinterInfo** emh(std.ec* h)
	{
		return (BralaTec.CKPrinterInfo**) h;
	}

	internal unsafe static std.ej* bfc(std.ec* h)
	{
		return (std.ej*) h;
	}

	internal unsafe static std.ej* emi(std.ec* h)
	{
		return (std.ej*) h;
	}

	internal unsafe static std.ej* bfd(std.es* h)
	{
		return (std.ej*) h;
	}

	internal unsafe static std.ej* emj(std.es* h)
	{
		return (std.ej*) h;
	}

	internal unsafe static int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
	{
		return Module1.MessageBoxW(hWnd, lpText, lpCaption, uType);
	}

	internal static int abs(int _X)
	{
		return Math.Abs(_X);
	}

	/// <summary>
	/// Zeros the six 4-byte fields, which bfg and bfh read later; bff does the same without
	/// returning the pointer.
	/// </summary>
	internal unsafe static BralaTec.BralaTecProc* bfe(BralaTec.BralaTecProc* h)
	{
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		*(int*)((byte*)h + 12) = 0;
		*(int*)((byte*)h + 16) = 0;
		*(int*)((byte*)h + 20) = 0;
		return h;
	}

	internal unsafe static void bff(BralaTec.BralaTecProc* h)
	{
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		*(int*)((byte*)h + 12) = 0;
		*(int*)((byte*)h + 16) = 0;
		*(int*)((byte*)h + 20) = 0;
	}

	/// <summary>
	/// Calls bvs with the values at offsets 4, 16 and 12 plus the result of bvn, then sets the box
	/// at offset 12 to 101 of 100, so WorkStateBoxGetProgress later reads 101.
	/// </summary>
	internal unsafe static int bfg(BralaTec.BralaTecProc* h)
	{
		int result = Module1.bvs(*(int*)((byte*)h + 4), *(int*)((byte*)h + 16), Module1.bvn(*(int*)((byte*)h + 4)), *(int*)((byte*)h + 12));
		Module1.WorkStateBoxSetProgress((BralaTec.IWorkStateBox*)(*(int*)((byte*)h + 12)), 101, 100);
		return result;
	}

	/// <summary>
	/// The work runs between bwv(..., false) and bwv(..., true). Any job at offset 20 is stopped,
	/// destroyed, freed as 68 bytes and its field cleared, so a second call does not touch it
	/// again.
	/// </summary>
	internal unsafe static int bfh(BralaTec.BralaTecProc* h)
	{
		Module1.bwv(*(int*)((byte*)h + 4), false);
		Module1.bvr(*(int*)((byte*)h + 4), *(int*)((byte*)h + 12));
		uint num = (uint)(*(int*)((byte*)h + 20));
		if (num != 0u)
		{
			Module1.JobStop(num);
			CKJob* ptr = (CKJob*)(*(int*)((byte*)h + 20));
			if (ptr != null)
			{
				Module1.JobDtor(ptr);
				Module1.delete((void*)ptr, 68u);
			}
			*(int*)((byte*)h + 20) = 0;
		}
		Module1.bwj(*(int*)((byte*)h + 4));
		Module1.bwv(*(int*)((byte*)h + 4), true);
		return 0;
	}

	/// <summary>
	/// Zeros the header fields, 100 pointer slots at offsets 16 to 415 and 100 one-byte states at
	/// 416 to 515. It does not write the current index at 516, which bfm sets.
	/// </summary>
	internal unsafe static BralaTec.ICommonControl* bfi(BralaTec.ICommonControl* h)
	{
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = 0;
		*(sbyte*)((byte*)h + 8) = 0;
		*(int*)((byte*)h + 12) = 0;
		int num = 0;
		byte* ptr = (byte*)h + 16;
		byte* ptr2 = (byte*)h + 416;
		do
		{
			*(int*)ptr = 0;
			*(sbyte*)(ptr2 + num) = 0;
			num++;
			ptr += 4;
		}
		while (num < 100);
		return h;
	}

	/// <summary>
	/// Frees the buffer at offset 0 and every non-null slot, clearing each freed field so that a
	/// repeated call skips it.
	/// </summary>
	internal unsafe static void bfj(BralaTec.ICommonControl* h)
	{
		uint num = (uint)(*(int*)h);
		if (num != 0u)
		{
			Module1.delete((void*)num, 2u);
			*(int*)h = 0;
		}
		byte* ptr = (byte*)h + 16;
		uint num2 = 100u;
		do
		{
			uint num3 = (uint)(*(int*)ptr);
			if (num3 != 0u)
			{
				Module1.delete((void*)num3, 2u);
				*(int*)ptr = 0;
			}
			ptr += 4;
			num2 -= 1u;
		}
		while (num2 > 0u);
	}

	internal unsafe static void bfm(BralaTec.ICommonControl* h, int nPos)
	{
		*(int*)((byte*)h + 516) = nPos;
	}

	/// <summary>
	/// Writes the state only when nPos is below the count at offset 12; bfq and bfr do not check
	/// the index.
	/// </summary>
	internal unsafe static void bfn(BralaTec.ICommonControl* h, int nPos, [MarshalAs(UnmanagedType.U1)] bool bChecked)
	{
		if (nPos < *(int*)((byte*)h + 12))
		{
			*(bool*)((byte*)h + nPos + 416) = bChecked;
		}
	}

	/// <summary>
	/// Returns the slot selected by the index at offset 516; for an index of 2 the slot is read at
	/// offset 16 + 2 * 4 = 24.
	/// </summary>
	internal unsafe static char* bfo(BralaTec.ICommonControl* h)
	{
		return *(char**)((byte*)h + 16 + *(int*)((byte*)h + 516) * 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bfq(BralaTec.ICommonControl* h, int nPos)
	{
		return *((byte*)h + nPos + 416) != 0;
	}

	internal unsafe static void bfr(BralaTec.ICommonControl* h, int nPos, [MarshalAs(UnmanagedType.U1)] bool bState)
	{
		*(bool*)((byte*)h + nPos + 416) = bState;
	}

	internal unsafe static char* bfs(BralaTec.ICommonControl* h)
	{
		return *(char**)((byte*)h + 16);
	}

	/// <summary>
	/// Layout: progress at 0, label pointer at 4, two ints at 8 and 12 and two bytes at 16 and 17,
	/// all zeroed here.
	/// </summary>
	internal unsafe static BralaTec.IWorkStateBox* WorkStateBoxCtor(BralaTec.IWorkStateBox* h)
	{
		*(int*)((byte*)h + 8) = 0;
		*(int*)((byte*)h + 12) = 0;
		*(sbyte*)((byte*)h + 16) = 0;
		*(sbyte*)((byte*)h + 17) = 0;
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = 0;
		return h;
	}

	/// <summary>
	/// Frees only the label; the rest of the object is left as it is.
	/// </summary>
	internal unsafe static void WorkStateBoxDtor(BralaTec.IWorkStateBox* h)
	{
		uint num = (uint)(*(int*)((byte*)h + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num, 2u);
			*(int*)((byte*)h + 4) = 0;
		}
	}

	/// <summary>
	/// Stores a percentage using integer division: 50 of 200 gives 25. nMax must not be zero, and
	/// values above nMax give more than 100.
	/// </summary>
	internal unsafe static void WorkStateBoxSetProgress(BralaTec.IWorkStateBox* h, int nCurPos, int nMax)
	{
		*(int*)h = nCurPos * 100 / nMax;
	}

	/// <summary>
	/// Always frees the old label; a null wszLabel leaves the box with no label.
	/// </summary>
	internal unsafe static void WorkStateBoxSetLabel(BralaTec.IWorkStateBox* h, char* wszLabel)
	{
		uint num = (uint)(*(int*)((byte*)h + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num, 2u);
			*(int*)((byte*)h + 4) = 0;
		}
		if (wszLabel != null)
		{
			char* ptr = wszLabel;
			if (*(short*)wszLabel != 0)
			{
				do
				{
					ptr++;
				}
				while (*(short*)ptr != 0);
			}
			// Reserves two characters beyond the length, so "ab" gets 4 characters (8 bytes), and
			// the copy uses that count as its capacity.
			int num2 = (int)(ptr - wszLabel) + 1 + 1;
			int num3 = num2;
			int size;
			if ((uint)num3 <= 2147483647u)
			{
				size = num3 << 1;
			}
			else
			{
				size = -1;
			}
			void* ptr2 = Module1.NewArray((uint)size);
			*(int*)((byte*)h + 4) = (int)((IntPtr)ptr2);
			Module1.wcscpy_s((char*)ptr2, (uint)num2, wszLabel);
		}
	}

	internal unsafe static int WorkStateBoxGetProgress(BralaTec.IWorkStateBox* h)
	{
		return *(int*)h;
	}

	internal unsafe static char* WorkStateBoxGetLabel(BralaTec.IWorkStateBox* h)
	{
		return *(char**)((byte*)h + 4);
	}

	internal unsafe static void bga(BralaTec.CKCameraController* h, float dx, float dy, float dz)
	{
	}

	/// <summary>
	/// Adds dx and dy to the offsets stored at 52 and 56; dz is ignored.
	/// </summary>
	internal unsafe static void bgj(BralaTec.CKPanController* h, float dx, float dy, float dz)
	{
		*(float*)((byte*)h + 52) = (float)((double)dx + (double)(*(float*)((byte*)h + 52)));
		*(float*)((byte*)h + 56) = (float)((double)(*(float*)((byte*)h + 56)) + (double)dy);
	}

	internal unsafe static DirectX.__vector4 bgl(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.egc(V1, V2);
	}

	internal unsafe static float bgm(DirectX.__vector4* V)
	{
		return *(float*)((byte*)V + 8);
	}

	internal unsafe static DirectX.__vector4 bgo(DirectX.__vector4* V)
	{
		// Swizzle indices 0 to 3 pick x, y, z and w of V, so this returns (z, w, z, w).
		return Module1.XMVectorSwizzle(V, 2u, 3u, 2u, 3u);
	}

	internal unsafe static DirectX.__vector4 bgp(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 0u, 0u, 1u, 1u);
	}

	internal unsafe static DirectX.__vector4 bgq(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		// Permute indices 0 to 3 pick V1 components and 4 to 7 pick V2 components, so this returns
		// (V1.y, V1.w, V2.y, V2.w); bgr returns (V1.x, V1.z, V2.x, V2.z).
		return Module1.XMVectorPermute(V1, V2, 1u, 3u, 5u, 7u);
	}

	internal unsafe static DirectX.__vector4 bgr(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 0u, 2u, 4u, 6u);
	}

	internal unsafe static DirectX.__vector4 bgs(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 5u, 1u, 3u, 0u);
	}

	internal unsafe static DirectX.__vector4 bgt(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 3u, 5u, 1u, 2u);
	}

	internal unsafe static DirectX.__vector4 bgu(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 1u, 2u, 0u, 1u);
	}

	internal unsafe static DirectX.__vector4 bgv(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 7u, 1u, 3u, 0u);
	}

	internal unsafe static DirectX.__vector4 bgw(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 2u, 0u, 1u, 0u);
	}

	internal unsafe static DirectX.__vector4 bgx(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 3u, 7u, 1u, 2u);
	}

	internal unsafe static DirectX.__vector4 bgy(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 3u, 0u, 1u, 4u);
	}

	internal unsafe static DirectX.__vector4 bgz(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 2u, 1u, 4u, 0u);
	}

	internal unsafe static DirectX.__vector4 bha(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 2u, 3u, 1u, 2u);
	}

	internal unsafe static DirectX.__vector4 bhb(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 3u, 0u, 1u, 6u);
	}

	internal unsafe static DirectX.__vector4 bhc(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 3u, 2u, 3u, 1u);
	}

	internal unsafe static DirectX.__vector4 bhd(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 2u, 1u, 6u, 0u);
	}

	internal unsafe static DirectX.__vector4 bhe(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 2u, 5u, 4u, 2u);
	}

	internal unsafe static DirectX.__vector4 bhf(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 5u, 0u, 3u, 4u);
	}

	internal unsafe static DirectX.__vector4 bhg(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 3u, 0u, 3u, 0u);
	}

	internal unsafe static DirectX.__vector4 bhh(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 2u, 7u, 6u, 2u);
	}

	internal unsafe static DirectX.__vector4 bhi(DirectX.__vector4* V)
	{
		return Module1.XMVectorSwizzle(V, 1u, 3u, 0u, 2u);
	}

	internal unsafe static DirectX.__vector4 bhk(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.XMVectorPermute(V1, V2, 7u, 0u, 3u, 6u);
	}

	internal unsafe static DirectX.__vector4 bhn(DirectX.__vector4* V)
	{
		return Module1.egg(V, V);
	}

	internal static float sqrtf(float _X)
	{
		return (float)Math.Sqrt((double)_X);
	}

	/// <summary>
	/// Scales dx and dy by the sensitivity at offset 64 and applies them to the angle at 56 and the
	/// angle at 60.
	/// </summary>
	internal unsafe static void bhx(BralaTec.CKSphericalController* h, float dx, float dy, float dz)
	{
		float num = *(float*)((byte*)h + 64);
		float num2 = (float)(*(float*)((byte*)h + 56) - (double)num * (double)dx);
		*(float*)((byte*)h + 56) = (float)((double)num2 % 6.2831854820251465);
		float num3 = (float)((double)num * (double)dy + *(float*)((byte*)h + 60));
		*(float*)((byte*)h + 60) = num3;
		float num4;
		// Clamps the second angle to [-1.5706964, 1.5706964]; for example, 2.0 becomes 1.5706964.
		if (num3 < 1.5706963539123535)
		{
			num4 = num3;
		}
		else
		{
			num4 = 1.5706964f;
		}
		*(float*)((byte*)h + 60) = num4;
		float num5;
		if (num4 > -1.5706963539123535)
		{
			num5 = num4;
		}
		else
		{
			num5 = -1.5706964f;
		}
		*(float*)((byte*)h + 60) = num5;
	}

	internal unsafe static float bhz(BralaTec.CKSphericalController* h)
	{
		return *(float*)((byte*)h + 56);
	}

	internal static float sinf(float _X)
	{
		return (float)Math.Sin((double)_X);
	}

	internal static float cosf(float _X)
	{
		return (float)Math.Cos((double)_X);
	}

	internal static float fmodf(float _X, float _Y)
	{
		return (float)((double)_X % (double)_Y);
	}

	internal unsafe static DirectX.__vector4 bia(DirectX.__vector4* V1, DirectX.__vector4* V2)
	{
		return Module1.efr(V1, V2);
	}

	internal static float acosf(float _X)
	{
		return (float)Math.Acos((double)_X);
	}

	internal unsafe static float bib(DirectX.__vector4* V)
	{
		return *(float*)((byte*)V + 4);
	}

	internal static float atan2f(float _Y, float _X)
	{
		return (float)Math.Atan2((double)_Y, (double)_X);
	}

	internal unsafe static float bic(DirectX.__vector4* V)
	{
		return *(float*)V;
	}

	/// <summary>
	/// Multiplies the value at 52 by dz, then clamps it to the minimum at 56 and the maximum at 60.
	/// With value 10, dz 0.5 and minimum 8, the result is 8; if the minimum exceeds the maximum,
	/// the maximum wins because it is applied last.
	/// </summary>
	internal unsafe static void bif(BralaTec.CKZoomController* h, float dx, float dy, float dz)
	{
		float num = (float)((double)dz * (double)(*(float*)((byte*)h + 52)));
		*(float*)((byte*)h + 52) = num;
		float num2 = *(float*)((byte*)h + 56);
		float num3;
		if ((double)num > (double)num2)
		{
			num3 = num;
		}
		else
		{
			num3 = num2;
		}
		*(float*)((byte*)h + 52) = num3;
		float num4 = *(float*)((byte*)h + 60);
		float num5;
		if ((double)num3 < (double)num4)
		{
			num5 = num3;
		}
		else
		{
			num5 = num4;
		}
		*(float*)((byte*)h + 52) = num5;
	}

	internal unsafe static DirectX.__vector4 bii(DirectX.__vector4* V, float S)
	{
		return Module1.XMVectorScale(V, S);
	}

	internal unsafe static IFXString* bij(IFXString* h, IFXString* operand)
	{
		Module1.egt(h, operand);
		return h;
	}

	/// <summary>
	/// bik and bil are identical member-wise copies; both return the destination so that calls can
	/// be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static IFXVector2* bik(IFXVector2* h, IFXVector2* operand)
	{
		*(float*)h = *(float*)operand;
		*(float*)((byte*)h + 4) = *(float*)((byte*)operand + 4);
		return h;
	}

	internal unsafe static IFXVector2* bil(IFXVector2* h, IFXVector2* operand)
	{
		*(float*)h = *(float*)operand;
		*(float*)((byte*)h + 4) = *(float*)((byte*)operand + 4);
		return h;
	}

	[SpecialName]
	internal unsafe static IFXVector3* bim(IFXVector3* h, IFXVector3* operand)
	{
		*(float*)h = *(float*)operand;
		*(float*)((byte*)h + 4) = *(float*)((byte*)operand + 4);
		*(float*)((byte*)h + 8) = *(float*)((byte*)operand + 8);
		return h;
	}

	internal unsafe static IFXVector3* bin(IFXVector3* h, IFXVector3* operand)
	{
		*(float*)h = *(float*)operand;
		*(float*)((byte*)h + 4) = *(float*)((byte*)operand + 4);
		*(float*)((byte*)h + 8) = *(float*)((byte*)operand + 8);
		return h;
	}

	[SpecialName]
	internal unsafe static IFXVector4* bio(IFXVector4* h, IFXVector4* operand)
	{
		Module1.bip(h, operand);
		return h;
	}

	internal unsafe static IFXVector4* bip(IFXVector4* h, IFXVector4* operand)
	{
		*(float*)h = *(float*)operand;
		*(float*)((byte*)h + 4) = *(float*)((byte*)operand + 4);
		*(float*)((byte*)h + 8) = *(float*)((byte*)operand + 8);
		*(float*)((byte*)h + 12) = *(float*)((byte*)operand + 12);
		return h;
	}

	[SpecialName]
	internal unsafe static IFXMatrix4x4* biq(IFXMatrix4x4* h, IFXMatrix4x4* operand)
	{
		int num = 16;
		float* ptr = (float*)h;
		// Reads through the byte distance between the two matrices, so each step copies the float
		// at the same position in operand; the loop runs 16 times.
		int num2 = (int)((byte*)operand - (byte*)h);
		do
		{
			num--;
			*ptr = *(float*)((byte*)ptr + num2);
			ptr++;
		}
		while (num != 0);
		return h;
	}

	internal unsafe static IFXMatrix4x4* bir(IFXMatrix4x4* h, IFXMatrix4x4* operand)
	{
		int num = 16;
		float* ptr = (float*)h;
		int num2 = (int)((byte*)operand - (byte*)h);
		do
		{
			num--;
			*ptr = *(float*)((byte*)ptr + num2);
			ptr++;
		}
		while (num != 0);
		return h;
	}

	internal unsafe static IFXListNode* bis(IFXListNode* h)
	{
		return *(IFXListNode**) ((byte*)h + 20);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bit(IFXListNode* h)
	{
		return *((byte*)h + 4) != 0;
	}

	/// <summary>
	/// Increments the counter at offset 0, the same field that biz increments when a node is
	/// stored.
	/// </summary>
	internal unsafe static void biu(IFXListNode* h)
	{
		*(int*)h = *(int*)h + 1;
	}

	internal unsafe static void bix(IFXListContext* h)
	{
		*(int*)((byte*)h + 4) = 0;
		*(sbyte*)((byte*)h + 8) = 0;
	}

	internal unsafe static IFXListNode* biy(IFXListContext* h)
	{
		Module1.bjc(h);
		return *(IFXListNode**)((byte*)h + 4);
	}

	/// <summary>
	/// Releases the previously stored node through egq before storing the new one, and counts the
	/// new node at offset 0. Storing the same node again is safe because its count is raised
	/// before... no: the old one is released first, so the node must still have another holder.
	/// </summary>
	internal unsafe static void biz(IFXListContext* h, IFXListNode* set)
	{
		uint num = (uint)(*(int*)((byte*)h + 4));
		if (num != 0u)
		{
			Module1.egq(num);
		}
		if (set != null)
		{
			IFXListNode* ptr = set;
			*(int*)ptr = *(int*)ptr + 1;
		}
		*(int*)((byte*)h + 4) = (int)((IntPtr)set);
	}

	internal unsafe static void bja(IFXListContext* h, [MarshalAs(UnmanagedType.U1)] bool set)
	{
		*(bool*)((byte*)h + 8) = set;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bjb(IFXListContext* h)
	{
		return *((byte*)h + 8) != 0;
	}

	/// <summary>
	/// Skips self-assignment; otherwise it copies the int at offset 4 and assigns the string at
	/// offset 8 through egt.
	/// </summary>
	internal unsafe static IFXException* bjg(IFXException* h, IFXException* rOther)
	{
		if (h != rOther)
		{
			*(int*)((byte*)h + 4) = *(int*)((byte*)rOther + 4);
			Module1.egt((IFXString*)((byte*)h + 8), (IFXString*)((byte*)rOther + 8));
		}
		return h;
	}

	internal unsafe static void bjl(FileFormats.C3MFMaterialDesc* h)
	{
		Module1.bjn((FileFormats.C3MFTextureDesc*)((byte*)h + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LFPrcMeshLogCB(void* log_msg)
	{
		Module1.gf_win_dbg_output_format(2, 3, (char*)log_msg);
		return true;
	}

	internal unsafe static int bjo(BralaTec.CKImportPRC* h)
	{
		Module1.Sleep(5u);
		return 0;
	}

	internal unsafe static void bjw(std.gh* h, gi* _Val)
	{
		Module1.bjx(h, _Val);
	}

	/// <summary>
	/// Appends one 4-byte element. When end (offset 4) differs from capacity end (offset 8), the
	/// element is built in place by blj and end advances; otherwise bnj handles the append at end.
	/// </summary>
	internal unsafe static void bjx(std.gh* h, gi* _Val)
	{
		uint num = (uint)(*(int*)((byte*)h + 4));
		sbyte b;
		if (*(int*)((byte*)h + 8) == (int)num)
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		if (b != 0)
		{
			Module1.blj(num, _Val);
			*(int*)((byte*)h + 4) = *(int*)((byte*)h + 4) + 4;
		}
		else
		{
			Module1.bnj(h, num, _Val);
		}
	}

	internal unsafe static void bjz(gt* h)
	{
		*(int*)((byte*)h + 8) = 0;
	}

	/// <summary>
	/// Returns the address of the 4-byte entry at index i from the buffer at offset 0, with no
	/// bounds check.
	/// </summary>
	internal unsafe static char** bka(gt* h, uint i)
	{
		return (char**) (*(byte**)h + i * 4u);
	}

	internal unsafe static uint bkb(gt* h)
	{
		return (uint)(*(int*)((byte*)h + 8));
	}

	internal unsafe static void bkc(gt* h)
	{
		Module1._aligned_free(*(void**)h);
	}

	/// <summary>
	/// Stores the alignment at offset 4 and zeros the buffer and the field at 12. The count at 8 is
	/// set when elementCount is 0 or bnd returns a non-negative result; otherwise offset 8 is not
	/// written.
	/// </summary>
	internal unsafe static gt* bkd(gt* h, uint elementCount, uint alignment)
	{
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = (int)alignment;
		*(int*)((byte*)h + 12) = 0;
		if (elementCount <= 0u || Module1.bnd(h, elementCount) >= 0)
		{
			*(int*)((byte*)h + 8) = (int)elementCount;
		}
		return h;
	}

	internal unsafe static MeshTools.Mesh* bke(dw* h)
	{
		return *(MeshTools.Mesh**)h;
	}

	internal unsafe static dw* bkg(dw* h)
	{
		*(int*)h = 0;
		return h;
	}

	/// <summary>
	/// Elements are 84 bytes long. With begin 1000 and end 1252 the size is 3, so _Pos 3 calls
	/// VectorOutOfRange, while _Pos 2 returns 1168.
	/// </summary>
	internal unsafe static FileFormats.C3MFMaterialDesc* bkh(std.gu* h, uint _Pos)
	{
		int num = *(int*)h;
		if ((uint)((*(int*)((byte*)h + 4) - num) / 84) <= _Pos)
		{
			Module1.VectorOutOfRange();
		}
		return (FileFormats.C3MFMaterialDesc*) ((int)(_Pos * 84u) + num);
	}

	internal unsafe static uint bki(std.gu* h)
	{
		return (uint)((*(int*)((byte*)h + 4) - *(int*)h) / 84);
	}

	internal unsafe static void bkj(std.gu* h, FileFormats.C3MFMaterialDesc* _Val)
	{
		Module1.bkk(h, _Val);
	}

	/// <summary>
	/// Same append pattern as bjx, but with 84-byte elements built by bjk and the full-capacity
	/// case passed to bnn.
	/// </summary>
	internal unsafe static void bkk(std.gu* h, FileFormats.C3MFMaterialDesc* _Val)
	{
		uint num = (uint)(*(int*)((byte*)h + 4));
		sbyte b;
		if (*(int*)((byte*)h + 8) == (int)num)
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		if (b != 0)
		{
			Module1.bjk(num, _Val);
			*(int*)((byte*)h + 4) = *(int*)((byte*)h + 4) + 84;
		}
		else
		{
			Module1.bnn(h, num, _Val);
		}
	}

	internal unsafe static void bkm(std.gu* h)
	{
		Module1.blz(h);
	}

	/// <summary>
	/// Zeros begin, end and capacity end, giving an empty container whose size bki reports as 0.
	/// </summary>
	internal unsafe static std.gu* bkn(std.gu* h)
	{
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Frees the aligned buffer and clears the pointer, the count at 8 and the field at 12; bkt
	/// frees the buffer but leaves the fields as they are.
	/// </summary>
	internal unsafe static void bko(ea* h)
	{
		Module1._aligned_free(*(void**)h);
		*(int*)h = 0;
		*(int*)((byte*)h + 8) = 0;
		*(int*)((byte*)h + 12) = 0;
	}

	internal unsafe static void bkp(ea* h)
	{
		*(int*)((byte*)h + 8) = 0;
	}

	internal unsafe static uint* bkr(ea* h, uint i)
	{
		return (uint*) (*(byte**)h + i * 4u);
	}

	internal unsafe static uint bks(ea* h)
	{
		return (uint)(*(int*)((byte*)h + 8));
	}

	internal unsafe static void bkt(ea* h)
	{
		Module1._aligned_free(*(void**)h);
	}
}
