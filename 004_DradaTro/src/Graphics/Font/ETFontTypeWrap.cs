/*
 * Names six font kinds, from Font_Type1 at 0 to Font_CID at 5.
 */
namespace DradaTro.Graphics.Font
{
	public enum ETFontTypeWrap
	{
		Font_Type1,
		Font_MMType1,
		Font_TrueType,
		Font_Type3,
		Font_Type0,
		Font_CID
	}
}
