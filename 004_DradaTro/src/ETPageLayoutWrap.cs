/*
 * Names six page layouts, numbered from SinglePage at 0 to TwoPageRight at 5.
 */
namespace DradaTro
{
	public enum ETPageLayoutWrap
	{
		ET_PageLayout_SinglePage,
		ET_PageLayout_OneColumn,
		ET_PageLayout_TwoColumnLeft,
		ET_PageLayout_TwoColumnRight,
		ET_PageLayout_TwoPageLeft,
		ET_PageLayout_TwoPageRight
	}
}
