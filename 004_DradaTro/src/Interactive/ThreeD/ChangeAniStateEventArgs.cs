/*
 * Event data carrying two read-only flags, play and auto. Both are fixed at construction and
 * cannot be changed afterwards.
 */
using System;
using TellevikPDFCore.Interactive.ThreeD;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.ThreeD
{
    public class ChangeAniStateEventArgs : EventArgs
    {
        private bool m_bPlay;
        private bool m_bAuto;

        /// <summary>
        /// MarshalAs U1 passes each bool as a single byte when this constructor is called across
        /// interop.
        /// </summary>
        public ChangeAniStateEventArgs([MarshalAs(UnmanagedType.U1)] bool isPlay, [MarshalAs(UnmanagedType.U1)] bool isAuto)
        {
            m_bAuto = isAuto;
            m_bPlay = isPlay;
        }

        public bool IsAuto
        {
            // The return value is marshaled as one byte as well, matching the constructor
            // parameters.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bAuto;
            }
        }
        public bool IsPlay
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bPlay;
            }
        }
    }
}
