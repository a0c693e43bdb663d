// The other halves of partial wrappers: constructors and members their callers use.
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DradaTro.Base.Object;
using TellevikPDFCore.Graphics.Font;
using TellevikPDFCore.Graphics.Font.CMap;
using TellevikPDFCore.Graphics.XObject;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public partial class CAnnotationWrap
    {
        internal unsafe CAnnotationWrap(CAnnotation* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        // The engine calls back into the wrapper through onChangeAnnot; no native peer is kept.
        private static void _CreateNativeObj_Void(CAnnotationWrap p_wrap)
        {
        }

        private unsafe void ReleaseNative()
        {
            // The page owns its annotations.
            m_nativeObj = null;
        }
    }
}

namespace DradaTro.Interactive.AcroForm
{
    public partial class CFieldWrap
    {
        /// <summary>
        /// Makes a new field of the given type in the document.
        /// </summary>
        unsafe internal CFieldWrap(CPDFDocWrap p_pdoc, PDFFieldTypeWrap p_etType)
            : base((CAnnotation*)p_pdoc.m_nativeObj->CreateField((int)p_etType))
        {
        }

        public unsafe PDFFieldTypeWrap GetFieldType()
        {
            PDFFieldTypeWrap type = (PDFFieldTypeWrap)((CField*)m_nativeObj)->GetFieldType();
            GC.KeepAlive(this);
            return type;
        }
    }
}

namespace DradaTro.Graphics.Font
{
    public partial class CFontWrap
    {
        internal unsafe CFontWrap(CBaseFont* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        /// <summary>
        /// No native font stands behind a wrapper made from a document object.
        /// </summary>
        public CFontWrap(CPDFDocWrap doc, CBaseObjWrap obj)
        {
        }
    }

    public partial class CCMapWrap
    {
        internal unsafe CCMapWrap(CCMap* nativeObj)
        {
            m_nativeObj = nativeObj;
        }
    }
}

namespace DradaTro.Graphics.XObject
{
    public partial class CXImageWrap
    {
        /// <summary>
        /// Hands the bitmap to the document as 32-bit BGRA rows; null when no image was made.
        /// </summary>
        public static unsafe CXImageWrap FromBitmapSource(CPDFDocWrap doc, BitmapSource bmp, bool p_bCompress)
        {
            FormatConvertedBitmap pixels = new FormatConvertedBitmap(bmp, PixelFormats.Bgra32, null, 0);
            int stride = pixels.PixelWidth * 4;
            byte[] buffer = new byte[stride * pixels.PixelHeight];
            pixels.CopyPixels(buffer, stride, 0);
            fixed (byte* p = buffer)
            {
                CXImage* image = doc.m_nativeObj->CreateImage(p, pixels.PixelWidth, pixels.PixelHeight, p_bCompress);
                return image == null ? null : new CXImageWrap(image);
            }
        }
    }
}

namespace DradaTro.PDFJS
{
    internal partial class CJSTimer
    {
        // Each tick runs the engine's script timer handler.
        unsafe void OnTimer(object p_sender, EventArgs p_arg)
        {
            SysUtilsUTF8.CJSTimer_OnTimer((void*)m_handler);
            GC.KeepAlive(this);
        }
    }

    internal partial class CJSTimerManager
    {
        // The engine's script agent reaches the timers through the document; no native peer is kept.
        private static void _CreateNativeObj_Void(CJSTimerManager p_manager)
        {
        }
    }
}

namespace DradaTro.Base.DataType
{
    internal static class CStringWrap
    {
        internal static unsafe string ConvertSzToString(sbyte* p_sz)
        {
            return Module1.Utf8ToStr(p_sz);
        }
    }
}
