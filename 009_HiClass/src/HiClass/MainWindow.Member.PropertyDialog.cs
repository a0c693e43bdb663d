/*
 * Switches the board between its normal view and a see-through hotkey mode, and runs the property
 * dialog for annotations on the board. switching_Hotkey uses _boardVisibility as its toggle. Going
 * into hotkey mode, it saves the current page's strokes, child elements and menu visibilities into
 * fields, clears the page, and makes the window transparent and topmost. The next call puts all of
 * these back. show_AnnoPropertyDialog fills an AnnoPropertyDialog from the chosen annotation and
 * sends every command the dialog raises to _annoDialog_AnnoPropertyEvent, which applies it to the
 * selected element of the current layer's PenDoc. Some commands open further modal dialogs, and
 * choices made in the glow dialog come back through _growDialog_ShapeGrowEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Ink;

using System.Drawing.Imaging;

using EasyDocuments;
using EasyUIControl;
using HiClass3DSDK;
using Microsoft.Win32;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        #region SwitchBoardandHotkey

        // Board에서 Hot-Key로 Switching
        private void switching_Hotkey()
        {
            // Board에서 FullScreen 으로 가기
            if ((_boardVisibility == Visibility.Visible) && (TeachingMode == enTeachingMode.Teaching))   // !!!! Parking Mode에서는 HotKeyToolPad 사용하지 않음.
            { // 보드일 때 hide 핫키로 가는 것.
                // This branch runs only while the board is shown in teaching mode. The steps below
                // hide the board and store what it held, so that the Collapsed branch can put it
                // back on the next hotkey press. The stored fields stay filled until that press.
                return_OriginalTouchScreen(); // SB
                Keyboard_Parking();

                // VisibilityOff Board
                noteCanvas.Background.Opacity = 0;
                (noteCanvas.Children[1] as PageView).Border_Disabled(); // 접착면지도 없어짐
                // The restore branch looks up the same layer page again. Both branches must see
                // the same curLayerNumber, or the stored strokes and children come back on a
                // different page.
                InkPage xip = PenDoc[curLayerNumber].CurInkPage;
                // A clone is kept because the live stroke collection is cleared a few lines below.
                hotkeyStrokes = xip.Strokes.Clone();   //Save as a Hotkey Screen
                // GIF annotations stop animating before they leave the page, and the restore
                // branch calls Recover on them. Other kinds of child are stored as they are.
                for (int i = 0; i < xip.Children.Count; i++)
                    if (xip.Children[i] is EasyAnnoScreenAniGIF)
                        (xip.Children[i] as EasyAnnoScreenAniGIF).StopAnimate();    // EasyAnnoGIF Stop Animations !!! not EasyAnnoU3D

                // The children are copied into an array before Children.Clear detaches them, so
                // references to them survive. The array length is the child count at this moment,
                // which is zero for an empty page.
                hotkeyChildren = new UIElement[xip.Children.Count];
                xip.Children.CopyTo(hotkeyChildren, 0);

                // Clearing the strokes, the children and both backgrounds leaves only a
                // transparent window, so whatever lies under the board shows through.
                xip.Strokes.Clear();
                xip.Children.Clear();
                xip.Background = Brushes.Transparent;
                this.Background = Brushes.Transparent;

                // This field is the toggle state. Collapsed sends the next call into the restore
                // branch.
                _boardVisibility = Visibility.Collapsed;

                // Hotkey mode hides the config dialog, the thumbnail bar, the master button and
                // the three menus. The thumbnail and menu visibilities are saved first, so the
                // restore branch brings back exactly what was shown rather than making everything
                // visible.
                _configDlg.Visibility = Visibility.Collapsed;
                // The tool pad shows the selector picture in hotkey mode; the restore branch
                // switches it back to the hand picture.
                TPHandOrSelector.Source = TPAsSelector.Source;
                _thumbnailVisible = ezThumbNailBorder.Visibility;
                ezThumbNailBorder.Visibility = Visibility.Collapsed;
                this.Background = null; //set w. inkCanvas
                gdMasterGrid.Background = null; //set w. inkCanvas

                btnMasterMenu.Visibility = Visibility.Collapsed;

                // Each menu's visibility is saved into its own field just before it is collapsed.
                // The restore branch reads these three fields back in the same pairing.
                _hotkeyToolmenu = spToolMenu.Visibility;
                spToolMenu.Visibility = Visibility.Collapsed;
                _hotkeyEditmenu = spEditMenu.Visibility;
                spEditMenu.Visibility = Visibility.Collapsed;
                _hotkeyPT = spPresentationToolbar.Visibility;
                spPresentationToolbar.Visibility = Visibility.Collapsed;

                // The transparent window stays above other windows until the restore branch sets
                // Topmost back to false.
                this.Topmost = true; // Window Topmost

                // The undo and redo history is emptied both on the way in and on the way out, so
                // no undo entry refers to strokes that were just cleared or stored.
                PenDoc[curLayerNumber].Clear_UndoRedoStack();
                // The tool pad is the only control made visible in hotkey mode.
                ToolPad.Visibility = Visibility.Visible;
            }
            else if (_boardVisibility == Visibility.Collapsed) // #1 됨
            {
                //Before Original Have to Render 
                if (PenDoc[curLayerNumber].CurInkPage.UriPageBackground == null)
                    PenDoc[curLayerNumber].reRender_CurrentPage();
                else
                    restore_PageBitmapSource(PenDoc[curLayerNumber].CurInkPage);

                // VisibilityOn Board
                noteCanvas.Background.Opacity = 1;
                // If the note document renders page colors reversed, the canvas background color
                // is set again after the opacity is raised.
                if (NoteDoc.IsReversedRenderingPageColor)
                    Set_NoteCanvasBackgroundColor();

                // Any strokes drawn during hotkey mode are dropped here, and the stored strokes
                // are added back one by one.
                InkPage xip = PenDoc[curLayerNumber].CurInkPage;
                xip.Strokes.Clear();
                PenDoc[curLayerNumber].Clear_UndoRedoStack();
                // hotkeyStrokes and hotkeyChildren are set only by the first branch, so this
                // branch relies on that branch having run since the last restore.
                for (int i = 0; i < hotkeyStrokes.Count; i++)
                    xip.Strokes.Add(hotkeyStrokes[i]);

                // Children come back in their stored order. The check reads Children[i], which is
                // the element just added only because the page's children were emptied on the way
                // in and stayed empty during hotkey mode.
                for (int i = 0; i < hotkeyChildren.Length; i++)
                {
                    xip.Children.Add(hotkeyChildren[i]);
                    if (xip.Children[i] is EasyAnnoScreenAniGIF)
                        (xip.Children[i] as EasyAnnoScreenAniGIF).Recover(); // Move Again annotation
                }
                // Releasing the stored strokes and children ends the cycle; the next press into
                // hotkey mode fills them again.
                hotkeyStrokes = null;
                hotkeyChildren = null;

                // The toggle flips back, so the next hotkey press takes the first branch again.
                _boardVisibility = Visibility.Visible;

                
                TPHandOrSelector.Source = TPAsHand.Source;
                // The share item is hidden on return, whatever its state was before hotkey mode.
                TEPAD_cmPushToShare.Visibility = Visibility.Collapsed; // share Desk
                // The window gets a fixed DarkSlateGray background in place of the null it was
                // given on the way in.
                this.Background = Brushes.DarkSlateGray;
                // The menus and thumbnail bar get back the visibilities saved on the way in.
                spToolMenu.Visibility = _hotkeyToolmenu;
                spEditMenu.Visibility = _hotkeyEditmenu;
                spPresentationToolbar.Visibility = _hotkeyPT;
                ezThumbNailBorder.Visibility = _thumbnailVisible;

                // The master menu button comes back only when the presentation toolbar is hidden,
                // and never for product G.
                if (spPresentationToolbar.Visibility == Visibility.Collapsed)   // 주판 모드
                {
                    //버튼
                    if (Configurations.ProductName != enProductName.G)
                        btnMasterMenu.Visibility = Visibility.Visible;
                }

                (noteCanvas.Children[1] as PageView).Border_Enabled(); // 접착면지도 다시 생겨나야해!!
                // Topmost is dropped, and the board is resized to the main screen size as measured
                // now before the layout pass.
                this.Topmost = false;
                get_MainScreenSize();
                adjust_BoardScreen();
                this.UpdateLayout(); // For Hotkey
            }
            else
            {
                // This branch is reached when the board is shown outside teaching mode. Nothing
                // changes except that a localized message is shown.
                MessageBox.Show(Localization.LocalStrs.Str("strErrNoUseHotkey"));
            }

            // The circle menu is redrawn after all three branches, so it reflects the new state.
            HiClassCircleMenu.InvalidateVisual();

        }//end of switching_Hotkey

        #endregion

        /// <summary>
        /// Opens the property dialog of the selected annotation (a right click on it) beside the
        /// board, with the rows its kind uses and its present values. A dialog left hidden behind a
        /// shape dialog or the text toolbar is closed first; closing drops the selection, so the
        /// annotation is selected again.
        /// </summary>
        private void show_AnnoPropertyDialog(FrameworkElement fe)
        {
            // Only one property dialog is kept. A previous dialog that is still loaded is closed
            // first, and the annotation is selected again before the new dialog reads its values.
            if (_annoDialog != null && _annoDialog.IsLoaded)
            {
                _annoDialog.Close();
                PenDoc[curLayerNumber].Comback_To_SelectAdornerOfAnnotation(fe);
            }
            // These casts give null for other kinds of annotation. The rows set below are switched
            // on by which of them is non-null.
            IEasyAnnotation anno = fe as IEasyAnnotation;
            EasyAnnoScreenAniGIF gif = fe as EasyAnnoScreenAniGIF;
            EasyAnnoScreenVideo video = fe as EasyAnnoScreenVideo;
            EasyAnnoScreenFlash flash = fe as EasyAnnoScreenFlash;

            // The handler passed here receives every command the dialog raises, including the
            // notice that it has closed.
            _annoDialog = new AnnoPropertyDialog(fe, new EasyAnnoPropertyEventHandler(_annoDialog_AnnoPropertyEvent));
            // The size, fade and shake animation rows and MP3 attachment apply to animated GIFs
            // only. The cursor row applies to stamps as well.
            _annoDialog.IsEnabled_AniBySize = _annoDialog.IsEnabled_AniByFade = _annoDialog.IsEnabled_AniByShake = _annoDialog.IsEnabled_AddMP3 = (gif != null);
            _annoDialog.IsEnabled_AniByCursor = (gif != null) || (fe is EasyAnnoStamp);
            if (gif != null)
            {
                _annoDialog.GifAniBySize = gif.IsEnabledSizeAnimate;
                _annoDialog.GifAniByFade = gif.IsEnabledFadeAnimate;
                _annoDialog.GifAniByShake = gif.IsEnabledShakeAnimate;
            }
            // The cursor-animation checkbox is false for annotations that are neither a GIF nor a
            // stamp.
            _annoDialog.GifAniByCursor = (gif != null) ? gif.IsEnabledCursorAnimate : (fe is EasyAnnoStamp) && (fe as EasyAnnoStamp).IsEnabledCursorAnimate;
            // Player mode needs the annotation's own action-link button (numbers from 1000).
            int actionLink = (gif != null) ? gif.ActionLinkNumber : (video != null) ? video.ActionLinkNumber : (flash != null) ? flash.ActionLinkNumber : 0;
            // actionLink is 0 for kinds other than GIF, video or Flash, so their player-mode row
            // stays disabled. A GIF with link number 1003 enables the row; one with 0 does not.
            _annoDialog.IsEnabled_PlayerMode = (actionLink >= 1000);
            // The checkbox shows the stored player mode even when the row is disabled.
            _annoDialog.PlayerMode = (gif != null) ? gif.IsEnabledPlayerMode : (video != null) ? video.IsEnabledPlayerMode : (flash != null) && flash.IsEnabledPlayerMode;
            // These flags and the sticker number are read through anno, so fe must implement
            // IEasyAnnotation.
            _annoDialog.MagicEye = anno.IsMagicEye;
            _annoDialog.AutoStart = anno.IsAutoStart;
            _annoDialog.AutoRewind = anno.IsAutoRewind;
            _annoDialog.StickerNumber = anno.StickerNumber;
            // The angle is shown with no decimals, so 37.6 becomes "38". An element without a
            // RotateTransform shows "0".
            _annoDialog.RotateAngleS = (fe.RenderTransform is RotateTransform) ? (fe.RenderTransform as RotateTransform).Angle.ToString("F0") : "0";
            // The free-text, shape-path and 3D-view rows follow the concrete type of fe.
            _annoDialog.ISEnabled_FreeText = (fe is EasyAnnoRichTextBox);
            _annoDialog.IsEnabled_ShapePath = (fe is EasyAnnoShapePath);
            _annoDialog.Visibility3DView = (fe is EasyAnnoU3D) ? Visibility.Visible : Visibility.Collapsed;

            // The dialog is placed by the ezLeft and ezTop helpers and kept on top of the board.
            _annoDialog.Left = ezLeft(_annoDialog);
            _annoDialog.Top = ezTop(_annoDialog);
            _annoDialog.Topmost = true;
            // The flag is set before Show. Both the closed notice and the delete command clear it
            // again.
            _annoPropertyDialogShowed = true;
            // Show is modeless, so this method returns while the dialog stays open, and later
            // changes arrive through the handler.
            _annoDialog.Show();
        }

        /// <summary>
        /// Applies each command from the property dialog. A closed notice releases the dialog's
        /// annotation and the selection. Any other command acts only while the current layer has a
        /// selected adorner, and several commands write the resulting value back into the dialog.
        /// </summary>
        private void _annoDialog_AnnoPropertyEvent(AnnoPropertyEventArgs e)
        {
            if (e.PropertyCommand == enAnnoPropertyCmd.enPropertyDialogClosed)
            {
                // Clearing the flag and the dialog's Annotation, then the adorner layer, and
                // hiding the text toolbar leaves no dialog state pointing at the old annotation.
                _annoPropertyDialogShowed = false;
                _annoDialog.Annotation = null;

                PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();

                RTB_toolbar.Visibility = Visibility.Collapsed; // 추가
            }
            else
            {
                // Commands that arrive with no selection are ignored without any message.
                if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                    && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                {

                    // oAsFE is the adorned element. It is used for the debug trace and for the
                    // rotation reset in the enShapeGrow case.
                    var oAsFE = (FrameworkElement)PenDoc[curLayerNumber]._SelectedAdorner.Adorned;
                    Debug.WriteLine("Property Dialog[" + e.PropertyCommand.ToString() + "]->" + e.IsChecked.ToString()
                              + ", Height : " + oAsFE.ActualHeight.ToString() + "," + oAsFE.Height.ToString());

                    switch (e.PropertyCommand)
                    {
                        case enAnnoPropertyCmd.enBorderFillColor:
                            // The value returned by the layer's cmf_BorderFillColor call is
                            // written into the dialog, so the dialog shows the same color.
                            var fillclr = PenDoc[curLayerNumber].cmf_BorderFillColor();
                            _annoDialog.BorderFillColor = fillclr;
                            break;
                        case enAnnoPropertyCmd.enBorderColor:
                            // The border color takes the same route: the layer call's result goes
                            // into the dialog.
                            var lineclr = PenDoc[curLayerNumber].cmf_BorderColor();
                            _annoDialog.BorderColor = lineclr;
                            break;
                        case enAnnoPropertyCmd.enBorderThickness:
                            var lnsize = PenDoc[curLayerNumber].cmf_Borderthickness();
                            // The thickness is shown with one decimal, so 3 becomes "3.0".
                            _annoDialog.BorderThick = lnsize.ToString("F1");
                            break;
                        case enAnnoPropertyCmd.enGifSizeAni:
                            {
                                // The cast to EasyAnnoScreenAniGIF relies on the size, fade and
                                // shake rows being enabled only for GIFs, as set when the dialog
                                // was opened.
                                if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                                    && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                                {
                                    (PenDoc[curLayerNumber]._SelectedAdorner as EasyDocuments.EasyAnnoScreenAniGIF).IsEnabledSizeAnimate = e.IsChecked;
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enGifFadeAni:
                            {
                                // Fade follows the same pattern as size: the checkbox state is
                                // copied onto the selected GIF.
                                if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                                    && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                                {
                                    (PenDoc[curLayerNumber]._SelectedAdorner as EasyDocuments.EasyAnnoScreenAniGIF).IsEnabledFadeAnimate = e.IsChecked;
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enGifShakeAni:
                            {
                                // Shake follows the same pattern, also limited to GIFs by the
                                // dialog's enabled rows.
                                if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                                    && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                                {
                                    (PenDoc[curLayerNumber]._SelectedAdorner as EasyDocuments.EasyAnnoScreenAniGIF).IsEnabledShakeAnimate = e.IsChecked;
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enGifCursorAni:
                            {
                                if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                                    && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                                {
                                    // This row is enabled for GIFs and stamps, so the check is
                                    // applied to whichever of the two is selected. Any other type
                                    // is left unchanged.
                                    if (PenDoc[curLayerNumber]._SelectedAdorner is EasyDocuments.EasyAnnoScreenAniGIF)
                                        (PenDoc[curLayerNumber]._SelectedAdorner as EasyDocuments.EasyAnnoScreenAniGIF).IsEnabledCursorAnimate = e.IsChecked;
                                    else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyDocuments.EasyAnnoStamp)
                                        (PenDoc[curLayerNumber]._SelectedAdorner as EasyDocuments.EasyAnnoStamp).IsEnabledCursorAnimate = e.IsChecked;
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enInkAttachMP3:  // Audiofile  attach
                            // Attaching audio is handed to fnAttachMP3ToCurAnnootation, which
                            // takes no argument and works from the current state.
                            fnAttachMP3ToCurAnnootation();
                            break;
                        case enAnnoPropertyCmd.enMagicEye:  // MagicEye
                            // Besides the flag, the tooltip is set to "Mag" when the option is on
                            // and to "Nor" when it is off. The delete case below reads a stamp's
                            // tooltip as a marker in the same way.
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                               && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                            {
                                (PenDoc[curLayerNumber]._SelectedAdorner as IEasyAnnotation).IsMagicEye = e.IsChecked;
    
    
                                if (e.IsChecked)
                                {
                                    ((FrameworkElement)PenDoc[curLayerNumber]._SelectedAdorner).ToolTip = "Mag";
                                }
                                else
                                {
                                    ((FrameworkElement)PenDoc[curLayerNumber]._SelectedAdorner).ToolTip = "Nor";
    
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enAnnotationActionLink:  // Annotation ActionLink
                            // Player mode can be turned on only when the GIF, video or Flash
                            // already has a link number of 1000 or more. Otherwise the flag is
                            // forced off on both the annotation and the dialog and a warning is
                            // shown, whatever was checked.
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                                && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                            {
                                // Each of the three types is checked separately because each has
                                // its own ActionLinkNumber and IsEnabledPlayerMode. Other selected
                                // types are left unchanged.
                                if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenAniGIF)
                                {
                                    EasyAnnoScreenAniGIF ean = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenAniGIF;
                                    if (ean.ActionLinkNumber < 1000)    // 없으면 대입하고 있으면 ..
                                    {
                                        ean.IsEnabledPlayerMode = false;
                                        _annoDialog.PlayerMode = false;
                                        MessageBox.Show("ActionLink 버튼을 화면에 생성하지 않는다면, PlayerMode 기능을 사용할 수 없습니다.");
                                    }
                                    else
                                    {
                                        Debug.WriteLine("[ActionLink가 이미 있다...]");
                                        ean.IsEnabledPlayerMode = e.IsChecked;
                                    }
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenVideo)
                                {
                                    EasyAnnoScreenVideo etn = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenVideo;
                                    if (etn.ActionLinkNumber < 1000)    // 없으면 대입하고 있으면 ..
                                    {
                                        etn.IsEnabledPlayerMode = false;
                                        _annoDialog.PlayerMode = false;
                                        MessageBox.Show("ActionLink 버튼을 화면에 생성하지 않는다면, PlayerMode 기능을 사용할 수 없습니다.");
                                        
                                    }
                                    else
                                    {
                                        Debug.WriteLine("[Video: ActionLink가 이미 있다...]");
                                        etn.IsEnabledPlayerMode = e.IsChecked;
                                    }
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenFlash)
                                {
                                    EasyAnnoScreenFlash ef = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenFlash;
                                    if (ef.ActionLinkNumber < 1000)    // 없으면 대입하고 있으면 ..
                                    {
                                        ef.IsEnabledPlayerMode = false;
                                        _annoDialog.PlayerMode = false;
                                        MessageBox.Show("ActionLink 버튼을 화면에 생성하지 않는다면, PlayerMode 기능을 사용할 수 없습니다.");
                                    }
                                    else
                                    {
                                        Debug.WriteLine("[Flash: ActionLink가 이미 있다...]");
                                        ef.IsEnabledPlayerMode = e.IsChecked;
                                    }
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enAnnotationAutoStart:  // 자동 실행
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true) && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                                (PenDoc[curLayerNumber]._SelectedAdorner as IEasyAnnotation).IsAutoStart = e.IsChecked;
                            break;
                        case enAnnoPropertyCmd.enAnnotationAutoRewind:  // 되감기
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true) && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                                (PenDoc[curLayerNumber]._SelectedAdorner as IEasyAnnotation).IsAutoRewind = e.IsChecked;
                            break;
                        case enAnnoPropertyCmd.enAnnotationToolpad:
                            // The toolpad dialog is modal: ShowDialog blocks until it closes, and
                            // its Result, PadName and StickerNumber are read afterwards.
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true) && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                            {
                                _toolPadDialog = new ToolpadDialog(true);
                                _toolPadDialog.Left = ezLeft(_toolPadDialog);
                                _toolPadDialog.Top = ezTop(_toolPadDialog);
                                _toolPadDialog.Topmost = true;
                                _toolPadDialog.ShowDialog();

                                if (_toolPadDialog.Result == true)
                                {
                                    InkPage dip = PenDoc[curLayerNumber].CurInkPage;
                                    string SEQ = _toolPadDialog.PadName;
                                    // The first character of PadName is dropped and the rest is
                                    // parsed, so a name such as "P7" gives 7. Remove throws on an
                                    // empty name, and Convert.ToInt32 throws if the rest is not a
                                    // whole number.
                                    SEQ = SEQ.Remove(0, 1);   // 숫자만 변환하기 위함 ~!!!
                                    int ton = Convert.ToInt32(SEQ);
                                    Debug.WriteLine("ActionLink Button Number is  : " + ton.ToString());  // ActionMacro 넘버는 BOARD SKIN A ~ Z 보드 버튼 번호를 의미하며,
                                    // Pad number 100 leads to creating an action-link button for a
                                    // GIF, video or Flash. Any other number is stored as the
                                    // annotation's ToolpadButton.
                                    if (ton == 100) // TouchDevice에서 부여하는 넘버 .. 이 값은 의미없다.
                                    {
                                        // The player-mode row is enabled at once, even if the
                                        // selected element is not one of the three types or
                                        // already has a link.
                                        _annoDialog.IsEnabled_PlayerMode = true;
                                        if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenAniGIF)
                                        {
                                            EasyAnnoScreenAniGIF ean = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenAniGIF;
                                            // A link number below 1000 means there is no link yet.
                                            // In that case a number from Get_ActionLinkNumber is
                                            // stored, a toolpad object with that number is created
                                            // on the current page, and the annotation is selected
                                            // again. An annotation that already has a link keeps
                                            // it, so choosing 100 twice creates no second button.
                                            if (ean.ActionLinkNumber < 1000)    // 없으면 대입하고 있으면 ..
                                            {
                                                ean.ActionLinkNumber = PenDoc[curLayerNumber].Get_ActionLinkNumber;
                                                PenDoc[curLayerNumber].Annot_CreateObject_Toolpad(ean.ActionLinkNumber, 0, null, PenDoc[curLayerNumber].CurInkPage);
                                                Debug.WriteLine("[Gif ActionLink 생성[" + ean.ActionLinkNumber.ToString() + "]가 만들어짐...]");

                                                PenDoc[curLayerNumber].Comback_To_SelectAdornerOfAnnotation(ean);
                                            }
                                            else
                                            {
                                                Debug.WriteLine("[ActionLink가 이미 있다...]");
                                            }
                                        }
                                        else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenVideo)
                                        {
                                            EasyAnnoScreenVideo eas = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenVideo;
                                            // The video branch matches the GIF branch, except that
                                            // the annotation is selected again before the debug
                                            // line rather than after it.
                                            if (eas.ActionLinkNumber < 1000)    // 없으면 대입하고 있으면 ..
                                            {
                                                eas.ActionLinkNumber = PenDoc[curLayerNumber].Get_ActionLinkNumber;
                                                PenDoc[curLayerNumber].Annot_CreateObject_Toolpad(eas.ActionLinkNumber, 0, null, PenDoc[curLayerNumber].CurInkPage);
                                                PenDoc[curLayerNumber].Comback_To_SelectAdornerOfAnnotation(eas);
                                                Debug.WriteLine("[Screen Video ActionLink " + eas.ActionLinkNumber.ToString() + "가 만들어짐...]");
                                            }
                                            else
                                            {
                                                Debug.WriteLine("[ActionLink가 이미 있다...]");
                                            }
                                        }
                                        else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenFlash)
                                        {
                                            EasyAnnoScreenFlash eas = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenFlash;
                                            // The Flash branch uses the same steps as the video
                                            // branch.
                                            if (eas.ActionLinkNumber < 1000)    // 없으면 대입하고 있으면 ..
                                            {
                                                eas.ActionLinkNumber = PenDoc[curLayerNumber].Get_ActionLinkNumber;
                                                PenDoc[curLayerNumber].Annot_CreateObject_Toolpad(eas.ActionLinkNumber, 0, null, PenDoc[curLayerNumber].CurInkPage);
                                                PenDoc[curLayerNumber].Comback_To_SelectAdornerOfAnnotation(eas);
                                                Debug.WriteLine("[Screen Flash ActionLink " + eas.ActionLinkNumber.ToString() + "가 만들어짐...]");
                                            }
                                            else
                                            {
                                                Debug.WriteLine("[ActionLink가 이미 있다...]");
                                            }
                                        }


                                    }
                                    else
                                    {
                                        // The button number and the sticker chosen in the toolpad
                                        // dialog are both stored on the annotation through
                                        // IEasyAnnotation.
                                        var ean = PenDoc[curLayerNumber]._SelectedAdorner as IEasyAnnotation;
                                        ean.ToolpadButton = ton;

                                        ean.StickerNumber = _toolPadDialog.StickerNumber;
                                    }
                                }
                                // The dialog reference is released whether or not the toolpad
                                // dialog returned a result.
                                _toolPadDialog = null;
                            }
                            break;
                        case enAnnoPropertyCmd.enAnnotationOrderTOP:
                            // The four order commands pass the current page to the layer's
                            // reordering calls; they do not check the selection flag themselves.
                            PenDoc[curLayerNumber].Annot_Layer_TopPosition(PenDoc[curLayerNumber].CurInkPage);
                            break;
                        case enAnnoPropertyCmd.enAnnotationOrderFWD:
                            PenDoc[curLayerNumber].Annot_Layer_MoveForeward(PenDoc[curLayerNumber].CurInkPage);
                            break;
                        case enAnnoPropertyCmd.enAnnotationOrderBWD:
                            PenDoc[curLayerNumber].Annot_Layer_MoveBackward(PenDoc[curLayerNumber].CurInkPage);
                            break;
                        case enAnnoPropertyCmd.enAnnotationOrderBOT:
                            PenDoc[curLayerNumber].Annot_Layer_BottomPosition(PenDoc[curLayerNumber].CurInkPage);
                            break;
                        case enAnnoPropertyCmd.enAnnotationStickerPreview:
                            // This only shows a localized message; nothing on the annotation
                            // changes.
                            MessageBox.Show(Localization.LocalStrs.Str("strCheckSticker")); // 개체의 커서 모양을 확인하세요.
                            break;
                        case enAnnoPropertyCmd.enShapeGrow: // 도형의 Glow기능
                            // Rotation is reset to 0 together with the dialog's angle text. A
                            // shape path also loses its glow and shadow and is redrawn by
                            // Invalidate; other elements only lose their rotation.
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true) && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                            {
                                if (oAsFE.RenderTransform is RotateTransform)
                                { // Rotate 값을 초기화
                                    (oAsFE.RenderTransform as RotateTransform).Angle = 0;
                                    _annoDialog.RotateAngleS = "0";
                                }
                            
                                if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoShapePath)
                                {
                                    (PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoShapePath).XPath.SetGlowThickness(0);
                                    (PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoShapePath).XPath.SetShadowMode(EasyDocuments.HandiShadowMode.hdShadowNone);

                                    (PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoShapePath).XPath.Invalidate();
                                }
                            }
                            break;
                        case enAnnoPropertyCmd.enTextBox:   // TextBox를 선택하였을 경우
                            // The text toolbar is placed at the annotation's left edge in window
                            // coordinates. When the annotation's top is more than 100 px down, the
                            // toolbar goes above it with a 5 px gap; otherwise it goes 30 px below
                            // the top. For example, a top of 300 and a toolbar 40 high place the
                            // toolbar at 255.
                            double textX = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.LeftProperty);
                            double textY = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.TopProperty);
                            var tp = PenDoc[curLayerNumber].CurInkPage.TranslatePoint(new Point(textX, textY), this);
                            if (tp.Y > 100)
                                textY = tp.Y - RTB_toolbar.Height - 5;
                            else
                                textY = tp.Y + 30;
                            RTB_toolbar.SetValue(Canvas.LeftProperty, tp.X);
                            RTB_toolbar.SetValue(Canvas.TopProperty, textY);
                                
                            fill_RTB_Toolbar_FontFamily();
                            RTB_toolbar.Visibility = Visibility.Visible;
                            // The property dialog is only hidden, not closed. The selection
                            // adorner is cleared and the layer is switched to its DRAG command.
                            _annoDialog.Visibility = Visibility.Collapsed;
                            PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
                            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.DRAG); // DRAG
                            // currentRTB must be read before Annotation is set to null two lines
                            // below. A non-text annotation gives null here.
                            currentRTB = _annoDialog.Annotation as EasyAnnoRichTextBox;
                            _annoPropertyDialogShowed = false;
                            _annoDialog.Annotation = null;
                            break;
                        case enAnnoPropertyCmd.enAnnotationDelete:  // annotation del fromTab & annotation
                            // Type-specific cleanup runs before key_Delete removes the selection.
                            // The flag reset and toolbar hiding after this block run even when
                            // nothing was selected.
                            if ((PenDoc[curLayerNumber]._flagSelectedAdorner == true) && (PenDoc[curLayerNumber]._SelectedAdorner != null))
                            {
                                if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoInkMedia)
                                {
                                    // Deleting ink media goes through the same handler as its
                                    // close button.
                                    inkCloseBtn_Click(this, new RoutedEventArgs());
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoU3D)
                                {
                                    var oA3d = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoU3D;
                                    // The 3D control and its host annotation are disposed only
                                    // when a child control exists.
                                    if (oA3d.Child != null)
                                    {
                                        (oA3d.Child as Handi3DAnnotCtrl).Dispose();
                                        oA3d.Dispose();
                                    }
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoStamp)
                                {
                                    var oAStmp = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoStamp;
                                    // A stamp whose tooltip is "Pad" also clears the whole screen
                                    // and the undo history. Other stamps need nothing extra.
                                    if (oAStmp.ToolTip as String == "Pad") // PadMode !!!
                                    {
                                        PenDoc[curLayerNumber].Clear_Screen();
                                        PenDoc[curLayerNumber].Clear_UndoRedoStack();
                                    }
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenAniGIF)
                                {
                                    EasyAnnoScreenAniGIF en = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenAniGIF;
                                    // A GIF with a link number of 1000 or more removes its linked
                                    // toolpad button before it is disposed.
                                    if (en.ActionLinkNumber >= 1000)
                                    {
                                        PenDoc[curLayerNumber].Delete_AnnoActionToolpad(en.ActionLinkNumber);
                                    }
                                    en.Dispose();
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenVideo)
                                {
                                    EasyAnnoScreenVideo en = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenVideo;
                                    // Videos follow the same rule as GIFs: the linked button is
                                    // removed first, then the annotation is disposed.
                                    if (en.ActionLinkNumber >= 1000)
                                    {
                                        PenDoc[curLayerNumber].Delete_AnnoActionToolpad(en.ActionLinkNumber);
                                    }
                                    en.Dispose();
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoScreenFlash)
                                {
                                    EasyAnnoScreenFlash en = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoScreenFlash;
                                    // A Flash annotation removes its linked toolpad button in the
                                    // same way.
                                    if (en.ActionLinkNumber >= 1000)
                                    {
                                        PenDoc[curLayerNumber].Delete_AnnoActionToolpad(en.ActionLinkNumber);
                                    }
                                }
                                else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoToolpad)
                                {
                                    EasyAnnoToolpad en = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoToolpad;
                                    // A toolpad button numbered 1000 or more removes that link
                                    // from the annotation holding it, the reverse of the GIF,
                                    // video and Flash cases above.
                                    if (en.ToolpadButton >= 1000)
                                    {
                                        PenDoc[curLayerNumber].Delete_AnnoActionLinkFromAnnotation(en.ToolpadButton);
                                    }
                                }
                                PenDoc[curLayerNumber].key_Delete();
                            }
                            _annoPropertyDialogShowed = false;
                            RTB_toolbar.Visibility = Visibility.Collapsed; // 추가
                            break;
                        case enAnnoPropertyCmd.enAnnotationShadow:
                            textX = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.LeftProperty);
                            textY = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.TopProperty);
                            tp = PenDoc[curLayerNumber].CurInkPage.TranslatePoint(new Point(textX, textY), this);
                            textY = tp.Y + (PenDoc[curLayerNumber]._SelectedAdorner as FrameworkElement).Height;

                            // The shadow, template and glow dialogs are centered by ezCenter and
                            // hide the property dialog. Their event handler is attached before
                            // ShowDialog, which blocks until they close, so choices made in them
                            // arrive during that call.
                            var shadowdlg = new ShapeShadowDialog();
                            shadowdlg.Left = ezCenter(shadowdlg);
                            shadowdlg.Top = ezTop(shadowdlg);
                            _annoDialog.Visibility = Visibility.Collapsed;
                            // Shadow choices are handled by _shadowDialog_ShapeShadowEvent while
                            // the dialog is open.
                            shadowdlg.ShapeShadowEvent += _shadowDialog_ShapeShadowEvent;
                            shadowdlg.ShowDialog();
                            break;
                        case enAnnoPropertyCmd.enTemplate:  // 활번호 특정선택
                            textX = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.LeftProperty);
                            textY = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.TopProperty);
                            tp = PenDoc[curLayerNumber].CurInkPage.TranslatePoint(new Point(textX, textY), this);
                            textY = tp.Y + (PenDoc[curLayerNumber]._SelectedAdorner as FrameworkElement).Height;

                            var templatedlg = new ShapeTemplateDialog();
                            templatedlg.Left = ezCenter(templatedlg);
                            templatedlg.Top = ezTop(templatedlg);
                            _annoDialog.Visibility = Visibility.Collapsed;
                            // Template choices are handled by _templateDialog_ShapeTemplateEvent
                            // in the same way.
                            templatedlg.ShapeTemplateEvent += _templateDialog_ShapeTemplateEvent;
                            templatedlg.ShowDialog();
                            break;
                        case enAnnoPropertyCmd.enShapeGlow:
                            textX = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.LeftProperty);
                            textY = (double)PenDoc[curLayerNumber]._SelectedAdorner.GetValue(InkCanvas.TopProperty);
                            tp = PenDoc[curLayerNumber].CurInkPage.TranslatePoint(new Point(textX, textY), this);
                            textY = tp.Y + (PenDoc[curLayerNumber]._SelectedAdorner as FrameworkElement).Height;

                            var growdlg = new ShapeGrowDialog();
                            growdlg.Left = ezCenter(growdlg);
                            growdlg.Top = ezTop(growdlg);
                            _annoDialog.Visibility = Visibility.Collapsed;
                            // Glow choices go to _growDialog_ShapeGrowEvent below, which acts on
                            // the still-selected shape path.
                            growdlg.ShapeGrowEvent += _growDialog_ShapeGrowEvent;
                            growdlg.ShowDialog();
                            break;
                        case enAnnoPropertyCmd.enPropertyDialogClosed:  // close Dialog
                            Debug.WriteLine("Anno Property Dialog Closed ...");
                            _annoPropertyDialogShowed = false;
                            RTB_toolbar.Visibility = Visibility.Collapsed; // 추가
                            break;
                        case enAnnoPropertyCmd.enAnnotationU3DSave:  // save 3d
                            Debug.WriteLine("Anno Property AnnoU3D View Saved ...");
                            // The save uses NoteDoc's selection rather than the current layer's
                            // PenDoc selection.
                            if (NoteDoc._flagSelectedAdorner)
                            {
                                var annoU3D = NoteDoc._SelectedAdorner as EasyAnnoU3D;
                                var u3dCtrl = annoU3D.Child as Handi3DAnnotCtrl;
                                // A confirmation appears only when the 3D control exists and
                                // SaveScene reports success. A failed save shows no message.
                                if (u3dCtrl != null)
                                {
                                    if (u3dCtrl.SaveScene())
                                    {
                                        // The message dialog is modeless, with red text on
                                        // DarkCyan, and is placed by ezCenter and ezTop.
                                        var edlg = new EasyMessageDialog(Localization.LocalStrs.Str("strEnd3DPropertyAttr"), Colors.DarkCyan, 1)
                                        {
                                            TextColor = Colors.Red
                                        };
                                        edlg.Left = ezCenter(edlg);
                                        edlg.Top = ezTop(edlg);
                                        edlg.Show();
                                    }
                                }
                            }
                            break;
                    }
                }
            }

        }//end of _annoDialog_AnnoPropertyEvent

        /// <summary>
        /// Applies one glow choice to the selected shape path. COMMAND picks a thickness by which
        /// group of six it falls in and a color by its position within that group.
        /// </summary>
        private void _growDialog_ShapeGrowEvent(ShapeGrowEventArgs e)
        {
            Debug.Write("<Grow : "+ e.COMMAND.ToString()+">");
            // The cast requires the current layer's selection to be an EasyAnnoShapePath while the
            // glow dialog is open.
            var eash = (EasyAnnoShapePath)PenDoc[curLayerNumber]._SelectedAdorner;
            // Integer division gives the thickness step and the remainder gives the color. COMMAND
            // 8 gives (8/6 + 1) * 4 = 8 with color shapegrow[2], while COMMAND 0 to 5 all give
            // thickness 4.
            eash.XPath.SetGlowThickness((float)((e.COMMAND / 6 + 1) * 4));
            eash.XPath.SetGlowColor(shapegrow[e.COMMAND % 6]);
            // Invalidate redraws the path so the new glow shows at once.
            eash.XPath.Invalidate();
        }
    } // end of MainWindow Class
} // end of namespace
