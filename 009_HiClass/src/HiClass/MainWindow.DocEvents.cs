using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

using DradaTro.Interactive.Action;
using EasyDocuments;
using HiClass3DSDK;

namespace HiClass
{
    public partial class MainWindow
    {
        #region << Events of the note document >>
        /// <summary>
        /// The page whose 3D annotations are running; they stop when another page is shown.
        /// </summary>
        private InkPage _u3dActivePage;

        /// <summary>
        /// InkDocuEvent of the note (and of the HiPaper document). For annotation commands the
        /// sender is the annotation. What every pen layer does alike is left to
        /// pendoc_InkDocuEvent.
        /// </summary>
        private void NoteDoc_InkDocuEvent(object sender, InkDocumentEventArgs e)
        {
            switch (e.Command)
            {
                case enAttrCommand._P_ChangeDoc:
                    // Only the document on show follows its page.
                    if (sender != NoteDoc) break;
                    // The teacher's page goes to the group panel's first slot while the panel is
                    // shown, as pendoc_InkDocuEvent does for the other layers, and to the board
                    // when layer 0 is the one on it. The page labels and the pens follow.
                    if (TPenPanel.Visibility == Visibility.Visible)
                    {
                        _groupStudyPanel.Attach_InkPage(0, NoteDoc.CurInkPage, _configDlg.CNF_PenColor(0));
                        update_PageToolbarAndSmartPenInfo();
                    }
                    else if (curLayerNumber == 0)
                        Refresh_InkPageOfNoteCanvas();

                    if (_u3dActivePage != null && _u3dActivePage != NoteDoc.CurInkPage) deactive_U3DsInPage(_u3dActivePage);
                    _u3dActivePage = NoteDoc.CurInkPage;
                    tryActivate_U3DsInPage(_u3dActivePage);
                    break;

                case enAttrCommand._P_AnnotCreated:
                    if (sender is EasyAnnoU3D u3d) create_U3DViewer(u3d, e);
                    else if (sender is EasyAnnoWidgetButton button) create_WidgetButtonActionViewer(button, e);
                    else if (sender is EasyAnnoWidgetCheck check) create_WidgetCheckActionViewer(check, e);
                    else if (sender is EasyAnnoWidgetRadioButton radio) create_WidgetRadioActionViewer(radio, e);
                    else if (sender is EasyAnnoWidgetListbox list) create_WidgetListboxActionViewer(list, e);
                    else if (sender is EasyAnnoWidgetCombobox combo) create_WidgetComboboxActionViewer(combo, e);
                    else if (sender is EasyAnnoWidgetTextbox text) create_WidgetTextboxActionViewer(text, e);
                    else if (sender is EasyAnnoWidgetSignature sign) create_WidgetSignatureViewer(sign, e);
                    // Ink media, made or pressed by hand, opens its toolbar.
                    else if (sender is EasyAnnoInkMedia media) { inkMedia = media; inkToolbar_On(); }
                    break;

                case enAttrCommand._P_LinkGoto:
                    if (sender is EasyAnnoLinkGoto3D) LinkGoto3D_Action(sender, e);
                    else if (sender is EasyAnnoPagepad) LinkGoto_Action(sender, e);
                    break;

                case enAttrCommand._P_Toolpad:
                    PaperToolpad_Dispatcher((sender as EasyAnnoToolpad).ToolpadButton, e.PenID, sender);
                    break;

                case enAttrCommand._P_ContextMenu:
                    // A right click on the selected annotation opens its property dialog; any other
                    // right click is what every layer does with it.
                    if (sender is IEasyAnnotation && sender == PenDoc[curLayerNumber]._SelectedAdorner && (_annoDialog == null || !_annoDialog.IsVisible))
                        show_AnnoPropertyDialog((FrameworkElement)sender);
                    else
                        pendoc_InkDocuEvent(sender, e);
                    break;

                default:
                    pendoc_InkDocuEvent(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Sticker codes of the 11 ink-tool stickers printed at the page edge, in the order of
        /// cvInkToolSticker's children: pen, marker, eraser, hand, selector, then black, red, blue,
        /// yellow, green and white ink (the codes PaperTablet_Launcher takes).
        /// </summary>
        private static readonly int[] _inkToolStickerCodes = { 808, 807, 805, 806, 811, 826, 821, 822, 823, 824, 825 };

        /// <summary>
        /// A pen touched the ink-tool strip of a printed page: the sticker under the point picks
        /// its tool for that pen.
        /// </summary>
        private void hardSticker_EventProcedure(InkDocumentEventArgs e)
        {
            // Printed landscape, the strip runs along the top edge and each sticker's top becomes
            // its left, as CreateFixedDocumentToPrint prints it.
            bool landscape = PenDoc[curLayerNumber].PaperDirection == enPaperDirection.PaperDirectionLandScape;
            for (int i = 0; i < _inkToolStickerCodes.Length && i < cvInkToolSticker.Children.Count; i++)
            {
                FrameworkElement sticker = cvInkToolSticker.Children[i] as FrameworkElement;
                Rect area = landscape
                    ? new Rect(InkCanvas.GetTop(sticker), 19.488, sticker.Width, sticker.Height)
                    : new Rect(InkCanvas.GetLeft(sticker), InkCanvas.GetTop(sticker), sticker.Width, sticker.Height);
                if (area.Contains(e.MPT))
                {
                    Debug.WriteLine("[HardSticker<" + i.ToString() + "> Pen[" + e.PenID.ToString() + "]]");
                    PaperTablet_Launcher(_inkToolStickerCodes[i], e.PenID);
                    return;
                }
            }
        }
        #endregion

        #region << PDF actions >>
        private void ExecuteAction(CActionWrap action, InkDocumentEventArgs iea)
        {
            ExecuteAction(action, iea, false);
        }

        /// <summary>
        /// Runs an action and then the actions chained after it. The link handlers run the chained
        /// actions themselves and pass true.
        /// </summary>
        private void ExecuteAction(CActionWrap action, InkDocumentEventArgs iea, bool isLinkAction)
        {
            if (action == null) return;
            Debug.WriteLine("[ExecuteAction<" + action.ToString() + "> Pen[" + iea.PenID.ToString() + "]]");
            ExecuteAction(action);
            if (isLinkAction) return;

            for (int i = 0; i < action.GetNextActionCount(); i++)
            {
                using (CActionWrap next = action.GetNextAction(i))
                {
                    if (next != null) ExecuteAction(next, iea, false);
                }
            }
        }

        /// <summary>
        /// One action by its kind: a script runs in the document's JavaScript, page actions turn
        /// the current layer's pages, a web link opens in the browser and a 3D view action starts
        /// the page's 3D annotations. Other kinds are left alone.
        /// </summary>
        private void ExecuteAction(CActionWrap action)
        {
            if (action is CJavaScriptActionWrap script)
            {
                string js = script.GetJavaScript();
                if (!string.IsNullOrEmpty(js)) NoteDoc.CurrentPDF.ExecuteJS(js);
            }
            else if (action is CNamedActionWrap named)
            {
                switch (named.GetNamedAction())
                {
                    case ETNamedActionWrap.ET_NAMEDACTION_NEXTPAGE: Keyboard_NextPage(); break;
                    case ETNamedActionWrap.ET_NAMEDACTION_PREVPAGE: Keyboard_PrevPage(); break;
                    case ETNamedActionWrap.ET_NAMEDACTION_FIRSTPAGE: Keyboard_FirstPage(); break;
                    case ETNamedActionWrap.ET_NAMEDACTION_LASTPAGE: Keyboard_LastPage(); break;
                    case ETNamedActionWrap.ET_NAMEDACTION_PRINT: Print_Page(PenDoc[curLayerNumber].CurPageNumber); break;
                    case ETNamedActionWrap.ET_NAMEDACTION_MODELTREE: g_gridTreeView.Visibility = Visibility.Visible; break;
                }
            }
            else if (action is CGotoActionWrap gotoAction)
            {
                int page = gotoAction.GetDestPageIndex();
                if (page >= 0 && page < PenDoc[curLayerNumber].TotalPages) PenDoc[curLayerNumber].GotoPage(page, false);
            }
            else if (action is CURIActionWrap uri)
            {
                string link = uri.GetURI();
                if (!string.IsNullOrEmpty(link)) Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
            }
            else if (action is CGoto3DActionWrap)
            {
                foreach (UIElement child in PenDoc[curLayerNumber].CurInkPage.Children)
                {
                    ((child as EasyAnnoU3D)?.Child as Handi3DAnnotCtrl)?.TryActivate();
                }
            }
        }
        #endregion
    }
}
