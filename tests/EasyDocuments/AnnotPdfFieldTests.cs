using System.Drawing;
using System.IO;
using DradaTro;
using DradaTro.Interactive.AcroForm;
using DradaTro.Interactive.Action;
using DradaTro.Interactive.Annotation;
using PdfSharp.Pdf;
using Xunit;

namespace HiClass.Tests.EasyDocuments
{
    // The page annotations EasyDocuments builds its form and link elements from (004's EasyDocumentsSupport.cs).
    public class AnnotPdfFieldTests
    {
        private static PdfDictionary Add(PdfDocument pdf, params (string Key, PdfItem Value)[] entries)
        {
            PdfDictionary dict = new PdfDictionary(pdf);
            foreach (var (key, value) in entries)
                dict.Elements[key] = value;
            pdf.Internals.AddObject(dict);
            return dict;
        }

        private static PdfDictionary Widget(PdfDocument pdf, params (string, PdfItem)[] entries)
        {
            PdfDictionary widget = Add(pdf, entries);
            widget.Elements.SetName("/Subtype", "/Widget");
            widget.Elements["/Rect"] = new PdfArray(pdf, new PdfReal(100), new PdfReal(700), new PdfReal(20), new PdfReal(680));
            return widget;
        }

        // A radio button whose value, name and enter action sit on its parent field, a text field under a
        // named parent, a list with [value title] options, and a link; read from the saved file.
        private static CPDFPageWrap Page(out CPDFDocWrap doc)
        {
            PdfDocument pdf = new PdfDocument();
            PdfPage page = pdf.AddPage();
            PdfDictionary enter = Add(pdf, ("/S", new PdfName("/JavaScript")), ("/JS", new PdfString("x()")));
            PdfDictionary group = Add(pdf, ("/FT", new PdfName("/Btn")), ("/Ff", new PdfInteger(1 << 15)), ("/T", new PdfString("choice")),
                ("/V", new PdfName("/B")), ("/AA", Add(pdf, ("/E", enter.Reference)).Reference));
            PdfDictionary states = Add(pdf, ("/Off", Add(pdf).Reference), ("/B", Add(pdf).Reference));
            PdfDictionary radio = Widget(pdf, ("/Parent", group.Reference), ("/AP", Add(pdf, ("/N", states.Reference)).Reference), ("/AS", new PdfName("/B")));
            PdfDictionary person = Add(pdf, ("/T", new PdfString("person")));
            PdfDictionary text = Widget(pdf, ("/FT", new PdfName("/Tx")), ("/T", new PdfString("name")), ("/Parent", person.Reference), ("/V", new PdfString("Ann")));
            PdfDictionary list = Widget(pdf, ("/FT", new PdfName("/Ch")), ("/T", new PdfString("pick")), ("/V", new PdfString("v2")),
                ("/Opt", new PdfArray(pdf, new PdfArray(pdf, new PdfString("v1"), new PdfString("Title 1")), new PdfString("v2"))));
            PdfDictionary link = Add(pdf, ("/Subtype", new PdfName("/Link")), ("/A", Add(pdf, ("/S", new PdfName("/URI")), ("/URI", new PdfString("https://example.org/"))).Reference));
            page.Elements["/Annots"] = new PdfArray(pdf, radio.Reference, text.Reference, list.Reference, link.Reference);
            string file = Path.GetTempFileName();
            pdf.Save(file);
            doc = new CPDFDocWrap(file);
            return doc.GetPage(1);
        }

        [Fact]
        public void Widgets_AreWrappedByFieldType_AndReadTheirFieldsUpTheParents()
        {
            CPDFPageWrap page = Page(out CPDFDocWrap doc);
            using (doc)
            {
                Assert.Equal(4, page.GetAnnotCount());
                CRadioButtonFieldWrap radio = Assert.IsType<CRadioButtonFieldWrap>(page.GetAnnot(0));
                Assert.Equal(new RectangleF(20, 680, 80, 20), radio.GetRect());
                Assert.Equal("choice", radio.GetFieldName());
                Assert.Equal("B", radio.GetValue());
                Assert.Equal("B", radio.GetOnStateName());
                Assert.Equal("x()", Assert.IsType<CJavaScriptActionWrap>(radio.GetAdditionalAction(ETADDActionTypeWrap.eADDActionE)).GetJavaScript());
                Assert.Null(radio.GetAdditionalAction(ETADDActionTypeWrap.eADDActionX));
                Assert.Equal(PDFFieldTypeWrap.ET_FORMFIELD_OPTION, new CRadioButtonFieldWrap(doc).GetFieldType());

                CTextBoxFieldWrap text = Assert.IsType<CTextBoxFieldWrap>(page.GetAnnot(1));
                Assert.Equal("person.name", text.GetFieldName());
                Assert.Equal("Ann", text.GetValue());

                CListBoxFieldWrap list = Assert.IsType<CListBoxFieldWrap>(page.GetAnnot(2));
                Assert.Equal(2, list.GetOptCount());
                Assert.Equal("v1", list.GetOptValue(0));
                Assert.Equal("Title 1", list.GetOptTitle(0));
                Assert.Equal("v2", list.GetOptTitle(1));
                Assert.Null(list.GetOptValue(2));

                CAnnotationWrap link = page.GetAnnot(3);
                Assert.Equal(PDFAnnotationTypeWrap.ET_ANNOT_Link, link.GetType());
                Assert.Equal("https://example.org/", Assert.IsType<CURIActionWrap>(link.GetAction()).GetURI());
                Assert.Null(page.GetAnnot(4));
            }
        }

        [Fact]
        public void SetValue_OfARadioButton_GoesToItsField_AndOnlyTheOnStateShowsIt()
        {
            CPDFPageWrap page = Page(out CPDFDocWrap doc);
            using (doc)
            {
                CFieldWrap radio = (CFieldWrap)page.GetAnnot(0);
                radio.SetValue("Off");
                Assert.Equal("Off", ((CFieldWrap)page.GetAnnot(0)).GetValue());
                radio.SetValue("B");
                Assert.Equal("B", radio.GetValue());
                CFieldWrap text = (CFieldWrap)page.GetAnnot(1);
                text.SetValue("Bo");
                Assert.Equal("Bo", text.GetValue());
            }
        }

        [Fact]
        public void RemoveAnnot_TakesItOffThePage_AndTheSavedFileKeepsTheRest()
        {
            CPDFPageWrap page = Page(out CPDFDocWrap doc);
            string saved = Path.GetTempFileName();
            using (doc)
            {
                // A render saves the document and opens it again; annotations taken before it must follow.
                CAnnotationWrap text = page.GetAnnot(1);
                ((CFieldWrap)text).SetValue("Bo");
                page.GetThumbnailImage(0.1f).Dispose();
                Assert.True(page.RemoveAnnot(text));
                Assert.False(page.RemoveAnnot(null));
                Assert.Equal(3, page.GetAnnotCount());
                Assert.IsType<CListBoxFieldWrap>(page.GetAnnot(1));
                Assert.True(doc.Save(saved));
            }
            using (CPDFDocWrap reopened = new CPDFDocWrap(saved))
                Assert.Equal(3, reopened.GetPage(1).GetAnnotCount());
        }
    }
}
