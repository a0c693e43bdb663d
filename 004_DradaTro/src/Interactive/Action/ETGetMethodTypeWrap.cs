/*
 * ET_GETMETHODE_GET is 0 and ET_GETMETHODE_POST is 1.
 */
namespace DradaTro.Interactive.Action
{
	public enum ETGetMethodTypeWrap
	{
		ET_GETMETHODE_GET,
		ET_GETMETHODE_POST
	}
}
