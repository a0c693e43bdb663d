using Localization.Resx;
using System.Text;

namespace Localization.Resx
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Localization.Resx.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string strSimpleBoard
        {
            get
            {
                return ResourceManager.GetString("strSimpleBoard", resourceCulture);
            }
        }
        public static string strGroupStudy
        { 
            get { 
                return ResourceManager.GetString("strGroupStudy", resourceCulture); 
            } 
        }
        public static string strClass2Class
        {
            get
            {
                return ResourceManager.GetString("strClass2Class", resourceCulture);
            }
        }
        public static string strScreencam
        {
            get
            {
                return ResourceManager.GetString("strScreencam", resourceCulture);
            }
        }
        public static string strInkPlay
        {
            get
            {
                return ResourceManager.GetString("strInkPlay", resourceCulture);
            }
        }
        public static string strInkPause
        {
            get
            {
                return ResourceManager.GetString("strInkPause", resourceCulture);
            }
        }
        public static string strInkStop
        {
            get
            {
                return ResourceManager.GetString("strInkStop", resourceCulture);
            }
        }
        public static string strInkRec
        {
            get
            {
                return ResourceManager.GetString("strInkRec", resourceCulture);
            }
        }
        public static string strInkRecordAgain
        {
            get
            {
                return ResourceManager.GetString("strInkRecordAgain", resourceCulture);
            }
        }
        public static string strInkClose
        {
            get
            {
                return ResourceManager.GetString("strInkClose", resourceCulture);
            }
        }
        public static string strInkDubbing
        {
            get
            {
                return ResourceManager.GetString("strInkDubbing", resourceCulture);
            }
        }
        public static string strInkConfig
        {
            get
            {
                return ResourceManager.GetString("strInkConfig", resourceCulture);
            }
        }
        public static string strStartTextRTB
        {
            get
            {
                return ResourceManager.GetString("strStartTextRTB", resourceCulture);
            }
        }
        public static string strRecTextBlock
        {
            get
            {
                return ResourceManager.GetString("strRecTextBlock", resourceCulture);
            }
        }

        public static string strSelector
        {
            get
            {
                return ResourceManager.GetString("strSelector", resourceCulture);
            }
        }

        public static string strCalibPaper
        {
            get
            {
                return ResourceManager.GetString("strCalibPaper", resourceCulture);
            }
        }

        public static string strPencil
        {
            get
            {
                return ResourceManager.GetString("strPencil", resourceCulture);
            }
        }

        public static string strMarker
        {
            get
            {
                return ResourceManager.GetString("strMarker", resourceCulture);
            }
        }

        public static string strMarkerYellow
        {
            get
            {
                return ResourceManager.GetString("strMarkerYellow", resourceCulture);
            }
        }

        public static string strMarkerGreen
        {
            get
            {
                return ResourceManager.GetString("strMarkerGreen", resourceCulture);
            }
        }

        public static string strMarkerPink
        {
            get
            {
                return ResourceManager.GetString("strMarkerPink", resourceCulture);
            }
        }

        public static string strMarkerSky
        {
            get
            {
                return ResourceManager.GetString("strMarkerSky", resourceCulture);
            }
        }

        public static string strShape00
        {
            get
            {
                return ResourceManager.GetString("strShape00", resourceCulture);
            }
        }

        public static string strShape01
        {
            get
            {
                return ResourceManager.GetString("strShape01", resourceCulture);
            }
        }

        public static string strShape02
        {
            get
            {
                return ResourceManager.GetString("strShape02", resourceCulture);
            }
        }

        public static string strShape03
        {
            get
            {
                return ResourceManager.GetString("strShape03", resourceCulture);
            }
        }

        public static string strShape04
        {
            get
            {
                return ResourceManager.GetString("strShape04", resourceCulture);
            }
        }

        public static string strShape05
        {
            get
            {
                return ResourceManager.GetString("strShape05", resourceCulture);
            }
        }

        public static string strShape06
        {
            get
            {
                return ResourceManager.GetString("strShape06", resourceCulture);
            }
        }

        public static string strShape99
        {
            get
            {
                return ResourceManager.GetString("strShape99", resourceCulture);
            }
        }

        public static string strGoBrowser
        {
            get
            {
                return ResourceManager.GetString("strGoBrowser", resourceCulture);
            }
        }

        public static string strAddPageWithTemplate
        {
            get
            {
                return ResourceManager.GetString("strAddPageWithTemplate", resourceCulture);
            }
        }

        public static string strBasicTemplate
        {
            get
            {
                return ResourceManager.GetString("strBasicTemplate", resourceCulture);
            }
        }

        public static string strBasicTemplateImage
        {
            get
            {
                return ResourceManager.GetString("strBasicTemplateImage", resourceCulture);
            }
        }

        public static string strOthersTemplate
        {
            get
            {
                return ResourceManager.GetString("strOthersTemplate", resourceCulture);
            }
        }

        public static string strOthersTemplateImage
        {
            get
            {
                return ResourceManager.GetString("strOthersTemplateImage", resourceCulture);
            }
        }

        public static string strPageSaveAs
        {
            get
            {
                return ResourceManager.GetString("strPageSaveAs", resourceCulture);
            }
        }

        public static string strChkAnoInk
        {
            get
            {
                return ResourceManager.GetString("strChkAnoInk", resourceCulture);
            }
        }

        public static string strCancelBtn
        {
            get
            {
                return ResourceManager.GetString("strCancelBtn", resourceCulture);
            }
        }

        public static string strYellowSticker
        {
            get
            {
                return ResourceManager.GetString("strYellowSticker", resourceCulture);
            }
        }

        public static string strOKBtn
        {
            get
            {
                return ResourceManager.GetString("strOKBtn", resourceCulture);
            }
        }

        public static string strSWchkins
        {
            get
            {
                return ResourceManager.GetString("strSWchkins", resourceCulture);
            }
        }

        public static string strInternetTrouble
        {
            get
            {
                return ResourceManager.GetString("strInternetTrouble", resourceCulture);
            }
        }

        public static string strRBmqServerConnected
        {
            get
            {
                return ResourceManager.GetString("strRBmqServerConnected", resourceCulture);
            }
        }

        public static string strTabletServerConnected
        {
            get
            {
                return ResourceManager.GetString("strTabletServerConnected", resourceCulture);
            }
        }

        public static string strTabletClientConnected
        {
            get
            {
                return ResourceManager.GetString("strTabletClientConnected", resourceCulture);
            }
        }

        public static string strErrOnWin81
        {
            get
            {
                return ResourceManager.GetString("strErrOnWin81", resourceCulture);
            }
        }

        public static string strErrNoUseHotkey
        {
            get
            {
                return ResourceManager.GetString("strErrNoUseHotkey", resourceCulture);
            }
        }

        public static string strWindowScreen
        {
            get
            {
                return ResourceManager.GetString("strWindowScreen", resourceCulture);
            }
        }

        public static string strScreenGrabber
        {
            get
            {
                return ResourceManager.GetString("strScreenGrabber", resourceCulture);
            }
        }

        public static string strPageGrabber
        {
            get
            {
                return ResourceManager.GetString("strPageGrabber", resourceCulture);
            }
        }

        public static string strGrabber
        {
            get
            {
                return ResourceManager.GetString("strGrabber", resourceCulture);
            }
        }

        public static string strOverlapInvalid
        {
            get
            {
                return ResourceManager.GetString("strOverlapInvalid", resourceCulture);
            }
        }

        public static string strEraserStroke
        {
            get
            {
                return ResourceManager.GetString("strEraserStroke", resourceCulture);
            }
        }

        public static string strXRPutArtifact
        {
            get
            {
                return ResourceManager.GetString("strXRPutArtifact", resourceCulture);
            }
        }

        public static string strXRGetArtifact
        {
            get
            {
                return ResourceManager.GetString("strXRGetArtifact", resourceCulture);
            }
        }

        public static string strNewDoc
        {
            get
            {
                return ResourceManager.GetString("strNewDoc", resourceCulture);
            }
        }

        public static string strImportHangeul
        {
            get
            {
                return ResourceManager.GetString("strImportHangeul", resourceCulture);
            }
        }

        public static string strImportOffice
        {
            get
            {
                return ResourceManager.GetString("strImportOffice", resourceCulture);
            }
        }

        public static string strSaveAsPDF
        {
            get
            {
                return ResourceManager.GetString("strSaveAsPDF", resourceCulture);
            }
        }

        public static string strConfiguration
        {
            get
            {
                return ResourceManager.GetString("strConfiguration", resourceCulture);
            }
        }

        public static string strMasterClose
        {
            get
            {
                return ResourceManager.GetString("strMasterClose", resourceCulture);
            }
        }

        public static string strExitPT
        {
            get
            {
                return ResourceManager.GetString("strExitPT", resourceCulture);
            }
        }

        public static string strMasterNew
        {
            get
            {
                return ResourceManager.GetString("strMasterNew", resourceCulture);
            }
        }

        public static string strPTmaster
        {
            get
            {
                return ResourceManager.GetString("strPTmaster", resourceCulture);
            }
        }

        public static string strPenWhite
        {
            get
            {
                return ResourceManager.GetString("strPenWhite", resourceCulture);
            }
        }

        public static string strPenYellow
        {
            get
            {
                return ResourceManager.GetString("strPenYellow", resourceCulture);
            }
        }

        public static string strPenRed
        {
            get
            {
                return ResourceManager.GetString("strPenRed", resourceCulture);
            }
        }

        public static string strPenBlack
        {
            get
            {
                return ResourceManager.GetString("strPenBlack", resourceCulture);
            }
        }

        public static string strPenBlue
        {
            get
            {
                return ResourceManager.GetString("strPenBlue", resourceCulture);
            }
        }

        public static string strPenGreen
        {
            get
            {
                return ResourceManager.GetString("strPenGreen", resourceCulture);
            }
        }

        public static string strPenPurple
        {
            get
            {
                return ResourceManager.GetString("strPenPurple", resourceCulture);
            }
        }

        public static string strLBMagicEye
        {
            get
            {
                return ResourceManager.GetString("strLBMagicEye", resourceCulture);
            }
        }

        public static string strPagePenColor
        {
            get
            {
                return ResourceManager.GetString("strPagePenColor", resourceCulture);
            }
        }

        public static string strPPPenGateway
        {
            get
            {
                return ResourceManager.GetString("strPPPenGateway", resourceCulture);
            }
        }

        public static string strClearStrokes
        {
            get
            {
                return ResourceManager.GetString("strClearStrokes", resourceCulture);
            }
        }

        public static string strUISWEdit
        {
            get
            {
                return ResourceManager.GetString("strUISWEdit", resourceCulture);
            }
        }

        public static string strUIYSLinker
        {
            get
            {
                return ResourceManager.GetString("strUIYSLinker", resourceCulture);
            }
        }

        public static string strUIYSSticker
        {
            get
            {
                return ResourceManager.GetString("strUIYSSticker", resourceCulture);
            }
        }

        public static string strUIYSTitle
        {
            get
            {
                return ResourceManager.GetString("strUIYSTitle", resourceCulture);
            }
        }

        public static string strConfOld
        {
            get
            {
                return ResourceManager.GetString("strConfOld", resourceCulture);
            }
        }

        public static string strErrFaleToPrint
        {
            get
            {
                return ResourceManager.GetString("strErrFaleToPrint", resourceCulture);
            }
        }

        public static string strErrNoPrintEXE
        {
            get
            {
                return ResourceManager.GetString("strErrNoPrintEXE", resourceCulture);
            }
        }

        public static string strErrCantPrint
        {
            get
            {
                return ResourceManager.GetString("strErrCantPrint", resourceCulture);
            }
        }

        public static string strLoadImageBook
        {
            get
            {
                return ResourceManager.GetString("strLoadImageBook", resourceCulture);
            }
        }

        public static string strNewPDFBook
        {
            get
            {
                return ResourceManager.GetString("strNewPDFBook", resourceCulture);
            }
        }

        public static string strLastpage
        {
            get
            {
                return ResourceManager.GetString("strLastpage", resourceCulture);
            }
        }

        public static string strFirstpage
        {
            get
            {
                return ResourceManager.GetString("strFirstpage", resourceCulture);
            }
        }

        public static string strNextpage
        {
            get
            {
                return ResourceManager.GetString("strNextpage", resourceCulture);
            }
        }

        public static string strPrevpage
        {
            get
            {
                return ResourceManager.GetString("strPrevpage", resourceCulture);
            }
        }

        public static string strPPt66
        {
            get
            {
                return ResourceManager.GetString("strPPt66", resourceCulture);
            }
        }

        public static string strThinline
        {
            get
            {
                return ResourceManager.GetString("strThinline", resourceCulture);
            }
        }

        public static string strMidline
        {
            get
            {
                return ResourceManager.GetString("strMidline", resourceCulture);
            }
        }

        public static string strThickline
        {
            get
            {
                return ResourceManager.GetString("strThickline", resourceCulture);
            }
        }

        public static string strPPlb1
        {
            get
            {
                return ResourceManager.GetString("strPPlb1", resourceCulture);
            }
        }

        public static string strPPlb2
        {
            get
            {
                return ResourceManager.GetString("strPPlb2", resourceCulture);
            }
        }

        public static string strPPlb3
        {
            get
            {
                return ResourceManager.GetString("strPPlb3", resourceCulture);
            }
        }

        public static string strPPlb4
        {
            get
            {
                return ResourceManager.GetString("strPPlb4", resourceCulture);
            }
        }

        public static string strPPlb5
        {
            get
            {
                return ResourceManager.GetString("strPPlb5", resourceCulture);
            }
        }

        public static string strPPSelectAll
        {
            get
            {
                return ResourceManager.GetString("strPPSelectAll", resourceCulture);
            }
        }

        public static string strPPDeselectAll
        {
            get
            {
                return ResourceManager.GetString("strPPDeselectAll", resourceCulture);
            }
        }

        public static string strPPClearInk
        {
            get
            {
                return ResourceManager.GetString("strPPClearInk", resourceCulture);
            }
        }

        public static string strTPadEraserOff
        {
            get
            {
                return ResourceManager.GetString("strTPadEraserOff", resourceCulture);
            }
        }

        public static string strTPadEraserOn
        {
            get
            {
                return ResourceManager.GetString("strTPadEraserOn", resourceCulture);
            }
        }

        public static string strPenCursorOff
        {
            get
            {
                return ResourceManager.GetString("strPenCursorOff", resourceCulture);
            }
        }

        public static string strPenCursorOn
        {
            get
            {
                return ResourceManager.GetString("strPenCursorOn", resourceCulture);
            }
        }

        public static string strHand
        {
            get
            {
                return ResourceManager.GetString("strHand", resourceCulture);
            }
        }

        public static string strPrintingEnd
        {
            get
            {
                return ResourceManager.GetString("strPrintingEnd", resourceCulture);
            }
        }

        public static string strErrCanTConfScreenCam
        {
            get
            {
                return ResourceManager.GetString("strErrCanTConfScreenCam", resourceCulture);
            }
        }

        public static string strInfoRegistOK
        {
            get
            {
                return ResourceManager.GetString("strInfoRegistOK", resourceCulture);
            }
        }

        public static string strInfoRegistBad
        {
            get
            {
                return ResourceManager.GetString("strInfoRegistBad", resourceCulture);
            }
        }

        public static string strInfoRegistTry
        {
            get
            {
                return ResourceManager.GetString("strInfoRegistTry", resourceCulture);
            }
        }

        public static string strErrNeedLicense
        {
            get
            {
                return ResourceManager.GetString("strErrNeedLicense", resourceCulture);
            }
        }

        public static string strInfoChkLicense
        {
            get
            {
                return ResourceManager.GetString("strInfoChkLicense", resourceCulture);
            }
        }

        public static string strErrLicenseInfo
        {
            get
            {
                return ResourceManager.GetString("strErrLicenseInfo", resourceCulture);
            }
        }

        public static string strStopWatch
        {
            get
            {
                return ResourceManager.GetString("strStopWatch", resourceCulture);
            }
        }

        public static string strCTxmitcancel
        {
            get
            {
                return ResourceManager.GetString("strCTxmitcancel", resourceCulture);
            }
        }

        public static string strCTrecvcancel
        {
            get
            {
                return ResourceManager.GetString("strCTrecvcancel", resourceCulture);
            }
        }

        public static string strCTchoice
        {
            get
            {
                return ResourceManager.GetString("strCTchoice", resourceCulture);
            }
        }

        public static string strCTvoicememo
        {
            get
            {
                return ResourceManager.GetString("strCTvoicememo", resourceCulture);
            }
        }

        public static string strCTinkmemo
        {
            get
            {
                return ResourceManager.GetString("strCTinkmemo", resourceCulture);
            }
        }

        public static string strCTincink
        {
            get
            {
                return ResourceManager.GetString("strCTincink", resourceCulture);
            }
        }

        public static string strCTendxmitfile
        {
            get
            {
                return ResourceManager.GetString("strCTendxmitfile", resourceCulture);
            }
        }

        public static string strCTendrecvfile
        {
            get
            {
                return ResourceManager.GetString("strCTendrecvfile", resourceCulture);
            }
        }

        public static string strCTcmdReply
        {
            get
            {
                return ResourceManager.GetString("strCTcmdReply", resourceCulture);
            }
        }

        public static string strCTcmdHello
        {
            get
            {
                return ResourceManager.GetString("strCTcmdHello", resourceCulture);
            }
        }

        public static string strCTlogin
        {
            get
            {
                return ResourceManager.GetString("strCTlogin", resourceCulture);
            }
        }

        public static string strCTlogout1
        {
            get
            {
                return ResourceManager.GetString("strCTlogout1", resourceCulture);
            }
        }

        public static string strCTlogout2
        {
            get
            {
                return ResourceManager.GetString("strCTlogout2", resourceCulture);
            }
        }

        public static string strCTstartrecvfile
        {
            get
            {
                return ResourceManager.GetString("strCTstartrecvfile", resourceCulture);
            }
        }

        public static string strCTnofiles
        {
            get
            {
                return ResourceManager.GetString("strCTnofiles", resourceCulture);
            }
        }

        public static string strBoardScreen
        {
            get
            {
                return ResourceManager.GetString("strBoardScreen", resourceCulture);
            }
        }

        public static string strBoardScreen1
        {
            get
            {
                return ResourceManager.GetString("strBoardScreen1", resourceCulture);
            }
        }

        public static string strBoardScreen2
        {
            get
            {
                return ResourceManager.GetString("strBoardScreen2", resourceCulture);
            }
        }

        public static string strBoardScreen11
        {
            get
            {
                return ResourceManager.GetString("strBoardScreen11", resourceCulture);
            }
        }

        public static string strBoardScreen21
        {
            get
            {
                return ResourceManager.GetString("strBoardScreen21", resourceCulture);
            }
        }

        public static string strInformation
        {
            get
            {
                return ResourceManager.GetString("strInformation", resourceCulture);
            }
        }

        public static string strWarning
        {
            get
            {
                return ResourceManager.GetString("strWarning", resourceCulture);
            }
        }

        public static string strException
        {
            get
            {
                return ResourceManager.GetString("strException", resourceCulture);
            }
        }

        public static string strNoSupportTTS
        {
            get
            {
                return ResourceManager.GetString("strNoSupportTTS", resourceCulture);
            }
        }

        public static string strEngNotFound
        {
            get
            {
                return ResourceManager.GetString("strEngNotFound", resourceCulture);
            }
        }

        public static string strNotYetCollabo
        {
            get
            {
                return ResourceManager.GetString("strNotYetCollabo", resourceCulture);
            }
        }

        public static string strErrHangul
        {
            get
            {
                return ResourceManager.GetString("strErrHangul", resourceCulture);
            }
        }

        public static string strBadLogPwd
        {
            get
            {
                return ResourceManager.GetString("strBadLogPwd", resourceCulture);
            }
        }

        public static string strTabServer
        {
            get
            {
                return ResourceManager.GetString("strTabServer", resourceCulture);
            }
        }

        public static string strHiClassPixels
        {
            get
            {
                return ResourceManager.GetString("strHiClassPixels", resourceCulture);
            }
        }

        public static string strNoUseOrSupport
        {
            get
            {
                return ResourceManager.GetString("strNoUseOrSupport", resourceCulture);
            }
        }

        public static string strPenMenu
        {
            get
            {
                return ResourceManager.GetString("strPenMenu", resourceCulture);
            }
        }

        public static string strVoiceConKey
        {
            get
            {
                return ResourceManager.GetString("strVoiceConKey", resourceCulture);
            }
        }

        public static string strMSNconnect
        {
            get
            {
                return ResourceManager.GetString("strMSNconnect", resourceCulture);
            }
        }

        public static string strMSNdisconnect
        {
            get
            {
                return ResourceManager.GetString("strMSNdisconnect", resourceCulture);
            }
        }

        public static string strClose
        {
            get
            {
                return ResourceManager.GetString("strClose", resourceCulture);
            }
        }

        public static string strBeforepage
        {
            get
            {
                return ResourceManager.GetString("strBeforepage", resourceCulture);
            }
        }

        public static string strYellow
        {
            get
            {
                return ResourceManager.GetString("strYellow", resourceCulture);
            }
        }

        public static string strRed
        {
            get
            {
                return ResourceManager.GetString("strRed", resourceCulture);
            }
        }

        public static string strBlack
        {
            get
            {
                return ResourceManager.GetString("strBlack", resourceCulture);
            }
        }

        public static string strBlue
        {
            get
            {
                return ResourceManager.GetString("strBlue", resourceCulture);
            }
        }

        public static string strAutoXmitPage
        {
            get
            {
                return ResourceManager.GetString("strAutoXmitPage", resourceCulture);
            }
        }

        public static string strMSNfiletransfer
        {
            get
            {
                return ResourceManager.GetString("strMSNfiletransfer", resourceCulture);
            }
        }

        public static string strMastertip
        {
            get
            {
                return ResourceManager.GetString("strMastertip", resourceCulture);
            }
        }

        public static string strViewThumbnail
        {
            get
            {
                return ResourceManager.GetString("strViewThumbnail", resourceCulture);
            }
        }

        public static string strFileSize
        {
            get
            {
                return ResourceManager.GetString("strFileSize", resourceCulture);
            }
        }

        public static string strPrintCurrentPage
        {
            get
            {
                return ResourceManager.GetString("strPrintCurrentPage", resourceCulture);
            }
        }

        public static string strPPDlgTitle
        {
            get
            {
                return ResourceManager.GetString("strPPDlgTitle", resourceCulture);
            }
        }

        public static string strPPTitle
        {
            get
            {
                return ResourceManager.GetString("strPPTitle", resourceCulture);
            }
        }

        public static string strPPInputEnable
        {
            get
            {
                return ResourceManager.GetString("strPPInputEnable", resourceCulture);
            }
        }

        public static string strPPmnlb2
        {
            get
            {
                return ResourceManager.GetString("strPPmnlb2", resourceCulture);
            }
        }

        public static string strPPmnlb3
        {
            get
            {
                return ResourceManager.GetString("strPPmnlb3", resourceCulture);
            }
        }

        public static string strPPmnlb4
        {
            get
            {
                return ResourceManager.GetString("strPPmnlb4", resourceCulture);
            }
        }

        public static string strPPtBlock1
        {
            get
            {
                return ResourceManager.GetString("strPPtBlock1", resourceCulture);
            }
        }

        public static string strPPtBlock2
        {
            get
            {
                return ResourceManager.GetString("strPPtBlock2", resourceCulture);
            }
        }

        public static string strPPmnSepaLabel
        {
            get
            {
                return ResourceManager.GetString("strPPmnSepaLabel", resourceCulture);
            }
        }

        public static string strPPmnSyncLabel
        {
            get
            {
                return ResourceManager.GetString("strPPmnSyncLabel", resourceCulture);
            }
        }

        public static string strPPsyncDup
        {
            get
            {
                return ResourceManager.GetString("strPPsyncDup", resourceCulture);
            }
        }

        public static string strMainCopy
        {
            get
            {
                return ResourceManager.GetString("strMainCopy", resourceCulture);
            }
        }

        public static string strCamAlready
        {
            get
            {
                return ResourceManager.GetString("strCamAlready", resourceCulture);
            }
        }

        public static string strCamUnloaded
        {
            get
            {
                return ResourceManager.GetString("strCamUnloaded", resourceCulture);
            }
        }

        public static string strCamLoaded
        {
            get
            {
                return ResourceManager.GetString("strCamLoaded", resourceCulture);
            }
        }

        public static string strCamLoadFirst
        {
            get
            {
                return ResourceManager.GetString("strCamLoadFirst", resourceCulture);
            }
        }

        public static string strSHPT00
        {
            get
            {
                return ResourceManager.GetString("strSHPT00", resourceCulture);
            }
        }

        public static string strSHPT01
        {
            get
            {
                return ResourceManager.GetString("strSHPT01", resourceCulture);
            }
        }

        public static string strSHPT02
        {
            get
            {
                return ResourceManager.GetString("strSHPT02", resourceCulture);
            }
        }

        public static string strSHPT06
        {
            get
            {
                return ResourceManager.GetString("strSHPT06", resourceCulture);
            }
        }

        public static string strSHPT99
        {
            get
            {
                return ResourceManager.GetString("strSHPT99", resourceCulture);
            }
        }

        public static string strVideoCodec
        {
            get
            {
                return ResourceManager.GetString("strVideoCodec", resourceCulture);
            }
        }

        public static string strMathShapes1
        {
            get
            {
                return ResourceManager.GetString("strMathShapes1", resourceCulture);
            }
        }

        public static string strMathShapes
        {
            get
            {
                return ResourceManager.GetString("strMathShapes", resourceCulture);
            }
        }

        public static string strInsertMath3D
        {
            get
            {
                return ResourceManager.GetString("strInsertMath3D", resourceCulture);
            }
        }

        public static string strErrBrepCompressed
        {
            get
            {
                return ResourceManager.GetString("strErrBrepCompressed", resourceCulture);
            }
        }

        public static string strErrEditASY
        {
            get
            {
                return ResourceManager.GetString("strErrEditASY", resourceCulture);
            }
        }

        public static string strErrBrep
        {
            get
            {
                return ResourceManager.GetString("strErrBrep", resourceCulture);
            }
        }

        public static string strEnd3DPropertyAttr
        {
            get
            {
                return ResourceManager.GetString("strEnd3DPropertyAttr", resourceCulture);
            }
        }

        public static string strErrOnPrint
        {
            get
            {
                return ResourceManager.GetString("strErrOnPrint", resourceCulture);
            }
        }

        public static string strInsertU3D
        {
            get
            {
                return ResourceManager.GetString("strInsertU3D", resourceCulture);
            }
        }

        public static string strErr3DData
        {
            get
            {
                return ResourceManager.GetString("strErr3DData", resourceCulture);
            }
        }

        public static string strErrNo3DFile
        {
            get
            {
                return ResourceManager.GetString("strErrNo3DFile", resourceCulture);
            }
        }

        public static string strInsertClipArt
        {
            get
            {
                return ResourceManager.GetString("strInsertClipArt", resourceCulture);
            }
        }

        public static string strPrintingMemoryLeak
        {
            get
            {
                return ResourceManager.GetString("strPrintingMemoryLeak", resourceCulture);
            }
        }

        public static string strTippad
        {
            get
            {
                return ResourceManager.GetString("strTippad", resourceCulture);
            }
        }

        public static string strColorpad
        {
            get
            {
                return ResourceManager.GetString("strColorpad", resourceCulture);
            }
        }

        public static string strToolbarOn
        {
            get
            {
                return ResourceManager.GetString("strToolbarOn", resourceCulture);
            }
        }

        public static string strToolbarOff
        {
            get
            {
                return ResourceManager.GetString("strToolbarOff", resourceCulture);
            }
        }

        public static string strToolTTS
        {
            get
            {
                return ResourceManager.GetString("strToolTTS", resourceCulture);
            }
        }

        public static string strToolTempletError
        {
            get
            {
                return ResourceManager.GetString("strToolTempletError", resourceCulture);
            }
        }

        public static string strToolbarViewHide
        {
            get
            {
                return ResourceManager.GetString("strToolbarViewHide", resourceCulture);
            }
        }

        public static string strToolpadViewHide
        {
            get
            {
                return ResourceManager.GetString("strToolpadViewHide", resourceCulture);
            }
        }

        public static string strToolPadVisibility
        {
            get
            {
                return ResourceManager.GetString("strToolPadVisibility", resourceCulture);
            }
        }

        public static string strmnLayerTop
        {
            get
            {
                return ResourceManager.GetString("strmnLayerTop", resourceCulture);
            }
        }

        public static string strmnLayerForward
        {
            get
            {
                return ResourceManager.GetString("strmnLayerForward", resourceCulture);
            }
        }

        public static string strmnLayerBackward
        {
            get
            {
                return ResourceManager.GetString("strmnLayerBackward", resourceCulture);
            }
        }

        public static string strmnLayerBottom
        {
            get
            {
                return ResourceManager.GetString("strmnLayerBottom", resourceCulture);
            }
        }

        public static string strErrCanTConfigureAudio
        {
            get
            {
                return ResourceManager.GetString("strErrCanTConfigureAudio", resourceCulture);
            }
        }

        public static string strScrPull
        {
            get
            {
                return ResourceManager.GetString("strScrPull", resourceCulture);
            }
        }

        public static string strScrPush
        {
            get
            {
                return ResourceManager.GetString("strScrPush", resourceCulture);
            }
        }

        public static string strBookManager
        {
            get
            {
                return ResourceManager.GetString("strBookManager", resourceCulture);
            }
        }

        public static string strNTD_Title
        {
            get
            {
                return ResourceManager.GetString("strNTD_Title", resourceCulture);
            }
        }

        public static string strNTD_intro
        {
            get
            {
                return ResourceManager.GetString("strNTD_intro", resourceCulture);
            }
        }

        public static string strScrollContinuous
        {
            get
            {
                return ResourceManager.GetString("strScrollContinuous", resourceCulture);
            }
        }

        public static string strScrollPage
        {
            get
            {
                return ResourceManager.GetString("strScrollPage", resourceCulture);
            }
        }

        public static string srtbAlighRight
        {
            get
            {
                return ResourceManager.GetString("srtbAlighRight", resourceCulture);
            }
        }

        public static string srtbAlignCenter
        {
            get
            {
                return ResourceManager.GetString("srtbAlignCenter", resourceCulture);
            }
        }

        public static string srtbAlignLeft
        {
            get
            {
                return ResourceManager.GetString("srtbAlignLeft", resourceCulture);
            }
        }

        public static string srtbBold
        {
            get
            {
                return ResourceManager.GetString("srtbBold", resourceCulture);
            }
        }

        public static string srtbBullet
        {
            get
            {
                return ResourceManager.GetString("srtbBullet", resourceCulture);
            }
        }

        public static string srtbDecFont
        {
            get
            {
                return ResourceManager.GetString("srtbDecFont", resourceCulture);
            }
        }

        public static string srtbDecIndent
        {
            get
            {
                return ResourceManager.GetString("srtbDecIndent", resourceCulture);
            }
        }

        public static string srtbFontColor
        {
            get
            {
                return ResourceManager.GetString("srtbFontColor", resourceCulture);
            }
        }

        public static string srtbFontFamily
        {
            get
            {
                return ResourceManager.GetString("srtbFontFamily", resourceCulture);
            }
        }

        public static string srtbFontSize
        {
            get
            {
                return ResourceManager.GetString("srtbFontSize", resourceCulture);
            }
        }

        public static string srtbIncFont
        {
            get
            {
                return ResourceManager.GetString("srtbIncFont", resourceCulture);
            }
        }

        public static string srtbIncIndent
        {
            get
            {
                return ResourceManager.GetString("srtbIncIndent", resourceCulture);
            }
        }

        public static string srtbItalic
        {
            get
            {
                return ResourceManager.GetString("srtbItalic", resourceCulture);
            }
        }

        public static string srtbNumbering
        {
            get
            {
                return ResourceManager.GetString("srtbNumbering", resourceCulture);
            }
        }

        public static string srtbUnderLine
        {
            get
            {
                return ResourceManager.GetString("srtbUnderLine", resourceCulture);
            }
        }

        public static string stampApproved
        {
            get
            {
                return ResourceManager.GetString("stampApproved", resourceCulture);
            }
        }

        public static string stampAsIs
        {
            get
            {
                return ResourceManager.GetString("stampAsIs", resourceCulture);
            }
        }

        public static string stampConfidential
        {
            get
            {
                return ResourceManager.GetString("stampConfidential", resourceCulture);
            }
        }

        public static string stampDepartmental
        {
            get
            {
                return ResourceManager.GetString("stampDepartmental", resourceCulture);
            }
        }

        public static string stampDraft
        {
            get
            {
                return ResourceManager.GetString("stampDraft", resourceCulture);
            }
        }

        public static string stampExperimental
        {
            get
            {
                return ResourceManager.GetString("stampExperimental", resourceCulture);
            }
        }

        public static string stampExpired
        {
            get
            {
                return ResourceManager.GetString("stampExpired", resourceCulture);
            }
        }

        public static string stampFinal
        {
            get
            {
                return ResourceManager.GetString("stampFinal", resourceCulture);
            }
        }

        public static string stampForComment
        {
            get
            {
                return ResourceManager.GetString("stampForComment", resourceCulture);
            }
        }

        public static string stampForPublicRelease
        {
            get
            {
                return ResourceManager.GetString("stampForPublicRelease", resourceCulture);
            }
        }

        public static string stampNotApproved
        {
            get
            {
                return ResourceManager.GetString("stampNotApproved", resourceCulture);
            }
        }

        public static string stampNotForPublicRelease
        {
            get
            {
                return ResourceManager.GetString("stampNotForPublicRelease", resourceCulture);
            }
        }

        public static string stampSBApproved
        {
            get
            {
                return ResourceManager.GetString("stampSBApproved", resourceCulture);
            }
        }

        public static string stampSBCompleted
        {
            get
            {
                return ResourceManager.GetString("stampSBCompleted", resourceCulture);
            }
        }

        public static string stampSBConfidential
        {
            get
            {
                return ResourceManager.GetString("stampSBConfidential", resourceCulture);
            }
        }

        public static string stampSBDraft
        {
            get
            {
                return ResourceManager.GetString("stampSBDraft", resourceCulture);
            }
        }

        public static string stampSBFinal
        {
            get
            {
                return ResourceManager.GetString("stampSBFinal", resourceCulture);
            }
        }

        public static string stampSBForComment
        {
            get
            {
                return ResourceManager.GetString("stampSBForComment", resourceCulture);
            }
        }

        public static string stampSBForPublicRelease
        {
            get
            {
                return ResourceManager.GetString("stampSBForPublicRelease", resourceCulture);
            }
        }

        public static string stampSBInformationOnly
        {
            get
            {
                return ResourceManager.GetString("stampSBInformationOnly", resourceCulture);
            }
        }

        public static string stampSBNotApproved
        {
            get
            {
                return ResourceManager.GetString("stampSBNotApproved", resourceCulture);
            }
        }

        public static string stampSBNotForPublicRelease
        {
            get
            {
                return ResourceManager.GetString("stampSBNotForPublicRelease", resourceCulture);
            }
        }

        public static string stampSBPreliminaryResults
        {
            get
            {
                return ResourceManager.GetString("stampSBPreliminaryResults", resourceCulture);
            }
        }

        public static string stampSBVoid
        {
            get
            {
                return ResourceManager.GetString("stampSBVoid", resourceCulture);
            }
        }

        public static string stampTopSecret
        {
            get
            {
                return ResourceManager.GetString("stampTopSecret", resourceCulture);
            }
        }

        public static string str1LoadPDF
        {
            get
            {
                return ResourceManager.GetString("str1LoadPDF", resourceCulture);
            }
        }

        public static string str1SaveAsPDF
        {
            get
            {
                return ResourceManager.GetString("str1SaveAsPDF", resourceCulture);
            }
        }

        public static string str1SavePDF
        {
            get
            {
                return ResourceManager.GetString("str1SavePDF", resourceCulture);
            }
        }

        public static string strA4PatternPrt
        {
            get
            {
                return ResourceManager.GetString("strA4PatternPrt", resourceCulture);
            }
        }

        public static string strAVCopyError
        {
            get
            {
                return ResourceManager.GetString("strAVCopyError", resourceCulture);
            }
        }

        public static string strBadInternet
        {
            get
            {
                return ResourceManager.GetString("strBadInternet", resourceCulture);
            }
        }

        public static string strbadPDF
        {
            get
            {
                return ResourceManager.GetString("strbadPDF", resourceCulture);
            }
        }

        public static string strBrowserPage
        {
            get
            {
                return ResourceManager.GetString("strBrowserPage", resourceCulture);
            }
        }

        public static string strbtnAnnot
        {
            get
            {
                return ResourceManager.GetString("strbtnAnnot", resourceCulture);
            }
        }

        public static string strbtnClassTalk
        {
            get
            {
                return ResourceManager.GetString("strbtnClassTalk", resourceCulture);
            }
        }

        public static string strbtnDicaBoard
        {
            get
            {
                return ResourceManager.GetString("strbtnDicaBoard", resourceCulture);
            }
        }

        public static string strbtnediting
        {
            get
            {
                return ResourceManager.GetString("strbtnediting", resourceCulture);
            }
        }

        public static string strbtnMaxWindows
        {
            get
            {
                return ResourceManager.GetString("strbtnMaxWindows", resourceCulture);
            }
        }

        public static string strbtnMinimize
        {
            get
            {
                return ResourceManager.GetString("strbtnMinimize", resourceCulture);
            }
        }

        public static string strbtnNorWindows
        {
            get
            {
                return ResourceManager.GetString("strbtnNorWindows", resourceCulture);
            }
        }

        public static string strbtnNoteDoc
        {
            get
            {
                return ResourceManager.GetString("strbtnNoteDoc", resourceCulture);
            }
        }

        public static string strbtnNotePage
        {
            get
            {
                return ResourceManager.GetString("strbtnNotePage", resourceCulture);
            }
        }

        public static string strbtnScreenRecorder
        {
            get
            {
                return ResourceManager.GetString("strbtnScreenRecorder", resourceCulture);
            }
        }

        public static string strbtnShape
        {
            get
            {
                return ResourceManager.GetString("strbtnShape", resourceCulture);
            }
        }

        public static string strbtnSlideShow
        {
            get
            {
                return ResourceManager.GetString("strbtnSlideShow", resourceCulture);
            }
        }

        public static string strbtnStrokePlayer
        {
            get
            {
                return ResourceManager.GetString("strbtnStrokePlayer", resourceCulture);
            }
        }

        public static string strbtnToolbox
        {
            get
            {
                return ResourceManager.GetString("strbtnToolbox", resourceCulture);
            }
        }

        public static string strbtnUtilityApp
        {
            get
            {
                return ResourceManager.GetString("strbtnUtilityApp", resourceCulture);
            }
        }

        public static string strCannotAutoplay
        {
            get
            {
                return ResourceManager.GetString("strCannotAutoplay", resourceCulture);
            }
        }

        public static string strCheckSticker
        {
            get
            {
                return ResourceManager.GetString("strCheckSticker", resourceCulture);
            }
        }

        public static string strClassAlreadyCon
        {
            get
            {
                return ResourceManager.GetString("strClassAlreadyCon", resourceCulture);
            }
        }

        public static string strCTsendbtn
        {
            get
            {
                return ResourceManager.GetString("strCTsendbtn", resourceCulture);
            }
        }

        public static string strEllapsedTimeMsg
        {
            get
            {
                return ResourceManager.GetString("strEllapsedTimeMsg", resourceCulture);
            }
        }

        public static string strEnterPTMenu
        {
            get
            {
                return ResourceManager.GetString("strEnterPTMenu", resourceCulture);
            }
        }

        public static string strGotoPage
        {
            get
            {
                return ResourceManager.GetString("strGotoPage", resourceCulture);
            }
        }

        public static string strHCnotsupport
        {
            get
            {
                return ResourceManager.GetString("strHCnotsupport", resourceCulture);
            }
        }

        public static string striBoookFolder
        {
            get
            {
                return ResourceManager.GetString("striBoookFolder", resourceCulture);
            }
        }

        public static string strInfoReadChecked
        {
            get
            {
                return ResourceManager.GetString("strInfoReadChecked", resourceCulture);
            }
        }

        public static string strLBAutoRewind
        {
            get
            {
                return ResourceManager.GetString("strLBAutoRewind", resourceCulture);
            }
        }

        public static string strLBAutoStart
        {
            get
            {
                return ResourceManager.GetString("strLBAutoStart", resourceCulture);
            }
        }

        public static string strLoadPDF
        {
            get
            {
                return ResourceManager.GetString("strLoadPDF", resourceCulture);
            }
        }

        public static string strmnAttachFile
        {
            get
            {
                return ResourceManager.GetString("strmnAttachFile", resourceCulture);
            }
        }

        public static string strmnAttachPage
        {
            get
            {
                return ResourceManager.GetString("strmnAttachPage", resourceCulture);
            }
        }

        public static string strmnAutoScroll
        {
            get
            {
                return ResourceManager.GetString("strmnAutoScroll", resourceCulture);
            }
        }

        public static string strmnBackgroundClear
        {
            get
            {
                return ResourceManager.GetString("strmnBackgroundClear", resourceCulture);
            }
        }

        public static string strmnBackgroundColor
        {
            get
            {
                return ResourceManager.GetString("strmnBackgroundColor", resourceCulture);
            }
        }

        public static string strmnBackgroundImage
        {
            get
            {
                return ResourceManager.GetString("strmnBackgroundImage", resourceCulture);
            }
        }

        public static string strmnBackgroundPattern
        {
            get
            {
                return ResourceManager.GetString("strmnBackgroundPattern", resourceCulture);
            }
        }

        public static string strmnCamExit
        {
            get
            {
                return ResourceManager.GetString("strmnCamExit", resourceCulture);
            }
        }

        public static string strmnCamLoad
        {
            get
            {
                return ResourceManager.GetString("strmnCamLoad", resourceCulture);
            }
        }

        public static string strmnClearClipboard
        {
            get
            {
                return ResourceManager.GetString("strmnClearClipboard", resourceCulture);
            }
        }

        public static string strmnCompass
        {
            get
            {
                return ResourceManager.GetString("strmnCompass", resourceCulture);
            }
        }

        public static string strmnConfig
        {
            get
            {
                return ResourceManager.GetString("strmnConfig", resourceCulture);
            }
        }

        public static string strmnCopy
        {
            get
            {
                return ResourceManager.GetString("strmnCopy", resourceCulture);
            }
        }

        public static string strmnCut
        {
            get
            {
                return ResourceManager.GetString("strmnCut", resourceCulture);
            }
        }

        public static string strmnDelAnnot
        {
            get
            {
                return ResourceManager.GetString("strmnDelAnnot", resourceCulture);
            }
        }

        public static string strmnDocViewMode
        {
            get
            {
                return ResourceManager.GetString("strmnDocViewMode", resourceCulture);
            }
        }

        public static string strmnEllipseShape
        {
            get
            {
                return ResourceManager.GetString("strmnEllipseShape", resourceCulture);
            }
        }

        public static string strmnExitMenu
        {
            get
            {
                return ResourceManager.GetString("strmnExitMenu", resourceCulture);
            }
        }

        public static string strmnInkToolLinker
        {
            get
            {
                return ResourceManager.GetString("strmnInkToolLinker", resourceCulture);
            }
        }

        public static string strmnInsertAniGIF
        {
            get
            {
                return ResourceManager.GetString("strmnInsertAniGIF", resourceCulture);
            }
        }

        public static string strmnInsertAudio
        {
            get
            {
                return ResourceManager.GetString("strmnInsertAudio", resourceCulture);
            }
        }

        public static string strmnInsertFlash
        {
            get
            {
                return ResourceManager.GetString("strmnInsertFlash", resourceCulture);
            }
        }

        public static string strmnInsertFreeText
        {
            get
            {
                return ResourceManager.GetString("strmnInsertFreeText", resourceCulture);
            }
        }

        public static string strmnInsertImage
        {
            get
            {
                return ResourceManager.GetString("strmnInsertImage", resourceCulture);
            }
        }

        public static string strmnInsertInkMedia
        {
            get
            {
                return ResourceManager.GetString("strmnInsertInkMedia", resourceCulture);
            }
        }

        public static string strmnInsertPage
        {
            get
            {
                return ResourceManager.GetString("strmnInsertPage", resourceCulture);
            }
        }

        public static string strmnInsertQRcode
        {
            get
            {
                return ResourceManager.GetString("strmnInsertQRcode", resourceCulture);
            }
        }

        public static string strmnInsertStamp
        {
            get
            {
                return ResourceManager.GetString("strmnInsertStamp", resourceCulture);
            }
        }

        public static string strmnInsertStickey
        {
            get
            {
                return ResourceManager.GetString("strmnInsertStickey", resourceCulture);
            }
        }

        public static string strmnInsertVideo
        {
            get
            {
                return ResourceManager.GetString("strmnInsertVideo", resourceCulture);
            }
        }

        public static string strmnInsertYoutubeWeb
        {
            get
            {
                return ResourceManager.GetString("strmnInsertYoutubeWeb", resourceCulture);
            }
        }

        public static string strmnIRTouchOff
        {
            get
            {
                return ResourceManager.GetString("strmnIRTouchOff", resourceCulture);
            }
        }

        public static string strmnIRTouchOn
        {
            get
            {
                return ResourceManager.GetString("strmnIRTouchOn", resourceCulture);
            }
        }

        public static string strmnLineShape
        {
            get
            {
                return ResourceManager.GetString("strmnLineShape", resourceCulture);
            }
        }

        public static string strmnMagicEye
        {
            get
            {
                return ResourceManager.GetString("strmnMagicEye", resourceCulture);
            }
        }

        public static string strmnMagnifier
        {
            get
            {
                return ResourceManager.GetString("strmnMagnifier", resourceCulture);
            }
        }

        public static string strmnMaximize
        {
            get
            {
                return ResourceManager.GetString("strmnMaximize", resourceCulture);
            }
        }

        public static string strmnMemoWall
        {
            get
            {
                return ResourceManager.GetString("strmnMemoWall", resourceCulture);
            }
        }

        public static string strmnMicOff
        {
            get
            {
                return ResourceManager.GetString("strmnMicOff", resourceCulture);
            }
        }

        public static string strmnMicOn
        {
            get
            {
                return ResourceManager.GetString("strmnMicOn", resourceCulture);
            }
        }

        public static string strmnMinimize
        {
            get
            {
                return ResourceManager.GetString("strmnMinimize", resourceCulture);
            }
        }

        public static string strmnNormalize
        {
            get
            {
                return ResourceManager.GetString("strmnNormalize", resourceCulture);
            }
        }

        public static string strmnNoteCmdToolbar
        {
            get
            {
                return ResourceManager.GetString("strmnNoteCmdToolbar", resourceCulture);
            }
        }

        public static string strmnOneNoteView
        {
            get
            {
                return ResourceManager.GetString("strmnOneNoteView", resourceCulture);
            }
        }

        public static string strmnOverlapView
        {
            get
            {
                return ResourceManager.GetString("strmnOverlapView", resourceCulture);
            }
        }

        public static string strmnPageDuplicate
        {
            get
            {
                return ResourceManager.GetString("strmnPageDuplicate", resourceCulture);
            }
        }

        public static string strmnPageLinker
        {
            get
            {
                return ResourceManager.GetString("strmnPageLinker", resourceCulture);
            }
        }

        public static string strmnPageMove
        {
            get
            {
                return ResourceManager.GetString("strmnPageMove", resourceCulture);
            }
        }

        public static string strmnPageRemove
        {
            get
            {
                return ResourceManager.GetString("strmnPageRemove", resourceCulture);
            }
        }

        public static string strmnPaste
        {
            get
            {
                return ResourceManager.GetString("strmnPaste", resourceCulture);
            }
        }

        public static string strmnPause
        {
            get
            {
                return ResourceManager.GetString("strmnPause", resourceCulture);
            }
        }

        public static string strmnPlacticeNoteMenu
        {
            get
            {
                return ResourceManager.GetString("strmnPlacticeNoteMenu", resourceCulture);
            }
        }

        public static string strmnProtractor
        {
            get
            {
                return ResourceManager.GetString("strmnProtractor", resourceCulture);
            }
        }

        public static string strmnRecord
        {
            get
            {
                return ResourceManager.GetString("strmnRecord", resourceCulture);
            }
        }

        public static string strmnRectangleShape
        {
            get
            {
                return ResourceManager.GetString("strmnRectangleShape", resourceCulture);
            }
        }

        public static string strmnRedo
        {
            get
            {
                return ResourceManager.GetString("strmnRedo", resourceCulture);
            }
        }

        public static string strmnRuler
        {
            get
            {
                return ResourceManager.GetString("strmnRuler", resourceCulture);
            }
        }

        public static string strmnScrollbyContinuous
        {
            get
            {
                return ResourceManager.GetString("strmnScrollbyContinuous", resourceCulture);
            }
        }

        public static string strmnScrollByPage
        {
            get
            {
                return ResourceManager.GetString("strmnScrollByPage", resourceCulture);
            }
        }

        public static string strmnScrollLeftRightDirection
        {
            get
            {
                return ResourceManager.GetString("strmnScrollLeftRightDirection", resourceCulture);
            }
        }

        public static string strmnScrollUpDownDirection
        {
            get
            {
                return ResourceManager.GetString("strmnScrollUpDownDirection", resourceCulture);
            }
        }

        public static string strmnSontouchOff
        {
            get
            {
                return ResourceManager.GetString("strmnSontouchOff", resourceCulture);
            }
        }

        public static string strmnSontouchOn
        {
            get
            {
                return ResourceManager.GetString("strmnSontouchOn", resourceCulture);
            }
        }

        public static string strmnSpotLight
        {
            get
            {
                return ResourceManager.GetString("strmnSpotLight", resourceCulture);
            }
        }

        public static string strmnStop
        {
            get
            {
                return ResourceManager.GetString("strmnStop", resourceCulture);
            }
        }

        public static string strmnThumbnailView
        {
            get
            {
                return ResourceManager.GetString("strmnThumbnailView", resourceCulture);
            }
        }

        public static string strmnTNote00Selector
        {
            get
            {
                return ResourceManager.GetString("strmnTNote00Selector", resourceCulture);
            }
        }

        public static string strmnTNote01Selector
        {
            get
            {
                return ResourceManager.GetString("strmnTNote01Selector", resourceCulture);
            }
        }

        public static string strmnTriangleShape
        {
            get
            {
                return ResourceManager.GetString("strmnTriangleShape", resourceCulture);
            }
        }

        public static string strmnTwoNoteView
        {
            get
            {
                return ResourceManager.GetString("strmnTwoNoteView", resourceCulture);
            }
        }

        public static string strmnUndo
        {
            get
            {
                return ResourceManager.GetString("strmnUndo", resourceCulture);
            }
        }

        public static string strmnViewDoublePage
        {
            get
            {
                return ResourceManager.GetString("strmnViewDoublePage", resourceCulture);
            }
        }

        public static string strmnViewSinglePage
        {
            get
            {
                return ResourceManager.GetString("strmnViewSinglePage", resourceCulture);
            }
        }

        public static string strmnWebcamOn
        {
            get
            {
                return ResourceManager.GetString("strmnWebcamOn", resourceCulture);
            }
        }

        public static string strmnWebcamSnapshot
        {
            get
            {
                return ResourceManager.GetString("strmnWebcamSnapshot", resourceCulture);
            }
        }

        public static string strmnWebLinker
        {
            get
            {
                return ResourceManager.GetString("strmnWebLinker", resourceCulture);
            }
        }

        public static string strmnWheelZoom
        {
            get
            {
                return ResourceManager.GetString("strmnWheelZoom", resourceCulture);
            }
        }

        public static string strMsg_LockAutoScroll
        {
            get
            {
                return ResourceManager.GetString("strMsg_LockAutoScroll", resourceCulture);
            }
        }

        public static string strMsgCanNotPageRemove
        {
            get
            {
                return ResourceManager.GetString("strMsgCanNotPageRemove", resourceCulture);
            }
        }

        public static string strMsgPageRemove
        {
            get
            {
                return ResourceManager.GetString("strMsgPageRemove", resourceCulture);
            }
        }

        public static string strMsgRecExit
        {
            get
            {
                return ResourceManager.GetString("strMsgRecExit", resourceCulture);
            }
        }

        public static string strNewFileName
        {
            get
            {
                return ResourceManager.GetString("strNewFileName", resourceCulture);
            }
        }

        public static string strOutOfDate
        {
            get
            {
                return ResourceManager.GetString("strOutOfDate", resourceCulture);
            }
        }

        public static string strPageTemplate
        {
            get
            {
                return ResourceManager.GetString("strPageTemplate", resourceCulture);
            }
        }

        public static string strPlacNoteClose
        {
            get
            {
                return ResourceManager.GetString("strPlacNoteClose", resourceCulture);
            }
        }

        public static string strPPmnDisablePI
        {
            get
            {
                return ResourceManager.GetString("strPPmnDisablePI", resourceCulture);
            }
        }

        public static string strPPmnEnablePI
        {
            get
            {
                return ResourceManager.GetString("strPPmnEnablePI", resourceCulture);
            }
        }

        public static string strPPmnExit
        {
            get
            {
                return ResourceManager.GetString("strPPmnExit", resourceCulture);
            }
        }

        public static string strPPTabGateway
        {
            get
            {
                return ResourceManager.GetString("strPPTabGateway", resourceCulture);
            }
        }

        public static string strPrintPDF
        {
            get
            {
                return ResourceManager.GetString("strPrintPDF", resourceCulture);
            }
        }

        public static string strReTeaCon
        {
            get
            {
                return ResourceManager.GetString("strReTeaCon", resourceCulture);
            }
        }

        public static string strReturnGroupStudy
        {
            get
            {
                return ResourceManager.GetString("strReturnGroupStudy", resourceCulture);
            }
        }

        public static string strSaveAs
        {
            get
            {
                return ResourceManager.GetString("strSaveAs", resourceCulture);
            }
        }

        public static string strSavePDF
        {
            get
            {
                return ResourceManager.GetString("strSavePDF", resourceCulture);
            }
        }

        public static string strStartGroupStudy
        {
            get
            {
                return ResourceManager.GetString("strStartGroupStudy", resourceCulture);
            }
        }

        public static string strStopGroupStudy
        {
            get
            {
                return ResourceManager.GetString("strStopGroupStudy", resourceCulture);
            }
        }

        public static string strWinScreenSave
        {
            get
            {
                return ResourceManager.GetString("strWinScreenSave", resourceCulture);
            }
        }

        public static string strwwwScreenSave
        {
            get
            {
                return ResourceManager.GetString("strwwwScreenSave", resourceCulture);
            }
        }

        public static string strZoomminus
        {
            get
            {
                return ResourceManager.GetString("strZoomminus", resourceCulture);
            }
        }

        public static string strZoomplus
        {
            get
            {
                return ResourceManager.GetString("strZoomplus", resourceCulture);
            }
        }
    }
}
