using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using DradaTro;
using System.Runtime.CompilerServices;

namespace DradaTro.Interactive.Action
{
  /// <nodoc type="external">Provides a collection of functions to manage the %TargetDictionary of a RichMedia Movie</summary>
  public partial class CTargetDictionaryWrap : System.IDisposable
  {
    internal unsafe TellevikPDFCore.Interactive.Action.CTargetDictionary* m_nativeObj;

    /// <summary>
    /// Wraps an existing native pointer. Unlike WinParamWrap, this class keeps no flag that decides
    /// whether to free it.
    /// </summary>
    internal unsafe CTargetDictionaryWrap(TellevikPDFCore.Interactive.Action.CTargetDictionary* p_pAction)
    {
      m_nativeObj = p_pAction;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseNative();
      }
      else
      {
        ReleaseNative();
      }
    }

    /// <summary>Perform application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Stores parameters used with Windows executables.</summary>
  public class WinParamWrap : System.IDisposable
  {
    internal unsafe TellevikPDFCore.Interactive.Action._WinParam* m_pNativeObj;
    internal bool m_bMustFree;

    internal unsafe WinParamWrap(TellevikPDFCore.Interactive.Action._WinParam* p_pObj)
    {
        m_pNativeObj = p_pObj;
        m_bMustFree = false;
    }

    private unsafe void ReleaseNative()
    {
      // Only an owned struct is freed. Pointers given to the internal constructor stay with their
      // owner.
      if (m_bMustFree)
      {
        if (m_pNativeObj != null)
        {
          Module1.DestructWinParam(m_pNativeObj);
          // The destructor runs before the 8-byte block is deleted.
          Module1.delete(m_pNativeObj, 8u);
          // Nulling the pointer turns a second release into a no-op.
          m_pNativeObj = null;
        }
      }
      GC.KeepAlive(this);
    }

    private void Destroy()
    {
      ReleaseNative();
    }

    /// <summary>Gets whether or not to print document.</summary>
    /// @retval true The default print operation is to print the current document, as indicated by the related  TellevikPDFCoreWrap::Interactive::Action::PrintAction action.
    /// @retval false The default operation will be to not print the document.
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsPrintDoc()
    {
      // The print flag is the first byte of the native struct, and any nonzero byte reads as true.
      // The pointer must be live, and it is null after an owned struct has been released.
      return *((sbyte*)m_pNativeObj) != 0;
    }

    public unsafe void SetPrintDoc([In] [MarshalAs(UnmanagedType.U1)] bool p_bPrint)
    {
      *((sbyte*)m_pNativeObj) = (sbyte)(p_bPrint ? 1 : 0);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseNative();
      }
      else
      {
        ReleaseNative();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
