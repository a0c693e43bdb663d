/// @file
/// Class CJSTimer definition
   
using System;
namespace DradaTro.PDFJS
{
	 internal partial class CJSTimer : IDisposable
	{
        protected System.Windows.Threading.DispatcherTimer m_timer;
        protected IntPtr m_handler;

        /// <summary>
        /// A timer is made and started only for a non-zero handler; with IntPtr.Zero m_timer stays
        /// null and nothing ticks. The interval is milliseconds cut to an int, so 20.9 gives 20 ms.
        /// </summary>
        public CJSTimer(double p_nInterval, IntPtr p_pHandler)
        {
            m_handler = p_pHandler;
            m_timer = null;
            if (m_handler != IntPtr.Zero)
            {
                m_timer = new System.Windows.Threading.DispatcherTimer();
                // Each tick is delivered to OnTimer on the dispatcher of the thread that built the
                // timer.
                m_timer.Tick += new EventHandler(OnTimer);
                TimeSpan interval = new TimeSpan(0, 0, 0, 0, (int)p_nInterval);
                m_timer.Interval = interval;
                m_timer.Start();
            }
        }
		
        /// <summary>
        /// Stops the timer, then nulls the field; because of the null check a second call does
        /// nothing.
        /// </summary>
        void ReleaseTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                if (m_timer is IDisposable)
                    (m_timer as IDisposable).Dispose();
                m_timer = null;
            }
        }

        void Dispose_()
        {
            this.ReleaseTimer();
        }
		
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Both branches call ReleaseTimer directly, so Dispose_ is not used by this path.
			if (pvIsDisposing)
			{
				this.ReleaseTimer();
			}
			else
			{
				this.ReleaseTimer();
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
