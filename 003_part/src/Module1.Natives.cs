extern alias U3D;

using System.Runtime.InteropServices;

/// <summary>
/// Module1's own members that its files call but do not hold: the module globals, the C runtime and
/// Win32 functions as imports from their DLLs (the module is x86, so size_t and pointers passed as
/// uint are 32 bits), the forms that take a pointer held in a uint, and the aligned allocator and
/// CKJob members shared with the U3D viewer's module.
/// </summary>
internal unsafe partial class Module1
{
    internal static FileFormats.ModelUnit modelUnit = GetDefaultUnit();

    // Build volume width, depth and height.
    internal static float buildWidth, buildDepth, buildHeight;

    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* _aligned_malloc(uint _Size, uint _Alignment);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* _aligned_realloc(void* _Block, uint _Size, uint _Alignment);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void free(void* _Block);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int wcscpy_s(char* _Destination, uint _SizeInWords, char* _Source);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int wcsncpy_s(char* _Destination, uint _SizeInWords, char* _Source, uint _MaxCount);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _invalid_parameter_noinfo_noreturn();
    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void __ExceptionPtrCopy(void* _Dest, void* _Src);
    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void __ExceptionPtrDestroy(void* _Ptr);
    [DllImport("user32.dll")]
    internal static extern int MessageBoxW(HWND__* hWnd, char* lpText, char* lpCaption, uint uType);
    [DllImport("user32.dll")]
    internal static extern int KillTimer(HWND__* hWnd, uint uIDEvent);
    [DllImport("kernel32.dll")]
    internal static extern void Sleep(uint dwMilliseconds);
    [DllImport("kernel32.dll")]
    internal static extern int SetEvent(void* hEvent);
    [DllImport("kernel32.dll")]
    internal static extern int ResetEvent(void* hEvent);
    [DllImport("kernel32.dll")]
    internal static extern uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);
    [DllImport("kernel32.dll")]
    internal static extern uint GetLastError();
    [DllImport("kernel32.dll")]
    internal static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")]
    internal static extern void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, uint* lpArguments);
    [DllImport("oleaut32.dll")]
    internal static extern char* SysAllocStringByteLen(char* psz, uint len);
    [DllImport("oleaut32.dll")]
    internal static extern uint SysStringByteLen(char* bstr);
    [DllImport("oleaut32.dll")]
    internal static extern int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);
    [DllImport("oleaut32.dll")]
    internal static extern void VariantInit(tagVARIANT* pvarg);
    [DllImport("kernel32.dll", EntryPoint = "InitializeCriticalSectionEx")]
    internal static extern int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint Flags);

    internal static void free(uint _Block) => free((void*)_Block);

    internal static uint SysStringByteLen(uint bstr) => SysStringByteLen((char*)bstr);

    internal static void DeallocateBytes(uint _Ptr, uint _Bytes) => DeallocateBytes((void*)_Ptr, _Bytes);

    internal static int JobStop(uint self) => JobStop((CKJob*)self);

    internal static void CopyToArray(byte[] destination, int startIndex, byte* source, int length) => Marshal.Copy((System.IntPtr)source, destination, startIndex, length);

    // The aligned allocator and the CKJob reset, stop and terminate: the U3D viewer's module holds
    // the same bodies under these names.
    internal static void* AllocateManuallyAligned(uint _Bytes) => U3D::Module1.AllocateManuallyAligned(_Bytes);

    internal static void JobReset(CKJob* self) => U3D::Module1.JobReset((U3D::CKJob*)self);

    internal static int JobStop(CKJob* self) => U3D::Module1.JobStop((U3D::CKJob*)self);

    internal static int JobTerminate(CKJob* self) => U3D::Module1.JobTerminate((U3D::CKJob*)self);
}
