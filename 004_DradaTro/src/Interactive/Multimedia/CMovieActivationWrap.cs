using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using DradaTro;
using System.Runtime.CompilerServices;

namespace DradaTro.Interactive.Multimedia
{
  /// <nodoc type="internal">Provides a collection of functions to manage a movie activation dictionary.</summary>
  public partial class CMovieActivationWrap : System.IDisposable
  {
    /// <summary>
    /// Every Dispose path ends in ReleaseNative, either directly or through Destroy.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMovieActivation* m_pNativeObj;

    /// <summary>
    /// This is the named entry for the disposing path, and it does no work beyond ReleaseNative.
    /// </summary>
    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // True comes from the public Dispose and false from a finalizer-side caller. Both branches
      // reach ReleaseNative, so what is released does not depend on the flag.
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
      // Release runs before SuppressFinalize, so if release throws, finalization is not
      // suppressed.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage the Movie Action of a RichMedia Movie</summary>
  public partial class CMovieWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths, because ReleaseNative is reached in either case.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMovie* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Destroy forwards straight to ReleaseNative, so both branches free the same native object.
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
      // Once release has run here, the runtime is kept from finalizing this object again.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a MultiLanguage Text Array of a RichMedia Asset</summary>
  public partial class CMLTxtArrayWrap : System.IDisposable
  {
    /// <summary>
    /// Released through Destroy when disposed from code, and through ReleaseNative otherwise.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMultiLangTxtArray* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The disposing flag selects only the route, and both routes end in the same ReleaseNative
      // call.
      if (disposing)
      {
        Destroy();
      }
      else
      {
        ReleaseNative();
      }
    }

