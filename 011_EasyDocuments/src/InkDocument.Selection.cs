using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using EasyUIControl;

namespace EasyDocuments
{
    /// <summary>
    /// Selecting annotations and pressing them. On a page in Select mode a press selects the
    /// annotation under it (framed by an AnnotationAdorner to move, size and turn it) and a press
    /// beside the annotations clears the selection; with an eraser it selects the annotation and
    /// reports _P_Erased. Without a tool (hand) a press runs the annotation: links open, memos
    /// and notes open, players start or stop; toolpad and page buttons act in every mode but Select.
    /// A right click is reported as _P_ContextMenu.
    /// </summary>
    public partial class InkDocument
    {
        /// <summary>The selected annotation (the element itself); null when none is.</summary>
        public FrameworkElement _SelectedAdorner { get; private set; }

        public bool _flagSelectedAdorner { get; private set; }

        /// <summary>The frame around the selected annotation.</summary>
        public AnnotationAdorner CurrentSelectedAdorner { get; private set; }

        public void _rrm_SelectAdornerOfAnnotation(UIElement element)
        {
            _rrm_ClearAdornerLayerOfElement();
            FrameworkElement annotation = element as FrameworkElement;
            if (annotation == null)
                return;
            _SelectedAdorner = annotation;
            _flagSelectedAdorner = true;
            if (annotation is EasyAnnoU3D u3d)
                u3d.AnnoEditingState = enEditingState.enSelected;
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(annotation);
            if (layer == null)
                return;
            CurrentSelectedAdorner = new AnnotationAdorner(annotation) { Changed = e => (e as EasyAnnoWidget)?.raise_ChangePosition() };
            layer.Add(CurrentSelectedAdorner);
        }

        public void _rrm_ClearAdornerLayerOfElement()
        {
            if (CurrentSelectedAdorner != null)
                AdornerLayer.GetAdornerLayer(_SelectedAdorner)?.Remove(CurrentSelectedAdorner);
            if (_SelectedAdorner is EasyAnnoU3D u3d)
                u3d.AnnoEditingState = enEditingState.enNoSelect;
            CurrentSelectedAdorner = null;
            _SelectedAdorner = null;
            _flagSelectedAdorner = false;
        }

        /// <summary>Selects the annotation again (after something else was selected meanwhile).</summary>
        public void Comback_To_SelectAdornerOfAnnotation(UIElement element)
        {
            _rrm_SelectAdornerOfAnnotation(element);
        }

        /// <summary>Whether an annotation (or an open memo) of the current page lies under point (page units).</summary>
        public bool IsExistHittingAnnotation(Point point)
        {
            return CurInkPage != null && CurInkPage.Children.OfType<FrameworkElement>()
                .Any(c => (c is IEasyAnnotation || c is MemoNoteControl) && c.Visibility == Visibility.Visible && EasyAnno.Bounds(c).Contains(point));
        }

        #region colour and border of the selected annotation
        /// <summary>Asks for the selected annotation's fill colour and gives it; returns the colour it has.</summary>
        public Color cmf_BorderFillColor()
        {
            Color color = pick_Color(look_Of(_SelectedAdorner, false), out bool picked);
            if (picked)
                set_Look(_SelectedAdorner, new SolidColorBrush(color), null, null);
            return color;
        }

        /// <summary>Asks for the selected annotation's border colour and gives it; returns the colour it has.</summary>
        public Color cmf_BorderColor()
        {
            Color color = pick_Color(look_Of(_SelectedAdorner, true), out bool picked);
            if (picked)
                set_Look(_SelectedAdorner, null, new SolidColorBrush(color), null);
            return color;
        }

        /// <summary>Asks for the selected annotation's border thickness and gives it; returns the thickness it has.</summary>
        public double cmf_Borderthickness()
        {
            FrameworkElement element = _SelectedAdorner;
            double thickness = element is EasyAnnoShapePath path && path.XPath != null ? path.XPath.StrokeThickness
                : element is Shape shape ? shape.StrokeThickness
                : element is Border border ? border.BorderThickness.Left
                : element is Control control ? control.BorderThickness.Left : 0;
            if (element == null)
                return thickness;
            ThicknessDialog dlg = new ThicknessDialog { Owner = OwnerWindow, StrokeSize = thickness, StrokeColor = look_Of(element, true) };
            dlg.ShowDialog();
            if (!dlg.StrokeResult)
                return thickness;
            set_Look(element, null, null, dlg.StrokeSize);
            return dlg.StrokeSize;
        }

        private Color pick_Color(Color current, out bool picked)
        {
            picked = false;
            if (_SelectedAdorner == null)
                return current;
            shColorDialog dlg = new shColorDialog { Owner = OwnerWindow, CurrentColor = current };
            dlg.ShowDialog();
            picked = dlg.Result == EasyUIControl.DialogResult.Ok;
            return picked ? dlg.CurrentColor : current;
        }

