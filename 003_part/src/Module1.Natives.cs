using System.Runtime.InteropServices;

/// <summary>
/// Module1's own members that its files call but do not hold: the module globals, the C runtime and
/// Win32 functions as imports from their DLLs (the module is x86, so size_t and pointers passed as
/// uint are 32 bits), the forms that take a pointer held in a uint, and the aligned allocator and
/// CKJob members shared with the U3D viewer's module.
/// </summary>
internal unsafe partial class Module1
{
    internal static FileFormats.ModelUnit aok = GetDefaultUnit();

    // Build volume width, depth and height.
    internal static float aoo, aon, aom;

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
    internal static extern int CloseHandle(void* hObject);
    [DllImport("kernel32.dll")]
    internal static extern int TerminateThread(void* hThread, uint dwExitCode);
    [DllImport("kernel32.dll")]
    internal static extern uint ResumeThread(void* hThread);
    [DllImport("kernel32.dll")]
    internal static extern int SwitchToThread();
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
    internal static extern int els(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint Flags);

    internal static void free(uint _Block) => free((void*)_Block);

    internal static uint SysStringByteLen(uint bstr) => SysStringByteLen((char*)bstr);

    internal static void DeallocateBytes(uint _Ptr, uint _Bytes) => DeallocateBytes((void*)_Ptr, _Bytes);

    internal static int ecs(uint self) => ecs((CKJob*)self);

    internal static void bel(byte[] destination, int startIndex, byte* source, int length) => Marshal.Copy((System.IntPtr)source, destination, startIndex, length);

    /// <summary>
    /// Large blocks (4096 bytes or more, see dgn) are over-allocated by 35 bytes and aligned to 32;
    /// the raw pointer sits in the 4 bytes just below the result, where DeallocateBytes finds it.
    /// </summary>
    internal unsafe static void* brf(uint _Bytes)
    {
        uint blockSize = _Bytes + 35u;
        if (blockSize <= _Bytes)
        {
            blockSize = uint.MaxValue;
        }
        uint raw = (uint)Module1.@new(blockSize);
        if (raw == 0u)
        {
            Module1._invalid_parameter_noinfo_noreturn();
        }
        void* aligned = (void*)((raw + 35u) & 4294967264u);
        *(int*)((byte*)aligned - 4) = (int)raw;
        return aligned;
    }

    /// <summary>
    /// Closes the three event handles at offsets 0, 4 and 8 and zeroes each one, so calling this
    /// again is harmless. The thread handle at offset 32 is only zeroed, not closed.
    /// </summary>
    internal static unsafe void ecj(CKJob* self)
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

    internal static unsafe int JobResume(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        // The started flag at offset 16 makes sure the resume loop runs only once for each thread.
        if (*(int*)((byte*)self + 16) == 0)
        {
            // ResumeThread returns the suspend count from before the call, so the loop keeps
            // resuming until the thread is actually running. A failure returns -1 and ends the
            // loop.
            while ((int)Module1.ResumeThread((void*)(*(int*)((byte*)self + 32))) > 0)
            {
            }
            *(int*)((byte*)self + 16) = 1;
        }
        return 1;
    }

    internal static unsafe int JobPause(CKJob* self)
    {
        int result = 0;
        // Pausing works only from state 1, running. The worker is signalled to go ahead, and the
        // caller then waits with no time limit on the done event before setting the state to 0.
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

    internal static unsafe int ecs(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 0;
        }
        // When the value at offset 48 is 2, the worker is only waited for and the state is left
        // unchanged.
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

    internal static unsafe int ecu(CKJob* self)
    {
        if (*(int*)((byte*)self + 32) == 0)
        {
            return 1;
        }
        Module1.ecs(self);
        int state = *(int*)((byte*)self + 20);
        // From paused or running, the worker is told to leave (state 3) and given 1000 ms to
        // signal done. If it does not, the thread is terminated.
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
            // A thread that has never started (flag at offset 12 clear) is terminated right away,
            // without any signal handshake.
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
        // The handles are always released at the end, whichever way the worker stopped.
        Module1.ecj(self);
        return 1;
    }
}
