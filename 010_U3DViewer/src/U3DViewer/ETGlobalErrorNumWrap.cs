namespace U3DViewer;

/// <summary>
/// Last error of the native viewer (offset 340), the same codes 004 reads from that viewer as
/// ET3DWrapErrorNum.
/// </summary>
public enum ETGlobalErrorNumWrap
{
	NullReference = -3,
	FileError = -2,
	Fail = -1,
	OK,
	UnsupportedBrep,
	UnsupportedBrepCompressed,
	Other
}
