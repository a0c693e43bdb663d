using EasyUIControl;
using Xunit;
using Msg = EasyUIControl.PathCollectorEventArgs.enPathCollectionMessage;

namespace HiClass.Tests.EasyUIControl
{
    public class EasyEventTests
    {
        // Left: what EasyUIControl raises or stores; right: the name the host's switch or test
        // compares it with. They must be one value, or the host never sees the command.
        [Theory]
        [InlineData(enAnnoPropertyCmd.Quit, enAnnoPropertyCmd.enPropertyDialogClosed)]
        [InlineData(enAnnoPropertyCmd.g2PlayerMode, enAnnoPropertyCmd.enAnnotationActionLink)]
        [InlineData(enAnnoPropertyCmd.g2Actionlink, enAnnoPropertyCmd.enAnnotationToolpad)]
        [InlineData(enAnnoPropertyCmd.g4ResetAngle, enAnnoPropertyCmd.enShapeGrow)]
        [InlineData(enAnnoPropertyCmd.g4ShapeGrow, enAnnoPropertyCmd.enShapeGlow)]
        [InlineData(enAnnoPropertyCmd.g4ShapeShadow, enAnnoPropertyCmd.enAnnotationShadow)]
        [InlineData(enGroupStudyButton.Exit, enGroupStudyButton.ButtonMultiMenu)]
        [InlineData(enGroupStudyButton.PenInputEnabled, enGroupStudyButton.ButtonWritingOff)]
        [InlineData(enGroupStudyButton.PenInputDisabled, enGroupStudyButton.ButtonWritingOn)]
        [InlineData(enGroupStudyButton.SaveMemberPDF, enGroupStudyButton.ButtonSave_PenPanel)]
        [InlineData(enMP3Command.OK, enMP3Command.SET_MP3)]
        [InlineData(YellowStickerCmd.OKBtn, YellowStickerCmd.DefaultSetting)]
        [InlineData(YellowStickerCmd.DoBtn, YellowStickerCmd.Perform)]
        [InlineData(enBookManamer.None, enBookManamer.PrepareNothing)]
        [InlineData(en_AutoPlayType.SlidingPageWithoutInterval, en_AutoPlayType.PageScroll)]
        [InlineData(en_AutoPlayRewind.LoopBack, en_AutoPlayRewind.FlushAll)]
        [InlineData(enStandAloneType.ALRIVO, enStandAloneType.BUFSPTITUI)]
        [InlineData(DialogResult.Ok, DialogResult.OK)]
        // PathAnnoCollections: the geometry constructor's 0, the ink-shape image Tags 1 and 4, the
        // language request and the math-shape click.
        [InlineData((Msg)0, Msg.PathDone)]
        [InlineData((Msg)1, Msg.LineDone)]
        [InlineData((Msg)4, Msg.EllipseDone)]
        [InlineData(Msg.SetLanguage, Msg.ShowCollectorDone)]
        [InlineData(Msg.MathGraphShowSVGPath, Msg.SVGimageClicked)]
        public void RaisedValue_IsTheOneTheHostReads(object raised, object read)
        {
            Assert.Equal(raised, read);
        }

        [Fact]
        public void Configurations_UnsetSupportTypes_ReadAsTheHostsOffNames()
        {
            // Nothing in the tests sets these, so they hold what a process starts with.
            Assert.Equal(enSupportPenType.None, Configurations.SupportPenType);
            Assert.Equal(enSupportCollaboType.None, Configurations.SupportCollaboType);
            Assert.Equal(enSupport3DType.eNOSET, Configurations.Support3DType);
        }
    }
}
