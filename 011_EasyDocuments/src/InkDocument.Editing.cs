using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DradaTro;

namespace EasyDocuments
{
    /// <summary>
    /// Ink editing: the document keeps a pen and a highlighter (CurDrawingAttr is the one in use)
    /// and one editing mode for all its pages. Changes of pen type, colour and tip are reported
    /// through InkRecEvent, so ink media and ink chat draw with them. Clearing, erasing, the
    /// drawing aids' strokes, page backgrounds and saving a pen layer are here too.
    /// </summary>
    public partial class InkDocument
    {
        private static readonly Guid s_inkTagGuid = new Guid("5f0c8c2e-3d4a-4b8e-9a61-7c2d1e0b4f93");

        private DrawingAttributes _penAttr = new_DrawingAttributes(false);
        private DrawingAttributes _highlighterAttr = new_DrawingAttributes(true);
        // Pen type that inking uses: pen or highlighter.
        private enCurrentPenType _inkPenType = enCurrentPenType.pen;
        private enCurrentPenType _curPenMode = enCurrentPenType.pen;
        private InkCanvasEditingMode _editingMode = InkCanvasEditingMode.Ink;
        private readonly Color[] _customColor = Enumerable.Repeat(Colors.White, 10).ToArray();
        // Save_InkAttributes' copy, taken back by Restore_InkAttributes.
        private DrawingAttributes _savedPenAttr, _savedHighlighterAttr;
        private enCurrentPenType _savedInkPenType;
        private InkCanvasEditingMode _savedEditingMode;

        #region pen and tip
        /// <summary>The pen or highlighter that inking uses now.</summary>
        public DrawingAttributes CurDrawingAttr
        {
            get { return _inkPenType == enCurrentPenType.highlighter ? _highlighterAttr : _penAttr; }
        }

        /// <summary>pen or highlighter while inking, pointEraser, select or move (the hand) otherwise.</summary>
        public enCurrentPenType CurPenMode { get { return _curPenMode; } }

        public enInkPageEditingMode InkPageEditingMode { get { return (enInkPageEditingMode)_editingMode; } }

        /// <summary>The hand: the mouse moves the page and inks nothing.</summary>
        public bool IsHand { get { return _editingMode == InkCanvasEditingMode.None; } }

        /// <summary>The ten custom colours of the colour dialogs (this array itself is filled and read).</summary>
        public Color[] CustomColor { get { return _customColor; } }

        /// <summary>With the pen cursor off, inking shows no cursor.</summary>
        public bool IsPenCursor { get; set; } = true;

        /// <summary>The ink-checker setting of the configuration, kept for the window's menu.</summary>
        public bool IsInkCheckEnabled { get; set; }

        /// <summary>While set, every stroke collected on the pages is tagged with InkSerialNumber under InkTagGuid.</summary>
        public bool IsInkTagEnabled { get; set; }

        public int InkSerialNumber { get; set; }

        /// <summary>Property id under which strokes carry the serial number of the ink media they belong to.</summary>
        public Guid InkTagGuid { get { return s_inkTagGuid; } }

        public void Set_InkTipColor(Color color)
        {
            CurDrawingAttr.Color = color;
            InkPageEventArgs e = new InkPageEventArgs(en_InkPageEvent.pdInkColorChanged);
            e.inkColor = color;
            send_InkRecEvent(e);
        }

        public void Set_InkTipSizes(double width, double height)
        {
            CurDrawingAttr.Width = width;
            CurDrawingAttr.Height = height;
            InkPageEventArgs e = new InkPageEventArgs(en_InkPageEvent.pdInkTipChanged);
            e.inkWidth = width;
            e.inkHeight = height;
            send_InkRecEvent(e);
        }

        /// <summary>Puts every page in mode; Ink inks with the pen type last chosen.</summary>
        public void Set_InkEditingMode(InkCanvasEditingMode mode)
        {
            _editingMode = mode;
            switch (mode)
            {
                case InkCanvasEditingMode.None: _curPenMode = enCurrentPenType.move; break;
                case InkCanvasEditingMode.Select: _curPenMode = enCurrentPenType.select; break;
                case InkCanvasEditingMode.EraseByPoint:
                case InkCanvasEditingMode.EraseByStroke: _curPenMode = enCurrentPenType.pointEraser; break;
                default: _curPenMode = _inkPenType; break;
            }
            foreach (InkPage page in _documents)
                page.EditingMode = mode;
            Set_Cursor();
        }

        /// <summary>Inking again (the pen writes, not the mouse), with the pen type last chosen.</summary>
        public void Set_PenModeIsInk()
        {
            Set_InkEditingMode(InkCanvasEditingMode.Ink);
        }

        /// <summary>Each page's cursor for the editing mode (see set_PageCursor).</summary>
        public void Set_Cursor()
        {
            foreach (InkPage page in _documents)
                set_PageCursor(page);
        }

