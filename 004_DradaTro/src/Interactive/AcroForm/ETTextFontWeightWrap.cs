/*
 * Names font weights by numeric value. NORAMAL shares 400 with WEIGHT_400 and BOLD shares 700 with
 * WEIGHT_700, so the members in each pair compare equal.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETTextFontWeightWrap
	{
		ET_TEXTFONT_WEIGHT_NORAMAL = 400,
		ET_TEXTFONT_WEIGHT_BOLD = 700,
		ET_TEXTFONT_WEIGHT_100 = 100,
		ET_TEXTFONT_WEIGHT_200 = 200,
		ET_TEXTFONT_WEIGHT_300 = 300,
		ET_TEXTFONT_WEIGHT_400 = 400,
		ET_TEXTFONT_WEIGHT_500 = 500,
		ET_TEXTFONT_WEIGHT_600 = 600,
		ET_TEXTFONT_WEIGHT_700 = 700,
		ET_TEXTFONT_WEIGHT_800 = 800,
		ET_TEXTFONT_WEIGHT_900 = 900
	}
}
