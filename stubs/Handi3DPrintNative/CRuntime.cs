// Stand-in for the C++ runtime, ATL and vendor-log pieces that the 3D print agent's native module
// links statically (operator new/delete, new[]/delete[], _atexit_m, _com_issue_error, AtlThrow, the
// STL's length and range errors, the vendor's debug log): small working replacements, no DLL has them.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static void* @new(uint size) => NativeMemory.Alloc(size);

    internal static void delete(void* p, uint size) => NativeMemory.Free(p);

    // operator new[] and delete[]
    internal static void* NewArray(uint size) => @new(size);

    internal static void DeleteArray(uint p) => NativeMemory.Free((void*)p);

    internal static int _atexit_m(delegate*<void> func)
    {
        AppDomain.CurrentDomain.ProcessExit += (s, e) => func();
        return 0;
    }

    // At-exit handler that eaf registers; the managed class factories it releases are not kept here.
    internal static void eag()
    {
    }

    internal static void _com_issue_error(int hr) => throw new COMException(null, hr);

    internal static void AtlThrow(int hr) => throw new COMException(null, hr);

    // std::_Xout_of_range
    internal static void VectorOutOfRange() => throw new ArgumentOutOfRangeException(null, "invalid vector subscript");
    internal static void dvz() => VectorOutOfRange();
    internal static void dwe() => VectorOutOfRange();

    // std::_Xlength_error
    internal static void VectorTooLong() => throw new OutOfMemoryException("vector too long");
    internal static void chg() => VectorTooLong();
    internal static void com() => VectorTooLong();
    internal static void bqn() => VectorTooLong();

    internal static void gf_win_dbg_output_format(int level, int category, char* msg) => Debug.WriteLine(new string(msg));
}
