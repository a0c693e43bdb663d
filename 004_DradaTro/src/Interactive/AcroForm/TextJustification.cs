/*
 * Has the same member names and values as ETTextJustificationWrap, but it is a separate type, so
 * converting between the two needs a cast.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum TextJustification
	{
		ET_TEXT_JUSTIFICATION_LEFT = 0,
		ET_TEXT_JUSTIFICATION_CENTER = 1,
		ET_TEXT_JUSTIFICATION_RIGHT = 2
	}
}
