/*
 * Names projection kinds: PERSPECTIVE is 0 and ORTHOGRAPHIC is 1.
 */
namespace WeltaNo.Node
{
	public enum ETProjectionTypeWrap
	{
		PERSPECTIVE,
		ORTHOGRAPHIC
	}
}
