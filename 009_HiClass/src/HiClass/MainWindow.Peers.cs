using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using EasyDocuments;

namespace HiClass
{
    public partial class MainWindow
    {
        #region << Class server: HiClass tokens to the other screens of the class >>
        /// <summary>
        /// Tokens for the other screens of the class (collaborating classes, the virtual class and
        /// the students' tablets) go out as Binary TabPacketTokens named after the class talk room,
        /// over TCP to the configured collabo (CC) or virtual-class (VC) server, which hands them
        /// on to the other members of the room. Nothing is sent unless one of the ink chats is on.
        /// A worker thread does the sending, so a slow or missing server never holds up the pen.
        /// </summary>
        private BlockingCollection<byte[]> _peerTokenQueue;
        private Thread _peerTokenSender;

        private void xmit_Token(byte[] token)
        {
            if (!IsCCInkChatEnabled && !IsVCInkChatEnabled) return;

            if (_peerTokenQueue == null)
            {
                string host = IsVCInkChatEnabled ? _configDlg.CNF_vcServerIP : _configDlg.CNF_ccServerIP;
                string port = IsVCInkChatEnabled ? _configDlg.CNF_vcServerPort : _configDlg.CNF_ccServerPort;
                string room = _configDlg.CNF_ClassTalkName;
                _peerTokenQueue = new BlockingCollection<byte[]>();
                _peerTokenSender = new Thread(() => _thread_PeerTokenSender(host, port, room));
                _peerTokenSender.IsBackground = true;
                _peerTokenSender.Start();
            }
            _peerTokenQueue.Add(token);
        }

        /// <summary>
        /// Connects on the first token and again after a failure; a token that cannot be written
        /// is dropped, as the chat is live and a late stroke is of no use.
        /// </summary>
        private void _thread_PeerTokenSender(string host, string port, string room)
        {
            TcpClient client = null;
            foreach (byte[] token in _peerTokenQueue.GetConsumingEnumerable())
            {
                TabPacketToken packet = new TabPacketToken(enTabPacketType.Binary);
                packet.pktName = room;
                packet.pktBinary = token;
                byte[] buffer = packet.pktEncoding();
                try
                {
                    if (client == null)
                    {
                        client = new TcpClient();
                        client.Connect(host, int.Parse(port));
                    }
                    client.GetStream().Write(buffer, 0, buffer.Length);
                }
                catch (Exception e)
                {
                    Debug.WriteLine("xmit_Token(" + ((enTokenCMD)token[0]).ToString() + ") -> " + host + ":" + port + " " + e.Message);
                    client?.Close();
                    client = null;
                }
            }
        }

        private static byte[] encode_Jpeg(BitmapSource bitmap)
        {
            JpegBitmapEncoder jpgEncoder = new JpegBitmapEncoder();
            jpgEncoder.QualityLevel = 40;
            jpgEncoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (MemoryStream ms = new MemoryStream())
            {
                jpgEncoder.Save(ms);
                return ms.ToArray();
            }
        }
        #endregion

        #region << Ink chat senders >>
        private void NoteDoc_InkChatSender(InkPageEventArgs e)
        {
            switch (e._TYPE)
            {
                case en_InkPageEvent.pdPenDown: xmit_Token(encode_1Point(enTokenCMD.Ink_SDn, 0, e.PenID, e.SPT)); break;
                case en_InkPageEvent.pdPenMove: xmit_Token(encode_1Point(enTokenCMD.Ink_SM, 0, e.PenID, e.SPT)); break;
                case en_InkPageEvent.pdPenUp: xmit_Token(encode_1Point(enTokenCMD.Ink_SUp, 0, e.PenID, e.SPT)); break;
                case en_InkPageEvent.pdEraseStart: xmit_Token(encode_1Point(enTokenCMD.Ink_MouseDown, 0, e.PenID, new StylusPoint(e.MPT.X, e.MPT.Y))); break;
                case en_InkPageEvent.pdErasing: xmit_Token(encode_1Point(enTokenCMD.Ink_MouseMove, 0, e.PenID, new StylusPoint(e.MPT.X, e.MPT.Y))); break;
                case en_InkPageEvent.pdErasingDone: xmit_Token(encode_1Point(enTokenCMD.Ink_MouseUp, 0, e.PenID, new StylusPoint(e.MPT.X, e.MPT.Y))); break;
                case en_InkPageEvent.pdBTN_Clear: xmit_Token(encode_Command(enTokenCMD.Ink_Clear, 0, e.PenID)); break;
                case en_InkPageEvent.pdPenTypeChanged: xmit_Token(encode_1Byte(enTokenCMD.Ink_Mode, 0, e.PenID, (byte)e.PenMode)); break;
                case en_InkPageEvent.pdInkColorChanged: xmit_Token(encode_3Byte(enTokenCMD.Ink_Color, 0, e.PenID, e.inkColor.R, e.inkColor.G, e.inkColor.B)); break;
                case en_InkPageEvent.pdInkTipChanged: xmit_Token(encode_2Double(enTokenCMD.ink_Tip, 0, e.PenID, e.inkWidth, e.inkHeight)); break;
                case en_InkPageEvent.pdStrokeErase:
                    // A removed stroke is named by its first and last points, as receivers find it
                    // with vClassMemberInfo.EraseStroke.
                    foreach (Stroke removed in e._REMOVED)
                        xmit_Token(encode_2Point(enTokenCMD.Ink_Erase1, 0, e.PenID, removed.StylusPoints[0], removed.StylusPoints[removed.StylusPoints.Count - 1]));
                    break;
            }
        }

