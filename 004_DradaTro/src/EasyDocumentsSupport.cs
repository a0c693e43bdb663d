// What EasyDocuments' annotation layer reads of a PDF page's annotations: the page's annotations as
// wrappers of their kind (form fields by field type, 3D annotations), a new 3D annotation from a
// U3D/PRC file, and the annotation's rectangle, colour, points, text and actions and the field's
// name, value, states, options and caption. The wrapper halves (DradaTro) call the engine; the
// engine halves (the TellevikPDFCore structs at the end of this file) belong to the PDF engine
// stand-in and read the annotation dictionaries with PDFsharp.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DradaTro.Interactive.AcroForm;
using DradaTro.Interactive.Action;
using DradaTro.Interactive.Annotation;
using DradaTro.Interactive.ThreeD;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Annotation;
using MediaColor = System.Windows.Media.Color;

namespace DradaTro
{
    public partial class CPDFPageWrap
    {
        /// <summary>
        /// The page's annotation p_nIdx (0-based): a form field as the wrapper of its field type, a
        /// 3D annotation as C3DAnnotationWrap, others as CAnnotationWrap; null for none.
        /// </summary>
        public unsafe CAnnotationWrap GetAnnot(int p_nIdx)
        {
            CAnnotation* annot = m_nativeObj->GetAnnot(p_nIdx);
            GC.KeepAlive(this);
            if (annot == null)
                return null;
            switch ((PDFAnnotationTypeWrap)annot->m_nType)
            {
                case PDFAnnotationTypeWrap.ET_ANNOT_Widget:
                    switch ((PDFFieldTypeWrap)((CField*)annot)->GetFieldType())
                    {
                        case PDFFieldTypeWrap.ET_FORMFIELD_BUTTON: return new CPushButtonFieldWrap((CPushButtonField*)annot);
                        case PDFFieldTypeWrap.ET_FORMFIELD_CHECK: return new CCheckBoxFieldWrap((CCheckBoxField*)annot);
                        case PDFFieldTypeWrap.ET_FORMFIELD_OPTION: return new CRadioButtonFieldWrap((CRadioButtonField*)annot);
                        case PDFFieldTypeWrap.ET_FORMFIELD_TEXT: return new CTextBoxFieldWrap((CTextBoxField*)annot);
                        case PDFFieldTypeWrap.ET_FORMFIELD_LIST: return new CListBoxFieldWrap((CListBoxField*)annot);
                        case PDFFieldTypeWrap.ET_FORMFIELD_COMBO: return new CComboFieldWrap((CComboBoxField*)annot);
                        case PDFFieldTypeWrap.ET_FORMFIELD_SIGNATURE: return new CSignatureFieldWrap((CField*)annot);
                        default: return new CFieldWrap((CField*)annot);
                    }
                case PDFAnnotationTypeWrap.ET_ANNOT_ThreeD:
                    return new C3DAnnotationWrap(annot);
                default:
                    return new CAnnotationWrap(annot);
            }
        }

        /// <summary>
        /// Embeds a U3D or PRC file as a new 3D annotation of the page at p_rect (points, y up);
        /// null when the file is neither.
        /// </summary>
        public unsafe C3DAnnotationWrap Add3DAnnot(string p_strPath, RectangleF p_rect)
        {
            CAnnotation* annot = m_nativeObj->Add3DAnnot(File.ReadAllBytes(p_strPath), p_rect);
            GC.KeepAlive(this);
            return annot == null ? null : new C3DAnnotationWrap(annot);
        }
    }
}

namespace DradaTro.Interactive.Annotation
{
    public partial class CAnnotationWrap
    {
        /// <summary>The annotation's rectangle in points (X, Y its lower left corner).</summary>
        public unsafe RectangleF GetRect()
        {
            RectangleF rect = m_nativeObj->GetRect();
            GC.KeepAlive(this);
            return rect;
        }

        /// <summary>The action run when the annotation is pressed (/A, or a go-to for a link's /Dest), as the wrapper of its kind; null for none.</summary>
        public unsafe CActionWrap GetAction()
        {
            CActionWrap action = CActionWrap.CreateWrap(m_nativeObj->GetAction());
            GC.KeepAlive(this);
            return action;
        }

