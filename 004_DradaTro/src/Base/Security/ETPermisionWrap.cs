/*
 * Names seven permissions with explicit values that do not follow the listed order, since Print is
 * 3 and ModifyDoc is 4.
 */
namespace DradaTro.Base.Security
{
	public enum ETPermisionWrap
	{
		ET_PERMISSION_ModifyDoc = 4,
		ET_PERMISSION_Print = 3,
		ET_PERMISSION_PrintHigh = 12,
		ET_PERMISSION_ExtractContent = 5,
		ET_PERMISSION_ModifyAnnotation = 6,
		ET_PERMISSION_FillForm = 9,
		ET_PERMISSION_AssembleDoc = 11
	}
}
