/*
 * Holds a command value plus many loosely typed payload properties, so one mutable object can
 * carry whatever data a given command needs. Only the constructors contain code, and they set only
 * CMD; every other property is a plain auto-property with no validation.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media;

namespace HiClass
{
    public class HiClassToken
    {
        /// <summary>
        /// Sets CMD explicitly to NULL; every other property keeps its type default, so references
        /// such as STROKE stay null until assigned.
        /// </summary>
        public HiClassToken()
        {
            CMD = enTokenCMD.NULL;
        }

        /// <summary>
        /// Only CMD is set here; the caller must fill any payload fields afterwards.
        /// </summary>
        public HiClassToken(enTokenCMD tokenCMD)
        {
            CMD = tokenCMD;
        }

        public enTokenCMD CMD { get; set; }
        public int CLASSID { get; set; }
        public int GROUPID { get; set; }
        public int PENID { get; set; }

        /// <summary>
        /// SPT, MPT and EPT are independent; nothing keeps them consistent.
        /// </summary>
        public StylusPoint SPT { get; set; }
        public StylusPoint MPT { get; set; }
        public StylusPoint EPT { get; set; }

        public EasyDocuments.enCurrentPenType PENMODE { get; set; }

        public Stroke STROKE { get; set; }
        public StrokeCollection STROKES { get; set; }

        public Color COLOR { get; set; }
        public double WIDTH { get; set; }
        public double HEIGHT { get; set; }

        public int TIME { get; set; }
        public int COUNT { get; set; }

        public string MESSAGE { get; set; }

        public long LENGTH { get; set; }

        public int USERID { get; set; }
        public string ORDER { get; set; }
        public int NUMBER { get; set; }

        public double ZOOM { get; set; }

        public int PAGENO { get; set; }

        public int TOTALPAGE { get; set; }

        /// <summary>
        /// Defaults to false unless a caller sets it.
        /// </summary>
        public bool ISSENDTOKEN { get; set; }
        public double DOUBLE1 { get; set; }
        public double DOUBLE2 { get; set; }

        public byte BYTE1 { get; set; }
        public byte BYTE2 { get; set; }
        public byte BYTE3 { get; set; }

        public int INT1 { get; set; }

        public int INT2 { get; set; }
    }
}
