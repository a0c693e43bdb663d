using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

using System.Xml;

using EasyDocuments;
using HiClass3DSDK;

using MessageBox = System.Windows.MessageBox;

namespace HiClass
{
  /// <summary>
  /// MainWindow.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Turns the 1-based, inclusive page range pr into zero-based indexes into
    /// inkDocument.Documents. It builds one PageContent/FixedPage per printed sheet and adds them
    /// to a new FixedDocument in order. Callers must handle a null result, which the
    /// one-page-per-sheet path returns after any exception.
    /// </summary>
    public System.Windows.Documents.FixedDocument CreateFixedDocumentToPrint(InkDocument inkDocument, PageRange pr)
    {
      // papersizeCurrentPageSize picks the one-page-per-sheet path with per-type conversion of
      // annotations. Any other paper size takes the two-pages-per-sheet path below.
      if (inkDocument.PaperSize == EasyDocuments.enPaperSize.papersizeCurrentPageSize)//current page size
      {
        /* ********************************************
        * Common interface for PRINT
        * ********************************************
        * Returns FixedDocument	
        * - inkDocument      
        *
        **********************************************/
        System.Windows.Documents.FixedDocument prtDoc = new System.Windows.Documents.FixedDocument();
        Debug.WriteLine("[Print From<" + pr.PageFrom.ToString() + "> To<" + pr.PageTo.ToString() + "> ]->Fixed DocumentPagenator.PageSize[" + prtDoc.DocumentPaginator.PageSize.ToString() + "] >> PaperSize[" + inkDocument.PaperSize.ToString() + "] >> PaperDirection[" + inkDocument.PaperDirection.ToString() + "]");
        // Converts the 1-based start to a zero-based index and clamps it at 0, so PageFrom 0 or 1
        // both start at index 0.
        int _pageCntFrom = pr.PageFrom - 1 >= 0 ? pr.PageFrom - 1 : 0;
        // The end index is clamped into 0..Count-1. For example, PageTo 99 on a 5-page document
        // gives 4, and PageTo 0 gives 0 (a single page). If Count is 0 and PageTo is at least 1,
        // the result is -1 and the loop does not run.
        int _pageCntTo = pr.PageTo - 1 < 0 ? 0 :
            pr.PageTo - 1 <= inkDocument.Documents.Count - 1 ? pr.PageTo - 1 : inkDocument.Documents.Count - 1;

        // Each iteration produces exactly one sheet for one source page, so the document gets
        // _pageCntTo - _pageCntFrom + 1 pages.
        for (int currentPageNo = _pageCntFrom; currentPageNo <= _pageCntTo; currentPageNo++)
        {
          int printingStep = currentPageNo;
          try
          {
            // The FixedPage gets a white background so areas not covered by the canvas print as
            // paper white.
            PageContent pageContent = new PageContent();
            FixedPage fixedPage = new FixedPage();
            fixedPage.Background = System.Windows.Media.Brushes.White;
            // In this branch the landscape setting gets the wider 1122.5 width and the portrait
            // setting gets the narrower 793.7 width. Both pairs are A4 in WPF units of 1/96 inch
            // (210 mm x 297 mm). The ink canvas itself keeps the source page size whichever pair
            // is chosen.
            if (inkDocument.PaperDirection == EasyDocuments.enPaperDirection.PaperDirectionLandScape)
            {
              fixedPage.Width = pageContent.Width = 1122.5; fixedPage.Height = pageContent.Height = 793.7;
            }
            else
            {
              fixedPage.Width = pageContent.Width = 793.7; fixedPage.Height = pageContent.Height = 1122.5;
            }
            Debug.WriteLine("[PRINT<" + currentPageNo.ToString() + "> ] -> fixedPage[" + fixedPage.Width.ToString() + "," + fixedPage.Height.ToString() + "] pageContent[" + pageContent.Width.ToString() + "," + pageContent.Height.ToString() + "] ");

            // UpdateLayout brings the page's size and its children's positions up to date before
            // they are read and copied below.
            InkPage inkPage = inkDocument.Documents[currentPageNo];
            inkPage.UpdateLayout();//Strokes, Children...

            // A new InkCanvas is sized to the source page, not to the sheet. Content therefore
            // keeps its editor coordinates, and anything beyond the sheet size is cut off rather
            // than scaled.
            InkCanvas inkCanvas = new InkCanvas();
            inkCanvas.SetValue(FrameworkElement.WidthProperty, inkPage.Width); inkCanvas.SetValue(FrameworkElement.HeightProperty, inkPage.Height);
            // Image documents reuse a clone of the page's own background brush. Other document
            // types ask the document to render the page into a brush.
            if (inkDocument.DocumentType == enDocumentType.enImageDocument)
            {
              inkCanvas.Background = inkPage.Background.Clone();
            }
            else
            {
              Brush layerBrush = null;
              try
              {
                // A null brush leaves the canvas background unset, so the white FixedPage shows
                // through.
                layerBrush = inkDocument.render_CurrentDocumentPageForPrinting(currentPageNo);
                if (layerBrush != null)
                {
                  inkCanvas.Background = layerBrush;
                  // The print opacity is set on the returned brush itself, so it changes that
                  // brush object rather than a copy.
                  inkCanvas.Background.Opacity = _printingOpacity;
                   
                }
              }
              catch
              {
                // On any exception from rendering, the children of pages already built are cleared
                // and null is returned, so nothing is printed.
                System.Windows.MessageBox.Show("Printing()-> Memory Leak Error....");
                if (prtDoc != null)
                {
                  foreach (var m in prtDoc.Pages)
                  {
                    m.Child.Children.Clear();
                  }
                }
                prtDoc = null;
                return null;
              }
            }
            // Strokes are cloned so the printed canvas does not share the StrokeCollection with
            // the live page.
            inkCanvas.Strokes = inkPage.Strokes.Clone();
            for (int i = 0; i < inkPage.Children.Count; i++)
            {
              UIElement eaOrgChild = inkPage.Children[i];
              Debug.WriteLine("[" + eaOrgChild.GetType().ToString() + "]");
              // Memo notes, as well as audio, video, watermark, 3D link, popup, Line, web and
              // page-pad children, fall into empty branches and are left off the printout.
              if (eaOrgChild is EasyUIControl.MemoNoteControl)
              {
              }
              else if (eaOrgChild is EasyAnnoScreenAudio || eaOrgChild is EasyAnnoScreenVideo || eaOrgChild is EasyAnnoWatermark || eaOrgChild is EasyAnnoLinkGoto3D || eaOrgChild is EasyAnnoPopup || eaOrgChild is Line)
              {
              }
              else if (eaOrgChild is EasyAnnoWidgetButton)
              {
                // Button and check widgets are printed as a Rectangle filled with the widget's
                // print bitmap, placed at the same InkCanvas Left/Top and size. A widget whose
                // bitmap is null is left off.
                EasyAnnoWidgetButton _EAAB = eaOrgChild as EasyAnnoWidgetButton;
                ImageSource eiws = _EAAB.GetPrintBitmapSource();
                if (eiws != null)
                {
                  double x = (double)_EAAB.GetValue(InkCanvas.LeftProperty);
                  double y = (double)_EAAB.GetValue(InkCanvas.TopProperty);
                  Rectangle _R = new Rectangle();
                  _R.Width = _EAAB.Width;
                  _R.Height = _EAAB.Height;
                  _R.SetValue(InkCanvas.LeftProperty, x);
                  _R.SetValue(InkCanvas.TopProperty, y);
                  _R.Fill = new ImageBrush(eiws);
                  _R.Stretch = Stretch.Fill;
                  _R.Opacity = _printingOpacity;
                  inkCanvas.Children.Add(_R);
                }
              }
              else if (eaOrgChild is EasyAnnoWidgetCheck)
              {
                EasyAnnoWidgetCheck _EAAC = eaOrgChild as EasyAnnoWidgetCheck;
                ImageSource eiws = _EAAC.GetPrintBitmapSource();
                if (eiws != null)
                {
                  double x = (double)_EAAC.GetValue(InkCanvas.LeftProperty);
                  double y = (double)_EAAC.GetValue(InkCanvas.TopProperty);
                  Rectangle _R = new Rectangle();
                  _R.Width = _EAAC.Width;
                  _R.Height = _EAAC.Height;
                  _R.SetValue(InkCanvas.LeftProperty, x);
                  _R.SetValue(InkCanvas.TopProperty, y);
                  _R.Fill = new ImageBrush(eiws);
                  _R.Stretch = Stretch.Fill;
                  _R.Opacity = _printingOpacity;
                  inkCanvas.Children.Add(_R);
                }
              }
              else if (eaOrgChild is EasyAnnoAttachFileSVG)
              {
                EasyAnnoAttachFileSVG _EAAF = eaOrgChild as EasyAnnoAttachFileSVG;
                // SVG attachments print their thumbnail bitmap, stretched to fill the element's
                // size.
                ImageSource eiws = _EAAF.ThumbnailedBitmapSource();
                if (eiws != null)
                {
                  double x = (double)_EAAF.GetValue(InkCanvas.LeftProperty);
                  double y = (double)_EAAF.GetValue(InkCanvas.TopProperty);
                  Rectangle _R = new Rectangle();
                  _R.Width = _EAAF.Width;
                  _R.Height = _EAAF.Height;
                  _R.SetValue(InkCanvas.LeftProperty, x);
                  _R.SetValue(InkCanvas.TopProperty, y);
                  _R.Fill = new ImageBrush(eiws);
                  _R.Stretch = Stretch.Fill;
                  _R.Opacity = _printingOpacity;
                  _R.RenderTransformOrigin = new Point(0.5, 0.5);
                  // The element's RenderTransform is cloned and applied around the rectangle's
                  // centre (origin 0.5, 0.5), so rotated or scaled clip art prints with the same
                  // transform.
                  _R.RenderTransform = _EAAF.RenderTransform.Clone();
                  inkCanvas.Children.Add(_R);

                  Debug.Write("[prt:ClipArt " + x.ToString() + ", " + y.ToString() + ", " + _EAAF.Width.ToString() + ", " + _EAAF.Height.ToString() + "]");
                }
              }
              else if (eaOrgChild is EasyAnnoScreenAniGIF)
              {
                // Animated GIFs print a still thumbnail; no frame animation is carried over.
                EasyAnnoScreenAniGIF _ES = eaOrgChild as EasyAnnoScreenAniGIF;
                ImageSource eiws = _ES.ThumbnailedBitmapSource();
                if (eiws != null)
                {
                  double x = (double)_ES.GetValue(InkCanvas.LeftProperty);
                  double y = (double)_ES.GetValue(InkCanvas.TopProperty);
                  Rectangle _R = new Rectangle();
                  _R.Width = _ES.Width;
                  _R.Height = _ES.Height;
                  _R.SetValue(InkCanvas.LeftProperty, x);
                  _R.SetValue(InkCanvas.TopProperty, y);
                  _R.Fill = new ImageBrush(eiws);
                  _R.Stretch = Stretch.Fill;
                  _R.Opacity = _printingOpacity;
                  inkCanvas.Children.Add(_R);

                  Debug.Write("[prt:AniGIF " + x.ToString() + ", " + y.ToString() + ", " + _ES.Width.ToString() + ", " + _ES.Height.ToString() + "]");
                }
              }
              else if (eaOrgChild is EasyAnnoTextMemo || eaOrgChild is EasyAnnoInkMedia || eaOrgChild is EasyAnnoAttachFile || eaOrgChild is EasyAnnoToolpad)
              {
                // These four types are cast to Shape. Only position, size, stroke, stroke
                // thickness and fill are reproduced on a plain Rectangle, so any other content of
                // the element is not printed.
                Shape eaOrgChildNew = (Shape)eaOrgChild;
                double x = (double)eaOrgChildNew.GetValue(InkCanvas.LeftProperty);
                double y = (double)eaOrgChildNew.GetValue(InkCanvas.TopProperty);
                Rectangle _R = new Rectangle();
                _R.Width = eaOrgChildNew.Width;
                _R.Height = eaOrgChildNew.Height;
                _R.SetValue(InkCanvas.LeftProperty, x);
                _R.SetValue(InkCanvas.TopProperty, y);
                _R.Stroke = eaOrgChildNew.Stroke;
                _R.StrokeThickness = eaOrgChildNew.StrokeThickness;
                _R.Fill = eaOrgChildNew.Fill;
                _R.Opacity = _printingOpacity;
                inkCanvas.Children.Add(_R);
              }
              else if (eaOrgChild is EasyAnnoStamp)
              {
                // Stamps print as a Rectangle with the stamp's border and image. Position and
                // RenderTransform are carried over, with the transform applied around the centre.
                EasyAnnoStamp _ES = (EasyAnnoStamp)eaOrgChild;
                Rectangle _R = new Rectangle();
                _R.SetValue(InkCanvas.LeftProperty, _ES.GetValue(InkCanvas.LeftProperty));
                _R.SetValue(InkCanvas.TopProperty, _ES.GetValue(InkCanvas.TopProperty));
                _R.Width = _ES.Width;
                _R.Height = _ES.Height;
                _R.Stroke = _ES.BorderBrush;
                // Only the left border thickness is used, so a stamp whose four border sides
                // differ prints with a uniform stroke.
                _R.StrokeThickness = _ES.BorderThickness.Left;
                _R.Opacity = _printingOpacity;
                // This branch requires the stamp's Child to be an Image. Its source is cloned into
                // an ImageBrush that fills the rectangle.
                _R.Fill = new ImageBrush(((Image)_ES.Child).Source.Clone());
                _R.RenderTransformOrigin = new Point(0.5, 0.5);
                _R.RenderTransform = _ES.RenderTransform.Clone();
                inkCanvas.Children.Add(_R);
                Debug.Write("[prt:Stamp]");
              }
              else if (eaOrgChild is EasyAnnoWEB || eaOrgChild is EasyAnnoPagepad)
              {
              }
              else if (eaOrgChild is EasyAnnoFreeText)
              {
                // Free text is rebuilt as a plain TextBlock carrying only size, position, font
                // size, text and foreground. Other formatting of the original is not carried over.
                EasyAnnoFreeText _EAFT = (EasyAnnoFreeText)eaOrgChild;
                double x = (double)_EAFT.GetValue(InkCanvas.LeftProperty);
                double y = (double)_EAFT.GetValue(InkCanvas.TopProperty);
                TextBlock _TB = new TextBlock();
                _TB.Width = _EAFT.Width;
                _TB.Height = _EAFT.Height;
                _TB.SetValue(InkCanvas.LeftProperty, x);
                _TB.SetValue(InkCanvas.TopProperty, y);
                _TB.FontSize = _EAFT.FontSize;
                _TB.Text = _EAFT.Text;
                _TB.Foreground = _EAFT.Foreground;
                _TB.Opacity = _printingOpacity;
                inkCanvas.Children.Add(_TB);
              }
              else if (eaOrgChild is EasyAnnoHtmlFreeText)
              {
                // HTML free text reads font size, text and foreground from its inner
                // FreeTextBlock, so only the plain text of that block is printed.
                EasyAnnoHtmlFreeText _EAFT = (EasyAnnoHtmlFreeText)eaOrgChild;
                double x = (double)_EAFT.GetValue(InkCanvas.LeftProperty);
                double y = (double)_EAFT.GetValue(InkCanvas.TopProperty);
                TextBlock _TB = new TextBlock();
                _TB.Width = _EAFT.Width;
                _TB.Height = _EAFT.Height;
                _TB.SetValue(InkCanvas.LeftProperty, x);
                _TB.SetValue(InkCanvas.TopProperty, y);
                _TB.FontSize = _EAFT.FreeTextBlock.FontSize;
                _TB.Text = _EAFT.FreeTextBlock.Text;
                _TB.Foreground = _EAFT.FreeTextBlock.Foreground;
                _TB.Opacity = _printingOpacity;
                inkCanvas.Children.Add(_TB);
              }
              else if (eaOrgChild is EasyAnnoScreenFlash)
              {
                // A new FlashPlayerControl is created from the annotation's file name and placed
                // at the same position and size. No bitmap is taken from the live control.
                EasyAnnoScreenFlash _EASF = (EasyAnnoScreenFlash)eaOrgChild;
                EasyUIControl.FlashPlayerControl flc = new EasyUIControl.FlashPlayerControl(_EASF.FileName);
                flc.SetValue(InkCanvas.LeftProperty, _EASF.GetValue(InkCanvas.LeftProperty));
                flc.SetValue(InkCanvas.TopProperty, _EASF.GetValue(InkCanvas.TopProperty));
                flc.Width = _EASF.Width;
                flc.Height = _EASF.Height;
                flc.Opacity = _printingOpacity;
                inkCanvas.Children.Add(flc);
              }
              else if (eaOrgChild is EasyAnnoU3D)
              {
                EasyAnnoU3D _EAU3D = (EasyAnnoU3D)eaOrgChild;
                // The U3D child is expected to be a Handi3DAnnotCtrl whose canvas supplies a print
                // bitmap. The annotation is skipped when that canvas or its bitmap is null.
                Handi3DAnnotCtrl HA = _EAU3D.Child as Handi3DAnnotCtrl;
                HandiU3DCanvas HC = HA.Handi3DCanvas as HandiU3DCanvas;
                if (HC != null)
                {
                  BitmapSource b = HC.GetPrintBitmapSource();
                  if (b != null)
                  {
                    double x = (double)_EAU3D.GetValue(InkCanvas.LeftProperty);
                    double y = (double)_EAU3D.GetValue(InkCanvas.TopProperty);
                    Rectangle _R = new Rectangle();
                    _R.Width = _EAU3D.Width;
                    _R.Height = _EAU3D.Height;
                    _R.SetValue(InkCanvas.LeftProperty, x);
                    _R.SetValue(InkCanvas.TopProperty, y);
                    _R.Fill = new ImageBrush(b);
                    _R.Stretch = Stretch.Fill;
                    _R.Opacity = _printingOpacity;
                    inkCanvas.Children.Add(_R);
                  }
                }
              }
              else if (eaOrgChild is EasyAnnoHighLight)
              {
                // Highlight, polyline and polygon annotations print their thumbnail bitmap as the
                // fill of a rectangle of the same position and size. Unlike the other image
                // branches, no Stretch value is set, so the Rectangle's default is used.
                EasyAnnoHighLight _EAHL = (EasyAnnoHighLight)eaOrgChild;
                Rectangle _R = new Rectangle();
                _R.SetValue(InkCanvas.LeftProperty, _EAHL.GetValue(InkCanvas.LeftProperty));
                _R.SetValue(InkCanvas.TopProperty, _EAHL.GetValue(InkCanvas.TopProperty));
                _R.Width = _EAHL.Width;
                _R.Height = _EAHL.Height;
                _R.Opacity = _printingOpacity;
                _R.Fill = new ImageBrush(_EAHL.ThumbnailedBitmapSource());
                inkCanvas.Children.Add(_R);
                Debug.Write("[prt:Highlight]");

              }
              else if (eaOrgChild is EasyAnnoPolyLine)
              {
                EasyAnnoPolyLine _EAPL = (EasyAnnoPolyLine)eaOrgChild;
                Rectangle _R = new Rectangle();
                _R.SetValue(InkCanvas.LeftProperty, _EAPL.GetValue(InkCanvas.LeftProperty));
                _R.SetValue(InkCanvas.TopProperty, _EAPL.GetValue(InkCanvas.TopProperty));
                _R.Width = _EAPL.Width;
                _R.Height = _EAPL.Height;
                _R.Opacity = _printingOpacity;
                _R.Fill = new ImageBrush(_EAPL.ThumbnailedBitmapSource());
                inkCanvas.Children.Add(_R);
                Debug.Write("[prt:PolyLine]");

              }
              else if (eaOrgChild is EasyAnnoPolygon)
              {
                EasyAnnoPolygon _EAPG = (EasyAnnoPolygon)eaOrgChild;
                Rectangle _R = new Rectangle();
                _R.SetValue(InkCanvas.LeftProperty, _EAPG.GetValue(InkCanvas.LeftProperty));
                _R.SetValue(InkCanvas.TopProperty, _EAPG.GetValue(InkCanvas.TopProperty));
                _R.Width = _EAPG.Width;
                _R.Height = _EAPG.Height;
                _R.Opacity = _printingOpacity;
                _R.Fill = new ImageBrush(_EAPG.ThumbnailedBitmapSource());
                inkCanvas.Children.Add(_R);

                Debug.Write("[prt:PolyLine]");
              }
              else
              {
                // Any other child type is deep-copied by saving it to XAML and loading it back. A
                // WPF element can only have one parent, so the live element cannot be added to the
                // print canvas directly.
                Debug.Write(" [Default :" + eaOrgChild.GetType().ToString() + "] ");
                string xaml = XamlWriter.Save(eaOrgChild);
                UIElement eaOrgChildNew = (UIElement)XamlReader.Load(new XmlTextReader(new StringReader(xaml)));
                eaOrgChildNew.Opacity = _printingOpacity;
                inkCanvas.Children.Add(eaOrgChildNew);
              }
            }
            Debug.WriteLine("[Sticker->" + _PrintStickerPatternEnabled.ToString() + "]");
            // When enabled, the sticker pattern is overlaid on every printed page. The first 11
            // children of cvInkToolSticker are copied as rectangles with a green 1-unit border at
            // opacity 0.6.
            if (_PrintStickerPatternEnabled)
            {
              for (int i = 0; i < 11; i++)
              {
                // Each of these sticker children must be a Rectangle filled with an ImageBrush.
                // Any other kind of child throws here, and the exception lands in the outer catch.
                Rectangle _Temp = cvInkToolSticker.Children[i] as Rectangle;
                Rectangle _R = new Rectangle();
                _R.Width = _Temp.Width;
                _R.Height = _Temp.Height;
                _R.StrokeThickness = 1;
                _R.Stroke = Brushes.Green;
                _R.Opacity = 0.6;
                _R.Fill = ((ImageBrush)_Temp.Fill).Clone();
                // The orientation is read from PenDoc[curLayerNumber], not from inkDocument. In
                // landscape, each sticker's left is taken from the tool sticker's Top, and every
                // sticker gets the same fixed top value. In portrait, the tool's Left/Top are
                // reused as they are.
                if (PenDoc[curLayerNumber].PaperDirection == enPaperDirection.PaperDirectionLandScape)
                {
                  InkCanvas.SetLeft(_R, InkCanvas.GetTop(_Temp));
                  InkCanvas.SetTop(_R, 19.488);
                }
                else
                {
                  InkCanvas.SetLeft(_R, InkCanvas.GetLeft(_Temp));
                  InkCanvas.SetTop(_R, InkCanvas.GetTop(_Temp));
                }
                inkCanvas.Children.Add(_R);
              }
            }
            // Get the Visual of the InkCanvas
            UIElement strokesHostVisual = inkCanvas;
            // Set the position of the element within the FixedPage
            FixedPage.SetLeft(strokesHostVisual, 0);
            FixedPage.SetTop(strokesHostVisual, 0);
            // The canvas is anchored at the sheet's top-left corner, and UpdateLayout after adding
            // it lays out the copied children before the page is added to the document.
            fixedPage.Children.Add(strokesHostVisual);
            strokesHostVisual.UpdateLayout();
            ((IAddChild)pageContent).AddChild(fixedPage);
            prtDoc.Pages.Add(pageContent);
            // The progress text shows the zero-based index, so printing the first page reports
            // "Page [0]".
            _prtProgressDlg.UpdateText("Page [" + currentPageNo.ToString() + "] printed ...");
            _prtProgressDlg.InvalidateVisual();
          }
          catch (Exception ex)
          {
            // On any exception, each page built so far is emptied and image brushes lose their
            // ImageSource, releasing the bitmaps held for printing. The method then returns null,
            // so no partial document is printed.
            foreach (var m in prtDoc.Pages)
            {
              FixedPage fixedPage = m.Child as FixedPage;
              InkCanvas inkCanvas = fixedPage.Children[0] as InkCanvas;
              if (inkCanvas != null)
              {
                if (inkCanvas.Background is ImageBrush)
                {
                  ImageBrush iBrush = inkCanvas.Background as ImageBrush;
                  iBrush.ImageSource = null; iBrush = null;
                  Debug.Write("[R ImageBrush]");
                }
                inkCanvas.Strokes.Clear(); inkCanvas.Children.Clear();
              }
              fixedPage.Children.Clear();
            }
            prtDoc = null;
            MessageBox.Show(Localization.LocalStrs.Str("strException") + "CreateFixedDocumentWithPages()==>" + ex.Message);
            return null;
          }
        }
        // Reached only when every page in the range was built without an exception.
        return prtDoc;
      }
      else
      {
        /* ********************************************
        * Common interface for PRINT
        * ********************************************
        * Returns FixedDocument	
        *
        **********************************************/
        System.Windows.Documents.FixedDocument prtDoc = new System.Windows.Documents.FixedDocument();
        // The paginator page size is fixed to A4 portrait for this path, whatever the orientation.
        // Landscape content is rotated onto the portrait sheet further down.
        prtDoc.DocumentPaginator.PageSize = new Size(793.7, 1122.5);
        int _pageCntFrom = pr.PageFrom - 1 >= 0 ? pr.PageFrom - 1 : 0;
        // Here an end index outside 0..Count-1 falls back to the last page, so PageTo 0 prints to
        // the end of the document. In the other path, PageTo 0 gives index 0.
        int _pageCntTo = pr.PageTo - 1 >= 0 && pr.PageTo - 1 <= inkDocument.Documents.Count - 1 ?
            pr.PageTo - 1 : inkDocument.Documents.Count - 1;

        // The loop has no condition or step of its own. Each pass consumes up to two source pages,
        // advancing currentPageNo by hand and breaking once it passes _pageCntTo. For example,
        // pages 1..3 give indexes 0..2: the first sheet holds indexes 0 and 1, and the second
        // holds only index 2.
        for (int currentPageNo = _pageCntFrom; ;)
        {
          int printingStep = currentPageNo;
          try
          {
            PageContent pageContent = new PageContent();
            FixedPage fixedPage = new FixedPage();
            fixedPage.Background = System.Windows.Media.Brushes.White;
            // Every sheet in this path is A4 portrait. The source pages are placed on its top and
            // bottom halves.
            fixedPage.Width = 793.7; fixedPage.Height = 1122.5;

            InkPage inkPage = inkDocument.Documents[currentPageNo];
            inkPage.UpdateLayout();

            InkCanvas inkCanvas = new InkCanvas();
            inkCanvas.SetValue(FrameworkElement.WidthProperty, inkPage.Width); inkCanvas.SetValue(FrameworkElement.HeightProperty, inkPage.Height);
            // Children are copied through XAML without the per-type conversion or print opacity of
            // the other path, and the background is rendered after they are added.
            inkCanvas.Strokes = inkPage.Strokes.Clone();
            for (int i = 0; i < inkPage.Children.Count; i++)
            {
              UIElement eaOrgChild = inkPage.Children[i];
              string xaml = XamlWriter.Save(eaOrgChild);
              UIElement eaOrgChildNew = (UIElement)XamlReader.Load(new XmlTextReader(new StringReader(xaml)));
              inkCanvas.Children.Add(eaOrgChildNew);
            }
            // An exception from rendering is not caught locally. It goes to the loop's catch,
            // which ends printing with the sheets already added.
            Brush layerBrush = inkDocument.render_CurrentDocumentPageForPrinting(currentPageNo);
            if (layerBrush != null)
            {
              inkCanvas.Background = layerBrush;
            }
            inkCanvas.UpdateLayout();
            UIElement strokesHostVisual = inkCanvas;
            FixedPage.SetLeft(strokesHostVisual, 0);
            FixedPage.SetTop(strokesHostVisual, 0);
            // The first page's canvas is fixedPage.Children[0], the separator line below is [1]
            // and the second page's canvas is [2]. The rotation code depends on this order.
            fixedPage.Children.Add(strokesHostVisual);

            // A thin gray separator is drawn across the middle of the sheet at y 561, about half
            // of 1122.5, between the two half-page slots.
            Line _line1 = new Line();
            _line1.X1 = 0; _line1.Y1 = 561;
            _line1.X2 = 794; _line1.Y2 = 561;
            _line1.Stroke = System.Windows.Media.Brushes.Gray;
            _line1.StrokeThickness = 0.5;
            fixedPage.Children.Add(_line1);

            // The index advances past the page just placed. If that was the last page in range,
            // the sheet is finished with only its top half filled.
            currentPageNo = currentPageNo + 1;
            if (currentPageNo > _pageCntTo)
            {

              // RotateTransform(90) about (0, 0) maps a point (x, y) to (-y, x), so a rotated
              // canvas of height h spans x from -h to 0. Setting Left to 793.7 shifts it back onto
              // the sheet, so a canvas 793.7 units high fills 0..793.7.
              if (inkDocument.PaperDirection == enPaperDirection.PaperDirectionLandScape)
              {
                RotateTransform rtp90 = new RotateTransform(90);
                rtp90.CenterX = 0.0;
                rtp90.CenterY = 0.0;
                UIElement _e1 = fixedPage.Children[0];
                _e1.RenderTransform = rtp90;
                FixedPage.SetLeft(_e1, 793.7);
                FixedPage.SetTop(_e1, 0);
              }
              fixedPage.UpdateLayout();
              ((IAddChild)pageContent).AddChild(fixedPage);
              prtDoc.Pages.Add(pageContent);
              break;
            }
            // The second page of the sheet gets its own InkCanvas, built the same way as the
            // first.
            inkPage = inkDocument.Documents[currentPageNo];
            inkPage.UpdateLayout();
            inkCanvas = new InkCanvas();
            inkCanvas.SetValue(FrameworkElement.WidthProperty, inkPage.Width); inkCanvas.SetValue(FrameworkElement.HeightProperty, inkPage.Height);
            inkCanvas.Strokes = inkPage.Strokes.Clone();
            for (int i = 0; i < inkPage.Children.Count; i++)
            {
              UIElement eaOrgChild = inkPage.Children[i];
              string xaml = XamlWriter.Save(eaOrgChild);
              UIElement eaOrgChildNew = (UIElement)XamlReader.Load(new XmlTextReader(new StringReader(xaml)));
              inkCanvas.Children.Add(eaOrgChildNew);
            }
            layerBrush = inkDocument.render_CurrentDocumentPageForPrinting(currentPageNo);
            if (layerBrush != null)
            {
              inkCanvas.Background = layerBrush;
            }
            inkCanvas.UpdateLayout();
            strokesHostVisual = inkCanvas;
            FixedPage.SetLeft(strokesHostVisual, 0);
            // The second canvas starts at y 561.25, half of the 1122.5 sheet height, so it sits
            // below the separator line.
            FixedPage.SetTop(strokesHostVisual, 561.25);
            fixedPage.Children.Add(strokesHostVisual);
            // In landscape both canvases are rotated 90 degrees and moved right by 793.7. The
            // second keeps its 561.25 vertical offset, so each rotated page stays in its own half.
            if (inkDocument.PaperDirection == enPaperDirection.PaperDirectionLandScape)
            {
              RotateTransform rtp90 = new RotateTransform(90);
              rtp90.CenterX = 0.0;
              rtp90.CenterY = 0.0;
              UIElement _e1 = fixedPage.Children[0];
              _e1.RenderTransform = rtp90;
              FixedPage.SetLeft(_e1, 793.7); FixedPage.SetTop(_e1, 0);
              UIElement _e2 = fixedPage.Children[2];
              _e2.RenderTransform = rtp90;
              FixedPage.SetLeft(_e2, 793.7); FixedPage.SetTop(_e2, 561.25);


            }
            fixedPage.UpdateLayout();
            ((IAddChild)pageContent).AddChild(fixedPage);
            prtDoc.Pages.Add(pageContent);
            // The index moves past the second page. The loop ends when the range is used up, and
            // otherwise continues with the next sheet.
            currentPageNo = currentPageNo + 1;
            if (currentPageNo > _pageCntTo) break;
          }
          catch (Exception ex)
          {
            // Unlike the other path, an exception here only shows the message and leaves the loop.
            // The pages already added stay in prtDoc, which is then returned.
            MessageBox.Show(Localization.LocalStrs.Str("strException") + "CreateFixedDocumentWithPages()==>" + ex.ToString());
            break;
          }
        }
        // Returns the document even when the loop ended through the catch, so it may hold fewer
        // sheets than the range asked for.
        return prtDoc;
      }
    }
  }
}
