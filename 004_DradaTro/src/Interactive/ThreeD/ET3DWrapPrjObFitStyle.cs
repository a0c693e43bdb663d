/*
 * Fit styles numbered 0 to 4 with WIDTH first and ABSOLUTE last, all non-negative, unlike the Ps
 * variant.
 */
namespace DradaTro.Interactive.ThreeD 
{
    public enum ET3DWrapPrjObFitStyle : int
    {
        ET_3D_PRJ_OB_FIT_WIDTH,
        ET_3D_PRJ_OB_FIT_HEIGHT,
        ET_3D_PRJ_OB_FIT_MIN,
        ET_3D_PRJ_OB_FIT_MAX,
        ET_3D_PRJ_OB_FIT_ABSOLUTE
    }
}