        /// <summary>
        /// Smart-pen strokes on paper and on the board; the pen number goes as the pen id. A board
        /// stroke is only reported at its end.
        /// </summary>
        private void DigitalPen_InkChatSender(PenEventArgs pd)
        {
            enTokenCMD cmd;
            switch (pd.DPenCMD)
            {
                case enPenCommand.PenDown: cmd = enTokenCMD.Ink_SDn; break;
                case enPenCommand.PenMove: cmd = enTokenCMD.Ink_SM; break;
                case enPenCommand.PenUp:
                case enPenCommand.BoardUp: cmd = enTokenCMD.Ink_SUp; break;
                default: return;
            }
            xmit_Token(encode_1Point(cmd, 0, pd.Device, new StylusPoint(pd.X, pd.Y, pd.Pressure)));
        }
        #endregion

        #region << Page and view commands >>
        /// <summary>
        /// Sends a page as its background image and its strokes (ISF), both numbered with the
        /// page.
        /// </summary>
        private void xmitCmd_InkPage(int groupid, InkPage ip)
        {
            BitmapSource background = (ip.Background as ImageBrush)?.ImageSource as BitmapSource;
            if (background != null)
                xmit_Token(encode_Binary(enTokenCMD.cont_PageJpeg, groupid, 0, ip.PageNo, encode_Jpeg(background)));

            using (MemoryStream isf = new MemoryStream())
            {
                ip.Strokes.Save(isf);
                xmit_Token(encode_Binary(enTokenCMD.Ink_PageStroke, groupid, 0, ip.PageNo, isf.ToArray()));
            }
        }

        /// <summary>
        /// Asks the tablet of a pen group for its current page with its inks.
        /// </summary>
        private void xmitCmd_PageGetArtifactsWithInks(int layerNumber)
        {
            xmit_Token(encode_Command(enTokenCMD.page_GetArtifactWithInks, 0, layerNumber));
        }

        /// <summary>
        /// The pad's position goes as the first point and the sender's ToolPad size as the second,
        /// which TEpadBtn_MoveLocattion scales by on the receiving side.
        /// </summary>
        private void xmitCmd_TEPadMove(double xx, double yy, double width, double height)
        {
            xmit_Token(encode_2Point(enTokenCMD.ctl_TPadMove, 0, 0, new StylusPoint(xx, yy), new StylusPoint(width, height)));
        }

        private void xmitCmd_TouchScroll(ScrollEventType scrollType, double newValue)
        {
            xmit_Token(encode_2Double(enTokenCMD.Page_TouchScroll, 0, 0, (double)scrollType, newValue));
        }

        /// <summary>
        /// The view as a whole: the viewbox's left and top as the first point, the zoom and the
        /// page number as the second.
        /// </summary>
        private void xmit_SyncPageScrollAndZoom()
        {
            StylusPoint scroll = new StylusPoint(Canvas.GetLeft(noteViewbox), Canvas.GetTop(noteViewbox));
            StylusPoint zoomAndPage = new StylusPoint(_zoomValue, PenDoc[curLayerNumber].CurPageNumber);
            xmit_Token(encode_2Point(enTokenCMD.Page_Sync, 0, curLayerNumber, scroll, zoomAndPage));
        }

        /// <summary>
        /// Tells the group's tablet the page of its layer: DOUBLE1 is the page, DOUBLE2 the page
        /// count.
        /// </summary>
        private void modum_xmitPage(int layer)
        {
            xmit_Token(encode_2Double(enTokenCMD.Page_Goto, 0, layer, PenDoc[layer].CurPageNumber, PenDoc[layer].TotalPages));
        }
        #endregion

        #region << Group study (modum) pages >>
        /// <summary>
        /// Moves one pen group's layer to a page. The layer's InkDocuEvent (_P_ChangeDoc) puts the
        /// new page in the group panel or on the board (NoteDoc_InkDocuEvent for layer 0,
        /// pendoc_InkDocuEvent for the others), and the pens follow their pages.
        /// </summary>
        private void modum_MoveLayerToPage(int layer, int pageIndex)
        {
            PenDoc[layer].GotoPage(pageIndex, false);
            if (dPen != null) adjust_PenToWhichInkPage();
            modum_xmitPage(layer);
        }

