using System.Runtime.InteropServices;

namespace ZalroviaConvertCoreNet
{
    /// <summary>
    /// The native convert engine's object, used only through pointers (New(0x1c) / Delete(p, 0x1c)).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 0x1c)]
    public struct CKCoreDataMng
    {
    }
}