        /// <summary>The action the annotation or its field runs on p_etType (/AA); null for none.</summary>
        public unsafe CActionWrap GetAdditionalAction(ETADDActionTypeWrap p_etType)
        {
            CActionWrap action = CActionWrap.CreateWrap(m_nativeObj->GetAdditionalAction((int)p_etType));
            GC.KeepAlive(this);
            return action;
        }

        /// <summary>The annotation's text (/Contents); null for none.</summary>
        public unsafe string GetContents()
        {
            string text = m_nativeObj->GetString("/Contents");
            GC.KeepAlive(this);
            return text;
        }

        /// <summary>The annotation's colour (/C); transparent when it has none.</summary>
        public unsafe MediaColor GetColor()
        {
            MediaColor color = m_nativeObj->GetColor();
            GC.KeepAlive(this);
            return color;
        }

        /// <summary>The highlight's /QuadPoints or the polygon's or polyline's /Vertices (x, y pairs in points); null for none.</summary>
        public unsafe float[] GetPoints()
        {
            float[] points = m_nativeObj->GetPoints();
            GC.KeepAlive(this);
            return points;
        }
    }
}

namespace DradaTro.Interactive.AcroForm
{
    public partial class CFieldWrap
    {
        /// <summary>The field's full name: the partial names (/T) from the top field down, joined by dots.</summary>
        public unsafe string GetFieldName()
        {
            string name = ((CField*)m_nativeObj)->GetFieldName();
            GC.KeepAlive(this);
            return name;
        }

        /// <summary>The field's value (/V): the state name ("Off" or the on state) of a button, a text, a choice's export value; null for none.</summary>
        public unsafe string GetValue()
        {
            string value = ((CField*)m_nativeObj)->GetValue();
            GC.KeepAlive(this);
            return value;
        }

        public unsafe void SetValue(string p_strValue)
        {
            ((CField*)m_nativeObj)->SetValue(p_strValue);
            GC.KeepAlive(this);
        }

        /// <summary>The name of the widget's on state (its appearance other than Off); null for none.</summary>
        public unsafe string GetOnStateName()
        {
            string name = ((CField*)m_nativeObj)->GetOnStateName();
            GC.KeepAlive(this);
            return name;
        }

        /// <summary>The number of a choice field's options (/Opt).</summary>
        public unsafe int GetOptCount()
        {
            int count = ((CField*)m_nativeObj)->GetOpt(-1, false)?.Length ?? 0;
            GC.KeepAlive(this);
            return count;
        }

        public unsafe string GetOptValue(int p_nIdx)
        {
            string value = ((CField*)m_nativeObj)->GetOpt(p_nIdx, false)?.FirstOrDefault();
            GC.KeepAlive(this);
            return value;
        }

        public unsafe string GetOptTitle(int p_nIdx)
        {
            string title = ((CField*)m_nativeObj)->GetOpt(p_nIdx, true)?.FirstOrDefault();
            GC.KeepAlive(this);
            return title;
        }

        /// <summary>A push button's caption (/MK /CA); null for none.</summary>
        public unsafe string GetCaption()
        {
            string caption = ((CField*)m_nativeObj)->GetCaption();
            GC.KeepAlive(this);
            return caption;
        }
    }
}

namespace DradaTro.Interactive.ThreeD
{
    public partial class C3DAnnotationWrap
    {
        /// <summary>The data of the annotation's 3D stream (/3DD), decoded; null when it has none.</summary>
        public unsafe byte[] Get3DStream()
        {
            byte[] data = m_nativeObj->Get3DStream();
            GC.KeepAlive(this);
            return data;
        }
    }
}

// ---- PDF engine stand-in: annotations and fields read from their dictionaries with PDFsharp ----
namespace TellevikPDFCore
{
    public unsafe partial struct CPDFPage
    {
        // Entry p_nIdx of the page's /Annots; null for none.
        internal CAnnotation* GetAnnot(int p_nIdx)
        {
            PdfArray annots = Page.Elements.GetArray("/Annots");
            PdfDictionary dict = annots != null && (uint)p_nIdx < (uint)annots.Elements.Count ? annots.Elements.GetDictionary(p_nIdx) : null;
            return dict == null ? null : CAnnotation.Create(Data, m_hData, dict);
        }

