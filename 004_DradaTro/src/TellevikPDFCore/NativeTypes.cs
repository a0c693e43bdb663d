// Declarations of the native PDF engine's types that the wrappers reach through pointers. Types whose
// fields the wrappers read at fixed offsets carry that layout; the rest are opaque.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TellevikPDFCore
{
    public enum _ETChangeDocType { }
    public partial struct CPDFDoc { }
    public partial struct CPDFPage { }
    public struct CPDFDocInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct CPDFPageLabel { }
}
namespace TellevikPDFCore.PDFStore { public struct CStorableObj { } }
namespace TellevikPDFCore.Common { public struct CKMemoryStreamWriter { } }
namespace TellevikPDFCore.Base.DataType { public partial struct CTString { } public struct CTColor { } }
namespace TellevikPDFCore.Base.FileSpec { public struct CFileSpec { } public struct CEmbeddedFile { } public struct CEmbeddedFileTree { } }
namespace TellevikPDFCore.Base.Filter { public struct CEncoder { } }
namespace TellevikPDFCore.Base.Function { public struct CFunction { } }
namespace TellevikPDFCore.Graphics.ColorSpace { public struct CBaseColorSpace { } }
namespace TellevikPDFCore.Graphics.Drawing
{
    // X at 12, Y at 16, width at 20, height at 24, color space at 36 (none is made), pixel buffer at 40.
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public unsafe partial struct CPDFBitmap
    {
        [FieldOffset(12)] public int X;
        [FieldOffset(16)] public int Y;
        [FieldOffset(20)] public int Width;
        [FieldOffset(24)] public int Height;
        [FieldOffset(40)] public void* Buffer;
    }
}
namespace TellevikPDFCore.Graphics.Element
{
    public struct CElement { } public struct CElementArray { } public struct CXRefObject { }
    public struct _PointF { public float X; public float Y; }
    [InlineArray(3)] public struct _PointF3 { private _PointF _e0; }
    public struct _RectF { public float Left; public float Top; public float Width; public float Height; }
    public struct _PathItem { public int Type; public _PointF MoveToPos; public _PointF LineToPos; public _PointF3 CurveToPos; public _RectF Rect; }
}
namespace TellevikPDFCore.Graphics.Font
{
    public enum EPdfDictSubFontType { PpdF_Type1, PpdF_MMType1, PpdF_TrueType, PpdF_Type3, PpdF_Type0, PpdF_CIDFontType2 }
    public partial struct CBaseFont { }
    public unsafe struct GlyphBitmap { public int nLeft; public int nTop; public int nWidth; public int nHeight; public int nColormode; public byte* buffer; }
    public struct _SThtmx { public ushort Low; public ushort High; public float Width; }
    public struct _STvtmx { public ushort Low; public ushort High; public float X; public float Y; public float Width; }
    public struct CCharProcs { } public struct CFontDescriptor { } public struct CGlyphMetricsH { }
    public struct CGlyphMetricsV { } public struct CRenderGlyph { }
}
namespace TellevikPDFCore.Graphics.Font.CMap { public struct CCID2GIDMap { } public struct CCIDSystemInfo { } public struct CCMap { } }
namespace TellevikPDFCore.Graphics.OCG
{
    public struct COCGApplicationUsage { } public struct COCGArray { } public struct COCGConfig { } public struct COCGCreatorInfo { }
    public struct COCGExport { } public struct COCGLanguage { } public struct COCGPageElement { } public struct COCGPrint { }
    public struct COCGProperties { } public struct COCGUsage { } public struct COCGUser { } public struct COCGView { }
    public struct COCGZoom { } public struct COrderOCGLayer { }
}
namespace TellevikPDFCore.Graphics.XObject { public struct CXFormObject { } public struct CXImage { } public struct CXObject { } }
namespace TellevikPDFCore.Interactive.AcroForm
{
    public struct CButtonField { } public struct CCheckBoxField { } public struct CChoiceField { } public struct CChoiceOptValue { }
    public struct CComboBoxField { } public partial struct CField { } public struct CForm { } public struct CIconFit { }
    public struct COptTitleArray { } public struct CTextBoxField { } public struct CRadioButtonField { } public struct CPushButtonField { }
    public struct CListBoxField { } public partial struct CRichString { } public partial struct CRichText { }
    public enum _ETRichStringType { }
    // Text align at 0, vertical align at 4, font size (float) at 8, style at 12, weight at 16,
    // decoration at 56, stretch at 60.
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct _RichTextInfo { }
    // Font name (UTF-8, 128 bytes) at 0, color at 128, size (float) at 148.
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    public struct _stTextDefaultAttrib { }
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    public struct CRichTextStrings { }
    // The string flag is the byte at 4.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CRichElement { }
}
namespace TellevikPDFCore.Interactive.Action
{
    public partial struct CAction { } public struct CAdditionalAction { } public struct CGoto3DAction { } public partial struct CGotoAction { }
    public struct CGotoEAction { } public struct CGotoRAction { } public struct CHideAction { } public struct CImportDataAction { }
    public partial struct CJavaScriptAction { } public struct CLaunchAction { } public partial struct CNamedAction { }
    public struct CRenditionAction { } public struct CResetFormAction { } public struct CSetOCGAction { } public struct CSoundAction { }
    public struct CSubmitFormAction { } public struct CThreadAction { } public struct CTransAction { } public partial struct CURIAction { }
    public struct CTargetDictionary { }
    public enum _ETActionType { } public enum _ETNamedAction { }
    public enum _ETMovieActionOperation { }
    public partial struct CMovieAction { }
    // The print-document flag is the byte at 0.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct _WinParam { }
}
namespace TellevikPDFCore.Interactive.Annotation
{
    public partial struct CAnnotation { } public struct CAnnotAppearance { } public struct CAnnotAppearanceCharact { } public struct CAnnotBorder { }
    public struct CAnnotBorderStyle { } public struct CFixedPrint { } public struct CAnnotBorderEffect { }
}
namespace TellevikPDFCore.Interactive.Multimedia
{
    public struct CFloatingWndParams { } public struct CMPInspector { } public struct CMediaClip { } public struct CMediaClipData { }
    public struct CMediaClipMgr { } public struct CMediaClipSection { } public struct CMediaCriteria { } public struct CMediaDuration { }
    public struct CMediaOffset { } public struct CMediaPlayParams { } public struct CMediaPlayerInfo { } public struct CMediaPlayers { }
    public struct CMediaRendition { } public struct CMediaScreenParams { } public struct CMinScreenDepth { } public struct CMinScreenSize { }
    public struct CMovie { } public struct CMovieActivation { } public struct CMultiLangTxtArray { } public struct CRendition { }
    public struct CSWIdentifier { } public struct CSelectorRendition { } public struct CSound { } public struct CTimeSpan { }
    public struct CRenditionTree { }
}
namespace TellevikPDFCore.Interactive.Navigation
{
    public struct CBead { } public struct CPageNavigation { } public struct CThread { } public struct CTransition { } public struct CViewerReference { }
}
namespace TellevikPDFCore.Interactive.RichMedia
{
    public struct CRichMediaCuePoint { } public struct CRichMediaInstance { } public struct CRichMediaParams { } public struct CRichMediaViewParams { }
    public struct CRichMediaActivation { } public struct CRichMediaAnimation { } public struct CRichMediaConfiguration { } public struct CRichMediaContent { }
    public struct CRichMediaDeactivation { } public struct CRichMediaDimension { } public struct CRichMediaPosition { } public struct CRichMediaPresentation { }
    public struct CRichMediaSettings { } public struct CRichMediaWindow { }
}
namespace TellevikPDFCore.Interactive.ThreeD
{
    public struct C3DAgent { public TellevikPDFCore.Base.DataType.CTString m_szMaskFileName; }
    public enum _et_3d_stream_subtype { ET_Stream_Unknown, ET_Stream_U3D, ET_Stream_PRC }
    public struct CPDF3DViewer { } public struct C3DMarkup { } public struct C3DView { } public struct CPRCWin32Viewer { } public struct CU3DWin32Viewer2 { } public struct CK3DExportSDK { } public struct CK3DPrintSDK { }
}
namespace TellevikPDFCore.Interactive.XFA { public struct CXComponent { } public struct CXContainer { } public struct CXFAForm { } public struct CXField { } }
namespace PDFJS { public struct CJSAgent { } }
internal struct HWND__ { }
internal struct HINSTANCE__ { }
