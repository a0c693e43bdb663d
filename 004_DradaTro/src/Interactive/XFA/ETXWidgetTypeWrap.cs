/*
 * Widget types numbered 0 to 4, where Other is the last member at 4 rather than 0.
 */
namespace DradaTro.Interactive.XFA
{
    public enum ETXWidgetTypeWrap : int
    {
        ET_XWidget_Button,
        ET_XWidget_CheckButton,
        ET_XWidget_ChoiceList,
        ET_XWidget_TextEdit,
        ET_XWidget_Other
    }
}