        // The annotation's fill or border colour: a shape path's figure, a shape's fill and
        // stroke, a border's or control's background and border brush.
        private static Color look_Of(FrameworkElement element, bool isBorder)
        {
            Brush brush = element is EasyAnnoShapePath path && path.XPath != null ? (isBorder ? path.XPath.Stroke : path.XPath.Fill)
                : element is Shape shape ? (isBorder ? shape.Stroke : shape.Fill)
                : element is Border border ? (isBorder ? border.BorderBrush : border.Background)
                : element is Control control ? (isBorder ? control.BorderBrush : control.Background) : null;
            return (brush as SolidColorBrush)?.Color ?? Colors.Transparent;
        }

        private static void set_Look(FrameworkElement element, Brush fill, Brush stroke, double? thickness)
        {
            if (element is EasyAnnoShapePath path && path.XPath != null)
            {
                path.XPath.Fill = fill ?? path.XPath.Fill;
                path.XPath.Stroke = stroke ?? path.XPath.Stroke;
                path.XPath.StrokeThickness = thickness ?? path.XPath.StrokeThickness;
                path.XPath.Invalidate();
            }
            else if (element is Shape shape)
            {
                shape.Fill = fill ?? shape.Fill;
                shape.Stroke = stroke ?? shape.Stroke;
                shape.StrokeThickness = thickness ?? shape.StrokeThickness;
            }
            else if (element is Border border)
            {
                border.Background = fill ?? border.Background;
                border.BorderBrush = stroke ?? border.BorderBrush;
                border.BorderThickness = thickness.HasValue ? new Thickness(thickness.Value) : border.BorderThickness;
            }
            else if (element is Control control)
            {
                control.Background = fill ?? control.Background;
                control.BorderBrush = stroke ?? control.BorderBrush;
                control.BorderThickness = thickness.HasValue ? new Thickness(thickness.Value) : control.BorderThickness;
            }
        }
        #endregion

        #region pressing annotations
        // Every InkPage's showing (the page is watched, its PDF annotations loaded the first time),
        // presses and ink reach its document (class handlers, set up once for the program before
        // the first document is made).
        static InkDocument()
        {
            EventManager.RegisterClassHandler(typeof(InkPage), FrameworkElement.LoadedEvent, new RoutedEventHandler((s, e) =>
            {
                InkPage page = (InkPage)s;
                page.Owner?.watch_InkPage(page);
                page.Owner?.load_PdfAnnotations(page);
            }));
            EventManager.RegisterClassHandler(typeof(InkPage), UIElement.PreviewMouseLeftButtonDownEvent,
                new MouseButtonEventHandler((s, e) => (s as InkPage)?.Owner?.page_Pressed((InkPage)s, e)));
            EventManager.RegisterClassHandler(typeof(InkPage), UIElement.MouseLeftButtonUpEvent,
                new MouseButtonEventHandler((s, e) => (s as InkPage)?.Owner?.page_Released((InkPage)s, e)));
            EventManager.RegisterClassHandler(typeof(InkPage), UIElement.MouseRightButtonUpEvent,
                new MouseButtonEventHandler((s, e) => (s as InkPage)?.Owner?.page_ContextMenu((InkPage)s, e)), true);
            EventManager.RegisterClassHandler(typeof(InkPage), InkCanvas.StrokeCollectedEvent,
                new InkCanvasStrokeCollectedEventHandler((s, e) => (s as InkPage)?.Owner?.page_Inked(e)));
        }

        private void page_Pressed(InkPage page, MouseButtonEventArgs e)
        {
            DependencyObject source = e.OriginalSource as DependencyObject;
            if (CurrentSelectedAdorner != null && is_Inside(source, CurrentSelectedAdorner))
                return;
            FrameworkElement annotation = annotation_At(page, source);
            switch (page.EditingMode)
            {
                case InkCanvasEditingMode.Select:
                    if (annotation == null)
                    {
                        _rrm_ClearAdornerLayerOfElement();
                        return;
                    }
                    _rrm_SelectAdornerOfAnnotation(annotation);
                    e.Handled = true;
                    break;
                case InkCanvasEditingMode.EraseByPoint:
                case InkCanvasEditingMode.EraseByStroke:
                    if (annotation == null)
                        return;
                    _rrm_SelectAdornerOfAnnotation(annotation);
                    e.Handled = true;
                    send_InkDocuEvent(this, enAttrCommand._P_Erased);
                    break;
            }
        }

        private void page_Released(InkPage page, MouseButtonEventArgs e)
        {
            FrameworkElement annotation = annotation_At(page, e.OriginalSource as DependencyObject);
            if (annotation != null && !(annotation is EasyAnnoButton) && page.EditingMode == InkCanvasEditingMode.None)
                activate_Annotation(annotation);
        }

