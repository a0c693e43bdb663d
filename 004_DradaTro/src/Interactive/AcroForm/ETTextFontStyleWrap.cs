/*
 * Names the text font style: normal is 0 and italic is 1.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETTextFontStyleWrap
	{
		ET_TEXTFONT_STYLE_NORMAL,
		ET_TEXTFONT_STYLE_ITALIC
	}
}