        // A 3D annotation whose /3DD stream holds p_data (U3D data starts "U3D", PRC data "PRC").
        internal CAnnotation* Add3DAnnot(byte[] p_data, RectangleF p_rect)
        {
            string subtype = p_data.Length < 3 ? null : System.Text.Encoding.ASCII.GetString(p_data, 0, 3);
            if (subtype != "U3D" && subtype != "PRC")
                return null;
            CPDFDocData data = Data;
            PdfDocument doc = data.Doc;
            PdfDictionary stream = new PdfDictionary(doc);
            stream.Elements["/Type"] = new PdfName("/3D");
            stream.Elements["/Subtype"] = new PdfName("/" + subtype);
            stream.CreateStream(p_data);
            doc.Internals.AddObject(stream);
            PdfDictionary annot = new PdfDictionary(doc);
            annot.Elements["/Type"] = new PdfName("/Annot");
            annot.Elements["/Subtype"] = new PdfName("/3D");
            annot.Elements["/Rect"] = new PdfArray(doc, new PdfReal(p_rect.Left), new PdfReal(p_rect.Top), new PdfReal(p_rect.Right), new PdfReal(p_rect.Bottom));
            annot.Elements["/3DD"] = stream.Reference;
            doc.Internals.AddObject(annot);
            PdfArray annots = Page.Elements.GetArray("/Annots");
            if (annots == null)
                Page.Elements["/Annots"] = annots = new PdfArray(doc);
            annots.Elements.Add(annot.Reference);
            data.Saved = null;
            return CAnnotation.Create(data, m_hData, annot);
        }
    }
}

namespace TellevikPDFCore.Interactive.Annotation
{
    public unsafe partial struct CAnnotation
    {
        // The /Subtype names in the order of the engine's annotation types.
        static readonly string[] s_types = { "/FileAttachment", "/Text", "/Widget", "/Movie", "/Caret", "/Circle", "/FreeText", "/Highlight", "/Ink",
            "/Line", "/Link", "/Polygon", "/PolyLine", "/Popup", "/PrinterMark", "/Screen", "/Sound", "/Square", "/Squiggly", "/Stamp", "/StrikeOut",
            "/3D", "/RichMedia", "/TrapNet", "/Underline", "/Watermark" };
        // The /AA keys in the order of the engine's additional-action types.
        static readonly string[] s_triggers = { "/E", "/X", "/D", "/U", "/Fo", "/Bl", "/PO", "/PC", "/PV", "/PI", "/O", "/C", "/K", "/F", "/V", "/C",
            "/WC", "/WS", "/DS", "/WP", "/DP" };

        // The document (its handle) and the annotation's dictionary in the document's dictionary list,
        // which the document keeps for its actions and annotations alike.
        internal IntPtr m_hData;
        internal int m_nDict;

        internal CPDFDocData Data => (CPDFDocData)GCHandle.FromIntPtr(m_hData).Target;

        internal PdfDictionary Dict => Data.Actions[m_nDict];

        // One annotation for the dictionary; a widget is made as a field of its field type.
        internal static CAnnotation* Create(CPDFDocData p_data, IntPtr p_hData, PdfDictionary p_dict)
        {
            int type = Array.IndexOf(s_types, p_dict.Elements.GetName("/Subtype"));
            CAnnotation* annot = (CAnnotation*)p_data.Alloc(type == ET_ANNOT_Widget ? sizeof(CField) : sizeof(CAnnotation));
            annot->m_nType = type;
            annot->m_hData = p_hData;
            annot->m_nDict = p_data.Actions.Count;
            p_data.Actions.Add(p_dict);
            if (type == ET_ANNOT_Widget)
                ((CField*)annot)->m_nFieldType = CField.FieldType(p_dict);
            return annot;
        }

