/*
 * Tags path items as move, line, curve, rectangle and close, numbered 0 to 4.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETPathItemTypeWrap
	{
		PATH_MOVETO,
		PATH_LINETO,
		PATH_CURVETO,
		PATH_RECT,
		PATH_CLOSE
	}
}
