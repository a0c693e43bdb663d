/// @file
/// Class CJSTimerManager definition
   
using System;
using TellevikPDFCore;
using PDFJS;
namespace DradaTro.PDFJS
{
	 internal partial class CJSTimerManager : IDisposable
	{
        /// <summary>
        /// Created on the first CreateTimer; holds CJSTimer objects, or null in slots whose timer
        /// was destroyed.
        /// </summary>
        protected System.Collections.ArrayList m_arrTimerInfo;
        /// <summary>
        /// One 20 ms timer shared by every 3D user, counted by m_3dTimerRefCount.
        /// </summary>
        protected System.Windows.Threading.DispatcherTimer m_3dTimer;
        protected int m_3dTimerRefCount;
        /// <summary>
        /// Remembered even when no 3D timer exists, so a later first Inc3DTimerRef starts or stops
        /// the new timer to match.
        /// </summary>
        protected bool m_b3DTimerEnabled;
        /// <summary>
        /// Document whose native JavaScript agent On3DTimer pumps on each tick.
        /// </summary>
        protected CPDFDocWrap m_doc;

        void ReleaseTimers()
        {
            if (m_arrTimerInfo != null)
            {
                int i;
                // Walks backwards over every index; DestroyTimer clears each slot by index.
                for (i = m_arrTimerInfo.Count - 1; i >= 0; i--)
                {
                    DestroyTimer(i);
                }
                if (m_arrTimerInfo is IDisposable)
                    (m_arrTimerInfo as IDisposable).Dispose();
            }
            // The 3D timer is stopped and unhooked too, so it no longer ticks On3DTimer for a
            // released document.
            if (m_3dTimer != null)
            {
                m_3dTimer.Stop();
                m_3dTimer.Tick -= new EventHandler(On3DTimer);
                m_3dTimer = null;
            }
        }

        void Dispose_()
        {
            this.ReleaseTimers();
        }
		
        /// <summary>
        /// Starts with no timer list, no 3D timer, a zero ref count and the 3D timer disabled.
        /// </summary>
        public unsafe CJSTimerManager(CPDFDocWrap p_doc)
        {
            m_doc = p_doc;
            m_arrTimerInfo = null;
            m_3dTimer = null;
            m_3dTimerRefCount = 0;
            m_b3DTimerEnabled = false;
            _CreateNativeObj_Void(this);
            GC.KeepAlive(this);
        }
		
        /// <summary>
        /// Returns -1 for a null handler and creates nothing. Otherwise ids grow by one: two
        /// creates give 0 and 1, destroying 0 leaves a null slot, and the next create gives 2.
        /// </summary>
        public unsafe int CreateTimer(double p_nInterval, void* p_pHandler)
        {
            if (p_pHandler == null)
                return -1;

            // The timer starts ticking here, before it is stored, since the handler is known to be
            // non-null.
            CJSTimer timer = new CJSTimer(p_nInterval, new IntPtr(p_pHandler));

            if (m_arrTimerInfo == null)
                m_arrTimerInfo = new System.Collections.ArrayList();

            // The returned id is the list index. Destroyed timers leave an empty slot, so
            // later ids keep pointing at their own timer.
            return m_arrTimerInfo.Add(timer);
        }
		
		/// <summary>
		/// Returns false before any timer exists and for out-of-range indices. A valid index
		/// clears the entry first, then disposes the timer.
		/// </summary>
		public Boolean DestroyTimer(int p_nIdx)
        {
            CJSTimer timer;

            if (m_arrTimerInfo == null)
                return false;

            // Negative indices and indices past the end are rejected; destroying the same index
            // twice returns true both times, as the null slot is skipped.
            if (p_nIdx >= 0 && p_nIdx < m_arrTimerInfo.Count)
            {
                timer = (CJSTimer)m_arrTimerInfo[p_nIdx];
                m_arrTimerInfo[p_nIdx] = null;
                if (timer != null)
                    timer.Dispose();
                return true;
            }
            return false;
        }
		
		public int Get3DTimerRef()
        {
            return m_3dTimerRefCount;
        }
		
		/// <summary>
		/// Only the first reference creates the 3D timer (once) and starts or stops it from the
		/// enabled flag. With the flag false, Inc3DTimerRef leaves it stopped until
		/// Enable3DTimer(true).
		/// </summary>
		public void Inc3DTimerRef()
        {
            if (m_3dTimerRefCount == 0)
            {
                if (m_3dTimer == null)
                {
                    m_3dTimer = new System.Windows.Threading.DispatcherTimer();
                    m_3dTimer.Tick += new EventHandler(On3DTimer);
                    TimeSpan interval = new TimeSpan(0, 0, 0, 0, 20);
                    m_3dTimer.Interval = interval;
                }
                if (m_b3DTimerEnabled == true)
                    m_3dTimer.Start();
                else
                    m_3dTimer.Stop();
            }
            m_3dTimerRefCount++;
        }
		
		public void Dec3DTimerRef()
        {
            // Decrements first; at or below zero the count is clamped to 0 and the timer stopped
            // but kept for reuse. From 0, a call gives -1, clamped back to 0.
            if (--m_3dTimerRefCount <= 0)
            {
                m_3dTimerRefCount = 0;
                if (m_3dTimer != null)
                    m_3dTimer.Stop();
            }
        }
		
		/// <summary>
		/// Starts or stops an existing timer whatever the ref count is.
		/// </summary>
		public void Enable3DTimer(Boolean p_bResume)
        {
            m_b3DTimerEnabled = p_bResume;
            if (m_3dTimer != null)
            {
                if (p_bResume == true)
                    m_3dTimer.Start();
                else
                    m_3dTimer.Stop();
            }
        }
		
		public Boolean IsEnable3DTimer()
        {
            // With a timer present, its real running state is reported rather than the stored
            // flag.
            if (m_3dTimer != null)
                return m_3dTimer.IsEnabled;
            return m_b3DTimerEnabled;
        }

        /// <summary>
        /// Each tick runs the JavaScript agent's message loop for the document; a missing document,
        /// native pointer or agent makes the tick do nothing.
        /// </summary>
        public unsafe void On3DTimer(Object p_sender, System.EventArgs p_arg)
        {
            TellevikPDFCore.CPDFDoc* pDoc = m_doc == null ? null : m_doc.m_nativeObj;

            if (pDoc != null)
            {
                global::PDFJS.CJSAgent* jsAgent = SysUtilsUTF8.getJSAgent(pDoc);
                if (jsAgent != null)
                {
                    SysUtilsUTF8.CJSAgent_MsgLoop(jsAgent);
                }
            }
            // Keeps the wrapper alive until the native calls above have returned.
            GC.KeepAlive(this);
            return;
        }
		
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			if (pvIsDisposing)
			{
				this.Dispose_();
			}
			else
			{
				// The false branch calls ReleaseTimers directly; the true branch reaches it
				// through Dispose_.
				this.ReleaseTimers();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
#endregion "Override methods"
	}
}
