// Stand-in for the penlab digital-pen COM driver (penlabLibLib, penlabLibCom and tagPOINT), which is
// not in the tree. No pen, dongle or gateway is attached to this stand-in, and it answers so: modes are
// refused (results below 500), connection, battery, address and gateway queries report 0 ("no pen"),
// no sticker lies under any point (-1), and the library version is 0.0.0.
namespace penlabLibLib
{
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    public class penlabLibCom
    {
        public void SetMode(int hWnd, int penNo, int mode, out int result)
        {
            result = 0;
        }

        public int TranslateToIndex(tagPOINT point, int stickerSet)
        {
            return -1;
        }

        public void GetLibVersion(out int major, out int minor, out int build)
        {
            major = 0;
            minor = 0;
            build = 0;
        }

        public void GetConnectionInfo(int hWnd, out int result)
        {
            result = 0;
        }

        public void GetPenAddress(int hWnd, int penNo, int item, out int result)
        {
            result = 0;
        }

        public void GetBatteryLevel(int hWnd, out int result)
        {
            result = 0;
        }

        public void GetGWPenInfo(int hWnd, int penNo, int item, out int result)
        {
            result = 0;
        }

        public void SetPenControl(int control, int penNo, int value, ref int result)
        {
            result = 0;
        }
    }
}
