using System;
using TellevikPDFCore;
using DradaTro.Error;

namespace DradaTro
{
    public partial class CPDFDocWrap
    {
        /// <summary>
        /// Makes a new document with no pages.
        /// </summary>
        public unsafe CPDFDocWrap()
        {
            SetDefaultTempFolder();
            m_nativeObj = CPDFDoc.Create();
            m_bMustFree = true;
        }

        /// <summary>
        /// Opens a PDF file. A file that cannot be read as a PDF raises CPDFExceptionWrap.
        /// </summary>
        public unsafe CPDFDocWrap(string p_strPath)
        {
            SetDefaultTempFolder();
            m_nativeObj = CPDFDoc.Load(p_strPath);
            if (m_nativeObj == null)
                throw new CPDFExceptionWrap(ET_ErrorCodeWrap.ET_IOError_CannotOpenFile, "Cannot open " + p_strPath);
            m_bMustFree = true;
        }

        public void SetTempFolderPath(string p_strPath)
        {
            CPDFDoc.SetTempFolderPath(p_strPath);
        }

        public unsafe int GetPageCount()
        {
            int count = m_nativeObj->GetPageCount();
            GC.KeepAlive(this);
            return count;
        }

        /// <summary>
        /// Pages are numbered from 1. A number out of range gives null.
        /// </summary>
        public unsafe CPDFPageWrap GetPage(int p_nPageNo)
        {
            return CPDFPageWrap.CreateWrap(m_nativeObj->GetPage(p_nPageNo - 1));
        }

        /// <summary>
        /// Inserts a blank page of the given size in points so that it gets number p_nPageNo;
        /// GetPageCount() + 1 appends it. Returns null for a number out of range.
        /// </summary>
        public unsafe CPDFPageWrap InsertPage(int p_nPageNo, float p_fWidth, float p_fHeight)
        {
            return CPDFPageWrap.CreateWrap(m_nativeObj->InsertPage(p_nPageNo - 1, p_fWidth, p_fHeight));
        }

        /// <summary>
        /// Inserts a copy of page p_nSrcPageNo of p_srcDoc, which may be this document, so that it
        /// gets number p_nPageNo. Returns null for a number out of range.
        /// </summary>
        public unsafe CPDFPageWrap ImportPage(CPDFDocWrap p_srcDoc, int p_nSrcPageNo, int p_nPageNo)
        {
            return CPDFPageWrap.CreateWrap(m_nativeObj->ImportPage(p_srcDoc.m_nativeObj, p_nSrcPageNo - 1, p_nPageNo - 1));
        }

        /// <summary>
        /// Moves page p_nFromPageNo so that it gets number p_nToPageNo.
        /// </summary>
        public unsafe bool MovePage(int p_nFromPageNo, int p_nToPageNo)
        {
            bool moved = m_nativeObj->MovePage(p_nFromPageNo - 1, p_nToPageNo - 1);
            GC.KeepAlive(this);
            return moved;
        }

        public unsafe bool RemovePage(int p_nPageNo)
        {
            bool removed = m_nativeObj->RemovePage(p_nPageNo - 1);
            GC.KeepAlive(this);
            return removed;
        }

        public unsafe bool Save(string p_strPath)
        {
            bool saved = m_nativeObj->Save(p_strPath);
            GC.KeepAlive(this);
            return saved;
        }

        public unsafe void ExecuteJS(string p_strScript)
        {
            m_nativeObj->ExecuteJS(p_strScript);
            GC.KeepAlive(this);
        }

        private unsafe void ReleaseNative()
        {
            if (m_timerManager != null)
            {
                m_timerManager.Dispose();
                m_timerManager = null;
            }
            // The pages belong to the document and are freed with it.
            if (m_bMustFree && m_nativeObj != null)
            {
                CPDFDoc.Release(m_nativeObj);
            }
            m_nativeObj = null;
            GC.KeepAlive(this);
        }
    }
}
