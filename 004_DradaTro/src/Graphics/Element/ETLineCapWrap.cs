/*
 * Names four line cap styles, from LINECAP_BUTT at 0 to LINECAP_TRIANGLE at 3.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETLineCapWrap
	{
		LINECAP_BUTT,
		LINECAP_ROUND,
		LINECAP_SQUARE,
		LINECAP_TRIANGLE
	}
}