    /// <summary>Perform application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
    public void Dispose()
    {
      // Calling Dispose frees native memory deterministically, and SuppressFinalize then keeps the
      // runtime from finalizing the object again.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="internal">Provides a collection of functions to manage a Multimedia Software identifier.</summary>
  public partial class CSWIdentifierWrap : System.IDisposable
  {
    /// <summary>
    /// Pointer to the native software identifier, which both Dispose branches release.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CSWIdentifier* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Either branch calls ReleaseNative once, and Destroy adds only a call level.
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
      // Dispose(true) must come before SuppressFinalize, because in the reverse order a throw
      // during release would leave no finalizer-side release.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Media Player Info dictionary.</summary>
  public partial class CMediaPlayerInfoWrap : System.IDisposable
  {
    /// <summary>
    /// Release goes through ReleaseNative whichever way Dispose is called.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaPlayerInfo* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches release the same way, so disposing from code and finalizing differ only in
      // the caller.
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
      // Finalization is suppressed only after release has returned.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="internal">Provides a collection of functions to manage a Multimedia Players.</summary>
  public partial class CMediaPlayersWrap : System.IDisposable
  {
    /// <summary>
    /// Freed through ReleaseNative on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaPlayers* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The disposing path uses Destroy and the other uses ReleaseNative directly, and the result
      // is the same call.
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
      // Release runs first and SuppressFinalize second, so a throw keeps finalization in place.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="internal">Provides a collection of functions to manage a Media Clip Data dictionary.</summary>
  public partial class CMediaClipDataWrap : System.IDisposable
  {
    /// <summary>
    /// Freed through ReleaseNative from either Dispose branch.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaClipData* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The flag picks only the route, and the native release is identical.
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
      // Finalization is suppressed once release has already run.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="internal">Provides a collection of functions to manage a Time Span dictionary.</summary>
  public partial class CTimeSpanWrap : System.IDisposable
  {
    /// <summary>
    /// Both Dispose branches end in ReleaseNative.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CTimeSpan* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The release is the same whether disposing or finalizing.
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
      // Release comes before SuppressFinalize.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="internal">Provides a collection of functions to manage a media clip offset used in Markers.</summary>
  public partial class CMediaOffsetWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaOffset* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches reach ReleaseNative, and Destroy adds only a call level.
      if (disposing)
      {
        Destroy();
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

  /// <nodoc type="internal">Provides a collection of functions to manage a Media Clip section dictionary.</summary>
  public partial class CMediaClipSectionWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaClipSection* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The route differs by flag, but the release does not.
      if (disposing)
      {
        Destroy();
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

  /// <nodoc type="external">Provides a collection of functions to manage a Media Clip Manager</summary>
  public partial class CMediaClipMgrWrap : System.IDisposable
  {
    /// <summary>
    /// Released through ReleaseNative on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaClipMgr* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Destroy forwards to ReleaseNative, so both branches free the same object.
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
      // SuppressFinalize runs only after a release that did not throw.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Media Duration dictionary of a RichMedia asset</summary>
  public partial class CMediaDurationWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaDuration* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The native release is the same on either branch.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage the Media Play parameters used in a %RichMediaCommand</summary>
  public partial class CMediaPlayParamsWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaPlayParams* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches end in ReleaseNative.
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
      // SuppressFinalize follows release, so a throw during release leaves finalization in place.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Floating Window Params used in a Rendition dictionary</summary>
  public partial class CFloatingWndParamsWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CFloatingWndParams* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The release is the same on either branch, and Destroy adds only a call level.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Screen Parameters used in a Media Renditions</summary>
  public partial class CMediaScreenParamsWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaScreenParams* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches end in ReleaseNative.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a CMediaRendition dictionary.</summary>
  public partial class CMediaRenditionWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaRendition* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only the route differs by flag.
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
      // Release runs first, so suppression never precedes a release that threw.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Minimum Screen Depth to be used in media criteria</summary>
  public partial class CMinScreenDepthWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMinScreenDepth* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The release is the same on either branch.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a minScreenSize dictionary used as a member of mediaCriteria.</summary>
  public partial class CMinScreenSizeWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMinScreenSize* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches end in ReleaseNative.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Media Criteria dictionary.</summary>
  public partial class CMediaCriteriaWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMediaCriteria* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The release is the same on either branch.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="internal">Provides a collection of functions to inspect at runtime a RichMedia Asset content type for MOV and FLV formats.</summary>
  public abstract partial class CMPInspectorWrap : System.IDisposable
  {
    /// <summary>
    /// Pointer to the native inspector. Derived classes answer IsKnownType, IsSupportedOffset and
    /// IsSupportedSW, and every argument reaches them as a raw IntPtr rather than a marshalled
    /// string, so each must be read as native memory.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CMPInspector* m_pNativeObj;

    /// <nodoc type="internal">Returns a flag specifying whether or not a Media Player type is a known type.</summary>
    /// @param [in] p_szType A string specifying a (MIME) Media Player type to check.<br />
    /// - Stl_String& representing a media player type (only on C++)<br />
    /// - const char* zero terminated string representing a media player type (only on C++)<br />
    /// - char* zero terminated string representing a media player type (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a media player type (only C++)<br />
    /// - const wchar_t* zero terminated string representing a media player type (only C++)<br />
    /// - std::wstring std::string UNICODE representing a media player type (only C++)<br />
    ///
    /// @retval true If the type is known.
    /// @retval false If the type is not known.
    [return: MarshalAs(UnmanagedType.U1)]
    protected abstract bool IsKnownType(IntPtr p_szType);
    
    /// <nodoc type="internal">Returns a flag specifying whether or not an offset value is supported for the provided media path information.</summary>
    /// @param [in] p_strSWName  A reference to a string specifying a media player name.<br />
    /// - Stl_String& representing a media player name (only on C++)<br />
    /// - const char* zero terminated string representing a media player name (only on C++)<br />
    /// - char* zero terminated string representing a media player name (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a media player name (only C++)<br />
    /// - const wchar_t* zero terminated string representing a media player name (only C++)<br />
    /// - std::wstring std::string UNICODE representing a media player name (only C++)<br />
    /// @param [in] p_strVer     A reference to a string specifying a media player version constraint.<br />
    /// - Stl_String& representing a media player version (only on C++)<br />
    /// - const char* zero terminated string representing a media player version (only on C++)<br />
    /// - char* zero terminated string representing a media player version (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a media player version (only C++)<br />
    /// - const wchar_t* zero terminated string representing a media player version (only C++)<br />
    /// - std::wstring std::string UNICODE representing a media player version (only C++)<br />
    /// @param [in] p_strOS      A reference to a string specifying an Operating System name.<br />
    /// - Stl_String& representing an Operating System name (only on C++)<br />
    /// - const char* zero terminated string representing an Operating System name (only on C++)<br />
    /// - char* zero terminated string representing an Operating System name (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing an Operating System name (only C++)<br />
    /// - const wchar_t* zero terminated string representing an Operating System name (only C++)<br />
    /// - std::wstring std::string UNICODE representing an Operating System name (only C++)<br />
    /// @param [in] p_strContentType A reference to a string specifying a content type.<br />
    /// - Stl_String& representing a content type (only on C++)<br />
    /// - const char* zero terminated string representing a content type (only on C++)<br />
    /// - char* zero terminated string representing a content type (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a content type (only C++)<br />
    /// - const wchar_t* zero terminated string representing a content type (only C++)<br />
    /// - std::wstring std::string UNICODE representing a content type (only C++)<br />
    /// @param [in] p_nType      Either of AValues.MediaPlayerTypes
    ///
    /// @return True if the specified media player path is consistent, false otherwise.
    [return: MarshalAs(UnmanagedType.U1)]
    protected abstract bool IsSupportedOffset(IntPtr p_strSWName, IntPtr p_strVer, IntPtr p_strOS, IntPtr p_strContentType, IntPtr p_nType);
    
    /// <nodoc type="internal">Returns a flag specifying whether or not a media player name is supported.</summary>
    /// @param [in] p_strSWName  A reference to a string specifying a media player name.<br />
    /// - Stl_String& representing a media player name (only on C++)<br />
    /// - const char* zero terminated string representing a media player name (only on C++)<br />
    /// - char* zero terminated string representing a media player name (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a media player name (only C++)<br />
    /// - const wchar_t* zero terminated string representing a media player name (only C++)<br />
    /// - std::wstring std::string UNICODE representing a media player name (only C++)<br />
    /// @param [in] p_strVer     A reference to a string specifying a media player version constraint.<br />
    /// - Stl_String& representing a media player version (only on C++)<br />
    /// - const char* zero terminated string representing a media player version (only on C++)<br />
    /// - char* zero terminated string representing a media player version (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a media player version (only C++)<br />
    /// - const wchar_t* zero terminated string representing a media player version (only C++)<br />
    /// - std::wstring std::string UNICODE representing a media player version (only C++)<br />
    /// @param [in] p_strOS      A reference to a string specifying an Operating System name.<br />
    /// - Stl_String& representing an Operating System name (only on C++)<br />
    /// - const char* zero terminated string representing an Operating System name (only on C++)<br />
    /// - char* zero terminated string representing an Operating System name (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing an Operating System name (only C++)<br />
    /// - const wchar_t* zero terminated string representing an Operating System name (only C++)<br />
    /// - std::wstring std::string UNICODE representing an Operating System name (only C++)<br />
    /// @param [in] p_strContentType A reference to a string specifying a content type.<br />
    /// - Stl_String& representing a content type (only on C++)<br />
    /// - const char* zero terminated string representing a content type (only on C++)<br />
    /// - char* zero terminated string representing a content type (on ANSI C and C++)<br />
    /// - std::string std::string ANSI representing a content type (only C++)<br />
    /// - const wchar_t* zero terminated string representing a content type (only C++)<br />
    /// - std::wstring std::string UNICODE representing a content type (only C++)<br />
    ///
    /// @return True if the specified media player path is consistent, false otherwise.
    [return: MarshalAs(UnmanagedType.U1)]
    protected abstract bool IsSupportedSW(IntPtr p_strSWName, IntPtr p_strVer, IntPtr p_strOS, IntPtr p_strContentType);

    /// <summary>
    /// Destroy is private, so derived inspectors cannot change it, though they can override
    /// Dispose(bool).
    /// </summary>
    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The abstract checks play no part in release, and both branches end in ReleaseNative.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Media Rendition dictionary in a %RichMediaAsset</summary>
  public partial class CRenditionWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CRendition* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The release is the same on either branch.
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
      GC.SuppressFinalize(this);
    }
  }

  /// <nodoc type="external">Provides a collection of functions to manage a Media Selector Rendition dictionary in a %RichMediaAsset</summary>
  public partial class CSelectorRenditionWrap : System.IDisposable
  {
    /// <summary>
    /// Pointer to the native selector rendition.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CSelectorRendition* m_pNativeObj;

    private void ReleaseNative()
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches run ReleaseNative, which has no body here.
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

  /// <nodoc type="internal">Provides a collection of functions to manage a sound dictionary.</summary>
  public partial class CSoundWrap : System.IDisposable
  {
    /// <summary>
    /// Released on both Dispose paths.
    /// </summary>
    internal unsafe TellevikPDFCore.Interactive.Multimedia.CSound* m_pNativeObj;

    private void Destroy()
    {
      ReleaseNative();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual  void Dispose([In] [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches end in ReleaseNative.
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
      // Finalization is suppressed only after release has returned.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
