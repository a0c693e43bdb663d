/*
 * Tags nine PDF object kinds, numbered from PDF_NULL at 0 to PDF_INDIRECT at 8.
 */
namespace DradaTro.Base.Object
{
	public enum ETPDFObjectType
	{
		PDF_NULL,
		PDF_BOOL,
		PDF_INT,
		PDF_REAL,
		PDF_STRING,
		PDF_NAME,
		PDF_ARRAY,
		PDF_DICT,
		PDF_INDIRECT
	}
}
