/*
 * Names the visibility policies ALLON, ANYON, ANYOFF and ALLOFF, numbered 0 to 3.
 */
namespace DradaTro.Graphics.OCG
{
	public enum ETVisibilityPolicyWrap
	{
		ET_VP_ALLON,
		ET_VP_ANYON,
		ET_VP_ANYOFF,
		ET_VP_ALLOFF
	}
}
