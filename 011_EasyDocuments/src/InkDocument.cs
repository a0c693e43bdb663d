using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DradaTro;
using EasyUIControl;

namespace EasyDocuments
{
    /// <summary>
    /// A document of ink pages over PDF pages. Documents holds one InkPage per page of
    /// CurrentPDF (the PDF page is the page's background, the InkPage carries ink and
    /// annotations); a layer document (made with a page count) has InkPages only. _book keeps the
    /// page order and the current page; every change of the shown page raises InkDocuEvent with
    /// _P_ChangeDoc so the window attaches CurInkPage again.
    /// This part holds the document, its pages, the PDF and the rendering; ink editing and
    /// annotations are further partial files of this class.
    /// </summary>
    public partial class InkDocument
    {
        private readonly List<InkPage> _documents = new List<InkPage>();
        private readonly InkPageBook<InkPage> _book;
        private CPDFDocWrap _currentPDF;
        private bool _isInkRecord;
        private bool _isReversedRenderingPageColor;
        // Start of the ink recording, in ms (DateTime ticks / 10000); InkRecEvent's TimeTick counts from here.
        private long _inkRecStartTime;
        // Documents\HandiPDF\<application>, shared by all documents of the program once set up.
        private static string s_documentFolder;

        public event InkDocumentEventHandler InkDocuEvent;
        public event InkPageEventHandler InkRecEvent;

        public InkDocument(string documentName, double paperWidth, double paperHeight)
        {
            DocumentName = documentName;
            _book = new InkPageBook<InkPage>(_documents, (page, pageNo) => page.PageNo = pageNo);
            set_PaperSize(paperWidth, paperHeight);
            _inkRecStartTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            _history.Changed = () => send_InkDocuEvent(this, enAttrCommand._P_HistoryChanged);
        }

        /// <summary>A layer document: totalPages blank ink pages and no PDF.</summary>
        public InkDocument(string documentName, double paperWidth, double paperHeight, int totalPages)
            : this(documentName, paperWidth, paperHeight)
        {
            _book.Resize(totalPages, new_InkPage);
        }

        #region document state
        public List<InkPage> Documents { get { return _documents; } }

        public int CurPageNumber { get { return _book.Current; } }

        public int TotalPages { get { return _documents.Count; } }

        public InkPage CurInkPage { get { return _book.CurrentPage; } }

        public CPDFDocWrap CurrentPDF { get { return _currentPDF; } }

        public CPDFPageWrap CurPDFPage { get { return pdf_GetPage(); } }

        public bool IsFirstPage { get { return CurPageNumber == 0; } }

        public bool IsLastPage { get { return CurPageNumber >= TotalPages - 1; } }

        public string DocumentName { get; private set; }

        public enDocumentType DocumentType { get; set; }

        public enProductName HandiPDFApplicationName { get; set; }

        public double PaperWidth { get; set; }

        public double PaperHeight { get; set; }

        public enPaperDirection PaperDirection { get; set; }

        public enPaperSize PaperSize { get; set; }

        public int MyLayerNumber { get; set; }

        public Window OwnerWindow { get; set; }

        /// <summary>Page rendering scale: 1 renders a page at the paper's size in pixels.</summary>
        public float PageRenderQuility { get; set; } = 1.0f;

        /// <summary>Height of the page still visible below the top of the viewer, in page units.</summary>
        public double PDFViewerHeight { get; set; }

        /// <summary>Page coordinate shown at the top of the viewer.</summary>
        public double ScrollMarginTop { get; set; }

        public bool IsSaveIncrementalOnly { get; set; }

        /// <summary>The document's current ink colour (that of CurDrawingAttr; Set_InkTipColor sets it).</summary>
        public Color CurrentPageColor { get { return CurDrawingAttr.Color; } }

        /// <summary>
        /// Ink is being recorded: setting it starts the clock that InkRecEvent's TimeTick counts from.
        /// </summary>
        public bool IsInkRecord
        {
            get { return _isInkRecord; }
            set
            {
                if (value && !_isInkRecord)
                    _inkRecStartTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                _isInkRecord = value;
            }
        }

        /// <summary>Pages are rendered with their colours inverted (white on black board).</summary>
        public bool IsReversedRenderingPageColor
        {
            get { return _isReversedRenderingPageColor; }
            set
            {
                _isReversedRenderingPageColor = value;
                foreach (InkPage page in _documents)
                    page.RenderedQuality = 0;
                render_CurrentDocumentPage();
            }
        }
        #endregion

        #region folders
        public string DocumentTemporaryFolder { get { return document_Folder("Temp"); } }

        public string DocumentSaveFolder { get { return document_Folder("Save"); } }

        public string DocumentClassTalkFolder { get { return document_Folder("ClassTalk"); } }

        private static string document_Folder(string name)
        {
            return s_documentFolder == null ? null : Path.Combine(s_documentFolder, name) + Path.DirectorySeparatorChar;
        }

        /// <summary>Makes Documents\HandiPDF\&lt;HandiPDFApplicationName&gt; and its Temp, Save and ClassTalk folders.</summary>
        public void Setup_HandiPDFDocumentFolder()
        {
            s_documentFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "HandiPDF", HandiPDFApplicationName.ToString());
            Directory.CreateDirectory(DocumentTemporaryFolder);
            Directory.CreateDirectory(DocumentSaveFolder);
            Directory.CreateDirectory(DocumentClassTalkFolder);
        }

