/*
 * Animation styles, with None at 0, Linear at 1 and Oscillating at 2.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapAniStyle : int
    {
        ET_RM_Animation_None,
        ET_RM_Animation_Linear,
        ET_RM_Animation_Oscillating,
    }
}
