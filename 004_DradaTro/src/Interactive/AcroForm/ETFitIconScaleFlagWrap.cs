/*
 * Names icon scale conditions (always, bigger, smaller and never), numbered 0 to 3.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETFitIconScaleFlagWrap
	{
		ET_FITICON_ALWAYSSCALE,
		ET_FITICON_BIGGERSCALE,
		ET_FITICON_SMALLERSCALE,
		ET_FITICON_NEVERSCALE
	}
}
