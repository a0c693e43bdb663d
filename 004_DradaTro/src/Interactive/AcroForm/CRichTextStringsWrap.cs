/*
 * Wraps a native rich-text-strings object behind IDisposable. The internal constructor adopts an
 * existing pointer and leaves m_bMustFree at 0. The public constructor allocates and constructs a
 * new 76-byte native object and sets the flag to 1. Both branches of Dispose end in ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using DradaTro;
using System.Runtime.CompilerServices;

namespace DradaTro.Interactive.AcroForm
{
  /// <nodoc type="external">Provides a collection of functions to Manage a Rich Text.</summary>
  /// @exception std::bad_alloc If memory allocation fails.
  public partial class CRichTextStringsWrap : System.IDisposable
  {
    internal unsafe TellevikPDFCore.Interactive.AcroForm.CRichTextStrings* m_nativeObj;
    /// <summary>
    /// Set to 1 only when this wrapper allocated the native object itself, and to 0 for an adopted
    /// pointer.
    /// </summary>
    internal int m_bMustFree;

    internal unsafe CRichTextStringsWrap(TellevikPDFCore.Interactive.AcroForm.CRichTextStrings* p_nativeObj)
    {
        m_nativeObj = p_nativeObj;
        m_bMustFree = 0;
    }

    /// <summary>Initializes a new instance of the <see cref="CRichTextStringsWrap" /> class.</summary>
    /// @exception std::bad_alloc If memory allocation fails.
    public unsafe CRichTextStringsWrap()
    {
      var real = (TellevikPDFCore.Interactive.AcroForm.CRichTextStrings*) Module1.@new(76u);
      bool nothrow = false;

      TellevikPDFCore.Interactive.AcroForm.CRichTextStrings* returnVal;
      try
      {
        // A null allocation raises no error here; m_nativeObj simply ends up null.
        if (real != null)
        {
          returnVal = Module1.ConstructRichTextStrings(real);
          nothrow = true;
        }
        else
        {
          returnVal = null;
          nothrow = true;
        }
      }
      finally
      {
        // nothrow stays false only if construction threw, so the raw 76-byte block is deleted
        // before the exception propagates.
        if (!(nothrow))
        {
          Module1.delete(real, 76u);
        }
      }

      m_nativeObj = returnVal;
      m_bMustFree = 1;
      // Keeps the wrapper reachable until the native pointer has been stored.
      GC.KeepAlive(this);
    }

    private void Destroy()
    {
      ReleaseNative();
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
