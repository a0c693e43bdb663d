/*
 * Free text intents, with NONE at 0, CallOut at 1 and TypeWriter at 2.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETFreeTextIntentWrap : int
    {
        ET_FREETEXTINTENT_NONE,
        ET_FREETEXTINTENT_CallOut,
        ET_FREETEXTINTENT_TypeWriter,
    }
}
