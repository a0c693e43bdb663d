/*
 * Fit styles held as negative numbers -1 to -4, so no member is 0, the default value.
 */
namespace DradaTro.Interactive.ThreeD 
{
    public enum ET3DWrapPrjPsFitStyle : int
    {
        ET_3D_PRJ_PS_FIT_WIDTH = -1,
        ET_3D_PRJ_PS_FIT_HEIGHT = -2,
        ET_3D_PRJ_PS_FIT_MIN = -3,
        ET_3D_PRJ_PS_FIT_MAX = -4
    }
}
