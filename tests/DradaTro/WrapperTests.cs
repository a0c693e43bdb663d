using System.Runtime.InteropServices;
using DradaTro.Interactive.AcroForm;
using DradaTro.Interactive.Action;
using Xunit;

namespace HiClass.Tests.DradaTro
{
    public unsafe class WrapperTests
    {
        [Fact]
        public void ADDActionShortNames_AreTheETAddActionValues()
        {
            Assert.Equal(ETADDActionTypeWrap.ET_ADDACTION_ANNOT_ENTER, ETADDActionTypeWrap.eADDActionE);
            Assert.Equal(ETADDActionTypeWrap.ET_ADDACTION_ANNOT_EXIT, ETADDActionTypeWrap.eADDActionX);
            Assert.Equal(ETADDActionTypeWrap.ET_ADDACTION_ANNOT_PRESS, ETADDActionTypeWrap.eADDActionD);
            Assert.Equal(ETADDActionTypeWrap.ET_ADDACTION_ANNOT_RELEASE, ETADDActionTypeWrap.eADDActionU);
            Assert.Equal(ETADDActionTypeWrap.ET_ADDACTION_FORM_KEYSTROKE, ETADDActionTypeWrap.eADDActionK);
        }

        [Fact]
        public void TextDefaultAttrib_ReadsBackFontAndSize()
        {
            TextDefaultAttribWrap attrib = new TextDefaultAttribWrap();
            attrib.m_pNativeObj = (TellevikPDFCore.Interactive.AcroForm._stTextDefaultAttrib*)NativeMemory.AllocZeroed(256);
            attrib.SetFont("Helvetica-Bold ä");
            attrib.SetSize(12.5f);
            Assert.Equal("Helvetica-Bold ä", attrib.GetFont());
            Assert.Equal(12.5f, attrib.GetSize());
            // A name too long for its 128 bytes is cut and leaves the size behind it alone.
            attrib.SetFont(new string('A', 200));
            Assert.Equal(new string('A', 127), attrib.GetFont());
            Assert.Equal(12.5f, attrib.GetSize());
            attrib.Dispose();
        }

        [Fact]
        public void RichTextInfo_ReadsBackEachField()
        {
            CRichTextInfoWrap info = new CRichTextInfoWrap();
            info.m_nativeObj = (TellevikPDFCore.Interactive.AcroForm._RichTextInfo*)NativeMemory.AllocZeroed(64);
            info.SetTextAlign((ETTextJustificationWrap)2);
            info.SetVerticalAlign(1);
            info.SetFontSize(9.5f);
            info.SetFontStyle((ETTextFontStyleWrap)1);
            info.SetFontWeight((ETTextFontWeightWrap)7);
            info.SetTextDecoration((ETTextDecorationWrap)3);
            info.SetFontStrech((ETTextFontStrechWrap)4);
            Assert.Equal((ETTextJustificationWrap)2, info.GetTextAlign());
            Assert.Equal(1, info.GetVerticalAlign());
            Assert.Equal(9.5f, info.GetFontSize());
            Assert.Equal((ETTextFontStyleWrap)1, info.GetFontStyle());
            Assert.Equal((ETTextFontWeightWrap)7, info.GetFontWeight());
            Assert.Equal((ETTextDecorationWrap)3, info.GetTextDecoration());
            Assert.Equal((ETTextFontStrechWrap)4, info.GetFontStrech());
            NativeMemory.Free(info.m_nativeObj);
        }
    }
}
