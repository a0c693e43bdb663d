/*
 * Names three trapped states; Unknown is 0 and so is the default value.
 */
namespace DradaTro
{
	public enum ETTrappedTypeWrap
	{
		ET_TRAPPED_Unknown,
		ET_TRAPPED_True,
		ET_TRAPPED_False
	}
}
