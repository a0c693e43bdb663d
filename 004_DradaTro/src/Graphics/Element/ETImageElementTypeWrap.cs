/*
 * ET_IMAGEELEMENT_DEFUALT is 0 and ET_IMAGEELEMENT_INLINE is 1.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETImageElementTypeWrap
	{
		ET_IMAGEELEMENT_DEFUALT,
		ET_IMAGEELEMENT_INLINE
	}
}
