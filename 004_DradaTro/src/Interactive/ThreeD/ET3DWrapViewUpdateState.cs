/*
 * View update results, with Fail at -1, OK at 0 and TreeUpdate at 1.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapViewUpdateState : int
    {
        Fail = -1,
        OK,
        TreeUpdate,
    }
}
