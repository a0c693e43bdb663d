/*
 * Names signature flags with the explicit values 1 and 2; 0 has no name.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETSigFlagsWrap
	{
		ET_FORM_SIG_EXIST = 1,
		ET_FORM_SIG_APPENDONLY = 2
	}
}
