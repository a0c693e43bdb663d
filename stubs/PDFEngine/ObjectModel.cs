// Stands for the parts of the native PDF engine's object model that the wrappers reach into: strings,
// annotations and fields, actions, fonts and rich text. Each keeps only what the wrappers read back;
// actions read their dictionaries with PDFsharp.
using System;
using System.Runtime.InteropServices;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using TellevikPDFCore.Graphics.Font;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Action;
using TellevikPDFCore.Interactive.Annotation;

namespace TellevikPDFCore.Base.DataType
{
    public unsafe partial struct CTString { internal char* m_sz; }
}
namespace TellevikPDFCore.Interactive.Annotation
{
    public partial struct CAnnotation
    {
        internal const int ET_ANNOT_Widget = 2;
        internal int m_nType;
    }
}
namespace TellevikPDFCore.Interactive.AcroForm
{
    public partial struct CField
    {
        internal CAnnotation m_annot;
        internal int m_nFieldType;
        internal int GetFieldType() { return m_nFieldType; }
    }
    public partial struct CRichString { internal _ETRichStringType m_etType; }
    public partial struct CRichText { internal int m_nCount; }
}
namespace TellevikPDFCore.Interactive.Action
{
    // An action stands for one action dictionary, read with PDFsharp; the document keeps the dictionary
    // and frees the action. The kinds of action lay a CAction first and add no fields.
    public unsafe partial struct CAction
    {
        // The /S names in the order of the engine's action types; another name is type -1.
        static readonly string[] s_types = { "/GoTo", "/GoToR", "/GoToE", "/Launch", "/Thread", "/URI", "/Sound", "/Movie", "/Hide", "/Named",
            "/SubmitForm", "/ResetForm", "/ImportData", "/JavaScript", "/SetOCGState", "/Rendition", "/Trans", "/GoTo3DView" };

        internal IntPtr m_hData;
        internal int m_nDict;

        CPDFDocData Data => (CPDFDocData)GCHandle.FromIntPtr(m_hData).Target;

        internal PdfDictionary Dict => Data.Actions[m_nDict];

        internal _ETActionType GetActionType() { return (_ETActionType)Array.IndexOf(s_types, Dict.Elements.GetName("/S")); }

        // /Next holds one action dictionary or an array of them.
        internal int GetNextActionCount()
        {
            PdfObject next = Dict.Elements.GetObject("/Next");
            return next is PdfArray array ? array.Elements.Count : next is PdfDictionary ? 1 : 0;
        }

        internal CAction* GetNextAction(int p_nIdx)
        {
            PdfObject next = Dict.Elements.GetObject("/Next");
            PdfDictionary dict = next is PdfArray array ? ((uint)p_nIdx < (uint)array.Elements.Count ? array.Elements.GetDictionary(p_nIdx) : null)
                : p_nIdx == 0 ? next as PdfDictionary : null;
            return Data.GetAction(m_hData, dict);
        }
    }
    public partial struct CMovieAction
    {
        static readonly string[] s_operations = { "/Play", "/Stop", "/Pause", "/Resume" };
        internal CAction m_action;
        // Play when /Operation is absent.
        internal _ETMovieActionOperation GetOperation() { return (_ETMovieActionOperation)Math.Max(0, Array.IndexOf(s_operations, m_action.Dict.Elements.GetName("/Operation"))); }
    }
    public partial struct CJavaScriptAction
    {
        internal CAction m_action;

        // /JS is a text string or a stream; a stream is UTF-16BE after its byte order mark, else read as Latin-1.
        internal string GetJavaScript()
        {
            PdfItem js = m_action.Dict.Elements["/JS"];
            PdfReference.Dereference(ref js);
            if (js is PdfDictionary stream && stream.Stream != null)
            {
                byte[] bytes = stream.Stream.UnfilteredValue;
                return bytes.Length >= 2 && bytes[0] == 0xFE && bytes[1] == 0xFF ? Encoding.BigEndianUnicode.GetString(bytes, 2, bytes.Length - 2) : Encoding.Latin1.GetString(bytes);
            }
            return (js as PdfString)?.Value;
        }
    }
    public partial struct CNamedAction
    {
        // The /N names in the order of the engine's named actions, /ModelTree named after its MODELTREE; another name is -1.
        static readonly string[] s_names = { "/NextPage", "/PrevPage", "/FirstPage", "/LastPage", "/Print", "/ModelTree" };
        internal CAction m_action;
        internal _ETNamedAction GetNamedAction() { return (_ETNamedAction)Array.IndexOf(s_names, m_action.Dict.Elements.GetName("/N")); }
    }
    public partial struct CURIAction
    {
        internal CAction m_action;
        internal string GetURI() { return m_action.Dict.Elements.GetString("/URI"); }
    }
    public partial struct CGotoAction
    {
        internal CAction m_action;

        // /D is an explicit destination [page ...] or names one: a name in the catalog's /Dests, a string in its
        // /Names /Dests tree, where it may stand in a dictionary's /D. -1 when it names no page of the document.
        internal int GetDestPageIndex()
        {
            PdfDictionary dict = m_action.Dict;
            PdfCatalog catalog = dict.Owner.Internals.Catalog;
            PdfItem dest = dict.Elements["/D"];
            PdfReference.Dereference(ref dest);
            if (dest is PdfName name)
                dest = catalog.Elements.GetDictionary("/Dests")?.Elements[name.Value];
            else if (dest is PdfString str)
                dest = FindName(catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/Dests"), str.Value);
            PdfReference.Dereference(ref dest);
            if (dest is PdfDictionary holder)
                dest = holder.Elements.GetObject("/D");
            PdfPages pages = dict.Owner.Pages;
            if (dest is PdfArray array && array.Elements.Count > 0)
                for (int i = 0; i < pages.Count; i++)
                    if (pages[i].Reference == array.Elements[0])
                        return i;
            return -1;
        }

        // A name tree's leaves hold /Names [key value ...], its other nodes /Kids.
        static PdfItem FindName(PdfDictionary p_node, string p_name)
        {
            if (p_node == null)
                return null;
            PdfArray names = p_node.Elements.GetArray("/Names");
            for (int i = 0; names != null && i + 1 < names.Elements.Count; i += 2)
                if (names.Elements.GetString(i) == p_name)
                    return names.Elements[i + 1];
            PdfArray kids = p_node.Elements.GetArray("/Kids");
            for (int i = 0; kids != null && i < kids.Elements.Count; i++)
            {
                PdfItem found = FindName(kids.Elements.GetDictionary(i), p_name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
namespace TellevikPDFCore.Graphics.Font
{
    public partial struct CBaseFont
    {
        internal EPdfDictSubFontType m_etSubType;
        internal EPdfDictSubFontType GetFontType() { return m_etSubType; }
    }
}
