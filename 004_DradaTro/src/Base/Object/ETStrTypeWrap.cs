/*
 * Marks a string as literal, value 0, or as hex, value 1.
 */
namespace DradaTro.Base.Object
{
	public enum ETStrTypeWrap
	{
		PDFString_Literal,
		PDFString_Hex
	}
}
