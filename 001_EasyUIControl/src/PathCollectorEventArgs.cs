using System;

namespace EasyUIControl
{
    public class PathCollectorEventArgs : EventArgs
    {
        private int _command;
        private System.Windows.Media.Geometry path;

        /// <summary>
        /// Args built from geometry always start with Command set to 0.
        /// </summary>
        public PathCollectorEventArgs(System.Windows.Media.Geometry pathData)
        {
            path = pathData;
            _command = 0;
        }

        /// <summary>
        /// Path stays null here, so handlers reading PathSelected from command-built args get null.
        /// </summary>
        public PathCollectorEventArgs(int command)
        {
            _command = command;
        }

        public System.Windows.Media.Geometry PathSelected
        {
            set { path = value; }
            get { return path; }
        }

        public int Command
        {
            set { _command = value; }
            get { return _command; }
        }

        public int SVGindex { get; set; }

        public string PathGroupName { get; set; }
    }
}
