/*
 * Names three string data kinds (text, UTF-8 and byte), numbered 0 to 2.
 */
namespace DradaTro.Base.Object
{
	public enum ETStrDataTypeWrap
	{
		PDF_TEXT_STRING,
		PDF_UTF8_STRING,
		PDF_BYTE_STRING
	}
}
