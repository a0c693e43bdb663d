/*
 * NONE is -1, so NEXTPAGE is 0 and also the default value, and MODELTREE is 5.
 */
namespace DradaTro.Interactive.Action
{
	public enum ETNamedActionWrap
	{
		ET_NAMEDACTION_NONE = -1,
		ET_NAMEDACTION_NEXTPAGE,
		ET_NAMEDACTION_PREVPAGE,
		ET_NAMEDACTION_FIRSTPAGE,
		ET_NAMEDACTION_LASTPAGE,
		ET_NAMEDACTION_PRINT,
		ET_NAMEDACTION_MODELTREE
	}
}
