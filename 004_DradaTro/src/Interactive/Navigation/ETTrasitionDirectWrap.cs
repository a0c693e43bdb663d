/*
 * Directions as character codes, 'I' at 73 and 'O' at 79; no base type is stated, so the base type
 * is int.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETTrasitionDirectWrap
    {
        ET_TransitionDirect_Inward = 'I',
        ET_TransitionDirect_Outward = 'O',
    }
}
