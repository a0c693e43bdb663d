using EasyDocuments;
using EasyUIControl;
using DradaTro;
using HiClass3DSDK;
using Localization;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;



using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Management;
using WpfCustomFileDialog;
using System.Windows.Media;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        private void PaperToolpad_Dispatcher(int toolpadNo, int penID, object sender = null)
        {
            Debug.WriteLine("<Note_Event.Cs->PaperToolpad_Dispatcher(int toolpadNo["+toolpadNo+"], int penID[" + penID + "])>");

            switch (toolpadNo)
            {
                case (int)enPaperToolpad.MouseMode:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.MouseMode);
                    dPen.Set_PenMode(penID, false);
                    break;
                case (int)enPaperToolpad.PenMode:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenMode);
                    dPen.Set_PenMode(penID, true);
                    break;
                case (int)enPaperToolpad.Rainbow:
                    break;
                case (int)enPaperToolpad.Tourbillon:
                    break;
                case (int)enPaperToolpad.Brids:
                    break;
                case (int)enPaperToolpad.Eraser:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Eraser);
                    break;
                case (int)enPaperToolpad.EraserStrokes:
                    break;
                case (int)enPaperToolpad.EraserObjects:
                    break;
                case (int)enPaperToolpad.EraserArea:
                    break;
                case (int)enPaperToolpad.ClearAll:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.ClearAll);
                    break;
                case (int)enPaperToolpad.Undo:
                    if (penID == 0) fnUndo();
                    break;
                case (int)enPaperToolpad.Redo:
                    if (penID == 0) fnRedo();
                    break;
                case (int)enPaperToolpad.PenLine:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenLine);
                    dPen.Set_PenDrawingSize(penID, 1.0);
                    break;
                case (int)enPaperToolpad.PenPen:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenPen);
                    dPen.Set_PenDrawingSize(penID, 2.0);
                    break;
                case (int)enPaperToolpad.PenBrush:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenBrush);
                    dPen.Set_PenDrawingSize(penID, 3.0);
                    break;
                        
                case (int)enPaperToolpad.PenDyna:
                    break;
                case (int)enPaperToolpad.FluidPen:
                    break;
                case (int)enPaperToolpad.FluidMarker:
                    break;
                case (int)enPaperToolpad.FluidBrush:
                    break;
                case (int)enPaperToolpad.Black:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Black);
                    dPen.Set_PenDrawingColor(penID, Colors.Black);
                    break;
                case (int)enPaperToolpad.White:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.White);
                    dPen.Set_PenDrawingColor(penID, Colors.White);
                    break;
                case (int)enPaperToolpad.Red:
                    dPen.Set_PenDrawingColor(penID, Colors.Red);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Red);
                    break;
                case (int)enPaperToolpad.Coral:
                    dPen.Set_PenDrawingColor(penID, Colors.Coral);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Coral);
                    break;
                case (int)enPaperToolpad.Yellow:
                    dPen.Set_PenDrawingColor(penID, Colors.Yellow);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Yellow);
                    break;
                case (int)enPaperToolpad.Green:
                    dPen.Set_PenDrawingColor(penID, Colors.Green);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Green);
                    break;
                case (int)enPaperToolpad.Blue:
                    dPen.Set_PenDrawingColor(penID, Colors.Blue);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Blue);
                    break;
                case (int)enPaperToolpad.DarkBlue:
                    dPen.Set_PenDrawingColor(penID, Colors.DarkBlue);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.DarkBlue);
                    break;
                case (int)enPaperToolpad.Purple:
                    dPen.Set_PenDrawingColor(penID, Colors.Purple);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Purple);
                    break;
                case (int)enPaperToolpad.Pink:
                    dPen.Set_PenDrawingColor(penID, Colors.Pink);
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Pink);
                    break;
                case (int)enPaperToolpad.PenPenbic:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenPenbic);
                    break;
                case (int)enPaperToolpad.PenMarker:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenMarker);
                    break;
                case (int)enPaperToolpad.PenBrushic:
                    break;
                case (int)enPaperToolpad.PenCRayon:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenCRayon);
                    break;
                case (int)enPaperToolpad.PenCrayonic:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenCrayonic);
                    break;
                case (int)enPaperToolpad.PenTetra:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenTetra);
                    break;
                case (int)enPaperToolpad.PenBstyle:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenBstyle);
                    break;
                case (int)enPaperToolpad.PenUstyle:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenUstyle);
                    break;
                case (int)enPaperToolpad.PenFat:
                    if (penID == 0) PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenFat);
                    break;


                //2차 팔레트 시작

                case (int)enPaperToolpad.PP_One:
                    dPen.Set_PenMode(penID, false);
                    dPen.Set_PenDrawingColor(penID, Colors.Black);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.MouseMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Black);
                    }
                    break;
                case (int)enPaperToolpad.PP_Two:
                    dPen.Set_PenMode(penID, false);
                    dPen.Set_PenDrawingColor(penID, Colors.Red);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.MouseMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Red);
                    }
                    break;
                case (int)enPaperToolpad.PP_Three:
                    dPen.Set_PenMode(penID, false);
                    dPen.Set_PenDrawingColor(penID, Colors.Yellow);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.MouseMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Yellow);
                    }
                    break;

                case (int)enPaperToolpad.PP_Four:
                    dPen.Set_PenMode(penID, false);
                    dPen.Set_PenDrawingColor(penID, Colors.Blue);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.MouseMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Blue);
                    }
                    break;
                case (int)enPaperToolpad.PP_Five:
                    dPen.Set_PenMode(penID, true);
                    dPen.Set_PenDrawingColor(penID, Colors.LightGreen);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenGreen);
                    }
                    break;
                case (int)enPaperToolpad.PP_Six:
                    dPen.Set_PenMode(penID, true);
                    dPen.Set_PenDrawingColor(penID, Colors.Pink);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Pink);
                    }
                    break;
                case (int)enPaperToolpad.PP_Seven:
                    dPen.Set_PenMode(penID, true);
                    dPen.Set_PenDrawingColor(penID, Colors.LightYellow);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenYellow);
                    }
                    break;
                case (int)enPaperToolpad.PP_Eight:
                    dPen.Set_PenMode(penID, true);
                    dPen.Set_PenDrawingColor(penID, Colors.LightSkyBlue);
                    if (penID == 0)
                    {
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenMode);
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.PenBlue);
                    }
                    break;
                

                case (int)enPaperToolpad.Widget_Magnifier:
                    if (penID == 0)
                    {
                        Debug.WriteLine("[ToolpadButton Hotkey Event : " + toolpadNo.ToString() + "]");
                        if (_boardVisibility == Visibility.Visible)
                            switching_Hotkey();
                    }
                    break;
                case (int)enPaperToolpad.Widget_Eraser:
                    if (penID == 0)
                    {
                        Debug.WriteLine("[ToolpadButton MoveCircleToolpad Event : " + toolpadNo.ToString() + "]");
                        var btn = sender as EasyAnnoToolpad;
                        Rect r = btn.AnnoRectPosition;
                        Point  P = NoteDoc.CurInkPage.TranslatePoint(new Point(r.X, r.Y), this);
                        TeraserPad.SetValue(Canvas.LeftProperty, P.X - (TeraserPad.Width) / 2 + (r.Width / 2));
                        TeraserPad.SetValue(Canvas.TopProperty, P.Y - (TeraserPad.Height) / 2 + (r.Height / 2));
                    }
                    break;
            }

        }
        private void init_MasterPDFDoucment()
        {
            NoteDoc = new InkDocument("note", 1123, 794);
            _noteDoc = NoteDoc;

            
            PenDoc.Add(NoteDoc);

            
            
            CurrentNoteIs_Master();

            NoteDoc.MyLayerNumber = 0;
            NoteDoc.HandiPDFApplicationName = Configurations.ProductName;
            NoteDoc.Setup_HandiPDFDocumentFolder();
            NoteDoc.Clean_HandiPDFDocumentFolder();
            NoteDoc.pdf_MakeOnePageBlankedPDF();
            NoteDoc.InkRecEvent += new InkPageEventHandler(NoteDoc_InkRecEvent);
            NoteDoc.InkDocuEvent += new InkDocumentEventHandler(NoteDoc_InkDocuEvent);


            NoteDoc.DocumentType = enDocumentType.Generic;

            NoteDoc.init_InkAttributes();
            NoteDoc.Set_Cursor();
            NoteDoc.ysticker_Initialize();
            change_SizeOfApplicationWindows();
        }
        private void init_HiPaperPDFDoucment()
        {
            _paperDoc = new InkDocument("paper", 1123, 794);
            
            _paperDoc.MyLayerNumber = 0;
            _paperDoc.HandiPDFApplicationName = Configurations.ProductName;
            _paperDoc.Setup_HandiPDFDocumentFolder();
            _paperDoc.pdf_MakeOnePageBlankedPDF();
            _paperDoc.InkRecEvent += new InkPageEventHandler(NoteDoc_InkRecEvent);
            _paperDoc.InkDocuEvent += new InkDocumentEventHandler(NoteDoc_InkDocuEvent);


            _paperDoc.DocumentType = enDocumentType.Generic;

            _paperDoc.init_InkAttributes();
            _paperDoc.Set_Cursor();
            _paperDoc.ysticker_Initialize();
        }
       
        private void new_MasterPDFDocument(bool isVerticalPage)
        {
            Debug.WriteLine("--[New Document IsVertical : "+isVerticalPage.ToString()+"]--");
            
            disposeAll_U3DViewer();
            delete_CurtainCanvas();
            delete_MagnifierCanvas();
            reset_RulerCompassProtractor();
            _dispose_ThumbnailBook();

            NoteDoc.pdf_LoadOnePageBlankedPDF(isVerticalPage);
            change_SizeOfApplicationWindows();
            reSize_PagePanel();
            this.UpdateLayout();
            NoteDoc.Init_FirstPage();
            
            IsPenPanelDocumentInitialized = false;
            NoteDoc.init_InkAttributes();
            NoteDoc.DocumentType = enDocumentType.Generic;
            NoteDoc.ysticker_Initialize();
            NoteDoc.reRender_CurrentPage();


            NoteFileName = "new";

            ((PageView)noteCanvas.Children[1]).BorderOn();
            make_ViewboxToCenterOfCanvas();
            if (_scrollView == enScrollView.TwoPage)
                change_ScrollView(enScrollView.TwoPage);
            if (_zoomValue != 1.0)
                return_OriginalTouchScreen();
        }
        private void switch_CurrentPDFDocument(InkDocument _switchingDoc)
        {
            if (_switchingDoc.DocumentName == "paper")
                PenLayerInfo.Visibility = System.Windows.Visibility.Visible;
            else
                PenLayerInfo.Visibility = System.Windows.Visibility.Collapsed;

            if (NoteDoc.DocumentName == _switchingDoc.DocumentName)
            {
                return;
            }
            disposeAll_U3DViewer();
            delete_CurtainCanvas();
            delete_MagnifierCanvas();
            reset_RulerCompassProtractor();
            _dispose_ThumbnailBook();

            NoteDoc = _switchingDoc;
            PenDoc[0] = _switchingDoc;
            
            change_SizeOfApplicationWindows();
            reSize_PagePanel();
            this.UpdateLayout();
            
            NoteDoc.reRender_CurrentPage();
            ((PageView)noteCanvas.Children[1]).BorderOn();
            make_ViewboxToCenterOfCanvas();
            if (_zoomValue != 1.0)
                return_OriginalTouchScreen();
        }
        private void load_ImageDocument(string imageBookPath)
        {
            disposeAll_U3DViewer();
            delete_CurtainCanvas();
            reset_RulerCompassProtractor();
            _dispose_ThumbnailBook();
            
            NoteDoc.Clear_HandiPDFTemporaryFiles(NoteDoc.DocumentTemporaryFolder);
            NoteDoc.book_loadImageBookDocument(imageBookPath);

            change_SizeOfApplicationWindows();
            reSize_PagePanel();
            NoteDoc.Init_FirstPage();

            IsPenPanelDocumentInitialized = false;
            NoteDoc.init_InkAttributes();
            NoteDoc.Set_Cursor();
            NoteDoc.ysticker_Initialize();

            NoteFileName = imageBookPath;

            ((PageView)noteCanvas.Children[1]).BorderOn();
            make_ViewboxToCenterOfCanvas();
            
            if (_scrollView == enScrollView.TwoPage)
                    change_ScrollView(enScrollView.TwoPage);
            // N-Screen  I'm  Master
            _NScreenPath = imageBookPath;
            NScreen_Saver();            // N-Screen저장.
            NScreen_MenuSetter();       // N-Screen열기메뉴 갱신
            Push_RecentFiles(imageBookPath);   // 최근문서에 추가.
            if (_zoomValue != 1.0)
                return_OriginalTouchScreen();
            
        }
        private void load_PdfDocument(string pdfPath, bool isnScreenSave = true)
        {
            disposeAll_U3DViewer();
            delete_CurtainCanvas();
            reset_RulerCompassProtractor();
            _dispose_ThumbnailBook();

            try
            {
                if (NoteDoc.pdf_LoadPDFDocument(pdfPath))
                {
                    change_SizeOfApplicationWindows();
                    reSize_PagePanel();
                    NoteDoc.Init_FirstPage();
                    this.UpdateLayout();
                    IsPenPanelDocumentInitialized = false;
                    NoteDoc.init_InkAttributes();
                    NoteDoc.ysticker_Initialize();

                    NoteFileName = pdfPath;

                    ((PageView)noteCanvas.Children[1]).BorderOn();
                    make_ViewboxToCenterOfCanvas();
                    if (_scrollView == enScrollView.TwoPage)
                        change_ScrollView(enScrollView.TwoPage);

                    if (isnScreenSave)
                    {
                        // N-Screen  I'm  Master
                        _NScreenPath = pdfPath;
                        NScreen_Saver();            // N-Screen저장.
                        NScreen_MenuSetter();       // N-Screen열기메뉴 갱신
                        Push_RecentFiles(pdfPath);   // 최근문서에 추가.
                    }
                    if (_zoomValue != 1.0)
                        return_OriginalTouchScreen();
                    return;
                }
                

            }

            catch (Exception es)
            {
                Debug.WriteLine("Ex->load_PdfDocument() -> " + es.Message);
                
            }
            
            MessageBox.Show(LocalStrs.Str("strbadPDF"));
            _NScreenPath = null;
            new_MasterPDFDocument(false);
            CPDFPageWrap P = NoteDoc.pdf_GetPage();
            _defaultPageTemplate = P.GetContent();
            P.Unload();

            NoteFileName = "new";
        }

        private string Get_DefaultPDFFileName(string baseFile, int index)
        {
            if (!Directory.Exists(_defaultContentsFolder))
            {
                Directory.CreateDirectory(_defaultContentsFolder);
            }
            string dateTimeName = (DateTime.Now.Month).ToString("D2") + (DateTime.Now.Day).ToString("D2") + (DateTime.Now.Hour).ToString("D2") + "G" + index.ToString();
            return dateTimeName + " " + baseFile;
        }
        private void displayInfo_AllInkPage()
        {
            string gbinfo;
            for (int i = 0; i < NoteDoc.TotalPages; i++)
            {
                InkPage inkPage = NoteDoc.Get_InkPage(i);
                if (inkPage.GroupStudyBitmapsource != null)
                    gbinfo = " <GB O> ";
                else
                    gbinfo = " <GB X> ";

                if (inkPage.Background is ImageBrush)
                    Debug.WriteLine("Page[" + i + "]"+gbinfo+"Visibility[" + inkPage.Visibility + "] ImageBrush Annots[" + inkPage.Children.Count + "]" +
                        "...W["+((ImageBrush)inkPage.Background).ImageSource.Width+"] "+
                        "H["+((ImageBrush)inkPage.Background).ImageSource.Height+"]");
                else
                    Debug.WriteLine("Page[" + i + "]" + gbinfo + "Visibility[" + inkPage.Visibility + "]  ___________ Annots[" + inkPage.Children.Count + "]...");
            }
            
            



            if (_currentTeachingMode == enTeachingMode.Teaching)
                return;
            //xxxx 학생 쪽 보기
            for (int ii = 0; ii < NoteDoc.TotalPages; ii++)
            {
                InkPage inkPage = PenDoc[1].Get_InkPage(ii);
                gbinfo = " <GB X> ";

                if (inkPage.Background is ImageBrush)
                    Debug.WriteLine("Page[" + ii + "]" + gbinfo + "Visibility[" + inkPage.Visibility + "] ImageBrush Annots[" + inkPage.Children.Count + "]" +
                        "...W[" + ((ImageBrush)inkPage.Background).ImageSource.Width + "] " +
                        "H[" + ((ImageBrush)inkPage.Background).ImageSource.Height + "]");
                else
                    Debug.WriteLine("Page[" + ii + "]" + gbinfo + "Visibility[" + inkPage.Visibility + "]  ___________ Annots[" + inkPage.Children.Count + "]...");
            }
        }

        private void setLanguage_EditingMenu_Header()
        {
            mnUndo.Header = menuitem_Header(LocalStrs.Str("strmnUndo"));
            mnRedo.Header = menuitem_Header(LocalStrs.Str("strmnRedo"));
            mnCut.Header = menuitem_Header(LocalStrs.Str("strmnCut"));
            mnCopy.Header = menuitem_Header(LocalStrs.Str("strmnCopy"));
            mnPaste.Header = menuitem_Header(LocalStrs.Str("strmnPaste"));
            mnDelAnnotation.Header = menuitem_Header(LocalStrs.Str("strmnDelAnnot"));
            mnClearStrokes.Header = menuitem_Header(LocalStrs.Str("strClearStrokes"));
            mnClearClipboard.Header = menuitem_Header(LocalStrs.Str("strmnClearClipboard"));
            mnLayerForward.Header = menuitem_Header(LocalStrs.Str("strmnLayerForward"));
            mnLayerBackward.Header = menuitem_Header(LocalStrs.Str("strmnLayerBackward"));
            mnLayerTop.Header = menuitem_Header(LocalStrs.Str("strmnLayerTop"));
            mnLayerBottom.Header = menuitem_Header(LocalStrs.Str("strmnLayerBottom"));


            eraDelAnno.Header = menuitem_Header(LocalStrs.Str("strmnDelAnnot"));
            eraClearStrokes.Header = menuitem_Header(LocalStrs.Str("strClearStrokes"));
            eraClearCB.Header = menuitem_Header(LocalStrs.Str("strmnClearClipboard"));
            eraClearStrokesAndObjects.Header = menuitem_Header(" 화면 잉크와 객체 전부 삭제"); ;
        }
        private void setLanguage_FloatEditingMenu_Header()
        {
            fmnUndo.Header = menuitem_Header(LocalStrs.Str("strmnUndo"));
            fmnRedo.Header = menuitem_Header(LocalStrs.Str("strmnRedo"));
            fmnCut.Header = menuitem_Header(LocalStrs.Str("strmnCut"));
            fmnCopy.Header = menuitem_Header(LocalStrs.Str("strmnCopy"));
            fmnPaste.Header = menuitem_Header(LocalStrs.Str("strmnPaste"));
            fmnDelAnnotation.Header = menuitem_Header(LocalStrs.Str("strmnDelAnnot"));
            fmnClearStrokes.Header = menuitem_Header(LocalStrs.Str("strClearStrokes"));
        }
       
        private void mnEditing_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            EditingMenu_Command(Convert.ToInt32((string)mi.Tag));
        }
        private void EditingMenu_Command(int idx)
        {
            
            _editingCmd = (enEditing)idx;

            switch (_editingCmd)
            {
                case enEditing.Undo:
                    fnUndo();
                    break;
                case enEditing.Redo:
                    fnRedo();
                    break;
                case enEditing.Cut:
                    fnCut();
                    break;
                case enEditing.Copy:
                    fnCopy();
                    break;
                case enEditing.Paste:
                    fnPaste();
                    break;
                case enEditing.DelAnnotation:
                    fnDeleteAnnotation();
                    break;
                case enEditing.ClearStrokes:
                    fnClearStrokes();
                    break;
                case enEditing.ClearClipboard:
                    fnClearClipboard();
                    break;
                case enEditing.LayerForward:
                    fnLayerForward();
                    break;
                case enEditing.LayerBackward:
                    fnLayerBackward();
                    break;
                case enEditing.LayerTop:
                    fnLayerTop();
                    break;
                case enEditing.LayerBottom:
                    fnLayerBottom();
                    break;
                case enEditing.ClearAll:
                    fnClearStrokesAndNewObjects();
                    break;
            }
        }

        private void fnUndo()
        {
            PenDoc[curLayerNumber].Undo();
            
            change_UndoRedo_ButtonStatus();
        }
        private void fnRedo()
        {
            PenDoc[curLayerNumber].Redo();
            change_UndoRedo_ButtonStatus();
        }
        private void fnCut()
        {
            if (PenDoc[curLayerNumber]._flagSelectedAdorner)
            {
                FrameworkElement _element = PenDoc[curLayerNumber]._SelectedAdorner as FrameworkElement;

                if (_element is EasyAnnoU3D)
                    return;
                else if (_element is EasyAnnoShapePath)
                {
                    (_element as EasyAnnoShapePath).save_XPath();
                }
                if (_element is IEasyAnnotation)
                        (_element as IEasyAnnotation).CheckPoint(new Point(0, 0));
                
                string copiedXamlString = XamlWriter.Save(_element);

                Debug.WriteLine("Cut->" + copiedXamlString);

                DataObject copiedData = new DataObject(DataFormats.Xaml, copiedXamlString);

                Clipboard.SetDataObject(copiedData);
                if (_element is EasyAnnoInkMedia)
                    inkCloseBtn_Click(this, new RoutedEventArgs());

                PenDoc[curLayerNumber].key_Delete();
            }
        }
        private void fnCopy()
        {
            if (PenDoc[curLayerNumber]._flagSelectedAdorner)
            {
                FrameworkElement _element = PenDoc[curLayerNumber]._SelectedAdorner as FrameworkElement;

                if (_element is EasyAnnoShapePath)
                {
                    (_element as EasyAnnoShapePath).save_XPath();
                    
                    if(_element.RenderTransform is RotateTransform)
                    {
                        Debug.WriteLine("     ==> ShapePath RotateTransform["+ (_element.RenderTransform as RotateTransform).Angle +"]");
                    }
                }

                if (_element is IEasyAnnotation)
                    (_element as IEasyAnnotation).CheckPoint(new Point(0, 0));

                string copiedXamlString = XamlWriter.Save(_element);

                Debug.WriteLine("Copy->" + copiedXamlString);

                DataObject copiedData = new DataObject(DataFormats.Xaml, copiedXamlString);

                Clipboard.SetDataObject(copiedData);
            }
        }
        
    }
}
