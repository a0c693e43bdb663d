using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace EasyDocuments
{
    /// <summary>
    /// One page of an InkDocument: an InkCanvas of the paper's size whose background is the page
    /// rendered from the document's PDF (or its image, UriPageBackground) and whose strokes and
    /// children are the ink and annotations drawn on it. Pen and eraser input on the page reaches
    /// the document's InkRecEvent.
    /// </summary>
    public partial class InkPage : InkCanvas
    {
        internal InkDocument Owner;
        // Render quality the background was last rendered at; 0 while it has to be rendered.
        internal float RenderedQuality;
        private bool _inputDown;
        private StrokeCollection _watchedStrokes;

        public InkPage(InkDocument owner, int pageNo, double width, double height)
        {
            Owner = owner;
            PageNo = pageNo;
            Width = width;
            Height = height;
            watch_Strokes();
        }

        public int PageNo { get; internal set; }

        /// <summary>Image file shown as the page instead of the PDF rendering (image books, image templates).</summary>
        public Uri UriPageBackground { get; set; }

        public Rect CurtainRect { get; set; }

        public en_CurtainType CurtainType { get; set; }

        public bool IsCurtainRectEnabled { get; set; }

        /// <summary>While set, strokes taken off the page are not reported as erased by the user.</summary>
        public bool LockInkEraser { get; set; }

        public Cursor SavedCursor { get; set; }

        public BitmapSource GroupStudyBitmapsource { get; set; }

        /// <summary>
        /// Takes in a stroke that a pen (penID) drew outside the page's own input: a smart pen, a
        /// remote member or the ink-media player. It is put on the page and, unless it is replayed
        /// from a recording, raised as collected ink, so the page's stroke handling treats it like
        /// ink drawn on the page. It is not sent to InkRecEvent again, so strokes that arrive from
        /// ink chat do not go back out.
        /// </summary>
        public void PenStrokeCollected(int penID, Stroke stroke, bool isReplayed)
        {
            if (!Strokes.Contains(stroke))
                Strokes.Add(stroke);
            if (!isReplayed)
                RaiseEvent(new InkCanvasStrokeCollectedEventArgs(stroke));
        }

        /// <summary>Moves all strokes of the page by (dx, dy) page units (smart-pen calibration).</summary>
        public void Calibrate_PenStrokes(double dx, double dy)
        {
            Matrix move = Matrix.Identity;
            move.Translate(dx, dy);
            Strokes.Transform(move, false);
        }

        /// <summary>The page as it is seen (background, ink and annotations) at 96 dpi.</summary>
        public BitmapSource JPEG_CaptureInkPageAsImage()
        {
            return EasyAnno.Render((int)Math.Ceiling(Width), (int)Math.Ceiling(Height),
                dc => dc.DrawRectangle(new VisualBrush(this), null, new Rect(0, 0, Width, Height)));
        }

        #region pen and eraser input -> InkRecEvent
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            _inputDown = true;
            send_Input(e, en_InkPageEvent.pdPenDown, en_InkPageEvent.pdEraseStart);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (_inputDown && e.LeftButton == MouseButtonState.Pressed)
                send_Input(e, en_InkPageEvent.pdPenMove, en_InkPageEvent.pdErasing);
        }

        // Inking reports its pen-up once the stroke is collected (below), so the stroke is on the
        // page when the event arrives; point erasing reports it here.
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (!_inputDown || EditingMode != InkCanvasEditingMode.EraseByPoint)
                return;
            _inputDown = false;
            send_Input(e, en_InkPageEvent.pdPenUp, en_InkPageEvent.pdErasingDone);
        }

        protected override void OnStrokeCollected(InkCanvasStrokeCollectedEventArgs e)
        {
            base.OnStrokeCollected(e);
            if (!_inputDown || Owner == null)
                return;
            _inputDown = false;
            InkPageEventArgs args = new InkPageEventArgs(en_InkPageEvent.pdPenUp);
            args.SPT = e.Stroke.StylusPoints[e.Stroke.StylusPoints.Count - 1];
            args.MPT = (Point)args.SPT;
            Owner.send_InkRecEvent(args);
        }

        // Inking reports the stylus point (with the stylus' pressure where there is one), point
        // erasing the mouse point; other editing modes report nothing.
        private void send_Input(MouseEventArgs e, en_InkPageEvent penType, en_InkPageEvent eraseType)
        {
            if (Owner == null)
                return;
            Point pt = e.GetPosition(this);
            InkPageEventArgs args;
            if (EditingMode == InkCanvasEditingMode.Ink || EditingMode == InkCanvasEditingMode.InkAndGesture)
            {
                args = new InkPageEventArgs(penType);
                args.SPT = new StylusPoint(pt.X, pt.Y);
                if (e.StylusDevice != null)
                {
                    StylusPointCollection sps = e.StylusDevice.GetStylusPoints(this);
                    if (sps.Count > 0)
                        args.SPT = sps[sps.Count - 1];
                }
            }
            else if (EditingMode == InkCanvasEditingMode.EraseByPoint)
                args = new InkPageEventArgs(eraseType);
            else
                return;
            args.MPT = pt;
            Owner.send_InkRecEvent(args);
        }

        protected override void OnStrokesReplaced(InkCanvasStrokesReplacedEventArgs e)
        {
            base.OnStrokesReplaced(e);
            watch_Strokes();
        }

        private void watch_Strokes()
        {
            if (_watchedStrokes != null)
                _watchedStrokes.StrokesChanged -= Strokes_StrokesChanged;
            _watchedStrokes = Strokes;
            _watchedStrokes.StrokesChanged += Strokes_StrokesChanged;
        }

        private void Strokes_StrokesChanged(object sender, StrokeCollectionChangedEventArgs e)
        {
            if (LockInkEraser || Owner == null || EditingMode != InkCanvasEditingMode.EraseByStroke
                || e.Removed.Count == 0 || e.Added.Count > 0)
                return;
            InkPageEventArgs args = new InkPageEventArgs(en_InkPageEvent.pdStrokeErase);
            args._REMOVED = e.Removed;
            Owner.send_InkRecEvent(args);
        }
        #endregion
    }
}
