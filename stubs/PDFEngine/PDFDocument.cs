// Stands for the native PDF engine's document, page and bitmap (TellevikPDFCore.CPDFDoc, CPDFPage,
// Graphics.Drawing.CPDFBitmap). Pages and their content hand on to PDFsharp; rendering hands on to
// PDFtoImage (PDFium).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using SkiaSharp;
using TellevikPDFCore.Graphics.Drawing;
using TellevikPDFCore.Graphics.XObject;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Action;
using TellevikPDFCore.Interactive.Annotation;

namespace TellevikPDFCore
{
    // What the engine keeps for an open document.
    internal sealed unsafe class CPDFDocData
    {
        internal PdfDocument Doc;
        internal byte[] Saved;                                     // the document as last saved; null after a change
        internal readonly List<IntPtr> Pages = new List<IntPtr>(); // CPDFPage* in page order
        internal readonly List<IntPtr> Owned = new List<IntPtr>(); // the native objects freed with the document
        internal readonly List<PdfDictionary> Actions = new List<PdfDictionary>(); // the action dictionaries, by CAction.m_nDict
        readonly Dictionary<PdfDictionary, IntPtr> m_actions = new Dictionary<PdfDictionary, IntPtr>(ReferenceEqualityComparer.Instance); // CAction* of each

        // PDFsharp saves a document only once, so it is saved to memory and opened again from there.
        internal byte[] GetBytes()
        {
            if (Saved == null)
            {
                MemoryStream stream = new MemoryStream();
                Doc.Save(stream, false);
                Saved = stream.ToArray();
                Doc = PdfReader.Open(new MemoryStream(Saved), PdfDocumentOpenMode.Modify);
                // The reopened document has new objects: the kept dictionaries follow by object number.
                for (int i = 0; i < Actions.Count; i++)
                {
                    PdfDictionary old = Actions[i];
                    if (old.Reference != null && Doc.Internals.GetObject(old.Reference.ObjectID) is PdfDictionary now)
                    {
                        Actions[i] = now;
                        if (m_actions.Remove(old, out IntPtr action))
                            m_actions[now] = action;
                    }
                }
            }
            return Saved;
        }

        internal void* Alloc(int size)
        {
            void* p = NativeMemory.AllocZeroed((nuint)size);
            Owned.Add((IntPtr)p);
            return p;
        }

        // One action for each action dictionary, null for none.
        internal CAction* GetAction(IntPtr p_hData, PdfDictionary p_dict)
        {
            if (p_dict == null)
                return null;
            if (!m_actions.TryGetValue(p_dict, out IntPtr action))
            {
                CAction* p = (CAction*)Alloc(sizeof(CAction));
                p->m_hData = p_hData;
                p->m_nDict = Actions.Count;
                Actions.Add(p_dict);
                m_actions.Add(p_dict, action = (IntPtr)p);
            }
            return (CAction*)action;
        }

        internal CPDFPage* AddPage(int index, IntPtr hData)
        {
            CPDFPage* page = (CPDFPage*)Alloc(sizeof(CPDFPage));
            page->m_hData = hData;
            Pages.Insert(index, (IntPtr)page);
            Saved = null;
            return page;
        }
    }

    public unsafe partial struct CPDFDoc
    {
        IntPtr m_hData;

        CPDFDocData Data => (CPDFDocData)GCHandle.FromIntPtr(m_hData).Target;

        static CPDFDoc* Open(PdfDocument doc, byte[] saved)
        {
            CPDFDocData data = new CPDFDocData { Doc = doc };
            CPDFDoc* p = (CPDFDoc*)NativeMemory.AllocZeroed((nuint)sizeof(CPDFDoc));
            p->m_hData = GCHandle.ToIntPtr(GCHandle.Alloc(data));
            for (int i = 0; i < doc.PageCount; i++)
                data.AddPage(i, p->m_hData);
            data.Saved = saved;
            return p;
        }

        internal static CPDFDoc* Create()
        {
            return Open(new PdfDocument(), null);
        }

