/*
 * Names four line join styles, from LINEJOIN_MITER at 0 to LINEJOIN_MITER_XPS at 3.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETLineJoinWrap
	{
		LINEJOIN_MITER,
		LINEJOIN_ROUND,
		LINEJOIN_BEVEL,
		LINEJOIN_MITER_XPS
	}
}
