using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DradaTro.Interactive.Action;
using DradaTro.Interactive.Annotation;

namespace EasyDocuments
{
    /// <summary>
    /// A button that reacts when pressed: the document hooks its press (and hooks it again when
    /// the button is pasted).
    /// </summary>
    public abstract class EasyAnnoButton : EasyAnnoShape
    {
        private MouseButtonEventHandler _pressed;

        internal void Hook(MouseButtonEventHandler pressed)
        {
            if (_pressed != null)
                MouseLeftButtonUp -= _pressed;
            _pressed = pressed;
            MouseLeftButtonUp += pressed;
        }
    }

    /// <summary>
    /// A toolpad button on the page: ToolpadButton below 1000 is a paper-toolpad tool
    /// (enPaperToolpad) HiClass runs, 1000 and above the action link that plays the annotations
    /// carrying that ActionLinkNumber.
    /// </summary>
    public class EasyAnnoToolpad : EasyAnnoButton
    {
        private static readonly Brush s_actionLink = EasyAnno.GlyphBrush("\u25B6", Colors.White, Colors.DarkOrange);

        public EasyAnnoToolpad()
        {
            Fill = s_actionLink;
        }

        /// <summary>Where the button stands on its page.</summary>
        public Rect AnnoRectPosition
        {
            get { return EasyAnno.Bounds(this); }
        }
    }

    /// <summary>
    /// A page link. Made by the user, ButtonNumber says where it goes (2000 first page, 2001
    /// previous, 2002 next, 2003 last, 2005 PageSelected, 0-based); one of the PDF's links
    /// carries its action (GetAction), which HiClass runs.
    /// </summary>
    public class EasyAnnoPagepad : EasyAnnoButton, IEasyPdfAnnotation
    {
        public EasyAnnoPagepad()
        {
            Fill = Brushes.Transparent;
            Stroke = null;
        }

        public CAnnotationWrap pdfAnnotation { get; internal set; }
        public int ButtonNumber { get; set; }
        public int PageSelected { get; set; }

        public CActionWrap GetAction()
        {
            return pdfAnnotation?.GetAction();
        }
    }

    /// <summary>A PDF link whose action shows a 3D view; HiClass runs GetAction when it is pressed.</summary>
    public class EasyAnnoLinkGoto3D : EasyAnnoElement, IEasyPdfAnnotation
    {
        public EasyAnnoLinkGoto3D()
        {
            Background = Brushes.Transparent;
        }

        public CAnnotationWrap pdfAnnotation { get; internal set; }

        public CActionWrap GetAction()
        {
            return pdfAnnotation?.GetAction();
        }
    }
}
