/*
 * Names four rotations whose value times 90 gives the degrees in the name, so Rotate_270 is 3.
 */
namespace DradaTro
{
	public enum ETPageRotateWrap
	{
		Rotate_0,
		Rotate_90,
		Rotate_180,
		Rotate_270
	}
}
