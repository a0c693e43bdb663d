using System.IO;
using DradaTro;
using DradaTro.Interactive.Action;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Xunit;

namespace HiClass.Tests.DradaTro
{
    public unsafe class ActionWrapTests
    {
        private static PdfDictionary Action(PdfDocument pdf, string type, string key, PdfItem value)
        {
            PdfDictionary action = new PdfDictionary(pdf);
            action.Elements.SetName("/S", type);
            action.Elements[key] = value;
            return action;
        }

        // A document's open action going to page 2 and chaining a script, a named action, a URI, a
        // go-to by a named destination and a sound action, read back from the saved file.
        [Fact]
        public void ChainedActions_AreWrappedByKind_AndReadTheirDictionaries()
        {
            PdfDocument pdf = new PdfDocument();
            pdf.AddPage();
            PdfPage page2 = pdf.AddPage();
            pdf.AddNamedDestination("second", 2, PdfNamedDestinationParameters.CreateFit());
            PdfDictionary go = Action(pdf, "/GoTo", "/D", new PdfArray(pdf, page2.Reference, new PdfName("/Fit")));
            go.Elements["/Next"] = new PdfArray(pdf,
                Action(pdf, "/JavaScript", "/JS", new PdfString("app.alert(1)")),
                Action(pdf, "/Named", "/N", new PdfName("/LastPage")),
                Action(pdf, "/URI", "/URI", new PdfString("https://example.org/")),
                Action(pdf, "/GoTo", "/D", new PdfString("second")),
                Action(pdf, "/Sound", "/Sound", new PdfInteger(0)));
            pdf.Internals.Catalog.Elements["/OpenAction"] = go;
            MemoryStream file = new MemoryStream();
            pdf.Save(file, false);
            PdfDocument read = PdfReader.Open(file, PdfDocumentOpenMode.Modify);

            using CPDFDocWrap doc = new CPDFDocWrap();
            using CActionWrap action = CActionWrap.CreateWrap(doc.m_nativeObj->GetAction(read.Internals.Catalog.Elements.GetDictionary("/OpenAction")));
            Assert.Equal(1, Assert.IsType<CGotoActionWrap>(action).GetDestPageIndex());
            Assert.Equal(5, action.GetNextActionCount());
            Assert.Equal("app.alert(1)", Assert.IsType<CJavaScriptActionWrap>(action.GetNextAction(0)).GetJavaScript());
            Assert.Equal(ETNamedActionWrap.ET_NAMEDACTION_LASTPAGE, Assert.IsType<CNamedActionWrap>(action.GetNextAction(1)).GetNamedAction());
            Assert.Equal("https://example.org/", Assert.IsType<CURIActionWrap>(action.GetNextAction(2)).GetURI());
            Assert.Equal(1, Assert.IsType<CGotoActionWrap>(action.GetNextAction(3)).GetDestPageIndex());
            Assert.IsType<CSoundActionWrap>(action.GetNextAction(4));
            Assert.Null(action.GetNextAction(5));
        }

        // A link with a /Dest and no /A goes to its page as a go-to action would.
        [Fact]
        public void LinkWithDest_GivesAGoToItsPage()
        {
            PdfDocument pdf = new PdfDocument();
            PdfPage page1 = pdf.AddPage();
            PdfPage page2 = pdf.AddPage();
            PdfDictionary link = new PdfDictionary(pdf);
            link.Elements.SetName("/Subtype", "/Link");
            link.Elements["/Dest"] = new PdfArray(pdf, page2.Reference, new PdfName("/Fit"));
            page1.Elements["/Annots"] = new PdfArray(pdf, link);
            string file = Path.GetTempFileName();
            pdf.Save(file);

            using CPDFDocWrap doc = new CPDFDocWrap(file);
            using CActionWrap action = doc.GetPage(1).GetAnnot(0).GetAction();
            Assert.Equal(1, Assert.IsType<CGotoActionWrap>(action).GetDestPageIndex());
        }
    }
}
