/*
 * Names tile paint types: Colored is 1 and Uncolored is 2, so 0 is unnamed.
 */
namespace DradaTro.Graphics.ColorSpace
{
	public enum ETTilePaintTypeWrap
	{
		ET_Paint_Colored = 1,
		ET_Paint_Uncolored
	}
}
