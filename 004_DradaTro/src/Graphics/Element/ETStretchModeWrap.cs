/*
 * Names three stretch modes: horizontal fill is 0, vertical is 1 and both is 2.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETStretchModeWrap
	{
		Stretch_Fill_Horz,
		Stretch_Fill_Vert,
		Stretch_Fill_Both
	}
}