        // Toolpad and page buttons act on their own press (hooked when made or pasted).
        private void button_Pressed(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement button = (FrameworkElement)sender;
            if ((button.Parent as InkPage)?.EditingMode == InkCanvasEditingMode.Select)
                return;
            activate_Annotation(button);
            e.Handled = true;
        }

        // A right click reports _P_ContextMenu: on the selected annotation (or its frame) with the
        // annotation as sender (HiClass opens its property dialog), elsewhere with this document.
        private void page_ContextMenu(InkPage page, MouseButtonEventArgs e)
        {
            DependencyObject source = e.OriginalSource as DependencyObject;
            bool onSelected = _SelectedAdorner != null
                && (is_Inside(source, CurrentSelectedAdorner) || annotation_At(page, source) == _SelectedAdorner);
            send_InkDocuEvent(onSelected ? _SelectedAdorner : (object)this, enAttrCommand._P_ContextMenu);
        }

        private void page_Inked(InkCanvasStrokeCollectedEventArgs e)
        {
            if (!IsEnabledHardSticker || e.Stroke.StylusPoints.Count == 0)
                return;
            send_InkDocuEvent(this, enAttrCommand._P_Hardkey, (Point)e.Stroke.StylusPoints[0]);
        }

        /// <summary>
        /// Runs an annotation as a press (or its printed sticker) does: a toolpad tool goes to
        /// HiClass (_P_Toolpad) and an action link plays its annotations; a page link turns the
        /// page (a PDF link goes to HiClass, _P_LinkGoto); ink media goes to HiClass as when it is
        /// made (_P_AnnotCreated); players start or stop; web links and files open; memos and
        /// notes open.
        /// </summary>
        private void activate_Annotation(FrameworkElement annotation)
        {
            switch (annotation)
            {
                case EasyAnnoToolpad pad:
                    if (pad.ToolpadButton >= FirstActionLinkNumber)
                        run_ActionLink(pad.ToolpadButton);
                    else
                        send_InkDocuEvent(pad, enAttrCommand._P_Toolpad);
                    break;
                case EasyAnnoPagepad link:
                    if (link.pdfAnnotation != null)
                        send_InkDocuEvent(link, enAttrCommand._P_LinkGoto);
                    else
                        GotoPage(link_Page(link), false);
                    break;
                case EasyAnnoLinkGoto3D link3D:
                    send_InkDocuEvent(link3D, enAttrCommand._P_LinkGoto);
                    break;
                case EasyAnnoInkMedia media:
                    send_InkDocuEvent(media, enAttrCommand._P_AnnotCreated);
                    break;
                case IEasyPlayable played:
                    if (played.IsPlaying)
                        played.Stop();
                    else
                        played.Play();
                    break;
                case EasyAnnoWEB web:
                    open_Shell(web.Link);
                    break;
                case EasyAnnoAttachFile file:
                    open_Shell(file.FileName);
                    break;
                case EasyAnnoTextMemo memo:
                    memo.Set_InkPage(memo.Parent as InkPage);
                    break;
                case EasyAnnoPopup note:
                    note.Toggle();
                    break;
            }
        }

        // 2000 first, 2001 previous, 2002 next, 2003 last page; otherwise the chosen page.
        private int link_Page(EasyAnnoPagepad link)
        {
            switch (link.ButtonNumber)
            {
                case 2000: return 0;
                case 2001: return CurPageNumber - 1;
                case 2002: return CurPageNumber + 1;
                case 2003: return TotalPages - 1;
                default: return link.PageSelected;
            }
        }

        private static void open_Shell(string target)
        {
            if (string.IsNullOrWhiteSpace(target))
                return;
            try
            {
                Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
            }
            catch (Win32Exception e)
            {
                Debug.WriteLine("[Annotation link] " + target + " -> " + e.Message);
            }
        }

        // The annotation of page the pressed element belongs to; null for the page itself and for
        // other elements on it (memo notes, drawn shapes), which the page handles.
        private static FrameworkElement annotation_At(InkPage page, DependencyObject source)
        {
            for (DependencyObject d = source; d != null && d != page; d = parent_Of(d))
                if (d is FrameworkElement fe && fe.Parent == page)
                    return fe is IEasyAnnotation ? fe : null;
            return null;
        }

        private static bool is_Inside(DependencyObject source, DependencyObject ancestor)
        {
            for (DependencyObject d = source; d != null; d = parent_Of(d))
                if (d == ancestor)
                    return true;
            return false;
        }

        private static DependencyObject parent_Of(DependencyObject d)
        {
            return d is Visual || d is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
        }
        #endregion
    }

    /// <summary>What HiClass reads of the selected annotation.</summary>
    public static class AnnotationSelection
    {
        extension(FrameworkElement element)
        {
            /// <summary>The annotation the selection frame stands on: the selected element itself.</summary>
            public FrameworkElement Adorned => element;
        }
    }
}
