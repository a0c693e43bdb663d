// Stands for the native PDF engine's global functions that the wrappers call: memory, strings, the
// engine session, rich text, glyph bitmaps, 3D streams and viewers, and the script agent.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using DradaTro.Interactive.ThreeD;
using TellevikPDFCore.Base.DataType;
using TellevikPDFCore.Graphics.Font;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Action;
using TellevikPDFCore.Interactive.Annotation;
using TellevikPDFCore.Interactive.ThreeD;

internal static unsafe class Module1
{
    // The engine session id (a GUID string).
    internal static sbyte* g_szSessionId;

    internal static void* malloc(uint size) { return NativeMemory.Alloc(size); }
    internal static void free(void* p) { NativeMemory.Free(p); }
    internal static void* @new(uint size) { return malloc(size); }
    internal static void delete(void* p, uint size) { free(p); }

    // Copies a string into a buffer as NUL-terminated UTF-8.
    internal static void CopyStrToUtf8(sbyte* p_dst, string p_str)
    {
        int count = Encoding.UTF8.GetBytes(p_str, new Span<byte>(p_dst, Encoding.UTF8.GetByteCount(p_str)));
        p_dst[count] = 0;
    }

    // Reads a NUL-terminated UTF-8 string.
    internal static string Utf8ToStr(sbyte* p_sz) { return Marshal.PtrToStringUTF8((IntPtr)p_sz); }

    // Start and stop of the engine; the stand-in holds no engine-wide state.
    internal static void StartEngine() { }
    internal static void StopEngine() { }

    internal static void DestructTString(CTString* p_str) { NativeMemory.Free(p_str->m_sz); p_str->m_sz = null; }

    internal static CRichTextStrings* ConstructRichTextStrings(CRichTextStrings* p) { NativeMemory.Clear(p, 76); return p; }
    internal static void DestructWinParam(_WinParam* p) { }

    internal static _ETRichStringType GetRichStringType(CRichString* p) { return p->m_etType; }
    internal static void SetRichStringType(CRichString* p, _ETRichStringType type) { p->m_etType = type; }
    internal static int GetRichTextCount(CRichText* p) { return p->m_nCount; }
}

internal static unsafe class ModuleHelper
{
    internal static string string_from_ctr(sbyte* p_sz) { return Module1.Utf8ToStr(p_sz); }
    internal static void* @new(UIntPtr size) { return Module1.@new((uint)size); }
    internal static void delete(void* p, UIntPtr size) { Module1.delete(p, (uint)size); }

    // The engine calls a registered 3D annotation back for its viewer events.
    internal static void register_3d_annotation(C3DAnnotationWrap p_annot) { }

    internal static bool cpdf_streamisempty(CTString* p_strPath)
    {
        FileInfo file = new FileInfo(new string(TSFilterUtil.GetSz(p_strPath)));
        return !file.Exists || file.Length == 0;
    }

    // A U3D stream starts with "U3D", a PRC stream with "PRC".
    internal static _et_3d_stream_subtype get_PDF3DStreamSubType(CTString* p_strPath)
    {
        byte[] head = new byte[3];
        using (FileStream stream = File.OpenRead(new string(TSFilterUtil.GetSz(p_strPath))))
            stream.ReadExactly(head);
        string magic = Encoding.ASCII.GetString(head);
        return magic == "U3D" ? _et_3d_stream_subtype.ET_Stream_U3D : magic == "PRC" ? _et_3d_stream_subtype.ET_Stream_PRC : _et_3d_stream_subtype.ET_Stream_Unknown;
    }

    // The native Win32 3D viewers are not present: the allocated block stands as the viewer.
    internal static CU3DWin32Viewer2* U3DWIN32VIEWER2_U3DWIN32VIEWER2(CU3DWin32Viewer2* p, HWND__* hWnd, HINSTANCE__* hInst) { return p; }
    internal static CPRCWin32Viewer* PRCWIN32VIEWER_PRCWin32Viewer(CPRCWin32Viewer* p, HWND__* hWnd, HINSTANCE__* hInst) { return p; }
}

internal static unsafe class SysUtilsUTF8
{
    internal static int GetAnnotType(CAnnotation* p) { return p->m_nType; }
    internal static void DestroyColor(CTColor* p) { }
    internal static void delete(void* p, uint size) { Module1.delete(p, size); }
    internal static void free(void* p) { Module1.free(p); }
    internal static string PUTF8ToStr(sbyte* p_sz) { return Module1.Utf8ToStr(p_sz); }

    // A new NUL-terminated UTF-8 copy, freed with free.
    internal static sbyte* strTo8Str(string p_str)
    {
        sbyte* p = (sbyte*)Module1.malloc((uint)Encoding.UTF8.GetByteCount(p_str) + 1);
        Module1.CopyStrToUtf8(p, p_str);
        return p;
    }

    // The stand-in has no JavaScript engine, so a document has no script agent.
    internal static PDFJS.CJSAgent* getJSAgent(TellevikPDFCore.CPDFDoc* p_doc) { return null; }
    internal static void CJSAgent_MsgLoop(PDFJS.CJSAgent* p_agent) { }
    internal static void CJSTimer_OnTimer(void* p_handler) { }
}

internal static unsafe class GlyphBitmapUti
{
    internal static void Destruct(GlyphBitmap* p) { NativeMemory.Free(p->buffer); p->buffer = null; }
    internal static void Delete(GlyphBitmap* p, uint size) { Module1.delete(p, size); }

    // Paints the glyph's coverage (one byte a pixel) into a BGRA buffer of the same size, premultiplied.
    internal static void ApplyColor(GlyphBitmap* p, void* p_buf, int r, int g, int b, int a)
    {
        byte* dst = (byte*)p_buf;
        for (int i = 0; i < p->nWidth * p->nHeight; i++, dst += 4)
        {
            int alpha = a * p->buffer[i] / 255;
            dst[0] = (byte)(b * alpha / 255);
            dst[1] = (byte)(g * alpha / 255);
            dst[2] = (byte)(r * alpha / 255);
            dst[3] = (byte)alpha;
        }
    }
}

internal static unsafe class TSFilterUtil
{
    internal static char* GetSz(CTString* p) { return p->m_sz; }
}

internal static class License
{
    // Set by a product that names its own engine folder.
    internal static string ProductName;
}