        // /Rect is two corners in any order.
        internal RectangleF GetRect()
        {
            PdfArray r = Dict.Elements.GetArray("/Rect");
            if (r == null || r.Elements.Count < 4)
                return RectangleF.Empty;
            float x1 = (float)r.Elements.GetReal(0), y1 = (float)r.Elements.GetReal(1), x2 = (float)r.Elements.GetReal(2), y2 = (float)r.Elements.GetReal(3);
            return RectangleF.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
        }

        // A link's /Dest (with no /A) is read as a go-to action whose /D it is.
        internal TellevikPDFCore.Interactive.Action.CAction* GetAction()
        {
            PdfDictionary action = Dict.Elements.GetDictionary("/A");
            if (action == null && Dict.Elements.ContainsKey("/Dest"))
            {
                action = new PdfDictionary(Dict.Owner);
                action.Elements.SetName("/S", "/GoTo");
                action.Elements["/D"] = Dict.Elements["/Dest"];
            }
            return Data.GetAction(m_hData, action);
        }

        // The trigger is looked for in the widget's /AA, then in its fields' up the /Parent chain.
        internal TellevikPDFCore.Interactive.Action.CAction* GetAdditionalAction(int p_nType)
        {
            if ((uint)p_nType >= (uint)s_triggers.Length)
                return null;
            for (PdfDictionary d = Dict; d != null; d = d.Elements.GetDictionary("/Parent"))
            {
                PdfDictionary action = d.Elements.GetDictionary("/AA")?.Elements.GetDictionary(s_triggers[p_nType]);
                if (action != null)
                    return Data.GetAction(m_hData, action);
            }
            return null;
        }

        internal string GetString(string p_key)
        {
            return Dict.Elements.ContainsKey(p_key) ? Dict.Elements.GetString(p_key) : null;
        }

        // /C holds 1 (gray), 3 (RGB) or 4 (CMYK) numbers from 0 to 1.
        internal MediaColor GetColor()
        {
            PdfArray c = Dict.Elements.GetArray("/C");
            Func<int, byte> n = i => (byte)Math.Round(Math.Clamp(c.Elements.GetReal(i), 0, 1) * 255);
            switch (c?.Elements.Count ?? 0)
            {
                case 1: return MediaColor.FromRgb(n(0), n(0), n(0));
                case 3: return MediaColor.FromRgb(n(0), n(1), n(2));
                case 4:
                    double k = 1 - Math.Clamp(c.Elements.GetReal(3), 0, 1);
                    return MediaColor.FromRgb((byte)((255 - n(0)) * k), (byte)((255 - n(1)) * k), (byte)((255 - n(2)) * k));
                default: return MediaColor.FromArgb(0, 0, 0, 0);
            }
        }

        internal float[] GetPoints()
        {
            PdfArray points = Dict.Elements.GetArray("/QuadPoints") ?? Dict.Elements.GetArray("/Vertices");
            return points?.Elements.Select((p, i) => (float)points.Elements.GetReal(i)).ToArray();
        }

        internal byte[] Get3DStream()
        {
            PdfDictionary stream = Dict.Elements.GetDictionary("/3DD");
            return stream?.Stream?.UnfilteredValue;
        }
    }
}

namespace TellevikPDFCore.Interactive.AcroForm
{
    public unsafe partial struct CField
    {
        // Field flags of /Ff (bit positions from 1 as PDF numbers them).
        const int FlagRadio = 1 << 15, FlagPushButton = 1 << 16, FlagCombo = 1 << 17;

        PdfDictionary Dict => m_annot.Dict;

