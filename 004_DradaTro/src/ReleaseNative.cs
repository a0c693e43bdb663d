// The other halves of the wrappers' release methods. The document owns the native objects these
// wrappers point at, so releasing a wrapper drops its pointer.
namespace DradaTro.Base.FileSpec
{
    partial class CEmbeddedFileWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CEmbeddedTreeWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CFileSpecWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
}
namespace DradaTro.Base.Filter
{
    partial class CEncoderWrap { unsafe void ReleaseNative() { m_nativeObj = null; m_memStream = null; } }
}
namespace DradaTro.Base.Function
{
    partial class CFunctionWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
}
namespace DradaTro
{
    partial class CPDFDocInfoWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
}
namespace DradaTro.Graphics.Font
{
    partial class CCID2GIDMapWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CCIDSystemInfoWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CCMapWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CFontDescriptorWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CFontWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CRenderGlyphWrap { unsafe void ReleaseNative() { m_pRenderGlyph = null; } }
}
namespace DradaTro.Graphics.OCG
{
    partial class COCGApplicationUsageWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGArrayWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGConfigWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGCreatorInfoWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGExportWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGLanguageWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGPageElementWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGPrintWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGPropertiesWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGUsageWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGUserWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGViewWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COCGZoomWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class COrderOCGLayerWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
}
namespace DradaTro.Interactive.AcroForm
{
    partial class CRichTextStringsWrap
    {
        // Only the strings this wrapper allocated are freed.
        unsafe void ReleaseNative() { if (m_bMustFree != 0 && m_nativeObj != null) Module1.delete(m_nativeObj, 76u); m_nativeObj = null; }
    }
    partial class CChoiceOptValueWrap { void DisposeManaged() { ReleaseResources(); } unsafe void ReleaseResources() { m_nativeObj = null; } }
    partial class CFormWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CIconFitWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class COptTitleArrayWrap { void DisposeManaged() { ReleaseResources(); } unsafe void ReleaseResources() { m_nativeObj = null; } }
    partial class CRichElementWrap { unsafe void ReleaseResources() { m_nativeObj = null; } }
    partial class CRichTextInfoWrap { unsafe void ReleaseResources() { m_nativeObj = null; } }
}
namespace DradaTro.Interactive.Action
{
    partial class CTargetDictionaryWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CAddActionWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
}
namespace DradaTro.Interactive.Annotation
{
    partial class CAnnotAppearanceCharactWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CAnnotAppearanceWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CAnnotBorderStyleWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CAnnotBorderWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CFixedPrintWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CAnnotBorderEffectWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
}
namespace DradaTro.Interactive.Multimedia
{
    partial class CMediaClipWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CFloatingWndParamsWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMLTxtArrayWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMPInspectorWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaClipDataWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaClipMgrWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaClipSectionWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaCriteriaWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaDurationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaOffsetWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaPlayParamsWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaPlayerInfoWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaPlayersWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaRenditionWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMediaScreenParamsWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMinScreenDepthWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMinScreenSizeWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMovieActivationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CMovieWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRenditionWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CSWIdentifierWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CSoundWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CTimeSpanWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRenditionTreeWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
}
namespace DradaTro.Interactive.Navigation
{
    partial class CBeadWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CPageNavigationWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CThreadWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CTransitionWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
    partial class CViewerReferenceWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
}
namespace DradaTro.Interactive.RichMedia
{
    partial class CRichMediaActivationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaAnimationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaConfigurationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaContentWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaDeactivationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaDimensionWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaPositionWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaPresentationWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaSettingsWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaWindowWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaCuePointWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaInstanceWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaParamsWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
    partial class CRichMediaViewParamsWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
}
namespace DradaTro.Interactive.ThreeD
{
    partial class C3DAnnotationWrap { unsafe void ReleaseResources() { m_p3DViewer = null; m_pFakeWnd = null; } }
    partial class C3DAgentWrap { unsafe void ReleaseNative() { m_pNativeObj = null; m_pcsH3DP = null; m_pcsH3DE = null; } }
    partial class C3DMarkupWrap { unsafe void ReleaseResources() { m_pNativeObj = null; } }
    partial class C3DViewWrap { unsafe void ReleaseNative() { m_pNativeObj = null; } }
}
namespace DradaTro.Interactive.XFA
{
    partial class CXFAFormWrap { unsafe void ReleaseNative() { m_nativeObj = null; } }
}
