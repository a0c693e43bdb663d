/*
 * Lists three named cases, ET_UT_PLUS, ET_UT_MINUS and ET_UT_Z, numbered 0 to 2.
 */
namespace DradaTro.Base.DataType
{
	public enum ETUTTypeWrap
	{
		ET_UT_PLUS,
		ET_UT_MINUS,
		ET_UT_Z
	}
}
