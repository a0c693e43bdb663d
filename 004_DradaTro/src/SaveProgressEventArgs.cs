using System;

namespace DradaTro
{
    /// <summary>
    /// Raised through CPDFDocWrap.SaveProgressHandler while a document is saved.
    /// </summary>
    public class SaveProgressEventArgs : EventArgs
    {
    }
}
