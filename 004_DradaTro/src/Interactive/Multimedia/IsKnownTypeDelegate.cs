/*
 * Cdecl callback signature that takes one raw pointer and returns a bool marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.Multimedia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal delegate bool IsKnownTypeDelegate(IntPtr p_szType);
}
