/*
 * Names the writing mode: Horizontal is 0 and Vertical is 1.
 */
namespace DradaTro.Graphics.Font
{
	public enum ETCMapWModeWrap
	{
		ET_WMODE_Horizontal,
		ET_WMODE_Vertical
	}
}
