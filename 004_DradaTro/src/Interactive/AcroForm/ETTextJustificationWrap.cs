/*
 * Names the justifications left, center and right, numbered 0 to 2.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETTextJustificationWrap
	{
		ET_TEXT_JUSTIFICATION_LEFT,
		ET_TEXT_JUSTIFICATION_CENTER,
		ET_TEXT_JUSTIFICATION_RIGHT
	}
}
