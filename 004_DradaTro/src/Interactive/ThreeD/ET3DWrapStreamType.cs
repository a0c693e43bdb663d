/*
 * 3D stream formats, with None at 0, U3D at 1 and PRC at 2.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapStreamType : int
    {
        ET_3D_StreamType_None,
        ET_3D_StreamType_U3D,
        ET_3D_StreamType_PRC,
    }
}
