using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyDocuments
{
    /// <summary>
    /// Undo and redo steps of a document. A new step drops the steps that were undone; while
    /// Disabled nothing is kept and nothing can be undone. The last step stays open (Open) while
    /// the gesture that made it goes on, so what one drag of the eraser does is one step.
    /// Changed runs after every push, undo, redo and clear.
    /// </summary>
    internal class InkHistory<T> where T : class
    {
        private readonly List<T> _undo = new List<T>();
        private readonly List<T> _redo = new List<T>();
        private T _open;

        public bool Disabled { get; set; }

        public Action Changed;

        public bool CanUndo { get { return !Disabled && _undo.Count > 0; } }

        public bool CanRedo { get { return !Disabled && _redo.Count > 0; } }

        /// <summary>The last step while it may still grow; null once closed.</summary>
        public T Open { get { return Disabled ? null : _open; } }

        /// <summary>The step Undo would take back; null when there is none.</summary>
        public T Last { get { return Disabled || _undo.Count == 0 ? null : _undo[_undo.Count - 1]; } }

        public void Push(T step, bool keepOpen)
        {
            _open = null;
            if (Disabled)
                return;
            _undo.Add(step);
            _redo.Clear();
            if (keepOpen)
                _open = step;
            Changed?.Invoke();
        }

        public void Close()
        {
            _open = null;
        }

        /// <summary>The step to take back, now redoable; null when there is none.</summary>
        public T Undo()
        {
            return move_Last(_undo, _redo);
        }

        /// <summary>The step to do again, now undoable; null when there is none.</summary>
        public T Redo()
        {
            return move_Last(_redo, _undo);
        }

        public void Clear()
        {
            _undo.Clear();
            _redo.Clear();
            _open = null;
            Changed?.Invoke();
        }

        private T move_Last(List<T> from, List<T> to)
        {
            _open = null;
            if (Disabled || from.Count == 0)
                return null;
            T step = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            to.Add(step);
            Changed?.Invoke();
            return step;
        }
    }

    /// <summary>
    /// One step on a page: the strokes and elements it put on and took off, and the strokes and
    /// elements it moved or resized (Move maps the selection's old bounds onto its new ones;
    /// ElementsBefore/After are the elements' bounds).
    /// </summary>
    internal class InkEdit
    {
        public readonly InkPage Page;
        public readonly List<Stroke> Added = new List<Stroke>();
        public readonly List<Stroke> Removed = new List<Stroke>();
        public readonly List<UIElement> AddedElements = new List<UIElement>();
        // Removed elements and the place each had among the page's children.
        public readonly List<KeyValuePair<UIElement, int>> RemovedElements = new List<KeyValuePair<UIElement, int>>();
        public StrokeCollection Moved;
        public Matrix Move = Matrix.Identity;
        public Dictionary<UIElement, Rect> ElementsBefore;
        public Dictionary<UIElement, Rect> ElementsAfter;

        public InkEdit(InkPage page)
        {
            Page = page;
        }

        /// <summary>Adds a change to the step; a stroke put on and taken off in the same step leaves no trace.</summary>
        public void Merge(IEnumerable<Stroke> added, IEnumerable<Stroke> removed)
        {
            foreach (Stroke s in removed)
                if (!Added.Remove(s))
                    Removed.Add(s);
            foreach (Stroke s in added)
                if (!Removed.Remove(s))
                    Added.Add(s);
        }

        /// <summary>Call before the removed elements are taken off the page, so each keeps its place on undo.</summary>
        public void MergeElements(IEnumerable<UIElement> added, IEnumerable<UIElement> removed)
        {
            foreach (UIElement el in removed)
                if (!AddedElements.Remove(el))
                    RemovedElements.Add(new KeyValuePair<UIElement, int>(el, Page.Children.IndexOf(el)));
            foreach (UIElement el in added)
                if (RemovedElements.RemoveAll(kv => kv.Key == el) == 0)
                    AddedElements.Add(el);
        }

        public bool IsEmpty
        {
            get { return Added.Count + Removed.Count + AddedElements.Count + RemovedElements.Count == 0 && Moved == null; }
        }

        /// <summary>Takes the step back (undo) or does it again (redo).</summary>
        public void Apply(bool undo)
        {
            List<Stroke> off = undo ? Added : Removed;
            List<Stroke> on = undo ? Removed : Added;
            Page.Strokes.Remove(new StrokeCollection(off.Where(Page.Strokes.Contains)));
            Page.Strokes.Add(new StrokeCollection(on.Where(s => !Page.Strokes.Contains(s))));

            if (undo)
            {
                foreach (UIElement el in AddedElements)
                    Page.Children.Remove(el);
                // Back in the order they were taken off, each at its old place.
                foreach (KeyValuePair<UIElement, int> kv in Enumerable.Reverse(RemovedElements))
                    if (!Page.Children.Contains(kv.Key))
                        Page.Children.Insert(kv.Value < 0 ? Page.Children.Count : Math.Min(kv.Value, Page.Children.Count), kv.Key);
            }
            else
            {
                foreach (KeyValuePair<UIElement, int> kv in RemovedElements)
                    Page.Children.Remove(kv.Key);
                foreach (UIElement el in AddedElements)
                    if (!Page.Children.Contains(el))
                        Page.Children.Add(el);
            }

            if (Moved != null)
            {
                Matrix m = Move;
                if (undo && m.HasInverse)
                    m.Invert();
                if (!undo || Move.HasInverse)
                    Moved.Transform(m, false);
                set_Bounds(undo ? ElementsBefore : ElementsAfter);
            }
        }

        /// <summary>The place and size of each element (page units), as InkCanvas keeps them.</summary>
        public static Dictionary<UIElement, Rect> Bounds(IEnumerable<UIElement> elements)
        {
            Dictionary<UIElement, Rect> bounds = new Dictionary<UIElement, Rect>();
            foreach (UIElement el in elements)
            {
                FrameworkElement fe = el as FrameworkElement;
                bounds[el] = new Rect(InkCanvas.GetLeft(el), InkCanvas.GetTop(el),
                    fe == null ? 0 : fe.Width, fe == null ? 0 : fe.Height);
            }
            return bounds;
        }

        private static void set_Bounds(Dictionary<UIElement, Rect> bounds)
        {
            if (bounds == null)
                return;
            foreach (KeyValuePair<UIElement, Rect> kv in bounds)
            {
                InkCanvas.SetLeft(kv.Key, kv.Value.X);
                InkCanvas.SetTop(kv.Key, kv.Value.Y);
                FrameworkElement fe = kv.Key as FrameworkElement;
                if (fe != null)
                {
                    fe.Width = kv.Value.Width;
                    fe.Height = kv.Value.Height;
                }
            }
        }
    }

    /// <summary>
    /// History: every change of a page's strokes is kept as a step (one step per pen, eraser or
    /// selection gesture), as are moves and resizes of a selection and what key_Delete,
    /// Clear_InkStrokesAndObjects and the annotations (record_Elements) put on or take off.
    /// Undo and Redo take a step back or do it again on its page, showing that page.
    /// </summary>
    public partial class InkDocument
    {
        private readonly InkHistory<InkEdit> _history = new InkHistory<InkEdit>();
        // Above 0 while the document itself changes pages (undo, redo, a recorded edit): such
        // changes are not recorded again.
        private int _historyBusy;
        // Selection bounds and element bounds when a move or resize of the selection begins.
        private Rect _selectionFrom, _selectionTo;
        private Dictionary<UIElement, Rect> _selectionElements;

        public bool CanUnDo { get { return _history.CanUndo; } }

        public bool CanReDo { get { return _history.CanRedo; } }

        /// <summary>
        /// While set, changes are not kept and nothing can be undone (ink media and the stroke
        /// player add and take off strokes of their own). Restore_InkAttributes sets it back.
        /// </summary>
        public bool IsUndoRedoDisabled
        {
            get { return _history.Disabled; }
            set { _history.Disabled = value; }
        }

        // Steps on pages taken out of the document are passed over.
        public void Undo()
        {
            InkEdit edit;
            do edit = _history.Undo(); while (edit != null && !_documents.Contains(edit.Page));
            apply_Step(edit, true);
        }

        public void Redo()
        {
            InkEdit edit;
            do edit = _history.Redo(); while (edit != null && !_documents.Contains(edit.Page));
            apply_Step(edit, false);
        }

        public void Clear_UndoRedoStack()
        {
            _history.Clear();
        }

        /// <summary>
        /// Lets the history know of elements put on (added) and taken off (removed) a page outside
        /// its strokes, as one step. Call it before the removed ones are taken off.
        /// </summary>
        internal void record_Elements(InkPage page, IEnumerable<UIElement> added, IEnumerable<UIElement> removed)
        {
            InkEdit edit = new InkEdit(page);
            edit.MergeElements(added, removed);
            _history.Push(edit, false);
        }

        /// <summary>
        /// Gives a page the document's pen, editing mode and cursor and hooks it (once) to the
        /// history and to the shape and tag rules of collected strokes; run each time the page is
        /// shown (Loaded, a class handler).
        /// </summary>
        internal void watch_InkPage(InkPage page)
        {
            page.DefaultDrawingAttributes = CurDrawingAttr;
            page.EditingMode = _editingMode;
            set_PageCursor(page);
            page.Strokes.StrokesChanged -= Strokes_Changed;
            page.Strokes.StrokesChanged += Strokes_Changed;
            page.StrokesReplaced -= Page_StrokesReplaced;
            page.StrokesReplaced += Page_StrokesReplaced;
            page.StrokeCollected -= Page_StrokeCollected;
            page.StrokeCollected += Page_StrokeCollected;
            page.LostMouseCapture -= Page_LostCapture;
            page.LostMouseCapture += Page_LostCapture;
            page.LostStylusCapture -= Page_LostCapture;
            page.LostStylusCapture += Page_LostCapture;
            page.SelectionMoving -= Page_SelectionEditing;
            page.SelectionMoving += Page_SelectionEditing;
            page.SelectionResizing -= Page_SelectionEditing;
            page.SelectionResizing += Page_SelectionEditing;
            page.SelectionMoved -= Page_SelectionEdited;
            page.SelectionMoved += Page_SelectionEdited;
            page.SelectionResized -= Page_SelectionEdited;
            page.SelectionResized += Page_SelectionEdited;
        }

        // Runs a change of the document's own on a page: not recorded by the stroke watch and
        // not reported as erased by the user.
        private void change_Page(InkPage page, Action change)
        {
            _historyBusy++;
            page.LockInkEraser = true;
            try { change(); }
            finally
            {
                page.LockInkEraser = false;
                _historyBusy--;
            }
        }

        // Takes strokes and elements off a page as one undoable step.
        private void remove_FromPage(InkPage page, StrokeCollection strokes, IList<UIElement> elements)
        {
            if (strokes.Count == 0 && elements.Count == 0)
                return;
            InkEdit edit = new InkEdit(page);
            edit.Merge(Enumerable.Empty<Stroke>(), strokes);
            edit.MergeElements(Enumerable.Empty<UIElement>(), elements);
            change_Page(page, () =>
            {
                page.Strokes.Remove(strokes);
                foreach (UIElement el in elements)
                    page.Children.Remove(el);
            });
            _history.Push(edit, false);
        }

        private void apply_Step(InkEdit edit, bool undo)
        {
            if (edit == null)
                return;
            InkPage page = edit.Page;
            if (page.EditingMode == InkCanvasEditingMode.Select)
                page.Select(new StrokeCollection());
            change_Page(page, () => edit.Apply(undo));
            if (page != CurInkPage)
                GotoPage(page.PageNo, false);
        }

        private void Strokes_Changed(object sender, StrokeCollectionChangedEventArgs e)
        {
            if (_historyBusy > 0)
                return;
            InkPage page = _documents.Find(p => p.Strokes == sender);
            if (page == null)
                return;
            // Changes made while the page holds the pen or mouse belong to one gesture.
            bool gesture = page.IsMouseCaptureWithin || page.IsStylusCaptureWithin;
            InkEdit edit = _history.Open;
            if (edit == null || edit.Page != page || !gesture)
            {
                edit = new InkEdit(page);
                _history.Push(edit, gesture);
            }
            edit.Merge(e.Added, e.Removed);
        }

        private void Page_StrokesReplaced(object sender, InkCanvasStrokesReplacedEventArgs e)
        {
            e.PreviousStrokes.StrokesChanged -= Strokes_Changed;
            e.NewStrokes.StrokesChanged += Strokes_Changed;
        }

        private void Page_LostCapture(object sender, EventArgs e)
        {
            _history.Close();
        }

        private void Page_SelectionEditing(object sender, InkCanvasSelectionEditingEventArgs e)
        {
            _selectionFrom = e.OldRectangle;
            _selectionTo = e.NewRectangle;
            _selectionElements = InkEdit.Bounds(((InkPage)sender).GetSelectedElements());
        }

        private void Page_SelectionEdited(object sender, EventArgs e)
        {
            InkPage page = (InkPage)sender;
            InkEdit edit = new InkEdit(page);
            edit.Moved = page.GetSelectedStrokes();
            edit.Move = map_Rect(_selectionFrom, _selectionTo);
            edit.ElementsBefore = _selectionElements;
            edit.ElementsAfter = InkEdit.Bounds(page.GetSelectedElements());
            _history.Push(edit, false);
        }

        // The matrix that takes rectangle from onto rectangle to.
        private static Matrix map_Rect(Rect from, Rect to)
        {
            Matrix m = Matrix.Identity;
            m.Translate(-from.X, -from.Y);
            m.Scale(from.Width > 0 ? to.Width / from.Width : 1, from.Height > 0 ? to.Height / from.Height : 1);
            m.Translate(to.X, to.Y);
            return m;
        }
    }
}