        /// <summary>Back to the first pen: black 2, highlighter yellow 20, inking with the pen.</summary>
        public void init_InkAttributes()
        {
            _penAttr = new_DrawingAttributes(false);
            _highlighterAttr = new_DrawingAttributes(true);
            set_InkPenType(enCurrentPenType.pen);
        }

        /// <summary>Keeps the pen, the highlighter and the mode until Restore_InkAttributes.</summary>
        public void Save_InkAttributes()
        {
            _savedPenAttr = _penAttr.Clone();
            _savedHighlighterAttr = _highlighterAttr.Clone();
            _savedInkPenType = _inkPenType;
            _savedEditingMode = _editingMode;
        }

        /// <summary>
        /// Takes back what Save_InkAttributes kept and keeps history again (what ink media turned
        /// off when it started playing).
        /// </summary>
        public void Restore_InkAttributes()
        {
            IsUndoRedoDisabled = false;
            if (_savedPenAttr == null)
                return;
            _penAttr = _savedPenAttr;
            _highlighterAttr = _savedHighlighterAttr;
            set_InkPenType(_savedInkPenType);
            Set_InkEditingMode(_savedEditingMode);
            _savedPenAttr = null;
        }

        // Inks with the pen or the highlighter from now on and tells InkRecEvent its type,
        // colour and tip, so a recording or ink chat draws with all three.
        private void set_InkPenType(enCurrentPenType penType)
        {
            _inkPenType = penType;
            foreach (InkPage page in _documents)
                page.DefaultDrawingAttributes = CurDrawingAttr;
            Set_InkEditingMode(InkCanvasEditingMode.Ink);

            InkPageEventArgs e = new InkPageEventArgs(en_InkPageEvent.pdPenTypeChanged);
            e.PenMode = penType;
            send_InkRecEvent(e);
            Set_InkTipColor(CurDrawingAttr.Color);
            Set_InkTipSizes(CurDrawingAttr.Width, CurDrawingAttr.Height);
        }

        private static DrawingAttributes new_DrawingAttributes(bool isHighlighter)
        {
            DrawingAttributes da = new DrawingAttributes();
            da.FitToCurve = true;
            da.IsHighlighter = isHighlighter;
            da.Color = isHighlighter ? Colors.Yellow : Colors.Black;
            da.Width = da.Height = isHighlighter ? 20.0 : 2.0;
            return da;
        }

        // Inking shows the pen (or nothing with the pen cursor off), selecting the arrow, the
        // hand the hand; erasing shows the page's SavedCursor, or InkCanvas' own eraser.
        private void set_PageCursor(InkPage page)
        {
            switch (page.EditingMode)
            {
                case InkCanvasEditingMode.Ink:
                case InkCanvasEditingMode.InkAndGesture:
                    page.Cursor = IsPenCursor ? Cursors.Pen : Cursors.None;
                    break;
                case InkCanvasEditingMode.Select:
                    page.Cursor = Cursors.Arrow;
                    break;
                case InkCanvasEditingMode.None:
                    page.Cursor = Cursors.Hand;
                    break;
                default:
                    page.Cursor = page.SavedCursor;
                    break;
            }
            page.ForceCursor = page.Cursor != null;
        }
        #endregion

        #region clearing and erasing
        /// <summary>Takes the ink off the current page (annotations stay); undoable.</summary>
        public void Clear_Screen()
        {
            InkPage page = CurInkPage;
            if (page == null)
                return;
            remove_FromPage(page, new StrokeCollection(page.Strokes), new UIElement[0]);
            send_InkRecEvent(new InkPageEventArgs(en_InkPageEvent.pdBTN_Clear));
        }

        /// <summary>
        /// Takes the ink and the annotations the user made off the current page (those of the
        /// PDF page stay); undoable.
        /// </summary>
        public void Clear_InkStrokesAndObjects()
        {
            InkPage page = CurInkPage;
            if (page == null)
                return;
            if (_flagSelectedAdorner)
                _rrm_ClearAdornerLayerOfElement();
            remove_FromPage(page, new StrokeCollection(page.Strokes),
                page.Children.Cast<UIElement>().Where(el => !is_PdfAnnotation(el)).ToList());
            send_InkRecEvent(new InkPageEventArgs(en_InkPageEvent.pdBTN_Clear));
        }

        /// <summary>
        /// Deletes what is selected on the current page: the annotation of the selection adorner
        /// (remove_SelectedAnnotation) and the strokes and elements of the page's selection, these
        /// as one undoable step.
        /// </summary>
        public void key_Delete()
        {
            InkPage page = CurInkPage;
            if (page == null)
                return;
            if (_flagSelectedAdorner && _SelectedAdorner != null)
                remove_SelectedAnnotation();
            StrokeCollection strokes = page.GetSelectedStrokes();
            List<UIElement> elements = page.GetSelectedElements().Where(page.Children.Contains).ToList();
            if (strokes.Count + elements.Count > 0)
                page.Select(new StrokeCollection());
            remove_FromPage(page, strokes, elements);
        }

