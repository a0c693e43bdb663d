// Stand-in for the IR touch-sensor control of the touch frame, which is not in the tree. It asks Windows
// whether a touch digitizer is present (GetSystemMetrics SM_MAXIMUMTOUCHES) and keeps the on/off state it
// is given: IsTouchEnabled answers 1 (touch on), 0 (touch off) or -1 (no touch hardware).
using System.Runtime.InteropServices;

namespace HiClass
{
    public static class IRTouchSensor
    {
        private const int SM_MAXIMUMTOUCHES = 95;
        private static bool _enabled = true;

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int nIndex);

        public static int IsTouchEnabled()
        {
            if (GetSystemMetrics(SM_MAXIMUMTOUCHES) <= 0) return -1;
            return _enabled ? 1 : 0;
        }

        public static void IsTouchSensorEnabled(bool enabled)
        {
            _enabled = enabled;
        }
    }
}
