/*
 * Names kinds of document, annotation and form-field change as values 0 to 14 in the listed order.
 * Inserting a member renumbers every member after it.
 */
namespace DradaTro
{
	public enum ETChangeDocTypeWrap
	{
		ET_ChangeDoc_PageNum,
		ET_ChangeAnnot_Visible,
		ET_ChangeAnnot_Rect,
		ET_ChangeField_Radio_Selection,
		ET_ChangeField_Check_Checked,
		ET_ChangeField_Choice_Selection,
		ET_ChangeField_Choice_List,
		ET_ChangeField_Border,
		ET_ChangeField_Text_Attr,
		ET_ChangeField_Text_Content,
		ET_ChangeField_Btn_Position,
		ET_ChangeField_Btn_Icon,
		ET_ChangeField_Btn_Caption,
		ET_ChangeField_Background,
		ET_ChangeField_SetFocus
	}
}
