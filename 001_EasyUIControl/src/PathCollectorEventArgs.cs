using System;

namespace EasyUIControl
{
    public class PathCollectorEventArgs : EventArgs
    {
        /// <summary>
        /// The Command numbers: PathDone is what the geometry constructor sets, the four shape
        /// commands are the Tags of the ink-shape images, and the host reads SetLanguage as
        /// ShowCollectorDone and MathGraphShowSVGPath as SVGimageClicked.
        /// </summary>
        public enum enPathCollectionMessage : byte
        {
            PathDone = 0, LineDone, TriangleDone, RectangleDone, EllipseDone,
            SetLanguage, DiagramInsertOrDelete, MathGraphShowSVGPath,
            ShowCollectorDone = SetLanguage, SVGimageClicked = MathGraphShowSVGPath,
        }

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

        public PathCollectorEventArgs(enPathCollectionMessage message)
        {
            _command = (int)message;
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
