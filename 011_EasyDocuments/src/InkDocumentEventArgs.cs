using System;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyDocuments
{
    public delegate void InkDocumentEventHandler(object sender, InkDocumentEventArgs e);

    public delegate void InkPageEventHandler(object sender, InkPageEventArgs e);

    /// <summary>
    /// A document event: Command says what happened, MPT where on the page (page units) and
    /// PenID which pen or layer caused it.
    /// </summary>
    public class InkDocumentEventArgs : EventArgs
    {
        public enAttrCommand Command;
        public Point MPT;
        public int PenID;

        public InkDocumentEventArgs(enAttrCommand command)
        {
            Command = command;
        }
    }

    /// <summary>
    /// One step of ink on a page, as recorded into ink media and sent to ink chat. SPT is the
    /// stylus point of pen events, MPT the mouse point of eraser events, _REMOVED the strokes a
    /// stroke eraser took away, and TimeTick the milliseconds since the document's recording
    /// started (see InkDocument.IsInkRecord).
    /// </summary>
    public class InkPageEventArgs : EventArgs
    {
        public en_InkPageEvent _TYPE;
        public Point MPT;
        public StylusPoint SPT;
        public int PenID;
        public enCurrentPenType PenMode;
        public long TimeTick;
        public StrokeCollection _REMOVED;
        public Color inkColor;
        public double inkWidth;
        public double inkHeight;

        public InkPageEventArgs(en_InkPageEvent type)
        {
            _TYPE = type;
        }
    }
}
