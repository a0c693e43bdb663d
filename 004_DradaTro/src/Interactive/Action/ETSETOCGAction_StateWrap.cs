/*
 * NONE is -1, followed by ON at 0, OFF at 1 and TOGGLE at 2.
 */
namespace DradaTro.Interactive.Action
{
	public enum ETSETOCGAction_StateWrap
	{
		ET_SETOCGACTION_STATE_NONE = -1,
		ET_SETOCGACTION_STATE_ON,
		ET_SETOCGACTION_STATE_OFF,
		ET_SETOCGACTION_STATE_TOGGLE
	}
}