        // Null when the file cannot be read as a PDF. The file is read whole, so it stays free to be saved over.
        internal static CPDFDoc* Load(string p_strPath)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(p_strPath);
                return Open(PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify), bytes);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static void Release(CPDFDoc* p)
        {
            GCHandle handle = GCHandle.FromIntPtr(p->m_hData);
            foreach (IntPtr o in ((CPDFDocData)handle.Target).Owned)
                NativeMemory.Free((void*)o);
            handle.Free();
            NativeMemory.Free(p);
        }

        // The stand-in keeps its documents in memory and writes no temporary files.
        internal static void SetTempFolderPath(string p_strPath)
        {
        }

        internal int GetPageCount()
        {
            return Data.Pages.Count;
        }

        internal CPDFPage* GetPage(int p_nIdx)
        {
            List<IntPtr> pages = Data.Pages;
            return (uint)p_nIdx < (uint)pages.Count ? (CPDFPage*)pages[p_nIdx] : null;
        }

        internal CPDFPage* InsertPage(int p_nIdx, float p_fWidth, float p_fHeight)
        {
            CPDFDocData data = Data;
            if ((uint)p_nIdx > (uint)data.Pages.Count)
                return null;
            data.Doc.Pages.Insert(p_nIdx, new PdfPage { Width = XUnit.FromPoint(p_fWidth), Height = XUnit.FromPoint(p_fHeight) });
            return data.AddPage(p_nIdx, m_hData);
        }

        internal CPDFPage* ImportPage(CPDFDoc* p_src, int p_nSrcIdx, int p_nIdx)
        {
            CPDFDocData data = Data, src = p_src->Data;
            if ((uint)p_nIdx > (uint)data.Pages.Count || (uint)p_nSrcIdx >= (uint)src.Pages.Count)
                return null;
            // PDFsharp copies pages only out of a document opened for import.
            PdfDocument import = PdfReader.Open(new MemoryStream(src.GetBytes()), PdfDocumentOpenMode.Import);
            data.Doc.Pages.Insert(p_nIdx, import.Pages[p_nSrcIdx]);
            return data.AddPage(p_nIdx, m_hData);
        }

        internal bool MovePage(int p_nFrom, int p_nTo)
        {
            CPDFDocData data = Data;
            List<IntPtr> pages = data.Pages;
            if ((uint)p_nFrom >= (uint)pages.Count || (uint)p_nTo >= (uint)pages.Count)
                return false;
            data.Doc.Pages.MovePage(p_nFrom, p_nTo);
            IntPtr page = pages[p_nFrom];
            pages.RemoveAt(p_nFrom);
            pages.Insert(p_nTo, page);
            data.Saved = null;
            return true;
        }

        // A removed page stays allocated until the document is freed.
        internal bool RemovePage(int p_nIdx)
        {
            CPDFDocData data = Data;
            if ((uint)p_nIdx >= (uint)data.Pages.Count)
                return false;
            data.Doc.Pages.RemoveAt(p_nIdx);
            data.Pages.RemoveAt(p_nIdx);
            data.Saved = null;
            return true;
        }