        /// <summary>
        /// A page sticker: page stickers are numbered from 1. While teaching every pen writes on the
        /// teacher's pages, so the sticker turns layer 0; in group study it turns the pen's own
        /// layer.
        /// </summary>
        private void modum_GotoPage(int penNo, int stickerNo)
        {
            int layer = (TeachingMode == enTeachingMode.Studying) ? penNo : 0;
            modum_MoveLayerToPage(layer, stickerNo - 1);
        }

        private void modum_PrevPage(int layer)
        {
            if (PenDoc[layer].CurPageNumber <= 0) { SystemSounds.Beep.Play(); return; }
            modum_MoveLayerToPage(layer, PenDoc[layer].CurPageNumber - 1);
            if (layer == 0 && _groupStudyPanel.IsEnabledMovePageWithMaster) modum_SyncGotoPage();
        }

        private void modum_NextPage(int layer)
        {
            if (PenDoc[layer].CurPageNumber >= PenDoc[layer].TotalPages - 1) { SystemSounds.Beep.Play(); return; }
            modum_MoveLayerToPage(layer, PenDoc[layer].CurPageNumber + 1);
            if (layer == 0 && _groupStudyPanel.IsEnabledMovePageWithMaster) modum_SyncGotoPage();
        }

        /// <summary>
        /// Brings every group's layer to the teacher's (layer 0) page.
        /// </summary>
        private void modum_SyncGotoPage()
        {
            int page = PenDoc[0].CurPageNumber;
            for (int i = 1; i < MaxStudentNumber; i++)
            {
                if (PenDoc[i].CurPageNumber != page) PenDoc[i].GotoPage(page, false);
                modum_xmitPage(i);
            }
            if (curLayerNumber != 0) Refresh_InkPageOfNoteCanvas();
            if (dPen != null) adjust_PenToWhichInkPage();
            _groupStudyPanel.PageTextBlock = (page + 1).ToString() + "/" + PenDoc[0].TotalPages.ToString();
        }

        /// <summary>
        /// Shows each group's current page again in the group panel, without moving any, with
        /// its annotations redrawn.
        /// </summary>
        private void modum_RefreshPage()
        {
            for (int i = 0; i < MaxStudentNumber; i++)
            {
                PenDoc[i].update_BitmapSourceWithAnnotsForGroupStudy(PenDoc[i].CurPageNumber, true);
                if (i != 0 && i != curLayerNumber)
                    _groupStudyPanel.Attach_InkPage(i, PenDoc[i].CurInkPage, _configDlg.CNF_PenColor(i));
            }
            if (dPen != null) adjust_PenToWhichInkPage();
        }
        #endregion

        #region << Pages the class members' strokes are drawn on >>
        /// <summary>
        /// The members received from the class server replay their strokes on curPage
        /// (vClassMemberInfo); these point them at the page each should draw on. A null page
        /// unlinks.
        /// </summary>
        private void _rabbitMQ_Link_vClassPage(int memberNo, InkPage ip)
        {
            if (vClassStudentList != null && memberNo < vClassStudentList.Count)
                vClassStudentList[memberNo].curPage = ip;
        }

        private void _rabbitMQ_Link_vClassPage(InkPage ip)
        {
            if (vClassInfo != null) vClassInfo.curPage = ip;
            if (vClassStudentList == null) return;
            foreach (vClassMemberInfo member in vClassStudentList)
                member.curPage = ip;
        }

        private void _rabbitMQ_Link_CurCollaboPage(InkPage ip)
        {
            if (rClassCollaboList == null) return;
            foreach (vClassMemberInfo member in rClassCollaboList)
                member.curPage = ip;
        }
        #endregion

        #region << Push to share >>
        /// <summary>
        /// Shares the HiClass screen as it is now.
        /// </summary>
        private void btnPushToShare_Click(object sender, RoutedEventArgs e)
        {
            using (MemoryStream screen = HiClassScreen_Capture())
            {
                if (screen != null) push_ToShare(screen.ToArray());
            }
        }

        /// <summary>
        /// Shares the current page with its inks.
        /// </summary>
        private void TEPAD_cmPushToShare_Click(object sender, RoutedEventArgs e)
        {
            push_ToShare(encode_Jpeg(NoteDoc.CurInkPage.JPEG_CaptureInkPageAsImage()));
        }

        /// <summary>
        /// Keeps the shared image in the class talk folder and sends it to the class.
        /// </summary>
        private void push_ToShare(byte[] jpeg)
        {
            string path = PenDoc[0].DocumentClassTalkFolder + get_AutoFileNameForPushToShare() + ".jpg";
            File.WriteAllBytes(path, jpeg);
            xmit_Token(encode_Binary(enTokenCMD.cont_PushCurrentScreen, 0, 0, NoteDoc.CurPageNumber, jpeg));
            DisappearMessageBox(Localization.LocalStrs.Str("strScrPush"));
        }
        #endregion
    }
}
