/*
 * Cdecl callback with four raw pointer arguments that returns a bool marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.Multimedia
{
    /// <summary>
    /// Any instance handed to native code must stay referenced for as long as native code may still
    /// call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal delegate bool IsSupportedSWDelegate(IntPtr p_strSWName, IntPtr p_strVer, IntPtr p_strOS,
        IntPtr p_strContentType);
}