        // The engine's field type of a widget: /FT and /Ff, which a widget may take from its parent fields.
        internal static int FieldType(PdfDictionary p_dict)
        {
            int flags = Inherited(p_dict, "/Ff") is PdfInteger f ? f.Value : 0;
            switch ((Inherited(p_dict, "/FT") as PdfName)?.Value)
            {
                case "/Btn": return (int)((flags & FlagPushButton) != 0 ? PDFFieldTypeWrap.ET_FORMFIELD_BUTTON : (flags & FlagRadio) != 0 ? PDFFieldTypeWrap.ET_FORMFIELD_OPTION : PDFFieldTypeWrap.ET_FORMFIELD_CHECK);
                case "/Tx": return (int)PDFFieldTypeWrap.ET_FORMFIELD_TEXT;
                case "/Ch": return (int)((flags & FlagCombo) != 0 ? PDFFieldTypeWrap.ET_FORMFIELD_COMBO : PDFFieldTypeWrap.ET_FORMFIELD_LIST);
                case "/Sig": return (int)PDFFieldTypeWrap.ET_FORMFIELD_SIGNATURE;
                default: return (int)PDFFieldTypeWrap.ET_FORMFIELD_NONE;
            }
        }

        static PdfItem Inherited(PdfDictionary p_dict, string p_key)
        {
            for (PdfDictionary d = p_dict; d != null; d = d.Elements.GetDictionary("/Parent"))
            {
                PdfItem item = d.Elements[p_key];
                if (item != null)
                    return item is PdfReference r ? r.Value : item;
            }
            return null;
        }

        // The field the value belongs to: the nearest dictionary up the chain with a partial name.
        PdfDictionary Field
        {
            get
            {
                for (PdfDictionary d = Dict; d != null; d = d.Elements.GetDictionary("/Parent"))
                    if (d.Elements.ContainsKey("/T"))
                        return d;
                return Dict;
            }
        }

        internal string GetFieldName()
        {
            string name = null;
            for (PdfDictionary d = Dict; d != null; d = d.Elements.GetDictionary("/Parent"))
                if (d.Elements.ContainsKey("/T"))
                    name = name == null ? d.Elements.GetString("/T") : d.Elements.GetString("/T") + "." + name;
            return name;
        }

        internal string GetValue()
        {
            PdfItem value = Inherited(Dict, "/V");
            if (value is PdfArray array)
                value = array.Elements.Count > 0 ? array.Elements[0] : null;
            return value is PdfName name ? name.Value.TrimStart('/') : (value as PdfString)?.Value;
        }

        // Buttons keep their value as a name and show it as the widget's appearance state (/AS).
        internal void SetValue(string p_value)
        {
            bool isButton = (Inherited(Dict, "/FT") as PdfName)?.Value == "/Btn";
            Field.Elements["/V"] = isButton ? new PdfName("/" + (p_value ?? "Off")) : new PdfString(p_value ?? "");
            if (isButton)
                Dict.Elements["/AS"] = new PdfName("/" + (p_value == GetOnStateName() ? p_value : "Off"));
            m_annot.Data.Saved = null;
        }

        internal string GetOnStateName()
        {
            PdfDictionary normal = Dict.Elements.GetDictionary("/AP")?.Elements.GetDictionary("/N");
            return normal?.Elements.Keys.Select(k => k.TrimStart('/')).FirstOrDefault(k => k != "Off");
        }

        // /Opt entries are a text or an [export value, title] pair. With p_nIdx -1 all export values,
        // else the option's title or export value alone; null when there is no such option.
        internal string[] GetOpt(int p_nIdx, bool p_bTitle)
        {
            PdfArray opts = Inherited(Dict, "/Opt") as PdfArray;
            if (opts == null)
                return null;
            Func<int, string> read = i =>
            {
                PdfItem opt = opts.Elements[i] is PdfReference r ? r.Value : opts.Elements[i];
                PdfArray pair = opt as PdfArray;
                return pair == null ? (opt as PdfString)?.Value : pair.Elements.GetString(p_bTitle && pair.Elements.Count > 1 ? 1 : 0);
            };
            if (p_nIdx < 0)
                return Enumerable.Range(0, opts.Elements.Count).Select(read).ToArray();
            return (uint)p_nIdx < (uint)opts.Elements.Count ? new[] { read(p_nIdx) } : null;
        }

        internal string GetCaption()
        {
            PdfDictionary mk = Dict.Elements.GetDictionary("/MK");
            return mk != null && mk.Elements.ContainsKey("/CA") ? mk.Elements.GetString("/CA") : null;
        }
    }
}
