/*
 * Names page label styles with explicit, non-sequential values, such as DecimalArabic at 68 and
 * None at 78.
 */
namespace DradaTro
{
	public enum ETPageLabelingTypeWrap
	{
		ET_PAGELABEL_DecimalArabic = 68,
		ET_PAGELABEL_UppercaseRoman = 82,
		ET_PAGELABEL_LowercaseRoman = 114,
		ET_PAGELABEL_UppercaseLetters = 65,
		ET_PAGELABEL_LowercaseLetters = 97,
		ET_PAGELABEL_None = 78
	}
}
