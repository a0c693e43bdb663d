/*
 * Names three shading render kinds: mesh is 0, linear is 1 and radial is 2.
 */
namespace DradaTro.Graphics.ColorSpace
{
	public enum ETShadingRenderTypeWrap
	{
		ET_SHADINGRENDER_MESH,
		ET_SHADINGRENDER_LINEAR,
		ET_SHADINGRENDER_RADIAL
	}
}
