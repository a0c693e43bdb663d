/*
 * Names rendering intents: None is 0, followed by four intents numbered 1 to 4.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETRenderIntentWrap
	{
		ET_RENDERINTENT_None,
		ET_RENDERINTENT_AbsoluteColorimetric,
		ET_RENDERINTENT_RelativeColorimetric,
		ET_RENDERINTENT_Saturation,
		ET_RENDERINTENT_Perceptual
	}
}
