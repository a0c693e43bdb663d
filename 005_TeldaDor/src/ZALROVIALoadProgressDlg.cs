/*
 * Modal progress dialog that runs one agent command and shows how far it has got. Soon after
 * construction a one-shot start timer fires inside the dialog's message loop and runs the command
 * set by Initialize; only OPEN does any work. A 10 ms polling timer then copies the agent's
 * progress and message into the label and bar. The dialog closes through the close routed event,
 * which the work state's Finish or the close button raises; the handler stops polling and then
 * closes the window. Initialize must run before the start timer's first tick.
 */
using System;
using System.Windows.Media.Effects;
using WF = System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Windows.Resources;
using System.Windows.Input;
using System.Windows;

using Handi3DPrintAgent;

namespace TeldaDor
{
    /**
     * Interaction logic for ZALROVIALoadProgressDlg.xaml
     */
    public partial class ZALROVIALoadProgressDlg : Window
    {
        protected EHandi3DCommand   m_nCommand;
        protected ZALROVIAPrintAgent     m_csPrintAgent;
        protected string            m_strFilePath;
        protected IH3DPrintAgentWorkState m_csWorkState;

        protected WF.Timer          m_timer;
        protected WF.Timer          m_StartTimer;
        /// <summary>
        /// Shared by timer_Tick and StopAnimation; both take it before touching the polling timer
        /// or the agent.
        /// </summary>
        protected Object            m_objSync;


        public ZALROVIALoadProgressDlg() : base()
        {
            InitializeComponent();

            // Set Event
            this.AddHandler(ZALROVIAPrintWorkState.WM_DIALOG_CLOSE_EVENT, new System.Windows.RoutedEventHandler(OnFinishEvent));

            m_objSync       = new object();
            
            m_StartTimer   = new WF.Timer();
            // A 2 ms interval means the first tick comes once the dialog's message loop is
            // running, for example after ShowDialog. OnActivityEvent stops this timer, so the
            // command runs once.
            m_StartTimer.Interval = 2;
	        m_StartTimer.Tick += new EventHandler(OnActivityEvent);	
            m_StartTimer.Start();
        }



        public bool Initialize(ZALROVIAPrintAgent csPrintAgent, EHandi3DCommand command, string strFilePath, IH3DPrintAgentWorkState workstate)
        {
            if(csPrintAgent == null) {
                return false;
            }

            m_csPrintAgent = csPrintAgent;
            m_nCommand     = command;
            m_strFilePath  = strFilePath;
            m_csWorkState  = workstate;

            return true;
        }

        public bool Destroy()
        {
            m_csPrintAgent = null;

            return true;
        }

        public bool SetStateLabel(string strMsg)
        {
            txtWorkState.Content = strMsg;

            return true;
        }

        public bool SetStateProgress(int nPos)
        {
            procWorkState.Value = nPos;

            return true;
        }

        public void StartWork()
        {
            // The timer is created once and then reused, so a second StartWork only restarts it
            // and does not add another Tick handler.
            if(m_timer == null) {
	            m_timer = new WF.Timer();
	            m_timer.Interval = 10;
	            m_timer.Tick += new EventHandler(timer_Tick);
            }

    		m_timer.Start();
        }

        public void StopAnimation()
        {
            if(m_timer != null)
            {
	            lock(m_objSync)
	            {
                    m_timer.Stop();
                }
            }
        }

        private void timer_Tick(Object sender, EventArgs e)
        {	
            lock(m_objSync)
            {
	            // Skipped once Destroy has cleared the agent.
	            if(m_csPrintAgent != null) {      
                    // Set Data
                    int nPos	    = m_csPrintAgent.GetWorkStateProgress();
                    string strMsg   = m_csPrintAgent.GetWorkStateMsg();

                    SetStateLabel(strMsg);
                    SetStateProgress(nPos);
	            }
            }
        }

        private void OnFinishEvent(object sender, System.Windows.RoutedEventArgs args)
        {
            // Finish
            StopAnimation();
            this.Close();
        }


            // Start Loading
        private void OnActivityEvent(object sender, EventArgs e)
        {
            m_StartTimer.Stop();

            // ERROR and SAVE do nothing, so the dialog stays open until a close event arrives.
            switch(m_nCommand)
            {
                    case EHandi3DCommand.ERROR : break;
                    case EHandi3DCommand.OPEN : 
                            SetStateProgress(0);
                            m_csPrintAgent.Open(m_strFilePath, m_csWorkState); 
			                StartWork();
			                break;
	                case EHandi3DCommand.SAVE: break;

            }
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            StopAnimation();
            // The wait cursor shows only while FinishImportWork runs. The raised close event then
            // makes OnFinishEvent stop polling and close the dialog.
            Cursor = System.Windows.Input.Cursors.Wait;
            m_csPrintAgent.FinishImportWork();
            Cursor = System.Windows.Input.Cursors.Arrow;

            RaiseEvent(new RoutedEventArgs(ZALROVIAPrintWorkState.WM_DIALOG_CLOSE_EVENT, this));
        }
    }
}
