/*
 * Names movie operations (play, stop, pause and resume), numbered 0 to 3.
 */
namespace DradaTro.Interactive.Action
{
	public enum ETMovieActionOperationWrap
	{
		ET_MOVIEACTION_OPERATION_PLAY,
		ET_MOVIEACTION_OPERATION_STOP,
		ET_MOVIEACTION_OPERATION_PAUSE,
		ET_MOVIEACTION_OPERATION_RESUME
	}
}
