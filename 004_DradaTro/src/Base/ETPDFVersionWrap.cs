/*
 * Names PDF versions 1.0 through 1.7 as values 0 to 7, in ascending order.
 */
namespace DradaTro.Base
{
	public enum ETPDFVersionWrap
	{
		ET_PDFVersion_1_0,
		ET_PDFVersion_1_1,
		ET_PDFVersion_1_2,
		ET_PDFVersion_1_3,
		ET_PDFVersion_1_4,
		ET_PDFVersion_1_5,
		ET_PDFVersion_1_6,
		ET_PDFVersion_1_7
	}
}
