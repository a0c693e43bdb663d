namespace DradaTro.Base.Object
{
    /// <summary>
    /// A PDF object of a document, handed to the wrappers that build a resource from it.
    /// </summary>
    public class CBaseObjWrap
    {
    }
}
