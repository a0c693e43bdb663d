using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using EasyDocuments;

namespace HiClass
{
    public partial class MainWindow
    {
        #region << Printing on smart paper >>
        private const string INKPAPER_PROGRAM = "InkPaper.exe";
        private const double INKPAPER_IMAGE_DPI = 300;

        /// <summary>
        /// Printing with the A4 smart pattern is InkPaper's work: the page is laid out as for any
        /// print (CreateFixedDocumentToPrint), saved as an image, and InkPaper is started on it
        /// with its arguments: image file, page number (picks the page sticker), "Vertical" or
        /// "Horizontal", "True" for the horizontal smart pattern, and the language code.
        /// </summary>
        private void GDIPrint_SinglePage(int pageno)
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INKPAPER_PROGRAM);
            if (!File.Exists(program))
            {
                MessageBox.Show(Localization.LocalStrs.Str("strErrNoPrintEXE"));
                return;
            }

            InkDocument doc = PenDoc[curLayerNumber];
            FixedDocument fd = CreateFixedDocumentToPrint(doc, new PageRange(pageno + 1, pageno + 1));
            if (fd == null || fd.Pages.Count == 0)
            {
                MessageBox.Show(Localization.LocalStrs.Str("strErrFaleToPrint"));
                return;
            }

            FixedPage page = fd.Pages[0].Child;
            Size size = new Size(page.Width, page.Height);
            page.Measure(size);
            page.Arrange(new Rect(size));
            page.UpdateLayout();
            RenderTargetBitmap image = new RenderTargetBitmap((int)(size.Width * INKPAPER_IMAGE_DPI / 96), (int)(size.Height * INKPAPER_IMAGE_DPI / 96), INKPAPER_IMAGE_DPI, INKPAPER_IMAGE_DPI, PixelFormats.Pbgra32);
            image.Render(page);
            page.Children.Clear();

            string imagePath = doc.DocumentTemporaryFolder + "prt" + get_AutoFileNameHeader() + ".png";
            PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
            pngEncoder.Frames.Add(BitmapFrame.Create(image));
            using (FileStream fs = new FileStream(imagePath, FileMode.Create))
                pngEncoder.Save(fs);

            string arguments = "\"" + imagePath + "\" " + (pageno + 1).ToString()
                + (doc.PaperDirection == enPaperDirection.Landscape ? " Horizontal " : " Vertical ")
                + (IsHorizontalPaperOnly ? "True " : "False ") + ((int)(byte)_language).ToString();
            Debug.WriteLine("GDIPrint_SinglePage() -> " + INKPAPER_PROGRAM + " " + arguments);
            try
            {
                Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            }
            catch (Exception e)
            {
                MessageBox.Show(Localization.LocalStrs.Str("strErrOnPrint") + " " + e.Message);
            }
        }
        #endregion

        #region << Name card page >>
        /// <summary>
        /// The name-card image becomes a new consulting page after the current one, and a copy is
        /// kept under NameCard in the document's save folder.
        /// </summary>
        private void LoadConsultingPageAndSaveNameCard(string nameCardPath)
        {
            page_AttachNewAndFillImage(nameCardPath);

            string folder = Path.Combine(NoteDoc.DocumentSaveFolder, "NameCard");
            Directory.CreateDirectory(folder);
            File.Copy(nameCardPath, Path.Combine(folder, "nc" + AutoSafeFileNameWithoutExt() + Path.GetExtension(nameCardPath)), true);
        }
        #endregion
    }
}