        /// <summary>
        /// Takes off the current page the strokes that start at spt and end at ept (a stroke
        /// erased in a recording, known by its ends).
        /// </summary>
        public void Remove_ErasedStrokes(StylusPoint spt, StylusPoint ept)
        {
            InkPage page = CurInkPage;
            if (page == null)
                return;
            StrokeCollection erased = new StrokeCollection(page.Strokes.Where(s =>
                same_Point(s.StylusPoints[0], spt) && same_Point(s.StylusPoints[s.StylusPoints.Count - 1], ept)));
            remove_FromPage(page, erased, new UIElement[0]);
        }

        /// <summary>Takes off every page the strokes tagged with serialNumber under InkTagGuid.</summary>
        public void Remove_TaggedStrokes(int serialNumber)
        {
            foreach (InkPage page in _documents)
            {
                StrokeCollection tagged = new StrokeCollection(page.Strokes.Where(s =>
                    s.ContainsPropertyData(s_inkTagGuid) && Equals(s.GetPropertyData(s_inkTagGuid), serialNumber)));
                remove_FromPage(page, tagged, new UIElement[0]);
            }
        }

        private static bool same_Point(StylusPoint a, StylusPoint b)
        {
            return a.X == b.X && a.Y == b.Y;
        }
        #endregion

        #region drawing aids
        /// <summary>The ruler's line from start to end (page units) on the current page.</summary>
        public void Ink_RulerStroke(Point start, Point end, double width, Color color)
        {
            add_AidStroke(new[] { start, end }, width, color);
        }

        /// <summary>
        /// The protractor's angle on the current page: from the base line's end (end) to the
        /// vertex (start) and out to the measured arm's tip (arm).
        /// </summary>
        public void Ink_ProtractorStroke(Point start, Point end, Point arm, double width, Color color)
        {
            add_AidStroke(new[] { end, start, arm }, width, color);
        }

        /// <summary>The compass' circle, already in page units, on the current page.</summary>
        public void Ink_CircleStroke(Stroke stroke, double width, Color color)
        {
            if (CurInkPage == null)
                return;
            stroke.DrawingAttributes = aid_DrawingAttributes(width, color);
            CurInkPage.Strokes.Add(stroke);
        }

        private void add_AidStroke(Point[] points, double width, Color color)
        {
            if (CurInkPage == null)
                return;
            StylusPointCollection spc = new StylusPointCollection(points.Select(p => new StylusPoint(p.X, p.Y)));
            CurInkPage.Strokes.Add(new Stroke(spc, aid_DrawingAttributes(width, color)));
        }

        private static DrawingAttributes aid_DrawingAttributes(double width, Color color)
        {
            DrawingAttributes da = new DrawingAttributes();
            da.Color = color;
            da.Width = da.Height = width;
            return da;
        }
        #endregion

        #region page background
        /// <summary>Fills the current page with color (see Board_LoadAndFillTemplate).</summary>
        public void Set_PageBackgroundColor(Color color)
        {
            Board_LoadAndFillTemplate(color);
        }

        /// <summary>
        /// Shows image as page pageNo; the image is kept as a PNG in the temporary folder, as the
        /// page's UriPageBackground.
        /// </summary>
        public void Set_PageBackgroundImage(BitmapSource image, int pageNo)
        {
            InkPage page = Get_InkPage(pageNo);
            if (page == null)
                return;
            string file = save_Png(image, "bg" + DateTime.Now.Ticks.ToString());
            page.UriPageBackground = new Uri(file);
            reRender_Page(page);
        }

        /// <summary>Drops the current page's image or colour background; the page shows its PDF page again.</summary>
        public void Set_PageBackgroundClear()
        {
            InkPage page = CurInkPage;
            if (page == null)
                return;
            page.UriPageBackground = null;
            page.Background = null;
            reRender_CurrentPage();
        }
        #endregion

        #region pen groups
        /// <summary>
        /// Saves a pen layer (penGroup, pages matching this document's) as a PDF file: each page
        /// of this document with the layer's ink on it, and this document's own ink under it
        /// when isWithMasterInk. width and height are the caller's window size; pages keep the
        /// paper's size.
        /// </summary>
        public void LayerSaveAs_of_PenGroup(InkDocument penGroup, string fileName, bool isWithMasterInk, int width, int height)
        {
            using (CPDFDocWrap pdf = new CPDFDocWrap())
            {
                for (int i = 0; i < TotalPages; i++)
                {
                    InkPage master = _documents[i];
                    StrokeCollection strokes = new StrokeCollection();
                    if (isWithMasterInk && penGroup != this)
                        strokes.Add(master.Strokes);
                    InkPage layer = penGroup.Get_InkPage(i);
                    if (layer != null)
                        strokes.Add(layer.Strokes);
                    save_PageInto(pdf, i, i + 1, strokes, master);
                }
                pdf.Save(fileName);
            }
        }
        #endregion
    }
}
