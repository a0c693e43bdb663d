/*
 * Cross-section axes, with X at 0, Y at 1 and Z at 2.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapCrossSectionAxis : int
    {
        ET_3D_CrossSection_Axis_X,
        ET_3D_CrossSection_Axis_Y,
        ET_3D_CrossSection_Axis_Z,
    }
}
