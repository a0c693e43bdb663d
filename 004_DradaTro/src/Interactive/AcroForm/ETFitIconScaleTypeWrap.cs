/*
 * ET_FITICON_ANAMOPHIC is 0 and ET_FITICON_PROPORTIONAL is 1.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETFitIconScaleTypeWrap
	{
		ET_FITICON_ANAMOPHIC,
		ET_FITICON_PROPORTIONAL
	}
}
