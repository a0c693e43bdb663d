/*
 * Bridges the agent's work-state callbacks to a ZALROVIALoadProgressDlg. OpenWork creates the
 * dialog if needed, hands it the agent, the file path and this object, and shows it modally. The
 * agent's progress, label and Finish calls are then forwarded to that dialog, and Finish raises
 * the close event that makes the dialog close itself.
 */
using System;
using System.Timers;
using System.Windows;


using Handi3DPrintAgent;
using WF = System.Windows.Forms;
using System.Windows.Threading;


namespace TeldaDor
{
    /* WPF Code Start */
    public class ZALROVIAPrintWorkState : IH3DPrintAgentWorkState, IDisposable
    {
        /// <summary>
        /// Bubbling close request owned by ZALROVIALoadProgressDlg. The dialog subscribes to it in its
        /// constructor and closes itself when it arrives.
        /// </summary>
        public static readonly RoutedEvent WM_DIALOG_CLOSE_EVENT = EventManager.RegisterRoutedEvent("WM_DIALOG_CLOSE_EVENT",
                                                                                                    RoutingStrategy.Bubble,
                                                                                                    typeof(RoutedEventHandler),
                                                                                                    typeof(ZALROVIALoadProgressDlg));

        public ZALROVIALoadProgressDlg m_dlgWorkState;

        public ZALROVIAPrintWorkState()
            : base()
        {
        }

        public void Dispose()
        {
            m_dlgWorkState = null;
        }

        /// <summary>
        /// Needs the dialog that OpenWork creates; m_dlgWorkState is null before that and after
        /// Dispose.
        /// </summary>
        public void SetWorkProgress(int nCurPos)
        {
            m_dlgWorkState.SetStateProgress(nCurPos);
        }

        public void SetWorkStateLabel(string state_message)
        {
            m_dlgWorkState.SetStateLabel(state_message);
        }

        public void Finish()
        {
            // The source is this work state, but the event is raised on the dialog, so the
            // dialog's own handler receives it.
            RoutedEventArgs evt = new RoutedEventArgs(WM_DIALOG_CLOSE_EVENT, this);
            m_dlgWorkState.RaiseEvent(evt);
        }

        public bool OpenWork(string strFilePath, ZALROVIAPrintAgent csPrintAgent, Window wndParent)
        {
            if(wndParent == null) {
                return false;
            }

            if(m_dlgWorkState == null) {
                m_dlgWorkState = new ZALROVIALoadProgressDlg();
            }

            m_dlgWorkState.Owner = wndParent;

            m_dlgWorkState.Initialize(csPrintAgent, EHandi3DCommand.OPEN, strFilePath, this);
            m_dlgWorkState.txtWorkState.Content = "Waiting ...";
            // ShowDialog blocks until the dialog closes, so true is returned only afterwards. A
            // null parent returns false without creating any dialog.
            m_dlgWorkState.ShowDialog();

            return true;
        }
    };
}