        internal bool Save(string p_strPath)
        {
            try
            {
                File.WriteAllBytes(p_strPath, Data.GetBytes());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // An action dictionary of the document (an annotation's /A or an entry of its /AA) as an action.
        internal CAction* GetAction(PdfDictionary p_dict)
        {
            return Data.GetAction(m_hData, p_dict);
        }

        // The stand-in has no JavaScript engine.
        internal void ExecuteJS(string p_strScript)
        {
        }

        // A field is a widget annotation that knows its field type.
        internal CField* CreateField(int p_nType)
        {
            CField* field = (CField*)Data.Alloc(sizeof(CField));
            field->m_annot.m_nType = CAnnotation.ET_ANNOT_Widget;
            field->m_nFieldType = p_nType;
            return field;
        }

        // The stand-in keeps no image objects.
        internal CXImage* CreateImage(byte* p_pPixels, int p_nWidth, int p_nHeight, bool p_bCompress)
        {
            return null;
        }
    }

    public unsafe partial struct CPDFPage
    {
        internal IntPtr m_hData;

        CPDFDocData Data => (CPDFDocData)GCHandle.FromIntPtr(m_hData).Target;

        int Index => Data.Pages.IndexOf((IntPtr)Unsafe.AsPointer(ref this));

        PdfPage Page => Data.Doc.Pages[Index];

        internal byte[] GetContent()
        {
            MemoryStream content = new MemoryStream();
            foreach (PdfContent part in Page.Contents)
            {
                if (content.Length > 0)
                    content.WriteByte((byte)'\n');
                if (part.Stream != null)
                    content.Write(part.Stream.UnfilteredValue);
            }
            return content.ToArray();
        }

        internal void SetContent(byte[] p_content)
        {
            PdfContents contents = Page.Contents;
            contents.Elements.Clear();
            contents.AppendContent().CreateStream(p_content);
            Data.Saved = null;
        }

        // The image file over the crop box, above the content; XGraphics measures from the page's top left, y down.
        // PDFsharp takes JPEG files as they are; other kinds (GIF, which it cannot read) go in as PNG.
        internal void DrawImage(string p_strPath)
        {
            RectangleF box = GetCropBox();
            using SKCodec codec = SKCodec.Create(p_strPath);
            using XImage image = codec.EncodedFormat == SKEncodedImageFormat.Jpeg ? XImage.FromFile(p_strPath)
                : XImage.FromStream(SKBitmap.Decode(codec).Encode(SKEncodedImageFormat.Png, 100).AsStream());
            using (XGraphics gfx = XGraphics.FromPdfPage(Page))
                gfx.DrawImage(image, box.X, gfx.PageSize.Height - box.Bottom, box.Width, box.Height);
            Data.Saved = null;
        }

        // A new ExtGState of the page's resources stroking at p_dAlpha (/CA); its resource name.
        internal string AddStrokeAlpha(double p_dAlpha)
        {
            Data.Saved = null;
            return Page.Resources.AddExtGState(new PdfExtGState(Data.Doc) { StrokeAlpha = p_dAlpha });
        }

        // The crop box defaults to the media box. PdfPage.CropBox would add an empty one, so it is read only when present.
        internal RectangleF GetCropBox()
        {
            PdfPage page = Page;
            PdfRectangle box = page.Elements.ContainsKey("/CropBox") ? page.CropBox : page.MediaBox;
            return new RectangleF((float)box.X1, (float)box.Y1, (float)box.Width, (float)box.Height);
        }

        internal CPDFBitmap* Render(float p_fScale)
        {
            RectangleF box = GetCropBox();
            int width = Math.Max(1, (int)Math.Round(box.Width * p_fScale));
            int height = Math.Max(1, (int)Math.Round(box.Height * p_fScale));
            if (Page.Rotate % 180 != 0)
                (width, height) = (height, width);
            int index = Index;
            using SKBitmap image = PDFtoImage.Conversion.ToImage(Data.GetBytes(), index, null, new PDFtoImage.RenderOptions(Width: width, Height: height));
            CPDFBitmap* bitmap = (CPDFBitmap*)NativeMemory.AllocZeroed((nuint)sizeof(CPDFBitmap));
            bitmap->Width = width;
            bitmap->Height = height;
            bitmap->Buffer = NativeMemory.Alloc((nuint)(width * height * 4));
            using SKPixmap pixels = image.PeekPixels();
            pixels.ReadPixels(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul), (IntPtr)bitmap->Buffer, width * 4, 0, 0);
            return bitmap;
        }

        internal int GetAnnotCount()
        {
            PdfArray annots = Page.Elements.GetArray("/Annots");
            return annots == null ? 0 : annots.Elements.Count;
        }

        // Takes the annotation's dictionary out of the page's /Annots.
        internal bool RemoveAnnot(CAnnotation* p_annot)
        {
            PdfArray annots = Page.Elements.GetArray("/Annots");
            PdfDictionary dict = p_annot == null ? null : p_annot->Dict;
            for (int i = 0; annots != null && dict != null && i < annots.Elements.Count; i++)
            {
                if (annots.Elements.GetDictionary(i) == dict)
                {
                    annots.Elements.RemoveAt(i);
                    Data.Saved = null;
                    return true;
                }
            }
            return false;
        }

        // PDFsharp keeps a page loaded with its document.
        internal void Unload()
        {
        }
    }
}

namespace TellevikPDFCore.Graphics.Drawing
{
    public unsafe partial struct CPDFBitmap
    {
        internal static void Release(CPDFBitmap* p)
        {
            NativeMemory.Free(p->Buffer);
            NativeMemory.Free(p);
        }
    }
}
