using System;

namespace HiClass
{
    /// <summary>
    /// One digital-pen event as DigitalPen raises it through PenStickerEvent: the pen (Device), the
    /// point and pressure, and for stickers and addresses the number carried in PageNo.
    /// </summary>
    public class PenEventArgs : EventArgs
    {
        public PenEventArgs(int device, double x, double y, float pressure, int pageNo)
        {
            Device = device;
            X = x;
            Y = y;
            Pressure = pressure;
            PageNo = pageNo;
        }

        public enPenCommand DPenCMD { get; set; }
        public int Device { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public float Pressure { get; set; }
        public int PageNo { get; set; }
    }
}
