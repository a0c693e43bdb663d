/*
 * Event data carrying a group-study button value; the constructors add either a message or a layer
 * number, leaving the other unset.
 */
using System;

namespace EasyUIControl
{
    public class PenPanelEventArgs : EventArgs
    {
        public PenPanelEventArgs(enGroupStudyButton BtnNo)
        {
            this.BtnNumber = BtnNo;
        }
        public PenPanelEventArgs(string Msg, enGroupStudyButton BtnNo)
        {
            this.BtnNumber = BtnNo;
            this.MSG = Msg;

        }
        public PenPanelEventArgs(enGroupStudyButton BtnNo, int layerno)
        {
            this.BtnNumber = BtnNo;
            this.LayerNumber = layerno;
        }
        public enGroupStudyButton BtnNumber { get; set; }

        public string MSG { get; set; }

        public int LayerNumber { get; set; }

        /// <summary>
        /// No constructor sets FolderPath; it stays null unless assigned.
        /// </summary>
        public string FolderPath { get; set; }

    }
}
