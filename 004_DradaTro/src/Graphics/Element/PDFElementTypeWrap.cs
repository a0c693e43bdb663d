/*
 * Names element kinds. Image is set to 4, so Artifact is 5 and 3 is unnamed.
 */
namespace DradaTro.Graphics.Element
{
	public enum PDFElementTypeWrap
	{
		Element_Path,
		Element_Text,
		Element_XGroup,
		Element_Image = 4,
		Element_Artifact
	}
}
