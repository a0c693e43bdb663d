/*
 * Wraps a native CPDFDoc pointer, raises OnChangeDoc whenever changeDoc is called, and passes a
 * per-user directory to SetTempFolderPath. SetDefaultTempFolder builds that path under the user's
 * Personal folder, creates it if needed and ignores any failure along the way. Disposal, explicit
 * or not, ends in ReleaseNative.
 */
#pragma warning disable 1591

namespace DradaTro
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using TellevikPDFCore;
    using File = System.IO.File;

    /// <summary>
    /// CPDFDoc
    /// </summary>
    public partial class CPDFDocWrap : IDisposable
    {
        public ProgressDialog SaveProgressDialog;
        public bool ShowSaveProgressDlg = false;
        public event EventHandler<SaveProgressEventArgs> SaveProgressHandler;
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool changeDoc(_ETChangeDocType type)
        {
            var e = new ChangeDocEventArgs(type);
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave the call with null.
            EventHandler<ChangeDocEventArgs> handler = OnChangeDoc;
            if (handler != null)
            {
                handler(this, e);
            }

            // The event args are disposed only if ChangeDocEventArgs implements IDisposable.
            if (e is IDisposable)
            {
                ((IDisposable)e).Dispose();
            }
            // The result is true whether or not any handler was attached.
            return true;
        }

        public event EventHandler<ChangeDocEventArgs> OnChangeDoc;

        internal unsafe PDFJS.CJSTimerManager m_timerManager;
        internal unsafe CPDFDoc* m_nativeObj = null;
        internal Boolean m_bMustFree;
        internal unsafe void SetDefaultTempFolder()
        {
            // Any exception, whether from the folder lookup, directory creation or
            // SetTempFolderPath, is swallowed, so the method never throws.
            try
            {
                // установим папку для временных файлов
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // E.g. Documents\TellevikPDF\Engine, or Documents\TellevikPDF\Engine\<ProductName> when
                // a product name is set.
                var tempFolder = folder + "\\" + "TellevikPDF\\Engine";
                if (License.ProductName != null)
                {
                    tempFolder += "\\" + License.ProductName;
                }
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }


                SetTempFolderPath(tempFolder);
            }
            catch (Exception)
            {
            }
            // Keeps this wrapper reachable until SetTempFolderPath has returned, so it cannot be
            // finalized mid-call.
            GC.KeepAlive(this);
        }
        #region IDisposable member
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                DisposeManaged();
                return;
            }
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }
        #endregion
    }
}
#pragma warning restore 1591
