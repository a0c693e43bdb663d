/*
 * 3D animation styles, with None at 0, Linear at 1 and Oscillating at 2.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapAniStyle : int
    {
        ET_3D_AnimationStyle_None,
        ET_3D_AnimationStyle_Linear,
        ET_3D_AnimationStyle_Oscillating,
    }
}