        /// <summary>Empties the temporary folder of what earlier sessions left there.</summary>
        public void Clean_HandiPDFDocumentFolder()
        {
            if (DocumentTemporaryFolder == null || !Directory.Exists(DocumentTemporaryFolder))
                return;
            Clear_HandiPDFTemporaryFiles(DocumentTemporaryFolder);
            foreach (string dir in Directory.GetDirectories(DocumentTemporaryFolder))
            {
                try { Directory.Delete(dir, true); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        /// <summary>Deletes the files in folder; files still in use stay.</summary>
        public void Clear_HandiPDFTemporaryFiles(string folder)
        {
            if (folder == null || !Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder))
            {
                try { File.Delete(file); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
        #endregion

        #region pages
        public InkPage Get_InkPage(int pageNo)
        {
            return (pageNo >= 0 && pageNo < _documents.Count) ? _documents[pageNo] : null;
        }

        /// <summary>Shows the first page.</summary>
        public void Init_FirstPage()
        {
            if (_book.Goto(0))
                show_CurrentPage();
        }

        /// <summary>
        /// Makes pageNo (0-based) the current page, renders it and tells the window. A number
        /// outside the document is ignored; the current page is shown again only when isForced.
        /// </summary>
        public void GotoPage(int pageNo, bool isForced)
        {
            if (pageNo == CurPageNumber && !isForced)
                return;
            if (_book.Goto(pageNo))
                show_CurrentPage();
        }

        /// <summary>
        /// Brings the document to totalPages pages of the paper's size (a pen layer follows the
        /// page count of the master document).
        /// </summary>
        public void Reorganize_InkPagesInDocument(int totalPages)
        {
            foreach (InkPage page in _book.Resize(totalPages, new_InkPage))
                detach_FromParent(page);
            if (_currentPDF != null)
            {
                while (_currentPDF.GetPageCount() > totalPages)
                    _currentPDF.RemovePage(_currentPDF.GetPageCount());
                while (_currentPDF.GetPageCount() < totalPages)
                    _currentPDF.InsertPage(_currentPDF.GetPageCount() + 1, to_Points(PaperWidth), to_Points(PaperHeight)).Unload();
            }
            foreach (InkPage page in _documents)
            {
                page.Width = PaperWidth;
                page.Height = PaperHeight;
            }
        }

        /// <summary>Takes ink, annotations, backgrounds and group-study images off every page.</summary>
        public void Dispose_InkDocuments()
        {
            foreach (InkPage page in _documents)
            {
                page.Strokes.Clear();
                page.Children.Clear();
                page.Background = null;
                page.RenderedQuality = 0;
                page.GroupStudyBitmapsource = null;
            }
            _book.Goto(0);
        }

        public void Dispose_GroupstudyBitmapSource()
        {
            foreach (InkPage page in _documents)
                page.GroupStudyBitmapsource = null;
        }

        /// <summary>Drops the rendered backgrounds; pages are rendered again when shown.</summary>
        public void Dispose_PageBackground()
        {
            foreach (InkPage page in _documents)
            {
                page.Background = null;
                page.RenderedQuality = 0;
            }
        }

        private InkPage new_InkPage(int pageNo)
        {
            return new InkPage(this, pageNo, PaperWidth, PaperHeight);
        }

        private void set_PaperSize(double paperWidth, double paperHeight)
        {
            PaperWidth = paperWidth;
            PaperHeight = paperHeight;
            PaperDirection = paperWidth >= paperHeight ? enPaperDirection.Landscape : enPaperDirection.Potrate;
        }

        // Renders the current page, lets go of the renderings of pages away from it (the page
        // before and after stay, as the window shows them beside it) and tells the window.
        private void show_CurrentPage()
        {
            for (int i = 0; i < _documents.Count; i++)
            {
                if (Math.Abs(i - CurPageNumber) > 1 && _documents[i].RenderedQuality > 0)
                {
                    _documents[i].Background = null;
                    _documents[i].RenderedQuality = 0;
                }
            }
            render_CurrentDocumentPage();
            send_InkDocuEvent(this, enAttrCommand._P_ChangeDoc);
        }

        /// <summary>Takes an element off the panel or border it stands in, so it can be shown elsewhere.</summary>
        internal static void detach_FromParent(FrameworkElement element)
        {
            if (element.Parent is Decorator decorator)
                decorator.Child = null;
            else if (element.Parent is Panel panel)
                panel.Children.Remove(element);
            else if (element.Parent is ContentControl content)
                content.Content = null;
        }
        #endregion

        #region events
        // Raises InkDocuEvent for command (mpt: where on the page, for _P_Hardkey), stamped with the layer.
        private void send_InkDocuEvent(object sender, enAttrCommand command, Point mpt = default)
        {
            InkDocumentEventArgs e = new InkDocumentEventArgs(command);
            e.MPT = mpt;
            e.PenID = MyLayerNumber;
            InkDocuEvent?.Invoke(sender, e);
        }

        /// <summary>Raises InkRecEvent for ink on this document's pages, stamped with the layer and the recording time.</summary>
        internal void send_InkRecEvent(InkPageEventArgs e)
        {
            e.PenID = MyLayerNumber;
            e.TimeTick = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond - _inkRecStartTime;
            InkRecEvent?.Invoke(this, e);
        }
        #endregion
    }
}
