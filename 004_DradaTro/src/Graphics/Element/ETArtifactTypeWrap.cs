/*
 * Names artifact kinds. None comes last at 4, so the default value 0 is Background.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETArtifactTypeWrap
	{
		ET_Artifact_Background,
		ET_Artifact_Header,
		ET_Artifact_Footer,
		ET_Artifact_Watermark,
		ET_Artifact_None
	}
}
