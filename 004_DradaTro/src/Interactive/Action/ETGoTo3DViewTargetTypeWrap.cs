/*
 * FIRST is -6 and each later member adds one, so UNDEFINE is -1 and EXPLICIT is 0.
 */
namespace DradaTro.Interactive.Action
{
	public enum ETGoTo3DViewTargetTypeWrap
	{
		ET_GOTO3DView_Target_FIRST = -6,
		ET_GOTO3DView_Target_LAST,
		ET_GOTO3DView_Target_NEXT,
		ET_GOTO3DView_Target_PREV,
		ET_GOTO3DView_Target_DEFAULT,
		ET_GOTO3DView_Target_UNDEFINE,
		ET_GOTO3DView_Target_EXPLICIT
	}
}
