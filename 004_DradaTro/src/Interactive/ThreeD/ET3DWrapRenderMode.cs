/*
 * Fifteen render modes numbered 0 to 14 in declaration order, from Solid at 0 to
 * ShadedIllustration at 14; no base type is given, so the underlying type is int.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapRenderMode
    {
        Solid,
        SolidWireframe,
        Transparent,
        TransparentWireframe,
        BoundingBox,
        TransparentBoundingBox,
        TransparentBoundingBoxOutline,
        Wireframe,
        ShadedWireframe,
        HiddenWireframe,
        Vertices,
        ShadedVertices,
        Illustration,
        SolidOutline,
        ShadedIllustration
    }
}
