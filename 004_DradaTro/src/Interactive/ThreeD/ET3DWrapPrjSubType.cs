/*
 * Projection kinds, with Orthographic at 0 and Perspective at 1.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapPrjSubType : int
    {
        ET_3D_PRJ_Orthographic,
        ET_3D_PRJ_Perspective  
    }
}
