using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace EasyDocuments
{
    /// <summary>
    /// Stickers: a printed sticker (its number) runs the current page's annotations that carry
    /// it; the 100 yellow stickers run the command set for each (a file, a web address or a
    /// template image), kept for the program in YellowSticker.txt beside the documents' folders.
    /// </summary>
    public partial class InkDocument
    {
        private YellowStickerTable _ystickers = new YellowStickerTable();
        private bool _ystickersSaving;

        /// <summary>Runs the current page's annotations carrying stickerNo; false when none does.</summary>
        public bool Pen_Sticker(int stickerNo)
        {
            if (CurInkPage == null || stickerNo <= 0)
                return false;
            FrameworkElement[] hits = CurInkPage.Children.OfType<FrameworkElement>()
                .Where(c => (c as IEasyAnnotation)?.StickerNumber == stickerNo).ToArray();
            foreach (FrameworkElement annotation in hits)
                activate_Annotation(annotation);
            return hits.Length > 0;
        }

        /// <summary>Whether typing goes to the page: a memo is open or a text annotation has the keyboard.</summary>
        public bool CanUse_StickerPad()
        {
            return IsStickerMemoActivated()
                || (CurInkPage != null && Keyboard.FocusedElement is TextBoxBase box && CurInkPage.IsAncestorOf(box));
        }

        /// <summary>Whether a memo of the current page is open.</summary>
        public bool IsStickerMemoActivated()
        {
            return CurInkPage != null && CurInkPage.Children.OfType<EasyAnnoTextMemo>().Any(m => m.IsOpen);
        }

        /// <summary>Takes the yellow stickers' commands as last saved.</summary>
        public void ysticker_Initialize()
        {
            string file = ysticker_File();
            _ystickers = file != null && File.Exists(file) ? YellowStickerTable.FromLines(File.ReadAllLines(file)) : new YellowStickerTable();
        }

        public string ysticker_Command(int index)
        {
            return _ystickers.Command(index);
        }

        public void ysticker_Command(int index, string command)
        {
            _ystickers.SetCommand(index, command);
            save_YellowStickers();
        }

        public int ysticker_type(int index)
        {
            return _ystickers.Type(index);
        }

        public void ysticker_type(int index, int type)
        {
            _ystickers.SetType(index, type);
            save_YellowStickers();
        }

        /// <summary>Runs yellow sticker index (0 for E001) as set.</summary>
        public void YellowSticker_Dispatcher(int index)
        {
            YellowSticker_Dispatcher(index, ysticker_Command(index), ysticker_type(index));
        }

        /// <summary>Runs command as a yellow sticker of link type type: a template image fills the current page, a file or web address opens.</summary>
        public void YellowSticker_Dispatcher(int index, string command, int type)
        {
            Debug.WriteLine("[YellowSticker E" + (index + 1).ToString("D3") + "] " + type.ToString() + " " + command);
            if (string.IsNullOrWhiteSpace(command))
                return;
            if (type == YellowStickerTable.TemplateLink)
                Board_LoadAndFillTemplate(command);
            else
                open_Shell(command);
        }

        private static string ysticker_File()
        {
            return s_documentFolder == null ? null : Path.Combine(s_documentFolder, "YellowSticker.txt");
        }

        // The settings come a sticker at a time; they are written once, after the last.
        private void save_YellowStickers()
        {
            if (_ystickersSaving || ysticker_File() == null)
                return;
            _ystickersSaving = true;
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                _ystickersSaving = false;
                File.WriteAllLines(ysticker_File(), _ystickers.ToLines());
            }));
        }
    }
}
