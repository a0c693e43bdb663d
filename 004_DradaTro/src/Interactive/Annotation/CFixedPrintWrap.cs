/*
 * Holds a native fixed-print pointer and releases it through IDisposable. Dispose(true) passes
 * through Destroy, Dispose(false) calls ReleaseNative directly, and both paths end in the same
 * release.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using DradaTro;
using System.Runtime.CompilerServices;

namespace DradaTro.Interactive.Annotation
{
  /// <nodoc type="internal">Provides a collection of functions to manage the PrintField of a Widget.</summary>
  public partial class CFixedPrintWrap : System.IDisposable
  {
    internal unsafe TellevikPDFCore.Interactive.Annotation.CFixedPrint* m_nativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Destroy();
      }
      else
      {
        ReleaseNative();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Disposal has already run ReleaseNative, so finalization is skipped.
      GC.SuppressFinalize(this);
    }
  }
}
