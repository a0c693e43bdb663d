/*
 * Drives the note board's touch view and its group-study layers. Touch on noteMasterCanvas moves
 * through Starting, Delta and Completed, which share _lockTouchObject, _GoingOnTwotouch,
 * _pageMoveTime and _zoomValue: Starting claims the gesture, Delta drags or pinches, and Completed
 * decides on edge parking or a flick page turn, then releases the lock. Zoom_NoteViewBox sizes
 * noteViewbox, Align_NoteViewBox places it, and SetTopOfCurrentInkPage_ToEngine reports the
 * visible top to the current layer. For group study, PenDoc holds NoteDoc as layer 0 plus one
 * InkDocument per further student. Start and stop handlers swap the ink page between the board and
 * the panel, and two dispatchers route document and panel events by layer number.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Diagnostics;



using EasyUIControl;

using EasyDocuments;
using HiClass3DSDK;

namespace HiClass
{
    // Pen Input From PenMouse
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts a touch gesture: its start time for the flick test of ManipulationCompleted, and
        /// the page as its touch object unless a gesture still holds one. The fingers are measured
        /// on noteMasterCanvas, which does not move with the page.
        /// </summary>
        private void noteMasterCanvas_ManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            e.ManipulationContainer = noteMasterCanvas;
            // Stored in 100 ns ticks; ManipulationCompleted divides the elapsed ticks by 10000 to
            // get milliseconds for the flick test.
            _pageMoveTime = DateTime.Now.Ticks;
            // Every exit of ManipulationCompleted clears the lock, so a gesture that starts while
            // another is still running keeps the earlier touch object.
            if (!_lockTouchObject)
            {
                _touchObjectIs = enTouchObject.Page;
                _lockTouchObject = true;
            }
        }

        /// <summary>
        /// One finger drags the page as the mouse does (cvMasterNote_MouseMove); two fingers pinch
        /// the zoom about their centre, and the gesture stays a pinch until it ends.
        /// </summary>
        private void noteMasterCanvas_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            // While the current layer is in any editing mode other than None, the touch belongs to
            // ink editing: nothing moves and the event is left unhandled.
            if (PenDoc[curLayerNumber].InkPageEditingMode != EasyDocuments.enInkPageEditingMode.None) return;
            // Once a scale other than 1 is seen, _GoingOnTwotouch stays set until
            // ManipulationCompleted clears it. Later deltas of the same gesture with Scale.X
            // exactly 1 still go to the magnifier rather than dragging the page.
            if (_GoingOnTwotouch || e.DeltaManipulation.Scale.X != 1)
            {
                _GoingOnTwotouch = true;
                notePage_Magnifier(e.ManipulationOrigin, e.DeltaManipulation.Scale.X);
                // After a zoom step, the viewbox is re-bounded with zero offsets.
                locate_NoteViewboxIsInsideOfNoteMaster(0, 0);
            }
            else if (_touchObjectIs == enTouchObject.Page)
            {
                // The translation is negated so that the page follows the finger. A finger moving
                // 12 px left gives Translation.X = -12 and xDistance = 12, which scrolls forward
                // with SmallIncrement and an amount of 12 × _zoomValue.
                double xDistance = -e.DeltaManipulation.Translation.X;
                double yDistance = -e.DeltaManipulation.Translation.Y;
                // Only the axis of the scroll direction feeds TouchScreen_Scroll; both offsets
                // still go to the bounds check below.
                double distance = (_scrollDirection == enScrollDirection.Horizontal) ? xDistance : yDistance;
                if (distance != 0)
                    TouchScreen_Scroll(distance < 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, distance * _zoomValue);
                locate_NoteViewboxIsInsideOfNoteMaster(xDistance, yDistance);
            }
            // Runs after every delta that is not blocked by editing mode, whether pinch, page drag
            // or neither, so the layer's ScrollMarginTop follows the view continuously.
            SetTopOfCurrentInkPage_ToEngine();
            e.Handled = true;
        }

        /// <summary>
        /// Ends a gesture. A one-finger page drag with no scale at all is tested against the first
        /// and last page edges, and in page mode against a flick threshold. A pinch or non-page
        /// gesture instead clears the pinch flag and, for a teacher, syncs scroll and zoom. The
        /// page is re-rendered when the zoom has outgrown layer 0's render quality, and the touch
        /// lock is always released.
        /// </summary>
        private void noteMasterCanvas_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            // In editing mode, the lock is released here because this path returns before the
            // common release at the end.
            if (PenDoc[curLayerNumber].InkPageEditingMode != EasyDocuments.enInkPageEditingMode.None)
            {
                Debug.Write("<ManipulationCompleted -> Nothing to do <= EditingMode.None> ");
                _lockTouchObject = false;
                return;
            }
            // 핀치가 아닌경우의 모든 move관련은 여기서 (핀치는 ManipulationDelta)
            if (_touchObjectIs == enTouchObject.Page && e.TotalManipulation.Scale.X == 1 && e.TotalManipulation.Scale.Y == 1)
            {
                // In continuous scrolling, no page turn is made here. Only the first and last page
                // edges are checked and parked.
                if (_scrollStyle == enScrollStyle.Continous)
                {
                    FrameworkElement fe = e.Source as FrameworkElement;
                    if (fe != null)
                    {
                        // Elapsed milliseconds since ManipulationStarting: for example, 3,000,000
                        // ticks gives 300.
                        Int64 timediff = (DateTime.Now.Ticks - _pageMoveTime) / 10000;
                        // The default is horizontal. start_end_x is the viewbox's left offset,
                        // end_max_x is the gap between its right edge and the master canvas's
                        // right edge, and currPageLeftx is the offset of Children[1], the current
                        // page's slot among the previous, current and next slots.
                        double deltaLength = e.TotalManipulation.Translation.X;
                        double start_end_x = Canvas.GetLeft(noteViewbox);
                        double end_max_x = noteMasterCanvas.Width - (start_end_x + noteViewbox.Width);
                        double currPageLeftx = Canvas.GetLeft(noteCanvas.Children[1]);

                        // Vertical scrolling measures the same three values on Y, Top and Height,
                        // keeping the x-named variables.
                        if (_scrollDirection == enScrollDirection.Vertical)
                        {
                            deltaLength = e.TotalManipulation.Translation.Y;
                            start_end_x = Canvas.GetTop(noteViewbox);
                            end_max_x = noteMasterCanvas.Height - (noteViewbox.Height + start_end_x);
                            currPageLeftx = Canvas.GetTop(noteCanvas.Children[1]);
                        }
                        if (deltaLength > 0) Debug.WriteLine("Down END[" + _touch_Remanded.ToString("F0") + "][" + _touch_HalfSize.ToString("F0") + "]->[length: " + deltaLength.ToString() + " ] [msx: " + start_end_x.ToString() + "] [mex: " + end_max_x.ToString() + "][" + timediff.ToString() + "]" + "   [ noteCanvas : " + Canvas.GetTop(noteCanvas.Children[1]).ToString() + "] noteViewbox[" + (start_end_x).ToString() + "]->");
                        else Debug.WriteLine("Up END[" + _touch_Remanded.ToString("F0") + "][" + _touch_HalfSize.ToString("F0") + "]->[length: " + deltaLength.ToString() + " ] [msx: " + start_end_x.ToString() + "] [mex: " + end_max_x.ToString() + "][" + timediff.ToString() + "]" + "   [ noteCanvas : " + Canvas.GetTop(noteCanvas.Children[1]).ToString() + "] noteViewbox[" + (start_end_x).ToString() + "]->");

                        // On the first page, a current slot pushed to a positive offset means it
                        // was dragged past its start, so the view is parked back and the gesture
                        // ends.
                        if (currPageLeftx > 0 && PenDoc[curLayerNumber].CurPageNumber == 0)
                        {
                            TouchScreen_Parking(true);
                            _lockTouchObject = false;
                            return;
                        }
                        // On the last page, a backward drag (negative delta) that has moved the
                        // slot before zero, or left the viewbox short of the far edge, is parked
                        // the same way.
                        if (deltaLength < 0 && (currPageLeftx < 0 || end_max_x >= 0) && PenDoc[curLayerNumber].CurPageNumber == PenDoc[curLayerNumber].TotalPages - 1)
                        {
                            TouchScreen_Parking(true);
                            _lockTouchObject = false;
                            return;
                        }
                    }
                }
                else
                {
                    FrameworkElement fe = e.Source as FrameworkElement;                    
                    if (fe != null)
                    {
                        Int64 timediff = (DateTime.Now.Ticks - _pageMoveTime) / 10000;
                        // Page-by-page mode measures the same edge values as the continuous
                        // branch.
                        double deltaLength = e.TotalManipulation.Translation.X;
                        double start_end_x = Canvas.GetLeft(noteViewbox);
                        double end_max_x = noteMasterCanvas.Width - (start_end_x + noteViewbox.Width);
                        double currPageLeftx = Canvas.GetLeft(noteCanvas.Children[1]);

                        if (_scrollDirection == enScrollDirection.Vertical)
                        {
                            deltaLength = e.TotalManipulation.Translation.Y;
                            start_end_x = Canvas.GetTop(noteViewbox);
                            end_max_x = noteMasterCanvas.Height - (noteViewbox.Height + start_end_x);
                            currPageLeftx = Canvas.GetTop(noteCanvas.Children[1]);
                        }

                        // A positive delta means the finger moved right or down, which asks for
                        // the previous page. A negative delta asks for the next page, and zero
                        // does nothing.
                        if (deltaLength > 0)
                        {
                            Debug.WriteLine("[" + _zoomValue.ToString() + "]Prev Page[" + timediff.ToString() + "] => <length : " + deltaLength.ToString("F0") + ">");
                            if (currPageLeftx > 0 && PenDoc[curLayerNumber].CurPageNumber == 0)
                            {
                                TouchScreen_Parking(true);
                            }
                            else if (Math.Abs(deltaLength) > 20 * _zoomValue && timediff < 400)
                            {
                                // A flick must travel more than 20 × _zoomValue pixels in under
                                // 400 ms. At zoom 1.5 the limit is 30 px, so a 25 px drag does not
                                // turn the page, and a 40 px drag over 500 ms does not either.
                                TouchScreen_PrevPage();
                            }
                        }
                        else if (deltaLength < 0)
                        {
                            Debug.WriteLine("[" + _zoomValue.ToString() + "]Next Page[" + timediff.ToString() + "] =>  <length : " + deltaLength.ToString("F0") + ">");
                            // On the last page, an overshooting next-page drag parks instead of
                            // turning.
                            if ((currPageLeftx < 0 || end_max_x >= 0) && PenDoc[curLayerNumber].CurPageNumber == PenDoc[curLayerNumber].TotalPages - 1)
                            {
                                TouchScreen_Parking(true);
                            }
                            else if (Math.Abs(deltaLength) > 20 * _zoomValue && timediff < 400)
                            {
                                TouchScreen_NextPage();
                            }
                        }
                    }
                    
                }
            }
            else
            {
                // Reached for pinches, and for drags whose touch object is not the page.
                if (_GoingOnTwotouch)
                {
                    _GoingOnTwotouch = false;
                    Debug.Write("<_GoingOnTwotouch>");
                }
                // Only a teacher sends the resulting scroll and zoom to the other members.
                if (IsMemberTeacher) xmit_SyncPageScrollAndZoom();

            }
            // Uses layer 0's render quality regardless of the current layer. For example, at zoom
            // 2 a quality of 2 is below 2.5 and triggers a re-render, while a quality of 3 does
            // not.
            if (PenDoc[0].PageRenderQuility < (float)_zoomValue + 0.5f)
            {
                Debug.WriteLine("<ReRender for Zoom> _zoomValue[" + (_zoomValue + 0.5).ToString() + "] PageRenderQuality[" + PenDoc[0].PageRenderQuility.ToString() + "]");
                PenDoc[0].reRender_CurrentPage();
            }
            
            e.Handled = true;
            
            // Common release of the touch object for the next ManipulationStarting.
            _lockTouchObject = false;
        }
        
        /// <summary>
        /// Returns the view to unzoomed size and shows "100%".
        /// </summary>
        private void return_OriginalTouchScreen()
        {
            return_SizeOfNoteViewboxToNoZoom();
            _zoomValue = 1;
            txtZoom.Text = (_zoomValue * 100).ToString("F0") + "%";
        }

        /// <summary>
        /// Tag 0 records the page number on the viewbox. The element references are cached by
        /// CurrentNoteIs_Master before the note canvas and page toolbar are initialised.
        /// </summary>
        private void InitializeNoteMasterCanvas()
        {
            (noteMasterCanvas.Children[0] as Viewbox).Tag = 0; // PageNumber정보 Tag에 넣기
            (noteMasterCanvas.Children[0] as Viewbox).ClipToBounds = true;   // 4페이지 분 Clip Image

            CurrentNoteIs_Master();

            InitializeNoteCanvas();

            update_PageToolbarAndSmartPenInfo();

            Debug.WriteLine("InitializeNoteMasterCanvas(" + noteMasterCanvas.Width.ToString() + "," + noteMasterCanvas.Height.ToString() + ")");
        }

        /// <summary>
        /// Caches the board's elements by child index. The layout must be a Viewbox at Children[0]
        /// of noteMasterCanvas, whose Grid holds Canvas, Border, Rectangle and Canvas at indices 0
        /// to 3. A mismatched type yields null from the as-casts, and a null viewbox or grid throws
        /// at the next dereference.
        /// </summary>
        private void CurrentNoteIs_Master()
        {
            noteViewbox = (noteMasterCanvas.Children[0] as Viewbox);
            noteGrid = noteViewbox.Child as Grid;
            noteCanvas = noteGrid.Children[0] as Canvas;
            magicBorder = noteGrid.Children[1] as Border;
            magicMouse = noteGrid.Children[2] as Rectangle;
            magicCanvas = noteGrid.Children[3] as Canvas;
        }

        private void Zoom_NoteViewBox()
        {
            Rect oldnoteViewboxRect = new Rect(new Point(Canvas.GetLeft(noteViewbox), Canvas.GetTop(noteViewbox)), noteViewbox.RenderSize);

            // Zoom is clamped to 0.25 to 4. Any value at or below 0.3 snaps to 0.25, so 0.3
            // becomes 0.25 while 0.35 is kept.
            if (_zoomValue <= 0.3) _zoomValue = 0.25;
            if (_zoomValue >= 4) _zoomValue = 4;
            switch (_FitToWhere)
            {
                // Fitting to height sets Height = master height × zoom and derives Width with the
                // 1.414 ratio: divided for Landscape, multiplied otherwise. With a master height
                // of 800 at zoom 1, width is 1131.2 in portrait and about 565.8 in landscape.
                case enFitToWhere.Height:
                    noteViewbox.Height = noteMasterCanvas.Height * _zoomValue;
                    if (PenDoc[0].PaperDirection == EasyDocuments.enPaperDirection.Landscape)
                    {
                        noteViewbox.Width = (noteMasterCanvas.Height / 1.414) * _zoomValue;
                    }
                    else
                    {
                        noteViewbox.Width = noteMasterCanvas.Height * 1.414 * _zoomValue;
                    }                        
                    break;
                // Fitting to the screen scales both sides of the master canvas by the zoom,
                // without any paper ratio.
                case enFitToWhere.Screen:
                    noteViewbox.Width = noteMasterCanvas.Width * _zoomValue;
                    noteViewbox.Height = noteMasterCanvas.Height * _zoomValue;
                    break;
                // Width fit: Landscape derives height as master width × 1.414 × zoom, while
                // portrait simply scales the master height.
                default:            // Width
                    noteViewbox.Width = noteMasterCanvas.Width * _zoomValue;
                    if (PenDoc[0].PaperDirection == EasyDocuments.enPaperDirection.Landscape)
                    {
                        noteViewbox.Height = (noteMasterCanvas.Width * 1.414) * _zoomValue;
                    }
                    else
                    {
                        noteViewbox.Height = noteMasterCanvas.Height * _zoomValue;
                    }
                        
                    break;
            }
            // Placement depends on the new size, so alignment runs only after both sides are set.
            Align_NoteViewBox();
        }

        /// <summary>
        /// Places the viewbox after a size change. A viewbox narrower than the master canvas is
        /// centred horizontally, and its top is centred or pinned according to the scroll
        /// direction. A viewbox at least as wide as the master canvas is pinned to 0,0.
        /// </summary>
        private void Align_NoteViewBox()
        {
            // In vertical scrolling, a narrower viewbox is centred on both axes.
            if (_scrollDirection == enScrollDirection.Vertical)
            {
                if (noteViewbox.Width < noteMasterCanvas.Width)
                {
                    Canvas.SetTop(noteViewbox, (noteMasterCanvas.Height - noteViewbox.Height) / 2);
                    Canvas.SetLeft(noteViewbox, (noteMasterCanvas.Width - noteViewbox.Width) / 2);
                }
                else
                {
                    Canvas.SetLeft(noteViewbox, 0);
                    Canvas.SetTop(noteViewbox, 0);
                }
            }
            else
            {
                // In horizontal scrolling, a narrower viewbox is centred vertically only while it
                // is also shorter than the canvas, otherwise its top is pinned at 0.
                if (noteViewbox.Width < noteMasterCanvas.Width)
                {
                    if (noteViewbox.Height < noteMasterCanvas.Height)
                        Canvas.SetTop(noteViewbox, (noteMasterCanvas.Height - noteViewbox.Height) / 2);
                    else
                        Canvas.SetTop(noteViewbox, 0);
                    Canvas.SetLeft(noteViewbox, (noteMasterCanvas.Width - noteViewbox.Width) / 2);
                }
                else
                {
                    Canvas.SetTop(noteViewbox, 0);
                    Canvas.SetLeft(noteViewbox, 0);
                }
            }
            // For documents not named "paper", the page is re-rendered only when the zoom differs
            // from the value recorded at the previous alignment, and the zoom label is refreshed.
            if (NoteDoc.DocumentName != "paper")
            {
                Debug.Write("Align_NoteViewBox()->_zoomValue[" + _zoomValue.ToString() + "]");
                if(m_CurZoomValue != _zoomValue) correct_RenderingQuality();

                txtZoom.Text = (_zoomValue * 100).ToString("F0") + "%";
            }
            // Recorded on every call, so the next alignment compares against this zoom.
            m_CurZoomValue = _zoomValue;
            // A visible spotlight border is moved to match the new placement.
            if (magicBorder.Visibility == Visibility.Visible) AdjustTop_SpotLightLocation();            
        }

        /// <summary>
        /// Re-renders layer 0's current page only when the zoom is within 0.4 of its render
        /// quality. Zoom 1.5 against quality 1.2 (gap 0.3) renders, while zoom 2 against quality 1
        /// (gap 1) does nothing here.
        /// </summary>
        private void correct_RenderingQuality()
        {
            double expandRatio = _zoomValue - PenDoc[0].PageRenderQuility;
            System.Diagnostics.Debug.WriteLine("< Zoom by Toolbar > _zoomValue[" + _zoomValue.ToString() + "] RenderQuality[" + PenDoc[0].PageRenderQuility.ToString() + "]");
            if (Math.Abs(expandRatio) < 0.4)
            {
               PenDoc[0].render_CurrentDocumentPage();
            }

        }
        /// <summary>
        /// Scrolls the view so that a pen point lands 100 px in from the top-left of the master
        /// canvas, clamped to the page. In continuous mode the previous, current and next slots are
        /// first reset to -size, 0 and +size along the scroll axis and to 0 on the other axis.
        /// </summary>
        private void pen_LocateNoteViewbox(Point inkPT)    // isGroupStudy -> pen메세지에 의함
        {
            if (_scrollStyle == enScrollStyle.Continous)
            {
                if (_scrollDirection == enScrollDirection.Horizontal)
                {
                    Canvas.SetLeft(noteCanvas.Children[2], _touchWidth);
                    Canvas.SetLeft(noteCanvas.Children[1], 0);
                    Canvas.SetLeft(noteCanvas.Children[0], -_touchWidth);
                    Canvas.SetTop(noteCanvas.Children[2], 0);
                    Canvas.SetTop(noteCanvas.Children[1], 0);
                    Canvas.SetTop(noteCanvas.Children[0], 0);
                }
                else
                {
                    Canvas.SetTop(noteCanvas.Children[2], _touchHeight);
                    Canvas.SetTop(noteCanvas.Children[1], 0);
                    Canvas.SetTop(noteCanvas.Children[0], -_touchHeight);
                    Canvas.SetLeft(noteCanvas.Children[2], 0);
                    Canvas.SetLeft(noteCanvas.Children[1], 0);
                    Canvas.SetLeft(noteCanvas.Children[0], 0);
                }
            }

            // The ink point is mapped into viewbox coordinates, which include the zoom scaling.
            Point zoomedinkpoint = PenDoc[curLayerNumber].CurInkPage.TranslatePoint(inkPT, noteViewbox);
            // The offset is the negated point minus 100. A point at Y = 500 gives desty = -400,
            // putting it 100 px below the visible top.
            double desty = -(zoomedinkpoint.Y -100);
            double destx = -(zoomedinkpoint.X -100);

            // Clamp at the start: a point within the first 100 px gives a positive offset, which
            // becomes 0. At the end, the offset is limited so the viewbox's far edge does not rise
            // above the canvas. With viewbox height 2000, canvas 800 and point Y 1900, -1800 is
            // limited to -1200.
            if (desty > 0)
                desty = 0;
            else
            {
                if (noteViewbox.Height + desty < noteMasterCanvas.Height)
                    desty = -(noteViewbox.Height - noteMasterCanvas.Height);
            }
            // The same clamping is applied horizontally to widths.
            if (destx > 0)
                destx = 0;
            else
            {
                if (noteViewbox.Width + destx < noteMasterCanvas.Width)
                    destx = -(noteViewbox.Width - noteMasterCanvas.Width);
            }
            Canvas.SetTop(noteViewbox, desty);
            Canvas.SetLeft(noteViewbox, destx);

            System.Diagnostics.Debug.WriteLine("< Go(" + destx.ToString("F0") + "," + desty.ToString("F0") + ") in " + noteViewbox.Width.ToString() + "," + noteViewbox.Height.ToString() + ">");
        }

        /// <summary>
        /// Maps the master canvas origin (the visible top-left) through the viewbox into the
        /// current ink page's coordinates. Y is clamped to 0 when the visible top lies above the
        /// page; X is not clamped.
        /// </summary>
        private Point getTopOfInkPageOnTheScreen()
        {
            Point zoominkpoint = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteViewbox);
            zoominkpoint = noteViewbox.TranslatePoint(zoominkpoint, PenDoc[curLayerNumber].CurInkPage);
            if (zoominkpoint.Y < 0) zoominkpoint.Y = 0;
            return zoominkpoint;
        }

        private void SetTopOfCurrentInkPage_ToEngine()
        {
            // Converts the viewbox's screen offset into page units by dividing by _zoomTouch and
            // _zoomValue, then takes the page height left above the visible region. With
            // PaperHeight 1123, noteCanvas.Height 1123, slot top 0, viewbox top -200, _zoomTouch 1
            // and zoom 2, MarginTop = 1123 - (1123 - 100) = 100.
            double MarginTop = PenDoc[curLayerNumber].PaperHeight - (noteCanvas.Height + Canvas.GetTop(noteCanvas.Children[1]) + (Canvas.GetTop(noteViewbox) / _zoomTouch) / _zoomValue);

            PenDoc[curLayerNumber].ScrollMarginTop = MarginTop;

            // The remaining visible height is stored on curEventLayer's document, while the margin
            // goes to curLayerNumber's. In the example it is 1123 - 100 = 1023.
            PenDoc[curEventLayer].PDFViewerHeight = PenDoc[curLayerNumber].PaperHeight - MarginTop;

            Debug.WriteLine(" <<  Page[" + PenDoc[curLayerNumber].CurPageNumber.ToString() + "] Top [" + MarginTop.ToString() + "] Remained [" + PenDoc[curLayerNumber].PDFViewerHeight.ToString() + "]>>");
            // The spotlight is repositioned only when the border holds content, and an opaque
            // curtain also resets its scope image.
            if (magicBorder.Child != null)
            {
                AdjustTop_SpotLightLocation();
                if (_curtaintype == EasyDocuments.en_CurtainType.Opaque)
                    reset_magicScopeInImage();
            }
        }

        // called in MainWindow_SmartPen_MultiStudy.cs
        private void Initialize_GroupStudyPanel()
        {            
            // Layer0 <-  cmStartMuliStudy에서 NoteDoc => PenDoc[0]로 넣어 줌
            TPenPanel.Width = this.Width;
            TPenPanel.Height = this.Height;
            // One panel serves MaxStudentNumber layers; its UI events arrive in
            // _groupStudyPanel_UIEvent.
            _groupStudyPanel = new GroupStudyPanel(MaxStudentNumber);
            _groupStudyPanel.PenPanelEvent += new GroupStudyPanelEventHandler(_groupStudyPanel_UIEvent);
            TPenPanel.Child = _groupStudyPanel;

            // NoteDoc becomes layer 0 only when PenDoc is empty. The loop then appends layers 1 to
            // MaxStudentNumber - 1.
            if (!(PenDoc.Count > 0))        // Page 이동기능만 갖는 Layer0 를 넣어줌 (Reference자격)
            {
                PenDoc.Add(NoteDoc);            //입력처리 기능은 있으나 공용으로 사용되는 NoteDoc (PenDoc[0])
                NoteDoc.MyLayerNumber = 0;
            }
            // The memory baseline is used only for the per-layer debug line.
            long memory_before_created = System.GC.GetTotalMemory(false);
            for (int i = 1; i < MaxStudentNumber; i++)            // 입력처리 기능만 갖는 Document 객체(파일 로딩 없음) 
            {
                // Student layers start at 1123 × 794 with NoteDoc's page count, with no file
                // loaded. reorganize_GroupStudyPanel later copies NoteDoc's real paper geometry
                // onto them.
                InkDocument PenDocument = new InkDocument("PenDoc", 1123, 794, NoteDoc.TotalPages);
                PenDocument.InkDocuEvent += new InkDocumentEventHandler(pendoc_InkDocuEvent);
                PenDocument.InkRecEvent += new InkPageEventHandler(pendoc_InkRecEvent);
                PenDocument.IsInkRecord = true;
                PenDocument.DocumentType = enDocumentType.Layer;
                PenDocument.init_InkAttributes();
                PenDocument.Set_Cursor();                
                // The layer number set here is how pendoc_InkRecEvent and pendoc_InkDocuEvent tell
                // which student's document raised an event.
                PenDocument.MyLayerNumber = i;
                PenDocument.OwnerWindow = this;
                // The list index equals MyLayerNumber when PenDoc held only layer 0 before the
                // loop.
                PenDoc.Add(PenDocument);
                Debug.WriteLine("TotalMemory[" + (System.GC.GetTotalMemory(false) - memory_before_created).ToString() + " bytes] [" + i.ToString() + "]->PenLayer[" + PenDocument.MyLayerNumber.ToString() + "]..." + PenDocument.Documents.Count.ToString() + " pages[" + NoteDoc.TotalPages.ToString() + "] created...");
            }
            // Sets all layers, including layer 0, to NoteDoc's current ink colour.
            Set_PenDOCsColor(NoteDoc.CurrentPageColor);
        }

        // 그룹스터디에서 페인 연결시 마다 호출(기존 팬과 새로운 팬의 TotalPages가 다를때)
        private void reorganize_GroupStudyPanel()
        {
            // Runs once per study session: the flag is set here and cleared only by
            // ClearContentsOf_GroupStudyPanel, so later calls do nothing until a stop.
            if (!IsPenPanelDocumentInitialized)
            {
                IsPenPanelDocumentInitialized = true;

                // Centres PenLayerMBox in the window; it is shown while layers are rebuilt and
                // hidden again afterwards.
                Canvas.SetLeft(PenLayerMBox, (this.Width - PenLayerMBox.Width) / 2);
                Canvas.SetTop(PenLayerMBox, (this.Height - PenLayerMBox.Height) / 2);

                TeraserPad.Visibility = Visibility.Hidden;
                PenLayerMBox.Visibility = Visibility.Visible;
                PenLayerMBox.InvalidateMeasure();
                ToolPad.UpdateLayout();

                for (int i = 1; i < MaxStudentNumber; i++)
                {

                    // This local PenDoc shadows the field, so the field is reached as this.PenDoc
                    // inside the loop.
                    InkDocument PenDoc = this.PenDoc[i];
                    // Paper size and direction are copied from NoteDoc before the pages are
                    // rebuilt, giving each student layer the same page count and geometry as the
                    // board.
                    PenDoc.PaperHeight = NoteDoc.PaperHeight;
                    PenDoc.PaperWidth = NoteDoc.PaperWidth;
                    PenDoc.PaperDirection = NoteDoc.PaperDirection;
                    PenDoc.Reorganize_InkPagesInDocument(NoteDoc.TotalPages);
                    PenDoc.init_InkAttributes();
                    PenDoc.Set_Cursor();
                    PenDoc.OwnerWindow = this;
                    Debug.WriteLine("[" + i.ToString() + "] PenLayer[" + PenDoc.MyLayerNumber.ToString() + "]..." + PenDoc.Documents.Count.ToString() + " pages[" + this.PenDoc[curLayerNumber].TotalPages.ToString() + "] ReOrganized...");
                }
                // Rebuilt layers get NoteDoc's current ink colour again.
                Set_PenDOCsColor(NoteDoc.CurrentPageColor);
                TeraserPad.Visibility = Visibility.Visible;
                PenLayerMBox.Visibility = Visibility.Hidden;
            }
        }

        // 그룹스터디를 Exit할때 StudendsPenDoc 모든 TotalPages의 ImagePages를 Clear....
        private void ClearContentsOf_GroupStudyPanel()
        {
            // Student layers 1 and up are disposed only if they were rebuilt. NoteDoc, as layer 0,
            // keeps its pages and loses only its group-study bitmap.
            if (IsPenPanelDocumentInitialized)
            {
                for (int i = 1; i < MaxStudentNumber; i++)
                {
                    Debug.Write("Document[" + i.ToString() + "]->");
                    this.PenDoc[i].Dispose_InkDocuments();
                }
            }
            NoteDoc.Dispose_GroupstudyBitmapSource();
            // Clearing the flag makes the next study start rebuild every student layer.
            IsPenPanelDocumentInitialized = false;
        }

        /// <summary>
        /// Enters group study. From teaching mode, the board's ink page moves into panel slot 0,
        /// student layers are rebuilt, the mode switches to Studying and pages are synced. When
        /// already studying, the panel is reopened only if collapsed. Both paths then hide the
        /// presentation UI, query the pens and switch to page-by-page scrolling. Any exception is
        /// reported in a message box and not rethrown.
        /// </summary>
        private void cmStartMultiStudy_Click(object sender, RoutedEventArgs e)
        {
            Debug.WriteLine("=====> 모둠수업이 시작됨 .....Current Page Number[" + PenDoc[0].CurPageNumber.ToString() + "]... Total Pens ==> "+ MaxStudentNumber);
            
            try
            {
                //  TMode 에서는 PenDoc[0] = NoteDoc 이지만 Study모드에서는 PenDoc[0] = DocumentPanel GroupStudyPanelControl
                if (TeachingMode == enTeachingMode.Teaching)
                {
                    
                    //  TMode noteMastercanvas 가 PenPanel 캔버스로 변경됨  -  noteViewbox Size와 다를수 있음 !!!!!!!! 주의... 
                    TPenPanel.Width = noteMasterCanvas.Width;
                    // The panel takes the master canvas's size, which may differ from the
                    // viewbox's.
                    TPenPanel.Height = noteMasterCanvas.Height;
                    //
                    _groupStudyPanel.SetLanguage((int)(byte)_language);
                
                    // The ink page is taken off the note canvas before the layers are rebuilt and
                    // slot 0 is attached.
                    Detach_InkPageFromNoteCanvas();
                    // 기존PenLayerCount != PenConnectionService 나 화면비율 변동시 TotalPages Count !=  CurrentPageNumber.TotalPages..ReOrganized..PenLayer ....
                    // NoteDoc로부터 Reorganize InkDocumentCollection
                    reorganize_GroupStudyPanel();
                    // Studying is set after the rebuild and before pen routing is corrected for
                    // that mode.
                    TeachingMode = enTeachingMode.Studying;
                    correct_PenToWhichInkPage(enTeachingMode.Studying);      // 그룹스터디 Assist 전역객체에 저장..
                    Set_PenDOCsColor(NoteDoc.CurrentPageColor);
 
                    cmLayerPenColor.Visibility = Visibility.Visible;
                    cmLayerPenPanel.Visibility = Visibility.Visible;
                    cmStartMultiStudy.Visibility = Visibility.Hidden; 
                    TPenPanel.Visibility = Visibility.Visible;
                    // Slot 0 shows layer 0's current ink page with the configured colour for pen
                    // 0.
                    _groupStudyPanel.Attach_InkPage(0, PenDoc[0].CurInkPage as InkCanvas, _configDlg.CNF_PenColor(0));

                    PenDoc[0].update_BitmapSourceWithAnnotsForGroupStudy(PenDoc[0].CurPageNumber, true);
                        
                    // SyncMessage in WHILE LOOP 
                    modum_SyncGotoPage();
                    // The page label is 1-based: CurPageNumber 0 of 12 pages shows "1/12".
                    _groupStudyPanel.PageTextBlock = (NoteDoc.CurPageNumber + 1).ToString() + "/" + NoteDoc.TotalPages.ToString();
                    
                    // 펜 입력만 받아들이지 않지 연결은 유효함
                }
                else
                {
                    // 발표모드 끝나서 다시 선생모드로 Enter할때만 -> when TPenPanel.Visibility == Visibility.Collapsed
                    if (TPenPanel.Visibility == Visibility.Collapsed)
                    cmReturnToPenPanel_Click(_groupStudyPanel, new RoutedEventArgs());
                }
                // Runs for both branches, after the mode change.
                Enter_HiddenUIForPresentation();

                dPen.Get_PenConnectivityInformation();
                dPen.Get_PenBatteryInformation();
                Debug.WriteLine("PenLabManager MaxPen[" + MaxStudentNumber.ToString() + "] Version[" + PenlabMgrVersion.ToString() + "]");

                Enter_PageScrollByPageMode();
            }
            catch (Exception ex) { MessageBox.Show(Localization.LocalStrs.Str("strException") +"Install Penlab Manager and Try again. -> " + ex.Message); }
        }

        private void cmStopMultiStudy_Click(object sender, RoutedEventArgs e)   // Modum끝
        {
            // Modum 모드 탈출시 원모드 순서

            // 1. 페이지내의 PenCloudCanvas 를 제거
            curLayerNumber = 0;
            // Teaching mode is restored before the pen links are cleared for it and before the ink
            // page goes back to the note canvas.
            TeachingMode = enTeachingMode.Teaching;
            clear_dPenLinkedInkPage(enTeachingMode.Teaching);      // 역객체내의 컨트롤들 NULL 처리
            
            // 2. 기존 노트에부착된 InkPage객체를 GroupStudyPanel로 부착 팬객체와 라인을 연결만 함
            Detach_InkPageFromNoteCanvas();
            
            // 3. background TabPanel Clear
            _groupStudyPanel.DetachAll_InkPage();
            // The panel is hidden once all its ink pages are detached.
            TPenPanel.Visibility = Visibility.Hidden;

            // 4. Original InkPage를 노트에 부착 :  Attach In MainWindow_Note.cs
            Attach_InkPageToNoteCanvas();
            
            // 5. cmStartMultiStudy_Click에서 Enable한 IR 비활성화
            cmLayerPenColor.Visibility = Visibility.Hidden;
            cmLayerPenPanel.Visibility = Visibility.Hidden;
            cmStartMultiStudy.Visibility = Visibility.Visible;

            // 6.Clear GroupstudyPanel PenDoc
            ClearContentsOf_GroupStudyPanel();
            Exit_HiddenUIForPresentation();

            // A full collection runs after the student layers are disposed.
            System.GC.Collect();
        }

        // StartMultiStudy에서 InitializeGroupstudy 호출
        private void pendoc_InkRecEvent(object sender, InkPageEventArgs e)
        {
            // Nothing is done unless IsOnDorviDexPipeEnabled is set.
            if (IsOnDorviDexPipeEnabled)
            {
                InkDocument pendoc = sender as InkDocument;
                // Senders that are not InkDocuments are ignored.
                if (pendoc == null) return;

                // Records which student layer raised the recording event.
                curEventLayer = pendoc.MyLayerNumber; ;

                Debug.WriteLine(">> PenDoc[" + pendoc.MyLayerNumber.ToString() + "] RecEvent[" + e._TYPE.ToString() + "] ->" + (sender as InkDocument).MyLayerNumber.ToString());
                if (IsCCInkChatEnabled || IsVCInkChatEnabled)
                {
                    // When either ink chat is enabled, the packet is stamped with the layer number
                    // as its pen id before sending.
                    e.PenID = pendoc.MyLayerNumber;
                    NoteDoc_InkChatSender(e);                           // send xml packet
                }
            }
        }

        // Present 모드에선  학생PenColor를 Reset !!!!!  호출
        private void Set_PenDOCsColor(Color color)  // ModumMode에서 모든ItemColor를 이 색상으로
        {
            // Indexes 0 to MaxStudentNumber - 1, so PenDoc must already hold that many layers;
            // otherwise the loop throws an out-of-range exception.
            for(int i = 0 ; i < MaxStudentNumber; i++)
            {
                PenDoc[i].Set_InkTipColor(color);
            }
        }

        private void Close_PenPanel()
        {
        }
        // 전역객체역할을 하는 Pendoc[]...
        // (1) 각팬이 그린 ItemsSource ==> PenDoc[curLayer].Documents[page].Canvas.Children.Add(new case)
        // (2) NoteMaster에 대한 명령 : ChangeDoc, GotoPage, Zoom ==>  NoteInkRecordCtrl.CurInkPage.
        // (3) 단순 Command Packet ==>  Sender
        //
        private void pendoc_InkDocuEvent(object sender, InkDocumentEventArgs e)
        {
            // Dispatches commands raised by any layer's document. Commands not listed are ignored.
            switch (e.Command)
            {
                case enAttrCommand._P_ChangeDoc:        // run only in PenDOc[layer>0] 
                    {
                        InkDocument pendoc = (InkDocument)sender;
                        int layernumber = pendoc.MyLayerNumber;
                        // A student layer's new page goes to its panel slot, or to the board when
                        // the layer is the one shown there.
                        if (layernumber != 0)
                            if (curLayerNumber != layernumber)
                                _groupStudyPanel.Attach_InkPage(layernumber, PenDoc[layernumber].CurInkPage as InkCanvas, _configDlg.CNF_PenColor(layernumber));
                            else Refresh_InkPageOfNoteCanvas();
                        break;
                    }
                case enAttrCommand._P_Hardkey:
                    {
                        hardSticker_EventProcedure(e);
                        break;
                    }

                // While studying, only the pen of the layer shown on the board moves the view;
                // cursor moves from other pens are dropped.
                case enAttrCommand._P_CursorMove:               // run only in InkDocument
                    {
                        // mouse Selecting Ctrl
                        if ((TeachingMode == enTeachingMode.Studying) && (curLayerNumber != e.PenID)) break;
                            
                        // The cursor is mapped into master canvas coordinates. A point inside the
                        // visible area is only logged, while a point outside it, such as (600,
                        // 850) on a 1280 × 800 canvas, scrolls the view to the pen.
                        Point noteinkpoint = PenDoc[curLayerNumber].CurInkPage.TranslatePoint(e.MPT, noteMasterCanvas);
                        if ((noteinkpoint.Y >= 0) && (noteinkpoint.Y < noteMasterCanvas.Height) && (noteinkpoint.X >= 0) && (noteinkpoint.X < noteMasterCanvas.Width))
                        {
                            Debug.Write("[" + noteinkpoint.X.ToString("F0") + "," + noteinkpoint.Y.ToString("F0") + "]");
                        }
                        else pen_LocateNoteViewbox(e.MPT); // mouse Reset ctrl   
                        break;
                    }                    
                // An erase on a selected annotation asks for confirmation, unless the property
                // dialog is open. Yes deletes the annotation with type-specific cleanup; No, or no
                // selection, only clears the adorner layer.
                case enAttrCommand._P_Erased:
                    {
                        if (_annoPropertyDialogShowed == false)
                        {
                            //각 펜그림을 지웠을때한번만...
                            if (PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                            {
                                // ask to delete or non
                                MessageBoxResult result = MessageBox.Show(Localization.LocalStrs.Str("strmnDelAnnot"), "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Question);
                                
                                if (result == MessageBoxResult.Yes)
                                {
                                    // The selection flag is checked again after the modal dialog
                                    // returns, and a non-null adorner is also required.
                                    if (PenDoc[curLayerNumber]._flagSelectedAdorner == true && PenDoc[curLayerNumber]._SelectedAdorner != null)
                                    {
                                        // Media annotations close through the ink close button
                                        // handler. 3D annotations dispose their child and
                                        // themselves only when a child exists. A stamp whose
                                        // tooltip is "Pad" also clears the screen and the undo and
                                        // redo stack. All types then go through key_Delete.
                                        if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoInkMedia) inkCloseBtn_Click(this, new RoutedEventArgs());
                                        else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoU3D)
                                        {
                                            EasyAnnoU3D easyannou3d = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoU3D;
                                            if (easyannou3d.Child != null)
                                            {
                                                (easyannou3d.Child as Handi3DAnnotCtrl).Dispose();
                                                easyannou3d.Dispose();                                                
                                            }
                                        }
                                        else if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoStamp)
                                        {
                                            EasyAnnoStamp easyannoStamp = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoStamp;
                                            if ((easyannoStamp as FrameworkElement).ToolTip as string == "Pad")
                                            {
                                                PenDoc[curLayerNumber].Clear_Screen();
                                                PenDoc[curLayerNumber].Clear_UndoRedoStack();
                                            }
                                        }
                                        PenDoc[curLayerNumber].key_Delete();
                                    }
                                    // The rich text toolbar is hidden after any Yes, even when
                                    // nothing was deleted.
                                    RTB_toolbar.Visibility = Visibility.Hidden;
                                }
                                else
                                {
                                    PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
                                }
                            }
                            else
                            {
                                Debug.WriteLine("DocuEvent: Reset Selected Adorner from InkPage ...");
                                PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
                            }
                        }
                            
                        Debug.WriteLine("<PenDoc LB Clicked On Annotation>");

                        break;
                    }
                case enAttrCommand._P_ContextMenu:
                    {
                        // A right-click drops the current selection unless the property dialog is
                        // open.
                        if (_annoPropertyDialogShowed == false && PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                        {
                            Debug.WriteLine("DocuEvent: Reset Selected Adorner from InkPage ...");
                            PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
                        }
                        break;
                    }
                case enAttrCommand._P_LayerChanged:
                    {
                        Debug.Write("...PenLayer[" + e.PenID.ToString() +"] Changed...");
                            break;
                    }
                case enAttrCommand._P_HistoryChanged:
                    {
                        // Undo and redo buttons follow the document's history.
                        change_UndoRedo_ButtonStatus();
                        break;
                    }
            }
        }    
        
        private void _clear_StudentsPenLayer()
        {
        }       
        
        private void _groupStudyPanel_UIEvent(PenPanelEventArgs e)
        {
            //  주의 -. enGroupStudyButton == modum_Panel UIEvent 에서  선언됨....
            curEventLayer = e.LayerNumber; 
            Debug.WriteLine("GroupStudy Button[" + e.BtnNumber.ToString() + "] Layer[" + e.LayerNumber.ToString() + "]...]");
            switch (e.BtnNumber)
            {
                
                case enGroupStudyButton.ButtonMultiMenu: // menu버튼 => close class...
                    // TabControl, Ink버튼이 토글되는 현상 방지
                    TPPrevPageOrEraser.Source = TPAsPrevPage.Source;
                    TPNextPageOrPush.Source = TPAsNextPage.Source;
                    HiClassCircleMenu.InvalidateVisual();
                    // The arguments are passed as null.
                    cmStopMultiStudy_Click(this, null);
                    btnMasterMenu.Visibility = Visibility.Visible;
                    break;
                
                case enGroupStudyButton.ButtonLiveActions:
                    dmEnterTo_StudyScreen(e.LayerNumber);
                    break;

                case enGroupStudyButton.ButtonVibrate:
                    int layernumber = e.LayerNumber;
                    // Vibration is sent only when PenlabMgrVersion is above 30.
                    if(PenlabMgrVersion > 30) dPen._set_PenVibration(layernumber);
                    break;
                
                case enGroupStudyButton.ButtonPrevPage:
                    // Both page buttons pass 0.
                    modum_PrevPage(0);
                    break;

                case enGroupStudyButton.ButtonNextPage:
                    modum_NextPage(0);
                    break;

                case enGroupStudyButton.ButtonSyncMove:
                    modum_SyncGotoPage();
                    break;

                case enGroupStudyButton.ButtonSeparateMove:
                    Debug.WriteLine("Separated Move Page");
                    break;

                case enGroupStudyButton.ButtonSave_PenPanel: ;                                                    
                    // The page index comes from e.MSG. Convert.ToInt32 turns a null string into 0
                    // and throws on non-numeric text.
                    int pageindex = System.Convert.ToInt32(e.MSG);
                    PenPanel_SaveAs(e.FolderPath, pageindex);
                    break;
                      
                case enGroupStudyButton.ButtonWritingOff:       //command Lock
                    Debug.Write("[PENs Enabled]");
                    // ButtonWritingOff re-enables pen input.
                    dPen.IsPenInputDisabled = false;
                    break;

                case enGroupStudyButton.ButtonWritingOn:        //command Unlock
                    Debug.Write("[PENs Disabled]");
                    // ButtonWritingOn disables pen input and resets the pens' information.
                    dPen.IsPenInputDisabled = true;
                    dPen.Reset_PenInformation();
                    break;

                case enGroupStudyButton.ButtonPullPageNoArtifact:
                    // A pull without artifacts only logs; the pull with artifacts requests the
                    // layer's page together with its inks.
                    Debug.WriteLine("[ PULL INK 만" + e.MSG + " : " + e.LayerNumber.ToString() + " ]");
                    break;

                case enGroupStudyButton.ButtonPullPageWithArtifact:
                    Debug.WriteLine("[ PULL TAB 화면만 " + e.MSG + " : " + e.LayerNumber.ToString() + " ]");
                    xmitCmd_PageGetArtifactsWithInks(e.LayerNumber);
                    break;

                // Pen switch and zoom change buttons are accepted with no action.
                case enGroupStudyButton.ButtonSwitchPen:
                    break;
                case enGroupStudyButton.ButtonZoomChanged:
                    break;

            }

        }

        private void PenLayerInfo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void PenLayerInfo_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            // 발표자 모드로 들어가는 페이지만 잘되면 끝..이벤트  수신여부로 판정함.
            cmReturnToPenPanel_Click(sender, new RoutedEventArgs());   //보내고 옴
        }

        private void cmLayerSaveAs_Click(object sender, RoutedEventArgs e)
        {
            // Saves the layer currently shown on the board.
            PenPanel_SaveAs(curLayerNumber);
        }
    }
}
